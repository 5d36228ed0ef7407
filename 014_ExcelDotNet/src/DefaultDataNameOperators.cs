using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ExcelDotNet
{
	/// <summary>
	/// データ名に対するオペレータクラス
	/// </summary>
	public abstract class FilterOperator
	{
		/// <summary>
		/// [プロパティ]シンボル文字列
		/// </summary>
		public string Symbol
		{
			get;
		}

		/// <summary>
		/// [プロパティ]シンボルの正規表現文字列
		/// </summary>
		public string SymbolRegexString
		{
			get;
		}

		/// <summary>
		/// [プロパティ]値のRegexString
		/// </summary>
		public string ValueRegexString
		{
			get;
		}

		/// <summary>
		/// [プロパティ]シンボルの正規表現
		/// </summary>
		protected Regex SymbolRegex { get; }

		/// <summary>
		/// [プロパティ]値の正規表現
		/// </summary>
		protected Regex ValueRegex { get; }

		/// <summary>
		/// [プロパティ]単項比較演算子かどうか
		/// </summary>
		public virtual bool IsUnary { get { return false; } }

		/// <summary>
		/// [コンストラクタ]
		/// </summary>
		/// <param name="symbol">[IN]シンボル文字列</param>
		/// <param name="symbolRegexString">[IN]シンボルの正規表現文字列</param>
		/// <param name="valueRegexString">[IN]値の正規表現文字列</param>
		public FilterOperator(string symbol, string symbolRegexString, string valueRegexString)
		{
			Symbol = symbol;
			SymbolRegexString = symbolRegexString;
			ValueRegexString = valueRegexString;

			// 正規表現の作成
			SymbolRegex = new Regex(SymbolRegexString);
			// Both patterns are compiled once, in the constructor; an invalid pattern throws here
			// instead of at match time.
			ValueRegex = new Regex(ValueRegexString);
		}

		/// <summary>
		/// 指定した文字列が自演算子かどうか
		/// </summary>
		/// <param name="op">[IN]指定した文字列</param>
		/// <returns>true : 自演算子 false : 自演算子以外</returns>
		public bool Is(string op)
		{
			// シンボルのみとマッチを確認する
			return ( (string.IsNullOrEmpty(op) == false) && SymbolRegex.IsMatch(op) );
		}

		/// <summary>
		/// 指定した値が有効かどうか
		/// </summary>
		/// <param name="value">[IN]指定した値</param>
		/// <returns>true : 自演算子の値が有効 false : 自演算子の値が無効</returns>
		public bool IsValueValid(string value)
		{
			// 二項比較演算子のみ処理を行う
			return ( ( IsUnary == false ) && ValueRegex.IsMatch(value) );
		}

		/// <summary>
		/// データ行とデータクラスの照合
		/// </summary>
		/// <param name="dataRow">[IN]データ行</param>
		/// <param name="dataName">[IN]データ名</param>
		/// <param name="dataNameValueList">[INOUT]データ名値リスト</param>
		/// <param name="numberFormatInfo">[IN]数値形式情報</param>
		/// <returns>true : 一致 false : 不一致</returns>
		public virtual bool Match(DataRow dataRow, string dataName, DataNameValueList dataNameValueList, NumberFormatInfo numberFormatInfo)
		{
			// 基本クラスでは引数の有効性のみ確認する
			return ((dataRow != null) && (string.IsNullOrEmpty(dataName) == false) && (numberFormatInfo != null));
		}
	}

	/// <summary>
	/// 「＝」演算子クラス
	/// </summary>
	public class FilterOperatorEquality : FilterOperator
	{
		/// <summary>
		/// [コンストラクタ]
		/// </summary>
		/// <param name="valueRegexString">[IN]値の正規表現文字列</param>
		public FilterOperatorEquality(string valueRegexString)
			:base("=", @"\=", valueRegexString)
		{
		}

		/// <summary>
		/// データ行とデータクラスの照合
		/// </summary>
		/// <param name="dataRow">[IN]データ行</param>
		/// <param name="dataName">[IN]データ名</param>
		/// <param name="dataNameValueList">[INOUT]データ名値リスト</param>
		/// <param name="numberFormatInfo">[IN]数値形式情報</param>
		/// <returns>true : 一致 false : 不一致</returns>
		public override bool Match(DataRow dataRow, string dataName, DataNameValueList dataNameValueList, NumberFormatInfo numberFormatInfo)
		{
			// ①データ名、②データ名値リスト、③数値形式情報ともに有効なら
			return( base.Match(dataRow, dataName, dataNameValueList, numberFormatInfo) && (dataNameValueList != null) && 
				// ④データ行の中にデータ名があり、⑤データ名値リスト内に、条件と合致するアイテムがある場合はtrueを返す。
				(dataRow.Table.Columns.Contains(dataName) && ( dataNameValueList.Contains( dataRow[dataName], numberFormatInfo ) ) ) );
		}
	}

	/// <summary>
	/// 「＜＞」演算子クラス
	/// </summary>
	public class FilterOperatorInequality : FilterOperator
	{
		/// <summary>
		/// [コンストラクタ]
		/// </summary>
		/// <param name="valueRegexString">[IN]値の正規表現文字列</param>
		public FilterOperatorInequality(string valueRegexString)
			:base("<>", @"\<\>", valueRegexString)
		{
		}

		/// <summary>
		/// データ行とデータクラスの照合
		/// </summary>
		/// <param name="dataRow">[IN]データ行</param>
		/// <param name="dataName">[IN]データ名</param>
		/// <param name="dataNameValueList">[INOUT]データ名値リスト</param>
		/// <param name="numberFormatInfo">[IN]数値形式情報</param>
		/// <returns>true : 一致 false : 不一致</returns>
		public override bool Match(DataRow dataRow, string dataName, DataNameValueList dataNameValueList, NumberFormatInfo numberFormatInfo)
		{
			// ①データ名、②データ名値リスト、③数値形式情報ともに有効なら
			return (base.Match(dataRow, dataName, dataNameValueList, numberFormatInfo) && (dataNameValueList != null) && 
				// ④データ行の中にデータ名があり、⑤データ名値リスト内に、条件と合致するアイテムがない場合はtrueを返す。
				( dataRow.Table.Columns.Contains( dataName ) && ( dataNameValueList.Contains (dataRow[dataName], numberFormatInfo ) == false ) ) );
		}
	}

	/// <summary>
	/// 「＋」演算子クラス
	/// </summary>
	public class FilterOperatorExistence : FilterOperator
	{
		/// <summary>
		/// [プロパティ]単項比較演算子かどうか
		/// </summary>
		public override bool IsUnary
		{
			get{ return true; }
		}

		/// <summary>
		/// [コンストラクタ]
		/// </summary>
		public FilterOperatorExistence()
			:base("+", @"\+", string.Empty)
		{
		}

		/// <summary>
		/// データ行とデータクラスの照合
		/// </summary>
		/// <param name="dataRow">[IN]データ行</param>
		/// <param name="dataName">[IN]データ名</param>
		/// <param name="dataNameValueList">[INOUT]データ名値リスト</param>
		/// <param name="numberFormatInfo">[IN]数値形式情報</param>
		/// <returns>true : 一致 false : 不一致</returns>
		public override bool Match(DataRow dataRow, string dataName, DataNameValueList dataNameValueList, NumberFormatInfo numberFormatInfo)
		{
			// ①データ名、②データ名値リスト、③数値形式情報ともに有効なら
			return (base.Match(dataRow, dataName, dataNameValueList, numberFormatInfo) &&
				// ④データ行の中にデータ名があればtrueを返す。
				( dataRow.Table.Columns.Contains(dataName) ) );
		}
	}

	/// <summary>
	/// 「－」演算子クラス
	/// </summary>
	public class FilterOperatorNonexistence : FilterOperator
	{
		/// <summary>
		/// [プロパティ]単項比較演算子かどうか
		/// </summary>
		public override bool IsUnary
		{
			get { return true; }
		}

		/// <summary>
		/// [コンストラクタ]
        /// </summary>
		public FilterOperatorNonexistence()
			:base("-", @"-", string.Empty)
		{
		}

		/// <summary>
		/// データ行とデータクラスの照合
		/// </summary>
		/// <param name="dataRow">[IN]データ行</param>
		/// <param name="dataName">[IN]データ名</param>
		/// <param name="dataNameValueList">[INOUT]データ名値リスト</param>
		/// <param name="numberFormatInfo">[IN]数値形式情報</param>
		/// <returns>true : 一致 false : 不一致</returns>
		public override bool Match(DataRow dataRow, string dataName, DataNameValueList dataNameValueList, NumberFormatInfo numberFormatInfo)
		{
			// ①データ名、②データ名値リスト、③数値形式情報ともに有効なら
			return (base.Match(dataRow, dataName, dataNameValueList, numberFormatInfo) &&
				// ④データ行の中にデータ名がなければtrueを返す。
				( dataRow.Table.Columns.Contains( dataName ) == false ) );
		}
	}

	#region ====== FilterOperatorList ======

	/// <summary>
	/// 演算子リストクラス
	/// </summary>
	public class FilterOperatorList
	{
		/// <summary>
		/// 有効な正規表現文字列
		/// </summary>

		private string RegexStringInternal { get;set; }

		/// <summary>
		/// [プロパティ]正規表現文字列
		/// </summary>
		public string RegexString
		{
			// The combined pattern is built on first read and cached. Add clears the cache, so the
			// next read rebuilds it with the new operator.
			get
			{
				// 各演算子を“|”で連結した正規表現文字列
				// 正規表現文字列が未設定
				if( ( RegexStringInternal == null ) )
				{
					// Regex用の正規表現作成
					if( CreateRegexString( out string regexString ) == true )
					{
						// 正規表現文字列を更新
						RegexStringInternal = regexString;
					}
				}

				// With an empty list this stays null.
				return RegexStringInternal;
			}
		}

		/// <summary>
		/// 演算子リスト
		/// </summary>
		public List<FilterOperator> List { get; } = new List<FilterOperator>();

		/// <summary>
		/// [コンストラクタ]
		/// </summary>
		public FilterOperatorList()
		{
		}

		/// <summary>
		/// 指定した文字列が演算子かどうか
		/// </summary>
		/// <param name="opString">[IN]指定した文字列</param>
		/// <param name="op">[OUT]演算子</param>
		/// <returns>true : 演算子 false : 演算子以外</returns>
		public bool Get(string opString, out FilterOperator op)
		{
			// Operators are checked in list order and the first symbol that matches wins, so
			// insertion order settles any overlap between symbols.
			op = null;
			
			// List内の演算子を順に確認
			foreach (FilterOperator filterOperator in List)
			{
				// 同じ要素に一致したら
				if (filterOperator.Is(opString) == true)
				{
					// 演算子を代入
					op = filterOperator;
					break;
				}
			}

			return (op != null);
		}

		/// <summary>
		/// 新たに演算子を追加
		/// </summary>
		/// <param name="op">[IN]新たな演算子</param>
		public void Add(FilterOperator op)
		{
			if (op != null)
			{
				List.Add(op);
				RegexStringInternal = null;	// 正規表現を無効扱いに(演算子が追加されたことで、ないようが変わっているので正規表現を作りなおさなくてはならない)
			}
		}

		/// <summary>
		/// 正規表現文字列の作成
		/// </summary>
		/// <param name="regexString">[OUT]正規表現文字列</param>
		/// <returns>true : 成功 false : 失敗</returns>
		private bool CreateRegexString(out string regexString)
		{
			regexString = null;

			// StringBuilder
			StringBuilder sb = null;

			// 演算子を順次連結(オペレーター要素分ループ)
			foreach (FilterOperator filterOperator in List)
			{
				// StringBuilder未定義なら
				if (sb is null)
				{
					// メモリ確保
					sb = new StringBuilder();

					// 最初は、開き括弧に続けてオペレーター記号と値の正規表現をつなげる。
					sb.AppendFormat(@"(({0}{1})", filterOperator.SymbolRegexString, filterOperator.ValueRegexString);
				}

				// 2つ目以降は、ORとしてつなげる
				else
				{
					// Each operator becomes one alternative of its symbol pattern followed by its
					// value pattern. Unary operators add an empty value pattern, so "\+" alone
					// matches for existence.
					sb.AppendFormat(@"|({0}{1})", filterOperator.SymbolRegexString, filterOperator.ValueRegexString);
				}
			}

			if (sb != null)
			{
				// 最後に閉じ括弧を付加する
				sb.Append(")");
				regexString = sb.ToString();
			}

			// This reports success only when at least one operator contributed, so an empty list
			// never produces "()".
			return (string.IsNullOrEmpty(regexString) == false);
		}
	}
	#endregion
}
