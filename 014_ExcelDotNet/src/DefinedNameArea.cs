using System.Collections.Generic;

namespace ExcelDotNet
{
    /// <summary>
    /// Excel内の定義済み範囲クラス
    /// </summary>
    public class DefinedNameArea : CellArea
    {
		/// <summary>
		/// コンストラクタ
		/// </summary>
        public DefinedNameArea()
            : base()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="area">定義済み範囲オブジェクト</param>
        public DefinedNameArea(DefinedNameArea area)
            : base(area)
        {
        }

		/// <summary>
		/// 文字列表現の取得
		/// </summary>
		/// <returns>文字列表現</returns>
		public override string ToString()
        {
			// This is the absolute form, for example Sheet1!$A$1:$C$5, with the row indexes
			// written as numbers.
			return $"{SheetName}!${StartExcelColumn}${StartRowIndex}:${EndExcelColumn}${EndRowIndex}";
        }

		/// <summary>
		/// 対象の文字列から値をセットする
		/// </summary>
		/// <param name="text">対象の文字列</param>
		/// <returns>true : 成功 false : 失敗</returns>
		protected override bool Parse(string text)
        {
            // (1) シート名のクリア
            SheetName = null;

            // The sheet name was cleared just above, so any failure leaves it null and this
            // returns false even if the cell range parsed.
            if (string.IsNullOrEmpty(text) == false)
            {
                // (2) テキストを"!"で分割
                if (Util.SplitTrimList(text, "!", out List<string> list) == true)
                {

                    // シート名、セル範囲の２つ必要
                    if ((list.Count == 2) && base.Parse(list[1].Replace("$", string.Empty)))
                    {
                        // シート名をセットする
                        SheetName = list[0];
                    }
                }
            }

            // シート名がセットされていれば成功
            return ( string.IsNullOrEmpty(SheetName) == false );
        }

		/// <summary>
		/// 複製
		/// </summary>
		/// <returns>複製された値</returns>
		public override CellArea Clone() { return new DefinedNameArea(this); }
    }
}
