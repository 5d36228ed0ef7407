namespace ExcelDotNet
{
    #region Common Classes

    #region Simple Placeholders

    #region Simple Parent Placeholder

    /// <summary>
    /// A class of information about a cell name parent placeholder in the template.
    /// </summary>
    public class PlaceholderCellNameParentInfo : PlaceholderFilterInfo
    {
        #region Constructors

        /// <summary>
        /// A constructor for the <see cref="PlaceholderCellNameParentInfo"/> class that sets the placeholder text, data name, and filter list.
        /// </summary>
        /// <param name="placeholder"></param>
        /// <param name="dataName"></param>
        /// <param name="filterList"></param>
		public PlaceholderCellNameParentInfo(string placeholder, DataName dataName, DataNameValueFilterList filterList) : base(placeholder, dataName, filterList)
        {
        }



        #endregion
    }
    #endregion

    #region Simple Chart Placeholder

    /// <summary>
    /// A class of information about a chart placeholder in the template.
    /// </summary>
    public class PlaceholderChartInfo : PlaceholderFilterInfo
    {
        #region Public Fields

        /// <summary>
        /// A property that gets or sets the title of the chart.
        /// </summary>
        public string Title { get; private set; } = string.Empty;

        /// <summary>
        /// A property that gets or sets the list of category name and value pairs.
        /// </summary>
        public CategoryList Categories { get; private set; }

        /// <summary>
        /// A property that gets or sets the chart type.
        /// </summary>
        public ExcelChart.eChartType Type { get; private set; }

        /// <summary>
        /// A property that gets or sets the size of the chart.
        /// </summary>
        public DrawingSize Size { get; private set; }

        /// <summary>
        /// A property that gets or sets the options for the chart.
        /// </summary>
        public ChartOptions Options { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// A constructor for the <see cref="PlaceholderChartInfo"/> class that sets the placeholder text, categories, type, size, options, title and filter list.
        /// </summary>
        /// <param name="placeholder"></param>
        /// <param name="categories"></param>
        /// <param name="type"></param>
        /// <param name="size"></param>
        /// <param name="options"></param>
        /// <param name="title"></param>
        /// <param name="filterList"></param>
		public PlaceholderChartInfo(string placeholder, CategoryList categories, ExcelChart.eChartType type, DrawingSize size, ChartOptions options, string title, DataNameValueFilterList filterList) : base(placeholder, null, filterList)
        {
            // No data name is passed to the base; charts are selected by their filters and
            // categories.
            Categories = categories;
            Type = type;
            Size = size;
            Options = options;
            Title = title;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether the specified <see cref="PlaceholderInfo"/> is an equal to the current <see cref="PlaceholderInfo"/>.
        /// </summary>
        /// <param name="info">The <see cref="PlaceholderInfo"/> to compare with the current information.</param>
        /// <returns>Returns <c>true</c> if the specified information is equal to the current information; otherwise <c>false</c>.</returns>
        public override bool Equals(PlaceholderInfo info)
        {
            if (base.Equals(info))
            {
                PlaceholderChartInfo chartInfo = (PlaceholderChartInfo)info;
                // Categories compare regardless of order; see CategoryList.Equals.
                if (!Categories.Equals(chartInfo.Categories))
                {
                    return false;
                }
                if (Type != chartInfo.Type)
                {
                    return false;
                }
                if (!Size.Equals(chartInfo.Size))
                {
                    return false;
                }
                if (!Options.Equals(chartInfo.Options))
                {
                    return false;
                }
                if (Title != chartInfo.Title)
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        #endregion

        #region Public Classes

        /// <summary>
        /// A class that maps a category to a value for mapping category names to values, used for charts.
        /// </summary>
        public class Category
        {
            #region Public Fields

            /// <summary>
            /// A read-only property that gets the category name's data name.
            /// </summary>
            public DataName Name { get; }

            /// <summary>
            /// A read-only property that gets the category value's data name.
            /// </summary>
            public DataName Value { get; }

            #endregion

            #region Constructors

            /// <summary>
            /// A constructor for the <see cref="Category"/> class that sets its name and value.
            /// </summary>
            /// <param name="name"></param>
            /// <param name="value"></param>
            public Category(DataName name, DataName value)
            {
                Name = name;
                Value = value;                
            }

            #endregion

            #region Public Methods

            /// <summary>
            /// Determines whether the specified category is an equal to the current category.
            /// </summary>
            /// <param name="pair">The category to compare with the current category.</param>
            /// <returns>Returns <c>true</c> if the specified category is equal to the current category; otherwise <c>false</c>.</returns>
            public bool Equals(Category pair)
            {
                // Both the name and the value data names must match.
                return pair != null && Name.Equals(pair.Name) && Value.Equals(pair.Value);
            }

            /// <summary>
            /// Gets a string representation of the category.
            /// </summary>
            /// <returns>A <see cref="string"/> representation of the category.</returns>
            public override string ToString()
            {
                // Prints as name=value.
                return $"{Name}={Value}";
            }

            #endregion
        }

        #endregion

        /// <summary>
        /// A class of <see cref="Category"/> placeholders.
        /// </summary>
        public class CategoryList : System.Collections.Generic.List<Category>
        {
            #region Public Methods

            /// <summary>
            /// Determines whether the specified <see cref="CategoryList"/> is an equal to the current <see cref="CategoryList"/>.
            /// </summary>
            /// <param name="list">The <see cref="CategoryList"/> to compare with the current list.</param>
            /// <returns>Returns <c>true</c> if the specified list is equal to the current list; otherwise <c>false</c>.</returns>
            public bool Equals(CategoryList list)
            {
                bool equals = list != null && Count == list.Count;
                if (equals)
                {
                    System.Collections.Generic.List<int> matchedIndices = new System.Collections.Generic.List<int>();
                    // Pairs each category with a distinct unused partner in the other list, so
                    // duplicates must appear equally often. The loop stops early once a category
                    // finds no partner, because the matched count then lags the index. Example:
                    // [a, a] against [a, b] pairs the first a, fails on the second, and the lists
                    // are unequal.
                    for (int index = 0; index < Count && matchedIndices.Count == index; index++)
                    {
                        for (int index2 = 0; index2 < Count; index2++)
                        {
                            if (!matchedIndices.Contains(index2) && this[index].Equals(list[index2]))
                            {
                                matchedIndices.Add(index2);
                                break;
                            }
                        }
                    }
                    // Equal only when every category found its own distinct partner.
                    equals = (matchedIndices.Count == Count);
                }
                return equals;
            }

            /// <summary>
            /// Gets a string representation of the category.
            /// </summary>
            /// <returns>A <see cref="string"/> representation of the category.</returns>
            public override string ToString()
            {
                // Categories are joined with commas, each as name=value.
                return Util.ListToString(this, ",");
            }
            #endregion
        }
    }
    #endregion
    #endregion
    #endregion
}
