/*
 * Holds the three caption strings a NorlanexDateTextBox shows for its year, month and day parts,
 * grouped so the designer edits them as one nested property. Each setter stores the new caption
 * first and then asks the parent to repaint, so an edit shows at once. The parent passed to the
 * constructor, or assigned later through Parent, decides whether that repaint happens.
 */
using System.ComponentModel;

namespace Norlanex.Win.Controls
{
    [TypeConverter(typeof(DateDisplayExpandableConverter))]
    public class DateDisplayText
    {

        /// <summary>
        /// Starts equal to its DefaultValue attribute, so the designer treats an unchanged caption
        /// as the default and writes no code for it.
        /// </summary>
        private string _yy = "年";
        /// <summary>
        /// yyのタイトル
        /// </summary>
        [global::System.ComponentModel.DefaultValue("年"), RefreshProperties(RefreshProperties.All), NotifyParentProperty(true), Description("yyのタイトル")]
        public string DisplayYY
        {
            get { return _yy; }
            set
            {
                // Stored before the repaint call, so the redraw runs with the new caption already
                // in place.
                _yy = value;
                // The repaint runs only when the parent is an NorlanexDateTextBox; with a null or
                // other parent the value is just stored.
                if (this._parent is NorlanexDateTextBox)
                {
                    ((NorlanexDateTextBox)this._parent).RePaintControl();
                }
            }
        }

        private string _mm = "月";
        /// <summary>
        /// mmのタイトル
        /// </summary>
        [Description("mmのタイトル"), RefreshProperties(RefreshProperties.All), global::System.ComponentModel.DefaultValue("月"), NotifyParentProperty(true)]
        public string DisplayMM
        {
            get { return _mm; }
            set
            {
                _mm = value;
                if (this._parent is NorlanexDateTextBox)
                {
                    ((NorlanexDateTextBox)this._parent).RePaintControl();
                }
            }
        }

        private string _dd = "日";
        /// <summary>
        /// ddのタイトル
        /// </summary>
        [global::System.ComponentModel.DefaultValue("日"), Description("ddのタイトル"), RefreshProperties(RefreshProperties.All), NotifyParentProperty(true)]
        public string DisplayDD
        {
            get { return _dd; }
            set
            {
                _dd = value;
                if (this._parent is NorlanexDateTextBox)
                {
                    ((NorlanexDateTextBox)this._parent).RePaintControl();
                }
            }
        }


        public DateDisplayText(NorlanexDateTextBox parent)
        {
            this._parent = parent;
        }

        /// <summary>
        /// Typed as Control, so Parent may hold any control, but the setters repaint only when it
        /// is a NorlanexDateTextBox.
        /// </summary>
        private global::System.Windows.Forms.Control _parent;


        /// <summary>
        /// 親項目
        /// </summary>
        [global::System.ComponentModel.Browsable(false), global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Windows.Forms.Control Parent
        {
            get { return this._parent; }
            // Replacing the parent redirects later repaint requests; assigning null or another
            // kind of control stops them without any error.
            set { this._parent = value; }
        }

    }

}
