/*
 * Writes a ClipboardData payload onto the Windows clipboard. SetClipboard asks the object for its
 * serialized bytes, then opens and empties the clipboard. It copies the bytes into a moveable
 * global memory block and hands that block to the clipboard under the object's format id. The
 * clipboard is closed in a finally block, so an exception after opening still releases it.
 */
namespace CutilDotNet.Clipboard
{
    using System;
    using System.Runtime.InteropServices;

    //  =======================================================
    //                        Clipboard class
    //  =======================================================
    public class Clipboard
    {
        public  static bool EmptyClipboard()
        {
            // Only works while this process has the clipboard open; SetClipboard calls it between
            // OpenClipboard and CloseClipboard.
            return Win32ClipboardAPI.EmptyClipboard();
        }

        //  -------------------------------------------------------
        public static UIntPtr Size(byte[] buffer)
        {
            // Converts the array length to the UIntPtr size type that GlobalAlloc takes; a 40-byte
            // array gives 40. A null buffer throws here, inside SetClipboard's try, so the
            // clipboard is still closed.
            var count = Convert.ToUInt32(buffer.GetLength(0));
            return new UIntPtr(count);
        }

        //  -------------------------------------------------------
        public static bool SetClipboard(ClipboardData clipData)
        {
            //  get buffer
            byte[] byteArray = clipData.GetBuffer();

            //  open clipboard
            if (!Win32ClipboardAPI.OpenClipboard(IntPtr.Zero))
            {
                // The clipboard could not be opened, for example because another window holds it;
                // nothing has been allocated yet.
                return false;
            }
        
            try
            {
            //  empty clipboard
            EmptyClipboard();

            //  allocate buffer (GMEM_MOVEABLE | GMEM_DDESHARE)
            IntPtr global   = Win32MemoryAPI.GlobalAlloc(0x2002u, Size(byteArray));

            IntPtr memory   = Win32MemoryAPI.GlobalLock(global);
            // An empty buffer skips the copy, but the zero-sized block is still locked, unlocked
            // and handed to the clipboard.
            if ((uint)Size(byteArray) > 0)
            {
                Marshal.Copy(byteArray, 0, memory, byteArray.GetLength(0));
            }
            // The block is unlocked before it is passed to SetClipboardData.
            Win32MemoryAPI.GlobalUnlock(global);

            //  set to clipboard
            Win32ClipboardAPI.SetClipboardData(clipData.Format, global);

            }
            finally
            {
            //  close clipboard
            Win32ClipboardAPI.CloseClipboard();
            }

            // True means the clipboard was opened and the whole sequence ran without an exception.
            return true;
        }
    }
}
