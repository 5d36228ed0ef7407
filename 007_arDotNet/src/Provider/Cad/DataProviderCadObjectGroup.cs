using DbInterfaceDotNet;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet.Layer;
using System.Collections.Generic;
using System.Text;

namespace arDotNet.Provider.Cad
{
    /// <remarks>
    /// Created by Code Generator 1.0.0.14 on 29.05.2024 08:38:08  
    /// </remarks> 
    public class DataProviderCadObjectGroup : DataProviderTableCad
    {
        #region Fields

        /// <summary>
        /// Id-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldInteger Id;
        /// <summary>
        /// GroupId-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldInteger GroupId;
        /// <summary>
        /// Type-Namensfeld der Tabelle
        /// </summary>
        public readonly DefinitionFieldInteger Type;
        #endregion

        #region Constructors
        /// <summary>
        /// Maps the table CALROREX_CAD_OBJECT_GROUP; a row is identified only by the combination of ID,
        /// GROUP_ID and TYPE, so one id may appear in several groups or types.
        /// </summary>
        public DataProviderCadObjectGroup(DatabaseManager inDatabaseManager) : base(inDatabaseManager, "CALROREX_CAD_OBJECT_GROUP", "CadObjectGroup")
        {
            Id = new DefinitionFieldInteger(this, "ID");
            GroupId = new DefinitionFieldInteger(this, "GROUP_ID");
            Type = new DefinitionFieldInteger(this, "TYPE");
            // Each KeyFields call adds one column to the composite key; removing one lets rows
            // that differ only in that column collide.
            KeyFields(Id);
            KeyFields(GroupId);
            KeyFields(Type);
        }
        #endregion

        /// <summary>
        /// Removes according rows by their given id-list.
        /// </summary>
        /// <remarks>
        /// Eingabe:
        ///	  Transaction transaction                     :  transaction to be used for deletion
        ///	  List`1 idList                               :  list of ids to be deleted
        /// </remarks>
        public void DeleteByIdList(Transaction transaction, List<int> idList)
		{
            // An empty list would produce "IN ()", so nothing is deleted and no statement is sent.
            if (idList.Count > 0)
            {
                StringBuilder condition = new StringBuilder();
                // Ids are written straight into the condition; ids 4, 7 and 9 give "(ID IN (4, 7,
                // 9))".
                condition.AppendFormat("({0} IN ({1}", Id.FullName, idList[0]);
                for (int i = 1; i < idList.Count; i++)
                {
                    condition.AppendFormat(", {0}", idList[i]);
                }
                // Closes both the IN list and the outer bracket opened in the format string above.
                condition.Append("))");
                Delete(transaction, condition.ToString());
            }
        }
	}
}
