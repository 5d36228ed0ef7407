/*
 * Wraps Windows Forms property setters, event subscriptions and collection edits as static methods
 * that take the target as object and cast it to the needed control type before acting. A layout
 * routine can chain them: a getter such as GetColumnStyles or GetListViewColumns returns a
 * collection as object, and that object is then passed to the matching adder. Resume and perform
 * calls close out a layout pass. The nested ConnectionContext and ProjectFilter classes supply
 * index-based tests over the form's web-service combo box, and the delegates declare the callback
 * shapes the form hands out.
 */
namespace BcfConnect
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    internal partial class ProjectSelectionForm : Form
    {
        /// <summary>
        /// Every helper in this class carries NoInlining, so the JIT keeps each one as a separate
        /// call. Each casts its object argument first: a wrong type throws InvalidCastException,
        /// and a null target passes the cast but throws NullReferenceException on the member
        /// access.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnStyles(object c)
        {
            // Returns the live style collection, not a copy, so the result of this getter is what
            // AddColumnStyle must receive.
            return ((TableLayoutPanel)c).ColumnStyles;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddColumnStyle(object c, object e)
        {
            // Returns the index the new style got in the collection; with two styles already
            // present the third Add returns 2.
            return ((TableLayoutColumnStyleCollection)c).Add((ColumnStyle)e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPanelControls(object c)
        {
            // Gives the panel's cell-aware collection, which AddControlToCell casts back to
            // TableLayoutControlCollection; a plain Control.ControlCollection from
            // GetControlChildren would fail that cast.
            return ((TableLayoutPanel)c).Controls;
        }

        /// <summary>
        /// Places the control by the collection's Add(control, column, row) overload, so g is the
        /// column and o the row; for example, g = 1 and o = 0 puts it in the second column of the
        /// first row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlToCell(object c, object e, int g, int o)
        {
             ((TableLayoutControlCollection)c).Add((Control)e, g, o);
        }

        /// <summary>
        /// The same direct property assignment is used for Name, Size, TabIndex, MinimumSize,
        /// Margin and colors below, and all of them accept any Control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object c, Point e)
        {
            ((Control)c).Location = e;
        }

        /// <summary>
        /// The object argument is cast to string, so a non-string value throws InvalidCastException
        /// before the Name is touched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object e)
        {
            ((Control)c).Name = (string)e;
        }

        /// <summary>
        /// RowCount is set separately from row styles; AddRowStyle adds style entries without
        /// changing this count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowCount(object c, int e)
        {
            ((TableLayoutPanel)c).RowCount = e;
        }

        /// <summary>
        /// Pairs with AddRowStyle the same way GetColumnStyles pairs with AddColumnStyle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowStyles(object c)
        {
            return ((TableLayoutPanel)c).RowStyles;
        }

        /// <summary>
        /// Returns the new row style's index, counted from zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddRowStyle(object c, object e)
        {
            return ((TableLayoutRowStyleCollection)c).Add((RowStyle)e);
        }

        /// <summary>
        /// Sets the size in pixels; later layout passes, margins and MinimumSize may still adjust
        /// it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object c, Size e)
        {
            ((Control)c).Size = e;
        }

        /// <summary>
        /// Tab order among siblings follows ascending TabIndex values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int e)
        {
            ((Control)c).TabIndex = e;
        }

        /// <summary>
        /// The cast is to ListControl, so this works for a ComboBox or a ListBox.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object c, bool e)
        {
            ((ListControl)c).FormattingEnabled = e;
        }

        /// <summary>
        /// Adds to the combo box's selection event rather than replacing it, so calling this twice
        /// with the same handler makes it run twice for each change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboSelectedIndexChangedHandler(object c, object e)
        {
            ((ComboBox)c).SelectedIndexChanged += (EventHandler)e;
        }

        /// <summary>
        /// Subscribes via the Control base event, so any control type is accepted here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTextChangedHandler(object c, object e)
        {
            ((Control)c).TextChanged += (EventHandler)e;
        }

        /// <summary>
        /// AutoSizeMode only takes effect when the button's AutoSize is true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonAutoSizeMode(object c, AutoSizeMode e)
        {
            ((Button)c).AutoSizeMode = e;
        }

        /// <summary>
        /// The layout engine will not shrink the control below this size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlMinimumSize(object c, Size e)
        {
            ((Control)c).MinimumSize = e;
        }

        /// <summary>
        /// Cast to ButtonBase, so buttons, check boxes and radio buttons are all accepted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object c, bool e)
        {
            ((ButtonBase)c).UseVisualStyleBackColor = e;
        }

        /// <summary>
        /// Like the other Add helpers this appends a handler and never removes one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object e)
        {
            ((Control)c).Click += (EventHandler)e;
        }

        /// <summary>
        /// When the form is shown modally, clicking a button that has a DialogResult closes the
        /// form with that result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object c, DialogResult e)
        {
            ((Button)c).DialogResult = e;
        }

        /// <summary>
        /// ContentAlignment places the text both vertically and horizontally inside the label
        /// bounds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlign(object c, ContentAlignment e)
        {
            ((Label)c).TextAlign = e;
        }

        /// <summary>
        /// Takes the same BorderStyle enum as SetListViewBorderStyle but casts to Label.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelBorderStyle(object c, BorderStyle e)
        {
            ((Label)c).BorderStyle = e;
        }

        /// <summary>
        /// Returns the resource as object; SetButtonImage casts it to Image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFilterIcon()
        {
            return BcfManagerResources.Resources.Icon_Filter_16;
        }

        /// <summary>
        /// An Image assignment that receives a value of another type fails at the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object c, object e)
        {
            ((ButtonBase)c).Image = (Image)e;
        }

        /// <summary>
        /// With AutoEllipsis set, text too long for the label is cut and ends with an ellipsis.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelAutoEllipsis(object c, bool e)
        {
            ((Label)c).AutoEllipsis = e;
        }

        /// <summary>
        /// Padding holds four separate sides; Padding(3) sets all four to 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(object c, Padding e)
        {
            ((Control)c).Margin = e;
        }

        /// <summary>
        /// Reads the system color each time it is called, so the value follows the current Windows
        /// color scheme.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetControlLightLightColor()
        {
            return SystemColors.ControlLightLight;
        }

        /// <summary>
        /// Works with any Control, including the form itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object c, Color e)
        {
            ((Control)c).BackColor = e;
        }

        /// <summary>
        /// Same enum as the label version, but the cast here requires a ListView.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListViewBorderStyle(object c, BorderStyle e)
        {
            ((ListView)c).BorderStyle = e;
        }

        /// <summary>
        /// The result is a ColumnHeaderCollection meant for AddColumnHeaders.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetListViewColumns(object c)
        {
            return ((ListView)c).Columns;
        }

        /// <summary>
        /// Adds every header in the array in array order, so the first element becomes the leftmost
        /// column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddColumnHeaders(object c, object e)
        {
            ((ListView.ColumnHeaderCollection)c).AddRange((ColumnHeader[])e);
        }

        /// <summary>
        /// With FullRowSelect on, clicking any column selects the whole row in Details view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFullRowSelect(object c, bool e)
        {
            ((ListView)c).FullRowSelect = e;
        }

        /// <summary>
        /// ColumnHeaderStyle chooses whether headers are clickable, non-clickable or hidden.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHeaderStyle(object c, ColumnHeaderStyle e)
        {
            ((ListView)c).HeaderStyle = e;
        }

        /// <summary>
        /// Passing false keeps the selection highlighted even when the list loses focus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHideSelection(object c, bool e)
        {
            ((ListView)c).HideSelection = e;
        }

        /// <summary>
        /// LabelWrap controls whether item labels wrap onto more than one line in icon views.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelWrap(object c, bool e)
        {
            ((ListView)c).LabelWrap = e;
        }

        /// <summary>
        /// Passing false limits the list to one selected item at a time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMultiSelect(object c, bool e)
        {
            ((ListView)c).MultiSelect = e;
        }

        /// <summary>
        /// With OwnerDraw on, the list raises DrawItem and related events for painting, so a
        /// handler added via AddDrawItemHandler does the drawing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetOwnerDraw(object c, bool e)
        {
            ((ListView)c).OwnerDraw = e;
        }

        /// <summary>
        /// Sorting is applied to item text as items are added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSorting(object c, SortOrder e)
        {
            ((ListView)c).Sorting = e;
        }

        /// <summary>
        /// This setting only affects how state images are shown and does not change list items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseCompatibleStateImageBehavior(object c, bool e)
        {
            ((ListView)c).UseCompatibleStateImageBehavior = e;
        }

        /// <summary>
        /// View picks the display layout; column headers appear only in Details view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetListViewMode(object c, View e)
        {
            ((ListView)c).View = e;
        }

        /// <summary>
        /// The handler runs for each item the list paints while OwnerDraw is true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDrawItemHandler(object c, object e)
        {
            ((ListView)c).DrawItem += (DrawListViewItemEventHandler)e;
        }

        /// <summary>
        /// The ListView event can fire once when an item is deselected and again when another is
        /// selected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddListViewSelectedIndexChangedHandler(object c, object e)
        {
            ((ListView)c).SelectedIndexChanged += (EventHandler)e;
        }

        /// <summary>
        /// Sets header caption text; the width is not changed here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderText(object c, object e)
        {
            ((ColumnHeader)c).Text = (string)e;
        }

        /// <summary>
        /// Like the other SystemColors getters this reads the current theme value and caches
        /// nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetActiveBorderColor()
        {
            return SystemColors.ActiveBorder;
        }

        /// <summary>
        /// The same operation as GetFormControls; the collection returned here is the one
        /// AddControlChild expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlChildren(object c)
        {
            return ((Control)c).Controls;
        }

        /// <summary>
        /// Adding a control to this collection makes the owner its parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControlChild(object c, object e)
        {
            ((Control.ControlCollection)c).Add((Control)e);
        }

        /// <summary>
        /// HotTrack is the system color used for hyperlink-style text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetHotTrackColor()
        {
            return SystemColors.HotTrack;
        }

        /// <summary>
        /// Sets the text and foreground color of any Control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object c, Color e)
        {
            ((Control)c).ForeColor = e;
        }

        /// <summary>
        /// A label with TabStop true can receive focus through the Tab key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelTabStop(object c, bool e)
        {
            ((Label)c).TabStop = e;
        }

        /// <summary>
        /// The cast is to ContainerControl, so a Form or UserControl is accepted; these dimensions
        /// are the design-time baseline that autoscaling compares with the current font or DPI.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, SizeF e)
        {
            ((ContainerControl)c).AutoScaleDimensions = e;
        }

        /// <summary>
        /// Chooses whether scaling follows font size, DPI or nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, AutoScaleMode e)
        {
            ((ContainerControl)c).AutoScaleMode = e;
        }

        /// <summary>
        /// The Escape key triggers the assigned button; e must implement IButtonControl or the cast
        /// fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCancelButton(object c, object e)
        {
            ((Form)c).CancelButton = (IButtonControl)e;
        }

        /// <summary>
        /// ClientSize excludes the title bar and borders, so the outer window ends up larger.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, Size e)
        {
            ((Form)c).ClientSize = e;
        }

        /// <summary>
        /// Identical to GetControlChildren, and its result likewise goes to AddControlChild.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object c)
        {
            return ((Control)c).Controls;
        }

        /// <summary>
        /// The border style decides whether the user can resize the window.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object c, FormBorderStyle e)
        {
            ((Form)c).FormBorderStyle = e;
        }

        /// <summary>
        /// Returns an object that SetFormIcon casts to Icon.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppIcon()
        {
            return BcfManagerResources.Resources.Icon;
        }

        /// <summary>
        /// The icon appears in the title bar and taskbar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object c, object e)
        {
            ((Form)c).Icon = (Icon)e;
        }

        /// <summary>
        /// Hides or disables the maximize box in the title bar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object c, bool e)
        {
            ((Form)c).MaximizeBox = e;
        }

        /// <summary>
        /// Hides or disables the minimize box in the title bar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object c, bool e)
        {
            ((Form)c).MinimizeBox = e;
        }

        /// <summary>
        /// Same body as SetControlName; the form itself is cast to Control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormName(object c, object e)
        {
            ((Control)c).Name = (string)e;
        }

        /// <summary>
        /// StartPosition is read when the form is first shown, so it needs to be set before Show or
        /// ShowDialog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object c, FormStartPosition e)
        {
            ((Form)c).StartPosition = e;
        }

        /// <summary>
        /// Passing true lays out the control right away and applies changes made since layout was
        /// suspended.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool e)
        {
            ((Control)c).ResumeLayout(e);
        }

        /// <summary>
        /// Forces a layout pass now regardless of the argument passed to ResumeLayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c)
        {
            ((Control)c).PerformLayout();
        }

        /// <summary>
        /// Same body as ResumeControlLayout, used for the form itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object c, bool e)
        {
            ((Control)c).ResumeLayout(e);
        }

        /// <summary>
        /// Runs the form's own layout once its child controls have been resumed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformFormLayout(object c)
        {
            ((Control)c).PerformLayout();
        }

        /// <summary>
        /// The two flags are separate, so a caller can refresh the dialog without deleting the
        /// unzip directory, or the reverse.
        /// </summary>
        public delegate void ClearAllCallback (bool refreshDialog, bool deleteUnzipDir);
        public delegate void ExitDialog(bool saveOnExit);
        /// <summary>
        /// A caller that omits the argument passes true; the bool result is returned to the
        /// invoker.
        /// </summary>
        public delegate bool SaveOnExitCallback (bool showCancelButton = true);

        /// <summary>
        /// Holds the form and a saved filter state so that MatchesServiceAt can compare combo box
        /// entries against the saved service name.
        /// </summary>
        private sealed class ConnectionContext
        {
            /// <summary>
            /// Has to be assigned before MatchesServiceAt runs, since that method reads
            /// Owner.cmb_WS.
            /// </summary>
            public ProjectSelectionForm Owner;
            public Configuration.AppSettings.ProjectFilterState projectInfo;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ConnectionContext()
            {
                // This runs on every construction, before any field is assigned.
                Bootstrap9.Bootstrapper.Touch();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesServiceAt(int c)
            {
                return 
                    ((string)Owner.cmb_WS.Items[c]).Equals(projectInfo.sService, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        /// Wraps a zero-based index test so that it can be called with one-based positions.
        /// </summary>
        private sealed class ProjectFilter
        {
            /// <summary>
            /// Has to be set before Test is called; Test invokes it without a null check.
            /// </summary>
            public Func<int, bool> predicate;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ProjectFilter()
            {
                Bootstrap9.Bootstrapper.Touch();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool Test(int c)
            {

                // Subtracts one before calling the predicate: Test(1) checks index 0 and Test(3)
                // checks index 2, so Test(0) passes -1 to the predicate.
                return predicate(c - 1);
            }
        }
    }
}
