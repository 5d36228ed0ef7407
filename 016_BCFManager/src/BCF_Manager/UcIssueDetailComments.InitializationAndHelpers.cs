/*
 * Provides the control's static setup, monitor DPI lookup, round avatar thumbnails, system colors,
 * disposal, designer layout and a set of thin cast-and-forward helpers. The static constructor
 * runs a bootstrap call first, then builds the shared text formats and event keys that the rest of
 * the class reads. GetDpiForControl asks the monitor for its effective DPI and falls back to GDI+
 * when the native call throws. CreateThumbnail clips a scaled image to a circle through a
 * per-pixel mask. The helpers take object arguments and cast them to a control, scroll bar, list
 * or card, so an argument of the wrong type throws InvalidCastException at the call.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using AppInterface;
using System.Runtime.CompilerServices;

namespace BCF_Manager
{
    public sealed partial class UcIssueDetailComments : Control
    {
        #region "Monitor DPI..."

        /// <summary>
        /// Gets the DPI of the monitor nearest the window, with three outcomes: the monitor's
        /// effective horizontal DPI when GetDpiForMonitor returns HRESULT 0 (S_OK), DEFAULT_WIN_DPI
        /// when it returns any failure code, and the window's GDI+ vertical DPI if either native
        /// call throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint GetDpiForControl(IntPtr controlHwnd)
        {
            Graphics g = default(Graphics);
            try
            {
                const uint MONITOR_DEFAULTTONEAREST = 2u;
                IntPtr hMonitor = MonitorFromWindow(controlHwnd, MONITOR_DEFAULTTONEAREST);
                if (hMonitor != IntPtr.Zero)
                {

                    uint dpiX = default(uint);
                    uint dpiY = default(uint);
                    const int MDT_EFFECTIVE_DPI = 0;
                    int hrDpi = GetDpiForMonitor(hMonitor, MDT_EFFECTIVE_DPI, out dpiX, out dpiY);
                    // On a monitor scaled to 150% the effective DPI is 144. Only the X value is
                    // returned here, while the fallback in the catch block reads DpiY.
                    return hrDpi == 0 ? dpiX : DEFAULT_WIN_DPI;
                }
            }
            catch
            {
                g = Graphics.FromHwnd(controlHwnd);
                return (uint)g.DpiY;
            }
            finally
            {
                // g is non-null only when the catch block created it, and it is disposed after its
                // DpiY value has already been read for the return.
                g?.Dispose();
            }
            // Reached only when MonitorFromWindow hands back a zero handle.
            return 96;
        }// GetDpiForControl...
        #endregion

        #region "Factory: Comment Thumbnail..."

        /// <summary>
        /// Runs once, before the first use of the type. Initials are centred both ways, the creator
        /// is left-aligned and the date right-aligned, and all three are centred vertically. The
        /// GenericTypographic base drops GDI+'s default padding. The three event objects serve only
        /// as identity keys into the Events list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static UcIssueDetailComments()
        {
            InitializeDependencies();

            FmtInitials = new System.Drawing.StringFormat(System.Drawing.StringFormat.GenericTypographic);
            FmtInitials.Alignment = System.Drawing.StringAlignment.Center;
            FmtInitials.LineAlignment = System.Drawing.StringAlignment.Center;

            FmtCreator = new System.Drawing.StringFormat(System.Drawing.StringFormat.GenericTypographic);
            FmtCreator.Alignment = System.Drawing.StringAlignment.Near;
            FmtCreator.LineAlignment = System.Drawing.StringAlignment.Center;

            FmtDate = new System.Drawing.StringFormat(System.Drawing.StringFormat.GenericTypographic);
            FmtDate.Alignment = System.Drawing.StringAlignment.Far;
            FmtDate.LineAlignment = System.Drawing.StringAlignment.Center;
            EVENT_ISSUECHANGED = new object();
            EVENT_SELECTIONCHANGED = new object();
            EVENT_COMMENTDOUBLECLICK = new object();
        }

        /// <summary>
        /// Called first by the static constructor, so the bootstrap runs before any format or event
        /// key is created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeDependencies()
        {
            RuntimeSupport.Bootstrapper.Initialize();
        }

        /// <summary>
        /// Builds a pixelsize-square image in three passes: an anti-aliased black circle as a mask,
        /// the source stretched to the square, and a transparent result. The result gets the source
        /// colour wherever the mask has alpha.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static System.Drawing.Image CreateThumbnail(System.Drawing.Image source, int pixelsize)
        {
            // Round mask
            System.Drawing.Bitmap bmpMask = new System.Drawing.Bitmap(pixelsize, pixelsize);
            Graphics g1 = Graphics.FromImage(bmpMask);
            try
            {
                g1.FillRectangle(Brushes.Transparent, 0, 0, bmpMask.Width, bmpMask.Height);
                g1.SmoothingMode = SmoothingMode.HighQuality;
                g1.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // Width - 1 keeps the ellipse's right and bottom rim inside the bitmap. The
                // smoothing gives rim pixels partial alpha, which becomes the thumbnail's soft
                // edge.
                g1.FillEllipse(Brushes.Black, 0, 0, bmpMask.Width - 1, bmpMask.Height - 1);
            }
            finally
            {
                g1?.Dispose();
            }

            // Scaled source image
            System.Drawing.Bitmap bmpTile = new Bitmap(pixelsize, pixelsize);
            Graphics g2 = Graphics.FromImage(bmpTile);
            try
            {
                g2.SmoothingMode = SmoothingMode.HighQuality;
                g2.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // A non-square source is stretched to fill the square, not cropped.
                g2.DrawImage(source, 0, 0, bmpTile.Width, bmpTile.Height);
            }
            finally
            {
                g2?.Dispose();
            }

            Bitmap imgResult = new Bitmap(pixelsize, pixelsize);
            Graphics g3 = Graphics.FromImage(imgResult);
            try
            {
                g3.FillRectangle(Brushes.Transparent, 0, 0, imgResult.Width, imgResult.Height);
            }
            finally
            {
                g3?.Dispose();
            }

            // For pixelsize 32, corner (0,0) lies outside the circle and stays transparent. Centre
            // (16,16) has mask alpha 255 and gets the opaque tile colour. Rim pixels get the tile
            // colour at the mask's partial alpha.
            for (int y = 0; y <= imgResult.Height - 1; y++)
            {
                for (int x = 0; x <= imgResult.Width - 1; x++)
                {
                    Color maskPixel = bmpMask.GetPixel(x, y);
                    if (maskPixel.A == 0)
                    {
                        continue;
                    }
                    Color tilePixel = bmpTile.GetPixel(x, y);
                    // The alpha of the source pixel is discarded, so only the mask shapes the
                    // transparency.
                    imgResult.SetPixel(x, y, Color.FromArgb(maskPixel.A, tilePixel.R, tilePixel.G, tilePixel.B));
                }
            }

            return imgResult;
        }
        #endregion

        #region "Repaint Specific Card..."

        /// <summary>
        /// A card holds no selected flag of its own. It counts as selected when its position from
        /// GetCommentIndex equals SelectedCommentIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsSelected(CommentCard c)
        {
            return GetCommentIndex(c) == SelectedCommentIndex;
        }

        #endregion

        #region " Colors..."
        /// <summary>
        /// Reads SystemColors on every call, so a change of system colours shows up at the next
        /// paint without caching.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color HighlightColor()
        {
            return SystemColors.Highlight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color HighlightTextColor()
        {
            return SystemColors.HighlightText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ControlLightColor()
        {
            return SystemColors.ControlLight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ControlTextColor()
        {
            return SystemColors.ControlText;
        }
        #endregion

        #region "Dispose and Initialization..."

        //Control overrides dispose to clean up the component list.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {

            // Components are released only on an explicit dispose. The container owns the tooltip,
            // which InitializeComponent created with it.
            if (disposing)
            {
                if (components is object)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            vScrollBar = new VScrollBar();
            hScrollBar = new HScrollBar();
            pnlCover = new System.Windows.Forms.Panel();
            toolTipController = new ToolTip(components);
            pnlCover.SuspendLayout();
            SuspendLayout();
            // 
            // vScrollBar
            // 
            vScrollBar.Location = new Point(0, 0);
            SetControlName(vScrollBar, GetLibraryItem(37542));
            vScrollBar.Size = new System.Drawing.Size(21, 100);
            vScrollBar.TabIndex = 0;
            vScrollBar.ValueChanged += this.HandleSizeChanged;
            // 
            // hScrollBar
            // 
            hScrollBar.Location = new Point(0, 0);
            SetControlName(hScrollBar, GetLibraryItem(37566));
            hScrollBar.Size = new System.Drawing.Size(80, 21);
            hScrollBar.TabIndex = 0;
            hScrollBar.ValueChanged += this.HandleLayoutChanged;
            // 
            // pnlCover
            // 
            pnlCover.BackColor = GetControlSystemColor();
            pnlCover.Name = "pnlCover";
            pnlCover.Visible = false;
            // 
            // toolTipController
            // 
            toolTipController.AutoPopDelay = 10000;
            toolTipController.InitialDelay = 500;
            toolTipController.ReshowDelay = 100;
            // 
            // UcIssueDetailComments
            // 
            Controls.Add(vScrollBar);
            Controls.Add(hScrollBar);
            Controls.Add(pnlCover);
            Size = new System.Drawing.Size(480, 320);
            pnlCover.ResumeLayout(false);
            pnlCover.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        #region "Helpers..."

        /// <summary>
        /// SetStyle is protected on Control, so the cast to this class is what lets a static helper
        /// reach it.
        /// </summary>
        internal static void SetControlStyle(object c, ControlStyles style, bool value)
        {
            ((UcIssueDetailComments)c).SetStyle(style, value);
        }

        /// <summary>
        /// DoubleBuffered is protected as well, hence the same cast to this class rather than to
        /// Control.
        /// </summary>
        internal static void SetDoubleBuffered(object c, bool value)
        {
            ((UcIssueDetailComments)c).DoubleBuffered = value;
        }

        internal static void SetVisible(object c, bool value)
        {
            ((Control)c).Visible = value;
        }

        internal static bool GetVisible(object c)
        {
            return ((Control)c).Visible;
        }

        internal static Color MakeColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetBackColor(object c, Color value)
        {
            ((Control)c).BackColor = value;
        }

        internal static void InvalidateControl(object c)
        {
            ((Control)c).Invalidate();
        }

        /// <summary>
        /// The argument must be a List of CommentCard, not any IList.
        /// </summary>
        internal static int GetListCount(object c)
        {
            return ((List<CommentCard>)c).Count;
        }

        internal static int GetCollectionCount(object c)
        {
            // The argument must implement ICollection of IssueModels.NativeObject.
            return ((ICollection<IssueModels.NativeObject>)c).Count;
        }

        /// <summary>
        /// Events is protected on Component and is reachable only through this class. Handlers are
        /// stored there under the static EVENT_* keys.
        /// </summary>
        internal static object GetEvents(object c)
        {
            return ((UcIssueDetailComments)c).Events;
        }

        /// <summary>
        /// AddHandler combines the delegate with any already stored under the same key, so adding
        /// one twice makes it run twice.
        /// </summary>
        internal static void AddEventHandler(object list, object key, object handler)
        {
            ((EventHandlerList)list).AddHandler(key, (Delegate)handler);
        }

        /// <summary>
        /// Removing a key or delegate that is not in the list does nothing.
        /// </summary>
        internal static void RemoveEventHandler(object list, object key, object handler)
        {
            ((EventHandlerList)list).RemoveHandler(key, (Delegate)handler);
        }

        internal static int GetControlWidth(object c)
        {
            return ((Control)c).Width;
        }

        internal static int GetControlHeight(object c)
        {
            return ((Control)c).Height;
        }

        /// <summary>
        /// Gives the same value as GetControlHeight, the control's Height.
        /// </summary>
        internal static int GetBoundsHeight(object c)
        {
            return ((Control)c).Height;
        }

        /// <summary>
        /// Gives the same value as GetControlWidth.
        /// </summary>
        internal static int GetBoundsWidth(object c)
        {
            return ((Control)c).Width;
        }

        internal static int MaxInt(int a, int b)
        {
            return Math.Max(a, b);
        }

        internal static int MinInt(int a, int b)
        {
            return Math.Min(a, b);
        }

        internal static float MinFloat(float a, float b)
        {
            return Math.Min(a, b);
        }

        internal static float MaxFloat(float a, float b)
        {
            return Math.Max(a, b);
        }

        /// <summary>
        /// Rounds up, for example 2.1 becomes 3 and -2.1 becomes -2.
        /// </summary>
        internal static double GetCeiling(double value)
        {
            return Math.Ceiling(value);
        }

        internal static int GetScrollValue(object c)
        {
            return ((ScrollBar)c).Value;
        }

        /// <summary>
        /// ScrollBar throws ArgumentOutOfRangeException for a value outside Minimum to Maximum, so
        /// the range must be set before the value.
        /// </summary>
        internal static void SetScrollValue(object c, int value)
        {
            ((ScrollBar)c).Value = value;
        }

        internal static int GetScrollMinimum(object c)
        {
            return ((ScrollBar)c).Minimum;
        }

        internal static void SetScrollMinimum(object c, int value)
        {
            ((ScrollBar)c).Minimum = value;
        }

        internal static int GetScrollMaximum(object c)
        {
            return ((ScrollBar)c).Maximum;
        }

        internal static void SetScrollMaximum(object c, int value)
        {
            ((ScrollBar)c).Maximum = value;
        }

        internal static int GetScrollLargeChange(object c)
        {
            return ((ScrollBar)c).LargeChange;
        }

        /// <summary>
        /// The highest value the user can scroll to is Maximum - LargeChange + 1. With Maximum 99
        /// and LargeChange 10 that is 90.
        /// </summary>
        internal static void SetScrollLargeChange(object c, int value)
        {
            ((ScrollBar)c).LargeChange = value;
        }

        internal static void SetScrollSmallChange(object c, int value)
        {
            ((ScrollBar)c).SmallChange = value;
        }

        internal static int GetMouseWheelScrollLines()
        {
            return SystemInformation.MouseWheelScrollLines;
        }

        /// <summary>
        /// Returns the whole card rectangle, not CardRectangle or CardTitleRectangle.
        /// </summary>
        internal static Rectangle GetCardBounds(object c)
        {
            return ((CommentCard)c).CardWholeRectangle;
        }

        /// <summary>
        /// Adds width to width and height to height, so (10,20) + (3,4) gives (13,24).
        /// </summary>
        internal static Size AddSizes(Size a, Size b)
        {
            return a + b;
        }

        internal static void SetCardWholeRectangle(object c, Rectangle value)
        {
            ((CommentCard)c).CardWholeRectangle = value;
        }

        internal static void SetCardRectangle(object c, Rectangle value)
        {
            ((CommentCard)c).CardRectangle = value;
        }

        internal static void SetCardTitleRectangle(object c, Rectangle value)
        {
            ((CommentCard)c).CardTitleRectangle = value;
        }

        internal static void SetCardTextOverflows(object c, bool value)
        {
            ((CommentCard)c).CardTextOverflows = value;
        }

        internal static bool GetHasSnapshotImage(object c)
        {
            return ((CommentCard)c).HasSnapshotImage;
        }

        internal static object GetComment(object c)
        {
            return ((CommentCard)c).Comment;
        }

        /// <summary>
        /// Expects an Entities.NativeWrapper and returns the result of its GetText.
        /// </summary>
        internal static object GetItemData(object c)
        {
            return ((Entities.NativeWrapper)c).GetText();
        }

        internal static object GetFont(object c)
        {
            return ((Control)c).Font;
        }

        /// <summary>
        /// The text must be a string and the font a Font. With TextFormatFlags.WordBreak,
        /// proposedSize.Width sets the wrap width, and the returned height grows with each wrapped
        /// line.
        /// </summary>
        internal static Size MeasureTextSize(object text, object font, Size proposedSize, TextFormatFlags flags)
        {
            return TextRenderer.MeasureText((string)text, (Font)font, proposedSize, flags);
        }

        #endregion
    }
}
