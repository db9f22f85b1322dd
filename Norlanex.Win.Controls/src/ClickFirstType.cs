namespace Norlanex.Win.Controls
{
    /// <summary>
    /// NorlanexCheckBoxの初期表示時やマウスクリックによってチェックを付ける
    /// 臨時値のタイプを指定する
    /// </summary>
    public enum ClickFirstType : byte
    {
        /// <summary>
        /// 臨時値なし
        /// </summary>
        None,
        /// <summary>
        /// 臨時値がAbleCheckBoxの値と同じ
        /// </summary>
        Auto,
        /// <summary>
        /// 臨時値が独自の値を持つ
        /// </summary>
        Fid,
        /// <summary>
        /// 臨時値が他のAbleCheckBoxの値と同じ
        /// </summary>
        Control
    }
}
