/*
 * Hosts the IFC import settings dialog: a tree on the left picks which of six setting panels fills
 * the right side of the split container, and the form exposes the settings as properties for the
 * caller. General, wall, door and window values live in their panels, while the column, beam and
 * wall limit-plane types are cached in short fields. The caller sets properties before showing the
 * form. Load pushes the cached fields into the panels, and UpdateData, called from Load and from
 * the panels through their base class, reads them back and hides the wall branch when CodingLevel
 * is 2. Result tells whether OK closed the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CutilDotNet.Translation;
using CutilDotNet.Helper;
using utilUIDotNet.Util;
using utilUIDotNet.Controls.Basic;

namespace arDotNet.Ifc
{
    /// <summary>
    /// IFC 导入配置窗口
    /// </summary>
    public partial class FormIfcImportSetting : utilUIDotNet.Forms.FormDialog
    {
        /// <summary>
        /// 是否正在加载
        /// </summary>
        private bool loading;

        /// <summary>
        /// Backing field for Result: set false by the constructor and true only by the OK button
        /// handler.
        /// </summary>
        private bool result;

        /// <summary>
        /// 导入柱子类型
        /// </summary>
        private short columnCreateType;

        /// <summary>
        /// 导入梁类型
        /// </summary>
        private short beamCreateType;

        /// <summary>
        /// 导入墙限制
        /// </summary>
        private short wallLimitPlaneType;

        /// <summary>
        /// 1-基本-tree node
        /// </summary>
        private TreeNode treeNodeGeneral;
        /// <summary>
        /// 2-柱子-tree node
        /// </summary>
        private TreeNode treeNodeColumn;
        /// <summary>
        /// 3-梁-tree node
        /// </summary>
        private TreeNode treeNodeBeam;
        /// <summary>
        /// 4-墙-tree node
        /// </summary>
        private TreeNode treeNodeWall;
        /// <summary>
        /// 5-门-tree node
        /// </summary>
        private TreeNode treeNodeDoor;
        /// <summary>
        /// 窗户-tree node
        /// </summary>
        private TreeNode treeNodeWindow;

        //------------------------------------------------ 需要手动加的 -------------

        private UserControlSettingImportGeneral userControlSettingGeneral = new UserControlSettingImportGeneral();
        /// <summary>
        /// The six panels are created with the form and all placed in Panel2 by the constructor;
        /// treeViewSetting_AfterSelect makes only the panel of the selected node visible.
        /// </summary>
        private UserControlSettingImportColumn userControlSettingColumn = new UserControlSettingImportColumn();
        private UserControlSettingImportBeam userControlSettingBeam = new UserControlSettingImportBeam();
        private UserControlSettingImportWall userControlSettingWall = new UserControlSettingImportWall();

        private UserControlSettingImportWindow userControlSettingWindow = new UserControlSettingImportWindow();

        private UserControlSettingImportDoor userControlSettingDoor = new UserControlSettingImportDoor();

        public FormIfcImportSetting()
            : base(false)
        {
            this.InitializeComponent();
            // Left false so that UpdateData works normally; Load raises it only while it copies
            // cached values into the panels.
            this.loading = false;

            // 图标
            int treeImageSize = utilUIDotNet.utilUI.DpiScale.ScaledValue(20);
            // Each icon is registered in the shared resource image list at the DPI-scaled size;
            // the returned indices point into that shared list, not into imageListTree.
            ResourceImageList resourceImageList = utilUIDotNet.utilUI.ResourceImageList;
            int gearIconIndex = resourceImageList.AddResource("gear_wheel_", treeImageSize, utilUIDotNet.utilUI.Colors.TransparencyImage, false);
            int columnIconIndex = resourceImageList.AddResource("column_", treeImageSize, utilUIDotNet.utilUI.Colors.TransparencyImage, false);
            int girderIconIndex = resourceImageList.AddResource("grider_", treeImageSize, utilUIDotNet.utilUI.Colors.TransparencyImage, false);
            int wallIconIndex = resourceImageList.AddResource("wall_", treeImageSize, utilUIDotNet.utilUI.Colors.TransparencyImage, false);
            int doorIconIndex = resourceImageList.AddResource("door_", treeImageSize, utilUIDotNet.utilUI.Colors.TransparencyImage, false);
            int windowIconIndex = resourceImageList.AddResource("window_", treeImageSize, utilUIDotNet.utilUI.Colors.TransparencyImage, false);

            // Clearing drops the designer's images, so the Add order below alone fixes indices 0
            // to 5, which must match the image numbers passed to each MultiSelTreeNode; reordering
            // one side means changing the other.
            this.imageListTree.Images.Clear();
            this.imageListTree.ImageSize = new System.Drawing.Size(treeImageSize, treeImageSize);
            this.imageListTree.Images.Add(resourceImageList[gearIconIndex]);    // 0
            this.imageListTree.Images.Add(resourceImageList[columnIconIndex]);  // 1
            this.imageListTree.Images.Add(resourceImageList[girderIconIndex]);  // 2
            this.imageListTree.Images.Add(resourceImageList[wallIconIndex]);    // 3
            this.imageListTree.Images.Add(resourceImageList[doorIconIndex]);    // 4
            this.imageListTree.Images.Add(resourceImageList[windowIconIndex]);  // 5

            // 手动构建界面---------------------- -------------
            this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingGeneral);
            // AddUserControl hides each panel and docks it to fill, so all six overlap in Panel2
            // and only their visibility decides which one shows.
            this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingColumn);
            this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingBeam);
            this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingWall);
            this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingWindow);
            this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingDoor);

            // The two trailing numbers of each node are the image indices added above, so every
            // node shows its own icon whether selected or not.
            this.treeNodeGeneral = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.GDAR, 2931, "Allgemein"), 0, 0);
            this.treeNodeColumn = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.GDAR, 2797, "Stütze"), 1, 1);
            this.treeNodeBeam = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.GDAR, 617, "Träger"), 2, 2);
            this.treeNodeWall = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.GDAR, 161, "Wand"), 3, 3);
            this.treeNodeDoor = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.GDAR, 791, "Tür"), 4, 4);
            this.treeNodeWindow = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.GDAR, 3120, "Fenster##Architektur"), 5, 5);

            this.treeViewSetting.Nodes.Add(this.treeNodeGeneral);
            this.treeViewSetting.Nodes.Add(this.treeNodeColumn);
            this.treeViewSetting.Nodes.Add(this.treeNodeBeam);
            this.treeViewSetting.Nodes.Add(this.treeNodeWall);
            // Door and window hang under the wall node, so when UpdateData removes the wall node,
            // both leave the tree with it and return with it.
            this.treeNodeWall.Nodes.Add(this.treeNodeDoor);
            this.treeNodeWall.Nodes.Add(this.treeNodeWindow);
            // Expanding makes the door and window children visible without a click.
            this.treeViewSetting.ExpandAll();

            // The dialog opens on the general settings node.
            this.treeViewSetting.SelectedNode = this.treeNodeGeneral;

            this.result = false;

            ShowCentered = true;
        }

        /// <summary>
        /// Write-only; the value goes straight to the general panel and is never stored on the
        /// form.
        /// </summary>
        public bool DisableLoadParam
        {
            set
            {
                this.userControlSettingGeneral.DisableLoadParam = value;
            }
        }

        /// <summary>
        /// 加载类型
        /// </summary>
        public short LoadType
        {
            get
            {
                // General-panel properties read and write the panel directly, so they are valid
                // before Load and need no UpdateData.
                return this.userControlSettingGeneral.LoadType;
            }
            set
            {
                this.userControlSettingGeneral.LoadType = value;
            }
        }

        /// <summary>
        /// 用于检测和赋予构件编码级别
        /// </summary>
        public short CodingLevel
        {
            get
            {
                return this.userControlSettingGeneral.CodingLevel;
            }
            set
            {
                this.userControlSettingGeneral.CodingLevel = value;
            }
        }

        /// <summary>
        /// 导入后进行布局计算
        /// </summary>
        public bool CalcGenerate
        {
            get
            {
                return this.userControlSettingGeneral.CalcGenerate;
            }
            set
            {
                this.userControlSettingGeneral.CalcGenerate = value;
            }
        }

        /// <summary>
        /// 应用openings
        /// </summary>
        public bool ObstatAutoFillOpen
        {
            get
            {
                return this.userControlSettingGeneral.ObstatAutoFillOpen;
            }
            set
            {
                this.userControlSettingGeneral.ObstatAutoFillOpen = value;
            }
        }

        // 柱子

        public short ColumnCreateType
        {
            // Returns the cached field, which follows the column panel only after UpdateData has
            // run; set it before the form loads, because Load copies it into the panel.
            get
            {
                return this.columnCreateType;
            }
            set
            {
                this.columnCreateType = value;
            }
        }

        //------ 梁 ---------------------

        /// <summary>
        /// 如何导入开洞
        /// </summary>
        public short BeamCreateType
        {
            get
            {
                // Same caching as ColumnCreateType: 1 means the beam panel's NoHole is set, 2
                // means it is not.
                return this.beamCreateType;
            }
            set
            {
                this.beamCreateType = value;
            }
        }

        //------ 墙 ---------------------

        /// <summary>
        /// 连接类型
        /// </summary>
        public short WallConnectType
        {
            get
            {
                // Wall connection settings are not cached and go straight to the wall panel.
                return this.userControlSettingWall.ConnectType;
            }
            set
            {
                this.userControlSettingWall.ConnectType = value;
            }
        }

        /// <summary>
        /// 墙连接容差
        /// </summary>
        public double WallConnectTolerance
        {
            get
            {
                return this.userControlSettingWall.WallConnectTolerance;
            }
            set
            {
                this.userControlSettingWall.WallConnectTolerance = value;
            }
        }

        /// <summary>
        /// 如何创建插入墙
        /// </summary>
        public short WallLimitPlaneType
        {
            get
            {
                // Cached like the column and beam types, but with the mapping reversed: 2 means
                // the wall panel ignores limit planes, 1 means it does not.
                return this.wallLimitPlaneType;
            }
            set
            {
                this.wallLimitPlaneType = value;
            }
        }

        //-----------------------------------
        /// <summary>
        /// 导入门
        /// </summary>
        public short DoorCreateType
        {
            get
            {
                // Door and window types go straight to their panels, like the wall connection
                // settings.
                return this.userControlSettingDoor.CreateType;
            }
            set
            {
                this.userControlSettingDoor.CreateType = value;
            }
        }

        /// <summary>
        /// 导入窗户
        /// </summary>
        public short WindowCreateType
        {
            get
            {
                return this.userControlSettingWindow.CreateType;
            }
            set
            {
                this.userControlSettingWindow.CreateType = value;
            }
        }

        /// <summary>
        /// 对话框结果
        /// </summary>
        public bool Result
        {
            get
            {
                // Read-only; stays false unless OK was clicked, so closing by Abort or the title
                // bar reports false.
                return this.result;
            }
        }

        // 刷新下界面
        public void UpdateData()
        {
            // Skipped while Load pushes values into the panels, so that a panel reporting a change
            // cannot read the not-yet-synced panels back into the cached fields.
            if (!this.loading)
            {
                // Example: the caller sets ColumnCreateType = 0; Load sets NoHole false because 0
                // is not 1, and this line then stores 2, so any value other than 1 comes back as
                // 2.
                this.columnCreateType = (this.userControlSettingColumn.NoHole ? (short)1 : (short)2);
                this.beamCreateType = (this.userControlSettingBeam.NoHole ? (short)1 : (short)2);
                // Reversed mapping: a checked IgnoreLimitPlanes gives 2, unchecked gives 1.
                this.wallLimitPlaneType = (this.userControlSettingWall.IgnoreLimitPlanes ? (short)2 : (short)1);

                // At coding level 2 the whole wall branch, with door and window, is taken out of
                // the tree; any other level puts it back.
                if(CodingLevel == 2)
                {
                    // A node's TreeView is null while it is detached, so the removal runs only if
                    // the node is in the tree and the re-add below only if it is not; repeated
                    // calls never duplicate it.
                    if (this.treeNodeWall.TreeView != null)
                    {
                        this.treeNodeWall.Remove();
                    }
                }
                else
                {
                    if (this.treeNodeWall.TreeView == null)
                    {
                        // The node is appended at root level, which is also its original place as
                        // the last root node, and ExpandAll reopens its door and window children.
                        this.treeViewSetting.Nodes.Add(this.treeNodeWall);
                        this.treeViewSetting.ExpandAll();
                    }
                }
            }
        }

        /// <summary>
        /// Forwarded to the general panel, which owns that control.
        /// </summary>
        public void EnableCalcGenerate(bool flag)
        {
            this.userControlSettingGeneral.EnableCalcGenerate = flag;
        }

        public void EnableObstat(bool flag)
        {
            this.userControlSettingGeneral.EnableObstatAutoFillOpen = flag;
        }

        /// <summary>
        /// Each panel starts hidden and fills the parent, so several panels can share the same
        /// space.
        /// </summary>
        private void AddUserControl(Control parent, UserControlSettingImportBase userControlSettingImportBase)
        {
            userControlSettingImportBase.Visible = false;
            userControlSettingImportBase.Dock = System.Windows.Forms.DockStyle.Fill;
            parent.Controls.Add(userControlSettingImportBase);
        }

        /// <summary>
        /// Each node is compared with the panel it belongs to, so selecting a node shows exactly
        /// one panel and hides the rest.
        /// </summary>
        private void treeViewSetting_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.userControlSettingGeneral.Visible = e.Node == this.treeNodeGeneral;
            this.userControlSettingColumn.Visible = e.Node == this.treeNodeColumn;
            this.userControlSettingBeam.Visible = e.Node == this.treeNodeBeam;
            this.userControlSettingWall.Visible = e.Node == this.treeNodeWall;
            this.userControlSettingWindow.Visible = e.Node == this.treeNodeWindow;
            this.userControlSettingDoor.Visible = e.Node == this.treeNodeDoor;
        }

        /// <summary>
        /// Result is set before Close so that the caller can read it once the dialog has closed.
        /// </summary>
        private void controlButtonOK_Click(object sender, System.EventArgs e)
        {
            this.result = true;
            this.Close();
        }

        private void controlButtonCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Cancel = true stops the form from entering the question-mark help mode and opens the
        /// manual at once instead.
        /// </summary>
        private void FormIfcImportSetting_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.FormIfcImportSetting_HandleHelp();
            e.Cancel = true;
        }

        /// <summary>
        /// Handled = true keeps the F1 request from being passed on to parent controls.
        /// </summary>
        private void FormIfcImportSetting_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            this.FormIfcImportSetting_HandleHelp();
            hlpevent.Handled = true;
        }

        /// <summary>
        /// The topic ID comes from the first visible panel in this order; if no panel is visible,
        /// the general IFC import topic is used.
        /// </summary>
        private void FormIfcImportSetting_HandleHelp()
        {
            string theID;

            if (this.userControlSettingGeneral.Visible)
            {
                theID = "INTERFACE_IFC_IM_GEN";
            }
            else if (this.userControlSettingColumn.Visible)
            {
                theID = "INTERFACE_IFC_IM_COL";
            }
            else if (this.userControlSettingBeam.Visible)
            {
                theID = "INTERFACE_IFC_IM_BEAM";
            }
            else if (this.userControlSettingWall.Visible)
            {
                theID = "INTERFACE_IFC_IM_WALL";
            }
            else if (this.userControlSettingWindow.Visible)
            {
                theID = "INTERFACE_IFC_IM_WIN";
            }
            else if (this.userControlSettingDoor.Visible)
            {
                theID = "INTERFACE_IFC_IM_DOOR";
            }
            else
            {
                theID = "INTERFACE_IFC_IM";
            }
            ManualHelper.CallManualHelp(theID);
        }

        /// <summary>
        /// Copies the cached column, beam and wall limit-plane types into their panels, so the
        /// caller's property values must be set before the form is shown.
        /// </summary>
        private void FormIfcImportSetting_Load(object sender, System.EventArgs e)
        {
            //
            // VB 里面是 showModal ，所以这里手动加载
            //
            this.loading = true;
            // Each line is the inverse of the mapping in UpdateData: the column and beam types
            // check NoHole only for 1, and the wall panel ignores limit planes only for 2.
            this.userControlSettingColumn.NoHole = (this.columnCreateType == 1);
            this.userControlSettingBeam.NoHole = (this.beamCreateType == 1);
            this.userControlSettingWall.IgnoreLimitPlanes = (this.wallLimitPlaneType == 2);
            this.loading = false;

            // Runs after loading is cleared, so it reads the panels back into the fields and
            // applies the CodingLevel rule to the wall node once on opening.
            UpdateData();
        }
    }
}
