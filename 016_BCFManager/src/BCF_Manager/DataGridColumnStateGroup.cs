using System.Xml.Serialization;
using MelreTia;

// Class representing state of datagrid


namespace BCF_Manager
{
    /// <summary>
    /// Storage of the state of a datagrid
    /// </summary>
    public class DataGridColumnStateGroup : SettingsGroup
    {
        /// <summary>
        /// Parameterless constructor gives an empty name, which ReadXml later replaces from the
        /// Name attribute.
        /// </summary>
        protected DataGridColumnStateGroup()
            : base("")
        {
        }

        internal DataGridColumnStateGroup(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Returns column state
        /// </summary>
        public DataGridColumnState this[string columnName]
        {
            get 
            {
                object res;
                DataGridColumnState result;

                res = base[columnName];
                // The is-check already rejects null, so the explicit null test is redundant but
                // harmless.
                if((res != null) && (res is DataGridColumnState) )
                {
                    result = res as DataGridColumnState;
                }//if
                else
                {
                    // A missing or wrongly typed entry is replaced by a fresh column state and
                    // stored, so reading a column always adds it to the group.
                    result = new DataGridColumnState();
                    base[columnName] = result;
                }//else

                return result;
            }//get
            set { base[columnName] = value; }
        }//this[]
    }//class DataGridColumnStateGroup
}//namespace
