/*
 * Settings dialog for IFC4 import, where a tree on the left picks which of eight settings pages is
 * shown on the right. Most public properties pass straight through to a page. The space, column,
 * beam and wall-clipping create types are kept in fields instead: the Load handler writes them
 * into the pages' options, and UpdateData reads the options back into the fields. Callers set
 * properties before showing the dialog, then read Result and the properties after it closes. While
 * Load writes the pages, a loading flag stops the three Update methods; Load then calls them once
 * itself.
 */
using System;
using CutilDotNet.Helper;
using CutilDotNet.Translation;
using utilUIDotNet.Controls;
using utilUIDotNet.Forms;
using utilUIDotNet.Util;
using utilUIDotNet.UserControls;
using static utilUIDotNet.utilUI;
using utilUIDotNet.Controls.Basic;
using System.Windows.Forms;

namespace arDotNet.Ifc4
{
	public class FormIfc4ImportSetting : FormDialog
	{
		/// <summary>
		/// True only while the Load handler writes the stored codes into the pages. While it is
		/// set, UpdateData, UpdateCodingLevel and UpdatePosition return at once, so calls that
		/// arrive mid-load change neither the fields nor the UI.
		/// </summary>
		private bool loading;

		/// <summary>
		/// Only the OK button sets this to true. Cancel, or closing the form any other way, leaves
		/// it false.
		/// </summary>
		private bool result;

		/// <summary>
		/// Numeric codes, mapped in UpdateData and the Load handler. Spaces use 1 for ignore, 2 for
		/// parametric and 3 for geometric. Columns and beams use 1 for no holes and no CSG, 2 for
		/// no holes and 3 for complete. Wall clipping uses 1 to import clipping planes and 2
		/// otherwise.
		/// </summary>
		private short spaceCreateType;
		private short columnCreateType;
		private short beamCreateType;
		private short wallClippingPlaneType;

		/// <summary>
		/// One page per tree node. All are docked into the right-hand panel, and only the page for
		/// the selected node is visible.
		/// </summary>
		private UserControlSettingImportGeneral userControlSettingGeneral = new UserControlSettingImportGeneral();
		private UserControlSettingImportPosition userControlSettingPosition = new UserControlSettingImportPosition();
		private UserControlSettingImportSpace userControlSettingSpace = new UserControlSettingImportSpace();
		private UserControlSettingImportColumn userControlSettingColumn = new UserControlSettingImportColumn();
		private UserControlSettingImportBeam userControlSettingBeam = new UserControlSettingImportBeam();
		private UserControlSettingImportWall userControlSettingWall = new UserControlSettingImportWall();
		private UserControlSettingImportWindow userControlSettingWindow = new UserControlSettingImportWindow();
		private UserControlSettingImportDoor userControlSettingDoor = new UserControlSettingImportDoor();

		/// <summary>
		/// The door and window nodes are children of the wall node, so removing the wall node takes
		/// all three pages out of the tree.
		/// </summary>
		private TreeNode treeNodeGeneral;
		private TreeNode treeNodePosition;
		private TreeNode treeNodeSpace;
		private TreeNode treeNodeColumn;
		private TreeNode treeNodeBeam;
		private TreeNode treeNodeWall;
		private TreeNode treeNodeDoor;
		private TreeNode treeNodeWindow;

		private System.ComponentModel.IContainer components;
		private global::System.Windows.Forms.Panel panelStatus;
		private global::utilUIDotNet.Controls.ControlButton controlButtonOk;
		private global::utilUIDotNet.Controls.ControlButton controlButtonAbort;
		private global::System.Windows.Forms.ImageList imageListTree;
		private global::System.Windows.Forms.SplitContainer splitContainerSetting;
		private global::utilUIDotNet.Controls.Basic.ControlTreeView treeViewSetting;

		public bool DisableLoadParam
		{
			set { userControlSettingGeneral.DisableLoadParam = value; }
		}

		public short LoadType
		{
			get { return userControlSettingGeneral.LoadType; }
			set { userControlSettingGeneral.LoadType = value; }
		}

		public short CodingLevel
		{
			get { return userControlSettingGeneral.CodingLevel; }
			set { userControlSettingGeneral.CodingLevel = value; }
		}

