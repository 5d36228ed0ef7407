using System;

namespace MouseActivation
{
	sealed class MouseActivateCodes
	{

		/// <summary>
		/// Sent to a window when it is clicked while inactive; the reply is one of the MA_ codes
		/// below and decides whether the window activates and whether the click is kept.
		/// </summary>
		internal const UInt32 WM_MOUSEACTIVATE = 0x0021;


		/// <summary>
		/// Activates the window, and does not discard the mouse message. Same as returning 1 from WM_MOUSEACTIVATE.
		/// </summary>
		internal const UInt32 MA_ACTIVATE = 0x0001;

		/// <summary>
		/// Activates the window, and discards the mouse message. Same as returning 2 from WM_MOUSEACTIVATE.
		/// </summary>
		internal const UInt32 MA_ACTIVATEANDEAT = 0x0002;

		/// <summary>
		/// Does not activate the window, and does not discard the mouse message. Same as returning 3 from WM_MOUSEACTIVATE.
		/// </summary>
		internal const UInt32 MA_NOACTIVATE = 0x0003;

		/// <summary>
		///  Does not activate the window, but discards the mouse message. Same as returning 4 from WM_MOUSEACTIVATE.
		/// </summary>
		internal const UInt32 MA_NOACTIVATEANDEAT = 0x0004;

		/// <summary>
		/// Private constructor so the class serves only as a holder for constants and is never
		/// instantiated.
		/// </summary>
		private MouseActivateCodes()
		{
		}
	}
}
