namespace Norlanex.Win.Controls
{
    /// <summary>
    /// NorlanexTextBoxコントロールの入力文字の種類
    /// </summary>
    public enum NorlanexInputType : byte
    {
        /// <summary>
        /// None is zero, so a default NorlanexInputType is None, not Numeric.
        /// </summary>
        None,
        /// <summary>
        /// 数値のみ入力可
        /// </summary>
        Numeric,
        /// <summary>
        /// 英字のみ入力可
        /// </summary>
        Alphabet,
        /// <summary>
        /// 英数字のみ入力可
        /// </summary>
        AlphaNumeric,
    }
}
