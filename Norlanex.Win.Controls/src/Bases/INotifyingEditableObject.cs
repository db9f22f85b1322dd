/*
 * Extends IEditableObject with three events, one for each edit stage: begun, cancelled and ended.
 */
using System;
using System.ComponentModel;

namespace Norlanex.Win.Controls.Bases
{
    internal interface INotifyingEditableObject : IEditableObject
    {
        event EventHandler EditBegun;

        event EventHandler EditCancelled;

        event EventHandler EditEnded;
    }
}
