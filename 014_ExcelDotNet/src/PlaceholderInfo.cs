using System;
using System.Collections.Generic;
using System.Globalization;

namespace ExcelDotNet
{
    /// <summary>
    /// A cache for used to keep track of already parsed cell placeholders.
    /// </summary>
    public class PlaceholderInfoCache
    {
        #region Private Properties

        /// <summary>
        /// Two levels: sheet name to cell reference to the parsed placeholders at that cell.
        /// </summary>
        private Dictionary<string, Dictionary<string, PlaceholderInfoList>> Cache { get; } = new Dictionary<string, Dictionary<string, PlaceholderInfoList>>();

        #endregion
        #region Public Methods

        /// <summary>
        /// Gets the cached info list for the specified sheet and cell reference.
        /// </summary>
        /// <param name="sheetName">The name of the worksheet.</param>
        /// <param name="cellReference">The cell reference.</param>
        /// <param name="placeholderInfoList">When the function returns, will be the cached info list for the specified cell reference if it was found; otherwise null.</param>
        /// <returns>Returns if the placeholder info list could be found for the specified cell reference and worksheet name.</returns>
        public bool Get(string sheetName, string cellReference, out PlaceholderInfoList placeholderInfoList)
        {
            placeholderInfoList = null;
            Dictionary<string, PlaceholderInfoList> sheetMap;
            if (!string.IsNullOrEmpty(sheetName) && !string.IsNullOrEmpty(cellReference) && Cache.TryGetValue(sheetName, out sheetMap))
            {
                // A missing cell leaves the list null, so the method returns false.
                sheetMap.TryGetValue(cellReference, out placeholderInfoList);
            }
            return placeholderInfoList != null;
        }

        /// <summary>
        /// Gets the cached info list for the specified sheet and cell reference.
        /// </summary>
        /// <param name="sheetName">The name of the worksheet.</param>
        /// <param name="cellReference">The cell reference.</param>
        /// <param name="placeholderInfoType">The type of <see cref="PlaceholderInfo"/> to get for the specified worksheet and cell range.</param>
        /// <param name="placeholderInfoList">When the function returns, will be the <see cref="PlaceholderInfoList"/> if the cached info list for the specified cell reference was found; otherwise null.</param>
        /// <returns>Returns true if the placeholder info list could be found for the specified cell reference and worksheet name; otherwise false.</returns>
        public bool Get(string sheetName, string cellReference, Type placeholderInfoType, out PlaceholderInfoList placeholderInfoList)
        {
            placeholderInfoList = null;
            if (placeholderInfoType != null && Get(sheetName, cellReference, out PlaceholderInfoList infoList))
            {
                foreach (PlaceholderInfo placeholderInfo in infoList)
                {
                    // Matches the exact type only; subclasses of placeholderInfoType are not
                    // returned.
                    if (placeholderInfo.GetType() == placeholderInfoType)
                    {
                        if (placeholderInfoList == null)
                        {
                            placeholderInfoList = new PlaceholderInfoList();
                        }
                        placeholderInfoList.Add(placeholderInfo);
                    }
                }
            }
            return placeholderInfoList != null;
        }

        /// <summary>
        /// Saves the <paramref name="placeholderInfoList"/> in the specified worksheet at the referenced cell.
        /// </summary>
        /// <param name="sheetName">The name of the worksheet.</param>
        /// <param name="cellReference">The cell reference where the <paramref name="placeholderInfoList"/> is to be saved.</param>
        /// <param name="placeholderInfoList"></param>
        public void Set(string sheetName, string cellReference, PlaceholderInfoList placeholderInfoList)
        {
            // Null and empty lists are never stored, so a cell with no parsed placeholders is
            // reparsed on each call.
            if (!string.IsNullOrEmpty(sheetName) && !string.IsNullOrEmpty(cellReference) && placeholderInfoList != null && placeholderInfoList.Count > 0)
            {
                if (!Cache.TryGetValue(sheetName, out Dictionary<string, PlaceholderInfoList> cellMap))
                {
                    cellMap = new Dictionary<string, PlaceholderInfoList>();
                    Cache.Add(sheetName, cellMap);
                }
                // Setting the same cell again replaces the earlier list.
                if (cellMap.ContainsKey(cellReference))
                {
                    cellMap[cellReference] = placeholderInfoList;
                }
                else
                {
                    cellMap.Add(cellReference, placeholderInfoList);
                }
            }
        }

