using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;
using System.Collections.Generic;
using System.Text;

namespace arDotNet.Provider.Cad
{
    /// <remarks>
    /// Created by Code Generator 1.0.0.14 on 10.05.2025 16:38:54  
    /// </remarks> 
    public class DataProviderCadOptionPresetValue : DataProviderTableCad
    {
        #region Fields

        /// <summary>
        /// PresetId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldIntegerId PresetId;
        /// <summary>
        /// OptionId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldInteger OptionId;
        /// <summary>
        /// Value-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldDouble Value;
        /// <summary>
        /// Active-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldBoolean Active;
        #endregion

        #region Constructors
        /// <summary>
        /// Maps CALROREX_CAD_OPTION_PRESET_VALUE; the key is preset plus option, so each preset stores
        /// at most one value per option.
        /// </summary>
        public DataProviderCadOptionPresetValue(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_OPTION_PRESET_VALUE", "CadOptionPresetValue")
        {
            PresetId = new DefinitionFieldIntegerId(this, "PRESET_ID");
            OptionId = new DefinitionFieldInteger(this, "OPTION_ID");
            // The value column is a double declared with 4 as its precision argument.
            Value = new DefinitionFieldDouble(this, "VALUE", 4);
            Active = new DefinitionFieldBoolean(this, "ACTIVE");
            KeyFields(PresetId);
            KeyFields(OptionId);
        }
        #endregion

		/// <summary>
        /// Method to get all distinct preset-ids by given option-ids
        /// </summary>
        /// <remarks>
        /// Eingabe:
        ///	  List`1 optionIdList                         :  option-id list to query preset-ids for
        /// Ausgabe:
        ///   List`1 presetIdList                         :  list of preset-ids
        /// Bemerkung/Änderung:
        /// Returns count of preset-ids in out-list
        /// </remarks>
        public int GetPresetIdList(List<int> optionIdList, out List<int> presetIdList)
        {
            // The out list is always created new, so callers get an empty list rather than null
            // when nothing matches.
            presetIdList = new List<int>();
            // An empty option list would build "IN ()", so the query is skipped and zero is
            // returned.
            if (optionIdList.Count > 0)
            {
                StringBuilder select = new StringBuilder();
                // Option ids are written into the SQL text; options 2 and 5 give "... IN (2, 5)".
                select.AppendFormat("SELECT {0} FROM {1} WHERE {2} IN ({3}", PresetId.FullName, TableName, OptionId.FullName, optionIdList[0]);
                for (int i = 1; i < optionIdList.Count; i++)
                {
                    select.AppendFormat(", {0}", optionIdList[i]);
                }
                select.Append(")");
                DatabaseQuery query = DatabaseManager.DatabaseConnection.OpenQuery(select.ToString());
                while (query.Read())
                {
                    int presetId = query.FieldAsInteger(PresetId.FieldName, out bool isNull);
                    // The query has no DISTINCT, so the same preset id returns once per matching
                    // option; Contains drops the repeats and skips null ids.
                    if (!isNull && !presetIdList.Contains(presetId))
                    {
                        presetIdList.Add(presetId);
                    }
                }
            }
            // The count equals the number of distinct non-null preset ids collected.
            return presetIdList.Count;
        }
	}
}
