/*
 * Builds WPF-side wrappers around a Windows Forms context menu strip. The ContextMenu items
 * control holds IContextMenuItem objects that each supply a ToolStripItem, and
 * ContextMenuSeparator is one such item wrapping a ToolStripSeparator. The first Show builds the
 * strip from the items. Each Show then refreshes the items' visibility, hides separators that
 * would appear first, last or next to another separator, and opens the strip only if something is
 * still visible. A click on the strip closes it and is passed on to the clicked ContextMenuItem.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Controls.Primitives;

using System.Windows;
using System.Windows.Markup;
using System.Windows.Media.Animation;

using System.Windows.Forms;
using ControlContextMenuStrip = utilUIDotNet.Controls.ControlContextMenuStrip;
using Point = System.Windows.Point;

namespace WpfControlsDll.Controls.Basic
{
    public class ContextMenuSeparator : System.Windows.Controls.Control, IContextMenuItem
    {
		private ToolStripSeparator source;
		/// <summary>
		/// The separator is created on first access and tagged with its wrapper, so the strip item
		/// can be traced back to it.
		/// </summary>
		public ToolStripSeparator Source
		{
			get
			{
				if (this.source == null)
				{
					this.source = new ToolStripSeparator { Tag = this };
				}
				return this.source;
			}
		}

		ToolStripItem IContextMenuItem.Source
		{
			get
			{
				return this.Source;
			}
		}

		void IContextMenuItem.Init()
		{
		}

		/// <summary>
		/// Each Show starts with the separator visible again, which undoes any hiding from an
		/// earlier Show.
		/// </summary>
		void IContextMenuItem.TestVisible()
		{
			this.Source.Visible = true;
		}

		/// <summary>
		/// The getter always returns true; Show decides from position whether a separator is hidden
		/// and records that itself, using only the setter.
		/// </summary>
		bool IContextMenuItem.SourceVisible
		{
			get
			{
				return true;
			}
			set
			{
				Source.Visible = value;
			}
		}
	}

    /// <summary>
    /// 文脈メニュー.
    /// </summary>
	[ContentProperty("Items")]
    public class ContextMenu : System.Windows.Controls.ItemsControl
    {
        private ControlContextMenuStrip menu;
        protected ControlContextMenuStrip Menu
        {
            get
            {
                if (this.menu == null)
                {
                    this.menu = new ControlContextMenuStrip();
                }
                return this.menu;
            }
        }

        /// <summary>
        /// This is true until Init runs once. Because Init returns early afterwards, items added to
        /// Items after the first Show never reach the strip.
        /// </summary>
        protected bool InitContextMenu { get; set; }

        public ContextMenu()
        {
            this.InitContextMenu = true;
        }

        private void Init()
        {
            if (!this.InitContextMenu) return;

            this.Menu.ItemClicked += this.contextMenuItem_Click;
            // Every item must implement IContextMenuItem or the Cast throws. Each item's Init runs
            // before its Source is taken.
            this.Menu.Items.AddRange(this.Items.Cast<IContextMenuItem>().Select(c =>
            {
                c.Init();
                return c.Source;
            }).ToArray());

            this.InitContextMenu = false;
        }

        private void contextMenuItem_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            this.Menu.Close();
            // Items whose Tag is not a ContextMenuItem, such as separators, raise nothing.
            ContextMenuItem item = e.ClickedItem.Tag as ContextMenuItem;
            if (item != null)
            {
                item.RaiseClickEvent();
            }
        }

        /// <summary>
        /// AttachedContextMenu passes screen coordinates. Returns false when the menu is disabled,
        /// has no items, or has every item hidden; true means the strip was opened.
        /// </summary>
        public bool Show(int x,int y)
        {
            //無効時はスキップ
            if (!this.IsEnabled) return false;
            this.Init();

            ISet<IContextMenuItem> hideItems = new HashSet<IContextMenuItem>();

            bool show = this.Items.Count > 0;
            if (show)
            {
                foreach (IContextMenuItem item in this.Items)
                {
                    item.TestVisible();
                }

                // prev is the last item still visible. A separator is hidden when nothing visible
                // comes before it, when it follows a visible separator, or when it is the final
                // item. For example, [Sep, A, Sep, Sep, B, Sep] hides the first, fourth and sixth
                // items, leaving A, Sep, B.
                IContextMenuItem prev = null;
                IContextMenuItem last = this.Items.Cast<IContextMenuItem>().Last();
                foreach (IContextMenuItem current in this.Items)
                {
                    if (current is ContextMenuSeparator)
                    {
                        //一個目のSeparator
                        //末尾のSeparator
                        if (prev == null || prev is ContextMenuSeparator || current == last)
                        {
                            // => ヒッドする
                            current.SourceVisible = false;
                            hideItems.Add(current);
                        }
                    }
                    else
                    {
						// A non-separator sets its own visibility in TestVisible; a hidden one is
						// only recorded here.
						if (!current.SourceVisible)
						{
                            // => 非表示のものを非表示のリストに入れる
                            hideItems.Add(current);
						}
                    }

                    //表示されているもの
                    if (!hideItems.Contains(current))
                    {
                        prev = current;
                    }
                }

                //末尾がSeparator
                if (prev != null && prev is ContextMenuSeparator)
                {
                    prev.SourceVisible = false;
                    hideItems.Add(prev);
                }
            }

            // If every item is hidden, the counts match and no menu opens. For example, three
            // items all hidden give 3 == 3.
            show = show && (hideItems.Count != this.Items.Count);

            if (show)
            {
                this.Menu.Show(x, y);
            }

            return show;
        }
    }
}
