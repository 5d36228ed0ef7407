using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;
using System.Collections.Generic;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// Table contains references between Ebkp-Norms and its assignments
    /// </summary>
    /// <remarks>
    /// Created by Code Generator 1.0.0.14 on 17.07.2024 13:14:58  
    /// </remarks> 
    public class DataProviderEbkpNormCostAssign : DataProviderTableCad
    {
        #region Fields

        /// <summary>
        /// NormId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldIntegerId NormId;
        /// <summary>
        /// AssignId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldIntegerId AssignId;
        #endregion

        #region Constructors
        /// <summary>
        /// Maps CALROREX_EBKP_NORM_COST_ASSIGN, a many-to-many link between norms and assignments; the
        /// composite key forbids duplicate pairs.
        /// </summary>
        public DataProviderEbkpNormCostAssign(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_EBKP_NORM_COST_ASSIGN", "EbkpNormCostAssign")
        {
            NormId = new DefinitionFieldIntegerId(this, "NORM_ID");
            AssignId = new DefinitionFieldIntegerId(this, "ASSIGN_ID");
            KeyFields(NormId);
            KeyFields(AssignId);
        }
        #endregion

        /// <summary>
        /// Gets multiple assigns for this normId
        /// </summary>
        /// <remarks>
        /// Eingabe:
        ///	  Int32 normId                                :  Id of ebkp-norm objects to get assignments for
        /// Eingabe/Ausgabe:
        ///   List`1 assignIdList                         :  all assignments for this ebkp-norm-version
        /// </remarks>
        public void GetAssignIdList(int normId, ref List<int> assignIdList)
        {
            // The WHERE side uses the unqualified field name while the select uses the full name;
            // normId 3 selects every distinct assign id linked to norm 3.
            string select = string.Format("SELECT DISTINCT {0} FROM {1} WHERE {2} = {3}", AssignId.FullName, TableName, NormId.FieldName, normId);
            DatabaseQuery query = DatabaseManager.DatabaseConnection.OpenQuery(select);
            while (query.Read())
            {
                int id = query.FieldAsInteger(AssignId.FieldName, out bool isNull);
                if (!isNull)
                {
                    // Results are appended to the caller's list without clearing or deduplicating
                    // it, so calling twice with one list repeats the ids.
                    assignIdList.Add(id);
                }
            }
        }

        /// <summary>
        /// Gets IDs of norms which  assignIds are related to
        /// </summary>
        /// <remarks>
        /// Eingabe:
        ///	  Int32 assignId                              :  ID of object to be checked
        /// Eingabe/Ausgabe:
        ///   List`1 normIdList                           :  ids of ebkp-norm objects, the given assign id is related to
        ///</remarks>
        public void GetNormIdList(int assignId, ref List<int> normIdList)
        {
            // DISTINCT ensures each norm id appears once per call for the given assignment.
            string query = string.Format("SELECT DISTINCT {0} FROM {1} WHERE {2} = {3}", NormId.FullName, TableName, AssignId.FullName, assignId);
            DatabaseQuery result = DatabaseManager.DatabaseConnection.OpenQuery(query);
            while (result.Read())
            {
                int normId = result.FieldAsInteger(NormId.FieldName, out bool isNull);
                if (!isNull)
                {
                    // Appends to the existing list; ids already in it from earlier calls are kept
                    // and may be repeated.
                    normIdList.Add(normId);
                }
            }
        }
    }
}
