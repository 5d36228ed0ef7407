using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CutilDotNet.Translation;
using utilUIDotNet.Controls.Basic;

namespace utilUIDotNet.Controls.Basic
{
    /// <summary>A folder with a path: chosen, changed on disk, added or removed as a root.</summary>
    public class FolderPathEventArgs : EventArgs
    {
        public FolderPathEventArgs(string path)
        {
            Path = path;
        }

        public string Path { get; }
    }

    public class SelectedFolderChangedEventArgs : FolderPathEventArgs
    {
        public SelectedFolderChangedEventArgs(string path) : base(path)
        {
        }
    }

    public class FolderContentChangedEventArgs : FolderPathEventArgs
    {
        public FolderContentChangedEventArgs(string path) : base(path)
        {
        }
    }

    public class AddPathNodeEventArgs : FolderPathEventArgs
    {
        public AddPathNodeEventArgs(string path) : base(path)
        {
        }
    }

    public class RemovePathNodeEventArgs : FolderPathEventArgs
    {
        public RemovePathNodeEventArgs(string path) : base(path)
        {
        }
    }
}

namespace utilUIDotNet.UserControls.Basic
{
    /// <summary>
    /// A tree of folders under root paths: sub-folders are read when a node opens, changes on disk
    /// are told (FolderContentChanged), and its menu adds and removes root paths. A click on the
    /// title bar asks the parent to open or shrink the view (OnSizeChangedOnClick).
    /// </summary>
    public class UserControlFolderView : UserControl
    {
        public delegate void SelectedFolderChangedEventHandler(object sender, SelectedFolderChangedEventArgs e);
        public delegate void FolderContentChangedEventHandler(object sender, FolderContentChangedEventArgs e);
        public delegate void AddPathNodeEventHandler(object sender, AddPathNodeEventArgs e);
        public delegate void RemovePathNodeEventHandler(object sender, RemovePathNodeEventArgs e);
        public delegate void SizeChangedOnClickEventHandler(object sender, SizeChangedOnClickEventArgs e);

        public event SelectedFolderChangedEventHandler SelectedFolderChanged;
        public event FolderContentChangedEventHandler FolderContentChanged;
        public event AddPathNodeEventHandler OnAddPathNode;
        public event RemovePathNodeEventHandler OnRemovePathNode;
        public event SizeChangedOnClickEventHandler OnSizeChangedOnClick;

        private readonly ControlTreeView treeView = new ControlTreeView();
        private readonly Label title = new Label();
        private readonly FileSystemWatcher watcher = new FileSystemWatcher();
        private readonly ContextMenuStrip menu = new ContextMenuStrip();
        private bool collapsed;
        private int openHeight;

        public UserControlFolderView()
        {
            title.Dock = DockStyle.Top;
            title.Height = utilUI.DpiScale.ScaledValue(20);
            title.TextAlign = ContentAlignment.MiddleLeft;
            title.Text = TrtMsg.Get(TrtMsg.Group.CAD, 4760, "Ordner");
            title.Click += Title_Click;
            treeView.Dock = DockStyle.Fill;
            treeView.FolderStyle = true;
            treeView.BeforeExpand += (s, e) => FillChildren(e.Node);
            treeView.AfterSelect += (s, e) =>
            {
                Watch((string)e.Node.Tag);
                SelectedFolderChanged?.Invoke(this, new SelectedFolderChangedEventArgs((string)e.Node.Tag));
            };
            treeView.ContextMenuStrip = menu;
            Controls.Add(treeView);
            Controls.Add(title);
            MinimumSize = new Size(0, title.Height);
            menu.Items.Add(TrtMsg.Get(TrtMsg.Group.CAD, 4761, "Ordner hinzufügen"), null, (s, e) => AddPathNodeByDialog());
            menu.Items.Add(TrtMsg.Get(TrtMsg.Group.CAD, 4762, "Ordner entfernen"), null, (s, e) => RemoveSelectedRootNode());
            watcher.IncludeSubdirectories = false;
            watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.LastWrite;
            watcher.Changed += Watcher_Changed;
            watcher.Created += Watcher_Changed;
            watcher.Deleted += Watcher_Changed;
            watcher.Renamed += Watcher_Changed;
        }

