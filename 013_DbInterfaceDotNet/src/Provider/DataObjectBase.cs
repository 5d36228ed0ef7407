using System.Collections.Generic;

namespace DbInterfaceDotNet.Provider
{
    /// <summary>
    /// One record: its fields register themselves in DataFieldList, and the object adds itself to
    /// the collection it is created for.
    /// </summary>
    public class DataObjectBase
    {
        public List<DataFieldBase> DataFieldList { get; } = new List<DataFieldBase>();
        public DataProviderBase DataProviderBase { get; private set; }
        public bool IsNew { get; set; }
        public bool IsChanged { get; set; }
        public bool IsDeleted { get; set; }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Konstruktor; a new object counts as new until it is loaded or saved
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public DataObjectBase(DataCollectionBase dataCollectionBase)
        {
            this.DataProviderBase = dataCollectionBase.DataProviderBase;
            IsNew = true;
            dataCollectionBase.Add(this);
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// Delete: marks the record, the row goes when the object is saved
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public void Delete()
        {
            IsDeleted = true;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// IsModified: the record differs from the database row
        /// </summary>
        //-------------------------------------------------------------------------------------------
        public bool IsModified()
        {
            return IsNew || IsChanged || IsDeleted;
        }

        //-------------------------------------------------------------------------------------------
        /// <summary>
        /// CompareTo: true when every field outside ignoreFields holds the same value in both
        /// objects
        /// </summary>
        /// <param name="dataObjectBase"></param>
        /// <param name="ignoreFields"></param>
        /// <returns></returns>
        //-------------------------------------------------------------------------------------------
        public bool CompareTo(DataObjectBase dataObjectBase, List<DefinitionFieldBase> ignoreFields)
        {
            if (dataObjectBase.DataFieldList.Count != DataFieldList.Count)
            {
                return false;
            }
            for (int i = 0; i < DataFieldList.Count; i++)
            {
                DataFieldBase dataFieldBase = DataFieldList[i];
                if (ignoreFields != null && ignoreFields.Contains(dataFieldBase.DefinitionFieldBase))
                {
                    continue;
                }
                if (!dataFieldBase.CompareTo(dataObjectBase.DataFieldList[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
