namespace Norlanex.Win.Controls
{
    /// <summary>
    /// NorlanexColorBorderコントロールの罫線を表す値を指定するのに使用します。
    /// </summary>
    public enum NorlanexBorderStyle
    {
        /// <summary>
        /// 罫線がありません。
        /// </summary>
        None,
        /// <summary>
        /// 単線の罫線です。
        /// </summary>
        FixedSingle,
        /// <summary>
        /// 3次元の罫線です。
        /// </summary>
        Fixed3D,
        /// <summary>
        /// 実線の罫線です。
        /// </summary>
        Solid,
        /// <summary>
        /// 破線の罫線です。
        /// </summary>
        Dash,
        /// <summary>
        /// 点線の罫線です。
        /// </summary>
        Dot,
        /// <summary>
        /// 一点線の罫線です。
        /// </summary>
        DashDot,
        /// <summary>
        /// 二点線の罫線です。
        /// </summary>
        DashDotDot,
        /// <summary>
        /// Color, Width, BorderDashStyleでカスタム設定した罫線です。
        /// </summary>
        Custom
    }
}
