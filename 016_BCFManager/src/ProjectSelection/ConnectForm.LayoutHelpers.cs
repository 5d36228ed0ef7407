/*
 * Static helpers that each apply one Windows Forms property write, collection add, event
 * subscription or layout call to an object passed as object. Each helper casts its first argument
 * to the control or collection type it needs. A wrong type throws InvalidCastException, and a null
 * target throws NullReferenceException when the member is accessed. Getters such as
 * GetColumnStyles, GetRowStyles, GetListViewColumns and GetControls return a live collection as
 * object, which goes back into the matching Add helper, so these calls come in pairs. The file
 * ends with three delegate types for callbacks.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ProjectSelection
{
	internal partial class ConnectForm : Form
	{
		/// <summary>
		/// Returns the panel's live ColumnStyles collection as object, ready for AddColumnStyle to
		/// cast back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnStyles(object c)
		{
			return ((TableLayoutPanel)c).ColumnStyles;
		}

		/// <summary>
		/// Returns the zero-based index at which the style was appended, taken from
		/// TableLayoutColumnStyleCollection.Add. Anything other than a ColumnStyle fails at the
		/// cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddColumnStyle(object c, object e)
		{
			return ((TableLayoutColumnStyleCollection)c).Add((ColumnStyle)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPanelControls(object c)
		{
			return ((TableLayoutPanel)c).Controls;
		}

		/// <summary>
		/// g is the column and o the row of the target cell, the order
		/// TableLayoutControlCollection.Add expects. For example, g=1 and o=0 places the control in
		/// column 1 of row 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlToCell(object c, object e, int g, int o)
		{
			((TableLayoutControlCollection)c).Add((Control)e, g, o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object c, Point e)
		{
			((Control)c).Location = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object c, object e)
		{
			((Control)c).Name = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowCount(object c, int e)
		{
			((TableLayoutPanel)c).RowCount = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowStyles(object c)
		{
			return ((TableLayoutPanel)c).RowStyles;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int AddRowStyle(object c, object e)
		{
			return ((TableLayoutRowStyleCollection)c).Add((RowStyle)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object c, Size e)
		{
			((Control)c).Size = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object c, int e)
		{
			((Control)c).TabIndex = e;
		}

		/// <summary>
		/// FormattingEnabled is declared on ListControl, so this accepts a ComboBox or a ListBox.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormattingEnabled(object c, bool e)
		{
			((ListControl)c).FormattingEnabled = e;
		}

		/// <summary>
		/// Subscribes with +=, so passing the same EventHandler twice makes it run twice on each
		/// selection change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddComboSelectedIndexChangedHandler(object c, object e)
		{
			((ComboBox)c).SelectedIndexChanged += (EventHandler)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTextChangedHandler(object c, object e)
		{
			((Control)c).TextChanged += (EventHandler)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonAutoSizeMode(object c, AutoSizeMode e)
		{
			((Button)c).AutoSizeMode = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMinimumSize(object c, Size e)
		{
			((Control)c).MinimumSize = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object c, bool e)
		{
			((ButtonBase)c).UseVisualStyleBackColor = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object c, object e)
		{
			((Control)c).Click += (EventHandler)e;
		}

		/// <summary>
		/// When the form is shown modally, clicking this button sets the form's DialogResult to e
		/// and closes the dialog, unless e is DialogResult.None.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogResult(object c, DialogResult e)
		{
			((Button)c).DialogResult = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelTextAlign(object c, ContentAlignment e)
		{
			((Label)c).TextAlign = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelBorderStyle(object c, BorderStyle e)
		{
			((Label)c).BorderStyle = e;
		}

		/// <summary>
		/// Returns the filter bitmap resource as object; SetButtonImage casts it back to Image.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFilterIcon()
		{
			return BcfManagerResources.Resources.Icon_Filter_16;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonImage(object c, object e)
		{
			((ButtonBase)c).Image = (Image)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoEllipsis(object c, bool e)
		{
			((Label)c).AutoEllipsis = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMargin(object c, Padding e)
		{
			((Control)c).Margin = e;
		}

		/// <summary>
		/// SystemColors values follow the current Windows color scheme rather than fixed RGB
		/// values. The same holds for ActiveBorder and HotTrack below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetControlLightLightColor()
		{
			return SystemColors.ControlLightLight;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object c, Color e)
		{
			((Control)c).BackColor = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetListViewBorderStyle(object c, BorderStyle e)
		{
			((ListView)c).BorderStyle = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetListViewColumns(object c)
		{
			return ((ListView)c).Columns;
		}

		/// <summary>
		/// e must be a ColumnHeader array. AddRange appends the headers in array order, and that
		/// order becomes the list view's column order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddColumnHeaders(object c, object e)
		{
			((ListView.ColumnHeaderCollection)c).AddRange((ColumnHeader[])e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFullRowSelect(object c, bool e)
		{
			((ListView)c).FullRowSelect = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHeaderStyle(object c, ColumnHeaderStyle e)
		{
			((ListView)c).HeaderStyle = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHideSelection(object c, bool e)
		{
			((ListView)c).HideSelection = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelWrap(object c, bool e)
		{
			((ListView)c).LabelWrap = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMultiSelect(object c, bool e)
		{
			((ListView)c).MultiSelect = e;
		}

		/// <summary>
		/// With OwnerDraw true the list view paints items through its DrawItem event, so the
		/// handler attached by AddDrawItemHandler must draw them or set DrawDefault.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOwnerDraw(object c, bool e)
		{
			((ListView)c).OwnerDraw = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSorting(object c, SortOrder e)
		{
			((ListView)c).Sorting = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseCompatibleStateImageBehavior(object c, bool e)
		{
			((ListView)c).UseCompatibleStateImageBehavior = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetView(object c, View e)
		{
			((ListView)c).View = e;
		}

		/// <summary>
		/// Requires a DrawListViewItemEventHandler, not a plain EventHandler; a mismatched delegate
		/// fails at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDrawItemHandler(object c, object e)
		{
			((ListView)c).DrawItem += (DrawListViewItemEventHandler)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddListViewSelectedIndexChangedHandler(object c, object e)
		{
			((ListView)c).SelectedIndexChanged += (EventHandler)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeaderText(object c, object e)
		{
			((ColumnHeader)c).Text = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetActiveBorderColor()
		{
			return SystemColors.ActiveBorder;
		}

		/// <summary>
		/// GetControls and GetFormControls do the same cast and return. Both hand back a
		/// ControlCollection for AddControl.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object c)
		{
			return ((Control)c).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object c, object e)
		{
			((Control.ControlCollection)c).Add((Control)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetHotTrackColor()
		{
			return SystemColors.HotTrack;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object c, Color e)
		{
			((Control)c).ForeColor = e;
		}

		/// <summary>
		/// Casts to Label, so only labels or their subclasses are accepted, even though TabStop
		/// exists on every Control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabStop(object c, bool e)
		{
			((Label)c).TabStop = e;
		}

		/// <summary>
		/// Together with AutoScaleMode, this sets the baseline the form scales from when the system
		/// font or DPI differs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object c, SizeF e)
		{
			((ContainerControl)c).AutoScaleDimensions = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object c, AutoScaleMode e)
		{
			((ContainerControl)c).AutoScaleMode = e;
		}

		/// <summary>
		/// e must implement IButtonControl. Pressing Esc in the form then clicks that button.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCancelButton(object c, object e)
		{
			((Form)c).CancelButton = (IButtonControl)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object c, Size e)
		{
			((Form)c).ClientSize = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormControls(object c)
		{
			return ((Control)c).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormBorderStyle(object c, FormBorderStyle e)
		{
			((Form)c).FormBorderStyle = e;
		}

		/// <summary>
		/// Returns the form icon resource as object; SetIcon casts it to Icon.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFormIcon()
		{
			return BcfManagerResources.Resources.Icon;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIcon(object c, object e)
		{
			((Form)c).Icon = (Icon)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximizeBox(object c, bool e)
		{
			((Form)c).MaximizeBox = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMinimizeBox(object c, bool e)
		{
			((Form)c).MinimizeBox = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormName(object c, object e)
		{
			((Control)c).Name = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object c, FormStartPosition e)
		{
			((Form)c).StartPosition = e;
		}

		/// <summary>
		/// e goes straight to ResumeLayout. True lays out pending requests now, and false only
		/// re-enables layout logic. ResumeFormLayout behaves the same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object c, bool e)
		{
			((Control)c).ResumeLayout(e);
		}

		/// <summary>
		/// Forces a layout pass on the control and its children right away; PerformFormLayout does
		/// the same.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object c)
		{
			((Control)c).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeFormLayout(object c, bool e)
		{
			((Control)c).ResumeLayout(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformFormLayout(object c)
		{
			((Control)c).PerformLayout();
		}

		public delegate void OfflineProjectHandler(bool saveOnExit);

		public delegate void ClearAllHandler(bool refreshDialog, bool deleteUnzipDir);

		/// <summary>
		/// The default of true belongs to the delegate type, so invoking an instance without an
		/// argument passes true regardless of the target method's own defaults.
		/// </summary>
		public delegate bool SaveOnExitHandler(bool showCancelButton = true);
	}
}
