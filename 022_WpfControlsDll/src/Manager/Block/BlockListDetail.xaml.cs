using System.Windows;

namespace WpfControlsDll.Manager.Block
{
    /// <summary>
    /// BlockListDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class BlockListDetail : Window
    {
        //---------------------------------------------------------------------
        // ライフサイクル

        public BlockListDetail()
        {
            this.InitializeComponent();
        }

        //---------------------------------------------------------------------
        // 操作

        #region プロセス操作

        /// <summary>
        /// モーダルウィンドウとして開く.
        /// </summary>
        /// <returns>現在開いているダイアログボックスが OK または Yes のような受諾を返した場合は true</returns>
        public new bool ShowDialog()
        {
            // The nullable result is unwrapped, so callers get a plain bool. It is true only after
            // OK sets DialogResult to true.
            return base.ShowDialog().Value;
        }

        #endregion プロセス操作

        //{{{
        // ハンドラ

        #region ボタンハンドラ

        /// <summary>
        /// okボタン押下時
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the modal window and becomes the ShowDialog result. It
            // throws InvalidOperationException if the window was opened with Show.
            this.DialogResult = true;
        }

        /// <summary>
        /// cancelボタン押下時
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            // IsCancel also triggers this handler from Esc, so Esc and Cancel both close with
            // false.
            this.DialogResult = false;
        }

        #endregion ボタンハンドラ
        // ハンドラ
        //}}}
    }
}
