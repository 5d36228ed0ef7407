/*
 * Hosts a Windows Forms control inside a WPF ScrollViewer and clips the native child window to the
 * part of the host that the viewer's viewport currently shows. Setting the ScrollViewer dependency
 * property calls RegisterScrollViewer, which hooks ScrollChanged and GotFocus. Each scroll
 * recomputes the visible part in device pixels and applies it with SetWindowRgn, but only when it
 * differs from the last applied rectangle. The host's Height follows the child's pixel height
 * divided by the DPI scale factor, and getting focus scrolls the viewer down until the host's
 * bottom edge is visible. Dispose unhooks the child and scroll events.
 */
using System;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Interop;
using static utilUIDotNet.utilUI;
using Brushes = System.Windows.Media.Brushes;
using DpiScale = utilUIDotNet.utilUI.DpiScale;

namespace WpfControlsDll.Interop
{
    /// <summary>
    /// The host can't be scrolled by the programm to find the correct clientRect to the screen
    /// the host has to be informed when it moves (scrollViewer.ScrollToVerticalOffset(..))
    /// </summary>
    public class ScrollableWindowsFormsHost : WindowsFormsHost
    {
        /// <summary>
        /// Viewer whose ScrollChanged and GotFocus hooks are active; null when none is registered,
        /// which RegisterScrollViewer and Dispose check before unhooking.
        /// </summary>
        private     ScrollViewer    scrollViewer;
        private     bool            disposed;
        public      ScrollViewer    ScrollViewer
        {
            get { return (ScrollViewer)GetValue(ScrollViewerProperty); }
            set { SetValue(ScrollViewerProperty, value); }
        }

        /// <summary>
        /// The change callback forwards the new value to RegisterScrollViewer, which drops any
        /// earlier viewer first; setting null therefore only unregisters.
        /// </summary>
        public static readonly DependencyProperty ScrollViewerProperty =
           DependencyProperty.Register("ScrollViewer", typeof(ScrollViewer), typeof(ScrollableWindowsFormsHost), new PropertyMetadata((s, e) =>
           {
               ScrollableWindowsFormsHost ctrl = s as ScrollableWindowsFormsHost;
               if (ctrl != null)
                   ctrl.RegisterScrollViewer(e.NewValue as ScrollViewer);
           })
        );

        /// <summary>
        /// Cache of the rectangle last passed to SetWindowRgn, in device pixels, so an unchanged
        /// scroll skips the Win32 call; they start at -1 before any region is set.
        /// </summary>
        int topLeftX = -1;
        int topLeftY = -1;
        int bottomRightX = -1;
        int bottomRightY = -1;
        public ScrollableWindowsFormsHost()
            : base()
        {
            ClipToBounds = true;
            this.Background = Brushes.White;
            // ChildChanged moves the SizeChanged hook from the old child to the new one.
            this.ChildChanged += new EventHandler<ChildChangedEventArgs>(ScrollableWindowsFormsHost_ChildChanged);
        }

        private     void ScrollableWindowsFormsHost_ChildChanged(object sender, ChildChangedEventArgs e)
        {
            // Only a previous Forms control is unhooked, so a null previous child is skipped.
            if (e.PreviousChild is System.Windows.Forms.Control)
                ((System.Windows.Forms.Control)e.PreviousChild).SizeChanged -= Child_SizeChanged;
            if (Child != null)
                Child.SizeChanged += Child_SizeChanged;
        }
        private     void Child_SizeChanged(object sender, EventArgs e)
        {
            // Child.Height is in pixels; dividing by the scale factor gives WPF units, e.g. 150 px
            // at a factor of 1.5 becomes a Height of 100.
            Height = Child.Height / DpiScale.ScaleFactor;
        }


        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    // The flag stops a second Dispose(true) from unhooking again, while
                    // base.Dispose still runs every time through the finally.
                    if (!disposed)
                    {
                        // disconnect the child-event
                        ChildChanged -= ScrollableWindowsFormsHost_ChildChanged;

                        // unregister ScrollViewer
                        if (scrollViewer != null)
                            scrollViewer.ScrollChanged -= new System.Windows.Controls.ScrollChangedEventHandler(ScrollHandler);
                    }

                    disposed = true;
                }

