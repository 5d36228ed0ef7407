namespace BcfConnect
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using Configuration;
    using DataAccess;
    using Messaging;

    /// <summary>
    /// Members of ProjectSelectionForm that its partial files call and none holds, written from
    /// their call sites: forwards to the session (the native project manager), to the form's own
    /// helpers and to the controls.
    /// </summary>
    internal partial class ProjectSelectionForm
    {
        #region Session and projects

        /// <summary>
        /// Every object argument in these members is cast directly. An argument of another type
        /// throws InvalidCastException, and a null session or project throws NullReferenceException
        /// when its method is called.
        /// </summary>
        internal static void Disconnect(object session) => ((Session)session).Commit();

        internal static void InvokeCommand(object session, object server, Options.OptionKind mode) => ((Session)session).SetMode((string)server, mode);

        internal static void OpenConnection(object session, object server, object token, bool switchUser) => ((Session)session).Connect((string)server, (string)token, switchUser);

        internal static uint GetLength(object session) => ((Session)session).GetRowCount();

        internal static object ReadBlock(object session, uint index) => ((Session)session).PrepareStatement(index);

        /// <summary>The user the session is signed in as (his e-mail).</summary>
        internal static object GetConnectionInfo(object session) => ((Session)session).GetDriverName();

        internal static object GetSessionToken(object session) => ((Session)session).GetCurrentDatabase();

        internal static object ReadValue(object project) => ((BcfProject)project).GetTitle();

        internal static object GetDataSource(object project) => ((BcfProject)project).GetId();

        internal static bool HasPermission(object project, Filters.IssueOperation operation) => ((BcfProject)project).IsOperationAllowed(operation);

        internal static object FindValue(object project, object userEmail) => AppSettings.FindItemName(project, userEmail);

        internal static void ApplyFlags(bool fullRefresh, bool projects, bool issues, bool views, bool settings) =>
            AppSettings.RefreshDataModel(fullRefresh, projects, issues, views, settings);

        internal static object CreateRecord(bool showActive, bool showResolved, bool showClosed, bool showToApprove, bool hideInvisibleForAll, object project, int typeIndex, int custom1Index, int custom2Index, int priorityIndex, OperatorType priorityOperator, object assignedToEmail, int milestoneIndex, int areaIndex, object createdByEmail, object approvalEmail, int labelIndex, int deadline, OperatorType deadlineOperator) =>
            AppSettings.BuildFilterDescription(showActive, showResolved, showClosed, showToApprove, hideInvisibleForAll, project, typeIndex, custom1Index, custom2Index, priorityIndex, priorityOperator, assignedToEmail, milestoneIndex, areaIndex, createdByEmail, approvalEmail, labelIndex, deadline, deadlineOperator);

        /// <summary>
        /// Only a List of AppSettings.ProjectFilterState is accepted; any other collection throws,
        /// even if it has a Count.
        /// </summary>
        internal static int GetPendingCount(object projects) => ((List<AppSettings.ProjectFilterState>)projects).Count;

        internal static int GetListCount(object services) => ((List<AppSettings.ConnectEntry>)services).Count;

        #endregion

        #region Messages and texts

        internal static object GetItemByIndex(int id) => ResourceLookup.ResourceLookup.GetString(id);

        internal static object GetLocalizedText(object key) => PRIVIVEX.Localization.GetText((string)key);

        /// <summary>
        /// string.Concat treats a null part as an empty string, so either argument may be null.
        /// </summary>
        internal static object ConcatStrings(object first, object second) => string.Concat((string)first, (string)second);

        /// <summary>
        /// string.Compare is culture-sensitive and orders null before any string. Callers should
        /// test only the sign of the result.
        /// </summary>
        internal static int CompareStrings(object first, object second) => string.Compare((string)first, (string)second);

        /// <summary>
        /// Contains compares ordinally and throws ArgumentNullException when part is null. An empty
        /// part always matches.
        /// </summary>
        internal static bool StringContains(object text, object part) => ((string)text).Contains((string)part);

        internal static object LookupValue(object errorText, object address) => AppSettings.GetConnectErrorMessage(errorText, address);

        /// <summary>The error code a native connect message carries as its second word; -1 when it has none.</summary>
        internal static long GetRecordCount(object errorText)
        {
            // Splitting into at most three pieces keeps the tail of the message together. "Error
            // 404 Not Found" gives "404", so 404 is returned. A single word such as "Timeout", a
            // non-number such as "Error E12", or a doubled space before the code gives -1.
            string[] words = ((string)errorText).Split(new[] { ' ' }, 3);
            long code;
            // long.TryParse also accepts a leading sign, so "Error -5 x" returns -5.
            return words.Length > 1 && long.TryParse(words[1], out code) ? code : -1L;
        }

        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show((string)text, (string)caption, buttons, icon);

        internal static void ShowError(object exception) => AppSettings.LogException(exception);

        #endregion

        #region Form and controls

        internal static void ResetHandler() => RuntimeSupport.Bootstrapper.Initialize();

        /// <summary>
        /// Refresh invalidates the form and its children and repaints them at once. ResetView and
        /// CommitPending change nothing else.
        /// </summary>
        private void ResetView() => Refresh();

        private void CommitPending() => Refresh();

        private void ResetSettings() => ApplyFilterSettings();

        /// <summary>
        /// The handler is cast to the ExitDialog delegate and runs synchronously on the calling
        /// thread.
        /// </summary>
        internal static void RunExitHandler(object handler, bool saveOnExit) => ((ExitDialog)handler)(saveOnExit);

        internal static void ReleaseResource(object icons) => ImageLookup.IconScaling.ApplyControlIcons(icons);

        /// <summary>
        /// ShowDialog blocks until the form closes and returns the DialogResult it was closed with.
        /// </summary>
        internal static DialogResult ShowDialogResult(object form) => ((Form)form).ShowDialog();

        internal static object GetDefaultCursor() => Cursors.Default;

        /// <summary>
        /// Cursor.Current holds only until Windows Forms next handles mouse messages. A cursor set
        /// here lasts only while the caller runs without pumping messages.
        /// </summary>
        internal static void SetCurrentCursor(object cursor) => Cursor.Current = (Cursor)cursor;

        /// <summary>
        /// These colours come from the system palette and follow the Windows colour settings.
        /// </summary>
        internal static Color GetStripeColor() => SystemColors.ControlLightLight;

        internal static Color GetListBackColor() => SystemColors.Window;

        internal static Color GetPanelBackColor() => SystemColors.Window;

        internal static object GetFilterImage() => GetFilterIcon();

        internal static object GetFormIcon() => GetAppIcon();

        internal static Color GetLinkAppearance() => GetHotTrackColor();

        internal static void SetLinkAppearance(object label, Color color) => SetControlForeColor(label, color);

        internal static object GetControls(object control) => GetControlChildren(control);

        internal static void AddControl(object controls, object control) => AddControlChild(controls, control);

        internal static object GetTableControls(object table) => GetPanelControls(table);

        internal static void AddCellControl(object controls, object control, int column, int row) => AddControlToCell(controls, control, column, row);

        internal static object GetColumns(object listView) => GetListViewColumns(listView);

        internal static void AddColumns(object columns, object headers) => AddColumnHeaders(columns, headers);

        internal static void SetColumnText(object column, object text) => SetColumnHeaderText(column, text);

        internal static void SetView(object listView, View view) => SetListViewMode(listView, view);

        internal static void SetListBorderStyle(object listView, BorderStyle style) => SetListViewBorderStyle(listView, style);

        internal static void SetSize(object control, Size size) => SetControlSize(control, size);

        internal static void SetLocation(object control, Point location) => SetControlLocation(control, location);

        internal static void SetMinimumSize(object control, Size size) => SetControlMinimumSize(control, size);

        internal static void SetMargin(object control, Padding margin) => SetControlMargin(control, margin);

        internal static void SetBackColor(object control, Color color) => SetControlBackColor(control, color);

        internal static void SetDialogResult(object button, DialogResult result) => SetButtonDialogResult(button, result);

        internal static void SetTextAlign(object label, ContentAlignment align) => SetLabelTextAlign(label, align);

        internal static void SetBorderStyle(object label, BorderStyle style) => SetLabelBorderStyle(label, style);

        internal static void SetAutoEllipsis(object label, bool value) => SetLabelAutoEllipsis(label, value);

        internal static void SetTabStop(object label, bool value) => SetLabelTabStop(label, value);

        internal static void SetAnchor(object control, AnchorStyles anchor) => ((Control)control).Anchor = anchor;

        internal static void SetAutoSize(object control, bool value) => ((Control)control).AutoSize = value;

        internal static void SetAutoSizeMode(object panel, AutoSizeMode mode) => ((TableLayoutPanel)panel).AutoSizeMode = mode;

        internal static void SetColumnCount(object table, int count) => ((TableLayoutPanel)table).ColumnCount = count;

        internal static void SetControlText(object control, object text) => ((Control)control).Text = (string)text;

        internal static void SetControlEnabled(object control, bool enabled) => ((Control)control).Enabled = enabled;

        internal static void SetControlVisible(object control, bool visible) => ((Control)control).Visible = visible;

        /// <summary>
        /// Each SuspendLayout must be matched by a ResumeLayout, or the control stops laying out
        /// its children.
        /// </summary>
        internal static void SuspendControlLayout(object control) => ((Control)control).SuspendLayout();

        internal static void SuspendPanelLayout(object control) => ((Control)control).SuspendLayout();

        internal static void SetAcceptButton(object form, object button) => ((Form)form).AcceptButton = (IButtonControl)button;

        /// <summary>
        /// Setting SelectedIndex raises SelectedIndexChanged. -1 clears the selection, and an index
        /// outside the items throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetSelectedIndex(object comboBox, int index) => ((ComboBox)comboBox).SelectedIndex = index;

        internal static object GetComboItems(object comboBox) => ((ComboBox)comboBox).Items;

        internal static int GetComboItemCount(object items) => ((ComboBox.ObjectCollection)items).Count;

        /// <summary>
        /// Handlers are only ever added here; adding the same one twice makes it run twice.
        /// </summary>
        internal static void AddComboHandler(object comboBox, object handler) => ((ComboBox)comboBox).TextChanged += (EventHandler)handler;

        internal static void AddComboSelectionHandler(object comboBox, object handler) => ((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;

        internal static object GetListViewItems(object listView) => ((ListView)listView).Items;

        internal static void ClearListViewItems(object items) => ((ListView.ListViewItemCollection)items).Clear();

        internal static void AddSelectedIndexChangedHandler(object listView, object handler) => ((ListView)listView).SelectedIndexChanged += (EventHandler)handler;

        #endregion
    }
}
