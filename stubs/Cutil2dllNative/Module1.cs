// Stand-in of the native functions of the CAD program that Cutil2dll calls (compiled into
// Cutil2dll). They answer from the host's settings (NativeHost.Setting): edition flags, and the
// message files of the host's message folder for translations.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Cutil2dll;

/// <summary>Opaque native locale backup: the culture of the thread before it was set to invariant.</summary>
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct OsActLocale
{
    internal IntPtr savedCulture;
}

/// <summary>Opaque native callback handler.</summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CallbackHandler
{
    private long value;
}

internal static unsafe class Module1
{
    internal static int UtCadIsBim2Cost() => Flag("IsBim2Cost");

    internal static int UtCadIsBimConnect() => Flag("IsBimConnect");

    internal static int UtCadIsGbr() => Flag("IsGbr");

    private static int Flag(string key) => bool.TryParse(NativeHost.Setting?.Invoke(key), out bool on) && on ? 1 : 0;

    /// <summary>
    /// Message files are "number TAB text" lines in the folder of the setting MessageFolder.
    /// </summary>
    internal static string UtTrtGetMsg(string fileName, short msgId, string dfltMsg)
    {
        string folder = NativeHost.Setting?.Invoke("MessageFolder");
        if (string.IsNullOrEmpty(folder))
            return dfltMsg;
        Dictionary<short, string> messages;
        lock (MessageFiles)
        {
            string path = Path.Combine(folder, fileName);
            if (!MessageFiles.TryGetValue(path, out messages))
            {
                messages = new Dictionary<short, string>();
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path))
                    {
                        string[] parts = line.Split(new[] { '\t' }, 2);
                        if (parts.Length == 2 && short.TryParse(parts[0], out short id))
                            messages[id] = parts[1];
                    }
                MessageFiles[path] = messages;
            }
        }
        return messages.TryGetValue(msgId, out string text) ? text : dfltMsg;
    }

    private static readonly Dictionary<string, Dictionary<short, string>> MessageFiles = new Dictionary<string, Dictionary<short, string>>();

    internal static void* @new(ulong size) => (void*)Marshal.AllocHGlobal((IntPtr)(long)size);

    internal static void delete(void* pointer) => Marshal.FreeHGlobal((IntPtr)pointer);

    internal static void delete(void* pointer, ulong size) => Marshal.FreeHGlobal((IntPtr)pointer);

    /// <summary>Saves the thread's culture and sets the invariant one, as the native locale object does.</summary>
    internal static OsActLocale* ConstructOsActLocale(OsActLocale* locale)
    {
        locale->savedCulture = GCHandle.ToIntPtr(GCHandle.Alloc(Thread.CurrentThread.CurrentCulture));
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        return locale;
    }

    internal static void DestructOsActLocale(OsActLocale* locale)
    {
        GCHandle saved = GCHandle.FromIntPtr(locale->savedCulture);
        Thread.CurrentThread.CurrentCulture = (CultureInfo)saved.Target;
        saved.Free();
    }

    internal static void DestroyCallbackHandler(CallbackHandler* handler) => delete(handler);
}
