using System.Windows.Controls.Primitives;

namespace WpfControlsDll.util.Selection
{
	/// <summary>
	/// 複数のセレクターと連携します
	/// </summary>
	public interface IMultiSelectCollectionView
	{
		/// <summary>
		/// 新しいセレクターを追加
		/// </summary>
		void AddControl(Selector selector);

		/// <summary>
		/// 対象外のセレクターを削除
		/// </summary>
		void RemoveControl(Selector selector);
	}
}
