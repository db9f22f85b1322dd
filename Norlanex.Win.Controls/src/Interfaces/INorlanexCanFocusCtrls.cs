/*
 * Defines what a control exposes to take part in focus movement. It has a Fid number, a focus
 * control type, Fid focus maps, focused colours, a focus message and user data. IsNull is the only
 * member without a setter.
 */
using System.Drawing;
using Norlanex.Win.Controls.Bases;

namespace Norlanex.Win.Controls.Interfaces
{
    ///-----------------------------------------------------------------------------
    /// <summary>
    /// フォーカスを遷移できるコントロールであることを示すインターフェースです
    /// </summary>
    ///-----------------------------------------------------------------------------
    public interface INorlanexCanFocusCtrls
    {
        int Fid { get; set; }

        /// <summary>
        /// None, Tab or Fid; the enum's own notes say Tab moves focus by tab order and Fid by FID.
        /// </summary>
        NorlanexFocusControlType FocusControlType { get; set; }

        NorlanexFidFocusMaps FidFocusMaps { get; set; }

        Color FocusedForeColor { get; set; }

        Color FocusedBackColor { get; set; }

        NorlanexUserData UserData { get; set; }

        bool IsNull { get; }

        NorlanexInputMessage FocusMessage { get; set; }

        bool StateSerializable { get; set; }

        bool TabToEnter { get; set; }

        int ID { get; set; }

        object Entity { get; set; }

        NorlanexConstUserData ConstUserData { get; set; }
        
    }
}
