using System.Runtime.InteropServices;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// GroupBoxEx で使用される GroupBoxのタイプを表す.
    /// </summary>
    [ComVisible(true)]
    public enum GroupBorderStyle
    {
        /// <summary>
        /// None is zero; ComVisible exposes these values to COM callers.
        /// </summary>
        None,
        Normal,
    }
}
