/*
 * Converts a System.Drawing Bitmap to a WPF ImageSource by taking a GDI HBITMAP from it, wrapping
 * that handle in a BitmapSource, and releasing the handle with gdi32 DeleteObject in a finally
 * block, so the handle is freed even when the conversion throws.
 */
using System;
using System.Drawing;
using System.Windows.Media.Imaging;
using System.Windows;
using System.Windows.Media;
using System.Windows.Interop;
using System.Runtime.InteropServices;



namespace ImageConversion
{
	internal static class ImageConverter
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static ImageSource ConvertToImageSource(
			object bitmap
		) {
			// GetHbitmap creates a new GDI object on every call, and the caller must delete it.
			nint hBitmap = GetBitmapHandle(bitmap);
			try
			{
				// Int32Rect.Empty selects the whole bitmap, and a zero palette handle supplies no
				// palette.
				return (ImageSource)CreateBitmapSource(
					hBitmap,
					IntPtr.Zero,
					GetEmptyRect(),
					null
				);
			}
			finally
			{
				// Runs after CreateBitmapSource returns or throws; the result of DeleteObject is
				// ignored.
				DeleteObject(hBitmap);
			}
		}

		[DllImport("gdi32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool DeleteObject(
			IntPtr hObject
		);

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		internal static nint GetBitmapHandle(
			object bitmap
		) {
			return ((Bitmap)bitmap).GetHbitmap();
		}

		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		internal static Int32Rect GetEmptyRect(
		) {
			return Int32Rect.Empty;
		}

		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
		)]
		internal static object CreateBitmapSource(
			nint hBitmap,
			nint palette,
			Int32Rect sourceRect,
			object sizeOptions
		) {
			return Imaging.CreateBitmapSourceFromHBitmap(
				hBitmap,
				palette,
				sourceRect,
				(BitmapSizeOptions)sizeOptions
			);
		}
	}
}
