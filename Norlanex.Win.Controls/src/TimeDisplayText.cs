/*
 * Stores three separator strings, each holding at most one character. Every setter rejects longer
 * text with FormatException, then asks an owning NorlanexTimeTextBox to repaint. The owner is
 * attached through the hidden Parent property, and until it is set the values are only stored.
 * NotifyParentProperty and RefreshProperties make the designer refresh the parent's grid entry
 * after each change.
 */
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System;
using System.ComponentModel;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// Holds the single-character separators drawn after the hour, minute and second parts of an
    /// NorlanexTimeTextBox; shown as an expandable property in the designer.
    /// </summary>
    [TypeConverter(typeof(TimeDisplayExpandableConverter))]
    public class TimeDisplayText
    {
        #region PrivateParameters

        /// <summary>
        /// Stays null until the owner assigns Parent, so the setters cannot trigger a repaint
        /// before then.
        /// </summary>
        Control _parent=null;

        #endregion

        #region PublicProperties

        [RefreshProperties(RefreshProperties.All)]
        [Description("hhのタイトル")]
        [DefaultValue(":")]
        [NotifyParentProperty(true)]
        public string DisplayHH
        {
            get
            {
                return _hh;
            }
            set
            {
                // Zero or one character is accepted: "-" is stored, and "" means no separator.
                // Text such as "::" throws before the field is touched, so the previous separator
                // is kept.
                if (value.Length > 1)
                    throw new System.FormatException("文字数がoverしました。");
                else
                {
                    _hh = value;
                    // Repaint only when owned by an NorlanexTimeTextBox; with no parent or another
                    // control the value is stored silently.
                    if (_parent is NorlanexTimeTextBox)
                        ((NorlanexTimeTextBox)_parent).RePaintControl();
                }
            }
        }
        /// <summary>
        /// By default a colon follows the hours, while the minute and second separators start out
        /// empty.
        /// </summary>
        string _hh = ":";


        [RefreshProperties(RefreshProperties.All)]
        [Description("mmのタイトル")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string DisplayMM
        {
            get
            {
                return _mm;
            }
            set
            {
                // Applies the same one-character limit and repaint rule as DisplayHH.
                if (value.Length > 1)
                    throw new System.FormatException("文字数がoverしました。");
                else
                {
                    _mm = value;
                    if (_parent is NorlanexTimeTextBox)
                        ((NorlanexTimeTextBox)_parent).RePaintControl();
                }
            }
        }
        string _mm = "";

        
        [RefreshProperties(RefreshProperties.All)]
        [Description("ssのタイトル")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string DisplaySS
        {
            get
            {
                return _ss;
            }
            set
            {
                if (value.Length > 1)
                    throw new System.FormatException("文字数がoverしました。");
                else
                {
                    // The value is stored before the repaint runs, so the redraw already uses the
                    // new separator.
                    _ss = value;
                    if (_parent is NorlanexTimeTextBox)
                        ((NorlanexTimeTextBox)_parent).RePaintControl();
                }
            }
        }
        string _ss = "";



        /// <summary>
        /// Hidden from the property grid and meant to be set in code by the owning control; the
        /// setters repaint only when this holds a NorlanexTimeTextBox.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Control Parent
        {
            set
            {
                _parent = value;
            }
            get
            {
                return _parent;
            }
        }

        #endregion
    }
}
