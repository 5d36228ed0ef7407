/*
 * Holds mapping ranks with the scope they were read for, defaulting to the project scope when none
 * or null is given.
 */
using System.Collections.Generic;

namespace ArCalcCad
{
    public class MatProdMappingRankList : List<CadMatProdMappingRankMod>
    {
        public Scope Scope { get; private set; }

        public MatProdMappingRankList()
        {
            Scope = new Scope(Scope.eScope.Project);
        }

        public MatProdMappingRankList(Scope scope)
        {
            Scope = scope ?? new Scope(Scope.eScope.Project);
        }

        public bool Get(CadMatProdMappingMod mapping, out CadMatProdMappingRankMod rank)
        {
            // Finds the first rank that matches the mapping and belongs to the scope's project;
            // rank is null when none does.
            rank = Find(r => r.Is(mapping) && r.ProjectId == Scope.ProjectId);
            return rank != null;
        }
    }
}
