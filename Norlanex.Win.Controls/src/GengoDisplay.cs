namespace Norlanex.Win.Controls
{
    /// <summary>
    /// 年の元号を表示する表表示の列挙体
    /// </summary>
    public enum GengoDisplay
    {
        /// <summary>
        /// フル表示(X年)
        /// </summary>
        Full,
        /// <summary>
        /// 短縮表示(YY)
        /// </summary>
        Short,
        /// <summary>
        /// 符号形式表示(XY年)
        /// </summary>
        Mark,
        /// <summary>
        /// 表示しない
        /// </summary>
        None,
    }
}
