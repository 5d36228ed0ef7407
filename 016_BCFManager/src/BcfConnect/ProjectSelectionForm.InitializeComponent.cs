/*
 * Builds the dialog's controls, layout and event wiring, keeping layout suspended until every
 * control is attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BcfConnect
{
    internal partial class ProjectSelectionForm : Form
    {
        /// <summary>
        /// Names and texts all come from GetItemByIndex lookups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new Container();
            connectTableLayout = new TableLayoutPanel();
            cmb_WS = new ComboBox();
            btnConnect = new Button();
            btnCancel = new Button();
            lblService = new Label();
            lblProject = new Label();
            lblSeparator = new Label();
            btnOK = new Button();
            btnFilter = new Button();
            lblFilterInfo = new Label();
            ToolTip1 = new ToolTip(components);
            lvProjects = new ListView();
            colHdrProject = new ColumnHeader();
            pnlProjectList = new Panel();
            lblCurrentUser = new Label();
            linkSwitchUser = new Label();
            SuspendControlLayout(connectTableLayout);
            SuspendControlLayout(pnlProjectList);
            SuspendPanelLayout(this);

            SetAnchor(connectTableLayout, AnchorStyles.Left | AnchorStyles.Right);
            SetAutoSize(connectTableLayout, true);
            SetAutoSizeMode(connectTableLayout, AutoSizeMode.GrowAndShrink);
            SetColumnCount(connectTableLayout, 2);
            AddColumnStyle(GetColumnStyles(connectTableLayout), new ColumnStyle(SizeType.Percent, 100f));
            AddColumnStyle(GetColumnStyles(connectTableLayout), new ColumnStyle());
            AddCellControl(GetTableControls(connectTableLayout), cmb_WS, 0, 0);
            AddCellControl(GetTableControls(connectTableLayout), btnConnect, 1, 0);
            SetLocation(connectTableLayout, new Point(12, 29));
            SetControlName(connectTableLayout, GetItemByIndex(16276));
            SetRowCount(connectTableLayout, 1);
            AddRowStyle(GetRowStyles(connectTableLayout), new RowStyle());
            SetSize(connectTableLayout, new Size(380, 29));
            SetTabIndex(connectTableLayout, 31);

            SetAnchor(cmb_WS, AnchorStyles.Left | AnchorStyles.Right);
            SetFormattingEnabled(cmb_WS, true);
            SetLocation(cmb_WS, new Point(3, 4));
            SetControlName(cmb_WS, GetItemByIndex(16316));
            SetSize(cmb_WS, new Size(272, 21));
            SetTabIndex(cmb_WS, 1);
            AddComboHandler(cmb_WS, new EventHandler(OnConnectClick));
            AddComboSelectionHandler(cmb_WS, new EventHandler(OnServiceSelectionChanged));

            SetAnchor(btnConnect, AnchorStyles.Right);
            SetAutoSize(btnConnect, true);
            SetButtonAutoSizeMode(btnConnect, AutoSizeMode.GrowAndShrink);
            SetLocation(btnConnect, new Point(281, 3));
            SetMinimumSize(btnConnect, new Size(96, 22));
            SetControlName(btnConnect, GetItemByIndex(16332));
            SetSize(btnConnect, new Size(96, 23));
            SetTabIndex(btnConnect, 2);
            SetControlText(btnConnect, GetItemByIndex(16356));
            SetUseVisualStyleBackColor(btnConnect, true);
            AddClickHandler(btnConnect, new EventHandler(OnSwitchUserClick));

            SetAnchor(btnCancel, AnchorStyles.Bottom | AnchorStyles.Right);
            SetDialogResult(btnCancel, DialogResult.Cancel);
            SetLocation(btnCancel, new Point(312, 334));
            SetControlName(btnCancel, GetItemByIndex(13018));
            SetSize(btnCancel, new Size(80, 23));
            SetTabIndex(btnCancel, 7);
            SetControlText(btnCancel, GetItemByIndex(13040));
            SetUseVisualStyleBackColor(btnCancel, true);

            SetLocation(lblService, new Point(9, 12));
            SetControlName(lblService, GetItemByIndex(16374));
            SetSize(lblService, new Size(95, 13));
            SetTabIndex(lblService, 21);
            SetControlText(lblService, GetItemByIndex(16398));

            SetLocation(lblProject, new Point(9, 117));
            SetControlName(lblProject, GetItemByIndex(16436));
            SetSize(lblProject, new Size(361, 13));
            SetTabIndex(lblProject, 22);
            SetControlText(lblProject, GetItemByIndex(16460));
            SetTextAlign(lblProject, ContentAlignment.MiddleLeft);

            SetBorderStyle(lblSeparator, BorderStyle.Fixed3D);
            SetLocation(lblSeparator, new Point(12, 107));
            SetControlName(lblSeparator, GetItemByIndex(16480));
            SetSize(lblSeparator, new Size(378, 2));
            SetTabIndex(lblSeparator, 23);

            SetAnchor(btnOK, AnchorStyles.Bottom | AnchorStyles.Right);
            SetDialogResult(btnOK, DialogResult.OK);
            SetLocation(btnOK, new Point(224, 334));
            SetControlName(btnOK, GetItemByIndex(12996));
            SetSize(btnOK, new Size(80, 23));
            SetTabIndex(btnOK, 6);
            SetControlText(btnOK, GetItemByIndex(13010));
            SetUseVisualStyleBackColor(btnOK, true);
            AddClickHandler(btnOK, new EventHandler(OnSaveFiltersClicked));

            SetAnchor(btnFilter, AnchorStyles.Bottom | AnchorStyles.Left);
            SetButtonImage(btnFilter, GetFilterImage());
            SetLocation(btnFilter, new Point(12, 276));
            SetControlName(btnFilter, GetItemByIndex(16508));
            SetSize(btnFilter, new Size(24, 24));
            SetTabIndex(btnFilter, 4);
            SetUseVisualStyleBackColor(btnFilter, true);
            AddClickHandler(btnFilter, new EventHandler(OnFilterClick));

            SetAnchor(lblFilterInfo, AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetAutoEllipsis(lblFilterInfo, true);
            SetLocation(lblFilterInfo, new Point(40, 281));
            SetMargin(lblFilterInfo, new Padding(0));
            SetControlName(lblFilterInfo, GetItemByIndex(16530));
            SetSize(lblFilterInfo, new Size(348, 42));
            SetTabIndex(lblFilterInfo, 25);
            SetControlText(lblFilterInfo, GetItemByIndex(16560));

            SetAnchor(lvProjects, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetBackColor(lvProjects, GetListBackColor());
            SetListBorderStyle(lvProjects, BorderStyle.None);
            AddColumns(GetColumns(lvProjects), new ColumnHeader[] { colHdrProject });
            SetFullRowSelect(lvProjects, true);
            SetHeaderStyle(lvProjects, ColumnHeaderStyle.None);
            SetHideSelection(lvProjects, false);
            SetLabelWrap(lvProjects, false);
            SetLocation(lvProjects, new Point(1, 1));
            SetMargin(lvProjects, new Padding(0));
            SetMultiSelect(lvProjects, false);
            SetControlName(lvProjects, GetItemByIndex(16586));
            SetOwnerDraw(lvProjects, true);
            SetSize(lvProjects, new Size(376, 134));
            SetSorting(lvProjects, SortOrder.Ascending);
            SetTabIndex(lvProjects, 3);
            SetUseCompatibleStateImageBehavior(lvProjects, false);
            SetView(lvProjects, View.Details);
            AddDrawItemHandler(lvProjects, new DrawListViewItemEventHandler(OnDrawProjectItem));
            AddSelectedIndexChangedHandler(lvProjects, new EventHandler(OnProjectSelectionChanged));

            SetColumnText(colHdrProject, GetItemByIndex(16610));

            SetAnchor(pnlProjectList, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetBackColor(pnlProjectList, GetPanelBackColor());
            AddControl(GetPanelControls(pnlProjectList), lvProjects);
            SetLocation(pnlProjectList, new Point(12, 133));
            SetControlName(pnlProjectList, GetItemByIndex(16628));
            SetSize(pnlProjectList, new Size(378, 136));
            SetTabIndex(pnlProjectList, 27);

            SetLocation(lblCurrentUser, new Point(12, 63));
            SetControlName(lblCurrentUser, GetItemByIndex(16660));
            SetSize(lblCurrentUser, new Size(292, 13));
            SetTabIndex(lblCurrentUser, 28);
            SetControlText(lblCurrentUser, GetItemByIndex(16692));
            SetTextAlign(lblCurrentUser, ContentAlignment.MiddleLeft);

            SetAutoSize(linkSwitchUser, true);
            SetLinkAppearance(linkSwitchUser, GetLinkAppearance());
            SetLocation(linkSwitchUser, new Point(12, 84));
            SetControlName(linkSwitchUser, GetItemByIndex(16722));
            SetSize(linkSwitchUser, new Size(71, 13));
            SetTabIndex(linkSwitchUser, 30);
            SetTabStop(linkSwitchUser, true);
            SetControlText(linkSwitchUser, GetItemByIndex(16754));
            AddClickHandler(linkSwitchUser, new EventHandler(OnConnectButtonClick));

            SetAcceptButton(this, btnConnect);
            SetAutoScaleDimensions(this, new SizeF(96f, 96f));
            SetAutoScaleMode(this, AutoScaleMode.Dpi);
            SetCancelButton(this, btnCancel);
            SetClientSize(this, new Size(402, 365));
            AddControl(GetControls(this), linkSwitchUser);
            AddControl(GetControls(this), lblCurrentUser);
            AddControl(GetControls(this), pnlProjectList);
            AddControl(GetControls(this), connectTableLayout);
            AddControl(GetControls(this), lblService);
            AddControl(GetControls(this), lblProject);
            AddControl(GetControls(this), lblSeparator);
            AddControl(GetControls(this), btnFilter);
            AddControl(GetControls(this), lblFilterInfo);
            AddControl(GetControls(this), btnOK);
            AddControl(GetControls(this), btnCancel);
            SetFormBorderStyle(this, FormBorderStyle.FixedSingle);
            SetFormIcon(this, GetFormIcon());
            SetMaximizeBox(this, false);
            SetMinimizeBox(this, false);
            SetFormName(this, GetItemByIndex(16786));
            SetStartPosition(this, FormStartPosition.CenterParent);
            ResumeControlLayout(connectTableLayout, false);
            PerformControlLayout(connectTableLayout);
            ResumeControlLayout(pnlProjectList, false);
            ResumeFormLayout(this, false);
            PerformFormLayout(this);
        }
    }
}
