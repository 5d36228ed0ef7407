using System;
using System.Collections.Generic;
using System.Linq;

namespace ExcelDotNet
{
	/// <summary>
	/// Excel内のセル範囲
	/// </summary>
	public class CellArea : IComparable<CellArea>
	{
		/// <summary>
		/// シート名
		/// </summary>
		public string SheetName { get; protected set; } = null;

		/// <summary>
		/// 開始セル参照
		/// </summary>
		public string StartCellReference { get { return Util.GetCellReference(StartExcelColumn, StartRowIndex); } }

		/// <summary>
		/// 終了セル参照
		/// </summary>
		public string EndCellReference { get { return Util.GetCellReference(EndExcelColumn, EndRowIndex); } }

		/// <summary>
		/// 開始列
		/// </summary>
		public string StartExcelColumn { get; private set; } = null;

		/// <summary>
		/// 開始行
		/// </summary>
		public uint StartRowIndex { get; private set; }

		/// <summary>
		/// 終了列
		/// </summary>
		public string EndExcelColumn { get; private set; } = null;

		/// <summary>
		/// 終了行
		/// </summary>
		public uint EndRowIndex { get; private set; }

		/// <summary>
		/// Clone用コンストラクタ
		/// </summary>
		public CellArea()
		{
		}

		/// <summary>
		/// コンストラクタのオーバーロード
		/// </summary>
		/// <param name="cellArea">セル範囲に格納する文字列</param>
		public CellArea(CellArea cellArea)
		{
			// This copies the value fields one by one, so the new area shares no mutable state
			// with the source.
			CopyFrom(cellArea);
		}

		/// <summary>
		/// コンストラクタのオーバーロード
		/// </summary>
		/// <param name="sheetName">シート名</param>
		public CellArea(string sheetName)
		{
			SheetName = sheetName;
		}

		/// <summary>
		/// コンストラクタのオーバーロード
		/// </summary>
		/// <param name="sheetName">シート名</param>
		/// <param name="startCellReference">開始セル参照</param>
		/// <param name="endCellReference">終了セル参照</param>
		public CellArea(string sheetName, string startCellReference, string endCellReference)
		{
			SheetName = sheetName;
			Set(startCellReference, endCellReference);
		}

		/// <summary>
		/// 値の文字列の取得
		/// </summary>
		/// <returns>値の文字列</returns>
		public override string ToString()
		{
			return $"{StartCellReference}:{EndCellReference}";
		}

		/// <summary>
		/// 大小比較
		/// </summary>
		/// <param name="cellArea">セル範囲</param>
		/// <returns>比較結果</returns>
		public int CompareTo(CellArea cellArea)
		{
			if (cellArea is null)
			{
				throw new ArgumentNullException();
			}

			// Areas are ordered first by sheet name and then by the start cell; end cells play no
			// part in the order.
			int ret = string.Compare(SheetName, cellArea.SheetName);
			if (ret == 0)
			{
				ret = Util.CompareCellReferences(StartExcelColumn, StartRowIndex, cellArea.StartExcelColumn, cellArea.StartRowIndex);
			}

			return ret;
		}

		/// <summary>
		/// 行数のカウント
		/// </summary>
		/// <returns>行数</returns>
		public uint RowCount()
		{
			return Util.CountRows(StartRowIndex, EndRowIndex);
		}

		/// <summary>
		/// 列数のカウント
		/// </summary>
		/// <returns>列数</returns>
		public uint ColumnCount()
		{
			return Util.CountColumns(StartExcelColumn, EndExcelColumn);
		}

		/// <summary>
		/// データ値の確認
		/// </summary>
		/// <returns>true : valid false : invalid</returns>
		public bool IsValid()
		{
			// An area counts as valid only with a sheet name, so one built from cell references
			// alone is never valid.
			return ( (string.IsNullOrEmpty(SheetName) == false) &&
				Util.ValidateRange(StartExcelColumn, StartRowIndex, EndExcelColumn, EndRowIndex) );
		}

		/// <summary>
		/// 範囲情報が対象の範囲と重なっているかどうか
		/// </summary>
		/// <param name="area">対象範囲</param>
		/// <returns>true:重なっている false 重なっていない</returns>
		public bool IsOverlappingWith(CellArea area)
		{
			// 有効であること
			if (IsValid() && (area != null) && area.IsValid() && (SheetName == area.SheetName))
			{
				// ①範囲の行が重複しているかどうか
				if (Math.Max(StartRowIndex, area.StartRowIndex) <= Math.Min(EndRowIndex, area.EndRowIndex))
				{
					// ②範囲の列が重複しているかどうか
					string start = Util.MaxExcelColumn(StartExcelColumn, area.StartExcelColumn);
					// Two ranges overlap in columns when the larger of the start columns is not
					// past the smaller of the end columns. A to C and B to E give B and C, so they
					// overlap.
					string end = Util.MinExcelColumn(EndExcelColumn, area.EndExcelColumn);
					if (Util.CompareExcelColumns(start, end) <= 0)
					{
						// 行と列ともに重複している→範囲のが重複する
						return true;
					}
				}
			}

			// 重複しない
			return false;
		}

		/// <summary>
		/// 範囲情報が対象の範囲内に含まれているかどうか
		/// </summary>
		/// <param name="area">対象範囲</param>
		/// <returns>true:内に含まれている false 含まれていない</returns>
		public bool IsPartOf(CellArea area)
		{
			// 有効であること
			if (IsValid() && (area != null) && area.IsValid() && (SheetName == area.SheetName))
			{
				// Containment requires the start and end on both axes to lie within the other
				// area, and the sheets must be the same.
				if ((area.StartRowIndex <= StartRowIndex) && (EndRowIndex <= area.EndRowIndex) &&
					(Util.CompareExcelColumns(area.StartExcelColumn, StartExcelColumn) <= 0) && (Util.CompareExcelColumns(EndExcelColumn, area.EndExcelColumn) <= 0))
				{
					// 含まれている
					return true;
				}
			}

			// 含まれていない
			return false;
		}

