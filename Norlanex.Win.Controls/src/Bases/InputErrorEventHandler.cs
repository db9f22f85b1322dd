/*
 * Handler signature for input error events, carrying InputErrorEventArgs.
 */
namespace Norlanex.Win.Controls.Bases
{
    public delegate void InputErrorEventHandler(object sender, InputErrorEventArgs e);
}
