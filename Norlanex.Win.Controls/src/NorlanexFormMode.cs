/*
 * Byte-backed form display modes; None is zero and so the default, and Regist is last at six.
 */
namespace Norlanex.Win.Controls
{
    /// <summary>
    /// フォームが表示する時のモード情報
    /// </summary>
    public enum NorlanexFormMode : byte
    {
        None,
        New,
        Modify,
        Copy,
        View,
        Delete,
        /// <summary>
        /// 登録(コード入力待ち)。新規か修正かが決まる前の入力開始状態で、モード表示は空欄です。
        /// </summary>
        Regist,
    }
}
