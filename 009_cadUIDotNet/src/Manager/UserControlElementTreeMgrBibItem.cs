/*
 * A tree item control with a horizontal split: a file list view on top and a folder tree below.
 * UpdateControl copies state from UserControlElementTreeMgrBibItemData. In root-path mode it
 * enables the tree, adds PathNodes as root nodes and selects RootPath. Otherwise it loads the LRU
 * files into the list and disables the tree. Events from the tree write the chosen folder back
 * into ItemData.RootPath. Path-node add and remove, file clicks, tooltips and file validation are
 * passed upward through Callback, using the nested argument classes tagged with
 * ItemData.ParentElement.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using utilUIDotNet;
using utilUIDotNet.Controls;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.UserControls;
using utilUIDotNet.UserControls.Basic;
using CutilDotNet.Util;
using System.ComponentModel;
using DpiScale = utilUIDotNet.utilUI.DpiScale;

namespace cadUIDotNet.Manager
{
    [ToolboxItem(false)]
    public class UserControlElementTreeMgrBibItem : UserControlElementTreeItem
    {
        /// <summary>
        /// Location of the last mouse press in the file list; it is recorded on every press,
        /// whether or not an item was hit.
        /// </summary>
        Point mouseDownPos;
        /// <summary>
        /// Client height of the splitter at the last size-changed-on-click event. It stays 0 until
        /// the first such event, and that skips the rescaling step in
        /// controlFolderView1_OnSizeChangedOnClick.
        /// </summary>
        double controlHeight;
        private IContainer components;
        private ControlFileListView controlFileListView;
        private SplitContainer splitContainer;
        private UserControlFolderView userControlFolderView;

        public UserControlElementTreeMgrBibItem()
        {
            // Scaling must run after InitializeComponent, because the designer assigns the
            // unscaled values (thumbnail 80, tile 80x80, spacing 5x25) that are replaced here.
            InitializeComponent();

            // DPI Scale
            controlFileListView.ThumbNailSize = DpiScale.ScaledValue(controlFileListView.ThumbNailSize);
            controlFileListView.TileSize = DpiScale.ScaledSize(controlFileListView.TileSize);
            controlFileListView.Spacing = DpiScale.ScaledSize(controlFileListView.Spacing);

            // sub event procedure
            controlFileListView.OnSetToolTipText += new ControlFileListView.ToolTipChangedEventHandler(this.controlFileListView1_OnSetToolTipText);
            // The list asks this handler whether each file is valid, and the answer comes from
            // whatever receives the Callback.
            controlFileListView.OnValidateFile += new ControlFileListView.ValidateFileEventHandler(this.controlFileListView1_OnValidateFile);

            object image = utilUI.ResourceImageList;
            Size size = DpiScale.ScaledSize(utilUI.ToolButtonSize);
        }

        //---------------------------------------------------------------------------
        #region ItemData

        public UserControlElementTreeMgrBibItemData ItemData
        {
            get
            {
                // A direct cast, so it throws InvalidCastException if the base item data is some
                // other type, and it yields null when there is no data.
                return (UserControlElementTreeMgrBibItemData)base.ItemData;
            }
        }

        /// <summary>
        /// Private overload that does the real work; it is reached only from the protected
        /// UpdateControl once the data type has been checked.
        /// </summary>
        void UpdateControl(UserControlElementTreeMgrBibItemData itemData, bool sizeChanged)
        {

            // With no data, or no folder view, the control is left as it is.
            if (itemData == null || userControlFolderView == null)
                return;

            // size
            this.splitContainer.Panel2MinSize = userControlFolderView.MinimumSize.Height; //控制文件夹位置不超过底部

            if (itemData.ShowFilesFromRootPath)
            {
                userControlFolderView.Enabled = true;

                // Every stored path node is added as a root on each update, in list order.
                for (int i = 0; i < itemData.PathNodes.Count; i++)
                {
                    userControlFolderView.AddRootNode(itemData.PathNodes[i]);
                }

                // The list and the tree selection are only reset when the list shows a different
                // folder, so repeated updates for the same RootPath do not reload the list. The
                // filter is assigned before the new folder name.
                if (controlFileListView.FolderName != itemData.RootPath)
                {
                    controlFileListView.FileFilter = itemData.FileFilter;
                    userControlFolderView.SelectPath(itemData.RootPath, true);

                    controlFileListView.FolderName = itemData.RootPath;
                }
            }
            else
            {
                controlFileListView.FolderName = "";   //controlFileListView.LoadItems需要設空以解決綁定事件的問題
                controlFileListView.LoadItems(itemData.LRUFiles);
                userControlFolderView.Enabled = false;
            }
        }

        /// <summary>
        /// The base update runs first. Data of any other type gets only the base behaviour.
        /// </summary>
        protected override void UpdateControl(UpdateControlArgs args)
        {
            base.UpdateControl(args);
            if (args.ItemData != null && args.ItemData is UserControlElementTreeMgrBibItemData)
            {
                UpdateControl((UserControlElementTreeMgrBibItemData)args.ItemData, args.SizeChanged);
            }
        }
        #endregion

        //---------------------------------------------------------------------------
        #region override
        /// <summary>
        ///  相當於OnTimer的事件
        /// </summary>
        protected override void OnIdle()
        {
            // The file list gets its idle processing before the base class does its own.
            controlFileListView.OnIdle();
            base.OnIdle();
        }
        #endregion

        #region UserControlElementTreeMgrBibItem Event

        //上方檔案文件夾檢視器選的文件的狀態改變
        private void controlFolderView1_SelectedFolderChanged(object sender, SelectedFolderChangedEventArgs e)
        {
            // Writing RootPath raises ItemData.ValueChanged unless DisableValueChangedEvent is
            // set, so selecting a folder in the tree updates the stored data as well as the list.
            controlFileListView.FolderName = e.Path;
            ItemData.RootPath = e.Path;     //改资料
        }

        //上方檔案文件夾檢視器選的文件內容改變
        private void controlFolderView1_FolderContentChanged(object sender, FolderContentChangedEventArgs e)
        {
            // Changes in folders that are not currently shown are ignored; only the displayed
            // folder is reloaded.
            if (e.Path == controlFileListView.FolderName)
            {
                controlFileListView.ReLoadItems();
            }
        }

        private void controlFolderView1_AddPathNode(object sender, utilUIDotNet.Controls.Basic.AddPathNodeEventArgs e)
        {
            // Inside this class the unqualified AddPathNodeEventArgs is the nested class, not the
            // library type of the parameter. The path is re-sent upward, tagged with the owning
            // element.
            AddPathNodeEventArgs args1 = new AddPathNodeEventArgs(ItemData.ParentElement, e.Path);
            this.Callback(args1);
        }
        private void controlFolderView1_RemovePathNode(object sender, utilUIDotNet.Controls.Basic.RemovePathNodeEventArgs e)
        {
            this.Callback(new RemovePathNodeEventArgs(ItemData.ParentElement, e.Path));
        }

        //FileListView鼠标按下 通知所选文件
        private void controlFileListView1_MouseDown(object sender, MouseEventArgs e)
        {
            // A click on empty space hits no item, so nothing is reported. fileName is null when
            // the item's Tag is not a string.
            ListViewHitTestInfo hitInfo = controlFileListView.HitTest(e.Location); //点击位置
            if (hitInfo.Item != null && ItemData != null && ItemData.ParentElement != null)
            {
                string fileName = hitInfo.Item.Tag as string;
                FileListSelectionChangedEventArgs args = new FileListSelectionChangedEventArgs(ItemData.ParentElement, fileName);
                this.Callback(args);
            }
            mouseDownPos = e.Location;
        }
        private void controlFileListView1_MouseMove(object sender, MouseEventArgs e)
        {
        }
        #endregion

        //按钮点击导航到指定文件夹
        public void NavigateToRootPath()
        {
            // Not in root mode with at least one LRU file: the folder of the first LRU file is
            // used. For example, "D:\\work\\part.x" cuts at the last backslash to "D:\\work", and
            // the item switches to root mode, which raises ValueChanged. In root mode, or with an
            // empty LRU list, RootPath is used as it stands.
            string rootPath = ItemData.RootPath;
            if (!ItemData.ShowFilesFromRootPath && ItemData.LRUFiles.Count > 0)
            {
                rootPath = ItemData.LRUFiles[0];

                int index = rootPath.LastIndexOf("\\"); //// \\代表\ 以斜杠為分割
                // An LRU entry without a backslash has no folder part, so navigation is abandoned
                // and the mode is left unchanged.
                if (index == -1)
                    return;

                rootPath = rootPath.Substring(0, index);
                ItemData.ShowFilesFromRootPath = true;
            }

            userControlFolderView.SelectPath(rootPath, true);
        }
        void ButtonNavigate_Click(object sender, EventArgs e)
        {
            NavigateToRootPath();
        }
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // F5 pressed in the folder tree re-navigates to the root folder, the same as the
            // navigate button.
            if (e.KeyData == Keys.F5)
            {
                NavigateToRootPath();
            }
        }

        //滑鼠懸浮在文件上，會顯示文件路徑
        void controlFileListView1_OnSetToolTipText(ControlFileListView item, string file, out string text)
        {
            // The tooltip stays empty unless a receiver sets Handled and leaves a non-empty Text.
            // Text is pre-filled with the file path, so a receiver can simply accept it.
            FileToolTipEventArgs args = new FileToolTipEventArgs(ItemData.ParentElement);
            text = "";
            args.Text = file;
            Callback(args);
            if (args.Handled && args.Text != null && args.Text.Length > 0)
            {
                text = args.Text;
            }
        }

        void controlFileListView1_OnValidateFile(string file, out bool isValid)
        {
            ValidateFileEventArgs args = new ValidateFileEventArgs(ItemData.ParentElement, file);
            Callback(args);
            // IsValid starts as true, so a file counts as valid when no receiver changes the flag.
            isValid = args.IsValid;
        }

        //文件窗最大化时上方路径和系统文件文件夹窗口的size
        private void controlFolderView1_OnSizeChangedOnClick(object sender, UserControlFolderView.SizeChangedOnClickEventArgs e)
        {
            // The requested height is rescaled only when it reaches the current splitter height
            // and an earlier height is known. Example: previous 500, current 400, requested 500
            // gives 500*400/500 = 400, so SplitterDistance becomes 0. A request of 150 at height
            // 400 gives a SplitterDistance of 250.
            int height = e.ChangedSize.Height; //changed size enlarged by 'maximize'
            if (height >= this.splitContainer.ClientRectangle.Height && controlHeight > 0)
            {
                height = (int)(height * ((double)(this.splitContainer.ClientRectangle.Height - 0) / (double)controlHeight));
            }
            // Stored after use, so the next event scales against this event's height.
            controlHeight = (double)this.splitContainer.ClientRectangle.Height;
            this.splitContainer.SplitterDistance = (int)(this.splitContainer.ClientRectangle.Height - height);
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The folder tree starts disabled; only UpdateControl in root-path mode enables it. All
        /// handlers of the list and tree events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            controlFileListView = new ControlFileListView();
            splitContainer = new SplitContainer();
            userControlFolderView = new UserControlFolderView();
            ((ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            SuspendLayout();
            // 
            // controlFileListView
            // 
            controlFileListView.CanLoad = true;
            controlFileListView.Dock = DockStyle.Fill;
            controlFileListView.FileFilter = "";
            controlFileListView.FolderName = "C:\\Program Files (x86)\\Microsoft Visual Studio 8\\Common7\\IDE";
            controlFileListView.Font = new Font("Segoe UI", 9F);
            controlFileListView.Location = new Point(0, 0);
            controlFileListView.Margin = new Padding(1);
            controlFileListView.MultiSelect = false;
            controlFileListView.Name = "controlFileListView";
            controlFileListView.ShowItemToolTips = true;
            controlFileListView.Size = new Size(302, 229);
            controlFileListView.Spacing = new Size(5, 25);
            controlFileListView.TabIndex = 0;
            controlFileListView.Text = "ControlFileListView";
            controlFileListView.ThumbNailSize = 80;
            controlFileListView.TileSize = new Size(80, 80);
            controlFileListView.UseCompatibleStateImageBehavior = false;
            controlFileListView.MouseDown += new MouseEventHandler(controlFileListView1_MouseDown);
            controlFileListView.MouseMove += new MouseEventHandler(controlFileListView1_MouseMove);
            // 
            // splitContainer
            // 
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.Location = new Point(0, 28);
            splitContainer.Name = "splitContainer";
            splitContainer.Orientation = Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            splitContainer.Panel1.Controls.Add(controlFileListView);
            // 
            // splitContainer.Panel2
            // 
            splitContainer.Panel2.Controls.Add(userControlFolderView);
            splitContainer.Panel2MinSize = 0;
            splitContainer.Size = new Size(302, 463);
            splitContainer.SplitterDistance = 229;
            splitContainer.TabIndex = 1;
            // 
            // userControlFolderView
            // 
            userControlFolderView.AllowDrop = true;
            userControlFolderView.Dock = DockStyle.Fill;
            userControlFolderView.Enabled = false;
            userControlFolderView.Font = new Font("Segoe UI", 9F);
            userControlFolderView.HideSelection = false;
            userControlFolderView.Location = new Point(0, 0);
            userControlFolderView.Margin = new Padding(5, 4, 5, 4);
            userControlFolderView.Name = "userControlFolderView";
            userControlFolderView.Size = new Size(302, 230);
            userControlFolderView.Sorted = true;
            userControlFolderView.TabIndex = 0;
            userControlFolderView.SelectedFolderChanged += new UserControlFolderView.SelectedFolderChangedEventHandler(controlFolderView1_SelectedFolderChanged);
            userControlFolderView.FolderContentChanged += new UserControlFolderView.FolderContentChangedEventHandler(controlFolderView1_FolderContentChanged);
            userControlFolderView.OnAddPathNode += new UserControlFolderView.AddPathNodeEventHandler(controlFolderView1_AddPathNode);
            userControlFolderView.OnRemovePathNode += new UserControlFolderView.RemovePathNodeEventHandler(controlFolderView1_RemovePathNode);
            userControlFolderView.OnSizeChangedOnClick += new UserControlFolderView.SizeChangedOnClickEventHandler(controlFolderView1_OnSizeChangedOnClick);
            userControlFolderView.KeyDown += new KeyEventHandler(OnKeyDown);
            // 
            // UserControlElementTreeMgrBibItem
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitContainer);
            Margin = new Padding(7, 6, 7, 6);
            Name = "UserControlElementTreeMgrBibItem";
            Size = new Size(302, 491);
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion

        #region 子事件类

        //用在controlFileListView1_OnSetToolTipText方法
        public class FileToolTipEventArgs : ElementCallbackArgs
        {
            /// <summary>
            /// Starts empty; the item puts the file path here before Callback and reads the
            /// receiver's reply back afterwards.
            /// </summary>
            string text;
            public string Text
            {
                get { return text; }
                set { text = value; }
            }
            public FileToolTipEventArgs(UserControlElement element)
              : base(element)
            {
                this.text = "";
            }
        }

        public class ValidateFileEventArgs : ElementCallbackArgs
        {
            /// <summary>
            /// The file name is fixed at construction and only IsValid can be changed by the
            /// receiver.
            /// </summary>
            string fileName;
            bool isValid;
            public string FileName
            {
                get { return fileName; }
            }
            public bool IsValid
            {
                get { return isValid; }
                set { isValid = value; }
            }
            public ValidateFileEventArgs(UserControlElement element, string file)
              : base(element)
            {
                fileName = file; isValid = true;
            }
        }

        public class AddPathNodeEventArgs : UserControlElementItem.ItemEventArgs
        {
            /// <summary>
            /// Path added in the folder tree, forwarded upward from controlFolderView1_AddPathNode.
            /// </summary>
            string path;
            public string Path
            {
                get { return path; }
            }
            public AddPathNodeEventArgs(UserControlElement element, string path)
              : base(element, 0, 0)
            {
                this.path = path;
            }
        }
        public class RemovePathNodeEventArgs :
          UserControlElementItem.ItemEventArgs
        {
            /// <summary>
            /// Path removed in the folder tree, forwarded upward from
            /// controlFolderView1_RemovePathNode.
            /// </summary>
            string path;
            public string Path
            {
                get { return path; }
            }
            public RemovePathNodeEventArgs(UserControlElement element, string path)
              : base(element, 0, 0)
            {
                this.path = path;
            }
        }
        public class FileListDoubleClickEventArgs :
          UserControlElementItem.ItemEventArgs
        {
            /// <summary>
            /// Carries both the file name and the original mouse arguments, so a receiver can check
            /// the button or the position.
            /// </summary>
            MouseEventArgs mouseEventArgs;
            string fileName;
            public MouseEventArgs MouseEventArgs
            {
                get { return mouseEventArgs; }
            }
            public string FileName
            {
                get { return fileName; }
            }
            public FileListDoubleClickEventArgs(UserControlElement element, string fileName, MouseEventArgs mouseEventArgs)
              : base(element, 0, 0)
            {
                this.fileName = fileName;
                this.mouseEventArgs = mouseEventArgs;
            }
        }
        public class FileListSelectionChangedEventArgs :
          UserControlElementItem.ItemEventArgs
        {
            /// <summary>
            /// Raised on a mouse press that hits a list item, with the file name taken from the
            /// item's Tag.
            /// </summary>
            string fileName;
            public string FileName
            {
                get { return fileName; }
            }
            public FileListSelectionChangedEventArgs(UserControlElement element, string fileName)
              : base(element, 0, 0)
            {
                this.fileName = fileName;
            }
        }
        public class FileListDragStartEventArgs :
          UserControlElementItem.DragStartEventArgs
        {
            /// <summary>
            /// Protected so that derived argument types can set the file name.
            /// </summary>
            protected string fileName;
            public string FileName
            {
                get { return fileName; }
            }
            public FileListDragStartEventArgs(UserControlElement element, string name)
              : base(element)
            { this.fileName = name; }
        }

        #endregion
    }
}
