namespace Norlanex.Win.Controls
{
    /// <summary>
    /// 全角又は半角を表す。
    /// </summary>
    public enum NorlanexNarrowWide : byte
    {
        /// <summary>
        /// 半角設定
        /// </summary>
        Narrow = 0,
        /// <summary>
        /// 全角設定
        /// </summary>
        Wide,
    }
}
