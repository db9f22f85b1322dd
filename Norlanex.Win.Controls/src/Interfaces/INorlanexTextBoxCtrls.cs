/*
 * Exposes a text box's disabled back and fore colours and MaxLength as settable properties.
 */
using System.Drawing;

namespace Norlanex.Win.Controls.Interfaces
{
    ///-----------------------------------------------------------------------------
    /// <summary>
    /// テキストボックスであることを示すインターフェースです
    /// </summary>
    ///-----------------------------------------------------------------------------
    public interface INorlanexTextBoxCtrls
    {
        Color DisabledBackColor { get; set; }

        Color DisabledForeColor { get; set; }

        int MaxLength { get; set; }

    }
}
