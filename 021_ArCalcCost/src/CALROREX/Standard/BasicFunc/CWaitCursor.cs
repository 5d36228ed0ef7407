/*
 * Shows the WinForms wait cursor from construction until Restore, Dispose or the finalizer puts
 * back the cursor that was current before; a using block scopes it.
 */
using System;
using System.Windows.Forms;

namespace CALROREX.Standard.BasicFunc
{
	public class CWaitCursor : IDisposable
	{
		private Cursor m_saved_cursor;
		
		//---------------------------------------------------------------------

		public CWaitCursor()
		{
			m_saved_cursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
		}

		//---------------------------------------------------------------------

		~CWaitCursor()
		{
			Restore();
		}

		public void Restore()
		{
			if (m_saved_cursor != null)
			{
				Cursor.Current = m_saved_cursor;
				// Clearing the saved cursor makes any later Restore call do nothing.
				m_saved_cursor = null;
			}
		}

		public void Dispose()
		{
			Restore();
			GC.SuppressFinalize(this);
		}
	}
}
