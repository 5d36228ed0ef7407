/*
 * Holds mappings in a list tagged with a scope and merges incoming mappings so that a project
 * mapping and its global counterpart share one entry. Set keeps the project override in the list
 * and hangs the global mapping off its GlobalMapping property, whichever of the two arrives first.
 * Get selects the candidates for a material, context, source and type, and PriorityComparer orders
 * them for SortByPriority.
 */
#region

using System;
using System.Collections.Generic;

#endregion

namespace ArCalcCad
{
  /// <summary>
  /// List of material to product mappings
  /// </summary>
  public class MatProdMappingList : List<CadMatProdMappingMod>
  {
    public Scope Scope { get; private set; }

    public MatProdMappingList() : base()
    {
      // Without a scope argument, the list defaults to Project scope.
      Scope = new Scope(ArCalcCad.Scope.eScope.Project);
    }

    public MatProdMappingList(Scope scope) : base()
    {
      Scope = scope ?? new Scope(ArCalcCad.Scope.eScope.Project);
    }

    public CadMatProdMappingMod GetGlobalMappingOf(CadMatProdMappingMod mapping) => 
      Find(m => mapping.IsProjectOverrideOf(m));

    public CadMatProdMappingMod GetProjectOverrideOf(CadMatProdMappingMod mapping) => 
      Find(m => m.IsProjectOverrideOf(mapping));

    /// <summary>
    /// Invalid or null mappings are ignored. A mapping with the same identity and project id
    /// updates the existing entry in place. A project override of a listed global mapping replaces
    /// it and keeps it as GlobalMapping. A global mapping whose override is already listed is
    /// attached to that override and never added. Any other mapping is appended.
    /// </summary>
    public void Set(CadMatProdMappingMod mapping)
    {
      if (mapping == null || !mapping.IsValid())
      {
        return;
      }

      CadMatProdMappingMod mappingExisting = Find(m => m.Is(mapping) && m.ProjectId == mapping.ProjectId);
      if (mappingExisting == null)
      {
        mapping.GlobalMapping = GetGlobalMappingOf(mapping);
        if (mapping.GlobalMapping == null)
        {
          CadMatProdMappingMod @override = GetProjectOverrideOf(mapping);
          if (@override == null)
          {
            Add(mapping);
          }
          else
          {
            @override.GlobalMapping = mapping;
          }
        }
        else
        {
          Remove(mapping.GlobalMapping);
          Add(mapping);
        }
      }
      else
      {
        mappingExisting.CopyFrom(mapping);
      }
    }

    public List<CadMatProdMappingMod> Get(
      String material, 
      String context, 
      CadMatProdMappingSourceMod source, 
      CadMatProdMappingTypeMod type)
    {
      if (material == null || context == null || source == null || type == null)
      {
        return null;
      }

      // Returns null on any null argument. A mapping with a global context matches every context,
      // so more than one entry can come back.
      return FindAll(m => m.Material == material && (m.Context.IsGlobal || m.Context == context) && m.Source == source && m.Type == type);
    }

    public MatProdMappingList GetProjectMappings(Int32 projectId)
    {
      MatProdMappingList newMappingList = new MatProdMappingList(Scope);
      // The null-conditional lets null entries fall through without throwing.
      newMappingList.AddRange(FindAll(m => m?.ProjectId == projectId));

      return newMappingList;
    }

    public MatProdMappingList GetClone()
    {
      // The clone gets the default Project scope, not this list's scope.
      MatProdMappingList list = new MatProdMappingList();
      ForEach(m => list.Add(m.GetClone()));
      return list;
    }

    public void SortByPriority()
    {
      Sort(new PriorityComparer());
    }

    public class PriorityComparer : IComparer<CadMatProdMappingMod>
    {
      /// <summary>
      /// Orders by ascending rank when both have one, then user mappings, then specific contexts,
      /// then mappings with constraints, then newer modify time, then newer timestamp. Reading
      /// HasRank can create missing ranks.
      /// </summary>
      public virtual Int32 Compare(CadMatProdMappingMod m1, CadMatProdMappingMod m2)
      {
        // Rank value first except for the values are not a number
        if (m1.HasRank && m2.HasRank)
        {
          // Lower rank sorts first: ranks 1.5 and 2.0 give Math.Sign(-0.5) = -1, so the 1.5
          // mapping comes first.
          Int32 sign = Math.Sign(m1.Rank - m2.Rank);
          if (sign != 0)
          {
            return sign;
          }
        }

        // user mapping first
        if (m1.IsUser && !m2.IsUser)
        {
          return -1;
        }

        if (!m1.IsUser && m2.IsUser)
        {
          return 1;
        }

        // context before global
        if (!m1.Context.IsGlobal && m2.Context.IsGlobal)
        {
          return -1;
        }

        if (m1.Context.IsGlobal && !m2.Context.IsGlobal)
        {
          return 1;
        }

        // special constraints first
        if (m1.Constraints.IsAny && m2.Constraints.IsEmpty)
        {
          return -1;
        }
        
        if (m1.Constraints.IsEmpty && m2.Constraints.IsAny)
        {
          return 1;
        }

        // time last - newer mappings first
        Int32 result = m2.ModifyDateTime.CompareTo(m1.ModifyDateTime);
        if (result != 0)
        {
          return result;
        }

        // time stamp last - newer mappings first
        return m2.TimeStamp.CompareTo(m1.TimeStamp);
      }
    }
  }
}
