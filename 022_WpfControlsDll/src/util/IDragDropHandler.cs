/*
 * Groups the commands bound for each drag-and-drop stage: start, enter, over, drop and leave.
 */
using System.Windows.Input;

namespace WpfControlsDll.util
{
	/// <summary>
	/// ドラッグアンドドロップ時にバインドするコマンドを保持するインターフェースです。
	/// </summary>
	internal interface IDragDropHandler
	{
		ICommand DragStart { get; }
		ICommand DragEnter { get; }
		ICommand DragOver { get; }
		ICommand Drop { get; }
		ICommand DragLeave { get; }
	}
}
