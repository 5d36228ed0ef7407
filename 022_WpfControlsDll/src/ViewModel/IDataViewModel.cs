namespace WpfControlsDll.ViewModel
{
	/// <summary>
	/// 個別データのViewModelインターフェース
	/// </summary>
	/// <typeparam name="E">データ型</typeparam>
	public interface IDataViewModel<E>
	{
		/// <summary>
		/// データの取得
		/// </summary>
		E Data { get; }
	}
}
