/*
 * Thin static forwarders that let the rest of the dialog reach Windows Forms controls, GDI+
 * drawing, collections, the host application and the issue-details control through untyped object
 * references. Most methods cast their object arguments to one concrete type and then do exactly
 * one thing: a property read or write, a method call, a delegate invocation, or adding or removing
 * an event handler. Each method carries NoInlining, so the JIT keeps it as its own call frame and
 * does not fold it into the caller. No fields are declared and no state is kept. Passing an
 * argument of the wrong type throws InvalidCastException at the cast, before any member is
 * touched.
 */
namespace BCF_Manager {
  using Configuration;
  using BCF_Manager.IssueModels;
  public partial class DlgMain
      : System.Windows.Forms.UserControl {
      /// <summary>
      /// Shows the drop-down c with the point g taken in the client coordinates of control e, so
      /// the menu opens at a spot relative to that control. If c is not a ToolStripDropDown, or e
      /// is not a Control, the cast throws.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void ShowDropDown(object c, object e, System.Drawing.Point g) => (((System.Windows.Forms.ToolStripDropDown)(c))).Show((System.Windows.Forms.Control)(e), g);
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void ApplyBoundingBox() => App_Interface.SetBoundingBox();
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal int GetCommentsSelectedIndex(object c) => (((UcIssueDetails)(c))).CommentsSelectedItemIndex;
      /// <summary>
      /// Returns whatever NativeObject.CanRemoveCommentByIndex reports for index e. The index is
      /// unsigned, so a caller holding an int must convert it first. An unchecked conversion of -1
      /// becomes 4294967295 rather than failing.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal bool IsItemReady(object c, uint e) => ((NativeObject)(c)).CanRemoveCommentByIndex(e);
      /// <summary>
      /// Returns the result of AppSettings.BuildFilterInfo typed as object, so the caller has to
      /// cast it back to the concrete type before using it.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object GetDefaultHandle() => AppSettings.BuildFilterInfo();
      /// <summary>
      /// GetRowIndex and GetColumnIndex2 read the coordinates from DataGridViewCellValueEventArgs,
      /// which identify the cell a virtual-mode grid is asking for or pushing. Together they form
      /// the key a caller uses to look up the value.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal int GetRowIndex(object c) => (((System.Windows.Forms.DataGridViewCellValueEventArgs)(c))).RowIndex;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal int GetColumnIndex2(object c) => (((System.Windows.Forms.DataGridViewCellValueEventArgs)(c))).ColumnIndex;
      /// <summary>
      /// In a CellValueNeeded handler, setting Value is how the grid receives the cell's display
      /// value. e is stored as given, with no conversion, so the column's formatting decides how it
      /// appears.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetCellValue(object c, object e) => (((System.Windows.Forms.DataGridViewCellValueEventArgs)(c))).Value = e;
      /// <summary>
      /// Passing false stops the grid from rethrowing the exception after the DataError handler
      /// returns. Passing true lets the exception propagate.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetThrowException(object c, bool e) => (((System.Windows.Forms.DataGridViewDataErrorEventArgs)(c))).ThrowException = e;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetShowCellToolTips(object c, bool e) => (((System.Windows.Forms.DataGridView)(c))).ShowCellToolTips = e;
      /// <summary>
      /// Passes c unchanged to AppSettings.ShowMessageWindow and does nothing else.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void ReleaseHandle(object c) => AppSettings.ShowMessageWindow(c);
      /// <summary>
      /// Returns the fixed value Color.Red on every call.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal System.Drawing.Color GetErrorColor() => System.Drawing.Color.Red;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object GetEmptyTileImage() => BcfManagerResources.Resources.Image_IssueTileEmpty;
      /// <summary>
      /// A null e clears the picture box, because casting null to Image succeeds. The setter does
      /// not dispose the image it replaces, so the caller still owns the old image.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetPictureImage(object c, object e) => (((System.Windows.Forms.PictureBox)(c))).Image = (System.Drawing.Image)e;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object GetPictureImage(object c) => (((System.Windows.Forms.PictureBox)(c))).Image;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal System.Drawing.Size GetClientSize(object c) => (((System.Windows.Forms.Control)(c))).ClientSize;
      /// <summary>
      /// Unpacks Size e into its width and height for AppSettings.ResizeImage, so Size(64, 48)
      /// becomes ResizeImage(c, 64, 48). HitTestItem below makes the same call but takes the two
      /// ints directly.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object ResizeTarget(object c, System.Drawing.Size e) => AppSettings.ResizeImage(c, e.Width, e.Height);
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object HitTestItem(object c, int e, int g) => AppSettings.ResizeImage(c, e, g);
      /// <summary>
      /// The (string) cast accepts null but throws for any other non-string object. SetItemToolTip
      /// follows the same rule.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetItemText(object c, object e) => (((System.Windows.Forms.ListViewItem)(c))).Text = (string)e;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetItemForeColor(object c, System.Drawing.Color e) => (((System.Windows.Forms.ListViewItem)(c))).ForeColor = e;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetItemTag(object c, object e) => (((System.Windows.Forms.ListViewItem)(c))).Tag = e;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetItemToolTip(object c, object e) => (((System.Windows.Forms.ListViewItem)(c))).ToolTipText = (string)e;
      /// <summary>
      /// A virtual-mode ListView raises RetrieveVirtualItem for ItemIndex and expects the handler
      /// to supply a ListViewItem through SetVirtualItem. If the handler leaves Item unset, the
      /// ListView throws.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal int GetVirtualItemIndex(object c) => (((System.Windows.Forms.RetrieveVirtualItemEventArgs)(c))).ItemIndex;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetVirtualItem(object c, object e) => (((System.Windows.Forms.RetrieveVirtualItemEventArgs)(c))).Item = (System.Windows.Forms.ListViewItem)e;
      /// <summary>
      /// StartIndex and EndIndex form an inclusive range. A hint with StartIndex 10 and EndIndex 19
      /// covers 10 items, which is EndIndex minus StartIndex plus one.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal int GetCacheStartIndex(object c) => (((System.Windows.Forms.CacheVirtualItemsEventArgs)(c))).StartIndex;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal int GetCacheEndIndex(object c) => (((System.Windows.Forms.CacheVirtualItemsEventArgs)(c))).EndIndex;
      /// <summary>
      /// Removes every entry from the int-keyed image dictionary. Clear does not dispose the Image
      /// objects it drops, so any disposal has to happen before this call.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void ClearImageCache(object c) => (((System.Collections.Generic.Dictionary<int, System.Drawing.Image>)(c))).Clear();
      /// <summary>
      /// GetDrawItem, GetDrawGraphics and GetDrawBounds unpack an owner-draw event. The Graphics
      /// object is valid only for the duration of that DrawItem event.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object GetDrawItem(object c) => (((System.Windows.Forms.DrawListViewItemEventArgs)(c))).Item;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal bool IsItemSelected(object c) => (((System.Windows.Forms.ListViewItem)(c))).Selected;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object GetDrawGraphics(object c) => (((System.Windows.Forms.DrawListViewItemEventArgs)(c))).Graphics;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal System.Drawing.Rectangle GetDrawBounds(object c) => (((System.Windows.Forms.DrawListViewItemEventArgs)(c))).Bounds;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal System.Drawing.Color GetItemForeColor(object c) => (((System.Windows.Forms.ListViewItem)(c))).ForeColor;
      /// <summary>
      /// Draws image e at its own physical size with its top-left corner at (g, o).
      /// DrawImageInBounds instead scales the image to fill its rectangle.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void DrawImageAt(object c, object e, int g, int o) => (((System.Drawing.Graphics)(c))).DrawImageUnscaled((System.Drawing.Image)(e), g, o);
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal int GetImageWidth(object c) => (((System.Drawing.Image)(c))).Width;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal int GetImageHeight(object c) => (((System.Drawing.Image)(c))).Height;
      /// <summary>
      /// The cast requires a Brush. Passing a Pen, or any other object, throws
      /// InvalidCastException.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void FillRectangleAt(object c, object e, System.Drawing.Rectangle g) => (((System.Drawing.Graphics)(c))).FillRectangle((System.Drawing.Brush)(e), g);
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void DrawImageInBounds(object c, object e, System.Drawing.Rectangle g) => (((System.Drawing.Graphics)(c))).DrawImage((System.Drawing.Image)(e), g);
      /// <summary>
      /// A GDI+ rectangle outline extends one pixel past the given width and height. A 100 by 20
      /// outline at (0, 0) therefore touches x = 100 and y = 20, so a caller must pass width and
      /// height minus one to stay inside its bounds.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void DrawRectangleAt(object c, object e, int g, int o, int p, int r) => (((System.Drawing.Graphics)(c))).DrawRectangle((System.Drawing.Pen)(e), g, o, p, r);
      /// <summary>
      /// Returns the result of AppSettings.HasLength for c and does nothing else.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal bool IsHandleValid(object c) => AppSettings.HasLength(c);
      /// <summary>
      /// Changes the colour of the existing brush object in place. Every later fill that uses the
      /// same brush picks up the new colour, so the colour must be set before the fill it is meant
      /// for.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetBrushColor(object c, System.Drawing.Color e) => (((System.Drawing.SolidBrush)(c))).Color = e;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object GetItemText(object c) => (((System.Windows.Forms.ListViewItem)(c))).Text;
      /// <summary>
      /// p and r give the top-left corner of the text layout in float coordinates. Font and brush
      /// must be the exact GDI+ types, or the casts throw.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void DrawStringAt(object c, object e, object g, object o, float p, float r) => (((System.Drawing.Graphics)(c))).DrawString((string)(e), (System.Drawing.Font)(g), (System.Drawing.Brush)(o), p, r);
      /// <summary>
      /// True when Ctrl is held as a modifier for this key event, whatever the main key is.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal bool IsControlKeyDown(object c) => (((System.Windows.Forms.KeyEventArgs)(c))).Control;
      /// <summary>
      /// The cast requires exactly List&lt;int&gt;. A list of any other element type throws
      /// InvalidCastException.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal int GetListCount(object c) => (((System.Collections.Generic.List<int>)(c))).Count;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SelectAllRows(object c) => (((System.Windows.Forms.DataGridView)(c))).SelectAll();
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SelectControl(object c) => (((System.Windows.Forms.Control)(c))).Select();
      /// <summary>
      /// Passes c and all three ints unchanged to DlgMain.BoundsSetter.SetListViewItemState.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetItemState(object c, int e, int g, int o) => DlgMain.BoundsSetter.SetListViewItemState(c, e, g, o);
      /// <summary>
      /// Removing a handler that is not attached is a no-op. Adding the same handler twice makes it
      /// run twice per event. Pairing a remove before a programmatic selection change with an add
      /// after it stops the handler from seeing that change.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void RemoveSelectionChanged(object c, object e) => (((System.Windows.Forms.ListView)(c))).SelectedIndexChanged -= (System.EventHandler)(e);
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void AddSelectionChanged(object c, object e) => (((System.Windows.Forms.ListView)(c))).SelectedIndexChanged += (System.EventHandler)(e);
      /// <summary>
      /// Grid counterparts of the ListView pair above, with the same rules about duplicate adds and
      /// no-op removes.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void RemoveGridSelectionChanged(object c, object e) => (((System.Windows.Forms.DataGridView)(c))).SelectionChanged -= (System.EventHandler)(e);
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void AddGridSelectionChanged(object c, object e) => (((System.Windows.Forms.DataGridView)(c))).SelectionChanged += (System.EventHandler)(e);
      /// <summary>
      /// Clears the selected-index collection, which deselects every item in its ListView.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void ClearSelectedIndices(object c) => (((System.Windows.Forms.ListView.SelectedIndexCollection)(c))).Clear();
      /// <summary>
      /// Returns NativeObject.GetLabelByIndex for index e as an unsigned value. Converting it to
      /// int for use as a grid index is up to the caller.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal uint GetColumnFlags(object c, uint e) => ((NativeObject)(c)).GetLabelByIndex(e);
      /// <summary>
      /// Sorts the list in place with the default string comparer. That comparer is
      /// culture-sensitive, so the order can differ from a plain ordinal comparison.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SortNames(object c) => (((System.Collections.Generic.List<string>)(c))).Sort();
      /// <summary>
      /// Setter and getter for the image list used in LargeIcon view. Casting null to ImageList
      /// succeeds, so passing null detaches the list.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetLargeImageList(object c, object e) => (((System.Windows.Forms.ListView)(c))).LargeImageList = (System.Windows.Forms.ImageList)(e);
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object GetLargeImageList(object c) => (((System.Windows.Forms.ListView)(c))).LargeImageList;
      /// <summary>
      /// Returns null when no item lies at (e, g). The point is in the ListView's client
      /// coordinates, not screen coordinates.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object GetItemAtLocation(object c, int e, int g) => (((System.Windows.Forms.ListView)(c))).GetItemAt(e, g);
      /// <summary>
      /// Returns ImageLookup.IconScaling.GetSquareIconSize with nothing added.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal System.Drawing.Size GetDefaultSize() => ImageLookup.IconScaling.GetSquareIconSize();
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal System.Drawing.Point GetItemPosition(object c) => (((System.Windows.Forms.ListViewItem)(c))).Position;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal System.Drawing.Rectangle GetItemBounds(object c) => (((System.Windows.Forms.ListViewItem)(c))).Bounds;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal System.Drawing.Rectangle GetClientBounds(object c) => (((System.Windows.Forms.Control)(c))).ClientRectangle;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal int MinOf(int c, int e) => System.Math.Min(c, e);
      /// <summary>
      /// Removes trailing characters that appear in the array e. For example, "Issue..." with { '.'
      /// } gives "Issue". A null or empty array trims trailing white space instead.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object TrimEndChars(object c, object e) => (((string)(c))).TrimEnd((char[])(e));
      /// <summary>
      /// Returns the rendered string's size as a float SizeF. A caller needing whole pixels has to
      /// round it, for example with FloorOf below.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal System.Drawing.SizeF MeasureText(object c, object e, object g) => (((System.Drawing.Graphics)(c))).MeasureString((string)(e), (System.Drawing.Font)(g));
      /// <summary>
      /// o is the index array for indexed properties. It is null for ordinary properties. An array
      /// whose length does not match the property's index parameters makes SetValue throw.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetPropertyValue(object c, object e, object g, object o) => (((System.Reflection.PropertyInfo)(c))).SetValue(e, g, (object[])(o));
      /// <summary>
      /// Returns the band's tri-state Resizable value. NotSet means the band inherits resizability
      /// from the grid.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal System.Windows.Forms.DataGridViewTriState GetResizable(object c) => (((System.Windows.Forms.DataGridViewBand)(c))).Resizable;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object GetColumnHeaderStyle(object c) => (((System.Windows.Forms.DataGridView)(c))).ColumnHeadersDefaultCellStyle;
      /// <summary>
      /// Returns the font of the given cell style as object. It can be null when the style does not
      /// set one.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object GetStyleFont(object c) => (((System.Windows.Forms.DataGridViewCellStyle)(c))).Font;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal System.Drawing.Rectangle GetContentBounds(object c) => (((System.Windows.Forms.DataGridViewCell)(c))).ContentBounds;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetMinimumWidth(object c, int e) => (((System.Windows.Forms.DataGridViewColumn)(c))).MinimumWidth = e;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object GetHeaderText(object c) => (((System.Windows.Forms.DataGridViewColumn)(c))).HeaderText;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object GetInheritedStyle(object c) => (((System.Windows.Forms.DataGridViewCell)(c))).InheritedStyle;
      /// <summary>
      /// Reads OptimalWidth from a ColumnLayout as an unsigned value. Any arithmetic that mixes it
      /// with int widths needs an explicit conversion.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal uint GetOptimalWidth(object c) => ((ColumnLayout)(c)).OptimalWidth;
      /// <summary>
      /// Returns the current system width of a vertical scroll bar. Because it depends on system
      /// settings, it is read on each call rather than treated as a constant.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal int GetVerticalScrollBarWidth() => System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
      /// <summary>
      /// MaxOf works on float and FloorOf works on double. For example, FloorOf(12.7) is 12.0,
      /// which still has to be cast to int before use as a pixel width.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal float MaxOf(float c, float e) => System.Math.Max(c, e);
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal double FloorOf(double c) => System.Math.Floor(c);
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal int GetSplitterDistance(object c) => (((System.Windows.Forms.SplitContainer)(c))).SplitterDistance;
      /// <summary>
      /// Casts c to SplitterMovedHandler and invokes it with sender e and args g. If c is null, the
      /// cast passes and Invoke throws NullReferenceException, so callers check for subscribers
      /// before calling.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void InvokeSplitterMoved(object c, object e, object g) => (((SplitterMovedHandler)(c))).Invoke(e, (SplitterMovedArgs)(g));
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object GetHorizontalSplitCursor() => System.Windows.Forms.Cursors.HSplit;
      /// <summary>
      /// Each call adds another subscription. Repeated calls make the handler run once per
      /// subscription on every mouse down.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void AddMouseDown(object c, object e) => (((System.Windows.Forms.Control)(c))).MouseDown += (System.Windows.Forms.MouseEventHandler)(e);
      /// <summary>
      /// Returns the child ControlCollection as object, so callers cast it back before enumerating
      /// it.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object GetChildControls(object c) => (((System.Windows.Forms.Control)(c))).Controls;
      /// <summary>
      /// InvokeOnPanel, InvokeOnList and InvokeOnGrid each cast to a different handler type.
      /// Delegate types with identical signatures do not convert to one another, so passing a
      /// handler to the wrong method throws InvalidCastException.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void InvokeOnPanel(object c, object e, object g) => (((EditIssueEnabledHandler)(c))).Invoke(e, (EnabledChangedEventArgs)(g));
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void InvokeOnList(object c, object e, object g) => (((AddIssueEnabledHandler)(c))).Invoke(e, (EnabledChangedEventArgs)(g));
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void InvokeOnGrid(object c, object e, object g) => (((DeleteIssueEnabledHandler)(c))).Invoke(e, (EnabledChangedEventArgs)(g));
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetChecked(object c, bool e) => (((System.Windows.Forms.ToolStripMenuItem)(c))).Checked = e;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object GetTag(object c) => (((System.Windows.Forms.ToolStripItem)(c))).Tag;
      /// <summary>
      /// Interval is in milliseconds. A value of zero or less makes the setter throw.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetInterval(object c, int e) => (((System.Windows.Forms.Timer)(c))).Interval = e;
      /// <summary>
      /// AddTick should run before StartTimer. Otherwise ticks can fire with no handler attached,
      /// and calling AddTick again adds a duplicate subscription.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void AddTick(object c, object e) => (((System.Windows.Forms.Timer)(c))).Tick += (System.EventHandler)(e);
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void StartTimer(object c) => (((System.Windows.Forms.Timer)(c))).Start();
      /// <summary>
      /// A virtual ListView reports selection changes for a whole range of items at once.
      /// StartIndex and EndIndex bound that range, and IsSelected tells whether the range became
      /// selected or deselected.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal bool IsRangeSelected(object c) => (((System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventArgs)(c))).IsSelected;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal int GetRangeStart(object c) => (((System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventArgs)(c))).StartIndex;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal int GetRangeEnd(object c) => (((System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventArgs)(c))).EndIndex;
      /// <summary>
      /// The name notwithstanding, this returns NativeObject.GetNumberOfComments.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal uint GetCurrentWidth(object c) => ((NativeObject)(c)).GetNumberOfComments();
      /// <summary>
      /// Returns the issue-details control's currently active DetailPage.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal UcIssueDetails.DetailPage GetActivePage(object c) => (((UcIssueDetails)(c))).ActivePage;
      /// <summary>
      /// Returns the grid's live RowsDefaultCellStyle rather than a copy. SetSelectionBackColor and
      /// SetSelectionForeColor then change it in place, which affects every row that has no style
      /// of its own.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object GetRowsDefaultStyle(object c) => (((System.Windows.Forms.DataGridView)(c))).RowsDefaultCellStyle;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetSelectionBackColor(object c, System.Drawing.Color e) => (((System.Windows.Forms.DataGridViewCellStyle)(c))).SelectionBackColor = e;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetSelectionForeColor(object c, System.Drawing.Color e) => (((System.Windows.Forms.DataGridViewCellStyle)(c))).SelectionForeColor = e;
      /// <summary>
      /// Sets the Active property on the issue-details control c.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetActive(object c, bool value) => (((UcIssueDetails)(c))).Active = value;
      /// <summary>
      /// Pairs with SuspendLayoutOf. Passing true runs any pending layout immediately; false defers
      /// it to the next layout pass.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void ResumeLayoutWith(object c, bool e) => (((System.Windows.Forms.Control)(c))).ResumeLayout(e);
      /// <summary>
      /// Calls Dispose(bool) on the dialog. A value of true releases managed components as well as
      /// unmanaged resources.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void DisposeControl(object c, bool e) => (((DlgMain)(c))).Dispose(e);
      /// <summary>
      /// Each BeginInit must be matched by an EndInit on the same component. Until then, the
      /// component defers applying its property changes.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void BeginInit2(object c) => (((System.ComponentModel.ISupportInitialize)(c))).BeginInit();
      /// <summary>
      /// Returns the second panel of the SplitContainer, typed as object.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object GetPanel2(object c) => (((System.Windows.Forms.SplitContainer)(c))).Panel2;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SuspendLayoutOf(object c) => (((System.Windows.Forms.Control)(c))).SuspendLayout();
      /// <summary>
      /// Returns null when the resource manager finds no resource with the name e.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal object GetResourceObject(object c, object e) => (((System.Resources.ResourceManager)(c))).GetObject((string)(e));
      /// <summary>
      /// Setting ImageStream loads the serialized images into the image list. The cast requires an
      /// ImageListStreamer, such as one read through GetResourceObject.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static internal void SetImageStream(object c, object e) => (((System.Windows.Forms.ImageList)(c))).ImageStream = (System.Windows.Forms.ImageListStreamer)(e);
  }
}
