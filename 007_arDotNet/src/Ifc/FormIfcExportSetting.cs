/*
 * Collects IFC export settings in a dialog whose left-hand tree selects which of seven setting
 * panels fills the right-hand side. Each public property reads or writes the matching panel
 * directly, so a caller sets values before showing the dialog, reads them afterwards and checks
 * Result to learn whether OK closed it. A panel whose value the user changes calls back into
 * UpdateData, which prunes or restores tree nodes depending on the general panel's value. Help
 * requests open a manual topic chosen by whichever panel is visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using CutilDotNet.Translation;
using CutilDotNet.Helper;
using CutilDotNet;

namespace arDotNet.Ifc
{
    /// <summary>
    /// Die Klasse FormIfcExportSetting stellt den Dialog zur Ifc-Exportkonfiguration dar.
    /// </summary>
    public partial class FormIfcExportSetting : utilUIDotNet.Forms.FormDialog
    {
        #region Membervariablen

        /// <summary>
        /// While true, UpdateData returns at once and leaves the tree as it is.
        /// </summary>
        private bool loading;
        /// <summary>
        /// Stays false unless the OK button closes the dialog, so Cancel or closing by any other
        /// way reports no result.
        /// </summary>
        private bool result;

        // Für den Baum in der linken Seite des Dialoges
        private TreeNode treeNodeGeneral;
        /// <summary>
        /// The wall node is the parent of the door and window nodes, so removing or re-adding it in
        /// UpdateData takes those two nodes along.
        /// </summary>
        private TreeNode treeNodeWall;
        private TreeNode treeNodeDoor;
        private TreeNode treeNodeRoof;
        private TreeNode treeNodeWindow;
        private TreeNode treeNodeSpace;
        private TreeNode treeNodeProxy;

        // Benutzerkontrollelemente für die rechte Seite des Dialoges
        private UserControlSettingExportGeneral userControlSettingGeneral = new UserControlSettingExportGeneral();
        /// <summary>
        /// The panels are created with the form and are not replaced, so the properties below
        /// always reach the same instances and values persist while the user switches between tree
        /// nodes.
        /// </summary>
        private UserControlSettingExportWall userControlSettingWall = new UserControlSettingExportWall();
        private UserControlSettingExportWindow userControlSettingWindow = new UserControlSettingExportWindow();
        private UserControlSettingExportDoor userControlSettingDoor = new UserControlSettingExportDoor();
        private UserControlSettingExportRoof userControlSettingRoof = new UserControlSettingExportRoof();
        private UserControlSettingExportSpace userControlSettingSpace = new UserControlSettingExportSpace();
        private UserControlSettingExportProxy userControlSettingProxy = new UserControlSettingExportProxy();

        #endregion // Membervariablen

        #region Properties

        /// <summary>
        /// Property für den Codierungslevel.
        /// </summary>
        public short CodingLevel
        {
            get { return userControlSettingGeneral.SettingValue; }
            // Setting this only refreshes the general panel; the tree is pruned for a value of 1
            // when Load calls UpdateData or when the panel itself reports a user change.
            set { userControlSettingGeneral.SettingValue = value; }
        }

        /// <summary>
        /// Property für die Einstellung die Berechnungdaten zu exportieren.
        /// </summary>
        public bool ExportCalcData
        {
            get { return userControlSettingGeneral.ExportCalcData; }
            set { userControlSettingGeneral.ExportCalcData = value; }
        }

        /// <summary>
        /// Property für die Einstellung die Berechnungsdaten vor dem Export zu berechnen.
        /// </summary>
        public bool CalcDataBeforeExport
        {
            get { return userControlSettingGeneral.CalcDataBeforeExport; }
            set { userControlSettingGeneral.CalcDataBeforeExport = value; }
        }

        /// <summary>
        /// Property für die Raum-Repräsentation.
        /// </summary>
        public short SpaceRep
        {
            get { return userControlSettingSpace.SettingValue; }
            set { userControlSettingSpace.SettingValue = value; }
        }

        /// <summary>
        /// Property für die Tür-Repräsentation.
        /// </summary>
        public short DoorRep
        {
            get { return userControlSettingDoor.SettingValue; }
            // The door panel maps its checkbox to 1 (checked) and 2 (unchecked); any other value
            // set here shows the box unchecked.
            set { userControlSettingDoor.SettingValue = value; }
        }

        /// <summary>
        /// Property für die Dachpatchrepräsentation.
        /// </summary>
        public short RoofPatRep
        {
            get { return userControlSettingRoof.SettingValue; }
            // The roof panel shows its checkbox checked only for 2; 1 and every other value show
            // it unchecked.
            set { userControlSettingRoof.SettingValue = value; }
        }

        /// <summary>
        /// Property für die Fenster-Repräsentation.
        /// </summary>
        public short WindowRep
        {
            get { return userControlSettingWindow.SettingValue; }
            set { userControlSettingWindow.SettingValue = value; }
        }

        /// <summary>
        /// Property für die Baugruppe-Repräsentation.
        /// </summary>
        public short MappingLevel
        {
            get { return userControlSettingProxy.SettingValue; }
            set { userControlSettingProxy.SettingValue = value; }
        }

        /// <summary>
        /// Property für die Wandclippingeinstellung.
        /// </summary>
        public uint WallMaxClipping
        {
            // Kept apart from the wall panel's SettingValue and stored as its own unsigned value.
            get { return userControlSettingWall.WallMaxClipping; }
            set { userControlSettingWall.WallMaxClipping = value; }
        }

        /// <summary>
        /// Property für die Einstellungen.
        /// </summary>
        public bool Result
        {
            // Read-only; only the OK handler sets it to true.
            get { return result; }
        }

        #endregion // Properties

        #region Konstruktoren

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public FormIfcExportSetting() : base(false)
        {
            // Must run first, because the image list, tree view and split container used below are
            // created here.
            InitializeComponent();

            loading = false;

            // Baum und Benutzerkonrollelemente initialisieren.
            int imageSize = utilUIDotNet.utilUI.DpiScale.ScaledValue(20);
            utilUIDotNet.Util.ResourceImageList resImageList = utilUIDotNet.utilUI.ResourceImageList;
            // AddResource returns the icon's index in the shared resource list, and that index is
            // used below to copy the image into the tree's own list.
            int pb3dIcon = resImageList.AddResource("gear_wheel_", imageSize, utilUIDotNet.utilUI.Colors.TransparencyImage, false);
            int roomIcon = resImageList.AddResource("room_", imageSize, utilUIDotNet.utilUI.Colors.TransparencyImage, false);
            int wallIcon = resImageList.AddResource("wall_", imageSize, utilUIDotNet.utilUI.Colors.TransparencyImage, false);
            int doorIcon = resImageList.AddResource("door_", imageSize, utilUIDotNet.utilUI.Colors.TransparencyImage, false);
            int roofIcon = resImageList.AddResource("roof_", imageSize, utilUIDotNet.utilUI.Colors.TransparencyImage, false);
            int windowIcon = resImageList.AddResource("window_", imageSize, utilUIDotNet.utilUI.Colors.TransparencyImage, false);
            int pb3dFreeIcon = resImageList.AddResource("pb3d_free_", imageSize, utilUIDotNet.utilUI.Colors.TransparencyImage, false);

            // Einstellungen für die Iconliste
            imageListTree.Images.Clear();
            // Clearing drops the images streamed in by the designer, and the size is set before
            // any image is added so all seven match the scaled size.
            imageListTree.ImageSize = new Size(imageSize, imageSize);

            // Iconliste aufbauen.
            imageListTree.Images.Add(resImageList[pb3dIcon]);
            imageListTree.Images.Add(resImageList[roomIcon]);
            imageListTree.Images.Add(resImageList[roofIcon]);
            imageListTree.Images.Add(resImageList[wallIcon]);
            imageListTree.Images.Add(resImageList[doorIcon]);
            imageListTree.Images.Add(resImageList[windowIcon]);
            imageListTree.Images.Add(resImageList[pb3dFreeIcon]);

            // All panels share the right-hand panel, docked to fill it and hidden;
            // treeViewSetting_AfterSelect later makes exactly one visible.
            AddUserControl(splitContainerSetting.Panel2, userControlSettingGeneral);
            AddUserControl(splitContainerSetting.Panel2, userControlSettingRoof);
            AddUserControl(splitContainerSetting.Panel2, userControlSettingWall);
            AddUserControl(splitContainerSetting.Panel2, userControlSettingWindow);
            AddUserControl(splitContainerSetting.Panel2, userControlSettingDoor);
            AddUserControl(splitContainerSetting.Panel2, userControlSettingSpace);
            AddUserControl(splitContainerSetting.Panel2, userControlSettingProxy);

            // The two numbers after each caption are icon positions from the list above, e.g. 3
            // and 3 for the wall node point at the wall image.
            treeNodeGeneral = new utilUIDotNet.Controls.Basic.MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.UI, 2931, "Allgemein"), 0, 0);
            treeNodeSpace = new utilUIDotNet.Controls.Basic.MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.UI, 2664, "Raum"), 1, 1);
            treeNodeRoof = new utilUIDotNet.Controls.Basic.MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.UI, 337, "Dach"), 2, 2);
            treeNodeWall = new utilUIDotNet.Controls.Basic.MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.UI, 161, "Wand"), 3, 3);
            treeNodeDoor = new utilUIDotNet.Controls.Basic.MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.UI, 791, "Tür"), 4, 4);
            treeNodeWindow = new utilUIDotNet.Controls.Basic.MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.UI, 3120, "Fenster##Architektur"), 5, 5);
            treeNodeProxy = new utilUIDotNet.Controls.Basic.MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.UI, 4438, "Freies Bauelement"), 6, 6);

            // Top-level order is general, room, free element, roof, wall, with door and window
            // nested under wall; UpdateData re-adds the last four in this same order.
            treeViewSetting.Nodes.Add(treeNodeGeneral);
            treeViewSetting.Nodes.Add(treeNodeSpace);
            treeViewSetting.Nodes.Add(treeNodeProxy);
            treeViewSetting.Nodes.Add(treeNodeRoof);
            treeViewSetting.Nodes.Add(treeNodeWall);
            treeNodeWall.Nodes.Add(treeNodeDoor);
            treeNodeWall.Nodes.Add(treeNodeWindow);

            // Expanding shows door and window under wall, and the dialog starts on the general
            // node.
            treeViewSetting.ExpandAll();
            treeViewSetting.SelectedNode = treeNodeGeneral;

            result = false;

            ShowCentered = true;
        }

        #endregion // Konstruktoren

        #region allgemeine Funktionen

        /// <summary>
        /// Aktualisiert die Anzeige.
        /// </summary>
        public void UpdateData()
        {
            if (loading)
                return;

            // Example: with CodingLevel 1, the room, free element, roof and wall nodes (and door
            // and window with wall) are removed, leaving only the general node; any other value
            // brings them back.
            if (userControlSettingGeneral.SettingValue == 1)
            {
                // The TreeView check makes removal happen only once; calling again while the nodes
                // are already detached does nothing.
                if (treeNodeSpace.TreeView != null)
                {
                    treeNodeSpace.Remove();
                    treeNodeProxy.Remove();
                    treeNodeRoof.Remove();
                    treeNodeWall.Remove();
                }
            }
            else if (treeNodeSpace.TreeView == null)
            {
                // Re-adding happens only when the nodes are detached, so repeated calls never add
                // duplicates.
                treeViewSetting.Nodes.Add(treeNodeSpace);
                treeViewSetting.Nodes.Add(treeNodeProxy);
                treeViewSetting.Nodes.Add(treeNodeRoof);
                treeViewSetting.Nodes.Add(treeNodeWall);
                // Needed again because the re-added wall node would otherwise hide its door and
                // window children.
                treeViewSetting.ExpandAll();
            }       
        }

        /// <summary>
        /// Fügt dem Container ein Benutzerkontrollelement hinzu.
        /// </summary>
        /// <param name="parent">Der übergeordnete Container.</param>
        /// <param name="userControlSettingExportBase">Das Benutzerkontrollelement.</param>
        private void AddUserControl(Control parent, UserControlSettingExportBase userControlSettingExportBase)
        {
            // Hidden until its node is selected in the tree.
            userControlSettingExportBase.Visible = false;
            userControlSettingExportBase.Dock = DockStyle.Fill;
            parent.Controls.Add(userControlSettingExportBase);
        }

        #endregion // allgemeine Funktionen

        #region Eventhandler

        private void treeViewSetting_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Each panel is visible only when its own node is the selected one, so at most one
            // panel shows at a time.
            userControlSettingGeneral.Visible = (e.Node == treeNodeGeneral);
            userControlSettingSpace.Visible = (e.Node == treeNodeSpace);
            userControlSettingProxy.Visible = (e.Node == treeNodeProxy);
            userControlSettingRoof.Visible = (e.Node == treeNodeRoof);
            userControlSettingWall.Visible = (e.Node == treeNodeWall);
            userControlSettingWindow.Visible = (e.Node == treeNodeWindow);
            userControlSettingDoor.Visible = (e.Node == treeNodeDoor);
        }

         private void controlButtonOK_Click(object sender, EventArgs e)
        {
            // Set before Close so a caller reading Result after the dialog ends sees the
            // confirmation.
            result = true;
            Close();
        }

        private void controlButtonCancel_Click(object sender, EventArgs e)
        {
            // Result keeps its false value, telling the caller to discard the settings.
            Close();
        }

        private void FormIfcExportSetting_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FormIfcExportSetting_HandleHelp();
            // Cancelling suppresses the standard context-help mode of the title-bar button, so
            // only the manual opens.
            e.Cancel = true;
        }

        private void FormIfcExportSetting_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            FormIfcExportSetting_HandleHelp();
            // Marking the event handled keeps it from being passed on to parent controls.
            hlpevent.Handled = true;
        }

        /// <summary>
        /// Ruft die Onlinehilfe auf.
        /// </summary>
        private void FormIfcExportSetting_HandleHelp()
        {
            string path;

            // Panels are tested in this fixed order and the first visible one picks the topic; if
            // none is visible, the general IFC export topic is used.
            if (userControlSettingGeneral.Visible)
                path = "INTERFACE_IFC_EX_GEN";
            else if (userControlSettingWall.Visible)
                path = "INTERFACE_IFC_EX_WALL";
            else if (userControlSettingWindow.Visible)
                path = "INTERFACE_IFC_EX_WIN";
            else if (userControlSettingDoor.Visible)
                path = "INTERFACE_IFC_EX_DOOR";
            else if (userControlSettingRoof.Visible)
                path = "INTERFACE_IFC_EX_ROOF";
            else if (userControlSettingSpace.Visible)
                path = "INTERFACE_IFC_EX_ROOM";
            else if (userControlSettingProxy.Visible)
                path = "INTERFACE_IFC_EX_FREE";
            else
                path = "INTERFACE_IFC_EX";

            ManualHelper.CallManualHelp(path);
        }

        /// <summary>
        /// Initialisiert den Dialog.
        /// </summary>
        private void FormIfcExportSetting_Load(object sender, EventArgs e)
        {
            // Applies the tree pruning for a CodingLevel set before the dialog was shown, since
            // the property setter does not call UpdateData.
            UpdateData();
        }

        #endregion
    }
}