		public bool CalcGenerate
		{
			get { return userControlSettingGeneral.CalcGenerate; }
			set { userControlSettingGeneral.CalcGenerate = value; }
		}

		public bool ObstatEnabled
		{
			get { return userControlSettingGeneral.ObstatEnabled; }
			set { userControlSettingGeneral.ObstatEnabled = value; }
		}

		public bool ObstatAutoFillOpen
		{
			get { return userControlSettingGeneral.ObstatAutoFillOpen; }
			set { userControlSettingGeneral.ObstatAutoFillOpen = value; }
		}

		public bool UseLoadBearing
		{
			get { return userControlSettingGeneral.UseLoadBearing; }
			set { userControlSettingGeneral.UseLoadBearing = value; }
		}

		public double IfcPosOffsetX
		{
			get { return userControlSettingPosition.OffsetX; }
			set { userControlSettingPosition.OffsetX = value; }
		}

		public double IfcPosOffsetY
		{
			get { return userControlSettingPosition.OffsetY; }
			set { userControlSettingPosition.OffsetY = value; }
		}

		public double IfcPosOffsetZ
		{
			get { return userControlSettingPosition.OffsetZ; }
			set { userControlSettingPosition.OffsetZ = value; }
		}

		/// <summary>
		/// The page keeps site variants 2, 4 and 5 as IfcPosition 2 plus a separate IfcSiteVariant,
		/// and the getter folds them back into one value. Setting 4 stores IfcPosition 2 and
		/// IfcSiteVariant 4, and reading returns 4. Setting 3 stores 3 directly and reads back 3.
		/// </summary>
		public short IfcPosition
		{
			get
			{
				if (userControlSettingPosition.IfcPosition == 2)
				{
					return userControlSettingPosition.IfcSiteVariant;
				}

				return userControlSettingPosition.IfcPosition;
			}
			set
			{
				switch (value)
				{
					case 2:
					case 4:
					case 5:
						userControlSettingPosition.IfcPosition = 2;
						userControlSettingPosition.IfcSiteVariant = value;
						break;
					default:
						userControlSettingPosition.IfcPosition = value;
						break;
				}
			}
		}

		public short ElitePosition
		{
			get { return userControlSettingPosition.ElitePosition; }
			set { userControlSettingPosition.ElitePosition = value; }
		}

		/// <summary>
		/// This returns the field, which matches the page's options only after UpdateData has run.
		/// </summary>
		public short SpaceCreateType
		{
			get { return spaceCreateType; }
			set { spaceCreateType = value; }
		}

		public short ColumnCreateType
		{
			get { return columnCreateType; }
			set { columnCreateType = value; }
		}

		public short BeamCreateType
		{
			get { return beamCreateType; }
			set { beamCreateType = value; }
		}

		public short WallConnectType
		{
			get { return userControlSettingWall.ConnectType; }
			set { userControlSettingWall.ConnectType = value; }
		}

		public bool ConnectWallsOfVaryingHeights
		{
			get { return userControlSettingWall.ConnectWallsOfVaryingHeights; }
			set { userControlSettingWall.ConnectWallsOfVaryingHeights = value; }
		}

		public bool ConnectRoundWalls
		{
			get { return userControlSettingWall.ConnectRoundWalls; }
			set { userControlSettingWall.ConnectRoundWalls = value; }
		}

		public short WallClippingPlaneType
		{
			get { return wallClippingPlaneType; }
			set { wallClippingPlaneType = value; }
		}

		public short DoorCreateType
		{
			get { return userControlSettingDoor.CreateType; }
			set { userControlSettingDoor.CreateType = value; }
		}

		public short WindowCreateType
		{
			get { return userControlSettingWindow.CreateType; }
			set { userControlSettingWindow.CreateType = value; }
		}

		public bool Result
		{
			get { return result; }
		}

