/*
 * Gives typed access to the CAD option preset value table. Select loads the values of one preset,
 * optionally narrowed to one option, and Find picks a loaded row by option id. Find works only on
 * rows already in memory and does not check the preset, so after Select(presetId) it searches
 * within that one preset.
 */
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadOptionPresetValue : DataCollectionTableCad
    {
        private DataProviderCadOptionPresetValue dataProviderCadOptionPresetValue;
        public DataProviderCadOptionPresetValue DataProviderCadOptionPresetValue
        {
            get { return dataProviderCadOptionPresetValue; }
        }
        public DataCollectionCadOptionPresetValue(DataProviderCadOptionPresetValue dataProviderCadOptionPresetValue)
            : base(dataProviderCadOptionPresetValue)
        {
            this.dataProviderCadOptionPresetValue = dataProviderCadOptionPresetValue;
        }
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadOptionPresetValue(this);
        }
        public new DataObjectCadOptionPresetValue this[int index]
        {
            get { return (DataObjectCadOptionPresetValue)base[index]; }
        }
        public void Select(int presetId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadOptionPresetValue.PresetId.FullName, DatabaseHelper.Operator.Equal, presetId));
        }
        /// <summary>
        /// Both conditions are joined with AND, so a row must match the preset and the option
        /// together.
        /// </summary>
        public void Select(int presetId, int optionId)
        {
            Select(this.DatabaseHelper.Condition(this.DataProviderCadOptionPresetValue.PresetId.FullName, DatabaseHelper.Operator.Equal, presetId) + " AND " +
                   this.DatabaseHelper.Condition(this.DataProviderCadOptionPresetValue.OptionId.FullName, DatabaseHelper.Operator.Equal, optionId));
        }
        /// <summary>
        /// Returns the first loaded row with the given OptionId, or null when none matches. If rows
        /// of several presets are loaded, the preset is not checked and row order decides which one
        /// is returned.
        /// </summary>
        public DataObjectCadOptionPresetValue Find(int optionId)
        {
            foreach (DataObjectCadOptionPresetValue dataObjectCadOptionPresetValue in this)
            {
                if (dataObjectCadOptionPresetValue.OptionId.Value == optionId)
                {
                    return dataObjectCadOptionPresetValue;
                }
            }
            return null;
        }
    }
}
