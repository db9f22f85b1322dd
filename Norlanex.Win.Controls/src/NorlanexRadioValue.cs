/*
 * Holds the settings of one radio choice (text, key, colour, sizing, tab stop, appearance and
 * alignment) as an item that expands in the property grid. Each setter ignores unchanged values.
 * It stores a new value and, when a NorlanexRadioButton has been attached through RadioButton,
 * pushes the change straight onto that button. Before a button is attached, values are only
 * stored. Attaching a button later does not replay them, so the setters alone never bring earlier
 * values onto a new button. Size is the exception: it is stored but never forwarded.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Norlanex.Win.Controls.Interfaces;
using System.Drawing.Design;

namespace Norlanex.Win.Controls
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ToolboxItem(false)]
    public class NorlanexRadioValue : INorlanexItemCollections
    {
        /// <summary>
        /// Mirrored into the attached button's UserData.Int1 by the Key setter, so handlers can
        /// tell choices apart by key as well as by position.
        /// </summary>
        private int _key;
        /// <summary>
        /// Null until assigned through RadioButton; every forwarding setter checks it, so this
        /// object works as plain data with no button.
        /// </summary>
        private NorlanexRadioButton _radioButton;
        /// <summary>
        /// Starts at the enum's zero value, Appearance.Normal, and is not forwarded to a button
        /// until the setter sees a different value.
        /// </summary>
        private Appearance _appearance;
        private string _value = string.Empty;
        private Color _foreColor = SystemColors.ControlText;
        private bool _autoSize = true;
        private bool _tabStop = true;
        /// <summary>
        /// A 60 by 70 default that no shown code applies to the button, because the Size setter
        /// does not forward it.
        /// </summary>
        private Size _size = new Size(60, 70);
        private ContentAlignment _textAlign = ContentAlignment.MiddleCenter;
        #region コンストラクタ
        public NorlanexRadioValue()
        {
        }
        /// <summary>
        /// Sets only key and text, leaving colour, sizing, tab stop and alignment at their field
        /// defaults with no button attached.
        /// </summary>
        public NorlanexRadioValue(int key, string value)
        {
            _key = key;
            this._value = value;
        }
        #endregion

        #region プロパティ
        [Description("ラジオボタンに表示するテキストです。")]
        [Category("データ")]
        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string Value
        {
            get { return _value; }
            set
            {
                // String inequality compares contents, so assigning equal text leaves the button's
                // Text untouched.
                if (this._value != value)
                {
                    this._value = value;
                    if (_radioButton != null)
                    {
                        _radioButton.Text = value;
                    }
                }
            }
        }
        [DefaultValue(0)]
        [Description("ラジオボタンを識別する為のKeyを示します。")]
        [Category("データ")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public int Key
        {
            get { return this._key; }
            set
            {
                if (this._key != value)
                {
                    this._key = value;
                    if (_radioButton != null)
                    {
                        // The key travels with the button itself, so code holding only the button
                        // can read the key back.
                        _radioButton.UserData.Int1 = value;
                    }
                }
            }
        }
        /// <summary>
        /// テキストを表示するのに使用される、コンポーネントの前景色を取得または設定します。
        /// </summary>
        [Category("表示")]
        [Description("テキストを表示するのに使用される、コンポーネントの前景色です。")]
        [DefaultValue(typeof(System.Drawing.Color), "ControlText")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ForeColor
        {
            get { return _foreColor; }
            set 
            {
                if (_foreColor != value)
                {
                    _foreColor = value;
                    if (_radioButton != null)
                    {
                        _radioButton.ForeColor = value;
                    }      
                }
            }
        }
        /// <summary>
        /// コントロールが、その内容に合わせて自動的にサイズを変更するかどうかを取得または設定します。
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        [DefaultValue(true)]
        [Category("配置")]
        [Description("コントロールが、その内容に合わせて自動的にサイズを変更するかどうかを指定します。")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool AutoSize
        {
            get { return _autoSize; }
            set 
            {
                if (_autoSize != value)
                {
                    _autoSize = value;
                    if (_radioButton != null)
                    {
                        _radioButton.AutoSize = value;
                    }
                }
            }
        }
        /// <summary>
        /// コントロールでフォーカスを移動するのにTabキーを使用できるかどうかを示します。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("動作")]
        [Description("コントロールでフォーカスを移動するのにTabキーを使用できるかどうかを示します。")]
        [DefaultValue(true)]
        public bool TabStop
        {
            get
            {
                return _tabStop;
            }
            set
            {
                if (_tabStop != value)
                {
                    _tabStop = value;
                    if (_radioButton != null)
                    {
                        _radioButton.TabStop = value;
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the other setters, this one only stores the value; changing Size has no effect on
        /// an attached button.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("配置")]
        [Description("コントロールが、その内容に合わせて自動的にサイズを変更するかどうかを指定します。")]
        public System.Drawing.Size Size
        {
            get { return _size; }
            set 
            {
                if (_size != value)
                {
                    _size = value;
                }
            }
        }

        [Browsable(false)]
        public NorlanexRadioButton RadioButton
        {
            get { return _radioButton; }
            // Plain assignment with no copying. Attaching a button does not push stored values
            // onto it, and setting null detaches it, so later changes only update the fields.
            set { this._radioButton = value; }
        }

        [Browsable(false)]
        public Appearance Appearance
        {
            get { return this._appearance; }
            set
            {
                if (this._appearance != value)
                {
                    this._appearance = value;
                    if (_radioButton != null)
                    {
                        _radioButton.Appearance = this._appearance;
                        // Refresh redraws immediately, so a switch between normal and button-style
                        // appearance shows at once.
                        _radioButton.Refresh();
                    }
                }
            }
        }
        [Browsable(false)]
        public ContentAlignment TextAlign
        {
            get { return this._textAlign; }
            set
            {
                if (this._textAlign != value)
                {
                    this._textAlign = value;
                    if (_radioButton != null)
                    {
                        _radioButton.TextAlign = this._textAlign;
                        // Same immediate redraw as Appearance, here so the new text position is
                        // painted at once.
                        _radioButton.Refresh();
                    }
                }
            }
        }

        #endregion
    }
}
