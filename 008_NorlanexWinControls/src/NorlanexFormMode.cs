namespace Norlanex.Win.Controls
{
    /// <summary>
    /// フォームが表示する時のモード情報
    /// </summary>
    public enum NorlanexFormMode : byte
    {
        /// <summary>
        /// None is zero, so an unset mode reads as None.
        /// </summary>
        None,
        New,
        Modify,
        Copy,
        View,
        Delete,
    }
}
