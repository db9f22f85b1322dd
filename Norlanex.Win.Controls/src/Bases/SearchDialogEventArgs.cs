/*
 * Event arguments with no data of their own; the event itself is the signal.
 */
using System;

namespace Norlanex.Win.Controls.Bases
{
    public class SearchDialogEventArgs : EventArgs
    {
    }
}
