using System.Collections.Generic;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ExcelDotNet
{
	/// <summary>
	/// Excel内の共有文字列管理クラス
	/// </summary>
	public class SharedStringDictionary
	{
		/// <summary>
		/// 共有文字列辞書(インデックス -> 共有文字列)
		/// </summary>
		private Dictionary<int, string> IndexStringDictionary { get; } = new Dictionary<int, string>();

		/// <summary>
		/// 共有文字列辞書(共有文字列 -> インデックス)
		/// </summary>
		private Dictionary<string, int> StringIndexDictionary { get; } = new Dictionary<string, int>();

		/// <summary>
		/// 共有文字列テーブル
		/// </summary>
		private SharedStringTable SharedStringTable { get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SharedStringDictionary()
		{
		}

		/// <summary>
		/// 共有文字列テーブルのセット
		/// </summary>
		/// <param name="workbookPart">ワークブック部品</param>
		/// <returns>true : 成功 false : 失敗</returns>
		public bool SetWorkbookPart(WorkbookPart workbookPart)
		{
			if (workbookPart is null)
			{
				return false;
			}

			// Only a workbook that has a shared string table gets loaded; without one this returns
			// false and leaves both dictionaries empty.
			if (ExcelWorkbookPart.GetSharedStringTable(workbookPart, out SharedStringTable sharedStringTable))
			{
				SharedStringTable = sharedStringTable;

				// 共有文字列テーブル内の各戦の値を読み込み辞書を作成
				int index = 0;
				// Item order is the shared string index that cells refer to, so the counter must
				// follow the table's element order exactly.
				foreach (SharedStringItem sharedStringItem in SharedStringTable.Elements<SharedStringItem>())
				{
					IndexStringDictionary.Add(index, sharedStringItem.InnerText);
					// A text that appears more than once in the table keeps the index of its
					// first occurrence.
					if (!StringIndexDictionary.ContainsKey(sharedStringItem.InnerText))
					{
						StringIndexDictionary.Add(sharedStringItem.InnerText, index);
					}
					index++;
				}

				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 辞書に未登録の共有文字列を追加
		/// </summary>
		/// <param name="sharedString">共有文字列</param>
		/// <param name="index">インデックス</param>
		/// <returns>true : 成功 false : 失敗</returns>
		public bool Add(string sharedString, out int index)
		{
			index = -1;

			// (1) 共有文字列がnullならfalseを返却
			if (sharedString is null)
			{
				return false;
			}

			// (2) 指定共有文字列を辞書に追加
			index = IndexStringDictionary.Count;
			// The new index equals the count so far, which matches the position the item gets when
			// it is appended to the end of the table.
			IndexStringDictionary.Add(index, sharedString);
			// A text that is already registered makes this Add throw after the index-to-string
			// entry above was already added; callers look it up with GetIndex first.
			StringIndexDictionary.Add(sharedString, index);

			// (3) 指定共有文字列を共有文字列テーブルに追加
			SharedStringTable.AppendChild(new SharedStringItem(new Text(sharedString)));

			// (4) 追加処理が終了した場合はtrueを返却
			return ( 0 <= index );
		}

		/// <summary>
		/// 共有文字列に対応するインデックス取得
		/// </summary>
		/// <param name="sharedString">共有文字列</param>
		/// <param name="index">インデックス</param>
		/// <returns>true : 成功 false : 失敗</returns>
		public bool GetIndex(string sharedString, out int index)
		{
			return StringIndexDictionary.TryGetValue(sharedString, out index);
		}

		/// <summary>
		/// インデックスに対応する共有文字列取得
		/// </summary>
		/// <param name="index">インデックス</param>
		/// <param name="sharedString">共有文字列</param>
		/// <returns>true : 成功 false : 失敗</returns>
		public bool GetSharedString(int index, out string sharedString)
		{
			return IndexStringDictionary.TryGetValue(index, out sharedString);
		}
	}
}
