using CutilDotNet;
using System.Collections.Generic;
using DbInterfaceDotNet.Layer;
using DbInterfaceDotNet.Provider;
using DbInterfaceDotNet;
using arDotNet.Provider.Cad;

namespace arDotNet.Provider.Cad
{
    /// <summary>
    /// data collection class cad languages
    /// </summary>
    public class DataCollectionLanguage : DataCollectionTableCad
    {
        /// <summary>
        /// Typed copy of the provider for column names used in the select methods.
        /// </summary>
        private DataProviderLanguage dataProviderLanguage;

        /// <summary>
        /// constructor of collection class
        /// </summary>
        /// <param name="dataProviderLanguage">data provider cad language</param>
        public DataCollectionLanguage(DataProviderLanguage dataProviderLanguage) : base(dataProviderLanguage)
        {
            this.dataProviderLanguage = dataProviderLanguage;
        }

        /// <summary>
        /// returns database specific data provider
        /// </summary>
        public DataProviderLanguage DataProviderLanguage
        {
            get
            {
                return dataProviderLanguage;
            }
        }

        /// <summary>
        /// generate appropriate data object
        /// </summary>
        public override DataObjectBase
            GenerateObject()
        {
            // Every loaded row becomes a DataObjectLanguage, which GetChildren and GetParent
            // iterate as such.
            return new DataObjectLanguage(this);
        }

        /// <summary>
        /// access to current element
        /// </summary>
        /// <param name="index">index of item</param>
        /// <returns>item</returns>
        public new DataObjectLanguage this[int index]
        {
            get { return (DataObjectLanguage)base[index]; }
        }

        /// <summary>
        /// select by name
        /// </summary>
        /// <param name="name">name value</param>
        public void SelectByName(string name)
        {
            // Names are not checked for uniqueness here, so several rows may come back.
            Select(DatabaseHelper.Condition(DataProviderLanguage.Name.FullName, DatabaseHelper.Operator.Equal, name));
        }

        /// <summary>
        /// select by language id
        /// </summary>
        /// <param name="languageId">language id value</param>
        public void SelectByLanguageId(int languageId)
        {
            Select(DatabaseHelper.Condition(DataProviderLanguage.LanguageId.FullName, DatabaseHelper.Operator.Equal, languageId));
        }

        /// <summary>
        /// select by parent id
        /// </summary>
        /// <param name="parentId">parent id value</param>
        public void SelectByRegion(int parentId)
        {
            // Loads the direct children of the parent only, not deeper levels.
            Select(DatabaseHelper.Condition(DataProviderLanguage.ParentId.FullName, DatabaseHelper.Operator.Equal, parentId));
        }

        /// <summary>
        /// provide the children for given parent
        /// </summary>
        /// <param name="parentId">parent id value</param>
        /// <param name="childrenIdList">children id list</param>
        /// <returns>number of children</returns>
        public int GetChildren(int parentId, out List<int> childrenIdList)
        {
            // Always a new list, so the caller gets an empty list and zero when nothing matches.
            childrenIdList = new List<int>();

            foreach (DataObjectLanguage objectCadLanguage in this)
            {
                if (objectCadLanguage.ParentId.Value == parentId)
                {
                    childrenIdList.Add(objectCadLanguage.LanguageId.Value);
                }
            }

            return childrenIdList.Count;
        }

        /// <summary>
        /// provide the parent of given language id
        /// </summary>
        /// <param name="languageId">language id value</param>
        /// <param name="parentLanguageId">parent language id</param>
        /// <returns>success</returns>
        public bool GetParent(int languageId, out int parentLanguageId)
        {
            // Minus one marks "not found"; the return value is derived from it.
            parentLanguageId = -1;

            foreach (DataObjectLanguage objectCadLanguage in this)
            {
                if (objectCadLanguage.LanguageId.Value == languageId)
                {
                    parentLanguageId = objectCadLanguage.ParentId.Value;
                    // Stops at the first match, so with duplicate language ids the first loaded
                    // row wins.
                    break;
                }
            }

            // A row whose parent id is negative is reported as having no parent, same as a missing
            // row.
            return parentLanguageId >= 0;
        }
    }
}
