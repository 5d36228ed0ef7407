using System.Data;

namespace ExcelDotNet
{
	#region Common Classes
	#region Simple Placeholders

	#region Simple Parent Placeholder
    /// <summary>
    /// A placeholder for the cell name of the parent of the current rows at the specified cell.
    /// </summary>
	public class PlaceholderCellNameParentData : PlaceholderData
	{
		#region Public Fields

        /// <summary>
        /// A property that gets or sets the placeholder name data.
        /// </summary>
		public DataName DataName { get; private set; }
		#endregion

		#region Constructors

        /// <summary>
        /// A constructor for the <see cref="PlaceholderCellNameParentData"/> that takes the placeholder's name and the cell reference where the placeholder is to be placed.
        /// </summary>
        /// <param name="dataName">The name for this placeholder data/</param>
        /// <param name="cellReference">The cell reference where this placeholder is to be placed.</param>
		public PlaceholderCellNameParentData(DataName dataName, string cellReference) : base(cellReference)
		{
			// The cell reference is kept by the base class.
			DataName = dataName;
		}
		#endregion



		#region Public Methods

		/// <summary>
		/// Gets a string representation of the placeholder.
		/// </summary>
		/// <returns>A <see cref="string"/> representation of the placeholder.</returns>
		public override string ToString()
		{
			// A null DataName prints as an empty string.
			return (DataName == null) ? string.Empty : DataName.ToString();
		}

        /// <summary>
        /// Determines whether the specified <see cref="PlaceholderData"/> is an equal to the current <see cref="PlaceholderData"/>.
        /// </summary>
        /// <param name="data">The <see cref="PlaceholderData"/> to compare with the current data.</param>
        /// <returns>Returns <c>true</c> if the specified data is equal to the current data; otherwise <c>false</c>.</returns>
        public override bool Equals(PlaceholderData data)
		{
			bool equal = false;
			if (base.Equals(data))
			{
				// The cast relies on base.Equals having already accepted data as this type.
				PlaceholderCellNameParentData placeholder = (PlaceholderCellNameParentData)data;
				equal = DataName.Equals(placeholder.DataName);                
			}
			return equal;            
		}


        /// <summary>
        /// Substitutes the captured placeholders in the specified cell value with the filters in the template and creates a list of any placeholders that match the row in the row data tree.
        /// </summary>
        /// <param name="template">A reference to the template being used.</param>
        /// <param name="dataRow">A reference to the current row of data being examined.</param>
        /// <param name="sheetName">The worksheet's name.</param>
        /// <param name="cellReference">The cell reference where the cell value is located.</param>
        /// <param name="cellText">The text value of the cell whose placeholders are to be substituted and rows filtered.</param>
        /// <param name="newCellText">When the function returns, will contain the altered cell text with the substituted placeholders.</param>
        /// <param name="cellNameParentDataList">When the function returns, will contain a new placeholder data list of the placeholders that matched the current row.</param>
        /// <returns>Returns <c>true</c> if one or more placeholders matched the current row in the data tree; otherwise <c>false</c>.</returns>
        public static bool SubstituteAndCreatePlaceholderDataList(Template template, DataRow dataRow, string sheetName, string cellReference, string cellText, out string newCellText, out PlaceholderDataList cellNameParentDataList)
		{
			// With no parent placeholders at this cell, the text is returned unchanged and the
			// list stays null.
			newCellText = cellText;
            cellNameParentDataList = null;

            PlaceholderInfoList placeholderInfoList;
			// Only PlaceholderCellNameParentInfo entries cached for this exact sheet and cell are
			// used. The cache is filled during template parsing.
			if (template != null && !string.IsNullOrEmpty(sheetName) && !string.IsNullOrEmpty(cellReference) && !string.IsNullOrEmpty(cellText) && template.PlaceholderInfoCache.Get(sheetName, cellReference, typeof(PlaceholderCellNameParentInfo), out placeholderInfoList))
			{
                cellNameParentDataList = new PlaceholderDataList();
                foreach (PlaceholderInfo placeholderInfo in placeholderInfoList)
                {
                    PlaceholderCellNameParentInfo cellNameParentInfo = (PlaceholderCellNameParentInfo)placeholderInfo;
                    // Each placeholder is removed from the text whether or not the row matches, so
                    // the output never shows placeholder text.
                    newCellText = newCellText.Replace(placeholderInfo.Placeholder, "");
                    if (cellNameParentInfo.Match(dataRow, template.NumberFormatInfo))
					{
						// One data entry is added per matching placeholder, all pointing at this
						// same cell.
						cellNameParentDataList.Add(new PlaceholderCellNameParentData(placeholderInfo.DataName, cellReference));                        
					}
                }
			}
            // True whenever the cell had parent placeholders, even if none matched and the list is
            // empty.
            return cellNameParentDataList != null;
        }

