using System.Windows.Forms;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// NorlanexGradient is zero and therefore the default value.
    /// </summary>
    public enum DesignModeProperties
    {
        NorlanexGradient,
        CustomGradient,
    }
}
