/*
 * Emulates Win32 window calls on top of WinForms. Each call turns the handle into a Control with
 * Control.FromHandle and returns 0, false or IntPtr.Zero when no control owns it. Regions are not
 * GDI objects here: CreateRectRgn hands out counter-based handles into a locked dictionary of
 * Region objects, and SetWindowRgn or DeleteObject remove them, so each handle is consumed once.
 * GetGuiResources, ModifyStyleEx and DeleteObject on other handles reach user32 or gdi32 only when
 * the platform is Win32NT.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace CutilDotNet.Util
{
  /// <summary>
  /// Window calls in the form of the Win32 API. They work on the WinForms control that owns the
  /// handle; a handle of no control gives the Win32 failure result. Calls without a WinForms
  /// counterpart (extended styles, GDI counters and objects) go to the system only on Windows.
  /// </summary>
  public static class API
  {
    /// <summary>
    /// Sequential layout keeps the Win32 field order. Right and bottom are exclusive edges, so a
    /// Rectangle at (10, 20) sized 30x40 gives right 40, bottom 60 and Width 30.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
      public int left;
      public int top;
      public int right;
      public int bottom;

      public RECT(Rectangle rectangle)
      {
        left = rectangle.Left;
        top = rectangle.Top;
        right = rectangle.Right;
        bottom = rectangle.Bottom;
      }

      public int Width => right - left;

      public int Height => bottom - top;

      public Point Location => new Point(left, top);

      public Size Size => new Size(Width, Height);
    }

    /// <summary>
    /// Only these three SetWindowPos flags are honoured; all others are ignored.
    /// </summary>
    private const uint SWP_NOSIZE = 0x0001;
    private const uint SWP_NOMOVE = 0x0002;
    private const uint SWP_NOZORDER = 0x0004;
    private const int GWL_EXSTYLE = -20;

    private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

    //! Regions made by CreateRectRgn, by handle
    private static readonly Dictionary<IntPtr, Region> regions = new Dictionary<IntPtr, Region>();
    /// <summary>
    /// Counter behind region handles, guarded by the lock on regions; the first handle is 1, so
    /// IntPtr.Zero never names a region.
    /// </summary>
    private static int lastRegion;

    public static int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount)
    {
      Control control = Control.FromHandle(hWnd);
      if (control == null || nMaxCount <= 0)
        return 0;
      string text = control.Text ?? string.Empty;
      // Keeps room for a terminator as Win32 does: "Hello" with nMaxCount 3 becomes "He" and
      // returns 2.
      if (text.Length >= nMaxCount)
        text = text.Substring(0, nMaxCount - 1);
      lpString.Clear().Append(text);
      return text.Length;
    }

    public static bool SetWindowText(IntPtr hWnd, string lpString)
    {
      Control control = Control.FromHandle(hWnd);
      if (control == null)
        return false;
      control.Text = lpString;
      return true;
    }

    //! Number of GDI (0) or USER (1) objects of the process; 0 where there are none
    public static uint GetGuiResources(IntPtr hProcess, uint uiFlags)
    {
      return IsWindows ? NativeGetGuiResources(hProcess, uiFlags) : 0;
    }

    public static bool ReleaseCapture()
    {
      // Clears capture on the first capturing control found in any open form; returns true even
      // when none had capture.
      foreach (Form form in Application.OpenForms)
      {
        Control captured = Find(form, c => c.Capture);
        if (captured != null)
        {
          captured.Capture = false;
          return true;
        }
      }
      return true;
    }

    public static bool GetClientRect(IntPtr hWnd, out RECT lpRect)
    {
      Control control = Control.FromHandle(hWnd);
      lpRect = control == null ? new RECT() : new RECT(control.ClientRectangle);
      return control != null;
    }

    public static bool GetWindowRect(IntPtr hWnd, out RECT lpRect)
    {
      Control control = Control.FromHandle(hWnd);
      // A top-level control's Bounds are already screen coordinates, while a child's are in its
      // parent's client coordinates and are converted through the parent.
      lpRect = control == null ? new RECT() : new RECT(control.Parent == null ? control.Bounds : control.Parent.RectangleToScreen(control.Bounds));
      return control != null;
    }

    public static bool ClientToScreen(IntPtr hWnd, ref Point lpPoint)
    {
      Control control = Control.FromHandle(hWnd);
      if (control == null)
        return false;
      lpPoint = control.PointToScreen(lpPoint);
      return true;
    }

    public static bool ScreenToClient(IntPtr hWnd, ref Point lpPoint)
    {
      Control control = Control.FromHandle(hWnd);
      if (control == null)
        return false;
      lpPoint = control.PointToClient(lpPoint);
      return true;
    }

    public static bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, int bRepaint)
    {
      Control control = Control.FromHandle(hWnd);
      if (control == null)
        return false;
      control.SetBounds(X, Y, nWidth, nHeight);
      if (bRepaint != 0)
        control.Refresh();
      return true;
    }

    //! Gives the focus to the window and returns the handle of the control that had it
    public static IntPtr SetFocus(IntPtr hWnd)
    {
      Control previous = null;
      foreach (Form form in Application.OpenForms)
        previous = previous ?? Find(form, c => c.Focused);
      Control control = Control.FromHandle(hWnd);
      if (control == null)
        return IntPtr.Zero;
      control.Focus();
      return previous?.Handle ?? IntPtr.Zero;
    }

    public static bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags)
    {
      Control control = Control.FromHandle(hWnd);
      if (control == null)
        return false;
      if ((uFlags & SWP_NOMOVE) == 0)
        control.Location = new Point(X, Y);
      if ((uFlags & SWP_NOSIZE) == 0)
        control.Size = new Size(cx, cy);
      // Only IntPtr.Zero (top of the order) brings the control to the front; other insert-after
      // handles leave the order unchanged.
      if ((uFlags & SWP_NOZORDER) == 0 && hWndInsertAfter == IntPtr.Zero)
        control.BringToFront();
      return true;
    }

    //! Removes and adds extended window styles (as MFC's ModifyStyleEx); true if the style changed
    public static bool ModifyStyleEx(IntPtr hWnd, int dwRemove, int dwAdd)
    {
      if (!IsWindows)
        return false;
      int style = GetWindowLong(hWnd, GWL_EXSTYLE);
      // For example, style 0x28, remove 0x08 and add 0x01 give 0x21. An unchanged style returns
      // false without writing.
      int newStyle = (style & ~dwRemove) | dwAdd;
      if (style == newStyle)
        return false;
      SetWindowLong(hWnd, GWL_EXSTYLE, newStyle);
      return true;
    }

    public static IntPtr CreateRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect)
    {
      lock (regions)
      {
        IntPtr handle = new IntPtr(++lastRegion);
        regions[handle] = new Region(Rectangle.FromLTRB(nLeftRect, nTopRect, nRightRect, nBottomRect));
        return handle;
      }
    }

    //! Sets the window's region; the region then belongs to the window
    public static int SetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool bRedraw)
    {
      // The handle is taken out before the control check, so it is consumed either way. An unknown
      // handle yields null, which clears the control's region.
      Region region = TakeRegion(hRgn);
      Control control = Control.FromHandle(hWnd);
      if (control == null)
      {
        region?.Dispose();
        return 0;
      }
      control.Region = region;
      if (bRedraw)
        control.Invalidate();
      return 1;
    }

    public static bool DeleteObject(IntPtr hObject)
    {
      Region region = TakeRegion(hObject);
      if (region != null)
      {
        region.Dispose();
        return true;
      }
      // Handles not in the region table go to gdi32 on Windows; elsewhere the result is false.
      return IsWindows && NativeDeleteObject(hObject);
    }

    private static Region TakeRegion(IntPtr hRgn)
    {
      lock (regions)
      {
        if (!regions.TryGetValue(hRgn, out Region region))
          return null;
        // Removing on take means a second DeleteObject on the same handle no longer finds the
        // Region.
        regions.Remove(hRgn);
        return region;
      }
    }

    //! The control or its first descendant that fulfils the condition
    private static Control Find(Control control, Func<Control, bool> condition)
    {
      // Depth-first and in order, with the control itself tested before its children.
      if (condition(control))
        return control;
      foreach (Control child in control.Controls)
      {
        Control found = Find(child, condition);
        if (found != null)
          return found;
      }
      return null;
    }

    [DllImport("user32.dll", EntryPoint = "GetGuiResources")]
    private static extern uint NativeGetGuiResources(IntPtr hProcess, uint uiFlags);

    [DllImport("user32.dll")]
    private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

    [DllImport("user32.dll")]
    private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

    [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
    private static extern bool NativeDeleteObject(IntPtr hObject);
  }
}
