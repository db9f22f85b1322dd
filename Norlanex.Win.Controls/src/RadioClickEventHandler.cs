/*
 * Handler signature for radio click events, carrying NorlanexRadioClickEventArgs.
 */
namespace Norlanex.Win.Controls
{
    public delegate void RadioClickEventHandler(object sender, NorlanexRadioClickEventArgs e);
}
