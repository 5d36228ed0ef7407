namespace ExcelDotNet
{
    /// <summary>
    /// A class of information about a concatenation placeholder in the template.
    /// </summary>
    public class PlaceholderConcatInfo : PlaceholderSummandInfo
    {
        #region Public Fields

        /// <summary>
        /// A property that gets or sets the separator text placed between the concatenated values.
        /// </summary>
        public string Separator { get; private set; }

        /// <summary>
        /// A property that gets or sets the separator used between the concatenated cells in the formula.
        /// </summary>
        public string SeparatorFormula { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// A constructor for the <see cref="PlaceholderConcatInfo"/> class that sets the placeholder text, data name, separators and filter list.
        /// </summary>
        /// <param name="placeholder"></param>
        /// <param name="dataName"></param>
        /// <param name="separator"></param>
        /// <param name="separatorFormula"></param>
        /// <param name="filterList"></param>
        public PlaceholderConcatInfo(string placeholder, DataName dataName, string separator, string separatorFormula, DataNameValueFilterList filterList) : base(placeholder, dataName, filterList)
        {
            // Separator is joined into the cached result text; SeparatorFormula goes between cell
            // references in the formula.
            Separator = separator;
            SeparatorFormula = separatorFormula;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Determines whether the placeholder is a formula.
        /// </summary>
        /// <returns>Always <c>true</c>.</returns>
        public override bool IsFormula()
        {
            // Concat placeholders are always formulas, so FormulaPlaceholderInfoList accepts them.
            return true;
        }

        #endregion
    }
}
