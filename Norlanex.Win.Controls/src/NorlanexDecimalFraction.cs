namespace Norlanex.Win.Controls
{
    /// <summary>
    /// NorlanexNumericコントロールを小数点以下の端数処理を行い値を取得するかを指定します。
    /// </summary>
    public enum NorlanexDecimalFraction : byte
    {
        /// <summary>
        /// 端数切捨ての数値を取得します。
        /// </summary>
        Floor,
        /// <summary>
        /// 四捨五入した値を取得します。
        /// </summary>
        Round,
        /// <summary>
        /// 端数切上げの数値を取得します。
        /// </summary>
        Ceiling,
    }
}
