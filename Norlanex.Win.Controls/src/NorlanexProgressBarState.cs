namespace Norlanex.Win.Controls
{
    /// <summary>
    /// ProgressBarの状態を指定するのに使用します。
    /// </summary>
    public enum NorlanexProgressBarState
    {
        /// <summary>
        /// 通常または進行中。プログレスバーは緑色です。
        /// </summary>
        Normal,
        /// <summary>
        /// 一時停止または中断。プログレスバーは黄色です。
        /// </summary>
        Pause,
        /// <summary>
        /// エラーによる停止または中断。プログレスバーは赤色です。
        /// </summary>
        Error,
    }
}
