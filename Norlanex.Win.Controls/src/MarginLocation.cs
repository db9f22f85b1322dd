/*
 * Holds three integer layout adjustments for a NorlanexDateTextBox: a correction to its text box
 * width, a correction to the spacing between its parts, and the left starting position. They are
 * grouped so the designer edits them as one nested property. Each setter stores its value and then
 * asks the parent to repaint, so a change shows immediately when the parent is a
 * NorlanexDateTextBox.
 */
using System.ComponentModel;

namespace Norlanex.Win.Controls
{
    [TypeConverter(typeof(MarginExpandableConverter))]
    public class MarginLocation
    {

        /// <summary>
        /// All three values start at 0, the same as their DefaultValue attributes, so an untouched
        /// instance produces no designer code.
        /// </summary>
        private int _editMargin = 0;
        /// <summary>
        /// TextBoxの幅の補正値
        /// </summary>
        [Description("TextBoxの幅の補正値"), RefreshProperties(RefreshProperties.All), global::System.ComponentModel.DefaultValue(0), NotifyParentProperty(true)]
        public int BoxWidth
        {
            get { return _editMargin; }
            set
            {
                // Any int is accepted, negatives included; no range check is made before the
                // repaint.
                _editMargin = value;
                // The repaint runs only when the parent is an NorlanexDateTextBox; otherwise the value
                // is stored without visible effect.
                if (this._parent is NorlanexDateTextBox)
                {
                    ((NorlanexDateTextBox)this._parent).RePaintControl();
                }
            }

        }

        private int _spaceMargin = 0;
        /// <summary>
        /// コントロール間隔の補正値
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0), Description("コントロール間隔の補正値"), NotifyParentProperty(true), RefreshProperties(RefreshProperties.All)]
        public int Space
        {
            get { return _spaceMargin; }
            set
            {
                _spaceMargin = value;
                if (this._parent is NorlanexDateTextBox)
                {
                    ((NorlanexDateTextBox)this._parent).RePaintControl();
                }
            }
        }

        /// <summary>
        /// Shares its name with Control.Left, but this class is not a control, so setting it moves
        /// nothing by itself.
        /// </summary>
        private int _leftMargin = 0;
        /// <summary>
        /// 基点(左端)位置
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0), Description("基点(左端)位置"), RefreshProperties(RefreshProperties.All), NotifyParentProperty(true)]
        public int Left
        {
            get { return _leftMargin; }
            set
            {
                _leftMargin = value;
                if (this._parent is NorlanexDateTextBox)
                {
                    ((NorlanexDateTextBox)this._parent).RePaintControl();
                }
            }
        }


        public MarginLocation(NorlanexDateTextBox parent)
        {
            this._parent = parent;
        }

        /// <summary>
        /// Replaceable through Parent; assigning null or another kind of control stops the repaints
        /// silently.
        /// </summary>
        private global::System.Windows.Forms.Control _parent;

        /// <summary>
        /// 親項目
        /// </summary>
        [global::System.ComponentModel.Browsable(false), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Windows.Forms.Control Parent
        {
            get { return this._parent; }
            set { this._parent = value; }
        }




    }
}