        public bool HideSelection
        {
            get { return treeView.HideSelection; }
            set { treeView.HideSelection = value; }
        }

        public bool Sorted
        {
            get { return treeView.Sorted; }
            set { treeView.Sorted = value; }
        }

        /// <summary>Adds a root folder (once).</summary>
        public void AddRootNode(string path)
        {
            if (string.IsNullOrEmpty(path) || FindNode(treeView.Nodes, path) != null)
                return;
            treeView.Nodes.Add(MakeNode(path, path));
        }

        /// <summary>Selects the folder's node (under its root), opening the nodes on the way.</summary>
        public void SelectPath(string path, bool expand)
        {
            if (string.IsNullOrEmpty(path))
                return;
            TreeNode node = null;
            foreach (TreeNode root in treeView.Nodes)
            {
                string rootPath = ((string)root.Tag).TrimEnd('\\', '/');
                if (!path.StartsWith(rootPath, StringComparison.OrdinalIgnoreCase))
                    continue;
                node = root;
                string rest = path.Substring(rootPath.Length).Trim('\\', '/');
                foreach (string part in rest.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    FillChildren(node);
                    TreeNode child = null;
                    foreach (TreeNode n in node.Nodes)
                    {
                        if (string.Equals(n.Text, part, StringComparison.OrdinalIgnoreCase))
                            child = n;
                    }
                    if (child == null)
                        break;
                    node = child;
                }
                break;
            }
            if (node == null)
                return;
            if (expand)
                node.EnsureVisible();
            treeView.SelectedNode = node;
        }

        private static TreeNode MakeNode(string text, string path)
        {
            TreeNode node = new TreeNode(text) { Tag = path };
            node.Nodes.Add(new TreeNode());
            return node;
        }

        private static TreeNode FindNode(TreeNodeCollection nodes, string path)
        {
            foreach (TreeNode node in nodes)
            {
                if (string.Equals((string)node.Tag, path, StringComparison.OrdinalIgnoreCase))
                    return node;
            }
            return null;
        }

        /// <summary>Reads the node's sub-folders (once, in place of the placeholder child).</summary>
        private void FillChildren(TreeNode node)
        {
            if (node.Nodes.Count != 1 || node.Nodes[0].Tag != null)
                return;
            node.Nodes.Clear();
            try
            {
                foreach (string directory in Directory.GetDirectories((string)node.Tag))
                    node.Nodes.Add(MakeNode(Path.GetFileName(directory), directory));
            }
            catch (Exception)
            {
                // A folder that cannot be read shows no sub-folders.
            }
        }

        private void Watch(string path)
        {
            watcher.EnableRaisingEvents = false;
            if (!Directory.Exists(path))
                return;
            watcher.Path = path;
            watcher.SynchronizingObject = this;
            watcher.EnableRaisingEvents = true;
        }

        private void Watcher_Changed(object sender, FileSystemEventArgs e)
        {
            FolderContentChanged?.Invoke(this, new FolderContentChangedEventArgs(watcher.Path));
        }

        private void AddPathNodeByDialog()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                AddRootNode(dialog.SelectedPath);
                OnAddPathNode?.Invoke(this, new AddPathNodeEventArgs(dialog.SelectedPath));
            }
        }

        private void RemoveSelectedRootNode()
        {
            TreeNode node = treeView.SelectedNode;
            if (node == null || node.Parent != null)
                return;
            treeView.Nodes.Remove(node);
            OnRemovePathNode?.Invoke(this, new RemovePathNodeEventArgs((string)node.Tag));
        }

        private void Title_Click(object sender, EventArgs e)
        {
            collapsed = !collapsed;
            if (collapsed)
                openHeight = Height;
            Size size = new Size(Width, collapsed ? MinimumSize.Height : Math.Max(openHeight, MinimumSize.Height * 5));
            OnSizeChangedOnClick?.Invoke(this, new SizeChangedOnClickEventArgs(size));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                watcher.Dispose();
                menu.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>The size the view asks for after a click on its title.</summary>
        public class SizeChangedOnClickEventArgs : EventArgs
        {
            public SizeChangedOnClickEventArgs(Size changedSize)
            {
                ChangedSize = changedSize;
            }

            public Size ChangedSize { get; }
        }
    }
}
