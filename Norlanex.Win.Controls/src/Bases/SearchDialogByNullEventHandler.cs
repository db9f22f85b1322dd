/*
 * Handler signature taking SearchDialogEventArgs, the same argument type the by-space handler
 * uses.
 */
namespace Norlanex.Win.Controls.Bases
{
    public delegate void SearchDialogByNullEventHandler(object sender, SearchDialogEventArgs e);
}
