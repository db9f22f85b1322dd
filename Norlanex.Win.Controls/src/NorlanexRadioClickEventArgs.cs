/*
 * Carries the index, integer key and text of a clicked radio choice to event handlers; the
 * constructor fixes all three and they are read-only afterwards.
 */
using System;

namespace Norlanex.Win.Controls
{
    public class NorlanexRadioClickEventArgs : EventArgs
    {
        /// <summary>
        /// The -1 and empty-string defaults never survive, because the only constructor assigns all
        /// three fields.
        /// </summary>
        private int _index = -1;
        private int _key = -1;
        private string _value = "";

        public NorlanexRadioClickEventArgs(int selectedIndex, int selectedKey, string selectedValue)
        {
            _index = selectedIndex;
            _value = selectedValue;
            _key = selectedKey;
        }

        public int SelectedIndex
        {
            get
            {
                return _index;
            }
        }

        public int SelectedKey
        {
            get
            {
                return _key;
            }
        }

        public string SelectedValue
        {
            get
            {
                return _value;
            }
        }
    }
}
