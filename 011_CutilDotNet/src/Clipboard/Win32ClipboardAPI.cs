/*
 * Emulates Win32 clipboard calls on top of the WinForms clipboard. Callers use OpenClipboard, then
 * optionally EmptyClipboard, then SetClipboardData for each format, then CloseClipboard, which
 * publishes the collected DataObject. The open flag and the pending data are static and shared by
 * all callers, and they are not locked, unlike the list of format names. Only registered format
 * ids have names, so data can be set only under registered formats.
 */
namespace CutilDotNet.Clipboard
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    //  =======================================================
    //  Clipboard calls in the form of the Win32 API, done through the WinForms clipboard: data set
    //  between OpenClipboard and CloseClipboard is put on the clipboard as byte[] under the format's
    //  name. Registered formats get ids from 0xC001 on, as in Win32.
    //  =======================================================
    public static class Win32ClipboardAPI
    {
        /// <summary>
        /// Id = this base + the index in registeredFormats, so 0xC003 is the third name registered.
        /// </summary>
        private const uint FirstRegisteredFormat = 0xC001;
        private static readonly List<string> registeredFormats = new List<string>();
        private static bool isOpen;
        private static DataObject pending;

        public static bool OpenClipboard(IntPtr hWndNewOwner)
        {
            // A second open fails until CloseClipboard runs.
            if (isOpen)
                return false;
            isOpen = true;
            // Discards any data from an earlier session that was never closed.
            pending = null;
            return true;
        }

        public static bool EmptyClipboard()
        {
            if (!isOpen)
                return false;
            // After EmptyClipboard, closing publishes an empty object. If nothing was set at all,
            // pending stays null and the clipboard is left as it was.
            pending = new DataObject();
            return true;
        }

        //! Takes over the memory block, as Win32 does
        public static IntPtr SetClipboardData(uint uFormat, IntPtr hMem)
        {
            StringBuilder name = new StringBuilder(256);
            // Ids below 0xC001 and unregistered ids return Zero, and in that case the block is
            // left unfreed.
            if (!isOpen || GetClipboardFormatName(uFormat, name, name.Capacity) == 0)
                return IntPtr.Zero;
            // Copies GlobalSize bytes and then frees the block, so the returned handle no longer
            // refers to live memory.
            byte[] data = new byte[(int)Win32MemoryAPI.GlobalSize(hMem).ToUInt32()];
            Marshal.Copy(Win32MemoryAPI.GlobalLock(hMem), data, 0, data.Length);
            Win32MemoryAPI.GlobalFree(hMem);
            if (pending == null)
                pending = new DataObject();
            pending.SetData(name.ToString(), data);
            return hMem;
        }

        public static bool CloseClipboard()
        {
            if (!isOpen)
                return false;
            isOpen = false;
            if (pending != null)
                System.Windows.Forms.Clipboard.SetDataObject(pending, true);
            pending = null;
            return true;
        }

        public static uint RegisterClipboardFormat(string lpszFormat)
        {
            // Trailing NUL characters are trimmed, so "Name\0" and "Name" get the same id. An
            // empty name returns 0.
            string name = lpszFormat.TrimEnd('\0');
            if (name.Length == 0)
                return 0;
            lock (registeredFormats)
            {
                // The match is exact and case-sensitive, so registering the same name again
                // returns its earlier id.
                int index = registeredFormats.IndexOf(name);
                if (index < 0)
                {
                    registeredFormats.Add(name);
                    index = registeredFormats.Count - 1;
                }
                return FirstRegisteredFormat + (uint)index;
            }
        }

        //! Name of a registered format, cut to cchMaxCount - 1 characters; returns the length, 0 if unknown
        public static int GetClipboardFormatName(uint format, StringBuilder lpszFormatName, int cchMaxCount)
        {
            string name;
            lock (registeredFormats)
            {
                int index = (int)(format - FirstRegisteredFormat);
                // Ids below the base are rejected before the wrapped index is used. Ids past the
                // last registered name are also rejected.
                if (format < FirstRegisteredFormat || index >= registeredFormats.Count)
                    return 0;
                name = registeredFormats[index];
            }
            // Truncation example: "ABCDE" with cchMaxCount 4 becomes "ABC", and 3 is returned.
            if (name.Length >= cchMaxCount)
                name = name.Substring(0, cchMaxCount - 1);
            lpszFormatName.Clear().Append(name);
            return name.Length;
        }
    }
}
