using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CutilDotNet.Translation;

namespace utilUIDotNet.Controls.Basic
{
    /// <summary>
    /// A tab control whose pages are whole controls (managed or native windows by handle), each
    /// put on its own tab; pages are addressed by their control or index.
    /// </summary>
    public class ControlTabControl : TabControl
    {
        public ControlTabControl()
        {
        }

        public ControlTabControl(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>Puts the control on a new tab with the (translated) name; answers the tab's index.</summary>
        public int AddPage(Control pageControl, string pageName, DockStyle dock = DockStyle.Fill)
        {
            TabPage page = new TabPage(TrtMsg.TranslateText(pageName));
            page.UseVisualStyleBackColor = true;
            pageControl.Dock = dock;
            page.Controls.Add(pageControl);
            TabPages.Add(page);
            return TabPages.Count - 1;
        }

        /// <summary>Puts a window given by its handle on a new tab.</summary>
        public int AddPage(IntPtr pageControlHandle, string pageName)
        {
            Control control = Control.FromHandle(pageControlHandle);
            if (control != null)
                return AddPage(control, pageName);
            TabPage page = new TabPage(TrtMsg.TranslateText(pageName));
            page.Tag = pageControlHandle;
            TabPages.Add(page);
            SetParent(pageControlHandle, page.Handle);
            return TabPages.Count - 1;
        }

        public void RemovePage(int index)
        {
            if (index >= 0 && index < TabPages.Count)
                TabPages.RemoveAt(index);
        }

        public void RemovePage(Control pageControl)
        {
            RemovePage(GetPageIndex(pageControl));
        }

        public void RemovePage(IntPtr pageControlHandle)
        {
            RemovePage(GetPageIndex(pageControlHandle));
        }

        /// <summary>Index of the tab holding the control, -1 when none does.</summary>
        public int GetPageIndex(Control pageControl)
        {
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (pageControl != null && TabPages[i].Controls.Contains(pageControl))
                    return i;
            }
            return -1;
        }

        public int GetPageIndex(IntPtr pageControlHandle)
        {
            Control control = Control.FromHandle(pageControlHandle);
            if (control != null)
                return GetPageIndex(control);
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (TabPages[i].Tag is IntPtr handle && handle == pageControlHandle)
                    return i;
            }
            return -1;
        }

        /// <summary>The index of the tab shown.</summary>
        public int TabPageVisible
        {
            get { return SelectedIndex; }
            set
            {
                if (value >= -1 && value < TabPages.Count)
                    SelectedIndex = value;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // A native page follows the size of its tab.
            if (SelectedTab?.Tag is IntPtr handle)
                MoveWindow(handle, 0, 0, SelectedTab.ClientSize.Width, SelectedTab.ClientSize.Height, true);
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SetParent(IntPtr child, IntPtr parent);

        [DllImport("user32.dll")]
        private static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);
    }
}
