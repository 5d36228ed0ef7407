/*
 * Static helpers through which the issue-edit form works with its WinForms controls, tooltips,
 * icons and window parameters, and with the project, issue, viewpoint and native-collection
 * objects behind it. Most helpers take their target as object, cast it to one concrete type, and
 * then do a single get, set, event subscription or call, so a wrong type throws
 * InvalidCastException at the cast. A null target passes the cast and then fails with
 * NullReferenceException on member access. Each helper carries NoInlining, so the JIT keeps it as
 * a separate call and does not fold it into its caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using BCF_Manager;
using BCF_Manager.IssueModels;
using NativeCollections;
using DataAccess;
using NativeCore;
using Native.Handles.Secondary;
using FieldValues;
using FieldDefinitions;

namespace IssueEditing
{
    internal partial class IssueEditForm : Form
    {
        /// <summary>
        /// Location is in pixels, relative to the parent's client area, so these values only mean
        /// something alongside the parent's size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static System.Drawing.Point GetControlLocation(object c) {
        return ((System.Windows.Forms.Control)c).Location;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetControlText(object c) {
        return ((System.Windows.Forms.Control)c).Text;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetControlFont(object c) {
        return ((System.Windows.Forms.Control)c).Font;
    }
        /// <summary>
        /// Measures the text as one line in the given font and returns the size in pixels. For
        /// example, a control 120 wide whose text measures 80 leaves 40 pixels of slack that a
        /// caller can use to shift or align it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static System.Drawing.Size MeasureTextSize(object c, object e) {
        return System.Windows.Forms.TextRenderer.MeasureText((string)c, (System.Drawing.Font)e);
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetControlWidth(object c) {
        return ((System.Windows.Forms.Control)c).Width;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static System.Drawing.ContentAlignment GetLabelTextAlign(object c) {
        return ((System.Windows.Forms.Label)c).TextAlign;
    }
        /// <summary>
        /// Location is a value type, so assigning it moves the control immediately; changing a copy
        /// read through GetControlLocation would not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlLocation(object c, System.Drawing.Point e) {
        ((System.Windows.Forms.Control)c).Location = e;
    }
        /// <summary>
        /// Resolves a key through the project's localization lookup and returns the resulting text
        /// as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetLocalizedText(object c) {
        return PRIVIVEX.Localization.GetText((string)c);
    }
        /// <summary>
        /// string.Concat treats a null argument as empty, so Concat(null, "x") yields "x" rather
        /// than throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ConcatStrings(object c, object e) {
        return string.Concat((string)c, (string)e);
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlText(object c, object e) {
        ((System.Windows.Forms.Control)c).Text = (string)e;
    }
        /// <summary>
        /// Returns the live ObjectCollection rather than a copy, so the clear, add and enumerate
        /// helpers below change or read the combo's own list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetComboItems(object c) {
        return ((System.Windows.Forms.ComboBox)c).Items;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ClearComboItems2(object c) {
        ((System.Windows.Forms.ComboBox.ObjectCollection)c).Clear();
    }
        /// <summary>
        /// Add returns the zero-based index of the new item, for example 2 when two items are
        /// already present. A null item throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int AddComboItem2(object c, object e) {
        return ((System.Windows.Forms.ComboBox.ObjectCollection)c).Add(e);
    }
        /// <summary>
        /// The ToolTip component keeps one text per control, so a second call for the same control
        /// replaces the earlier text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetToolTipText(object c, object e, object g) {
        ((System.Windows.Forms.ToolTip)c).SetToolTip((System.Windows.Forms.Control)e, (string)g);
    }
        /// <summary>
        /// FromArgb(r, g, b) produces a fully opaque color with alpha 255, so (255, 0, 0) is opaque
        /// red. Any component outside 0 to 255 throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static System.Drawing.Color ColorFromRgb(int c, int e, int g) {
        return System.Drawing.Color.FromArgb(c, e, g);
    }
        /// <summary>
        /// Shown fires only the first time the form is displayed. Each += appends a handler, so
        /// subscribing twice makes the handler run twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddFormShownHandler(object c, object e) {
        ((System.Windows.Forms.Form)c).Shown += (System.EventHandler)e;
    }
        /// <summary>
        /// Passes the object straight to IconScaling.ApplyControlIcons without casting it here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ClearResource(object c) {
        ImageLookup.IconScaling.ApplyControlIcons(c);
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DisposeObject(object c) {
        ((System.IDisposable)c).Dispose();
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DisposeImage(object c) {
        ((System.Drawing.Image)c).Dispose();
    }
        /// <summary>
        /// Calls the protected Dispose(bool), which is reachable because this helper lives in the
        /// form's own class. Passing true follows the standard pattern of releasing managed
        /// components as well as unmanaged resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DisposeForm(object c, bool e) {
        ((IssueEditForm)c).Dispose(e);
    }
        /// <summary>
        /// Reads the form's CreateParams, the parameters WinForms passes when it creates the window
        /// handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFormCreateParams(object c) {
        return ((IssueEditForm)c).CreateParams;
    }
        /// <summary>
        /// ExStyle is a bit field of extended window styles. Flags are combined with bitwise OR,
        /// and a flag is removed by ANDing with its complement, so that other bits survive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetExStyle(object c) {
        return ((System.Windows.Forms.CreateParams)c).ExStyle;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetExStyle(object c, int e) {
        ((System.Windows.Forms.CreateParams)c).ExStyle = e;
    }
        /// <summary>
        /// Returns the float scale factor from IconScaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static float GetScaleFactor() {
        return ImageLookup.IconScaling.GetScaleFactor();
    }
        /// <summary>
        /// With an owner-draw mode, the combo no longer paints items itself and relies on its
        /// DrawItem handling and on ItemHeight.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetComboDrawMode(object c, System.Windows.Forms.DrawMode e) {
        ((System.Windows.Forms.ComboBox)c).DrawMode = e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetComboDropDownStyle(object c, System.Windows.Forms.ComboBoxStyle e) {
        ((System.Windows.Forms.ComboBox)c).DropDownStyle = e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFormattingEnabled(object c, bool e) {
        ((System.Windows.Forms.ListControl)c).FormattingEnabled = e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetComboItemHeight(object c, int e) {
        ((System.Windows.Forms.ComboBox)c).ItemHeight = e;
    }
        /// <summary>
        /// WinForms accepts only 1 to 100 here and throws ArgumentOutOfRangeException otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetComboMaxDropDownItems(object c, int e) {
        ((System.Windows.Forms.ComboBox)c).MaxDropDownItems = e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlName2(object c, object e) {
        ((System.Windows.Forms.Control)c).Name = (string)e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlSize(object c, System.Drawing.Size e) {
        ((System.Windows.Forms.Control)c).Size = e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlTabIndex(object c, int e) {
        ((System.Windows.Forms.Control)c).TabIndex = e;
    }
        /// <summary>
        /// With TabStop false, Tab skips the control even though it keeps its TabIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlTabStop(object c, bool e) {
        ((System.Windows.Forms.Control)c).TabStop = e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddComboSelectedIndexChanged(object c, object e) {
        ((System.Windows.Forms.ComboBox)c).SelectedIndexChanged += (System.EventHandler)e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddControlKeyUp(object c, object e) {
        ((System.Windows.Forms.Control)c).KeyUp += (System.Windows.Forms.KeyEventHandler)e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddControlMouseDown(object c, object e) {
        ((System.Windows.Forms.Control)c).MouseDown += (System.Windows.Forms.MouseEventHandler)e;
    }
        /// <summary>
        /// Calls CreateControlsInstancePublic on the ImagedComboBox and returns its result as
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object CreateImagedComboControls(object c) {
        return ((BCF_Manager.ImagedComboBox)c).CreateControlsInstancePublic();
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetControlHeight(object c) {
        return ((System.Windows.Forms.Control)c).Height;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAccessibleName(object c, object e) {
        ((System.Windows.Forms.Control)c).AccessibleName = (string)e;
    }
        /// <summary>
        /// FlatAppearance settings such as border color apply only when FlatStyle is Flat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetButtonFlatStyle(object c, System.Windows.Forms.FlatStyle e) {
        ((System.Windows.Forms.ButtonBase)c).FlatStyle = e;
    }
        /// <summary>
        /// Returns the delete icon resource as object. The icon getters below do the same for the
        /// camera, open-image, paste and edit icons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDeleteIcon() {
        return BcfManagerResources.Resources.Icon_Delete_16;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetButtonImage(object c, object e) {
        ((System.Windows.Forms.ButtonBase)c).Image = (System.Drawing.Image)e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlMargin(object c, System.Windows.Forms.Padding e) {
        ((System.Windows.Forms.Control)c).Margin = e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetButtonVisualStyleBackColor(object c, bool e) {
        ((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddControlClick(object c, object e) {
        ((System.Windows.Forms.Control)c).Click += (System.EventHandler)e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetControlChildren(object c) {
        return ((System.Windows.Forms.Control)c).Controls;
    }
        /// <summary>
        /// Adding a control that already has a parent moves it into this collection, and the
        /// collection becomes its parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddChildControl(object c, object e) {
        ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)e);
    }
        /// <summary>
        /// Needs the themed BorderedComboBox type, so a plain ComboBox fails the cast. The same
        /// holds for the focus-color setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetComboBorderColor(object c, System.Drawing.Color e) {
        ((ThemedControls.BorderedComboBox)c).BorderColor = e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetComboDropDownWidth(object c, int e) {
        ((System.Windows.Forms.ComboBox)c).DropDownWidth = e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetThemedFocusColor(object c, System.Drawing.Color e) {
        ((ThemedControls.BorderedComboBox)c).FocusColor = e;
    }
        /// <summary>
        /// AddRange needs an object[]. A List&lt;LabelEntry&gt; must therefore be converted first,
        /// for example through ToListItemArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddComboItemRange(object c, object e) {
        ((System.Windows.Forms.ComboBox.ObjectCollection)c).AddRange((object[])e);
    }
        /// <summary>
        /// For example, Top | Right keeps the control's distance to the parent's right edge fixed
        /// when the parent resizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlAnchor(object c, System.Windows.Forms.AnchorStyles e) {
        ((System.Windows.Forms.Control)c).Anchor = e;
    }
        /// <summary>
        /// FlatAppearance belongs to the button, so setting properties on the returned object, such
        /// as the black border color through the two helpers below, changes that button directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFlatAppearance(object c) {
        return ((System.Windows.Forms.ButtonBase)c).FlatAppearance;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static System.Drawing.Color GetBlackColor() {
        return System.Drawing.Color.Black;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFlatAppearanceBorderColor(object c, System.Drawing.Color e) {
        ((System.Windows.Forms.FlatButtonAppearance)c).BorderColor = e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetCameraIcon() {
        return BcfManagerResources.Resources.Icon_Camera_16;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetOpenImageIcon() {
        return BcfManagerResources.Resources.Icon_OpenImage_16;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetPasteIcon() {
        return BcfManagerResources.Resources.Icon_Paste_16;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetEditIcon() {
        return BcfManagerResources.Resources.Icon_Edit_16;
    }
        /// <summary>
        /// Returns true for null and for "", but false for whitespace such as " ".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsNullOrEmptyText(object c) {
        return string.IsNullOrEmpty((string)c);
    }
        /// <summary>
        /// Shows a modal box with text first and caption second, blocks until it closes, and
        /// returns the button the user pressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static System.Windows.Forms.DialogResult ShowMessage(object c, object e, System.Windows.Forms.MessageBoxButtons g, System.Windows.Forms.MessageBoxIcon o) {
        return System.Windows.Forms.MessageBox.Show((string)c, (string)e, g, o);
    }
        /// <summary>
        /// Returns false when the control cannot take focus, for example when it is hidden or
        /// disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool FocusControl2(object c) {
        return ((System.Windows.Forms.Control)c).Focus();
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddControlTextChanged(object c, object e) {
        ((System.Windows.Forms.Control)c).TextChanged += (System.EventHandler)e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static System.Drawing.Size GetControlSize(object c) {
        return ((System.Windows.Forms.Control)c).Size;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetComboItemHeight(object c) {
        return ((System.Windows.Forms.ComboBox)c).ItemHeight;
    }
        /// <summary>
        /// Sets the item height through ImagedComboBox.SetItemheight rather than the base
        /// ItemHeight property. GetComboItemHeight above reads the base value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetImagedComboItemHeight(object c, int height) {
        ((BCF_Manager.ImagedComboBox)c).SetItemheight(height);
    }
        /// <summary>
        /// Fetches a project field by its FieldIds value and returns it untyped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetItemValue(object c, FieldDefinitions.FieldIds e) {
        return ((DataAccess.BcfProject)c).GetFieldById(e);
    }
        /// <summary>
        /// Returns the collection's length as uint. Valid element indices for GetEntryAt3 then run
        /// from 0 to length minus one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static uint GetHandleValue(object c) {
        return ((NativeCollections.NativeCollectionBase)c).GetLength();
    }
        /// <summary>
        /// Returns whether the issue object currently has an active error; GetRecordName returns
        /// that error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsRecordEnabled(object c) {
        return ((BCF_Manager.IssueModels.NativeObject)c).HasActiveError();
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetRecordName(object c) {
        return ((BCF_Manager.IssueModels.NativeObject)c).GetActiveError();
    }
        /// <summary>
        /// Returns the viewpoint's target as a PublishMessageCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static IssueCodes.PublishMessageCode GetRecordInfo(object c) {
        return ((NativeCore.BcfViewpoint)c).GetTarget();
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetRecordCount(object c) {
        return ((System.Collections.Generic.List<BCF_Manager.IssueModels.NativeObject>)c).Count;
    }
        /// <summary>
        /// Returns the collection's capacity, which is separate from the length returned by
        /// GetHandleValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static uint GetHandleFlags(object c) {
        return ((NativeCollections.NativeCollectionBase)c).GetCapacity();
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static uint GetRecordWeight(object c) {
        return ((BCF_Manager.IssueModels.NativeObject)c).GetIssueType();
    }
        /// <summary>
        /// Returns the collection's read-only state, not a validity check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsHandleValid(object c) {
        return ((NativeCollections.NativeCollectionBase)c).IsReadOnly();
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetEntryAt3(object c, uint e) {
        return ((NativeCollections.NativeCollectionBase)c).GetElement(e);
    }
        /// <summary>
        /// Returns the record handle's title; IsNodeReady reports whether the handle is ready.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetNodeValue(object c) {
        return ((Native.Handles.Secondary.NativeRecordHandle)c).GetTitle();
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsNodeReady(object c) {
        return ((Native.Handles.Secondary.NativeRecordHandle)c).IsReady();
    }
        /// <summary>
        /// BeginUpdate stops the combo from repainting while items change. It must be paired with
        /// EndComboUpdate, or the list stays frozen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void BeginComboUpdate(object c) {
        ((System.Windows.Forms.ComboBox)c).BeginUpdate();
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void EndComboUpdate(object c) {
        ((System.Windows.Forms.ComboBox)c).EndUpdate();
    }
        /// <summary>
        /// An index of -1 clears the selection. An index at or beyond the item count throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetSelectedIndex(object c, int e) {
        ((System.Windows.Forms.ListControl)c).SelectedIndex = e;
    }
        /// <summary>
        /// Returns how many issue priorities the project defines. With 3 priorities, the
        /// index-based helpers below accept 0, 1 and 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static uint GetObjectListCount(object c) {
        return ((DataAccess.BcfProject)c).GetNumberOfIssuePriorities();
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetObjectAt(object c, uint e) {
        return ((DataAccess.BcfProject)c).GetIssuePriorityLabelByIndex(e);
    }
        /// <summary>
        /// Returns the project's default priority index, not a total.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static uint GetItemTotal(object c) {
        return ((DataAccess.BcfProject)c).GetDefaultIssuePriorityIndex();
    }
        /// <summary>
        /// Returns the issue's stored priority as a uint. It can be compared directly with priority
        /// indices and with LabelEntry.Index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static uint GetRecordTotal(object c) {
        return ((BCF_Manager.IssueModels.NativeObject)c).GetPriority();
    }
        /// <summary>
        /// Reports whether the priority at the given index is active.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool ContainsIndex2(object c, uint e) {
        return ((DataAccess.BcfProject)c).GetIssuePriorityActiveByIndex(e);
    }
        /// <summary>
        /// Once DataSource is set, the combo's Items cannot be changed directly. The display and
        /// value member names below pick which item properties are shown and returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetDataSource(object c, object e) {
        ((System.Windows.Forms.ComboBox)c).DataSource = e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetDisplayMember(object c, object e) {
        ((System.Windows.Forms.ListControl)c).DisplayMember = (string)e;
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetValueMember(object c, object e) {
        ((System.Windows.Forms.ListControl)c).ValueMember = (string)e;
    }
        /// <summary>
        /// Returns the project's number of areas. The three helpers after it give the issue's
        /// stored area, an area's label by index, and whether that area is active.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static uint GetObjectCapacity(object c) {
        return ((DataAccess.BcfProject)c).GetNumberOfAreas();
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static uint GetRecordNewCount(object c) {
        return ((BCF_Manager.IssueModels.NativeObject)c).GetArea();
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetObjectByIndex(object c, uint e) {
        return ((DataAccess.BcfProject)c).GetAreaLabelByIndex(e);
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool HasObjectAt(object c, uint e) {
        return ((DataAccess.BcfProject)c).GetAreaActiveByIndex(e);
    }
        /// <summary>
        /// List&lt;T&gt;.ToArray returns a new array, so later changes to the list do not reach the
        /// array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ToListItemArray(object c) {
        return ((System.Collections.Generic.List<FieldValues.LabelEntry>)c).ToArray();
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int GetListItemCount(object c) {
        return ((System.Collections.Generic.List<FieldValues.LabelEntry>)c).Count;
    }
        /// <summary>
        /// Copies every element of the source into the destination starting at index g. For
        /// example, 3 elements with g = 2 need a destination length of at least 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void CopyArrayTo(object c, object e, int g) {
        ((System.Array)c).CopyTo((System.Array)e, g);
    }
        /// <summary>
        /// Current is only valid after the enumerator has been advanced with MoveNext and while
        /// MoveNext last returned true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetItemsEnumerator(object c) {
        return ((System.Windows.Forms.ComboBox.ObjectCollection)c).GetEnumerator();
    }
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetEnumeratorCurrent(object c) {
        return ((System.Collections.IEnumerator)c).Current;
    }
        /// <summary>
        /// Index is a uint like the stored priority and area values, so an item can be matched to
        /// an issue's value without conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    internal static uint GetListItemIndex(object c) {
        return ((FieldValues.LabelEntry)c).Index;
    }
}
}
