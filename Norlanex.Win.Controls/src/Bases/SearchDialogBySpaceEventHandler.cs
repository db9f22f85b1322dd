/*
 * Handler signature taking SearchDialogEventArgs, the same argument type the by-null handler uses.
 */
namespace Norlanex.Win.Controls.Bases
{
    public delegate void SearchDialogBySpaceEventHandler(object sender, SearchDialogEventArgs e);
}