        /// <summary>
        /// Creates a list of placeholder info for a cell's text for later substitution with concrete placeholders.
        /// </summary>
        /// <param name="placeholderParserList">The list of <see cref="PlaceholderParser"/>.</param>
        /// <param name="numberFormatInfo">The number format's information.</param>
        /// <param name="sheetName">The worksheet's name.</param>
        /// <param name="cellReference">The cell reference where the cell text is located.</param>
        /// <param name="cellText">The text of the cell to be searched for placeholders.</param>
        /// <param name="placeholderInfoList">When the function returns, will be the list of found placeholders or null if no placeholders were found.</param>
        /// <returns>The list of placeholders that were created from the cell text.</returns>
        public bool CreatePlaceholderInfoList(PlaceholderParserList placeholderParserList, NumberFormatInfo numberFormatInfo, string sheetName, string cellReference, string cellText, out PlaceholderInfoList placeholderInfoList)
        {
            placeholderInfoList = null;
            // A cached cell returns its list straight away without parsing again.
            if (placeholderParserList != null && !string.IsNullOrEmpty(cellText) && !Get(sheetName, cellReference, out placeholderInfoList))
            {
                List<string> capturedPlaceholderList;
                if (PlaceholderParser.GetPlaceholderList(cellText, out capturedPlaceholderList))
                {
                    // The list may end up empty if no captured text parses; it is still returned
                    // and the method reports true.
                    placeholderInfoList = new PlaceholderInfoList();
                    foreach (string capturedPlaceholder in capturedPlaceholderList)
                    {
                        if (placeholderParserList.CreatePlaceholderInfo(capturedPlaceholder, numberFormatInfo, out PlaceholderInfo placeholderInfo))
                        {
                            placeholderInfoList.Add(placeholderInfo);
                        }
                    }
                    Set(sheetName, cellReference, placeholderInfoList);
                }
            }
            return placeholderInfoList != null;
        }
        #endregion
    }    

    /// <summary>
    /// A class of a list of information about a placeholder in the template.
    /// </summary>
    public class PlaceholderInfoList : List<PlaceholderInfo>
    {
        #region Public Methods

        /// <summary>
        /// Adds the specified placeholder info if it does not already exist in the list.
        /// </summary>
        /// <param name="placeholderInfo">The <see cref="PlaceholderInfo"/> to be added.</param>
        /// <returns><c>true</c> if the placeholder info could be added; otherwise <c>false</c>.</returns>
        public virtual bool AddUnique(PlaceholderInfo placeholderInfo)
		{
			// Uniqueness uses PlaceholderInfo.Equals; null is never added.
			if (placeholderInfo != null && !Has(placeholderInfo))
			{
				Add(placeholderInfo);
                return true;				
			}
			return false;
		}

        /// <summary>
        /// Adds a range of <see cref="PlaceholderInfo"/> if they do not already exist in the list.
        /// </summary>
        /// <param name="placeholderInfoList">The list of uique <see cref="PlaceholderInfo"/> to be added.</param>
        /// <returns>Returns <c>true</c> if the placeholder info could be added; otherwise <c>false</c>.</returns>
        public bool AddRangeUnique(PlaceholderInfoList placeholderInfoList)
		{			
			if (placeholderInfoList != null)
			{
				foreach (PlaceholderInfo placeholderInfo in placeholderInfoList)
				{
					AddUnique(placeholderInfo);
				}
				// True whenever a list was given, even if every entry was a duplicate.
				return true;
			}
			return false;
		}

