using System.Collections.Generic;

namespace ExcelDotNet
{
    /// <summary>
    /// Data holder to help implementations of positioning chart in worksheet.
    /// </summary>
    public class ChartPositioning : DrawingPositioning
    {
        /// <summary>
        /// Sheet name associated with chart.
        /// </summary>
        public string SheetName { get; private set; } = string.Empty;
        /// <summary>
        /// Title of the chart.
        /// </summary>
        public string Title { get; private set; } = string.Empty;
        /// <summary>
        /// Choice of chart.
        /// Affects build operation of inner element.
        /// </summary>
        public ExcelChart.eChartType Type { get; private set; }
        /// <summary>
        /// Choice of option.
        /// Affects build operation of inner element.
        /// </summary>
        public ChartOptions Options { get; private set; } = new ChartOptions();
        /// <summary>
        /// Data of chart; can be sorted by specific order.
        /// </summary>
        public ChartData Data { get; }
        /// <summary>
        /// Used to specify where the chart is anchored in worksheet.
        /// Set from SetAnchorIndices().
        /// </summary>
        public uint StartColumnId { get; private set; }
        /// <summary>
        /// Used to specify where the chart is anchored in worksheet.
        /// Set from SetAnchorIndices().
        /// </summary>
        public uint StartRowId { get; private set; }
        /// <summary>
        /// Used to specify where the chart is anchored in worksheet.
        /// Set from SetAnchorIndices().
        /// </summary>
        public uint EndColumnId { get; private set; }
        /// <summary>
        /// Used to specify where the chart is anchored in worksheet.
        /// Set from SetAnchorIndices().
        /// </summary>
        public uint EndRowId { get; private set; }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sheetName">sheet name associated with chart</param>
        /// <param name="cellReference">location in worksheet, specified by cell reference</param>
        /// <param name="info">chart info consisting of size, type, options and title</param>
        public ChartPositioning(string sheetName, string cellReference, PlaceholderChartInfo info) : base(cellReference, info.Size)
        {
            // The data list keeps a reference back to this object so it can read SheetName when
            // building formulas.
            Data = new ChartData(this);
            SheetName = sheetName;
            Type = info.Type;
            Options = info.Options;
            Title = info.Title;
        }
        /// <summary>
        /// This sets indices based on number of columns and rows to be hidden.
        /// These numbers are provided from other source, so clients need to call this
        /// before accesing index properties.
        /// Note that index must be 0-base value while index computed from cell reference is 1-base.
        /// </summary>
        /// <param name="hiddenColumnCount">hidden columns count</param>
        /// <param name="hiddenRowCount">hidden rows count</param>
        public void SetAnchorIndices(uint hiddenColumnCount, uint hiddenRowCount)
        {
            // Guards against going below zero, since unsigned subtraction from 0 would wrap around
            // to a very large value.
            uint makeZeroBased(uint x)
            {
                if (x <= 0u) return 0u;
                return x - 1u;
            }
            // cell start indices based on 1; compared explicitly in IsValid later
            if (Util.ParseReference(CellReference, out uint column, out uint row))
            {
                // The end is the start plus the drawing size plus hidden columns, so the chart
                // keeps its visible width when columns between are hidden, e.g. column 3 + 5
                // columns + 2 hidden = 10.
                uint endColumn = column + Size.ColumnCount + hiddenColumnCount;
                uint endRow = row + Size.RowCount + hiddenRowCount;
                // make these indices 0-base
                StartColumnId = makeZeroBased(column);
                StartRowId = makeZeroBased(row);
                EndColumnId = makeZeroBased(endColumn);
                EndRowId = makeZeroBased(endRow);
            }
        }
        /// <summary>
        /// Ensures if this object is valid to build excel chart.
        /// </summary>
        /// <returns>whether object is valid</returns>
        public override bool IsValid()
        {
            // Requires a non-empty anchor range and at least one data item, so a chart is never
            // built with zero area or no series.
            return base.IsValid() && Data != null && Data.Count > 0 &&
                !string.IsNullOrEmpty(SheetName) &&
                StartColumnId < EndColumnId && StartRowId < EndRowId;
        }
    }

    /// <summary>
    /// One chart type consists of list of these options.
    /// Some of them won't be used for specific type.
    /// This must be able to compare each other.
    /// </summary>
    public class ChartOptions
    {
        /// <summary>
        /// Option list. Should be sorted as defined schema for clarity, so be it as it is.
        /// </summary>
        public enum eChartOption
        {
            /// <summary>
            /// Declaration order matters: the constructor and Equals iterate every value, and
            /// options are meant to follow the schema order.
            /// </summary>
            CrossAxesMaxCat,
            Explosion,
            LabelCatAxis,
            LabelValAxis,
            LegendPosBottom,
            MajorGridlines,
            MinorGridlines,
            ShowCatName,
            ShowLegendEntry,
            ShowPercent,
            ShowValue,
            ValueSort,
            VisibleOnly
        }
        /// <summary>
        /// Options container.
        /// </summary>
        private readonly Dictionary<eChartOption, bool> Options = new Dictionary<eChartOption, bool>();
        /// <summary>
        /// Constructor.
        /// This populates container by default.
        /// </summary>
        public ChartOptions()
        {
            // Every option starts false, so Get never throws for a key missing from the
            // dictionary.
            foreach (eChartOption option in System.Enum.GetValues(typeof(eChartOption)))
            {
                Options.Add(option, false);
            }
        }
        /// <summary>
        /// Getter.
        /// </summary>
        /// <param name="option">option</param>
        /// <returns>whether the option is specified</returns>
        public bool Get(eChartOption option)
        {
            return Options[option];
        }
        /// <summary>
        /// Setter.
        /// </summary>
        /// <param name="option">option</param>
        /// <param name="value">true if the option is specified</param>
        public void Set(eChartOption option, bool value)
        {
            Options[option] = value;
        }
        /// <summary>
        /// Overload.
        /// This tries parse option name and if successed, set its value.
        /// </summary>
        /// <param name="name">option name</param>
        /// <param name="value">option value</param>
        public void Set(string name, bool value)
        {
            // Unknown names are silently ignored; parsing is case-sensitive, so a name whose
            // casing differs from the option names is dropped too.
            if (System.Enum.TryParse(name, out eChartOption option))
            {
                Set(option, value);
            }
        }
        /// <summary>
        /// Overload.
        /// This tries set its values to every option name specified.
        /// </summary>
        /// <param name="names">option names to set values</param>
        /// <param name="value">option value</param>
        public void Set(string[] names, bool value)
        {
            if (names == null)
            {
                return;
            }
            // Each name is applied independently, so one bad name does not stop the rest from
            // being set.
            foreach (string name in names)
            {
                Set(name, value);
            }
        }
        /// <summary>
        /// This compares receiver with passed option.
        /// Internally, all its option, store on Options property, are examined.
        /// </summary>
        /// <param name="options">options to compare with</param>
        /// <returns>whether passed option is considered same</returns>
        public bool Equals(ChartOptions options)
        {
            // Both objects hold every option key from their constructors, so checking this side's
            // keys covers the whole set.
            if (options == null)
            {
                return false;
            }
            foreach (KeyValuePair<eChartOption, bool> kv in Options)
            {
                if (kv.Value != options.Get(kv.Key))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
