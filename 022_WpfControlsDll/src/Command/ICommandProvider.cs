using System.Windows.Input;

namespace WpfControlsDll.Command
{
    /// <summary>
    /// コマンドプロバイダーインターフェース
    /// </summary>
	public interface ICommandProvider
	{
		/// <summary>
		/// 指定のコマンドを返す
		/// </summary>
		/// <param name="requestObj">呼び出し元オブジェクト</param>
		/// <param name="commandIdentifier">コマンド識別子</param>
		/// <returns>コマンド</returns>
		ICommand GetCommand(object requestObj, object commandIdentifier);
	}
}