        /// <summary>
        /// Determines whether the specified placeholder info is a member of the current list.
        /// </summary>
        /// <param name="placeholderInfo">The <see cref="PlaceholderInfo"/> to locate in the list.</param>
        /// <returns>Returns <c>true</c> if the placeholder info was found in the list; otherwise <c>false</c>.</returns>
        public bool Has(PlaceholderInfo placeholderInfo)
		{            
			bool has = false;
			if (placeholderInfo != null)
			{
				foreach (PlaceholderInfo info in this)
				{                    
					if (placeholderInfo.Equals(info))
					{
						has = true;
						break;
					}
				}
			}
			return has;
        }

        /// <summary>
        /// Determines whether the specified placeholder type and data name is a member of the current list.
        /// </summary>
        /// <param name="type">The type of placeholder to find in the list.</param>
        /// <param name="dataName">The data name to find in the list.</param>
        /// <returns>Returns <c>true</c> if the placeholder type and data name was found in the list; otherwise <c>false</c>.</returns>
        public bool Has(Type type, DataName dataName)
		{
			bool has = false;
			if (type != null && dataName != null)
			{
				foreach (PlaceholderInfo info in this)
				{
                    // Exact type match plus equal data name.
                    if (info.GetType() == type && info.DataName == dataName)
					{
						has = true;
						break;
					}
				}
			}
			return has;
		}

        /// <summary>
        /// Tries to find the placeholder list of the type specified by <paramref name="type"/> and returns it by reference in <paramref name="placeholderInfoList"/>.
        /// </summary>
        /// <param name="type">The type of placeholder list to find in the current collection.</param>
        /// <param name="placeholderInfoList">When the function returns, will contain the list with the specified type or null if no placeholders could be found of that type.</param>
        /// <returns>Returns <c>true</c> if one or more information type placeholders were found; otherwise <c>false</c>.</returns>
        public bool GetList(Type type, out PlaceholderInfoList placeholderInfoList)
		{
			return GetListInternal(type, null, out placeholderInfoList);
		}

        /// <summary>
        /// Tries to find the placeholder list with the specified data name and returns it by reference in <paramref name="placeholderInfoList"/>.
        /// </summary>
        /// <param name="type">The type of placeholder info list to find.</param>
        /// <param name="dataName">The data name to look for in all placeholders.</param>
        /// <param name="placeholderInfoList">When the function returns, will contain the list of matching placeholders or null if no matching place holders could be found.</param>
        /// <returns>Returns <c>true</c> if one or more placeholders could be found of the specified type; otherwise <c>false</c>.</returns>
        public bool GetList(Type type, DataName dataName, out PlaceholderInfoList placeholderInfoList)
        {
            placeholderInfoList = null;
            return (dataName != null && GetListInternal(type, dataName, out placeholderInfoList));
        }

        #endregion

        #region Private Methods

        private bool GetListInternal(Type type, DataName dataName, out PlaceholderInfoList placeholderInfoList)
        {
            placeholderInfoList = null;
            if (type != null)
            {
                foreach (PlaceholderInfo info in this)
                {
                    if (info.GetType() == type)
                    {
                        // A null dataName means every entry of the type is included.
                        if (dataName == null || info.DataName == dataName)
                        {
                            if (placeholderInfoList == null)
                            {
                                placeholderInfoList = new PlaceholderInfoList();
                            }
                            placeholderInfoList.Add(info);
                        }
                    }
                }
            }
            return placeholderInfoList != null;
        }
        #endregion
    }

    /// <summary>
    /// A list of <see cref="PlaceholderInfo"/> that are used in formula placeholders.
    /// </summary>
    public class FormulaPlaceholderInfoList : PlaceholderInfoList
    {
        /// <summary>
        /// Adds the specified placeholder info if it does not already exist in the list.
        /// </summary>
        /// <param name="placeholderInfo">The <see cref="PlaceholderInfo"/> to be added.</param>
        /// <returns><c>true</c> if the placeholder info could be added; otherwise <c>false</c>.</returns>
        public override bool AddUnique(PlaceholderInfo placeholderInfo)
        {
            // Only formula placeholders are kept; any other type is rejected before the uniqueness
            // check.
            return (placeholderInfo != null && placeholderInfo.IsFormula() && base.AddUnique(placeholderInfo));
        }

    }
}
