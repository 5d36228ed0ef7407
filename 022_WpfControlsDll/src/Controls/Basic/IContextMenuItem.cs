namespace WpfControlsDll.Controls.Basic
{
	using System.Windows.Forms;

	/// <summary>
	/// ContextMenu項目のベースインタフェース.
	/// </summary>
	public interface IContextMenuItem
	{
		/// <summary>
		/// コントロールの項目中身.
		/// </summary>
		ToolStripItem Source { get; }

        /// <summary>
        /// 表示あるかどうか.
        /// </summary>
        bool SourceVisible { get; set; }

		/// <summary>
		/// 初期化.
		/// </summary>
		void Init();

		/// <summary>
		/// 表示判定.
		/// </summary>
		void TestVisible();
	}
}
