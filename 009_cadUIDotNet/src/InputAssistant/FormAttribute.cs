/*
 * Provides a one-row dialog, drawn by hand, that defines or shows a single free attribute: its
 * group, internal name, display name, type, subtype, length and decimal places. CalcSize measures
 * the columns, and GetItemPartsWidth turns those widths into x positions that painting, hit
 * testing and editor placement all share. A left click on a cell opens a text box or drop-down
 * list over that cell. Committing the edit (Enter, Tab, focus loss, mouse down, a list selection
 * or OK) builds a changed copy of AttrFormat and reports it through AttrChanged instead of writing
 * it back. Repaints and resizes requested through Update wait for OnIdle, and closing raises
 * AttrWindowClosed once with the save, add and expert flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CutilDotNet.Translation;
using CutilDotNet.Util;
using utilUIDotNet.Controls;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.Forms;
using utilUIDotNet.UserControls;
using static utilUIDotNet.utilUI;
using static cadUIDotNet.InputAssistant.FormAttribute;

namespace cadUIDotNet.InputAssistant
{
    /// <summary>
    /// Shows one attribute row beneath a header band and above a button panel; every cell is
    /// painted, and only the cell being edited has a real control on top of it.
    /// </summary>
    public class FormAttribute : FormChild
    {
        /// <summary>
        /// Names a column of the row for layout and hit testing; None (-1) marks a point outside
        /// every column. The order matches the left-to-right order that GetItemPartsWidth sums.
        /// </summary>
        internal enum ItemPart
        {
            None = -1,
            Group,
            Name,
            DisplayName,
            Type,
            SubType,
            Length,
            DecimalPlaces,
        };

        /// <summary>
        /// Names the cell that has an editor open, or None when no editor exists; it decides which
        /// control SetEditingControl builds and where OnPaint places it.
        /// </summary>
        internal enum EditType
        {
            None,
            Group,
            Name,
            DisplayName,
            Type,
            SubType,
            Length,
            DecimalPlaces
        };

        /// <summary>
        /// Holds the seven values of one attribute; the dialog reports edits as modified copies of
        /// it.
        /// </summary>
        public class AttributeFormat
        {
            /// <summary>
            /// Defaults applied when the base type changes; real attributes are the only ones that
            /// get decimal places.
            /// </summary>
            public const ushort DS_ATTR_BOOL_LEN_DFLT = 1;
            public const ushort DS_ATTR_LONG_LEN_DFLT = 20;
            public const ushort DS_ATTR_REAL_LEN_DFLT = 27;
            public const ushort DS_ATTR_REAL_DPL_DFLT = 6;

            /// <summary>
            /// Upper bound for Length: the setter clamps larger values to it, and it is also the
            /// default for text and group types.
            /// </summary>
            public const ushort UT_CAD_ATTR_VAL_LEN_LONG = 255;
            /// <summary>
            /// Key of the default group; the constructor registers it in Groups, so the group of a
            /// new format can be looked up when painting.
            /// </summary>
            public static readonly string sFree = "free::";

            private ushort length;
            public string Group { get; set; }
            public string Name { get; set; }
            public string DisplayName { get; set; }
            public AttrType Type { get; set; }
            public AttrType SubType { get; set; }
            public ushort Length
            {
                get
                {
                    return length;
                }
                set
                {
                    // Clamps rather than rejecting: assigning 300 stores 255, while assigning 20
                    // stores 20.
                    length = Math.Min(value, UT_CAD_ATTR_VAL_LEN_LONG);
                }
            }
            public ushort DecimalPlaces { get; set; }

            /// <summary>
            /// Checks only the base Type, so a real attribute with a measure subtype such as area
            /// still counts as real and shows the decimal places column.
            /// </summary>
            public bool IsTypeReal()
            {
                return Type == AttrType.SubTypeReal;
            }

            /// <summary>
            /// The default is a text attribute in the free group with empty names, the maximum
            /// length of 255 and no decimal places.
            /// </summary>
            public AttributeFormat()
            {
                Init(sFree, "", "", AttrType.SubTypeText, AttrType.SubTypeText, 255, 0);
            }

            /// <summary>
            /// Copies every field of the given format; SetValue relies on this to build the changed
            /// format without touching AttrFormat. A null argument throws.
            /// </summary>
            public AttributeFormat(FormAttribute.AttributeFormat format)
            {
                Init(format.Group, format.Name, format.DisplayName, format.Type, format.SubType, format.Length, format.DecimalPlaces);
            }

            public AttributeFormat(string group, string name, string displayName, AttrType type, AttrType subType, ushort length, ushort decimalPlaces)
            {
                Init(group, name, displayName, type, subType, length, decimalPlaces);
            }

            /// <summary>
            /// Assigns through the properties, so Length passes through its clamp.
            /// </summary>
            private void Init(string group, string name, string displayName, AttrType type, AttrType subType, ushort length, ushort decimalPlaces)
            {
                Group = group;
                Name = name;
                DisplayName = displayName;
                Type = type;
                SubType = subType;
                Length = length;
                DecimalPlaces = decimalPlaces;
            }
        }

        private AttributeFormat attributeFormat;

        /// <summary>
        /// Column currently being edited; it drives editor creation, editor placement in OnPaint
        /// and key handling.
        /// </summary>
        private EditType editing;
        /// <summary>
        /// One text box shared by Name, DisplayName and Length; null while no text editor is open.
        /// </summary>
        private ControlTextBox controlTextBoxEditor;
        /// <summary>
        /// One drop-down shared by Group, Type, SubType and DecimalPlaces; null while no list
        /// editor is open.
        /// </summary>
        private UserControlComboBox userControlComboBoxEditor;
        private FormToolTip toolTip;
        /// <summary>
        /// Only the OK button sets this; together with EditMode it decides the Save flag of
        /// AttrWindowClosed.
        /// </summary>
        private bool saveAttribute;
        /// <summary>
        /// Gate for CalcSize; BeginUpdate clears it, and EndUpdate or Initialize sets it again.
        /// </summary>
        private bool updateAllowed;

        /// <summary>
        /// Column widths in pixels. A width of 0 hides a column, because GetItemPartsWidth then
        /// gives it no room (Name outside expert mode, SubType when there is no subtype list).
        /// </summary>
        private int widthGroup;
        private int widthName;
        private int widthDisplayName;
        private int widthType;
        private int widthSubType;
        private int widthLenth;
        private int widthDecimalPlaces;

        /// <summary>
        /// Row height, y position of the attribute row below the header, and the margin used around
        /// the header and as the left indent.
        /// </summary>
        private int itemHeight;
        private int itemTop;
        private int offset;
        /// <summary>
        /// Prevents AttrWindowClosed from being raised twice and Close from being called twice; it
        /// is reset when the form becomes visible again.
        /// </summary>
        private bool formIsClosed;

        /// <summary>
        /// Deferred work flags: update asks OnIdle to refresh, calcSize asks it to recompute the
        /// layout, and suspendPaint makes OnPaint return early until OnIdle runs.
        /// </summary>
        private bool update;
        private bool calcSize;
        private bool suspendPaint;

        private IContainer components;
        private Panel panelControl;
        private ControlButton buttonSave;
        private ControlButton buttonCancel;
        private CheckBox checkBoxExpert;
        private CheckBox checkBoxAdd;

        /// <summary>
        /// These four flags record which column the existing drop-down was built for. Each setter
        /// clears the other three when set to true, so at most one is true. SetEditingControl
        /// compares them with the requested column to decide whether the drop-down can be kept or
        /// must be rebuilt.
        /// </summary>
        private bool editingGroup;
        private bool EditingGroup
        {
            get => editingGroup;
            set
            {
                if (value)
                {
                    editingType = false;
                    editingSubType = false;
                    editingDecimalPlaces = false;
                }
                editingGroup = value;
            }
        }
        private bool editingType;
        private bool EditingType
        {
            get => editingType;
            set
            {
                if (value)
                {
                    editingGroup = false;
                    editingSubType = false;
                    editingDecimalPlaces = false;
                }
                editingType = value;
            }
        }
        private bool editingSubType;
        private bool EditingSubType
        {
            get => editingSubType;
            set
            {
                if (value)
                {
                    editingGroup = false;
                    editingType = false;
                    editingDecimalPlaces = false;
                }
                editingSubType = value;
            }
        }
        private bool editingDecimalPlaces;
        private bool EditingDecimalPlaces
        {
            get => editingDecimalPlaces;
            set
            {
                if (value)
                {
                    editingGroup = false;
                    editingType = false;
                    editingSubType = false;
                }
                editingDecimalPlaces = value;
            }
        }

        /// <summary>
        /// Starts true. In view mode SetEditingControl does nothing, the add check box is hidden,
        /// and the closing event never reports Save.
        /// </summary>
        private bool editMode = true;
        public bool EditMode
        {
            get => editMode;
            set
            {
                editMode = value;
                // The add-to-dataset check box is offered only while defining; the title and icon
                // below switch between define and show.
                checkBoxAdd.Visible = editMode;
                if (editMode)
                {
                    Text = TrtMsg.Get(TrtMsg.Group.Common, 11832, "Freies Attribut definieren");
                    SetIconFromResource("mgr_attr_define_");
                }
                else
                {
                    Text = TrtMsg.Get(TrtMsg.Group.Common, 11976, "Freies Attribut anzeigen");
                    SetIconFromResource("mgr_attr_show_");
                }
            }
        }

        /// <summary>
        /// Expert mode shows the Name and SubType columns; changing it resizes the form immediately
        /// instead of waiting for OnIdle.
        /// </summary>
        private bool expertMode;
        public bool ExpertMode
        {
            get => expertMode;
            set
            {
                // The equality check ends the round trip with checkBoxExpert_CheckedChanged, which
                // sets this property back when the box changes.
                if (expertMode != value)
                {
                    expertMode = value;
                    checkBoxExpert.Checked = value;
                    calcSize = true;
                    CalcSize();
                }
            }
        }

        /// <summary>
        /// Reported as the Add flag of AttrWindowClosed; checkBoxAdd mirrors it in both directions,
        /// with the same equality guard as ExpertMode.
        /// </summary>
        private bool addToDataset = true;
        public bool Add
        {
            get => addToDataset;
            set
            {
                if (addToDataset != value)
                {
                    addToDataset = value;
                    checkBoxAdd.Checked = value;
                }
            }
        }

        /// <summary>
        /// Column header texts; their measured widths also set the minimum widths of several
        /// columns in CalcSize.
        /// </summary>
        private string captionGroup;
        private string captionName;
        private string captionDisplayName;
        private string captionType;
        private string captionSubType;
        private string captionLength;
        private string captionDecimalPlaces;

        /// <summary>
        /// Builds the controls and fills the type, subtype and group lookup tables with translated
        /// display texts. It also sets DPI-scaled starting sizes. The real layout is computed later
        /// by CalcSize, in OnShown and on visibility changes.
        /// </summary>
        public FormAttribute(IntPtr parent) : base(parent, false)
        {
            // All row drawing happens in OnPaint; double buffering avoids flicker when the row and
            // editors are redrawn.
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);

            FormState = ConfigState.Maximizable | ConfigState.Minimizable;
            
            InitializeComponent();

            Initialize();

            // Disposing the form releases any open editor.
            Disposed += new EventHandler(FormAttribute_Disposed);

            BackColor = Colors.ActiveControlBackColor(false);
            saveAttribute = false;
            updateAllowed = true;

            // Must come before SetCurrentSubTypeDict, which reads AttrFormat.Type.
            AttrFormat = new AttributeFormat();

            // Maps each base type to its display text. The drop-downs show the texts and SetValue
            // maps the chosen text back to its key, so the texts within one table are kept
            // distinct.
            BaseTypes = new Dictionary<AttrType, string>();
            BaseTypes.Add(AttrType.SubTypeText, TrtMsg.Get(TrtMsg.Group.Common, 452, "Text"));
            BaseTypes.Add(AttrType.SubTypeBoolean, TrtMsg.Get(TrtMsg.Group.Common, 11883, "Ja/Nein-Feld"));
            BaseTypes.Add(AttrType.SubTypeInteger, TrtMsg.Get(TrtMsg.Group.Common, 11884, "Ganzzahl"));
            BaseTypes.Add(AttrType.SubTypeReal, TrtMsg.Get(TrtMsg.Group.Common, 11885, "Dezimalzahl"));
            BaseTypes.Add(AttrType.SubTypeGroup, TrtMsg.Get(TrtMsg.Group.Common, 756, "Gruppe"));

            // One subtype table per base type, each starting with the base type itself as its
            // general entry. SubTypeGroup has no table, so a group attribute never shows a subtype
            // column.
            SubTypesString = new Dictionary<AttrType, string>();
            SubTypesString.Add(AttrType.SubTypeText, TrtMsg.Get(TrtMsg.Group.Common, 4810, "Allgemein"));
            SubTypesString.Add(AttrType.SubTypeDateTime, TrtMsg.Get(TrtMsg.Group.Common, 11938, "Datum und Zeit"));
            SubTypesString.Add(AttrType.SubTypeDate, TrtMsg.Get(TrtMsg.Group.Common, 4193, "Datum"));
            SubTypesString.Add(AttrType.SubTypeTime, TrtMsg.Get(TrtMsg.Group.Common, 1001, "Zeit"));
            SubTypesString.Add(AttrType.SubTypeDuration, TrtMsg.Get(TrtMsg.Group.Common, 11541, "Dauer (s)"));
            SubTypesString.Add(AttrType.SubTypeIdentifier, TrtMsg.Get(TrtMsg.Group.Common, 11950, "ID##IFC Identifier"));
            SubTypesString.Add(AttrType.SubTypeLabel, TrtMsg.Get(TrtMsg.Group.Common, 11951, "Beschriftung##IFC Label"));

            SubTypesBool = new Dictionary<AttrType, string>();
            SubTypesBool.Add(AttrType.SubTypeBoolean, TrtMsg.Get(TrtMsg.Group.Common, 4810, "Allgemein"));
            SubTypesBool.Add(AttrType.SubTypeLogical, TrtMsg.Get(TrtMsg.Group.Common, 11939, "Logischer Ausdruck"));

            SubTypesInteger = new Dictionary<AttrType, string>();
            SubTypesInteger.Add(AttrType.SubTypeInteger, TrtMsg.Get(TrtMsg.Group.Common, 4810, "Allgemein"));
            SubTypesInteger.Add(AttrType.SubTypeCountMeasure, TrtMsg.Get(TrtMsg.Group.Common, 3006, "Anzahl"));

            SubTypesReal = new Dictionary<AttrType, string>();
            SubTypesReal.Add(AttrType.SubTypeReal, TrtMsg.Get(TrtMsg.Group.Common, 4810, "Allgemein"));
            SubTypesReal.Add(AttrType.SubTypeEnergyMeasure, TrtMsg.Get(TrtMsg.Group.Common, 11944, "Energie"));
            SubTypesReal.Add(AttrType.SubTypeAreaMeasure, TrtMsg.Get(TrtMsg.Group.Common, 1912, "Fläche"));
            SubTypesReal.Add(AttrType.SubTypeLengthMeasure, TrtMsg.Get(TrtMsg.Group.Common, 6578, "Länge"));
            SubTypesReal.Add(AttrType.SubTypeMassMeasure, TrtMsg.Get(TrtMsg.Group.Common, 11945, "Masse##mass (usually measured in kg)"));
            SubTypesReal.Add(AttrType.SubTypePercent, TrtMsg.Get(TrtMsg.Group.Common, 11940, "Prozent"));
            SubTypesReal.Add(AttrType.SubTypeRatioMeasure, TrtMsg.Get(TrtMsg.Group.Common, 11952, "Verhältnis##IFC Ratio"));
            SubTypesReal.Add(AttrType.SubTypeVolumeMeasure, TrtMsg.Get(TrtMsg.Group.Common, 1943, "Volumen"));
            SubTypesReal.Add(AttrType.SubTypeVolumetricFlowRateMeasure, TrtMsg.Get(TrtMsg.Group.Common, 11946, "Volumenstrom"));
            SubTypesReal.Add(AttrType.SubTypeThermalTransmittanceMeasure, TrtMsg.Get(TrtMsg.Group.Common, 11947, "U-Wert"));
            SubTypesReal.Add(AttrType.SubTypePlaneAngleMeasure, TrtMsg.Get(TrtMsg.Group.Common, 1916, "Winkel"));
            SubTypesReal.Add(AttrType.SubTypeTimeMeasure, TrtMsg.Get(TrtMsg.Group.Common, 1001, "Zeit"));

            // Selects the subtype table for the default text type.
            SetCurrentSubTypeDict();

            // Only the free group exists at first; more groups are added through AddSubGroups.
            Groups = new Dictionary<string, string>();
            Groups.Add(AttributeFormat.sFree, TrtMsg.Get(TrtMsg.Group.Common, 11853, "Freie Attribute"));

            widthGroup = 0;
            widthName = 0;
            widthDisplayName = 0;
            // Starting widths before CalcSize runs; Group, Name, DisplayName and SubType start at
            // 0 and are measured later.
            widthType = DpiScale.ScaledValue(22);
            widthSubType = 0;
            widthLenth = DpiScale.ScaledValue(35);
            widthDecimalPlaces = DpiScale.ScaledValue(35);
            itemHeight = DpiScale.ScaledValue(19);
            offset = DpiScale.ScaledValue(8);
            itemTop = 0;

            captionGroup = TrtMsg.Get(TrtMsg.Group.Common, 756, "Gruppe");
            captionName = TrtMsg.Get(TrtMsg.Group.Common, 2284, "Attributname");
            captionDisplayName = TrtMsg.Get(TrtMsg.Group.Common, 8639, "Bezeichnung");
            captionType = TrtMsg.Get(TrtMsg.Group.Common, 2966, "Typ");
            captionSubType = TrtMsg.Get(TrtMsg.Group.Common, 11941, "Subtyp");
            captionLength = TrtMsg.Get(TrtMsg.Group.Common, 6578, "Länge");
            captionDecimalPlaces = TrtMsg.Get(TrtMsg.Group.Common, 2312, "Nachkommastellen");

            Text = TrtMsg.Get(TrtMsg.Group.Common, 11832, "Freies Attribut definieren");

            AcceptButton = buttonSave;

            editing = EditType.None;
            controlTextBoxEditor = null;
            userControlComboBoxEditor = null;
            EditingGroup = false;
            EditingType = false;
            EditingSubType = false;

            toolTip = null;

            // Closing disposes the form instead of hiding it.
            HideOnClose = false;
            formIsClosed = false;
            update = false;
            suspendPaint = false;

            calcSize = false;

            // expertMode already defaults to false, so this assignment finds no change and runs no
            // CalcSize here.
            ExpertMode = false;
        }

        /// <summary>
        /// Resets the row position and the save and update flags; both the constructor and Clear
        /// use it.
        /// </summary>
        private void Initialize()
        {
            itemTop = 0;
            saveAttribute = false;
            updateAllowed = true;
        }

        /// <summary>
        /// Sets both names to the same text, which matches what a display name edit does in
        /// SetValue outside expert mode.
        /// </summary>
        public void SetAttrName(string name)
        {
            AttrFormat.Name = name;
            AttrFormat.DisplayName = name;
        }

        public void SetAttrGroup(string group)
        {
            AttrFormat.Group = group;
        }

        /// <summary>
        /// Adds the groups one by one. A duplicate key throws ArgumentException, which is caught,
        /// so earlier entries stay and the rest are skipped. A null dictionary is swallowed the
        /// same way. No resize is requested here.
        /// </summary>
        public void AddSubGroups(Dictionary<string, string> subGroups)
        {
            try
            {
                foreach (var g in subGroups)
                {
                    Groups.Add(g.Key, g.Value);
                }
            }
            catch //just add
            {

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives the left edge of a column when startOffset is that column's width. Example with
        /// offset 8, group width 100 and name width 0: GetItemPartsWidth(DisplayName, 150) = 8 +
        /// 100 + 0 + 150 − 150 = 108.
        /// </summary>
        private int GetItemPartsWidth(ItemPart itemPart, int startOffset)
        {
            return GetItemPartsWidth(itemPart) - startOffset;
        }

        /// <summary>
        /// Gives the right edge x of a column: the left margin plus the widths of that column and
        /// every column to its left, in the order Group, Name, DisplayName, Type, SubType, Length,
        /// DecimalPlaces. Hidden columns have width 0 and add nothing; None gives just the margin.
        /// </summary>
        private int GetItemPartsWidth(ItemPart itemPart)
        {
            int offset = this.offset;
            switch (itemPart)
            {
                case ItemPart.Group:
                    offset += widthGroup;
                    break;
                case ItemPart.Name:
                    offset += widthGroup + widthName;
                    break;
                case ItemPart.DisplayName:
                    offset += widthGroup + widthName + widthDisplayName;
                    break;
                case ItemPart.Type:
                    offset += widthGroup + widthName + widthDisplayName + widthType;
                    break;
                case ItemPart.SubType:
                    offset += widthGroup + widthName + widthDisplayName + widthType + widthSubType;
                    break;
                case ItemPart.Length:
                    offset += widthGroup + widthName + widthDisplayName + widthType + widthSubType + widthLenth;
                    break;
                case ItemPart.DecimalPlaces:
                    offset += widthGroup + widthName + widthDisplayName + widthType + widthSubType + widthLenth + widthDecimalPlaces;
                    break;
                default:
                    break;
            }
            return offset;
        }

        /// <summary>
        /// Measures the columns, resizes the client area to fit header, row and button panel, and
        /// then invalidates. It does nothing while updateAllowed is false or while BaseTypes or
        /// Groups is empty, as after Clear.
        /// </summary>
        private void CalcSize()
        {
            int actWidth = 0;
            if (updateAllowed && BaseTypes.Count > 0 && Groups.Count > 0)
            {
                Size text;
                // MeasureString needs a Graphics from CreateGraphics, which is disposed once
                // measuring is done.
                using (var g = CreateGraphics())
                {
                    //Groups
                    if (Groups.Count > 0)
                    {
                        // Group column: the widest group text in the small font or the header
                        // caption in the active font, whichever is larger, plus a scaled margin of
                        // 30.
                        actWidth = 0;
                        foreach (var item in Groups)
                        {
                            text = g.MeasureString(item.Value, Fonts.SmallFont).ToSize();
                            if (text.Width > actWidth)
                            {
                                actWidth = text.Width;
                            }
                        }
                        widthGroup = Math.Max(actWidth,
                            g.MeasureString(captionGroup, Fonts.ActiveFont).ToSize().Width);
                        widthGroup += DpiScale.ScaledValue(30);
                    }

                    // The name columns grow with their current text but never drop below a scaled
                    // 150 pixels; outside expert mode Name gets width 0.
                    if (ExpertMode)
                    {
                        actWidth = DpiScale.ScaledValue(150);
                        widthName = MaxWidth(g, AttrFormat.Name, captionName, ref actWidth);
                    }
                    else
                    {
                        widthName = 0;
                    }
                    actWidth = DpiScale.ScaledValue(150);
                    widthDisplayName = MaxWidth(g, AttrFormat.DisplayName, captionName, ref actWidth);

                    //Type
                    if (BaseTypes.Count > 0)
                    {
                        actWidth = 0;
                        foreach (var item in BaseTypes)
                        {
                            text = g.MeasureString(item.Value, Fonts.SmallFont).ToSize();
                            if (text.Width > actWidth)
                            {
                                actWidth = text.Width;
                            }
                        }
                        widthType = Math.Max(actWidth,
                            g.MeasureString(captionType, Fonts.ActiveFont).ToSize().Width);
                        widthType += DpiScale.ScaledValue(30);
                    }

                    //SubType
                    SetCurrentSubTypeDict();
                    // The subtype table is refreshed first so the width follows the current type;
                    // without expert mode or without a table the subtype column collapses to 0.
                    if (HasValidSubType() && CurrentSubType.Count > 0)
                    {
                        actWidth = 0;
                        foreach (var item in CurrentSubType)
                        {
                            text = g.MeasureString(item.Value, Fonts.SmallFont).ToSize();
                            if (text.Width > actWidth)
                            {
                                actWidth = text.Width;
                            }
                        }
                        widthSubType = Math.Max(actWidth,
                            g.MeasureString(captionSubType, Fonts.ActiveFont).ToSize().Width);
                        widthSubType += DpiScale.ScaledValue(30);
                    }
                    else
                    {
                        widthSubType = 0;
                    }

                    //Length                
                    widthLenth = MaxWidth(g, AttrFormat.Length.ToString(), captionLength, ref actWidth);

                    //DecimalPlaces
                    widthDecimalPlaces = MaxWidth(g, AttrFormat.DecimalPlaces.ToString(), captionDecimalPlaces, ref actWidth);
                }

                // The row starts below the header band. Example with offset 8 and item height 19:
                // itemTop = 16 + 19 = 35.
                itemTop = 2 * offset + itemHeight;

                // The decimal places column counts toward the width only for real attributes; the
                // right edge then gets one more margin.
                if (AttrFormat.IsTypeReal())
                {
                    actWidth = GetItemPartsWidth(ItemPart.DecimalPlaces) + offset;
                }
                else
                {
                    actWidth = GetItemPartsWidth(ItemPart.Length) + offset;
                }

                // Height = button panel + itemTop + row + margin + one spare row height. Example:
                // 43 + 35 + 19 + 8 + 19 = 124.
                ClientSize = new Size(actWidth, panelControl.Height + itemTop + itemHeight + offset + itemHeight);
                Invalidate();
            }
        }

        /// <summary>
        /// Returns the width of the value in the default font or of the caption in the active font,
        /// whichever is larger, but at least minimum. The appended "m" adds one wide character of
        /// room so the text does not touch the column edge; minimum is only read.
        /// </summary>
        private int MaxWidth(Graphics g, string value, string caption, ref int minimum)
        {
            int valueWidth = g.MeasureString(value + "m", Fonts.DefaultFont).ToSize().Width; //Text + last digit
            int captionWidth = g.MeasureString(caption + "m", Fonts.ActiveFont).ToSize().Width; //Caption + last digit
            return Math.Max(Math.Max(valueWidth, captionWidth), minimum);
        }

        /// <summary>
        /// Lookup tables open to callers. PaintItem indexes them with the format's keys, so Type,
        /// Group and, in expert mode, SubType must be present as keys, or painting throws
        /// KeyNotFoundException.
        /// </summary>
        public Dictionary<AttrType, string> BaseTypes { get; set; }

        public Dictionary<AttrType, string> SubTypesBool { get; set; }

        public Dictionary<AttrType, string> SubTypesString { get; set; }

        public Dictionary<AttrType, string> SubTypesInteger { get; set; }

        public Dictionary<AttrType, string> SubTypesReal { get; set; }

        /// <summary>
        /// The subtype table of the current type, or null. SetCurrentSubTypeDict reassigns it to
        /// one of the tables above; it is not a separate copy.
        /// </summary>
        public Dictionary<AttrType, string> CurrentSubType { get; set; }

        public Dictionary<string, string> Groups { get; set; }

        /// <summary>
        /// The format being shown. Edits are not written here; SetValue reports a changed copy
        /// through AttrChanged.
        /// </summary>
        public AttributeFormat AttrFormat
        {
            get
            {
                return attributeFormat;
            }
            set
            {
                attributeFormat = value;
            }
        }

        /// <summary>
        /// Closes any editor, empties every lookup table and schedules a repaint without a resize.
        /// The same dictionary objects are kept, so CurrentSubType still points at one of them.
        /// </summary>
        public void Clear()
        {
            Initialize();

            if (editing != EditType.None)
            {
                ReleaseEditingControl();
            }

            if (BaseTypes.Count > 0)
            {
                BaseTypes.Clear();
            }

            if (SubTypesBool.Count > 0)
            {
                SubTypesBool.Clear();
            }
            if (SubTypesString.Count > 0)
            {
                SubTypesString.Clear();
            }
            if (SubTypesInteger.Count > 0)
            {
                SubTypesInteger.Clear();
            }
            if (SubTypesReal.Count > 0)
            {
                SubTypesReal.Clear();
            }

            if (Groups.Count > 0)
            {
                Groups.Clear();
            }

            // Update(false) only sets flags; the refresh happens in OnIdle.
            Update(false);
        }

        /// <summary>
        /// Chooses the subtype table from the base Type. Text, boolean, integer and real each have
        /// one; any other type, such as group, gets null. Call it after Type changes and before
        /// anything reads CurrentSubType.
        /// </summary>
        private void SetCurrentSubTypeDict()
        {
            if (AttrFormat.Type == AttrType.SubTypeText)
            {
                CurrentSubType = SubTypesString;
            }
            else if (AttrFormat.Type == AttrType.SubTypeBoolean)
            {
                CurrentSubType = SubTypesBool;
            }
            else if (AttrFormat.Type == AttrType.SubTypeInteger)
            {
                CurrentSubType = SubTypesInteger;
            }
            else if (AttrFormat.Type == AttrType.SubTypeReal)
            {
                CurrentSubType = SubTypesReal;
            }
            else
            {
                CurrentSubType = null;
            }
        }

        /// <summary>
        /// The subtype column exists only in expert mode, and only when the current type has a
        /// table.
        /// </summary>
        private bool HasValidSubType()
        {
            return ExpertMode && CurrentSubType != null;
        }

        /// <summary>
        /// Creates or reuses the editor for the column in editing and fills it from AttrFormat. It
        /// does not position the editor; OnPaint does, so callers invalidate or refresh afterwards.
        /// Nothing happens in view mode or when no column is selected.
        /// </summary>
        private void SetEditingControl()
        {
            if (!EditMode)
            {
                return;
            }

            if (editing == EditType.None)
            {
                return;
            }

            // One text box serves all three text columns. It is created once per editing session
            // and gets focus at creation; Leave commits on focus loss, and KeyDown routes Enter,
            // Tab and Escape.
            if (editing == EditType.Name || editing == EditType.DisplayName || editing == EditType.Length)
            {
                if (controlTextBoxEditor == null)
                {
                    controlTextBoxEditor = new ControlTextBox();
                    controlTextBoxEditor.KeyDown += controlTextBoxEditor_KeyDown;
                    controlTextBoxEditor.Leave += userControlEditor_Leave;
                    Controls.Add(controlTextBoxEditor);
                    controlTextBoxEditor.Focus();
                }
                if (editing == EditType.Name)
                {
                    controlTextBoxEditor.Text = AttrFormat.Name;
                }
                if (editing == EditType.DisplayName)
                {
                    controlTextBoxEditor.Text = AttrFormat.DisplayName;
                }
                else if (editing == EditType.Length)
                {
                    controlTextBoxEditor.Text = AttrFormat.Length.ToString();
                }
                // Selecting all lets typing replace the old value at once.
                controlTextBoxEditor?.SelectAll();
            }
            else if (editing == EditType.DecimalPlaces)
            {
                // A drop-down built for another column is discarded; one already built for decimal
                // places is kept as it is.
                if (userControlComboBoxEditor != null && !EditingDecimalPlaces)
                {
                    ReleaseComboBoxEditor();
                }

                if (userControlComboBoxEditor == null)
                {
                    userControlComboBoxEditor = new UserControlComboBox();
                    userControlComboBoxEditor.ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    // Items 0 to 9 in order, so the selected index equals the number of decimal
                    // places; AttrFormat.DecimalPlaces must be within 0 to 9 here, or setting the
                    // index throws.
                    for (ushort i = 0; i <= 9; i++)
                    {
                        userControlComboBoxEditor.Items.Add(i);
                    }
                    // The initial selection is set before SelectedIndexChanged is attached, so
                    // opening the list raises no AttrChanged.
                    userControlComboBoxEditor.SelectedIndex = AttrFormat.DecimalPlaces;
                    userControlComboBoxEditor.Leave += userControlEditor_Leave;
                    userControlComboBoxEditor.SelectedIndexChanged += new System.EventHandler(this.ComboBoxIndexChanged);
                    Controls.Add(userControlComboBoxEditor);
                    userControlComboBoxEditor.Focus();
                    // Marks the drop-down as a decimal places list, so the next call for this
                    // column keeps it.
                    EditingDecimalPlaces = true;
                }

                
            }
            else if (editing == EditType.Type)
            {
                if (userControlComboBoxEditor != null && !EditingType)
                {
                    ReleaseComboBoxEditor();
                }

                if (userControlComboBoxEditor == null && BaseTypes.Count > 0)
                {
                    userControlComboBoxEditor = new UserControlComboBox();
                    userControlComboBoxEditor.ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    // Items are the display texts in dictionary order; the entry whose key equals
                    // the current type is selected, and if none matches, no item is selected.
                    foreach (var item in BaseTypes)
                    {
                        userControlComboBoxEditor.Items.Add(item.Value);
                        if (AttrFormat.Type == item.Key)
                        {
                            userControlComboBoxEditor.SelectedIndex = userControlComboBoxEditor.Items.Count - 1;
                        }
                    }
                    userControlComboBoxEditor.Leave += userControlEditor_Leave;
                    userControlComboBoxEditor.SelectedIndexChanged += new System.EventHandler(this.ComboBoxIndexChanged);
                    Controls.Add(userControlComboBoxEditor);
                    userControlComboBoxEditor.Focus();
                    EditingType = true;
                }
            }
            else if (editing == EditType.SubType)
            {
                if (userControlComboBoxEditor != null && !EditingSubType)
                {
                    ReleaseComboBoxEditor();
                }

                SetCurrentSubTypeDict();

                // The subtype list opens only in expert mode, and only when the current type has a
                // non-empty table.
                if (HasValidSubType() && userControlComboBoxEditor == null && CurrentSubType.Count > 0)
                {
                    userControlComboBoxEditor = new UserControlComboBox();
                    userControlComboBoxEditor.ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    foreach (var item in CurrentSubType)
                    {
                        userControlComboBoxEditor.Items.Add(item.Value);
                        if (AttrFormat.SubType == item.Key)
                        {
                            userControlComboBoxEditor.SelectedIndex = userControlComboBoxEditor.Items.Count - 1;
                        }
                    }
                    userControlComboBoxEditor.Leave += userControlEditor_Leave;
                    userControlComboBoxEditor.SelectedIndexChanged += new System.EventHandler(this.ComboBoxIndexChanged);
                    Controls.Add(userControlComboBoxEditor);
                    userControlComboBoxEditor.Focus();
                    EditingSubType = true;
                }
            }
            else if (editing == EditType.Group)
            {
                if (userControlComboBoxEditor != null && !EditingGroup)
                {
                    ReleaseComboBoxEditor();
                }

                // Groups follow the same pattern: the current group key selects its display text.
                if (userControlComboBoxEditor == null && Groups.Count > 0)
                {
                    userControlComboBoxEditor = new UserControlComboBox();
                    userControlComboBoxEditor.ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    foreach (var item in Groups)
                    {
                        userControlComboBoxEditor.Items.Add(item.Value);
                        if (AttrFormat.Group == item.Key)
                        {
                            userControlComboBoxEditor.SelectedIndex = userControlComboBoxEditor.Items.Count - 1;
                        }
                    }
                    userControlComboBoxEditor.Leave += userControlEditor_Leave;
                    userControlComboBoxEditor.SelectedIndexChanged += new System.EventHandler(this.ComboBoxIndexChanged);
                    Controls.Add(userControlComboBoxEditor);
                    userControlComboBoxEditor.Focus();
                    EditingGroup = true;
                }
            }
        }

        /// <summary>
        /// Ends editing. It clears the column first, so a late Leave sees EditType.None and does
        /// nothing, then detaches the handlers and removes and disposes both editors. The Editing
        /// flags are left as they are.
        /// </summary>
        private void ReleaseEditingControl()
        {
            if (editing != EditType.None)
            {
                editing = EditType.None;
            }

            if (controlTextBoxEditor != null)
            {
                // Handlers are detached before removal, so events raised while the control goes
                // away do not reach SetValue.
                controlTextBoxEditor.KeyDown -= controlTextBoxEditor_KeyDown;
                controlTextBoxEditor.Leave -= userControlEditor_Leave;
                Controls.Remove(controlTextBoxEditor);
                controlTextBoxEditor.Dispose();
                controlTextBoxEditor = null;
            }

            ReleaseComboBoxEditor();
        }

        /// <summary>
        /// Detaches, empties, removes and disposes the drop-down and sets the field to null, which
        /// lets SetEditingControl build a new one.
        /// </summary>
        private void ReleaseComboBoxEditor()
        {
            if (userControlComboBoxEditor != null)
            {
                userControlComboBoxEditor.Leave -= userControlEditor_Leave;
                userControlComboBoxEditor.SelectedIndexChanged -= this.ComboBoxIndexChanged;
                if (userControlComboBoxEditor.Items != null)
                {
                    userControlComboBoxEditor.Items.Clear();
                }
                Controls.Remove(userControlComboBoxEditor);
                userControlComboBoxEditor.Dispose();
                userControlComboBoxEditor = null;
            }
        }

        /// <summary>
        /// Builds a copy of AttrFormat with the edited value and raises AttrChanged with Update set
        /// to true. Without a subscriber nothing happens, and AttrFormat is never changed here.
        /// </summary>
        private void SetValue()
        {
            if (editing == EditType.None || AttrChanged == null)
            {
                return;
            }

            AttributeFormat changedFormat = new AttributeFormat(AttrFormat);

            if (controlTextBoxEditor != null)
            {
                // Name and display name are reported only when the text actually differs; an
                // unchanged text raises nothing and falls through to the later branches, none of
                // which match these columns.
                if (editing == EditType.Name && AttrFormat.Name != controlTextBoxEditor.Text || 
                    editing == EditType.DisplayName && AttrFormat.DisplayName != controlTextBoxEditor.Text)
                {
                    if (editing == EditType.Name)
                    {
                        changedFormat.Name = controlTextBoxEditor.Text;
                    }
                    else
                    {
                        changedFormat.DisplayName = controlTextBoxEditor.Text;
                        // Outside expert mode the hidden Name follows the display name, as in
                        // SetAttrName.
                        if (!ExpertMode)
                        {
                            changedFormat.Name = changedFormat.DisplayName;
                        }
                    }
                    AttrChanged(this, new AttrChangedEventArgs(changedFormat, true));
                    return;
                }
            }

            if (editing == EditType.Length && controlTextBoxEditor != null)
            {
                ushort i;
                // TryParse rejects empty text, negative numbers, fractions and values above 65535,
                // and then nothing is raised. Accepted values are clamped by the Length setter, so
                // typing 300 reports 255.
                if (ushort.TryParse(controlTextBoxEditor.Text, out i))
                {
                    changedFormat.Length = i;
                    AttrChanged(this, new AttrChangedEventArgs(changedFormat, true));
                }
            }
            else if (editing == EditType.DecimalPlaces && userControlComboBoxEditor != null && userControlComboBoxEditor.Items != null && userControlComboBoxEditor.SelectedIndex > -1)
            {
                // The index is the value, because the list holds 0 to 9 in order.
                changedFormat.DecimalPlaces = (ushort)userControlComboBoxEditor.SelectedIndex;
                AttrChanged(this, new AttrChangedEventArgs(changedFormat, true));
            }
            else if ((editing == EditType.Type || editing == EditType.SubType || editing == EditType.Group) && userControlComboBoxEditor != null && userControlComboBoxEditor.Items != null && userControlComboBoxEditor.SelectedIndex > -1)
            {
                // The lists hold display texts, so the chosen text is mapped back to its key
                // below.
                string text = (string)userControlComboBoxEditor.Items[userControlComboBoxEditor.SelectedIndex];

                // Refreshes CurrentSubType from the unchanged AttrFormat.Type, so a subtype choice
                // is checked against the table of the current type.
                SetCurrentSubTypeDict();

                if (editing == EditType.Type && BaseTypes.ContainsValue(text))
                {
                    //Type ändern -> Subtyp ändern
                    AttrType type;
                    // A new base type also becomes the subtype, since each subtype table starts
                    // with the base type as its general entry. Length and decimal places are reset
                    // to that type's defaults. Example: choosing the real entry gives Type =
                    // SubType = SubTypeReal, Length 27 and DecimalPlaces 6.
                    changedFormat.Type = changedFormat.SubType = type = BaseTypes.FirstOrDefault(x => x.Value == text).Key;
                    SetDefaultValuesByType(ref changedFormat);
                }
                else if (editing == EditType.SubType && HasValidSubType() && CurrentSubType.ContainsValue(text))
                {
                    // FirstOrDefault picks the first key with this text; the texts are distinct
                    // within each table built in the constructor.
                    changedFormat.SubType = CurrentSubType.FirstOrDefault(x => x.Value == text).Key;
                }
                else if (editing == EditType.Group && Groups.ContainsValue(text))
                {
                    changedFormat.Group = Groups.FirstOrDefault(x => x.Value == text).Key;
                }
                // Raised in every case of this branch, even when the text matched no key and the
                // copy is unchanged.
                AttrChanged(this, new AttrChangedEventArgs(changedFormat, true));
            }
        }

        /// <summary>
        /// Resets decimal places to 0, then sets the length for the new type: 255 for text and
        /// group, 1 for boolean, 20 for integer, and 27 with 6 decimal places for real. Any other
        /// type keeps the copied length.
        /// </summary>
        private void SetDefaultValuesByType(ref FormAttribute.AttributeFormat changedFormat)
        {
            changedFormat.DecimalPlaces = 0;

            if (changedFormat.Type == AttrType.SubTypeText || changedFormat.Type == AttrType.SubTypeGroup)
            {
                changedFormat.Length = AttributeFormat.UT_CAD_ATTR_VAL_LEN_LONG;
            }

            if (changedFormat.Type == AttrType.SubTypeBoolean)
            {
                changedFormat.Length = AttributeFormat.DS_ATTR_BOOL_LEN_DFLT;
            }

            if (changedFormat.Type == AttrType.SubTypeInteger)
            {
                changedFormat.Length = AttributeFormat.DS_ATTR_LONG_LEN_DFLT;
            }

            if (changedFormat.Type == AttrType.SubTypeReal)
            {
                changedFormat.Length = AttributeFormat.DS_ATTR_REAL_LEN_DFLT;
                changedFormat.DecimalPlaces = AttributeFormat.DS_ATTR_REAL_DPL_DFLT;
            }
        }

        /// <summary>
        /// Carries out the work deferred by Update. It first lifts the paint suspension, then
        /// recalculates the size if that was asked for, then refreshes. It is skipped once the form
        /// is closed or disposed.
        /// </summary>
        protected override void OnIdle()
        {
            base.OnIdle();

            if (!IsDisposed && !formIsClosed)
            {
                suspendPaint = false;

                if (calcSize)
                {
                    calcSize = false;
                    CalcSize();
                }

                if (update)
                {
                    update = false;
                    Refresh();
                }
            }
        }

        /// <summary>
        /// Only records the request; nothing is drawn until OnIdle. Painting is suspended
        /// meanwhile, so a paint with stale widths is skipped.
        /// </summary>
        public void Update(bool recalcSize)
        {
            update = true;
            calcSize = recalcSize;
            suspendPaint = true;
        }

        /// <summary>
        /// BeginUpdate and EndUpdate bracket a batch of changes: CalcSize does nothing in between,
        /// and EndUpdate(true) then schedules one recalculation and repaint.
        /// </summary>
        private void BeginUpdate()
        {
            updateAllowed = false;
        }

        private void EndUpdate(bool update)
        {
            updateAllowed = true;
            if (update)
            {
                Update(true);
            }
        }

        /// <summary>
        /// Fills the header band (item height plus margin high, full width) and writes each visible
        /// caption into its column, left to right. Each rectangle starts at the previous one's
        /// Right, so hidden columns are skipped rather than drawn. Does nothing if any drawing
        /// object is null.
        /// </summary>
        private void PaintTitle(Graphics graphics, Font font, SolidBrush brush, StringFormat stringFormat, int startPos)
        {
            if (font != null && brush != null && stringFormat != null)
            {
                Rectangle headerRectangle = new Rectangle(0, 0, ClientRectangle.Width, itemHeight + offset);
                using (var b = utilUIDotNet.utilUI.Brushes.ActiveControlHeaderBackColorBrush())
                {
                    graphics.FillRectangle(b, headerRectangle);
                }

                stringFormat.LineAlignment = StringAlignment.Center;
                stringFormat.Alignment = StringAlignment.Near;

                // Captions sit half a margin below the top, centred vertically inside the header
                // band.
                Rectangle itemPart = new Rectangle(startPos, offset / 2, widthGroup, itemHeight);
                graphics.DrawString(captionGroup, font, brush, itemPart, stringFormat);

                if (ExpertMode)
                {
                    itemPart = new Rectangle(itemPart.Right, offset / 2, widthName, itemHeight);
                    graphics.DrawString(captionName, font, brush, itemPart, stringFormat);
                }

                itemPart = new Rectangle(itemPart.Right, offset / 2, widthDisplayName, itemHeight);
                graphics.DrawString(captionDisplayName, font, brush, itemPart, stringFormat);

                itemPart = new Rectangle(itemPart.Right, offset / 2, widthType, itemHeight);
                graphics.DrawString(captionType, font, brush, itemPart, stringFormat);

                if (HasValidSubType())
                {
                    itemPart = new Rectangle(itemPart.Right, offset / 2, widthSubType, itemHeight);
                    graphics.DrawString(captionSubType, font, brush, itemPart, stringFormat);
                }

                itemPart = new Rectangle(itemPart.Right, offset / 2, widthLenth, itemHeight);
                graphics.DrawString(captionLength, font, brush, itemPart, stringFormat);

                if (AttrFormat.IsTypeReal())
                {
                    itemPart = new Rectangle(itemPart.Right, offset / 2, widthDecimalPlaces, itemHeight);
                    graphics.DrawString(captionDecimalPlaces, font, brush, itemPart, stringFormat);
                }
            }
        }

        /// <summary>
        /// Draws the highlighted row background and the values of the given format, in the same
        /// column order as PaintTitle. Group, type and subtype keys are shown as their display
        /// texts from the lookup tables.
        /// </summary>
        private void PaintItem(Graphics graphics, AttributeFormat format, Font font, SolidBrush brush, StringFormat stringformat, int startPos, int top)
        {
            Rectangle hilight;
            Color HightColor = Colors.Highlight.OnActive();
            // The background width is the sum of the column widths, i.e. the right edge minus the
            // left margin, since drawing starts at startPos = offset. Example: right edge 400 with
            // offset 8 gives a width of 392.
            int itemEndPos = GetItemPartsWidth(ItemPart.Length, offset);
            if (AttrFormat.IsTypeReal())
            {
                itemEndPos = GetItemPartsWidth(ItemPart.DecimalPlaces, offset);
            }
            hilight = new Rectangle(startPos, top, itemEndPos, itemHeight);
            using (Brush HightBrush = utilUIDotNet.utilUI.Brushes.HighlightBrush(hilight, HightColor))
            {
                Draw.RoundFilledRect(graphics, HightColor, HightBrush, hilight, 1, false);
            }

            stringformat.LineAlignment = StringAlignment.Center;
            stringformat.Alignment = StringAlignment.Near;
            Rectangle part = new Rectangle(startPos, top, widthGroup, itemHeight);

            // format.Group must be a key in Groups, added by the constructor or by AddSubGroups,
            // or this lookup throws.
            graphics.DrawString(Groups[format.Group], font, brush, part, stringformat);

            if (ExpertMode)
            {
                part = new Rectangle(part.Right, top, widthName, itemHeight);
                graphics.DrawString(format.Name, font, brush, part, stringformat);
            }

            part = new Rectangle(part.Right, top, widthDisplayName, itemHeight);
            graphics.DrawString(format.DisplayName, font, brush, part, stringformat);

            part = new Rectangle(part.Right, top, widthType, itemHeight);
            graphics.DrawString(BaseTypes[format.Type], font, brush, part, stringformat);

            if (HasValidSubType())
            {
                part = new Rectangle(part.Right, top, widthSubType, itemHeight);
                graphics.DrawString(CurrentSubType[format.SubType], font, brush, part, stringformat);
            }

            part = new Rectangle(part.Right, top, widthLenth, itemHeight);
            graphics.DrawString(format.Length.ToString(), font, brush, part, stringformat);

            if (format.IsTypeReal())
            {
                part = new Rectangle(part.Right, top, widthDecimalPlaces, itemHeight);
                graphics.DrawString(format.DecimalPlaces.ToString(), font, brush, part, stringformat);
            }
        }

        /// <summary>
        /// Skips painting while an update is pending; otherwise it clears the update flag, draws
        /// the header and row, and then moves any open editor over its cell. Editor positioning
        /// lives here, so each change of editing column is followed by Invalidate or Refresh.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (suspendPaint)
            {
                return;
            }

            // Clearing update here stops OnIdle from repainting again after this paint.
            update = false;
            base.OnPaint(e);

            Rectangle itemClientRectangle = ClientRectangle;
            // The area above the button panel; if the invalidated region lies only within the
            // panel, there is nothing to draw.
            itemClientRectangle.Height -= panelControl.Height;
            if (!itemClientRectangle.IntersectsWith(e.ClipRectangle))
            {
                return;
            }

            using (SolidBrush activeControlForeColorBrush = utilUIDotNet.utilUI.Brushes.ActiveControlForeColorBrush())
            {
                int startPos = offset;
                int top = itemTop;

                Rectangle part;

                Font font = Fonts.DefaultFont;
                using (StringFormat stringformat = new StringFormat())
                {
                    stringformat.LineAlignment = StringAlignment.Center;
                    stringformat.FormatFlags = StringFormatFlags.NoWrap;

                    PaintTitle(e.Graphics, Fonts.ActiveFont, activeControlForeColorBrush, stringformat, startPos);

                    PaintItem(e.Graphics, AttrFormat, font, activeControlForeColorBrush, stringformat, startPos, top);

                    if (editing == EditType.Group && userControlComboBoxEditor != null)
                    {
                        // The left edge comes from GetItemPartsWidth(part, width) and the size
                        // equals the cell, so the editor covers exactly the value it edits.
                        part = new Rectangle(GetItemPartsWidth(ItemPart.Group, widthGroup), top, widthGroup, itemHeight);
                        userControlComboBoxEditor.Location = part.Location;
                        userControlComboBoxEditor.Size = part.Size;
                    }
                    else if (editing == EditType.Name && controlTextBoxEditor != null)
                    {
                        part = new Rectangle(GetItemPartsWidth(ItemPart.Name, widthName), top, widthName, itemHeight);
                        controlTextBoxEditor.Location = part.Location;
                        controlTextBoxEditor.Size = part.Size;
                    }
                    else if (editing == EditType.DisplayName && controlTextBoxEditor != null)
                    {
                        part = new Rectangle(GetItemPartsWidth(ItemPart.DisplayName, widthDisplayName), top, widthDisplayName, itemHeight);
                        controlTextBoxEditor.Location = part.Location;
                        controlTextBoxEditor.Size = part.Size;
                    }
                    else if (editing == EditType.Type && userControlComboBoxEditor != null)
                    {
                        part = new Rectangle(GetItemPartsWidth(ItemPart.Type, widthType), top, widthType, itemHeight);
                        userControlComboBoxEditor.Location = part.Location;
                        userControlComboBoxEditor.Size = part.Size;
                    }
                    else if (editing == EditType.SubType && userControlComboBoxEditor != null)
                    {
                        part = new Rectangle(GetItemPartsWidth(ItemPart.SubType, widthSubType), top, widthSubType, itemHeight);
                        userControlComboBoxEditor.Location = part.Location;
                        userControlComboBoxEditor.Size = part.Size;
                    }
                    else if (editing == EditType.Length && controlTextBoxEditor != null)
                    {
                        part = new Rectangle(GetItemPartsWidth(ItemPart.Length, widthLenth), top, widthLenth, itemHeight);
                        controlTextBoxEditor.Location = part.Location;
                        controlTextBoxEditor.Size = part.Size;
                    }
                    else if (editing == EditType.DecimalPlaces && userControlComboBoxEditor != null)
                    {
                        part = new Rectangle(GetItemPartsWidth(ItemPart.DecimalPlaces, widthDecimalPlaces), top, widthDecimalPlaces, itemHeight);
                        userControlComboBoxEditor.Location = part.Location;
                        userControlComboBoxEditor.Size = part.Size;
                    }
                }
            }
        }

        /// <summary>
        /// Hit-tests a mouse position against the row and reports the column. Columns are checked
        /// left to right by their right edges, and hidden columns are passed over through their
        /// ExpertMode and HasValidSubType conditions. Returns true for any point inside the band,
        /// and for DecimalPlaces only when the attribute is real.
        /// </summary>
        private bool EventOnAttrItem(MouseEventArgs e, out ItemPart itemPart)
        {
            int top = itemTop;
            itemPart = ItemPart.None;

            // The test band starts at x 0 and is 2 pixels shorter than the row at both top and
            // bottom.
            Rectangle itemClientRectangle = new Rectangle(0, top + 2, GetItemPartsWidth(ItemPart.DecimalPlaces), itemHeight - 4);
            if (itemClientRectangle.Contains(e.Location))
            {
                // Points left of the margin keep None, so MouseUp opens no new editor for them.
                if (e.Location.X >= offset) { itemPart = ItemPart.Group; }
                // Example with offset 8 and widths group 100, name 0, display 150: x = 200 is past
                // 108 and within 258, so the result is DisplayName.
                if (e.Location.X > GetItemPartsWidth(ItemPart.Group))
                {
                    if (e.Location.X <= GetItemPartsWidth(ItemPart.Name) && ExpertMode)
                    {
                        itemPart = ItemPart.Name;
                    }
                    else if (e.Location.X <= GetItemPartsWidth(ItemPart.DisplayName))
                    {
                        itemPart = ItemPart.DisplayName;
                    }
                    else if (e.Location.X <= GetItemPartsWidth(ItemPart.Type))
                    {
                        itemPart = ItemPart.Type;
                    }
                    else if (e.Location.X <= GetItemPartsWidth(ItemPart.SubType) && HasValidSubType())
                    {
                        itemPart = ItemPart.SubType;
                    }
                    else if (e.Location.X <= GetItemPartsWidth(ItemPart.Length))
                    {
                        itemPart = ItemPart.Length;
                    }
                    else if (e.Location.X <= GetItemPartsWidth(ItemPart.DecimalPlaces))
                    {
                        itemPart = ItemPart.DecimalPlaces;
                        return AttrFormat.IsTypeReal();
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Lays out once the handle exists and centres the form within the working area of the
        /// screen under the mouse. base.OnShown then raises Shown, whose handler runs after this
        /// centring.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            CalcSize();

		    Rectangle deskBounds = Screen.GetWorkingArea(Control.MousePosition);
		    Left = (deskBounds.Width - Width) / 2;
		    Top = (deskBounds.Height - Height) / 2;

            // The initial report carries Update false, unlike the true sent with every edit.
            AttrChanged?.Invoke(this, new AttrChangedEventArgs(AttrFormat, false));

            base.OnShown(e);
        }

        /// <summary>
        /// Runs from base.OnShown after the centring in OnShown. If the form's top-left corner lies
        /// outside the process main window, the form is moved to the centre of that window. Skipped
        /// when the process has no main window handle.
        /// </summary>
        private void FormAttribure_Shown(object sender, EventArgs e)
        {
            CalcSize();

            // Wenn möglich, zentriere den Dialog auf die aktive CAD-Windows
		    if(Process.GetCurrentProcess().MainWindowHandle != IntPtr.Zero)
		    {
                API.RECT parentWindow;
                API.GetWindowRect(Process.GetCurrentProcess().MainWindowHandle, out parentWindow);
                Rectangle rcParent = new Rectangle( parentWindow.left, parentWindow.top, parentWindow.Width,  parentWindow.Height);
			    if(!rcParent.Contains(Location))
			    {
                    DesktopLocation = new Point(rcParent.X + (rcParent.Width - Width) / 2, rcParent.Y + (rcParent.Height - Height) / 2);
                }
            }
        }

        /// <summary>
        /// Becoming visible again allows closing events once more and re-measures, in case the
        /// format or tables changed while the form was hidden.
        /// </summary>
        private void FormAttribute_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                formIsClosed = false;
                CalcSize();
            }
        }

        /// <summary>
        /// Focus leaving an editor commits its value and closes it.
        /// </summary>
        private void userControlEditor_Leave(object sender, EventArgs e)
        {
            if (editing != EditType.None)
            {
                SetValue();
                ReleaseEditingControl();
            }
        }

        /// <summary>
        /// List selections commit immediately but keep the list open, so stepping through types
        /// sends one AttrChanged per step.
        /// </summary>
        private void ComboBoxIndexChanged(object sender, EventArgs e)
        {
            if (editing == EditType.Type || editing == EditType.SubType || editing == EditType.Group || editing == EditType.DecimalPlaces)
            {
                SetValue();
            }
        }

        /// <summary>
        /// Escape discards the edit, Enter commits it, and Tab commits it and opens the next
        /// column. Keys are ignored when no editor is open.
        /// </summary>
        public void KeyDownHandling(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && editing != EditType.None)
            {
                ReleaseEditingControl();
            }
            else if (e.KeyCode == Keys.Return && editing != EditType.None)
            {
                SetValue();
                ReleaseEditingControl();
            }
            else if (e.KeyCode == Keys.Tab && editing != EditType.None)
            {
                // The column is saved first, because ReleaseEditingControl resets editing to None.
                EditType save = editing;
                SetValue();
                ReleaseEditingControl();
                // Tab order: Group, then Name (expert only) or DisplayName, Type, SubType (when
                // shown) or Length, DecimalPlaces, then back to Group.
                if (save == EditType.Group)
                {
                    //Wenn keine Name Spalte vorhanden ist nun zum Displaynamen springen
                    editing = ExpertMode ? EditType.Name : EditType.DisplayName;
                }
                else if (save == EditType.Name)
                {
                    editing = EditType.DisplayName;
                }
                else if (save == EditType.DisplayName)
                {
                    editing = EditType.Type;
                }
                else if (save == EditType.Type)
                {
                    //Wenn keine Subtype-Spalte vorhanden ist nun zur Länge springen
                    editing = HasValidSubType() ? EditType.SubType : EditType.Length;
                }
                else if (save == EditType.SubType)
                {
                    editing = EditType.Length;
                }
                else if (save == EditType.Length)
                {
                    editing = EditType.DecimalPlaces;
                }
                else if (save == EditType.DecimalPlaces)
                {
                    editing = EditType.Group;
                }
                // Refresh paints at once, so the new editor is placed over its cell immediately.
                SetEditingControl();
                Refresh();
            }
        }

        /// <summary>
        /// With an editor open, the key goes to KeyDownHandling; otherwise Escape closes without
        /// saving and Enter opens the Name editor.
        /// </summary>
        private void FormAttribute_KeyDown(object sender, KeyEventArgs e)
        {
            if (editing != EditType.None)
            {
                KeyDownHandling(e);
            }
            else
            {
                if (e.KeyCode == Keys.Escape)
                {
                    saveAttribute = false;
                    if (!formIsClosed)
                    {
                        Close();
                    }
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // SetValue returns at once here, because editing is None.
                    SetValue();
                    ReleaseEditingControl();
                    editing = EditType.Name;
                    SetEditingControl();
                }
            }
        }

        private void controlTextBoxEditor_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownHandling(e);
        }

        /// <summary>
        /// Commits an open edit before marking the result to be saved; the closing event then
        /// reports Save only in edit mode.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (editing != EditType.None)
            {
                SetValue();
                ReleaseEditingControl();
            }
            saveAttribute = true;
            Close();
        }

        /// <summary>
        /// Closes without saving; the formIsClosed check avoids a second Close after the closing
        /// event has already run.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            saveAttribute = false;
            if (!formIsClosed)
            {
                Close();
            }
        }

        #region ToolTip

        /// <summary>
        /// With no visible tooltip, one is offered for the cell under the cursor; with one visible,
        /// it is hidden and dropped once the cursor leaves the rectangle stored in its Tag. A Tag
        /// that is not a Rectangle leaves the empty rectangle, which contains no point, so the
        /// tooltip hides on the next move.
        /// </summary>
        private void FormAttribute_MouseMove(object sender, MouseEventArgs e)
        {
            if (toolTip == null || !toolTip.IsVisible)
            {
                ShowElementToolTip(e);
            }
            else
            {
                Rectangle visibleToolTip = Rectangle.Empty;
                if (toolTip.Tag != null && toolTip.Tag.GetType() == visibleToolTip.GetType())
                {
                    visibleToolTip = (Rectangle)toolTip.Tag;
                }
                if (!visibleToolTip.Contains(e.Location))
                {
                    toolTip.Hide();
                    toolTip = null;
                }
            }
        }

        #endregion

        /// <summary>
        /// MouseDown commits and closes any open editor before MouseUp opens a new one, so clicking
        /// another cell saves the previous cell first.
        /// </summary>
        private void FormAttribute_MouseDown(object sender, MouseEventArgs e)
        {
            if (editing != EditType.None)
            {
                SetValue();
                ReleaseEditingControl();
            }
        }

        /// <summary>
        /// Only left clicks on the row open editors; the column found by EventOnAttrItem sets the
        /// editing column.
        /// </summary>
        private void FormAttribute_MouseUp(object sender, MouseEventArgs e)
        {
            ItemPart itemPart = ItemPart.None;
            if (e.Button == MouseButtons.Left && EventOnAttrItem(e, out itemPart))
            {
                if (itemPart == ItemPart.Group)
                {
                    editing = EditType.Group;
                }
                else if (itemPart == ItemPart.Name && ExpertMode)
                {
                    editing = EditType.Name;
                }
                else if (itemPart == ItemPart.DisplayName)
                {
                    editing = EditType.DisplayName;
                }
                else if (itemPart == ItemPart.Type)
                {
                    editing = EditType.Type;
                }
                else if (itemPart == ItemPart.SubType)
                {
                    editing = EditType.SubType;
                }
                else if (itemPart == ItemPart.Length)
                {
                    editing = EditType.Length;
                }
                else if (itemPart == ItemPart.DecimalPlaces)
                {
                    editing = EditType.DecimalPlaces;
                }

                if (editing != EditType.None)
                {
                    SetEditingControl();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Disposal releases any open editor together with its handlers.
        /// </summary>
        private void FormAttribute_Disposed(object sender, EventArgs e)
        {
            if (editing != EditType.None)
            {
                ReleaseEditingControl();
            }
        }

        /// <summary>
        /// Raises AttrWindowClosed only on the first closing; Save is true only when OK was used in
        /// edit mode.
        /// </summary>
        private void FormAttribute_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!formIsClosed)
            {
                formIsClosed = true;

                AttrWindowClosed?.Invoke(this, new AttrWindowClosedEventArgs(saveAttribute && EditMode, Add, ExpertMode));
            }
        }

        /// <summary>
        /// Runs only while no mouse button is pressed. Integer division maps the cursor y to a row
        /// index, and only row 0 exists. Example with itemTop 35 and height 19: y = 50 gives (50 −
        /// 35) / 19 = 0.
        /// </summary>
        public void ShowElementToolTip(MouseEventArgs e)
        {
            if(e.Button != MouseButtons.None) { return; }

            int toolTipIndex = (e.Location.Y - itemTop) / itemHeight;

            if(toolTipIndex >=0 && toolTipIndex < 1)
            {
                // The rectangle checked is the decimal places cell, placed at its left edge.
                Rectangle itemRect = new Rectangle(GetItemPartsWidth(ItemPart.DecimalPlaces, widthDecimalPlaces), toolTipIndex * itemHeight + itemTop, widthDecimalPlaces, itemHeight);

                if (itemRect.Contains(e.Location))
                {
                }
            }            
        }

        /// <summary>
        /// Applies the check box only when it differs, since setting ExpertMode also sets the check
        /// box.
        /// </summary>
        private void checkBoxExpert_CheckedChanged(object sender, EventArgs e)
        {
            if (ExpertMode != checkBoxExpert.Checked)
            {
                ExpertMode = checkBoxExpert.Checked;
            }
        }

        /// <summary>
        /// The same guard as for the expert box, because setting Add also sets checkBoxAdd.
        /// </summary>
        private void checkBoxAdd_CheckedChanged(object sender, EventArgs e)
        {
            if (Add != checkBoxAdd.Checked)
            {
                Add = checkBoxAdd.Checked;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the bottom-docked panel with the expert and add check boxes and the OK and Cancel
        /// buttons, and wires every form event. The panel's height feeds CalcSize and OnPaint,
        /// which keep the painted row above it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl = new System.Windows.Forms.Panel();
            this.checkBoxExpert = new System.Windows.Forms.CheckBox();
            this.buttonSave = new utilUIDotNet.Controls.ControlButton();
            this.buttonCancel = new utilUIDotNet.Controls.ControlButton();
            this.checkBoxAdd = new System.Windows.Forms.CheckBox();
            this.panelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.BackColor = System.Drawing.Color.Transparent;
            this.panelControl.Controls.Add(this.checkBoxAdd);
            this.panelControl.Controls.Add(this.checkBoxExpert);
            this.panelControl.Controls.Add(this.buttonSave);
            this.panelControl.Controls.Add(this.buttonCancel);
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl.Location = new System.Drawing.Point(0, 64);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(540, 43);
            this.panelControl.TabIndex = 2;
            // 
            // checkBoxExpert
            // 
            this.checkBoxExpert.AutoSize = true;
            this.checkBoxExpert.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.checkBoxExpert.Location = new System.Drawing.Point(12, 3);
            this.checkBoxExpert.Name = "checkBoxExpert";
            this.checkBoxExpert.Size = new System.Drawing.Size(134, 19);
            this.checkBoxExpert.TabIndex = 2;
            this.checkBoxExpert.Text = "CAD#5382#Erweitert";
            this.checkBoxExpert.CheckedChanged += new System.EventHandler(this.checkBoxExpert_CheckedChanged);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonSave.Location = new System.Drawing.Point(380, 17);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 22);
            this.buttonSave.TabIndex = 0;
            this.buttonSave.Text = "CAD#255#OK";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buttonCancel.Location = new System.Drawing.Point(461, 17);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 22);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "CAD#333#Abbrechen";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // checkBoxAdd
            // 
            this.checkBoxAdd.AutoSize = true;
            this.checkBoxAdd.Checked = true;
            this.checkBoxAdd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAdd.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.checkBoxAdd.Location = new System.Drawing.Point(12, 20);
            this.checkBoxAdd.Name = "checkBoxAdd";
            this.checkBoxAdd.Size = new System.Drawing.Size(263, 19);
            this.checkBoxAdd.TabIndex = 3;
            this.checkBoxAdd.Text = "CAD#11960#Zum aktuellen Datensatz hinzufügen";
            this.checkBoxAdd.CheckedChanged += new System.EventHandler(this.checkBoxAdd_CheckedChanged);
            // 
            // FormAttribute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 107);
            this.Controls.Add(this.panelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAttribute";
            this.ShowInTaskbar = false;
            this.Text = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAttribute_FormClosing);
            this.Shown += new System.EventHandler(this.FormAttribure_Shown);
            this.VisibleChanged += new System.EventHandler(this.FormAttribute_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormAttribute_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormAttribute_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormAttribute_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormAttribute_MouseUp);
            this.panelControl.ResumeLayout(false);
            this.panelControl.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Events
        /// <summary>
        /// Raised for the initial report in OnShown and for each committed edit in SetValue;
        /// SetValue does nothing when no handler is attached.
        /// </summary>
        public event DotNetCallbackEventHandler AttrChanged;

        /// <summary>
        /// Packs every field of a format as named parameters, with types as integers, plus the
        /// Update flag: false for the initial report and true for edits.
        /// </summary>
        public class AttrChangedEventArgs : DotNetCallbackArgs
        {
            public AttrChangedEventArgs(AttributeFormat format, bool update)
            {
                AddParam(new DotNetCallbackArgsParamString(nameof(AttributeFormat.Group), format.Group, DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));
                AddParam(new DotNetCallbackArgsParamString(nameof(AttributeFormat.Name), format.Name, DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));
                AddParam(new DotNetCallbackArgsParamString(nameof(AttributeFormat.DisplayName), format.DisplayName, DotNetCallbackArgsParamString.UT_ET_ELITE_OS_DEFAULT));
                AddParam(new DotNetCallbackArgsParamInt32(nameof(AttributeFormat.Type), (int)format.Type));
                AddParam(new DotNetCallbackArgsParamInt32(nameof(AttributeFormat.SubType), (int)format.SubType));
                AddParam(new DotNetCallbackArgsParamInt32(nameof(AttributeFormat.Length), format.Length));
                AddParam(new DotNetCallbackArgsParamInt32(nameof(AttributeFormat.DecimalPlaces), format.DecimalPlaces));
                AddParam(new DotNetCallbackArgsParamBool("Update", update));

            }
        }

        /// <summary>
        /// Raised once, from FormClosing.
        /// </summary>
        public event DotNetCallbackEventHandler AttrWindowClosed;

        /// <summary>
        /// Carries Save (OK in edit mode), Add (check box state) and Expert (expert mode at closing
        /// time).
        /// </summary>
        public class AttrWindowClosedEventArgs : DotNetCallbackArgs
        {
            public AttrWindowClosedEventArgs(bool save, bool add, bool expert)
            {
                AddParam(new DotNetCallbackArgsParamBool("Save", save));
                AddParam(new DotNetCallbackArgsParamBool("Add", add));
                AddParam(new DotNetCallbackArgsParamBool("Expert", expert));
            }
        }
        #endregion Events
    }
}
