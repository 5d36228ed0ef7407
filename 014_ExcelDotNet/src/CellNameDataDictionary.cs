using System.Collections.Generic;

namespace ExcelDotNet
{
	/// <summary>
	/// プレースホルダ用親係数辞書クラス(キー : データ名 値 : プレースホルダ用親係数)
	/// </summary>
	public class CellNameParentDataDictionary : Dictionary<string, PlaceholderCellNameParentData>
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CellNameParentDataDictionary()
		{
		}

		/// <summary>
		/// 指定辞書オブジェクトのマージ
		/// </summary>
		/// <param name="dict">指定辞書オブジェクト</param>
		public void MergeDict(CellNameParentDataDictionary dict)
		{
			if (dict is null)
			{
				return;
			}

			// An existing key is never overwritten, so when both dictionaries have a data name the
			// entry already here is kept.
			foreach (string key in dict.Keys)
			{
				// データ名がない場合は、追加
				if (ContainsKey(key) == false)
				{
					Add(key, dict[key]);
				}
			}
		}

		/// <summary>
		/// データ名に対応するセル名データの取得
		/// </summary>
		/// <param name="dataName">データ名</param>
		/// <param name="cellNameParentData">プレースホルダオブジェクト用親係数</param>
		/// <returns>true : 成功 false : 失敗</returns>
		public bool Get(DataName dataName, out PlaceholderCellNameParentData cellNameParentData)
		{
			cellNameParentData = null;

			// The null check goes through DataName's own equality operator.
			if (dataName != null && ContainsKey(dataName.Value))
			{
				cellNameParentData = base[dataName.Value];
			}

			return ( cellNameParentData != null );
		}
	}

	/// <summary>
	/// プレースホルダ用係数辞書クラス(キー : データ名 値 : プレースホルダ用係数)
	/// </summary>
	public class CellNameDataDictionary : Dictionary<string, PlaceholderCellNameData>
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CellNameDataDictionary()
		{
		}

		/// <summary>
		/// データ名に対応するセル名データの取得
		/// </summary>
		/// <param name="dataName">データ名</param>
		/// <param name="cellNameData">プレースホルダオブジェクト用データ</param>
		/// <returns>true : 成功 false : 失敗</returns>
		public bool Get(DataName dataName, out PlaceholderCellNameData cellNameData)
		{
			cellNameData = null;

			if (dataName != null && ContainsKey(dataName.Value))
			{
				cellNameData = base[dataName.Value];
			}

			return ( cellNameData != null );
		}
	}
}
