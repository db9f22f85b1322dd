/*
 * Grid columns carry a focus message and focused colours; each colour's ShouldSerialize and Reset
 * pair follows the Windows Forms designer convention for persisting values and restoring defaults.
 */
using System.Drawing;

namespace Norlanex.Win.Controls.Interfaces
{
    /// <summary>
    /// INorlanexCanFocusCtrls相当のメンバを持ったインタフェースです
    /// </summary>
    public interface INorlanexDataGridViewColumn
    {
        NorlanexInputMessage FocusMessage { get; set; }
        Color FocusedForeColor { get; set; }
        bool ShouldSerializeFocusedForeColor();
        void ResetFocusedForeColor();
        Color FocusedBackColor { get; set; }
        bool ShouldSerializeFocusedBackColor();
        void ResetFocusedBackColor();
    }
}
