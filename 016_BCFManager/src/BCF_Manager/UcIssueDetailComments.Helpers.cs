/*
 * Collects static one-step forwarders that the rest of UcIssueDetailComments calls in place of
 * direct member access. Most take their inputs as object, cast them to a concrete Windows Forms,
 * GDI+, comment-card or native-model type, and perform a single property read, property write or
 * method call. The ten private BaseOn methods let the static Raise helpers reach the protected
 * Control event methods on a given instance. No helper keeps state of its own. Order rules come
 * from the wrapped APIs: SaveGraphicsState pairs with RestoreGraphicsState, created Graphics are
 * disposed, and GetItemCount bounds GetItemByIndex.
 */
#region Using ... 
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Remoting.Channels;
using System.Text;
using System.Timers;
using System.Windows.Forms;
#endregion

#region Environment
// .NET Framework 4.8.1 / C# 7.3
#endregion

namespace BCF_Manager
{
    public sealed partial class UcIssueDetailComments
    : Control
    {
        /// <summary>
        /// Stores the text area of a comment card. A wrong argument type throws
        /// InvalidCastException, while a null card passes the cast and throws
        /// NullReferenceException on the assignment; the same holds for the helpers below that read
        /// or write a member of a cast argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCardTextRectangle(object c, System.Drawing.Rectangle e) {
            ((BCF_Manager.UcIssueDetailComments.CommentCard)c).CardTextRectangle = e;
        }
        /// <summary>
        /// Rectangle is a struct, so the card receives its own copy of the four values through the
        /// CardSnapshotRectangle setter; later changes to the caller's variable do not reach the
        /// card.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCardSnapshotRectangle(object c, System.Drawing.Rectangle e) {
            ((BCF_Manager.UcIssueDetailComments.CommentCard)c).CardSnapshotRectangle = e;
        }
        /// <summary>
        /// Reading Control.Handle creates the native window if it does not exist yet, so calling
        /// this early forces handle creation; on a disposed control it throws
        /// ObjectDisposedException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.IntPtr GetControlHandle(object c) {
            return ((System.Windows.Forms.Control)c).Handle;
        }
        /// <summary>
        /// Performs no arithmetic on the handle: it forwards it to GetDpiForControl and returns
        /// that uint unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static uint ConvertHandleToUInt(System.IntPtr c) {
            return GetDpiForControl(c);
        }
        /// <summary>
        /// Font.GetHeight(dpi) returns the line spacing in pixels for the given resolution; for a
        /// font sized in points the value grows in proportion to dpi, so it is 1.5 times as large
        /// at 144 as at 96. The result stays a float, and RoundToInt or FloorDouble is needed to
        /// get whole pixels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetFontHeight(object c, float e) {
            return ((System.Drawing.Font)c).GetHeight(e);
        }
        /// <summary>
        /// Looks a string up by integer key through ResourceLookup.GetString and returns it typed
        /// as object, so a caller casts it back to string to use it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLibraryItem(int c) {
            return ResourceLookup.ResourceLookup.GetString(c);
        }
        /// <summary>
        /// Casts both arguments to string and uses the string == operator, an ordinal comparison:
        /// two nulls are equal, null and an empty string are not, and letter case matters. A
        /// non-string argument throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object c, object e) {
            return (string)c == (string)e;
        }
        /// <summary>
        /// Math.Abs on float never throws; NaN stays NaN and negative zero becomes positive zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetAbsoluteFloat(float c) {
            return System.Math.Abs(c);
        }
        /// <summary>
        /// Convert.ToInt32(double) rounds to the nearest integer and sends exact halves to the even
        /// neighbour: 2.5 gives 2, 3.5 gives 4, -2.5 gives -2. NaN and values outside the int range
        /// throw OverflowException instead of wrapping.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int RoundToInt(double c) {
            return System.Convert.ToInt32(c);
        }
        /// <summary>
        /// Math.Abs(int.MinValue) throws OverflowException because +2147483648 does not fit in an
        /// int; every other value returns its magnitude.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetAbsoluteInt(int c) {
            return System.Math.Abs(c);
        }
        /// <summary>
        /// Font.Size is expressed in the font's own Unit, points unless the font was created with
        /// another unit, so it is not a pixel count; GetFontHeight gives a pixel measure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float GetFontSize(object c) {
            return ((System.Drawing.Font)c).Size;
        }
        /// <summary>
        /// Returns the font face name typed as object; it must be cast back to string before string
        /// operations.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFontName(object c) {
            return ((System.Drawing.Font)c).Name;
        }
        /// <summary>
        /// Works on anything implementing IDisposable, so fonts, brushes, Graphics and images all
        /// go through here; an object without the interface throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c) {
            ((System.IDisposable)c).Dispose();
        }
        /// <summary>
        /// Reads the system's default vertical scroll bar width in pixels; it reflects system
        /// settings, not the width of any particular scroll bar on this control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetVerticalScrollBarWidth() {
            return System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
        }
        /// <summary>
        /// Setting Control.Width to a different value resizes the control and raises its Resize and
        /// SizeChanged events before this call returns, so code reached from those events can run
        /// again from inside here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlWidth(object c, int e) {
            ((System.Windows.Forms.Control)c).Width = e;
        }
        /// <summary>
        /// Default horizontal scroll bar height in pixels from system settings, the vertical
        /// counterpart of GetVerticalScrollBarWidth.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetHorizontalScrollBarHeight() {
            return System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight;
        }
        /// <summary>
        /// As with SetControlWidth, a changed Height raises Resize and SizeChanged on the target
        /// control before this call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlHeight(object c, int e) {
            ((System.Windows.Forms.Control)c).Height = e;
        }
        /// <summary>
        /// CommentIndex is a uint, so it cannot be negative, and it has the same type that
        /// GetItemByIndex takes as its index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static uint GetCommentIndex(object c) {
            return ((BCF_Manager.UcIssueDetailComments.CommentCard)c).CommentIndex;
        }
        /// <summary>
        /// Setting Left moves the control horizontally in its parent's client coordinates and
        /// raises Move and LocationChanged when the value changes; width and height stay as they
        /// are.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLeft(object c, int e) {
            ((System.Windows.Forms.Control)c).Left = e;
        }
        /// <summary>
        /// Setting Top moves the control vertically in its parent's client coordinates; a negative
        /// value places it partly above the parent's visible area.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTop(object c, int e) {
            ((System.Windows.Forms.Control)c).Top = e;
        }
        /// <summary>
        /// A static method cannot use base, so the call goes through the private instance method
        /// BaseOnSizeChanged; a wrong type in either argument throws InvalidCastException before
        /// any event code runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseSizeChanged(object c, object e) {
            ((BCF_Manager.UcIssueDetailComments)c).BaseOnSizeChanged((System.EventArgs)e);
        }
        /// <summary>
        /// base.OnSizeChanged runs Control's own implementation, which raises the public
        /// SizeChanged event, bypassing any override in this class, so an override can hand off
        /// here without calling itself again.
        /// </summary>
        private void BaseOnSizeChanged(System.EventArgs e) {
            base.OnSizeChanged(e);
        }
        /// <summary>
        /// Control.Refresh invalidates the control and its children and repaints them at once, so
        /// paint code runs before this call returns, unlike Invalidate, which only queues a
        /// repaint.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object c) {
            ((System.Windows.Forms.Control)c).Refresh();
        }
        /// <summary>
        /// Same pattern as RaiseSizeChanged: the second argument must be a MouseEventArgs, and
        /// Control's OnMouseDoubleClick then raises MouseDoubleClick to subscribers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseMouseDoubleClick(object c, object e) {
            ((BCF_Manager.UcIssueDetailComments)c).BaseOnMouseDoubleClick((System.Windows.Forms.MouseEventArgs)e);
        }
        private void BaseOnMouseDoubleClick(System.Windows.Forms.MouseEventArgs e) {
            base.OnMouseDoubleClick(e);
        }
        /// <summary>
        /// Control.Focus returns false when the control cannot take focus, for instance when it is
        /// hidden, disabled or has no handle yet, so the result tells whether focus actually moved.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object c) {
            return ((System.Windows.Forms.Control)c).Focus();
        }
        /// <summary>
        /// MouseEventArgs.Location is in the client coordinates of the control that raised the
        /// event, so it matches card rectangles only when those are kept in the same coordinate
        /// space.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Point GetMouseLocation(object c) {
            return ((System.Windows.Forms.MouseEventArgs)c).Location;
        }
        /// <summary>
        /// Routes through BaseOnMouseClick so Control's OnMouseClick raises MouseClick; casting a
        /// plain EventArgs here fails with InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseMouseClick(object c, object e) {
            ((BCF_Manager.UcIssueDetailComments)c).BaseOnMouseClick((System.Windows.Forms.MouseEventArgs)e);
        }
        private void BaseOnMouseClick(System.Windows.Forms.MouseEventArgs e) {
            base.OnMouseClick(e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseMouseDown(object c, object e) {
            ((BCF_Manager.UcIssueDetailComments)c).BaseOnMouseDown((System.Windows.Forms.MouseEventArgs)e);
        }
        private void BaseOnMouseDown(System.Windows.Forms.MouseEventArgs e) {
            base.OnMouseDown(e);
        }
        /// <summary>
        /// Routes through BaseOnMouseWheel so Control's OnMouseWheel raises MouseWheel to
        /// subscribers with the same Delta.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseMouseWheel(object c, object e) {
            ((BCF_Manager.UcIssueDetailComments)c).BaseOnMouseWheel((System.Windows.Forms.MouseEventArgs)e);
        }
        private void BaseOnMouseWheel(System.Windows.Forms.MouseEventArgs e) {
            base.OnMouseWheel(e);
        }
        /// <summary>
        /// Delta is positive when the wheel turns away from the user and negative toward the user,
        /// in steps of 120 per notch on a standard wheel; a two-notch turn toward the user gives
        /// -240.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMouseWheelDelta(object c) {
            return ((System.Windows.Forms.MouseEventArgs)c).Delta;
        }
        /// <summary>
        /// Math.Sign collapses a value to -1, 0 or 1, so -240 from a two-notch wheel turn becomes
        /// -1 and the notch count is lost; zero stays zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSign(int c) {
            return System.Math.Sign(c);
        }
        /// <summary>
        /// ScrollBar.SmallChange is the step for one arrow click, 1 by default; the value is read
        /// as configured, not computed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetScrollSmallChange(object c) {
            return ((System.Windows.Forms.ScrollBar)c).SmallChange;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseMouseEnter(object c, object e) {
            ((BCF_Manager.UcIssueDetailComments)c).BaseOnMouseEnter((System.EventArgs)e);
        }
        private void BaseOnMouseEnter(System.EventArgs e) {
            base.OnMouseEnter(e);
        }
        /// <summary>
        /// ToolTip.SetToolTip attaches the text to the given control, replacing any text set for
        /// that control before.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlToolTip(object c, object e, object g) {
            ((System.Windows.Forms.ToolTip)c).SetToolTip((System.Windows.Forms.Control)e, (string)g);
        }
        /// <summary>
        /// Stores an arbitrary object in ToolTip.Tag, which GetToolTipTag returns as is; the
        /// ToolTip itself does not read it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolTipTag(object c, object e) {
            ((System.Windows.Forms.ToolTip)c).Tag = e;
        }
        /// <summary>
        /// Routes through BaseOnMouseLeave so Control's OnMouseLeave raises MouseLeave to
        /// subscribers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseMouseLeave(object c, object e) {
            ((BCF_Manager.UcIssueDetailComments)c).BaseOnMouseLeave((System.EventArgs)e);
        }
        private void BaseOnMouseLeave(System.EventArgs e) {
            base.OnMouseLeave(e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseMouseMove(object c, object e) {
            ((BCF_Manager.UcIssueDetailComments)c).BaseOnMouseMove((System.Windows.Forms.MouseEventArgs)e);
        }
        private void BaseOnMouseMove(System.Windows.Forms.MouseEventArgs e) {
            base.OnMouseMove(e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetCardTextOverflows(object c) {
            return ((BCF_Manager.UcIssueDetailComments.CommentCard)c).CardTextOverflows;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Rectangle GetCardTextRectangle(object c) {
            return ((BCF_Manager.UcIssueDetailComments.CommentCard)c).CardTextRectangle;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSourceValue(object c) {
            // Returns the object's GetGuid result as an untyped object. Callers cast it back to the
            // type they expect.
            return ((global::Entities.NativeWrapper)c).GetGuid();
        }
        /// <summary>
        /// Returns whatever was last stored with SetToolTipTag, or null if nothing was stored; the
        /// value must be cast to its expected type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolTipTag(object c) {
            return ((System.Windows.Forms.ToolTip)c).Tag;
        }
        /// <summary>
        /// PropertyInfo.GetValue reads the property from target e, with g as the index arguments; g
        /// is null for an ordinary property and e may be null for a static one. An exception in the
        /// getter arrives wrapped in TargetInvocationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPropertyValue(object c, object e, object g) {
            return ((System.Reflection.PropertyInfo)c).GetValue(e, (object[])g);
        }
        /// <summary>
        /// KeyCode strips modifier flags, so Ctrl+C reports Keys.C; the three helpers below report
        /// Alt, Control and Shift separately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.Keys GetKeyCode(object c) {
            return ((System.Windows.Forms.KeyEventArgs)c).KeyCode;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsAltPressed(object c) {
            return ((System.Windows.Forms.KeyEventArgs)c).Alt;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsControlPressed(object c) {
            return ((System.Windows.Forms.KeyEventArgs)c).Control;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsShiftPressed(object c) {
            return ((System.Windows.Forms.KeyEventArgs)c).Shift;
        }
        /// <summary>
        /// Handled set to true stops further processing of the key by the control, but by itself
        /// does not stop the KeyPress event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetKeyHandled(object c, bool e) {
            ((System.Windows.Forms.KeyEventArgs)c).Handled = e;
        }
        /// <summary>
        /// Setting SuppressKeyPress to true also sets Handled to true and keeps the matching
        /// KeyPress event from being raised.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSuppressKeyPress(object c, bool e) {
            ((System.Windows.Forms.KeyEventArgs)c).SuppressKeyPress = e;
        }
        /// <summary>
        /// Routes through BaseOnKeyUp so Control's OnKeyUp raises KeyUp to subscribers; the args
        /// must be KeyEventArgs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseKeyUp(object c, object e) {
            ((BCF_Manager.UcIssueDetailComments)c).BaseOnKeyUp((System.Windows.Forms.KeyEventArgs)e);
        }
        private void BaseOnKeyUp(System.Windows.Forms.KeyEventArgs e) {
            base.OnKeyUp(e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaisePaint(object c, object e) {
            ((BCF_Manager.UcIssueDetailComments)c).BaseOnPaint((System.Windows.Forms.PaintEventArgs)e);
        }
        /// <summary>
        /// base.OnPaint runs Control's implementation, which raises the Paint event for subscribers
        /// after or before this class's own drawing, depending on where the caller places it.
        /// </summary>
        private void BaseOnPaint(System.Windows.Forms.PaintEventArgs e) {
            base.OnPaint(e);
        }
        /// <summary>
        /// The Graphics belongs to the paint event: it is valid only while that event runs and is
        /// released by the framework, not by DisposeObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPaintGraphics(object c) {
            return ((System.Windows.Forms.PaintEventArgs)c).Graphics;
        }
        /// <summary>
        /// SmoothingMode governs the edges of lines, curves, ellipses and paths but not text, which
        /// follows the TextRenderingHint set by the next helper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphicsSmoothingMode(object c, System.Drawing.Drawing2D.SmoothingMode e) {
            ((System.Drawing.Graphics)c).SmoothingMode = e;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphicsTextRenderingHint(object c, System.Drawing.Text.TextRenderingHint e) {
            ((System.Drawing.Graphics)c).TextRenderingHint = e;
        }
        /// <summary>
        /// BackColor falls back to the parent's color when it is not set on the control itself, so
        /// the returned color may come from the parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetControlBackColor(object c) {
            return ((System.Windows.Forms.Control)c).BackColor;
        }
        /// <summary>
        /// Meant for brushes created for one paint; the shared brushes from GetWhiteBrush and
        /// GetTransparentBrush are not to be passed here, since disposing a system brush throws
        /// ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeBrush(object c) {
            ((System.Drawing.Brush)c).Dispose();
        }
        /// <summary>
        /// With integer coordinates the filled area covers exactly Width by Height pixels, one
        /// pixel less per side than the outline DrawPenRectangle produces for the same rectangle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FillGraphicsRectangle(object c, object e, System.Drawing.Rectangle g) {
            ((System.Drawing.Graphics)c).FillRectangle((System.Drawing.Brush)e, g);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Rectangle GetCardRectangle(object c) {
            return ((BCF_Manager.UcIssueDetailComments.CommentCard)c).CardRectangle;
        }
        /// <summary>
        /// AddArc adds an elliptical arc inside the box (e, g, o, p), starting at angle r and
        /// sweeping v degrees clockwise from the positive x axis; r = 180 and v = 90 in a 10 by 10
        /// box at 0,0 runs from the left point to the top point. An open figure gets a straight
        /// line from its last point to the arc start.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddPathArc(object c, int e, int g, int o, int p, float r, float v) {
            ((System.Drawing.Drawing2D.GraphicsPath)c).AddArc(e, g, o, p, r, v);
        }
        /// <summary>
        /// Adds a straight segment from (e, g) to (o, p); like AddArc, it joins the previous point
        /// of the open figure with a line when the two points differ.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddPathLine(object c, int e, int g, int o, int p) {
            ((System.Drawing.Drawing2D.GraphicsPath)c).AddLine(e, g, o, p);
        }
        /// <summary>
        /// CloseFigure joins the figure's last point back to its first with a straight line, and
        /// later segments start a new figure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClosePathFigure(object c) {
            ((System.Drawing.Drawing2D.GraphicsPath)c).CloseFigure();
        }
        /// <summary>
        /// FillPath fills the interior of every figure in the path using the path's fill mode,
        /// Alternate unless changed, so overlapping figures can leave holes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FillGraphicsPath(object c, object e, object g) {
            ((System.Drawing.Graphics)c).FillPath((System.Drawing.Brush)e, (System.Drawing.Drawing2D.GraphicsPath)g);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsOwnedByCurrentUser(object c) {
            return ((BCF_Manager.UcIssueDetailComments.CommentCard)c).IsCreatedByCurrentUser;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::AvatarType GetAvatarType(object c) {
            return ((BCF_Manager.UcIssueDetailComments.CommentCard)c).AvatarType;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAvatarImage(object c) {
            return ((BCF_Manager.UcIssueDetailComments.CommentCard)c).AvatarImage;
        }
        /// <summary>
        /// Hands the image and the integer straight to CreateThumbnail and returns its result typed
        /// as object; the first argument must be an Image or null, anything else throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemAt(object c, int e) {
            return CreateThumbnail((System.Drawing.Image)c, e);
        }
        /// <summary>
        /// Graphics.Save captures the transform, clip and quality settings; passing the returned
        /// state to RestoreGraphicsState undoes the settings changed in between. Restoring an
        /// earlier state also discards states saved after it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SaveGraphicsState(object c) {
            return ((System.Drawing.Graphics)c).Save();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphicsCompositingQuality(object c, System.Drawing.Drawing2D.CompositingQuality e) {
            ((System.Drawing.Graphics)c).CompositingQuality = e;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGraphicsInterpolationMode(object c, System.Drawing.Drawing2D.InterpolationMode e) {
            ((System.Drawing.Graphics)c).InterpolationMode = e;
        }
        /// <summary>
        /// Brushes.White is shared by the whole process, so any code may use it and none may
        /// dispose it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetWhiteBrush() {
            return System.Drawing.Brushes.White;
        }
        /// <summary>
        /// FillEllipse fills the ellipse inscribed in the box (g, o, p, r); equal width and height
        /// give a circle, so (0, 0, 20, 20) fills a circle of radius 10 centred at 10, 10.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FillEllipseAt(object c, object e, int g, int o, int p, int r) {
            ((System.Drawing.Graphics)c).FillEllipse((System.Drawing.Brush)e, g, o, p, r);
        }
        /// <summary>
        /// DrawImageUnscaled places the image's top-left corner at (g, o) and draws it at its own
        /// size, without a target width or height.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawImageAtPoint(object c, object e, int g, int o) {
            ((System.Drawing.Graphics)c).DrawImageUnscaled((System.Drawing.Image)e, g, o);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RestoreGraphicsState(object c, object e) {
            ((System.Drawing.Graphics)c).Restore((System.Drawing.Drawing2D.GraphicsState)e);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetAvatarForeColor(object c) {
            return ((BCF_Manager.UcIssueDetailComments.CommentCard)c).AvatarForeColor;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetAvatarBackColor(object c) {
            return ((BCF_Manager.UcIssueDetailComments.CommentCard)c).AvatarBackColor;
        }
        /// <summary>
        /// Fills the ellipse inscribed in the rectangle; DrawEllipseInRect below draws the outline
        /// of the same shape.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FillEllipseInRect(object c, object e, System.Drawing.Rectangle g) {
            ((System.Drawing.Graphics)c).FillEllipse((System.Drawing.Brush)e, g);
        }
        /// <summary>
        /// The pen is centred on the ellipse boundary by default, so half the pen width falls
        /// outside the rectangle; a 4-pixel pen reaches 2 pixels beyond it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawEllipseInRect(object c, object e, System.Drawing.Rectangle g) {
            ((System.Drawing.Graphics)c).DrawEllipse((System.Drawing.Pen)e, g);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInitials(object c) {
            return ((BCF_Manager.UcIssueDetailComments.CommentCard)c).Initials;
        }
        /// <summary>
        /// The conversion is implicit and exact for ordinary coordinates, since every int up to
        /// 2^24 in magnitude is representable in float.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.RectangleF ToRectangleF(System.Drawing.Rectangle c) {
            return (System.Drawing.RectangleF)c;
        }
        /// <summary>
        /// DrawString lays out text e inside rectangle p, with StringFormat r deciding alignment,
        /// wrapping and trimming; text that does not fit is clipped to the rectangle unless the
        /// format sets NoClip.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawTextString(object c, object e, object g, object o, System.Drawing.RectangleF p, object r) {
            ((System.Drawing.Graphics)c).DrawString((string)e, (System.Drawing.Font)g, (System.Drawing.Brush)o, p, (System.Drawing.StringFormat)r);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Rectangle GetCardTitleRectangle(object c) {
            return ((BCF_Manager.UcIssueDetailComments.CommentCard)c).CardTitleRectangle;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCardName(object c) {
            return ((BCF_Manager.UcIssueDetailComments.CommentCard)c).Name;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCardDate(object c) {
            return ((BCF_Manager.UcIssueDetailComments.CommentCard)c).Date;
        }
        /// <summary>
        /// DrawRectangle with a one-pixel pen covers Width + 1 by Height + 1 pixels: a 10 by 10
        /// rectangle at 0,0 touches columns 0 through 10.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawPenRectangle(object c, object e, System.Drawing.Rectangle g) {
            ((System.Drawing.Graphics)c).DrawRectangle((System.Drawing.Pen)e, g);
        }
        /// <summary>
        /// Trimming takes effect only when text overflows DrawString's layout rectangle;
        /// EllipsisCharacter, for example, ends the cut text with an ellipsis instead of a partly
        /// drawn word.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStringTrimming(object c, System.Drawing.StringTrimming e) {
            ((System.Drawing.StringFormat)c).Trimming = e;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Rectangle GetCardSnapshotRectangle(object c) {
            return ((BCF_Manager.UcIssueDetailComments.CommentCard)c).CardSnapshotRectangle;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSnapshotImage(object c) {
            return ((BCF_Manager.UcIssueDetailComments.CommentCard)c).SnapshotImage;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Size GetImageSize(object c) {
            return ((System.Drawing.Image)c).Size;
        }
        /// <summary>
        /// Math.Floor rounds toward negative infinity, so 2.7 gives 2 and -2.3 gives -3; the result
        /// stays a double and still needs RoundToInt to become an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double FloorDouble(double c) {
            return System.Math.Floor(c);
        }
        /// <summary>
        /// Graphics.FromImage draws into the image's own pixels and throws for images with an
        /// indexed pixel format; the returned Graphics is to be disposed, for example with
        /// DisposeObject, once drawing is done.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateGraphicsFromImage(object c) {
            return System.Drawing.Graphics.FromImage((System.Drawing.Image)c);
        }
        /// <summary>
        /// Brushes.Transparent has alpha 0, so filling with it under the default SourceOver
        /// compositing leaves the target pixels unchanged. Like the white brush, it is shared and
        /// must not be disposed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTransparentBrush() {
            return System.Drawing.Brushes.Transparent;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetImageWidth(object c) {
            return ((System.Drawing.Image)c).Width;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetImageHeight(object c) {
            return ((System.Drawing.Image)c).Height;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FillGraphicsRectangleAt(object c, object e, int g, int o, int p, int r) {
            ((System.Drawing.Graphics)c).FillRectangle((System.Drawing.Brush)e, g, o, p, r);
        }
        /// <summary>
        /// DrawImage stretches the image to p by r pixels at (g, o); a box whose aspect ratio
        /// differs from the image's distorts it, and the interpolation mode set earlier decides the
        /// resampling quality.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawImageInRect(object c, object e, int g, int o, int p, int r) {
            ((System.Drawing.Graphics)c).DrawImage((System.Drawing.Image)e, g, o, p, r);
        }
        /// <summary>
        /// The EventHandlerList indexer returns the delegate stored under key e, or null when no
        /// handler was added under that key; a null result must be checked before
        /// InvokeEventHandler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEventHandler(object c, object e) {
            return ((System.ComponentModel.EventHandlerList)c)[e];
        }
        /// <summary>
        /// Invoke calls each handler in the delegate's invocation list in order, and an exception
        /// in one handler stops the rest. The delegate must be an EventHandler itself, not another
        /// delegate type with the same signature, or the cast fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeEventHandler(object c, object e, object g) {
            ((System.EventHandler)c).Invoke(e, (System.EventArgs)g);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeCard(object c) {
            ((BCF_Manager.UcIssueDetailComments.CommentCard)c).Dispose();
        }
        /// <summary>
        /// List.Clear only drops the references and does not dispose the cards; cleanup through
        /// DisposeCard has to happen first, since after Clear the list no longer reaches them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearCardList(object c) {
            ((System.Collections.Generic.List<BCF_Manager.UcIssueDetailComments.CommentCard>)c).Clear();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasNextItem(object c) {
            // Returns the result of IsDeleted on the native object, unchanged.
            return ((BCF_Manager.IssueModels.NativeObject)c).IsDeleted();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItemByIndex(object c, uint e) {
            // Fetches a node by its unsigned index through GetCommentByIndex. Bounds are not checked here;
            // the count comes from GetItemCount.
            return ((BCF_Manager.IssueModels.NativeObject)c).GetCommentByIndex(e);
        }
        /// <summary>
        /// An empty comment list yields 0, so a loop counting up from 0 while below this value runs
        /// no iterations and never calls GetItemByIndex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static uint GetItemCount(object c) {
            // The count comes from GetNumberOfComments on the native object. Callers looping with
            // GetItemByIndex use it as the upper bound, exclusive.
            return ((BCF_Manager.IssueModels.NativeObject)c).GetNumberOfComments();
        }
        /// <summary>
        /// Looks up display text for a string key through Localization.GetText; the result is typed
        /// as object and must be cast back to string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLocalizedText(object c) {
            return PRIVIVEX.Localization.GetText((string)c);
        }
        /// <summary>
        /// MessageBox.Show blocks until the user closes the box and returns the button pressed,
        /// such as DialogResult.Yes under MessageBoxButtons.YesNo; c is the message text and e the
        /// caption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessageBox(object c, object e, System.Windows.Forms.MessageBoxButtons g, System.Windows.Forms.MessageBoxIcon o) {
            return System.Windows.Forms.MessageBox.Show((string)c, (string)e, g, o);
        }
        /// <summary>
        /// Compares the two handles by numeric value, so IntPtr.Zero against any created window
        /// handle returns true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreHandlesDifferent(System.IntPtr c, System.IntPtr e) {
            return c != e;
        }
        /// <summary>
        /// Graphics.FromHwnd gives a drawing surface for the window outside a paint event; what is
        /// drawn there is not kept and vanishes at the next repaint, and the Graphics has to be
        /// disposed afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateGraphicsFromHandle(System.IntPtr c) {
            return System.Drawing.Graphics.FromHwnd(c);
        }
    }
}
