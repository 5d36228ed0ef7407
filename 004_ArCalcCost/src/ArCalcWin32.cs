using CutilDotNet.Util;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ArCalcCost;

/// <summary>
/// Window calls in the form of the Win32 API, with which the cost part drives the embedded cost
/// program. A handle of a WinForms control is served by the control itself; any other handle goes
/// to the system on Windows and gives the Win32 failure result elsewhere.
/// </summary>
public static class ArCalcWin32
{
    private const int WM_COPYDATA = 74;

    private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

    private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

    /// <summary>SW_HIDE (0) hides the window, any other command shows it.</summary>
    public static bool ShowWindowAsync(nint hWnd, int nCmdShow)
    {
        Control control = Control.FromHandle(hWnd);
        if (control == null)
            return IsWindows && NativeShowWindowAsync(hWnd, nCmdShow);
        control.Visible = nCmdShow != 0;
        return true;
    }

    /// <summary>Makes the window a child of the new parent and returns the former parent.</summary>
    public static nint SetParent(nint hWndChild, nint hWndNewParent)
    {
        Control control = Control.FromHandle(hWndChild);
        if (control == null)
            return IsWindows ? NativeSetParent(hWndChild, hWndNewParent) : IntPtr.Zero;
        nint former = control.Parent?.Handle ?? IntPtr.Zero;
        Control parent = Control.FromHandle(hWndNewParent);
        if (control is Form form)
            form.TopLevel = parent == null;
        control.Parent = parent;
        return former;
    }

    /// <summary>A control handles the message in its own window procedure; its result is returned.</summary>
    public static nint SendMessage(nint hWnd, int msg, nint wParam, nint lParam)
    {
        Control control = Control.FromHandle(hWnd);
        if (control == null)
            return IsWindows ? NativeSendMessage(hWnd, msg, wParam, lParam) : IntPtr.Zero;
        object[] args = { Message.Create(hWnd, msg, wParam, lParam) };
        control.Invoke((Action)(() => wndProc.Invoke(control, args)));
        return ((Message)args[0]).Result;
    }

    /// <summary>
    /// Sends a text as WM_COPYDATA: the message number in dwData, the text in lpData (read back by
    /// Message.GetMsgNummer and Message.GetText).
    /// </summary>
    public static nint SendMessageWithData(nint hWnd, int msg, string data)
    {
        var cds = new COPYDATASTRUCT { dwData = msg, cbData = Encoding.Default.GetByteCount(data ?? string.Empty) + 1, lpData = data };
        IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(COPYDATASTRUCT)));
        try
        {
            Marshal.StructureToPtr(cds, ptr, false);
            return SendMessage(hWnd, WM_COPYDATA, IntPtr.Zero, ptr);
        }
        finally
        {
            Marshal.DestroyStructure(ptr, typeof(COPYDATASTRUCT));
            Marshal.FreeHGlobal(ptr);
        }
    }

    /// <summary>Foreground changes of other processes exist on Windows only.</summary>
    public static bool LockSetForegroundWindow(uint uLockCode)
    {
        return IsWindows && NativeLockSetForegroundWindow(uLockCode);
    }

    /// <summary>Window styles have no WinForms counterpart: they exist on Windows only.</summary>
    public static int GetWindowLong(nint hWnd, int nIndex)
    {
        return IsWindows ? NativeGetWindowLong(hWnd, nIndex) : 0;
    }

    public static int SetWindowLong(nint hWnd, int nIndex, int dwNewLong)
    {
        return IsWindows ? NativeSetWindowLong(hWnd, nIndex, dwNewLong) : 0;
    }

    public static bool MoveWindow(nint hWnd, int x, int y, int nWidth, int nHeight, bool bRepaint)
    {
        if (Control.FromHandle(hWnd) == null && IsWindows)
            return NativeMoveWindow(hWnd, x, y, nWidth, nHeight, bRepaint);
        return API.MoveWindow(hWnd, x, y, nWidth, nHeight, bRepaint ? 1 : 0);
    }

    /// <summary>
    /// Releases the cost catalogue at the end of the CAD session: its cost elements and catalogue
    /// list are dropped and the catalogue database is closed.
    /// </summary>
    public static void UnloadEKP()
    {
        CostElementBroker.CostElements.Clear();
        EkpCatalogueBroker.Catalogues.Clear();
        EKG.Close();
    }

    [DllImport("user32.dll", EntryPoint = "ShowWindowAsync")]
    private static extern bool NativeShowWindowAsync(nint hWnd, int nCmdShow);

    [DllImport("user32.dll", EntryPoint = "SetParent")]
    private static extern nint NativeSetParent(nint hWndChild, nint hWndNewParent);

    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    private static extern nint NativeSendMessage(nint hWnd, int msg, nint wParam, nint lParam);

    [DllImport("user32.dll", EntryPoint = "LockSetForegroundWindow")]
    private static extern bool NativeLockSetForegroundWindow(uint uLockCode);

    [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
    private static extern int NativeGetWindowLong(nint hWnd, int nIndex);

    [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
    private static extern int NativeSetWindowLong(nint hWnd, int nIndex, int dwNewLong);

    [DllImport("user32.dll", EntryPoint = "MoveWindow")]
    private static extern bool NativeMoveWindow(nint hWnd, int x, int y, int nWidth, int nHeight, bool bRepaint);
}
