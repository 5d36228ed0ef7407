/*
 * Gets a new surrogate id for a project, variant and object name by running a one-row SELECT that
 * calls the database function get_new_surrogate_id with those three values. The result row echoes
 * the inputs as PROJECT_ID, VARIANT_ID and OBJECT_NAME next to SURROGATE_ID, and is read through
 * the typed indexer as DataObjectCadSurrogate.
 */
using System.Text;

using DbInterfaceDotNet.Layer;

namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadSurrogate : DataCollectionTableCad
    {

        #region Member Variables

        private DataProviderCadSurrogate dataProviderCadSurrogate;
        
        #endregion


        #region Constructor, Destructor

        public DataCollectionCadSurrogate(DataProviderCadSurrogate dataProviderCadSurrogate) :
            base(dataProviderCadSurrogate)
        {
            this.dataProviderCadSurrogate = dataProviderCadSurrogate;
        }
        
        #endregion


        #region Public Functions

        public DataProviderCadSurrogate DataProviderCadSurrogate
        {
            get
            {
                return this.dataProviderCadSurrogate;
            }
        }

        public override DbInterfaceDotNet.Provider.DataObjectBase GenerateObject()
        {
            return new DataObjectCadSurrogate(this);
        }

        public new DataObjectCadSurrogate this[int index]
        {
            get
            {
                return (DataObjectCadSurrogate)base[index];
            }
        }

        public void Select(int projectId, int variantId, string objectName)
        {
            this.Clear();
            StringBuilder stringBuilder = new StringBuilder();
            // The query has no FROM clause. Placeholders {0}, {1} and {2} each appear twice, once
            // as an output column and once as a function argument.
            stringBuilder.AppendFormat("SELECT {0} AS PROJECT_ID, {1} AS VARIANT_ID, {2} AS OBJECT_NAME, get_new_surrogate_id({0}, {1}, {2}) AS SURROGATE_ID",
                projectId, variantId, ToStringLiteral(objectName));
            this.Query(stringBuilder.ToString());
        }

        /// <summary>
        /// Turns a string into an SQL literal. Null becomes unquoted NULL; otherwise single quotes
        /// are doubled and the whole value is quoted, so a'b becomes 'a''b'.
        /// </summary>
        private static string ToStringLiteral(string value)
        {
            if (value == null)
            {
                return "NULL";
            }
            return "'" + value.Replace("'", "''") + "'";
        }

        #endregion
    }
}