		/// <summary>
		/// 対象のセルを含んでいるどうか
		/// </summary>
		/// <param name="sheetName">シート名</param>
		/// <param name="excelColumn">列</param>
		/// <param name="rowIndex">行</param>
		/// <returns>true:含んでいる false 含んでいない</returns>
		public bool ContainsCell(string sheetName, string excelColumn, uint rowIndex)
		{
			// 対象セルが範囲内に含まれているかどうか
			if ((SheetName == sheetName) && (StartRowIndex <= rowIndex) && (rowIndex <= EndRowIndex) &&
				(Util.CompareExcelColumns(StartExcelColumn, excelColumn) <= 0) && (Util.CompareExcelColumns(excelColumn, EndExcelColumn) <= 0))
			{
				// 含まれていれば、trueを返す
				return true;
			}
			else
			{
				// 含まれていない場合はfalseを返す
				return false;
			}
		}

		/// <summary>
		/// 対象のセル範囲をセットする
		/// </summary>
		/// <param name="cellAreaString">セル範囲の文字列</param>
		/// <returns>true : 成功 false : 失敗</returns>
		public bool Set(string cellAreaString)
		{
			return Parse(cellAreaString);
		}

		/// <summary>
		/// 対象のセル範囲をセットする
		/// </summary>
		/// <param name="startCellReference">開始セル参照</param>
		/// <param name="endCellReference">終了セル参照</param>
		/// <returns>true : 成功 false : 失敗</returns>
		protected bool Set(string startCellReference, string endCellReference)
		{
			// 開始点をセット
			if (Util.ParseReference(startCellReference, out string excelColumn, out uint rowIndex))
			{
				// 名前をセット
				StartExcelColumn = excelColumn;
				// The start cell is stored even when the end cell fails to parse, so a false
				// return can leave the area half-updated.
				StartRowIndex = rowIndex;

				// 終了点をセット
				if (Util.ParseReference(endCellReference, out excelColumn, out rowIndex))
				{
					// 名前をセット
					EndExcelColumn = excelColumn;
					EndRowIndex = rowIndex;
					// The result depends on whether the range is valid, but the fields are kept
					// even when it returns false.
					return Util.ValidateRange(startCellReference, endCellReference);
				}
			}

			return false;
		}

		/// <summary>
		/// 対象の文字列から値をセットする
		/// </summary>
		/// <param name="text">対象の文字列</param>
		/// <returns>true : 成功 false : 失敗</returns>
		protected virtual bool Parse(string text)
		{
			// 空、空白文字列は無効
			if (string.IsNullOrEmpty(text) == false)
			{
				// "開始セル名"と"終了セル名"の区切り文字は":"
				if (Util.SplitTrimList(text, ":", out List<string> list) == true)
				{
					// 開始セル、終了セルの２つ必要
					if ((list.Count == 2) && Set(list[0], list[1]))
					{
						return true;
					}
				}
			}

			// 失敗
			return false;
		}

		/// <summary>
		/// 行を更新
		/// </summary>
		/// <param name="rowIndex">行</param>
		public void UpdateRowIndex(uint rowIndex)
		{
			// 行の情報が有効なら
			if (Util.ValidataRowRange(StartRowIndex, EndRowIndex))
			{
				// 現在の差分を維持する
				uint differenceRow = (EndRowIndex - StartRowIndex);

				// 新たな値を格納
				StartRowIndex = rowIndex;
				// The row span is kept: an area covering rows 3 to 5 that is moved to row 10
				// covers rows 10 to 12. An invalid row range is left as it is.
				EndRowIndex = StartRowIndex + differenceRow;
			}
		}

		/// <summary>
		/// 指定のセル範囲情報からのディープコピー
		/// </summary>
		/// <param name="cellArea">格納するセル範囲情報</param>
		/// <returns>true : 成功 false : 失敗</returns>
		public bool CopyFrom(CellArea cellArea)
		{
			if (cellArea != null)
			{
				SheetName = cellArea.SheetName;
				StartExcelColumn = cellArea.StartExcelColumn;
				StartRowIndex = cellArea.StartRowIndex;
				EndExcelColumn = cellArea.EndExcelColumn;
				EndRowIndex = cellArea.EndRowIndex;

				return true;
			}

			return false;
		}
		
		/// <summary>
		/// 複製
		/// </summary>
		/// <returns>複製されたセル範囲</returns>
		public virtual CellArea Clone() { return new CellArea(this); }
	}

	/// <summary>
	/// Excel内のセル範囲にリスト
	/// </summary>
	public class CellAreaList : List<CellArea>
	{
		/// <summary>
		/// 行を更新
		/// </summary>
		/// <param name="rowIndex">行</param>
		public void UpdateRowIndex(uint rowIndex)
		{
			foreach (CellArea cellArea in this)
			{
				cellArea.UpdateRowIndex(rowIndex);
			}
		}

		/// <summary>
		/// 複製
		/// </summary>
		/// <returns>複製されたセル範囲</returns>
		public CellAreaList Clone()
		{
			var cloneList = new CellAreaList();
			// Each area is cloned through its virtual Clone, so derived types such as
			// DefinedNameArea keep their own type.
			cloneList.AddRange(this.Select(cellArea => cellArea.Clone()));
			return cloneList;
		}
	}
}
