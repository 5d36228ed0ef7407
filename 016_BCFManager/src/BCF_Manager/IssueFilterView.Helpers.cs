/*
 * Static adapters that take loosely typed object arguments, cast them to concrete WinForms,
 * presenter, controller or value types, and pass them to a single member or operator, returning
 * its result unchanged. They cover string and localization helpers, the token, client-id and
 * user-role lookups, and the presenter's dropdown, checkbox, deadline, button-state and
 * saved-filter data. They also cover controller actions on project filters, walking combo box
 * items, and the property setters used to build the form's layout. No helper keeps state, so the
 * only call-order rules are those of the wrapped members, such as MoveNext before Current or
 * SuspendLayout awaiting ResumeLayout. An argument of the wrong type fails at the cast with
 * InvalidCastException before the wrapped member runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BCF_Manager
{
    /// <summary>
    /// Dialog box providing the ability to filter the issue panel by various criteria. The consumer is required to
    /// implement the interface and call SetEventCallback to register their callback instance. GetValues can then be
    /// called to retrieve all filter parameters that the user selected.
    /// </summary>
    public partial class IssueFilterView : Form
    {
        /// <summary>
        /// The key is cast to string before the lookup, so a non-string key throws
        /// InvalidCastException, while a null key reaches PRIVIVEX.Localization.GetText as null.
        /// </summary>
        internal static object GetLocalizedText(object key)
        {
            return PRIVIVEX.Localization.GetText((string)key);
        }

        /// <summary>
        /// string.Concat treats a null argument as empty, so ConcatStrings(null, "x") yields "x"
        /// and two nulls yield an empty string rather than null.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static object GetAccessToken()
        {
            return App_Interface.GetToken();
        }

        /// <summary>
        /// The value returned is the current user's role as given by
        /// AppSettings.GetCurrentUserRole, boxed as object.
        /// </summary>
        internal static object GetCurrentUserContext()
        {
            return global::Configuration.AppSettings.GetCurrentUserRole();
        }

        internal static object ReadClientId()
        {
            return App_Interface.GetApplicationClientId();
        }

        /// <summary>
        /// Both arguments must be exactly the presenter and callback types; the callback is handed
        /// to SetEventCallback on the presenter.
        /// </summary>
        internal static void BindEventCallback(object presenter, object callback)
        {
            ((global::IssueFilterPresenter)presenter).SetEventCallback((global::IssueFilterCallback)callback);
        }

        /// <summary>
        /// These three getters expose static ids from IssueFilterPresenter for the all, unassigned
        /// and no-selection entries; they are uint like the values from GetPairFirst and
        /// GetDropdownSelection, so they compare directly.
        /// </summary>
        internal static uint GetAllDropdownItemId()
        {
            return global::IssueFilterPresenter.GetIdDropdownItemAll();
        }

        internal static uint GetUnassignedDropdownItemId()
        {
            return global::IssueFilterPresenter.GetIdDropdownItemUnassigned();
        }

        internal static uint GetNoSelectionDropdownItemId()
        {
            return global::IssueFilterPresenter.GetIdDropdownItemNoSelection();
        }

        /// <summary>
        /// Delegate.Combine returns the other argument when one is null, null when both are, and
        /// throws ArgumentException when the two delegates have different types.
        /// </summary>
        internal static object CombineHandlers(object first, object second)
        {
            return Delegate.Combine((Delegate)first, (Delegate)second);
        }

        /// <summary>
        /// DisplayMember names the item property the control shows; when that property is not found
        /// on an item the control falls back to the item's ToString.
        /// </summary>
        internal static void SetDisplayMember(object listControl, object member)
        {
            ((ListControl)listControl).DisplayMember = (string)member;
        }

        /// <summary>
        /// The deadline travels as an unsigned day count since the epoch, the same unit
        /// ReadDeadlineDays returns; the picker setter takes int, so callers convert between the
        /// two.
        /// </summary>
        internal static void SetDeadlineDaysSinceEpoch(object presenter, uint days)
        {
            ((global::IssueFilterPresenter)presenter).SetDeadlineInDaysSinceEpoch(days);
        }

        internal static void ShowMainDialog(object target)
        {
            // Forwards the target to DlgMain.BoundsSetter.SuspendRedraw; the matching resume call
            // is ShowMessageDialog, which passes its target to ResumeRedraw.
            DlgMain.BoundsSetter.SuspendRedraw(target);
        }

        internal static uint GetRefreshHint(object eventArgs)
        {
            // Reads the _refreshHint field straight from the event arguments; any other event-args
            // type throws InvalidCastException at the cast.
            return ((global::RefreshIssueFilterPanelEventArgs)eventArgs)._refreshHint;
        }

        internal static object GetComboItems(object comboBox)
        {
            // Returns the combo box's live Items collection rather than a copy, so ClearComboItems
            // and AddComboItem on it change what the box shows.
            return ((ComboBox)comboBox).Items;
        }

        internal static void ClearComboItems(object items)
        {
            ((ComboBox.ObjectCollection)items).Clear();
        }

        internal static int AddComboItem(object items, object item)
        {
            // Add returns the zero-based index of the new item, for example 3 when the collection
            // already holds three unsorted items; adding null throws ArgumentNullException.
            return ((ComboBox.ObjectCollection)items).Add(item);
        }

        internal static object GetSavedFilterNameAt(object presenter, uint index)
        {
            return ((global::IssueFilterPresenter)presenter).GetAvailableSavedFilterNameAt(index);
        }

        internal static uint GetSavedFilterCount(object presenter)
        {
            return ((global::IssueFilterPresenter)presenter).GetAvailableSavedFilterCount();
        }

        internal static object GetSelectedFilterGuid(object presenter)
        {
            return ((global::IssueFilterPresenter)presenter).GetSelectedSavedFilterGuid();
        }

        internal static object GetSavedFilterGuidAt(object presenter, uint index)
        {
            return ((global::IssueFilterPresenter)presenter).GetAvailableSavedFilterGuidAt(index);
        }

        internal static bool AreStringsEqual(object first, object second)
        {
            // The string == operator compares by value, ordinal and case-sensitive: "a" and "A"
            // differ, two nulls are equal, and null differs from "".
            return (string)first == (string)second;
        }

        internal static object GetComboEnumerator(object items)
        {
            // The enumerator follows IEnumerator rules: MoveEnumeratorNext must return true before
            // GetEnumeratorCurrent gives a valid item, and a false return means the walk is over.
            return ((ComboBox.ObjectCollection)items).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        internal static object GetPairSecond(object pair)
        {
            // GetPairSecond returns the pair's second field as object and GetPairFirst its uint
            // first field; an item that is not a DropdownItemPair throws InvalidCastException.
            return ((global::DropdownItemPair)pair).second;
        }

        internal static bool MoveEnumeratorNext(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        internal static uint GetPairFirst(object pair)
        {
            return ((global::DropdownItemPair)pair).first;
        }

        internal static void SetSelectedItem(object comboBox, object item)
        {
            ((ComboBox)comboBox).SelectedItem = item;
        }

        internal static uint ReadDeadlineDays(object presenter)
        {
            return ((global::IssueFilterPresenter)presenter).GetDeadlineInDaysSinceEpoch();
        }

        internal static void SetDeadlinePickerDays(object picker, int deadLineInDays)
        {
            ((UcDateTimePicker)picker).SetDeadLineInDays(deadLineInDays);
        }

        internal static bool ReadCheckBoxState(object presenter, uint checkBoxId)
        {
            return ((global::IssueFilterPresenter)presenter).IsCheckBoxChecked(checkBoxId);
        }

        internal static void SetCheckedState(object checkBox, bool isChecked)
        {
            ((CheckBox)checkBox).Checked = isChecked;
        }

        internal static bool IsCheckBoxEnabledById(object presenter, uint checkBoxId)
        {
            return ((global::IssueFilterPresenter)presenter).IsCheckBoxEnabled(checkBoxId);
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        internal static bool IsDeleteEnabled(object presenter)
        {
            // The delete, reset and save button states are each read separately from the presenter
            // and are not combined here.
            return ((global::IssueFilterPresenter)presenter).IsDeleteButtonEnabled();
        }

        internal static bool IsResetEnabled(object presenter)
        {
            return ((global::IssueFilterPresenter)presenter).IsResetButtonEnabled();
        }

        internal static bool IsSaveEnabled(object presenter)
        {
            return ((global::IssueFilterPresenter)presenter).IsSaveButtonEnabled();
        }

        internal static void ShowMessageDialog(object target)
        {
            DlgMain.BoundsSetter.ResumeRedraw(target);
        }

        internal static uint GetDropdownSelection(object presenter, uint dropdownId)
        {
            // Selection, item count, item-at and enabled queries all key on the same uint
            // dropdownId, and ApplyDropdownSelection writes back under that key.
            return ((global::IssueFilterPresenter)presenter).GetDropdownSelectedId(dropdownId);
        }

        internal static uint GetDropdownItemCount(object presenter, uint dropdownId)
        {
            return ((global::IssueFilterPresenter)presenter).GetDropdownItemsCount(dropdownId);
        }

        internal static object FetchDropdownItem(object presenter, uint dropdownId, uint index)
        {
            return ((global::IssueFilterPresenter)presenter).GetDropdownItemAt(dropdownId, index);
        }

        internal static bool IsDropdownAvailable(object presenter, uint dropdownId)
        {
            return ((global::IssueFilterPresenter)presenter).IsDropdownEnabled(dropdownId);
        }

        internal static object GetSelectedItem(object comboBox)
        {
            return ((ComboBox)comboBox).SelectedItem;
        }

        internal static void ApplyDropdownSelection(object presenter, uint dropdownId, uint valueId)
        {
            ((global::IssueFilterPresenter)presenter).SetDropdownSelectedId(dropdownId, valueId);
        }

        internal static bool IsChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        internal static void SetCheckBoxState(object presenter, uint checkBoxId, bool isChecked)
        {
            ((global::IssueFilterPresenter)presenter).SetCheckBoxChecked(checkBoxId, isChecked);
        }

        internal static DialogResult ShowAsDialog(object form)
        {
            // ShowDialog blocks until the form closes and returns its DialogResult, which a button
            // configured through SetButtonDialogResult supplies when clicked.
            return ((Form)form).ShowDialog();
        }

        internal static object GetEnteredFilterName(object dialog)
        {
            return ((SaveIssueFilterDialog)dialog).GetFilterName();
        }

        internal static void PersistFilterProject(object controller, object filterName, bool overwrite)
        {
            ((global::IssueFilterController)controller).SaveFilterProject((string)filterName, overwrite);
        }

        internal static void RemoveProjectFilter(object controller, object filterGuid)
        {
            ((global::IssueFilterController)controller).DeleteProjectFilter((string)filterGuid);
        }

        internal static void ResetFilterToDefaults(object controller)
        {
            ((global::IssueFilterController)controller).ResetProjectFilterToDefaults();
        }

        internal static void ChooseProjectFilter(object controller, object filterGuid)
        {
            ((global::IssueFilterController)controller).SelectFilterForProject((string)filterGuid);
        }

        internal static void ClearFilterSelection(object presenter)
        {
            ((global::IssueFilterPresenter)presenter).UnselectSelectedFilter();
        }

        internal static object GetApprovalEmailAddress(object values)
        {
            return ((global::IssueFilterValues)values).GetApprovalEmail();
        }

        internal static bool AreStringsDifferent(object first, object second)
        {
            // Exact negation of AreStringsEqual, with the same ordinal and null rules: two nulls
            // are not different, while null and "" are.
            return (string)first != (string)second;
        }

        internal static void TrackAnalyticsEvent(object eventName, object eventValue)
        {
            // Both name and value are cast to string before SharedAnalytics.TrackEvent receives
            // them.
            SharedAnalytics.TrackEvent((string)eventName, (string)eventValue);
        }

        internal static global::OperatorType GetPriorityOperatorType(object values)
        {
            return ((global::IssueFilterValues)values).GetPriorityOperator();
        }

        internal static global::OperatorType GetDeadlineOperatorType(object values)
        {
            return ((global::IssueFilterValues)values).GetDeadlineOperator();
        }

        internal static void DisposeForm(object form, bool disposing)
        {
            ((IssueFilterView)form).Dispose(disposing);
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SuspendContainerLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetAccessibleName(object control, object name)
        {
            ((Control)control).AccessibleName = (string)name;
        }

        internal static void SetAnchorStyle(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        internal static void SetAutoSizeEnabled(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        internal static void SetButtonAutoSizeMode(object button, AutoSizeMode mode)
        {
            ((Button)button).AutoSizeMode = mode;
        }

        internal static void SetButtonDialogResult(object button, DialogResult result)
        {
            ((Button)button).DialogResult = result;
        }

        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void SetMinimumSize(object control, Size size)
        {
            ((Control)control).MinimumSize = size;
        }

        internal static void SetControlName2(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool useVisualStyle)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = useVisualStyle;
        }

        internal static void SetGroupBoxAutoSizeMode(object groupBox, AutoSizeMode mode)
        {
            ((GroupBox)groupBox).AutoSizeMode = mode;
        }

        internal static object GetControls2(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void SetMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        internal static void SetTabStop(object groupBox, bool tabStop)
        {
            ((GroupBox)groupBox).TabStop = tabStop;
        }

        internal static void SetPanelAutoSizeMode(object panel, AutoSizeMode mode)
        {
            ((Panel)panel).AutoSizeMode = mode;
        }

        internal static void SetColumnCount(object table, int count)
        {
            ((TableLayoutPanel)table).ColumnCount = count;
        }

        internal static object GetColumnStyles(object table)
        {
            return ((TableLayoutPanel)table).ColumnStyles;
        }

        internal static int AddColumnStyle(object styles, object style)
        {
            // Column styles apply in the order added, so the first style governs column 0; Add
            // returns the style's index.
            return ((TableLayoutColumnStyleCollection)styles).Add((ColumnStyle)style);
        }

        internal static object GetTableControls(object table)
        {
            return ((TableLayoutPanel)table).Controls;
        }

        internal static void AddTableControl(object controls, object control, int column, int row)
        {
            ((TableLayoutControlCollection)controls).Add((Control)control, column, row);
        }

        internal static void SetPadding(object control, Padding padding)
        {
            ((Control)control).Padding = padding;
        }

        internal static void SetRowCount(object table, int count)
        {
            ((TableLayoutPanel)table).RowCount = count;
        }

        internal static object GetRowStyles(object table)
        {
            return ((TableLayoutPanel)table).RowStyles;
        }

        internal static int AddRowStyle(object styles, object style)
        {
            // Row styles apply in the order added, so the first style governs row 0; Add returns
            // the style's index.
            return ((TableLayoutRowStyleCollection)styles).Add((RowStyle)style);
        }

        internal static void SetDropDownStyle(object comboBox, ComboBoxStyle style)
        {
            ((ComboBox)comboBox).DropDownStyle = style;
        }

        internal static void SetFormattingEnabled(object listControl, bool enabled)
        {
            ((ListControl)listControl).FormattingEnabled = enabled;
        }

        internal static void AddSelectedIndexChangedHandler(object comboBox, object handler)
        {
            ((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
        }

        internal static void AddCheckedChangedHandler(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        internal static void SetControlColumnSpan(object table, object control, int span)
        {
            ((TableLayoutPanel)table).SetColumnSpan((Control)control, span);
        }

        internal static void SetUserControlAutoSizeMode(object userControl, AutoSizeMode mode)
        {
            ((UserControl)userControl).AutoSizeMode = mode;
        }

        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetAcceptButton(object form, object button)
        {
            ((Form)form).AcceptButton = (IButtonControl)button;
        }

        internal static void SetAccessibleNameText(object control, object name)
        {
            ((Control)control).AccessibleName = (string)name;
        }

        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        internal static void SetFormAutoSizeMode(object form, AutoSizeMode mode)
        {
            ((Form)form).AutoSizeMode = mode;
        }

        internal static void SetCancelButton(object form, object button)
        {
            ((Form)form).CancelButton = (IButtonControl)button;
        }
    }
}
