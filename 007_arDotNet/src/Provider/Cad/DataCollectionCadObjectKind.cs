/*
 * Loads object kind rows for a norm and language, either all of them, a single kind, or only the
 * kinds actually used by objects in a project variant. Plain filters go through base.Select. The
 * used-kinds lookup is hand-built SQL that runs with Query after the collection is cleared.
 */
using System.Data;
using System.Windows.Forms;
using DbInterfaceDotNet.Provider;
using System.Text;
using DbInterfaceDotNet.Layer;
namespace arDotNet.Provider.Cad
{
    public class DataCollectionCadObjectKind : DataCollectionTableCad
    {
        /// <summary>
        /// Typed reference to the provider, used for the norm, language and kind columns.
        /// </summary>
        private DataProviderCadObjectKind dataProviderCadObjectKind = null;
        public DataCollectionCadObjectKind(DataProviderCadObjectKind dataProviderCadObjectKind)
            : base(dataProviderCadObjectKind)
        {
            this.dataProviderCadObjectKind = dataProviderCadObjectKind;
        }
        public DataProviderCadObjectKind DataProviderCadObjectKind
        {
            get { return this.dataProviderCadObjectKind; }
        }
        public override DataObjectBase GenerateObject()
        {
            return new DataObjectCadObjectKind(this);
        }
        public new DataObjectCadObjectKind this[int index]
        {
            get { return (DataObjectCadObjectKind)base[index]; }
        }
        /// <summary>
        /// Loads all kinds defined for one norm in one language.
        /// </summary>
        public void Select(int normId, int languageId)
        {
            base.Select(DatabaseHelper.Condition(DataProviderCadObjectKind.NormId.FullName, DatabaseHelper.Operator.Equal,
                normId) + " AND " +
                DatabaseHelper.Condition(DataProviderCadObjectKind.LanguageId.FullName, DatabaseHelper.Operator.Equal,
                languageId));
        }
        /// <summary>
        /// Loads one kind for a norm and language.
        /// </summary>
        public void Select(int objectKindId, int normId, int languageId)
        {
            base.Select(DatabaseHelper.Condition(DataProviderCadObjectKind.ObjectKindId.FullName, DatabaseHelper.Operator.Equal,
                objectKindId) + " AND " +
                DatabaseHelper.Condition(DataProviderCadObjectKind.NormId.FullName, DatabaseHelper.Operator.Equal,
                normId) + " AND " +
                DatabaseHelper.Condition(DataProviderCadObjectKind.LanguageId.FullName, DatabaseHelper.Operator.Equal,
                languageId));
        }
        /// <summary>
        /// Uses a correlated EXISTS subquery, so a kind is returned once if at least one object of
        /// that kind sits on a storey of a building in the given project and variant, however many
        /// objects use it. The norm and language conditions follow the closing parenthesis, so they
        /// filter the kind rows outside the subquery.
        /// </summary>
        public void SelectReportedObjectKinds(int projectId, int variantId, int normId, int languageId)
        {
            base.Clear();
            StringBuilder query = new StringBuilder();
            
            query.Append("SELECT CALROREX_CAD_OBJECT_KIND.* FROM CALROREX_CAD_OBJECT_KIND WHERE EXISTS (SELECT * FROM CALROREX_CAD_OBJECT");
            query.Append(" INNER JOIN CALROREX_CAD_STOREY ON CALROREX_CAD_OBJECT.STOREY_ID = CALROREX_CAD_STOREY.STOREY_ID INNER JOIN");
            query.Append(" CALROREX_CAD_BUILDING ON CALROREX_CAD_STOREY.BUILDING_ID = CALROREX_CAD_BUILDING.BUILDING_ID");
            query.Append(" WHERE CALROREX_CAD_OBJECT.OBJECT_KIND_ID = CALROREX_CAD_OBJECT_KIND.OBJECT_KIND_ID");
            query.AppendFormat(" AND CALROREX_CAD_BUILDING.PROJECT_ID = {0} AND CALROREX_CAD_BUILDING.VARIANT_ID = {1}", projectId, variantId);
            query.AppendFormat(" AND CALROREX_CAD_BUILDING.VARIANT_ID = {0}) AND CALROREX_CAD_OBJECT_KIND.NORM_ID = {1}", variantId, normId);
            query.AppendFormat(" AND CALROREX_CAD_OBJECT_KIND.LANGUAGE_ID = {0}", languageId);
            
            base.Query(query.ToString());
        }
    }
}
