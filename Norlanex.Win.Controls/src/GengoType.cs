namespace Norlanex.Win.Controls
{
    /// <summary>
    /// 元号と西暦の別を表す列挙体。
    /// </summary>
    public enum GengoType
    {
        /// <summary>
        /// 和暦
        /// </summary>
        Wareki,
        /// <summary>
        /// 西暦
        /// </summary>
        Seireki,
    }
}
