namespace WpfControlsDll.Controls.Basic
{
    /// <summary>
    /// 検索モード
    /// </summary>
    public enum SearchMode
    {
        /// <summary>
        /// 即時検索
        /// </summary>
        Instant,
        /// <summary>
        /// 遅延検索
        /// </summary>
        Delayed
    }
}