		#endregion
	}
	#endregion

	#region Simple Chart Placeholder

    /// <summary>
    /// A placeholder for a chart location and size in a worksheet.
    /// </summary>
	public class PlaceholderChartData : PlaceholderData
	{
		#region Public Fields

        /// <summary>
        /// A property that gets or sets the chart placeholder information.
        /// </summary>
        public PlaceholderChartInfo Info { get; private set; }

        /// <summary>
        /// A property that gets or sets the name of the sheet where the cell for this placeholder resides.
        /// </summary>
        public string SheetName { get; private set; } = string.Empty;
        #endregion

        #region Constructors

        /// <summary>
        /// A constructor for the <see cref="PlaceholderChartData"/> that takes the containing worksheet and cell reference where the container is to be placed, and the chart information.
        /// </summary>
        /// <param name="sheetName">The name of the worksheet where this placeholder is contained.</param>
        /// <param name="cellReference">The cell reference where this placeholder is to be placed.</param>
        /// <param name="info">The chart placeholder's information.</param>
        public PlaceholderChartData(string sheetName, string cellReference, PlaceholderChartInfo info) : base(cellReference)
        {
            SheetName = sheetName;
            Info = info;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether the specified <see cref="PlaceholderData"/> is an equal to the current <see cref="PlaceholderData"/>.
        /// </summary>
        /// <param name="data">The <see cref="PlaceholderData"/> to compare with the current data.</param>
        /// <returns>Returns <c>true</c> if the specified data is equal to the current data; otherwise <c>false</c>.</returns>
		public override bool Equals(PlaceholderData data)
		{
			// Besides the base checks, only the chart size is compared; title, type and categories
			// are ignored here.
			if (base.Equals(data))
			{
				PlaceholderChartData chartData = (PlaceholderChartData)data;
				// Charts without info never compare equal, not even to themselves.
				if (Info == null || chartData.Info == null)
				{
					return false;
				}				
				return Info.Size.Equals(chartData.Info.Size);
			}
			return false;
        }

        /// <summary>
        /// Gets the chart positioning and size for the current chart data.
        /// </summary>
        /// <returns>The <see cref="ChartPositioning"/> that contains the chart size and positioning.</returns>
		public ChartPositioning GetChartPositioning()
        {
            // A new positioning is built on every call, so data added to one result is not seen by
            // another.
            return new ChartPositioning(SheetName, CellReference, Info);
        }

        /// <summary>
        /// Creates a chart placeholder for the specified row in the template.
        /// </summary>
        /// <param name="template">A reference to the template.</param>
        /// <param name="dataRow">A reference to the data row being examined.</param>
        /// <param name="info">The <see cref="PlaceholderChartInfo"/> that describes the number and size of charts on the worksheet <paramref name="sheetName"/>.</param>
        /// <param name="sheetName">The name of the worksheet where this placeholder is contained.</param>
        /// <param name="cellReference">The cell reference where this placeholder is to be placed.</param>
        /// <param name="data">When the function returns, contains a <see cref="PlaceholderChartData"/> if one could be created; otherwise <c>null</c>.</param>
        /// <returns>Returns <c>true</c> if a placeholder could be created and matches a row in the data; otherwise <c>false</c>.</returns>
        public static bool CreatePlaceholderData(Template template, DataRow dataRow, PlaceholderChartInfo info, string sheetName, string cellReference, out PlaceholderChartData data)
		{
			data = null;
            // template is only dereferenced after info and cellReference pass. A null template
            // with valid info still fails on that access.
            if (info != null && !string.IsNullOrEmpty(cellReference) && info.Match(dataRow, template.NumberFormatInfo))
			{
                data = new PlaceholderChartData(sheetName, cellReference, info);                
			}
			return data != null;
        }
        #endregion
    }
    #endregion
    #endregion
    #endregion
}
