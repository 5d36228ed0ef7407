/*
 * Holds the list of column names for a defined name's datalevel property. It is stored under the
 * datalevel key.
 */
using System.Collections.Generic;

namespace ExcelDotNet.DefinedNameProperty
{
    /// <summary>
    ///     :datalevel=columnname1,...
    /// </summary>
    public class PropertyDataLevel : Property
    {
        /// <summary>
        /// Matches a word, then ":datalevel=", then one run of word characters.
        /// </summary>
        public const string cRegex = @"^\w+:datalevel=\w+$";

        #region "LevelList"

        public List<string> LevelList { get; } = new List<string>();

        #endregion

        #region "Construction"

        public PropertyDataLevel(List<string> levelList)
        {
            if (levelList != null)
            {
                // Entries are copied into this property's own list, and a null argument leaves
                // LevelList empty.
                LevelList.AddRange(levelList);
            }
        }

        #endregion

        #region Property

        public override string Name()
        {
            return Property.DataLevel;
        }

        #endregion
    }
}