                finally
                {
                    base.Dispose(bDisposing);
                }
            }
        }

        public void RegisterScrollViewer(ScrollViewer s)
        {
            // Only one viewer is tracked; an earlier one is unhooked first so its scrolls no
            // longer clip this host.
            if (scrollViewer != null)
                UnregisterScrollViewer();
            if (s != null)
            {
                s.ScrollChanged += new ScrollChangedEventHandler(ScrollHandler);
                scrollViewer = s;
                GotFocus += ScrollableWindowsFormsHost_GotFocus;
            }
        }


        public void UnregisterScrollViewer()
        {
            // Precondition: a viewer is registered, since scrollViewer is dereferenced without a
            // null check.
            scrollViewer.ScrollChanged -= new ScrollChangedEventHandler(ScrollHandler);
            GotFocus -= ScrollableWindowsFormsHost_GotFocus; 
            scrollViewer = null;
        }

        private void ScrollHandler(object sender, ScrollChangedEventArgs ea)
        {
            // Without a presentation source or root visual the host is not displayed, so there is
            // nothing to clip.
            PresentationSource source = PresentationSource.FromVisual(this);
            if (source == null)
                return;
            Visual root = source.RootVisual;
            if (root == null)
                return;

            ScrollViewer sv = (ScrollViewer)sender;

            // sv must be part of the visual tree
            if (!sv.IsDescendantOf(root))
                return;

            // visual must be visible
            if (Visibility != Visibility.Visible)
                return;

            // Viewport and host bounds are both mapped into root coordinates so that they can be
            // intersected.
            Rect visibleRect = sv.TransformToAncestor(root).TransformBounds(new Rect(0, 0, sv.ViewportWidth, sv.ViewportHeight));
            Rect hostRect = TransformToAncestor(root).TransformBounds(new Rect(Padding.Left, Padding.Right, RenderSize.Width, RenderSize.Height));
            Rect intersectionRegion = Rect.Intersect(visibleRect, hostRect);

            int minx = 0;
            int miny = 0;
            int maxx = 0;
            int maxy = 0;

            // When host and viewport don't overlap, the bounds stay 0 and the size check below
            // skips any region update.
            if (intersectionRegion != Rect.Empty)
            {
                // Shifting by the host's top-left makes the region relative to the host window,
                // e.g. host top at root y 300 and viewport bottom at 400 give y 0..100 before DPI
                // scaling.
                intersectionRegion.Offset(-hostRect.TopLeft.X, -hostRect.TopLeft.Y);
                if (source.CompositionTarget != null)
                {
                    // TransformToDevice converts WPF units to device pixels, e.g. at 144 DPI a
                    // 100-unit height becomes 150 px.
                    System.Windows.Media.Matrix matrix = source.CompositionTarget.TransformToDevice;
                    intersectionRegion.Transform(matrix);
                }

                minx = (int)intersectionRegion.TopLeft.X;
                miny = (int)intersectionRegion.TopLeft.Y;
                maxx = (int)intersectionRegion.BottomRight.X;
                maxy = (int)intersectionRegion.BottomRight.Y;
            }

            // A region with zero width or height is skipped, so a host scrolled fully out of view
            // keeps its last region.
            if (Math.Abs(minx - maxx) > 0 && Math.Abs(miny-maxy) > 0)
            {
                // Only a changed rectangle reaches Win32, so repeated scroll events with the same
                // visible part cost nothing.
                if (topLeftX != minx ||
                    topLeftY != miny ||
                    bottomRightX != maxx ||
                    bottomRightY != maxy)
                {
                    topLeftX = minx;
                    topLeftY = miny;
                    bottomRightX = maxx;
                    bottomRightY = maxy;

                    IntPtr hRgn = CutilDotNet.Util.API.CreateRectRgn(minx, miny, maxx, maxy);

                    CutilDotNet.Util.API.SetWindowRgn(Handle, hRgn, true);
                }
            }
        }


        /// <summary>
        /// window gets Focus
        /// scroll to focus
        /// </summary>
        private     void ScrollableWindowsFormsHost_GotFocus(object sender, RoutedEventArgs e)
        {
            // Host bounds in viewer coordinates; if the host's bottom lies below the viewport, the
            // offset grows by the overhang, e.g. bottom 500 in a 400-high viewport at offset 100
            // scrolls to 200.
            Rect hostRect = TransformToAncestor(scrollViewer).TransformBounds(new Rect(Padding.Left, Padding.Right, RenderSize.Width, RenderSize.Height));
            // Only scrolls down; a host lying above the viewport top is left where it is.
            if (hostRect.Bottom > scrollViewer.ViewportHeight)
                scrollViewer.ScrollToVerticalOffset(hostRect.Bottom - scrollViewer.ViewportHeight + scrollViewer.VerticalOffset);
        }

    }
}
