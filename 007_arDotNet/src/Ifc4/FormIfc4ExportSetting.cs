/*
 * Dialog for IFC4 export settings. A tree on the left chooses which of seven setting panels fills
 * the right half. The public properties read and write values directly on those panels, so a
 * caller sets them before showing the dialog and reads them back after it closes. Result becomes
 * true only when OK closed the dialog. When the General panel's value is 2, UpdateData detaches
 * every tree node except General; it runs on Load and whenever a panel reports a change through
 * its base class. The help button and F1 open a manual topic chosen by whichever panel is visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CutilDotNet.Translation;
using CutilDotNet.Helper;
using utilUIDotNet;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.Util;

namespace arDotNet.Ifc4
{
    public partial class FormIfc4ExportSetting : utilUIDotNet.Forms.FormDialog
    {
        #region --- Member --------------------------------------------------------

        /// <summary>
        /// While true, UpdateData leaves the tree untouched; the shown code only ever sets it to
        /// false.
        /// </summary>
        private bool loading;
        /// <summary>
        /// Backing field for Result; it stays false until OK is clicked.
        /// </summary>
        private bool result;

        // tree nodes
        TreeNode treeNodeGeneral;
        /// <summary>
        /// The fields keep these nodes even while UpdateData has them detached, so the same node
        /// objects can be added back later.
        /// </summary>
        TreeNode treeNodeWall;
        TreeNode treeNodeDoor;
        TreeNode treeNodeRoof;
        TreeNode treeNodeWindow;
        TreeNode treeNodeSpace;
        TreeNode treeNodeProxy;

        // user controls
        UserControlSettingExportGeneral userControlSettingGeneral = new UserControlSettingExportGeneral();
        /// <summary>
        /// Each panel is created with the form and lives as long as it does; the properties below
        /// forward to these instances whether or not the panel is shown.
        /// </summary>
        UserControlSettingExportWall userControlSettingWall = new UserControlSettingExportWall();
        UserControlSettingExportWindow userControlSettingWindow = new UserControlSettingExportWindow();
        UserControlSettingExportDoor userControlSettingDoor = new UserControlSettingExportDoor();
        UserControlSettingExportRoof userControlSettingRoof = new UserControlSettingExportRoof();
        UserControlSettingExportSpace userControlSettingSpace = new UserControlSettingExportSpace();
        UserControlSettingExportProxy userControlSettingProxy = new UserControlSettingExportProxy();

        #endregion

        #region --- Properties ----------------------------------------------------
        /// <summary>
        /// Forwards to the General panel's SettingValue; the value 2 reduces the tree to the
        /// General node once UpdateData runs, for example on Load.
        /// </summary>
        public short CodingLevel
        {
            get { return userControlSettingGeneral.SettingValue; }
            set { userControlSettingGeneral.SettingValue = value; }
        }

        public bool ExportAllStoreys
        {
            get { return userControlSettingGeneral.ExportAllStoreys; }
            set { userControlSettingGeneral.ExportAllStoreys = value; }
        }

        public bool GeoRefSite
        {
            get { return userControlSettingGeneral.GeoRefSite; }
            set { userControlSettingGeneral.GeoRefSite = value; }
        }
        public bool ExportCalcData
        {
            get { return userControlSettingGeneral.ExportCalcData; }
            set { userControlSettingGeneral.ExportCalcData = value; }
        }

        public bool CalcDataBeforeExport
        {
            get { return userControlSettingGeneral.CalcDataBeforeExport; }
            set { userControlSettingGeneral.CalcDataBeforeExport = value; }
        }

        /// <summary>
        /// Each short property from here on forwards to one panel's SettingValue; assigning it
        /// makes that panel refresh its own controls through UpdateControl.
        /// </summary>
        public short SpaceRep
        {
            get { return userControlSettingSpace.SettingValue; }
            set { userControlSettingSpace.SettingValue = value; }
        }

        public short DoorRep
        {
            get { return userControlSettingDoor.SettingValue; }
            set { userControlSettingDoor.SettingValue = value; }
        }

        public short RoofPatRep
        {
            get { return userControlSettingRoof.SettingValue; }
            set { userControlSettingRoof.SettingValue = value; }
        }

        public short WallPly
        {
            get { return userControlSettingWall.SettingValue; }
            set { userControlSettingWall.SettingValue = value; }
        }

        public short WindowRep
        {
            get { return userControlSettingWindow.SettingValue; }
            set { userControlSettingWindow.SettingValue = value; }
        }

        public short MappingLevel
        {
            get { return userControlSettingProxy.SettingValue; }
            set { userControlSettingProxy.SettingValue = value; }
        }

        /// <summary>
        /// The wall panel carries two values beyond its SettingValue, and these two properties
        /// forward to them.
        /// </summary>
        public uint WallMaxClipping
        {
            get { return userControlSettingWall.WallMaxClipping; }
            set { userControlSettingWall.WallMaxClipping = value; }
        }

        public short WallRep
        {
            get { return userControlSettingWall.WallRep; }
            set { userControlSettingWall.WallRep = value; }
        }
        /// <summary>
        /// Read-only; true only after OK, so Cancel or closing through the title bar leaves it
        /// false.
        /// </summary>
        public bool Result
        {
            get { return result; }
        }

        #endregion

        #region --- Constructors -------------------------------------------------

        public FormIfc4ExportSetting()
            : base(false)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            loading = false;

            // Icon edge length, 20 pixels scaled to the display DPI; it also sets the tree's image
            // size below.
            int GEAR_WHEEL_SIZE = utilUI.DpiScale.ScaledValue(20);
            ResourceImageList imageList = utilUI.ResourceImageList;
            int imageGearWheel = imageList.AddResource("gear_wheel_", GEAR_WHEEL_SIZE, utilUI.Colors.TransparencyImage, false);
            int imageRoom      = imageList.AddResource("room_",       GEAR_WHEEL_SIZE, utilUI.Colors.TransparencyImage, false);
            int imageWall      = imageList.AddResource("wall_",       GEAR_WHEEL_SIZE, utilUI.Colors.TransparencyImage, false);
            int imageDoor      = imageList.AddResource("door_",       GEAR_WHEEL_SIZE, utilUI.Colors.TransparencyImage, false);
            int imageRoof      = imageList.AddResource("roof_",       GEAR_WHEEL_SIZE, utilUI.Colors.TransparencyImage, false);
            int imageWindow    = imageList.AddResource("window_",     GEAR_WHEEL_SIZE, utilUI.Colors.TransparencyImage, false);
            int imageOther     = imageList.AddResource("pb3d_free_",  GEAR_WHEEL_SIZE, utilUI.Colors.TransparencyImage, false);
            // Clear drops the images loaded from resources in InitializeComponent. The order of
            // the Add calls fixes the indices the tree nodes use: 0 gear, 1 room, 2 roof, 3 wall,
            // 4 door, 5 window, 6 other. This differs from the order of the AddResource calls
            // above, so both lists must be kept in step when one changes.
            imageListTree.Images.Clear();
            imageListTree.ImageSize = new Size(GEAR_WHEEL_SIZE, GEAR_WHEEL_SIZE);
            imageListTree.Images.Add(imageList[imageGearWheel]);
            imageListTree.Images.Add(imageList[imageRoom]);
            imageListTree.Images.Add(imageList[imageRoof]);
            imageListTree.Images.Add(imageList[imageWall]);
            imageListTree.Images.Add(imageList[imageDoor]);
            imageListTree.Images.Add(imageList[imageWindow]);
            imageListTree.Images.Add(imageList[imageOther]);

            // add user controls
            AddUserControl(splitContainerSetting.Panel2, userControlSettingGeneral);
            // All panels go into Panel2, hidden and stacked on top of each other; AfterSelect
            // later makes one of them visible.
            AddUserControl(splitContainerSetting.Panel2, userControlSettingRoof);
            AddUserControl(splitContainerSetting.Panel2, userControlSettingWall);
            AddUserControl(splitContainerSetting.Panel2, userControlSettingWindow);
            AddUserControl(splitContainerSetting.Panel2, userControlSettingDoor);
            AddUserControl(splitContainerSetting.Panel2, userControlSettingSpace);
            AddUserControl(splitContainerSetting.Panel2, userControlSettingProxy);

            // tree nodes
            treeNodeGeneral = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.GuiWindow, 2931, "Allgemein"), 0, 0);
            // The two numbers are the image and selected-image indices into imageListTree; for
            // example, Space uses 1, the room icon.
            treeNodeSpace = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.GuiWindow, 2664, "Raum"), 1, 1);
            treeNodeRoof = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.GuiWindow, 337, "Dach"), 2, 2);
            treeNodeWall = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.GuiWindow, 161, "Wand"), 3, 3);
            treeNodeDoor = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.GuiWindow, 791, "Tür"), 4, 4);
            treeNodeWindow = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.GuiWindow, 3120, "Fenster##Architektur"), 5, 5);
            treeNodeProxy = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.GuiWindow, 4438, "Freies Bauelement"), 6, 6);

            // add tree nodes
            treeViewSetting.Nodes.Add(treeNodeGeneral);
            // Top-level order is General, Space, Proxy, Roof, Wall. Door and Window hang under
            // Wall, so removing Wall in UpdateData takes them along.
            treeViewSetting.Nodes.Add(treeNodeSpace);
            treeViewSetting.Nodes.Add(treeNodeProxy);
            treeViewSetting.Nodes.Add(treeNodeRoof);
            treeViewSetting.Nodes.Add(treeNodeWall);
            treeNodeWall.Nodes.Add(treeNodeDoor);
            treeNodeWall.Nodes.Add(treeNodeWindow);


            treeViewSetting.ExpandAll();

            // The dialog opens on the General node.
            treeViewSetting.SelectedNode = treeNodeGeneral;
            
            result = false;
            ShowCentered = true;
        }

        #endregion

        #region --- Member functions ----------------------------------------------

        /// <summary>
        /// Adds or removes the Space, Proxy, Roof and Wall nodes depending on whether the General
        /// panel's value equals 2. A null TreeView on the Space node marks the group as detached,
        /// so repeated calls neither remove twice nor add duplicates. Re-adding appends the nodes
        /// after General in the constructor's order and expands them again.
        /// </summary>
        public void UpdateData()
        {
            if (!loading)
            {
                // For example, value 2 leaves only General, while any other value, such as 0 or 1,
                // restores the full tree.
                if (userControlSettingGeneral.SettingValue == 2)
                {
                    if (treeNodeSpace.TreeView != null)
                    {
                        treeNodeSpace.Remove();
                        treeNodeProxy.Remove();
                        treeNodeRoof.Remove();
                        treeNodeWall.Remove();
                    }
                }
                else
                {
                    if (treeNodeSpace.TreeView == null)
                    {
                        treeViewSetting.Nodes.Add(treeNodeSpace);
                        treeViewSetting.Nodes.Add(treeNodeProxy);
                        treeViewSetting.Nodes.Add(treeNodeRoof);
                        treeViewSetting.Nodes.Add(treeNodeWall);
                        treeViewSetting.ExpandAll();
                    }
                }
            }
        }

        #endregion

        #region --- Local Functions -----------------------------------------------

        /// <summary>
        /// Panels start hidden and docked to fill the parent, so they share the same area and only
        /// the one AfterSelect makes visible is seen.
        /// </summary>
        private void AddUserControl(Control parent, UserControlSettingExportBase userControlSettingExportBase)
        {
            userControlSettingExportBase.Visible = false;
            userControlSettingExportBase.Dock = DockStyle.Fill;
            parent.Controls.Add(userControlSettingExportBase);
        }

        #endregion

        #region --- Event handler -------------------------------------------------

        /// <summary>
        /// Shows the panel whose node was selected and hides the other six; each line compares
        /// against one fixed node field.
        /// </summary>
        private void treeViewSetting_AfterSelect(object sender, TreeViewEventArgs e)
        {
            userControlSettingGeneral.Visible   = e.Node == treeNodeGeneral;
            userControlSettingSpace.Visible     = e.Node == treeNodeSpace;
            userControlSettingProxy.Visible     = e.Node == treeNodeProxy;
            userControlSettingRoof.Visible      = e.Node == treeNodeRoof;
            userControlSettingWall.Visible      = e.Node == treeNodeWall;
            userControlSettingWindow.Visible    = e.Node == treeNodeWindow;
            userControlSettingDoor.Visible      = e.Node == treeNodeDoor;
        }

        /// <summary>
        /// Result is set before Close so the caller reads true after the dialog returns.
        /// </summary>
        private void controlButtonOK_Click(object sender, EventArgs e)
        {
            result = true;
            Close();
        }

        private void controlButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Setting Cancel to true stops the form's default help handling once the manual topic has
        /// been opened.
        /// </summary>
        private void FormIfc4ExportSetting_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            FormIfc4ExportSetting_HandleHelp();
            e.Cancel = true;
        }

        /// <summary>
        /// Setting Handled to true keeps the help request from passing on to parent controls.
        /// </summary>
        private void FormIfc4ExportSetting_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            FormIfc4ExportSetting_HandleHelp();
            hlpevent.Handled = true;
        }

        /// <summary>
        /// Picks the manual topic key from the first visible panel in the order checked; the last
        /// key is used when no panel is visible.
        /// </summary>
        private void FormIfc4ExportSetting_HandleHelp()
        {
            string text;
            if (userControlSettingGeneral.Visible)
            {
                text = "INTERFACE_IFC4_EX_GEN";
            }
            else if (userControlSettingWall.Visible)
            {
                text = "INTERFACE_IFC4_EX_WALL";
            }
            else if (userControlSettingWindow.Visible)
            {
                text = "INTERFACE_IFC4_EX_WIN";
            }
            else if (userControlSettingDoor.Visible)
            {
                text = "INTERFACE_IFC4_EX_DOOR";
            }
            else if (userControlSettingRoof.Visible)
            {
                text = "INTERFACE_IFC4_EX_ROOF";
            }
            else if (userControlSettingSpace.Visible)
            {
                text = "INTERFACE_IFC4_EX_ROOM";
            }
            else if (userControlSettingProxy.Visible)
            {
                text = "INTERFACE_IFC4_EX_FREE";
            }
            else
            {
                text = "INTERFACE_IFC4_EX";
            }
            ManualHelper.CallManualHelp(text);
        }

        /// <summary>
        /// Applies the General value the caller set before showing the dialog; for example,
        /// CodingLevel = 2 hides the other nodes as the form loads.
        /// </summary>
        private void FormIfcExportSetting_Load(object sender, EventArgs e)
        {
            UpdateData();
        }

        #endregion
    }
}