		public FormIfc4ImportSetting()
			: base(false)
		{
			InitializeComponent();
			this.loading = false;

			// Tree icons are 20 pixels, scaled for the current DPI.
			int dpiSizeIconSmall = DpiScale.ScaledValue(20);

			ResourceImageList resourceImageList = utilUIDotNet.utilUI.ResourceImageList;

			int indexSetting = resourceImageList.AddResource("gear_wheel_", dpiSizeIconSmall, Colors.TransparencyImage);
			int indexHouse = resourceImageList.AddResource("witoolselect_", dpiSizeIconSmall, Colors.TransparencyImage);
			int indexSpace = resourceImageList.AddResource("room_", dpiSizeIconSmall, Colors.TransparencyImage);
			int indexColumn = resourceImageList.AddResource("column_", dpiSizeIconSmall, Colors.TransparencyImage);
			int indexBeam = resourceImageList.AddResource("grider_", dpiSizeIconSmall, Colors.TransparencyImage);
			int indexWall = resourceImageList.AddResource("wall_", dpiSizeIconSmall, Colors.TransparencyImage);
			int indexDoor = resourceImageList.AddResource("door_", dpiSizeIconSmall, Colors.TransparencyImage);
			int indexWindow = resourceImageList.AddResource("window_", dpiSizeIconSmall, Colors.TransparencyImage);

			// The designer-loaded images are replaced here. The order of the Add calls sets the
			// indices the tree nodes use: 0 settings, 1 space, 2 column, 3 beam, 4 wall, 5 door, 6
			// window, 7 house. The house icon is added last, so the position node uses index 7.
			imageListTree.Images.Clear();
			imageListTree.ImageSize = new System.Drawing.Size(dpiSizeIconSmall, dpiSizeIconSmall);
			imageListTree.Images.Add(resourceImageList[indexSetting]);
			imageListTree.Images.Add(resourceImageList[indexSpace]);
			imageListTree.Images.Add(resourceImageList[indexColumn]);
			imageListTree.Images.Add(resourceImageList[indexBeam]);
			imageListTree.Images.Add(resourceImageList[indexWall]);
			imageListTree.Images.Add(resourceImageList[indexDoor]);
			imageListTree.Images.Add(resourceImageList[indexWindow]);
			imageListTree.Images.Add(resourceImageList[indexHouse]);

			// Each page starts hidden and fill-docked in the same panel, so only the one made
			// visible by the AfterSelect handler shows.
			this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingGeneral);
			this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingPosition);
			this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingSpace);
			this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingColumn);
			this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingBeam);
			this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingWall);
			this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingWindow);
			this.AddUserControl(this.splitContainerSetting.Panel2, this.userControlSettingDoor);

			// The second and third arguments are the normal and selected image indices into
			// imageListTree, as filled above.
			this.treeNodeGeneral = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.AR, 2931, "Allgemein"), 0, 0);
			this.treeNodePosition = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.CAD, 12617, "Bezugssystem"), 7, 7);
			this.treeNodeSpace = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.AR, 2664, "Raum"), 1, 1);
			this.treeNodeColumn = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.AR, 2797, "Stütze"), 2, 2);
			this.treeNodeBeam = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.AR, 617, "Träger"), 3, 3);
			this.treeNodeWall = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.AR, 161, "Wand"), 4, 4);
			this.treeNodeDoor = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.AR, 791, "Tür"), 5, 5);
			this.treeNodeWindow = new MultiSelTreeNode(TrtMsg.Get(TrtMsg.Group.AR, 3120, "Fenster##Architektur"), 6, 6);

			this.treeViewSetting.Nodes.Add(this.treeNodeGeneral);
			this.treeViewSetting.Nodes.Add(this.treeNodePosition);
			this.treeViewSetting.Nodes.Add(this.treeNodeSpace);
			this.treeViewSetting.Nodes.Add(this.treeNodeColumn);
			this.treeViewSetting.Nodes.Add(this.treeNodeBeam);
			this.treeViewSetting.Nodes.Add(this.treeNodeWall);
			this.treeNodeWall.Nodes.Add(this.treeNodeDoor);
			this.treeNodeWall.Nodes.Add(this.treeNodeWindow);

			this.treeViewSetting.ExpandAll();
			// This makes General the starting selection. The AfterSelect handler turns visibility
			// on only for the page of the selected node.
			this.treeViewSetting.SelectedNode = this.treeNodeGeneral;

			this.result = false;
			this.ShowCentered = true;
		}

		public void UpdateData()
		{
			if (!this.loading)
			{
				// A flag that comes first wins over the ones after it. For spaces, parametric
				// gives 2 even if geometric is also set, and neither flag gives 1. For columns and
				// beams, any state that is neither no-holes-no-CSG nor no-holes gives 3.
				this.spaceCreateType = (short)(this.userControlSettingSpace.ParametricSpaces ? 2 : (this.userControlSettingSpace.GeometricSpaces ? 3 : 1));
				this.columnCreateType = (short)(this.userControlSettingColumn.NoHolesNoCSG ? 1 : (this.userControlSettingColumn.NoHoles ? 2 : 3));
				this.beamCreateType = (short)(this.userControlSettingBeam.NoHolesNoCSG ? 1 : (this.userControlSettingBeam.NoHoles ? 2 : 3));
				this.wallClippingPlaneType = (short)(this.userControlSettingWall.ImportClippingPlane ? 1 : 2);
			}
		}

		public void UpdateCodingLevel()
		{
			if (!this.loading)
			{
				// At coding level 2, the wall, door and window pages leave the tree, spaces are
				// forced to ignore, and the parametric option is disabled. The TreeView checks
				// stop a second Remove or a second Add when this runs more than once.
				if (this.CodingLevel == 2)
				{
					if (this.treeNodeWall.TreeView != null)
					{
						this.treeNodeWall.Remove();
					}
					this.userControlSettingSpace.IgnoreSpaces = true;
					this.userControlSettingSpace.EnableUserControlRadioButtonParamSpaces(false);
				}
				else
				{
					if (this.treeNodeWall.TreeView == null)
					{
						// The wall node was the last root node, so appending it puts it back after
						// Beam, where the constructor placed it. Its door and window children come
						// back with it.
						this.treeViewSetting.Nodes.Add(this.treeNodeWall);
						this.treeViewSetting.ExpandAll();
						// Leaving coding level 2 resets the space mode to parametric, not to the
						// value held before. At any other level the chosen space mode stays.
						this.userControlSettingSpace.ParametricSpaces = true;
					}
					this.userControlSettingSpace.EnableUserControlRadioButtonParamSpaces(true);
				}
			}
		}

		public void UpdatePosition()
		{
			if (!this.loading)
			{
				if (this.LoadType == 1)
				{
					// Load type 1 always zeroes all three offsets, whatever the user entered.
					this.IfcPosOffsetX = this.IfcPosOffsetY = this.IfcPosOffsetZ = 0;
				}

				// These checks read the page's raw IfcPosition, not the folded property. Setting
				// the property to 5 stores 2 on the page, which shows the site-variant UI and
				// hides the offsets. The offsets can be edited only at position 3.
				this.userControlSettingPosition.VisibleSiteVariantUI(this.userControlSettingPosition.IfcPosition == 2);
				this.userControlSettingPosition.VisibleOffsetUI(this.userControlSettingPosition.IfcPosition != 2);
				this.userControlSettingPosition.EnableOffsetUI(this.userControlSettingPosition.IfcPosition == 3);

				// The elite position can be edited only when the load type is 2.
				this.userControlSettingPosition.EnableElitePositionUI(this.LoadType == 2);
			}
		}

		public void EnableCalcGenerateUI(bool flag)
		{
			this.userControlSettingGeneral.EnableCalcGenerateUI(flag);
		}

		public void EnableObstatUI(bool flag)
		{
			this.userControlSettingGeneral.EnableObstatUI(flag);
		}

		private void AddUserControl(Control parent, UserControlSettingImportBase userControlSettingImportBase)
		{
			// Pages start hidden so that none shows until a tree node is selected.
			userControlSettingImportBase.Visible = false;
			userControlSettingImportBase.Dock = DockStyle.Fill;

			parent.Controls.Add(userControlSettingImportBase);
		}

		private void treeViewSetting_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Node comparison is by reference. A node outside the eight fields, or no node, hides
			// every page.
			this.userControlSettingGeneral.Visible = (e.Node == this.treeNodeGeneral);
			this.userControlSettingPosition.Visible = (e.Node == this.treeNodePosition);
			this.userControlSettingSpace.Visible = (e.Node == this.treeNodeSpace);
			this.userControlSettingColumn.Visible = (e.Node == this.treeNodeColumn);
			this.userControlSettingBeam.Visible = (e.Node == this.treeNodeBeam);
			this.userControlSettingWall.Visible = (e.Node == this.treeNodeWall);
			this.userControlSettingWindow.Visible = (e.Node == this.treeNodeWindow);
			this.userControlSettingDoor.Visible = (e.Node == this.treeNodeDoor);
		}

		private void controlButtonOK_Click(object sender, EventArgs e)
		{
			this.result = true;
			this.Close();
		}

		private void controlButtonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void FormIfc4ImportSetting_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.FormIfc4ImportSetting_HandleHelp();
			// Cancelling stops the form from entering its default click-for-help mode, so the
			// manual opens at once instead.
			e.Cancel = true;
		}

		private void FormIfc4ImportSetting_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			this.FormIfc4ImportSetting_HandleHelp();
			// Marking the request handled stops it from reaching parent controls.
			hlpevent.Handled = true;
		}

		private void FormIfc4ImportSetting_HandleHelp()
		{
			string helpKey;
			// The help topic follows the visible page. If no page is visible, the general IFC4
			// import topic is used.
			if (this.userControlSettingGeneral.Visible)
			{
				helpKey = "INTERFACE_IFC4_IM_GEN";
			}
			else if (this.userControlSettingPosition.Visible)
			{
				helpKey = "INTERFACE_IFC4_IM_POS";
			}
			else if (this.userControlSettingColumn.Visible)
			{
				helpKey = "INTERFACE_IFC4_IM_COL";
			}
			else if (this.userControlSettingBeam.Visible)
			{
				helpKey = "INTERFACE_IFC4_IM_BEAM";
			}
			else if (this.userControlSettingWall.Visible)
			{
				helpKey = "INTERFACE_IFC4_IM_WALL";
			}
			else if (this.userControlSettingWindow.Visible)
			{
				helpKey = "INTERFACE_IFC4_IM_WIN";
			}
			else if (this.userControlSettingDoor.Visible)
			{
				helpKey = "INTERFACE_IFC4_IM_DOOR";
			}
			else if (this.userControlSettingSpace.Visible)
			{
				helpKey = "INTERFACE_IFC4_IM_ROOM";
			}
			else
			{
				helpKey = "INTERFACE_IFC4_IM";
			}

			ManualHelper.CallManualHelp(helpKey);
		}

		private void FormIfcImportSetting_Load(object sender, EventArgs e)
		{
			this.loading = true;

			// Each code turns on at most one option of its group. A code outside 1 to 3, such as
			// 0, leaves every option of that group false.
			this.userControlSettingSpace.ParametricSpaces = (this.spaceCreateType == 2);
			this.userControlSettingSpace.GeometricSpaces = (this.spaceCreateType == 3);
			this.userControlSettingSpace.IgnoreSpaces = (this.spaceCreateType == 1);

			this.userControlSettingColumn.NoHolesNoCSG = (this.columnCreateType == 1);
			this.userControlSettingColumn.NoHoles = (this.columnCreateType == 2);
			this.userControlSettingColumn.Complete = (this.ColumnCreateType == 3);

			this.userControlSettingBeam.NoHolesNoCSG = (this.beamCreateType == 1);
			this.userControlSettingBeam.NoHoles = (this.beamCreateType == 2);
			this.userControlSettingBeam.Complete = (this.beamCreateType == 3);

			this.userControlSettingWall.ImportClippingPlane = (this.wallClippingPlaneType == 1);

			this.loading = false;
			
			// These run only after loading is cleared, otherwise they would return at once.
			// UpdateData runs last so the fields pick up any option that UpdateCodingLevel
			// changed, such as forcing spaces to ignore at level 2.
			this.UpdatePosition();
			this.UpdateCodingLevel();
			this.UpdateData();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the tree, split container and OK and Cancel buttons, and wires
		/// their events. The constructor later replaces the image list contents set here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIfc4ImportSetting));
			this.imageListTree = new System.Windows.Forms.ImageList(this.components);
			this.panelStatus = new System.Windows.Forms.Panel();
			this.controlButtonAbort = new utilUIDotNet.Controls.ControlButton();
			this.controlButtonOk = new utilUIDotNet.Controls.ControlButton();
			this.splitContainerSetting = new System.Windows.Forms.SplitContainer();
			this.treeViewSetting = new utilUIDotNet.Controls.Basic.ControlTreeView();
			this.panelStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerSetting)).BeginInit();
			this.splitContainerSetting.Panel1.SuspendLayout();
			this.splitContainerSetting.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageListTree
			// 
			this.imageListTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTree.ImageStream")));
			this.imageListTree.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListTree.Images.SetKeyName(0, "SettingsHS.png");
			this.imageListTree.Images.SetKeyName(1, "RoomHS.png");
			this.imageListTree.Images.SetKeyName(2, "ColumnHS.png");
			this.imageListTree.Images.SetKeyName(3, "BeamHS.png");
			this.imageListTree.Images.SetKeyName(4, "WallHS.png");
			this.imageListTree.Images.SetKeyName(5, "DoorHS.png");
			this.imageListTree.Images.SetKeyName(6, "WindowHS.png");
			this.imageListTree.Images.SetKeyName(7, "SiteHS.png");
			// 
			// panelStatus
			// 
			this.panelStatus.Controls.Add(this.controlButtonAbort);
			this.panelStatus.Controls.Add(this.controlButtonOk);
			this.panelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelStatus.Location = new System.Drawing.Point(0, 254);
			this.panelStatus.Name = "panelStatus";
			this.panelStatus.Size = new System.Drawing.Size(552, 41);
			this.panelStatus.TabIndex = 2;
			// 
			// controlButtonAbort
			// 
			this.controlButtonAbort.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.controlButtonAbort.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.controlButtonAbort.Image = null;
			this.controlButtonAbort.Label = "AR#16#Abbrechen";
			this.controlButtonAbort.Location = new System.Drawing.Point(419, 5);
			this.controlButtonAbort.Name = "controlButtonAbort";
			this.controlButtonAbort.Size = new System.Drawing.Size(129, 30);
			this.controlButtonAbort.TabIndex = 1;
			this.controlButtonAbort.Text = "AR#16#Abbrechen";
			this.controlButtonAbort.TooltipText = "";
			this.controlButtonAbort.Click += new System.EventHandler(this.controlButtonCancel_Click);
			// 
			// controlButtonOk
			// 
			this.controlButtonOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.controlButtonOk.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.controlButtonOk.Image = null;
			this.controlButtonOk.Label = "AR#72#OK";
			this.controlButtonOk.Location = new System.Drawing.Point(282, 5);
			this.controlButtonOk.Name = "controlButtonOk";
			this.controlButtonOk.Size = new System.Drawing.Size(129, 30);
			this.controlButtonOk.TabIndex = 0;
			this.controlButtonOk.Text = "AR#72#OK";
			this.controlButtonOk.TooltipText = "";
			this.controlButtonOk.Click += new System.EventHandler(this.controlButtonOK_Click);
			// 
			// splitContainerSetting
			// 
			this.splitContainerSetting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerSetting.IsSplitterFixed = true;
			this.splitContainerSetting.Location = new System.Drawing.Point(0, 0);
			this.splitContainerSetting.Name = "splitContainerSetting";
			// 
			// splitContainerSetting.Panel1
			// 
			this.splitContainerSetting.Panel1.Controls.Add(this.treeViewSetting);
			this.splitContainerSetting.Size = new System.Drawing.Size(552, 254);
			this.splitContainerSetting.SplitterDistance = 190;
			this.splitContainerSetting.SplitterWidth = 5;
			this.splitContainerSetting.TabIndex = 1;
			// 
			// treeViewSetting
			// 
			this.treeViewSetting.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewSetting.HideSelection = false;
			this.treeViewSetting.ImageIndex = 0;
			this.treeViewSetting.ImageList = this.imageListTree;
			this.treeViewSetting.Location = new System.Drawing.Point(0, 0);
			this.treeViewSetting.Name = "treeViewSetting";
			this.treeViewSetting.SelectedImageIndex = 0;
			this.treeViewSetting.Size = new System.Drawing.Size(190, 254);
			this.treeViewSetting.TabIndex = 0;
			this.treeViewSetting.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSetting_AfterSelect);
			// 
			// FormIfc4ImportSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(552, 295);
			this.Controls.Add(this.splitContainerSetting);
			this.Controls.Add(this.panelStatus);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormIfc4ImportSetting_HelpButtonClicked);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormIfc4ImportSetting_HelpRequested);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormIfc4ImportSetting";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "CAD#2159#Einstellungen";
			this.Load += new System.EventHandler(this.FormIfcImportSetting_Load);
			this.panelStatus.ResumeLayout(false);
			this.splitContainerSetting.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerSetting)).EndInit();
			this.splitContainerSetting.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
