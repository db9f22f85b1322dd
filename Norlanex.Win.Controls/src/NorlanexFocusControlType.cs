namespace Norlanex.Win.Controls
{
    /// <summary>
    /// フォーカス遷移を行うコントロールの種類
    /// </summary>
    public enum NorlanexFocusControlType : byte
    {
        /// <summary>
        /// None is zero, so a default-initialized value means None.
        /// </summary>
        None,
        /// <summary>
        /// タブオーダーによる遷移
        /// </summary>
        Tab,
        /// <summary>
        /// FIDによる遷移
        /// </summary>
        Fid
    }
}
