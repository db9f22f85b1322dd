/*
 * Three starting focus parts; YyEdit is zero and so the default value.
 */
namespace Norlanex.Win.Controls
{
    /// <summary>
    /// フォーカスの初期設定部位
    /// </summary>
    public enum StartFocus
    {
        YyEdit,
        MmEdit,
        DdEdit,
    }
}
