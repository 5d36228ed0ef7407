/*
 * A tree control derived from UserControlElementTree. InitializeComponent builds a context menu
 * holding three menu items and a separator. NotifyUpdate only forwards to the base class. Dispose
 * releases the component container, which owns that menu, before the base class disposes.
 */
using CutilDotNet.Util;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using utilUIDotNet.Controls;
using utilUIDotNet.Controls.Basic;
using utilUIDotNet.UserControls;


namespace cadUIDotNet.Manager
{
    [ToolboxItem(true)]
    public class UserControlElementTreeMgrBib : UserControlElementTree
    {
        /// <summary>
        /// The constructor of the context menu strip receives this container, so disposing the
        /// container in Dispose also releases the menu.
        /// </summary>
        private IContainer components;
        private ControlContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem toolStripMenuItemAdd;
        private ToolStripMenuItem toolStripMenuItemDelete;
        private ToolStripMenuItem toolStripMenuItemDefine;
        private ToolStripSeparator toolStripSeparator1;

        public UserControlElementTreeMgrBib()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------------------------------------------
        #region NotifyUpdate(NotifyUpdateBase notifyUpdateBase)
        /// <summary>
        /// Update the tree
        /// </summary>
        /// <param name="notifyUpdateBase"></param>
        public override void NotifyUpdate(NotifyUpdateBase notifyUpdateBase)
        {
            // Nothing is added to the base update here; the tree refresh is left entirely to
            // UserControlElementTree.
            base.NotifyUpdate(notifyUpdateBase);
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose with a created container releases the designer components;
            // a finalizer call skips straight to the base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// 設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            contextMenuStrip = new ControlContextMenuStrip(components);
            toolStripMenuItemAdd = new ToolStripMenuItem();
            toolStripMenuItemDefine = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripMenuItemDelete = new ToolStripMenuItem();
            contextMenuStrip.SuspendLayout();
            SuspendLayout();
            // 
            // contextMenuStripTree
            // 
            contextMenuStrip.Items.AddRange(new ToolStripItem[] { toolStripMenuItemAdd, toolStripMenuItemDefine, toolStripSeparator1, toolStripMenuItemDelete });
            contextMenuStrip.Name = "contextMenuStripTree";
            contextMenuStrip.Size = new Size(68, 76);
            contextMenuStrip.Tag = "Add";
            // 
            // toolStripMenuItemAdd
            // 
            toolStripMenuItemAdd.Name = "toolStripMenuItemAdd";
            toolStripMenuItemAdd.Size = new Size(67, 22);
            // 
            // toolStripMenuItemDefine
            // 
            toolStripMenuItemDefine.Name = "toolStripMenuItemDefine";
            toolStripMenuItemDefine.Size = new Size(67, 22);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(64, 6);
            toolStripSeparator1.Tag = "Separator";
            // 
            // toolStripMenuItemDelete
            // 
            toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            toolStripMenuItemDelete.Size = new Size(67, 22);
            // 
            // UserControlElementTreeMgrBib
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = false;
            AutoScrollMinSize = new Size(0, 5);
            Name = "UserControlElementTreeMgrBib";
            Size = new Size(440, 377);
            contextMenuStrip.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion
    }
}
