/*
 * Event arguments that carry a single settable message string, which stays null until it is
 * assigned.
 */
using System;

namespace Norlanex.Win.Controls.Bases
{
    public class InputErrorEventArgs : EventArgs
    {
        private string _message;

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
    }
}
