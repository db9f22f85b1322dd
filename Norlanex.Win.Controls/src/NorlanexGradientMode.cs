namespace Norlanex.Win.Controls
{
    /// <summary>
    /// NorlanexGradientPanelコントロールの背景画像を指定するのに使用します。
    /// </summary>
    public enum NorlanexGradientMode
    {
        /// <summary>
        /// グラデーションなし。
        /// </summary>
        None = 9,
        /// <summary>
        /// 水平方向のグラデーション。
        /// </summary>
        Horizontal = 0,
        /// <summary>
        /// 垂直方向のグラデーション。
        /// </summary>
        Vertical,
        /// <summary>
        /// 順方向の斜めのグラデーション。
        /// </summary>
        ForwardDiagonal,
        /// <summary>
        /// 逆方向の斜めのグラデーション。
        /// </summary>
        BackwardDiagonal,
    }
}
