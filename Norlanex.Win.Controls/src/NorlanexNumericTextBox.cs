/*
 * A WinForms text box that accepts only numbers, shows them formatted while unfocused and raw
 * while focused. On focus the delimiters are stripped and the text is selected. OnKeyPress and
 * OnKeyDown then filter each key against IntegralCount, DecimalDigits and Range, and OnPaste runs
 * clipboard text through FilteringText. When the box is unfocused, the overridden Text setter
 * rounds the value with ToDigits according to DecimalFraction and formats it with CommaFormat,
 * using the pattern the Format getter builds. OnTextChanged rolls back rejected values to
 * _valueText and raises RangeInputError. OnEnter stores a snapshot in _validatingValue, which
 * OnValidating and the Text getter restore when the value lies outside Range. ProcessCmdKey sets
 * _processingCmdKey so that OnKeyPress lets the next Ctrl-shortcut character through.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Norlanex.Utilities;
using Norlanex.Win.Controls.Bases;
using Norlanex.Win.Controls.Interfaces;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// 数値入力専用テキストボックスコントロール
    /// </summary>
    [ToolboxItem(true)]
    public class NorlanexNumericTextBox : NorlanexBaseTextBox,INorlanexNumericCtrls
    {
        private const int WM_PASTE = 0x0302;// 貼り付け

        /// <summary>
        /// RangeValueCheck and TextValueCheck return 1 for an accepted value and other codes for a
        /// rejected one, so callers that test result &lt; _TrueValue treat any non-1 result as a
        /// rejection, including the 0 that RangeValueCheck returns when parsing throws.
        /// </summary>
        private const int _TrueValue = 1;//入力範囲チェックの結果値

        /// <summary>
        /// 入力範囲外の値が入力された時に発生します。
        /// </summary>
        [Description("入力範囲外の値が入力された時に発生します。")]
        [Category("Exception")]
        public event InputErrorEventHandler RangeInputError;

        /// <summary>
        /// Snapshot of Text taken in OnEnter, before GotFocus strips delimiters; OnValidating and
        /// the Text getter write it back when the current value lies outside Range, so leaving the
        /// box with an out-of-range value restores what it held on entry.
        /// </summary>
        private string _validatingValue = string.Empty;

        /// <summary>
        /// Last text accepted by OnTextChanged while unfocused, with delimiters removed; a later
        /// unfocused change that exceeds the integer digit limit, fails to parse or falls outside
        /// Range is rolled back to this value.
        /// </summary>
        private string _valueText = string.Empty;

        /// <summary>
        /// 区切り文字
        /// </summary>
        private char _delimiter = ',';

        /// <summary>
        /// 小数桁数
        /// </summary>
        private byte _decimalDigits;

        /// <summary>
        /// 数値表示フォーマット
        /// </summary>
        private string _format = "";
        
        /// <summary>
        /// Rounding mode applied when a value with more decimals than DecimalDigits is set while
        /// unfocused; it holds the enum's zero value until DecimalFraction is assigned.
        /// </summary>
        private NorlanexDecimalFraction _decimalFraction;
        
        /// <summary>
        /// When false, the keypad minus in OnKeyDown is not handled, FilteringText drops a leading
        /// minus from pasted text, and setting MinusDisplay strips an existing sign.
        /// </summary>
        private bool _minusDisp = true;
        
        /// <summary>
        /// Chooses '0' or '#' placeholders in the Format pattern; with '#' only, decimal formatting
        /// renders zero as an empty string, and OnLeave and the Text setter blank a zero value.
        /// </summary>
        private bool _zeroDisplay = true;
        
        /// <summary>
        /// Maximum number of integer digits, not counting a minus sign; enforced on each digit
        /// keypress, on paste, and when text changes while unfocused.
        /// </summary>
        private byte _integralCount = 13;
        
        /// <summary>
        /// Min and Max bounds read by RangeValueCheck only while _isRange is true; a null range
        /// makes every value pass.
        /// </summary>
        private NorlanexNumRange _range;
        
        /// <summary>
        /// Backs RangeCheck and gates every range test in RangeValueCheck.
        /// </summary>
        private bool _isRange;
        
        /// <summary>
        /// Whether formatted text shows group delimiters; when false, CommaFormat removes the
        /// delimiter character from the pattern before formatting.
        /// </summary>
        private bool _delimits = true;

        /// <summary>
        /// Set by ProcessCmdKey for Ctrl+V, C, X, A and Z so that the next OnKeyPress skips its
        /// filtering; OnKeyPress clears it when it consumes it, and OnEnter resets it.
        /// </summary>
        private bool _processingCmdKey;

        /// <summary>
        /// Container created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region 未使用プロパティ
        /// <summary>
        /// 未使用プロパティ
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int MaxLength { get; set; }
        /// <summary>
        /// Like MaxLength above, each of these auto-properties hides the inherited member of the
        /// same name, so setting it through a reference of this type only stores a local value and
        /// does not reach the underlying TextBox; the attributes keep them out of the designer and
        /// IntelliSense.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool Multiline { get; set; }
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public bool WordWrap { get; set; }
        /// <summary>
        /// OnGotFocus sets base.ImeMode directly, so the input method is disabled on focus whatever
        /// value this hiding property holds.
        /// </summary>
        [DefaultValue(ImeMode.Disable)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ImeMode ImeMode { get; set; }
        [DefaultValue(CharacterCasing.Normal)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public CharacterCasing CharacterCasing { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string[] Lines { get; set; }
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ScrollBars ScrollBars { get; set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NorlanexNumericTextBox():base()
        {
            // The range object exists before InitializeComponent runs, so Range is non-null after
            // construction and the designer can serialize its content; it can still be replaced
            // with null later, which RangeValueCheck treats as no range.
            this._range = new NorlanexNumRange();
            this.InitializeComponent();
            //対象コントロールの書式設定
            this.TextAlign = HorizontalAlignment.Right;// 右寄せ
        }
        
        /// <summary>
        /// 3桁毎の区切り文字
        /// </summary>
        [Description("３桁毎の区切り文字")]
        [Category("数値表示制御")]
        [Browsable(false)]
        [DefaultValue(',')]
        public char Delimiter
        {
            get
            {
                return this._delimiter;
            }

            set
            {
                // Swaps the old delimiter for the new one inside the current pattern before
                // storing the new one; the Format getter builds the pattern from _delimiter, so it
                // must be read while the old character is still in the field.
                string strFormat = string.Empty;
                if (this.Format != null && this.Format.Length > 0)
                {
                    strFormat = this.Format.Replace(this._delimiter, value);
                }

                this._delimiter = value;
                // Reading Format above also rewrote _format with the old delimiter, so the setter
                // sees a different string and reformats Text; assigning the same delimiter again
                // leaves both strings equal and Text untouched. Example with Delimits on: ','
                // changed to ' ' turns '#,##0' into '# ##0'.
                this.Format = strFormat;
            }
        }

        /// <summary>
        /// 数値表示フォーマット
        /// </summary>
        [Description("数値フォーマット文字列")]
        [Category("数値表示制御")]
        [Browsable(false)]
        [DefaultValue("#,##0")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string Format
        {
            get
            {
                // Builds the pattern from Delimits, ZeroDisplay and DecimalDigits on every read
                // and caches it in _format, so the value read back is derived from those settings
                // rather than from a string assigned through the setter. Example: delimiter ',',
                // Delimits true, ZeroDisplay true, DecimalDigits 2 gives '#,##0.00'; with
                // ZeroDisplay false it gives '#,###.##'.
                string delimiter = string.Empty;
                if (this.Delimits)
                {
                    delimiter = this._delimiter.ToString();
                }
                //#,##0.00000
                this._format = "#" + delimiter;

                // A trailing '0' forces at least one integer digit, so zero renders as '0'; with
                // only '#' placeholders decimal.ToString renders zero as an empty string.
                if (this._zeroDisplay)
                {
                    this._format += "##0";
                }
                else
                {
                    this._format += "###";
                }

                if (this.DecimalDigits > 0)
                {
                    this._format += ".";
                    if (this._zeroDisplay)
                    {
                        this._format += new string('0', this.DecimalDigits);
                    }
                    else
                    {
                        this._format += new string('#', this.DecimalDigits);
                    }
                }

                return this._format;
            }

            set
            {
                // Acts only when the string differs from the cached pattern. The decimal count is
                // taken from the segment after the first '.', so '#,##0.000' sets 3 digits and a
                // pattern without '.' sets 0.
                if (this._format != value)
                {
                    this._format = value;

                    if (this._format != null && this._format.IndexOf('.') >= 0)
                    {//小数桁数取得
                        string[] aryFormat = this._format.Split('.');
                        // Writes the field directly rather than through DecimalDigits, so Text is
                        // reformatted once below instead of twice.
                        this._decimalDigits = (byte)aryFormat[1].Length;
                    }
                    else
                    {
                        this._decimalDigits = 0;
                    }

                    // With delimiters on, the assigned pattern is used. Otherwise a delimiter-free
                    // pattern is rebuilt from ZeroDisplay and the parsed digit count, so 2 digits
                    // with ZeroDisplay true gives '##0.00' whatever else the assigned string
                    // contained.
                    if (this._delimits)
                    {//カンマ表示あり
                        // Assigning Text runs the overridden setter. When the box is unfocused,
                        // that setter parses this result, rounds it with ToDigits and formats it
                        // again with the Format getter's pattern, so that pattern decides what is
                        // finally displayed.
                        this.Text = this.CommaFormat(this.Text, this._format, this._delimiter.ToString(), this._delimits);
                    }
                    else
                    {//カンマ表示なし
                        string strFormat = string.Empty;
                        if (this._zeroDisplay)
                        {
                            strFormat = "##0";
                        }
                        else
                        {
                            strFormat = "###";
                        }

                        if (this._decimalDigits > 0)
                        {
                            strFormat += ".";
                            if (this._zeroDisplay)
                            {
                                strFormat += new string('0',  this._decimalDigits);
                            }
                            else
                            {
                                strFormat += new string('#', this._decimalDigits);
                            }
                        }

                        this.Text = this.CommaFormat(this.Text, strFormat, this._delimiter.ToString(), this._delimits);
                    }
                }
            }
        }
        /// <summary>
        /// テキストボックス内テキストの配置 (既定では、 System.Windows.Forms.HorizontalAlignment.Right)
        /// </summary>
        [DefaultValue(HorizontalAlignment.Right)]
        public new HorizontalAlignment TextAlign
        {
            get
            {
                return base.TextAlign;
            }

            set
            {
                base.TextAlign = value;
                // Repaints so that a new alignment shows at once; the DefaultValue of Right
                // matches the alignment set in the constructor, so the designer does not serialize
                // it.
                this.Invalidate();
            }
        }

        #region 数値型プロパティ群
        /// <summary>
        /// byte型で数値を取得する
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public byte AsByte
        {
            get
            {
                // Returns 0 in design mode, for empty text, and for text that does not parse or
                // does not fit in a byte, such as '300'. NumberStyles.Number with the current
                // culture accepts group separators and a decimal point, but a non-zero fraction
                // such as '1.5' fails the integer parse and yields 0.
                if (this.DesignMode || this.Text.Length == 0)
                {
                    return 0;
                }

                byte ret;
                if (byte.TryParse(this.Text,System.Globalization.NumberStyles.Number, null, out ret))
                {
                    return ret;
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                // Goes through the overridden Text setter, which formats the number when the box
                // is unfocused.
                this.Text = value.ToString();
            }
        }

        /// <summary>
        /// short型で数値を取得する
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public short AsShort
        {
            get
            {
                if (this.DesignMode || this.Text.Length == 0)
                {
                    return 0;
                }

                short ret;
                // Same rules as AsByte over the range -32768 to 32767; '40,000' does not fit and
                // returns 0.
                if (short.TryParse(this.Text,System.Globalization.NumberStyles.Number, null, out ret))
                {
                    return ret;
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                this.Text = value.ToString();
            }
        }

        /// <summary>
        /// int型で数値を取得する
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public int AsInt
        {
            get
            {
                if (this.DesignMode || this.Text.Length == 0)
                {
                    return 0;
                }

                int ret;
                // Same rules as AsByte for int; formatted text such as '1,234' parses as 1234
                // because NumberStyles.Number allows group separators.
                if (int.TryParse(this.Text,System.Globalization.NumberStyles.Number, null, out ret))
                {
                    return ret;
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                this.Text = value.ToString();
            }
        }

        /// <summary>
        ///  long型で数値を取得する
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public long AsLong
        {
            get
            {
                if (this.DesignMode || this.Text.Length == 0)
                {
                    return 0;
                }

                long ret;
                // Same rules as AsByte for long; the IntegralCount default of 13 digits stays well
                // inside this range.
                if (long.TryParse(this.Text, System.Globalization.NumberStyles.Number, null, out ret))
                {
                    return ret;
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                this.Text = value.ToString();
            }
        }

        /// <summary>
        ///  Int64型で数値を取得する
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public long AsInt64
        {
            get
            {
                if (this.DesignMode || this.Text.Length == 0)
                {
                    return 0;
                }

                long ret;
                // Identical to AsLong, because long is the C# alias of Int64.
                if (long.TryParse(this.Text, System.Globalization.NumberStyles.Number, null, out ret))
                {
                    return ret;
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                this.Text = value.ToString();
            }
        }

        /// <summary>
        /// float型で数値を取得する
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public float AsFloat
        {
            get
            {
                if (this.DesignMode || this.Text.Length == 0)
                {
                    return 0;
                }

                float ret;
                // NumberStyles.Number has no exponent flag, so text such as '1E5' yields 0 here.
                // Very long digit strings lose precision in float.
                if (float.TryParse(this.Text, System.Globalization.NumberStyles.Number, null, out ret))
                {
                    return ret;
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                this.Text = value.ToString();
            }
        }

        /// <summary>
        /// double型で数値を取得する
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public double AsDouble
        {
            get
            {
                if (this.DesignMode || this.Text.Length == 0)
                {
                    return 0;
                }

                double ret;
                // Same rules as AsFloat with double precision; text in exponent form still returns
                // 0.
                if (double.TryParse(this.Text,System.Globalization.NumberStyles.Number, null, out ret))
                {
                    return ret;
                }
                else
                {
                    return 0;
                }
            }

            set
            {
                this.Text = value.ToString();
            }
        }

        /// <summary>
        /// decimal型で数値を取得する
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public decimal AsDecimal
        {
            get
            {
                if (this.DesignMode || this.Text.Length == 0)
                {
                    // 000 is simply the decimal literal zero.
                    return 000;
                }

                decimal ret;
                // decimal keeps the typed digits exactly, so '0.1' returns 0.1 without binary
                // rounding.
                if (decimal.TryParse(this.Text,System.Globalization.NumberStyles.Number, null, out ret))
                {
                    return ret;
                }
                else
                {
                    return 000;
                }
            }

            set
            {
                this.Text = value.ToString();
            }
        }

        /// <summary>
        /// string型で数値を取得する
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string AsString
        {
            get
            {
                // Formats through CommaFormat with delimShow false, which strips the delimiter
                // from the pattern. For example, '1,234.5' with Format '#,##0.00' comes back as
                // '1234.50'. Empty text comes back unchanged, and text that cannot be parsed comes
                // back as an empty string.
                return this.CommaFormat(this.Text, this.Format, this._delimiter.ToString(), false);
            }

            set
            {
                this.Text = value;
            }
        }

        /// <summary>
        /// sqlint型で取得する
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public object AsDBIntValue
        {
            get
            {
                // Blank or whitespace-only text maps to DBNull.Value for a database parameter.
                // int.Parse throws on values outside the int range or with a non-zero fraction,
                // and the catch turns that into DBNull as well, so a parse failure reaches the
                // caller as DBNull rather than as an exception.
                if (this.Text.Trim() == string.Empty)
                {
                    return DBNull.Value;
                }

                try
                {
                    return int.Parse(this.Text, System.Globalization.NumberStyles.Number);
                }
                catch (Exception ex)
                {
                    return DBNull.Value;
                }
            }

            set
            {
                // null and DBNull clear the box. Any other value is converted through its string
                // form with Convert.ToInt32, so a value whose string is not an integer, such as
                // '12.5', clears the box rather than being truncated.
                if (value == DBNull.Value || value == null)
                {
                    this.Text = string.Empty;
                    return;
                }

                try
                {
                    this.Text = Convert.ToInt32(value.ToString()).ToString();
                }
                catch (Exception ex)
                {
                    this.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// sqltinyint型で取得する
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public object AsDBTinyintValue
        {
            get
            {
                if (this.Text.Trim() == string.Empty)
                {
                    return DBNull.Value;
                }

                try
                {
                    // byte range is 0 to 255, so '-1' or '256' make byte.Parse throw, and the
                    // result is DBNull.
                    return byte.Parse(this.Text, System.Globalization.NumberStyles.Number);
                }
                catch (Exception ex)
                {
                    return DBNull.Value;
                }
            }

            set
            {
                if (value == DBNull.Value || value == null)
                {
                    this.Text = string.Empty;
                    return;
                }

                try
                {
                    // Same conversion as AsDBIntValue with byte limits; '300' clears the box.
                    this.Text = Convert.ToByte(value.ToString()).ToString();
                }
                catch (Exception ex)
                {
                    this.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// sqlsmallint型で取得する
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public object AsDBSmallintValue
        {
            get
            {
                if (this.Text.Trim() == string.Empty)
                {
                    return DBNull.Value;
                }

                try
                {
                    // smallint range is -32768 to 32767; values outside it give DBNull.
                    return short.Parse(this.Text, System.Globalization.NumberStyles.Number);
                }
                catch (Exception ex)
                {
                    return DBNull.Value;
                }
            }

            set
            {
                if (value == DBNull.Value || value == null)
                {
                    this.Text = string.Empty;
                    return;
                }

                try
                {
                    // Same conversion as AsDBIntValue with short limits.
                    this.Text = Convert.ToInt16(value.ToString()).ToString();
                }
                catch (Exception ex)
                {
                    this.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// sqlbigint型で取得する
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public object AsDBBigintValue
        {
            get
            {
                if (this.Text.Trim() == string.Empty)
                {
                    return DBNull.Value;
                }

                try
                {
                    // long range covers every value within the default 13-digit IntegralCount.
                    return long.Parse(this.Text, System.Globalization.NumberStyles.Number);
                }
                catch (Exception ex)
                {
                    return DBNull.Value;
                }
            }

            set
            {
                if (value == DBNull.Value || value == null)
                {
                    this.Text = string.Empty;
                    return;
                }

                try
                {
                    // Same conversion as AsDBIntValue with long limits.
                    this.Text = Convert.ToInt64(value.ToString()).ToString();
                }
                catch (Exception ex)
                {
                    this.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// sqldecimal型で取得する
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public object AsDBDecimalValue
        {
            get
            {
                if (this.Text.Trim() == string.Empty)
                {
                    return DBNull.Value;
                }

                try
                {
                    // decimal.Parse without explicit styles uses NumberStyles.Number and the
                    // current culture, so formatted text such as '1,234.50' parses back to
                    // 1234.50.
                    return decimal.Parse(this.Text);
                }
                catch (Exception ex)
                {
                    return DBNull.Value;
                }
            }

            set
            {
                if (value == DBNull.Value || value == null)
                {
                    this.Text = string.Empty;
                    return;
                }

                try
                {
                    // Round-trips through decimal's string form, so the displayed text keeps the
                    // value's scale before the Text setter applies DecimalDigits.
                    this.Text = Convert.ToDecimal(value.ToString()).ToString();
                }
                catch (Exception ex)
                {
                    this.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// sqlfloat型で取得する
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public object AsDBFloatValue
        {
            get
            {
                if (this.Text.Trim() == string.Empty)
                {
                    return DBNull.Value;
                }

                try
                {
                    // float.Parse without explicit styles accepts an exponent and group
                    // separators, so text the AsFloat getter would reject, such as '1E5', succeeds
                    // here.
                    return float.Parse(this.Text);
                }
                catch (Exception ex)
                {
                    return DBNull.Value;
                }
            }

            set
            {
                if (value == DBNull.Value || value == null)
                {
                    this.Text = string.Empty;
                    return;
                }

                try
                {
                    this.Text = Convert.ToDecimal(value.ToString()).ToString();
                }
                catch (Exception ex)
                {
                    this.Text = string.Empty;
                }
            }
        }
        /// <summary>
        /// decimal?型で数値を取得/設定します。
        /// </summary>
        [Category("表示")]
        [Description("decimal?型で数値を取得/設定します。")]
        [DefaultValue(null)]
        public decimal? Value
        {
            get
            {
                decimal res;
                // Parses with the current culture's defaults, which allow group separators, so
                // formatted text such as '1,234.50' returns 1234.50. Empty text or a lone '-'
                // returns null. Unlike the As* getters, this one has no design-mode check.
                if (decimal.TryParse(this.Text, out res))
                {
                    return res;
                }
                return null;
            }
            set
            {
                // null clears the box, which makes Value read back as null.
                if (!value.HasValue)
                {
                    this.Text = string.Empty;
                    return;
                }
                // The decimal's own string form, such as '1.50' for 1.50m, is passed to the Text
                // setter, which applies DecimalDigits and Format when the box is unfocused.
                this.Text = value.ToString();
            }
        }
        #endregion

        /// <summary>
        /// テキストボックスに表示されているテキストを取得/設定する
        /// </summary>
        public override string Text
        {
            get
            {
                // When the box is unfocused, RangeCheck is on and the current text lies outside
                // Range, the snapshot from OnEnter is written back before base.Text is returned,
                // so reading Text can itself change the displayed value.
                string valueText = base.Text;

                //退避//フォーカス無し　且つ　範囲チェックが真 且つ　範囲外の値設定ならば
                if (!this.Focused &&
                    this.RangeCheck && 
                    this.RangeValueCheck(valueText) < _TrueValue)
                {
                    this.Text = this._validatingValue;
                }

                return base.Text;
            }

            set
            {
                //空白ならそのままセットする
                if (value.Equals(string.Empty) || value.Length == 0)
                {
                    // Empty text is stored as is, so the box can be blank whatever ZeroDisplay
                    // says.
                    base.Text = value;
                    return;
                }
                //フォーカス有り　且つ　値がー符号ならそのままセットする
                if (this.Focused && value == "-") 
                {
                    // A lone '-' is kept while the box is focused so that a sign can exist before
                    // any digits; when unfocused it fails the parse below and the assignment is
                    // ignored.
                    base.Text = value;
                    return; 
                }

                decimal dValue = 0;
                // Text that decimal.TryParse rejects, such as 'abc' or '1.2.3', is ignored and the
                // previous text stays in place.
                if (!decimal.TryParse(value, out dValue))
                {//数値変換できない場合
                    return;
                }
                if (!this.Focused)
                {//テキストボックスにフォーカスがない場合は小数点以下の桁数を端数処理する
                    // When unfocused, the value is converted to double and cut to DecimalDigits
                    // using DecimalFraction. For example, with 2 digits and Floor, '3.14159'
                    // becomes 3.14.
                    double d = Convert.ToDouble(value);
                    //小数点以下の桁数は強制変更にて変更する
                    double dToDigits = this.ToDigits(d, this._decimalDigits, this.DecimalFraction);

                    // With ZeroDisplay off, a value that rounds to zero blanks the box; for
                    // example, '0.004' with 2 digits and Floor becomes 0 and the text is emptied.
                    if (!this._zeroDisplay && dToDigits == 0)//ゼロ表示しない
                    {
                        base.Text = string.Empty;
                        return;
                    }
                    //整数が指定桁数以上の場合は表示する
                    if (dToDigits.ToString().Contains("-"))
                    {
                        // The integer length is the position of '.' in the rounded double's
                        // string, one more when a minus sign leads. When that exceeds
                        // IntegralCount, the first digit is removed and the result is assigned
                        // through Text; with a limit of 3, 1234.5 gives '234.5'.
                        if (dToDigits.ToString().IndexOf(".") > this._integralCount + 1)
                        {
                            this.Text = dToDigits.ToString().Remove(1, 1);
                        }
                    }
                    else
                    {
                        if (dToDigits.ToString().IndexOf(".") > this._integralCount)
                        {
                            this.Text = dToDigits.ToString().Remove(0, 1);
                        }
                    }

                    // Formats the rounded double rather than the incoming string; for example,
                    // '1234.567' with Floor, 2 digits and Format '#,##0.00' displays '1,234.56'.
                    base.Text = this.CommaFormat(dToDigits.ToString(), this.Format, this._delimiter.ToString(), this._delimits);
                }
                else
                {//フォーカス時はそのまま表示
                    // While focused, the text is stored unformatted so that nothing is reshaped
                    // under the caret during typing.
                    base.Text = value;
                }
            }
        }
       
        /// <summary>
        /// マイナス表示可否
        /// </summary>
        [Description("-符号の入力/表示を許可する")]
        [Category("数値表示制御")]
        [DefaultValue(true)]
        public bool MinusDisplay
        {
            get
            {
                return this._minusDisp;
            }

            set
            {
                this._minusDisp = value;

                // Turning the flag off removes the first '-' from the current text, and the result
                // passes through the Text setter; for example, '-1,234' becomes '1,234'.
                if (!this._minusDisp && this.Text.Contains("-"))
                {//マイナス表示を許可しない場合
                    this.Text = this.Text.Remove(this.Text.IndexOf("-"), 1);
                }
            }
        }

        /// <summary>
        /// ０表示可否
        /// </summary>
        [Description("値が0の時、Text表示する")]
        [Category("数値表示制御")]
        [DefaultValue(true)]
        public bool ZeroDisplay
        {
            get
            {
                return this._zeroDisplay;
            }

            set
            {
                this._zeroDisplay = value;

                // Turning the flag on fills an empty box with zero at the current decimal count,
                // so DecimalDigits 2 gives '0.00'. Turning it off clears text whose Value is zero
                // and leaves other text alone.
                if (this._zeroDisplay)
                {
                    if (this.Text.Length == 0)
                    {//0も入力してないときは設定された桁数だけ０をセットする
                        if (this._decimalDigits == 0)
                        {
                            this.Text = "0";
                        }
                        else
                        {
                            this.Text = "0." + new string('0', this._decimalDigits);
                        }
                    }
                }
                else
                {
                    if (this.Text.Length > 0)
                    {//ゼロ表示なし　且つ　値がゼロ表示時は空白をセットする
                        decimal? dValue = this.Value;
                        if (dValue == 0 && dValue != null)
                        {
                            this.Text = string.Empty;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 整数桁数
        /// </summary>
        [Category("数値表示制御")]
        [Description("整数桁数")]
        [DefaultValue((byte)13)]
        public byte IntegralCount
        {
            get
            {
                return this._integralCount;
            }

            set
            {
                // Zero is rejected with FormatException; a byte cannot be negative, so 0 is the
                // only value this test can stop.
                if (value <= 0)
                {
                    throw new FormatException("0以下は指定出来ません");
                }

                this._integralCount = value;
                // An empty pattern makes CommaFormat fall back to '#,##0' plus DecimalDigits
                // zeros, and the result then passes through the Text setter, which formats it
                // again with the Format getter's pattern.
                this.Text = this.CommaFormat(this.Text, "", this._delimiter.ToString(), this._delimits);
            }
        }

        /// <summary>
        /// 小数桁数
        /// </summary>
        [Description("小数桁数")]
        [Category("数値表示制御")]
        [DefaultValue((byte)0)]
        public byte DecimalDigits
        {
            get
            {
                return this._decimalDigits;
            }

            set
            {
                if (value < 0)
                {
                    throw new FormatException("0以上を指定して下さい。");
                }

                // Stores the new count, then reformats the current text with the rebuilt pattern.
                // Raising it from 0 to 2 turns '1,234' into '1,234.00'. Lowering it rounds through
                // decimal formatting, so '1,234.56' with 0 digits becomes '1,235'.
                this._decimalDigits = value;
                if (this.Format != null && this.Format.Length > 0)
                {
                    this.Text = this.CommaFormat(this.Text, this.Format, this._delimiter.ToString(), this._delimits);
                }
                else
                {
                    this.Text = this.CommaFormat(this.Text, "", this._delimiter.ToString(), this._delimits);
                }
            }
        }

        /// <summary>
        /// カンマ表示可否
        /// </summary>
        [Description("TRUE:３桁毎に区切り文字を付加する")]
        [Category("数値表示制御")]
        [DefaultValue(true)]
        public bool Delimits
        {
            get
            {
                return this._delimits;
            }

            set
            {
                // Stores the flag, then reformats; with the flag off, CommaFormat removes the
                // delimiter from the pattern, so '1,234' becomes '1234'.
                this._delimits = value;
                if (this._delimiter.ToString().Length == 0)
                {//未設定の場合は標準値をセットする
                    this._delimiter = ',';
                }
                if (this.Format.Length > 0)
                {//フォーマット指定済み
                    this.Text = this.CommaFormat(this.Text, this.Format, this._delimiter.ToString(), this._delimits);
                }
                else
                {
                    this.Text = this.CommaFormat(this.Text, "#" + this._delimiter.ToString() + "##0" + (this._decimalDigits > 0 ? "." + new string('0', this._decimalDigits) : ""), this._delimiter.ToString(), this._delimits);
                }
            }
        }

        /// <summary>
        /// このコントロールに指定小数点以上の数値をセットした場合の端数処理
        /// <para>このプロパティで指定した端数処理が実行されるのはForcusEventでの整形が実行された際、値取得が行われた際にのみ
        /// 処理が実行される。尚、指定を行わなかった場合は切捨てで処理される。</para>
        /// </summary>
        [Description("このコントロールに指定小数点以上の数値をセットした場合の端数処理")]
        [Category("数値表示制御")]
        [DefaultValue(NorlanexDecimalFraction.Floor)]
        public NorlanexDecimalFraction DecimalFraction
        {
            get
            {
                return this._decimalFraction;
            }

            set
            {
                this._decimalFraction = value;
            }
        }

        /// <summary>
        /// 入力可能範囲の設定
        /// </summary>
        [Description("入力可能範囲の設定")]
        [Category("数値表示制御")]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexNumRange Range
        {
            get
            {
                return this._range;
            }

            set
            {
                // Assigning null turns range testing into a pass-through, because RangeValueCheck
                // treats a null range as in range.
                this._range = value;
            }
        }

        /// <summary>
        /// 入力可能範囲の検査
        /// </summary>
        [Description("入力可能範囲を検査する")]
        [Category("数値表示制御")]
        [DefaultValue(false)]
        public bool RangeCheck
        {
            get
            {
                return this._isRange;
            }

            set
            {
                // Only gates the tests. Switching it on does not re-check the current text; the
                // Text getter, IsNull and OnValidating do that when they next run.
                this._isRange = value;
            }
        }

        /// <summary>
        /// コントロールにTextプロパティが設定されていない場合はTrueを返す
        /// </summary>
        [Browsable(false)]
        public new bool IsNull
        {
            get
            {
                //入力可能範囲の設定がされている場合
                if (this.RangeCheck)
                {
                        // Reading this property has a side effect: when RangeCheck is on and the
                        // current text lies outside Range, the box is cleared and true is
                        // returned. Otherwise the base class decides.
                        string valueText = this.Text;
                        //入力範囲以外なら
                        if (this.RangeValueCheck(valueText) < _TrueValue)
                        {
                            // Clear empties the text, which raises TextChanged with empty text and
                            // resets _valueText when the box is unfocused.
                            this.Clear();//値クリアー
                            return true;
                        }
                }
                 return base.IsNull;
            }
        }

        #region DefaultValueの取得
        /// <summary>
        /// 現在設定されている値をbye型でかえす。不正な文字列の場合は初期値に指定されたbyte型の値が返る
        /// </summary>
        /// <param name="defaultValue">初期値に指定したいbye型の値</param>
        /// <returns>現在設定されているbye型の値又は、初期値で指定したbye型の値</returns>
        public byte GetDefaultByteValue(byte defaultValue)
        {//値取得
            byte value = 0;
            // byte.TryParse without styles uses NumberStyles.Integer, so text the As* getters
            // accept, such as '12.0', returns defaultValue here.
            if (byte.TryParse(this.Text, out value))
            {
                return value;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 現在設定されている値をshort型でかえす。不正な文字列の場合は初期値に指定されたshort型の値が返る
        /// </summary>
        /// <param name="defaultValue">初期値に指定したいshotr型の値</param>
        /// <returns>現在設定されているshort型の値又は、初期値で指定したshort型の値</returns>
        public short GetDefaultShortValue(short defaultValue)
        {//値取得
            short value = 0;
            // NumberStyles.Number accepts group separators and a decimal point, so '1,234' returns
            // 1234, while '1.5' or a value beyond the short range returns defaultValue.
            if (short.TryParse(this.Text, System.Globalization.NumberStyles.Number, null, out value))
            {
                return value;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 現在設定されている値をint型で返す。不正な文字列の場合は初期値に指定されたint型の値が返る
        /// </summary>
        /// <param name="defaultValue">初期値に指定したいint型の値</param>
        /// <returns>現在設定されているint型の値、又は初期値で指定したint型の値</returns>
        public int GetDefaultIntValue(int defaultValue)
        {
            int value = 0;

            // Same rules as GetDefaultShortValue over the int range.
            if (int.TryParse(this.Text, System.Globalization.NumberStyles.Number, null, out value))
            {
                return value;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        ///  現在設定されている値をlong型で返す。不正な文字列の場合は初期値に指定されたlong型の値が返る
        /// </summary>
        /// <param name="defaultValue">初期値に指定したいlong型の値</param>
        /// <returns>現在設定されているlong型の値、又は初期値で指定したint型の値</returns>
        public long GetDefaultLongValue(long defaultValue)
        {
            long value = 0;

            // Same rules as GetDefaultShortValue over the long range.
            if (long.TryParse(this.Text, System.Globalization.NumberStyles.Number, null, out value))
            {
                return value;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        ///  現在設定されている値をInt64型で返す。不正な文字列の場合は初期値に指定されたInt64型の値が返る
        /// </summary>
        /// <param name="defaultValue">初期値に指定したいInt64型の値</param>
        /// <returns>現在設定されているInt64型の値、又は初期値で指定したint型の値</returns>
        public long GetDefaultInt64Value(long defaultValue)
        {
            long value = 0;

            // Identical to GetDefaultLongValue, because long is the C# alias of Int64.
            if (long.TryParse(this.Text, System.Globalization.NumberStyles.Number, null, out value))
            {
                return value;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 現在設定されている値をdouble型で返す。不正な文字列の場合は初期値に指定されたdouble型の値が返る
        /// </summary>
        /// <param name="defaultValue">初期値に指定したいdouble型の値</param>
        /// <returns>現在設定されているdouble型の値、又は初期値で指定したdouble型の値</returns>
        public double GetDefaultDoubleValue(double defaultValue)
        {
            double value = 0;

            // double.TryParse without styles allows an exponent and group separators, so '1E3'
            // returns 1000.
            if (double.TryParse(this.Text, out value))
            {
                return value;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 現在設定されている値をdecimal型で返す。不正な文字列の場合は初期値に指定されたdecimal型の値が返る
        /// </summary>
        /// <param name="defaultValue">初期値に指定したいdecimal型の値</param>
        /// <returns>現在設定されているdecimal型の値、又は初期値で指定したdecimal型の値</returns>
        public decimal GetDefaultDecimalValue(decimal defaultValue)
        {
            decimal value = 0;

            // decimal.TryParse without styles uses NumberStyles.Number, so '1,234.50' returns
            // 1234.50 and exponent text returns defaultValue.
            if (decimal.TryParse(this.Text, out value))
            {
                return value;
            }
            else
            {
                return defaultValue;
            }
        }
        #endregion

        /// <summary>
        /// オーバーライド
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);// 基本クラスのプロシージャを実行する。
        }

        /// <summary>
        /// 貼り付け処理中に発生するイベント
        /// </summary>
        protected override void OnPaste(EventArgs e)
        {
            // The filtered text is put on the clipboard while base.OnPaste runs, and the original
            // clipboard text is put back afterwards, so the user's clipboard ends as it began.
            string strClilText = Clipboard.GetText(TextDataFormat.Text);//取込み対象のデータを取得
            string strOriginal = strClilText;//極力抽出前のデータを保存する

            strClilText = this.FilteringText(strClilText);//データ抽出
            // If nothing numeric survives filtering, or the combined text would exceed Max,
            // FilteringText returns empty, the paste is dropped and base.OnPaste is never called.
            if (string.IsNullOrEmpty(strClilText))
            {
                return;
            }

            Clipboard.SetText(strClilText);//データ書き換え
            base.OnPaste(e);

            Clipboard.SetText(strOriginal);// 原状復帰
        }

        /// <summary>
        /// オーバーライド
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            //フォーカスありならそのまま
            if (this.Focused)
            {
                // While focused, changes pass straight through, so partial input such as '-' or
                // '12.' is not validated in the middle of typing.
                base.OnTextChanged(e);
                return;
            }

            string strValueText = string.Empty;
            // The delimiter is removed first so that digit counts and parses see plain text; for
            // example, '1,234.50' becomes '1234.50'.
            strValueText = this.Text.Replace(this._delimiter.ToString(),string.Empty);//区切り文字削除
            if (strValueText.Length > 0)
            {
                // Convert.ToInt32 of a bool gives 1 when a minus sign is present and 0 otherwise.
                int count = Convert.ToInt32(strValueText.Contains("-"));
                // Integer digits are the length minus the sign minus the point and DecimalDigits
                // decimals. Example: IntegralCount 3, DecimalDigits 2, '-1234.50' gives 8 - 1 - 3
                // = 4, which is more than 3, so RangeInputError fires and the text reverts.
                if (this._integralCount < strValueText.Length - count - (this._decimalDigits > 0 ? this._decimalDigits + 1 : 0))
                {//指定桁数以上の時、変更前の値に戻す
                    InputErrorEventArgs message = new InputErrorEventArgs();
                    message.Message = "入力制限桁数を超える値が入力されました。";
                    this.OnRangeInputError(message);
                    message = null;

                    // Writing the previous value back through Text raises this method again with
                    // that value, and this call returns without calling base.
                    this.Text = this._valueText;
                    return;
                }

                // TextValueCheck returns -1 for text that double.Parse cannot read.
                if (this.TextValueCheck(strValueText) < _TrueValue)
                {//最大値を超えるなら
                    InputErrorEventArgs message = new InputErrorEventArgs();
                    message.Message = "最大最小値を超える値が入力されました。";
                    this.OnRangeInputError(message);
                    message = null;
                    this.Text = this._valueText;
                    return;
                }

                // RangeValueCheck returns 1 when RangeCheck is off, so this rollback applies only
                // with RangeCheck on; here a value below Min is rejected as well as one above Max.
                if (this.RangeValueCheck(strValueText) < _TrueValue)
                {//入力可能範囲外なら
                    InputErrorEventArgs message = new InputErrorEventArgs();
                    message.Message = "入力範囲外の値が入力されました。";
                    this.OnRangeInputError(message);
                    message = null;
                    this.Text = this._valueText;
                    return;
                }
            }

            // Reached only when the text is empty or has passed every test above, so _valueText
            // holds the last accepted text, empty included.
            this._valueText = strValueText;//設定した値を退避しておく、入力時の値チェック戻しに利用する

            if (this._decimalDigits > 0)
            {
                if (this._valueText.IndexOf(".") >= 0)
                {//小数点桁数の端数処理

                    // Counts characters beyond the allowed decimals: '1.2345' with 2 digits has 6
                    // - (1 + 2 + 1) = 2 extra. The value is then rounded per DecimalFraction and
                    // written back through Text, which raises this method again; this call returns
                    // without base, so handlers see only the rounded text.
                    if (this._valueText.Length - (this._valueText.IndexOf(".") + this._decimalDigits + 1) > 0)
                    {//設定した小数点桁数以上の桁数の場合

                        switch (this._decimalFraction)
                        {
                            case NorlanexDecimalFraction.Floor://切捨て
                                this.Text = this.ToDigits(double.Parse(this._valueText,System.Globalization.NumberStyles.Number), this._decimalDigits, NorlanexDecimalFraction.Floor).ToString();
                                break;
                            case NorlanexDecimalFraction.Round://四捨五入
                                this.Text = this.ToDigits(double.Parse(this._valueText, System.Globalization.NumberStyles.Number), this._decimalDigits, NorlanexDecimalFraction.Round).ToString();
                                break;
                            case NorlanexDecimalFraction.Ceiling://切上げ
                                this.Text = this.ToDigits(double.Parse(this._valueText, System.Globalization.NumberStyles.Number), this._decimalDigits, NorlanexDecimalFraction.Ceiling).ToString();
                                break;
                            default:
                                break;
                        }
                        return;
                    }
                }
            }

            base.OnTextChanged(e);
        }

        /// <summary>
        /// 指定したキーが押された場合の処理
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Left at the start of the text, Right at the end, or either with everything selected,
            // moves focus through NorlanexControlClass.ChangeFocusFid when FocusControlType is
            // Fid. With Shift held, these keys keep their normal selection behavior.
            if (!e.Shift)
            {
                if (e.KeyCode == Keys.Left)
                {//左方検索押下時
                    if (((this.SelectionLength == 0) && (this.SelectionStart == 0)) || (this.SelectionLength == Text.Length))
                    {
                        if (FocusControlType == NorlanexFocusControlType.Fid)
                        {
                            NorlanexControlClass.ChangeFocusFid(this, e.KeyCode);
                        }
                    }
                }
                else if (e.KeyCode == Keys.Right)
                {//右方検索押下時
                    if ((this.SelectionLength == 0) && (this.SelectionStart == Text.Length) || (this.SelectionLength == Text.Length))
                    {
                        if (FocusControlType == NorlanexFocusControlType.Fid)
                        {
                            NorlanexControlClass.ChangeFocusFid(this, e.KeyCode);
                        }
                    }
                }
            }

            // The base handler runs first; the Delete and keypad-minus edits below read Text after
            // it.
            base.OnKeyDown(e);

            string strTargetText = this.Text;//処理前の文字列を退避しておく
            int strSelLength = this.SelectionLength;
            if (strSelLength == 0)
            {
                // With no selection, one character is treated as selected, so Delete removes the
                // character after the caret.
                strSelLength = 1;
            }

            if (e.KeyCode == Keys.Delete)
            {
                // Delete is marked handled and carried out here by rewriting Text, so the TextBox
                // does not delete a second time.
                e.Handled = true;

                if (this.ReadOnly)
                {//書込み不可 処理を終了する
                    return;
                }

                int selindex = this.SelectionStart;//退避リストにC選択カーソル位置

                if (this.SelectionLength == strTargetText.Length)
                {//選択領域が100％
                    this.Text = string.Empty;
                    return;
                }

                // With the caret at the end there is nothing after it, so the text is left
                // unchanged.
                if (selindex < strTargetText.Length)
                {
                    // When the caret sits on the decimal point, a trailing point is removed on its
                    // own, so '12.' becomes '12'. With no selection, the digit after the point is
                    // removed and the caret moves past the point instead, so '12.34' with the
                    // caret before '.' becomes '12.4'.
                    if (strTargetText.Substring(selindex, 1).Equals("."))
                    {//選択文字が小数点の場合
                        if (strTargetText.Length > strTargetText.IndexOf('.'))
                        {
                            if (strTargetText.Length - strTargetText.IndexOf('.') == 1)
                            {//最後の文字が小数点の場合
                                this.Text = strTargetText.Remove(selindex, 1);
                                this.SelectionStart = selindex;
                            }
                            else if (strSelLength == 1)
                            {
                                this.Text = strTargetText.Remove(selindex + 1, 1);
                                this.SelectionStart = selindex + 1;
                            }
                            else
                            {
                                // With a selection that starts at the point, the selection itself
                                // is removed.
                                this.Text = strTargetText.Remove(selindex, strSelLength);
                                this.SelectionStart = selindex;
                            }
                        }
                    }
                    else
                    {
                        // Removes the selection, or the single character after the caret.
                        this.Text = strTargetText.Remove(selindex, strSelLength);
                        this.SelectionStart = selindex;
                    }

                    // A point left on its own, with or without a sign, is cleared.
                    if (this.Text == "." || this.Text == "-.")
                    {
                        this.Text = string.Empty;
                    }
                }
            }
            else if (e.KeyCode == Keys.Subtract && this._minusDisp)
            {
                // Keys.Subtract is the numeric keypad minus, and it toggles the sign. With all
                // text selected, the box is emptied first, so the result is a lone '-', which the
                // Text setter keeps while focused.
                if (this.SelectionLength == strTargetText.Length)
                {//テキストすべてが選択領域の場合
                    if (this.ReadOnly)
                    {
                        //読取終了
                        return;
                    }
                    this.Text = string.Empty;
                    strTargetText = string.Empty;
                }
                e.Handled = true;

                if (this.ReadOnly)
                {//書込み不可 処理を終了する
                    return;
                }

                if (strTargetText.Length >= 0)
                {
                    if (strTargetText.Contains("-"))
                    {
                        // An existing sign is removed from wherever it is in the text.
                        this.Text = strTargetText.Remove(strTargetText.IndexOf('-'),1);
                    }
                    else
                    {
                        if (this.RangeCheck)
                        {
                            // Adding a sign is refused only when the negated value exceeds Max
                            // (-1). A value below Min (-2) is still accepted here, and
                            // OnValidating replaces it later when RangeCheck is on.
                            if (this.RangeValueCheck(strTargetText.Insert(0,"-")) == -1)
                            {
                                return;
                            }
                        }
                        // The sign always goes in front of the digits.
                        this.Text = strTargetText.Insert(0, "-");
                    }
                }
                // The caret moves to the end after a sign change.
                this.SelectionStart = this.Text.Length;
            }
        }

        /// <summary>
        /// キーボードから接頭辞文字を受け取ったときに呼びす出される
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // The character produced by a Ctrl shortcut flagged in ProcessCmdKey, such as the one
            // from Ctrl+A or Ctrl+V, is let through unfiltered once.
            if (this._processingCmdKey)
            {
                this._processingCmdKey = false;
                return;
            }

            // Tab and Enter are not filtered or marked handled here.
            if (e.KeyChar == '\t')
            {// タブキーの場合
                return;
            }
            if (e.KeyChar == '\r')
            {// エンターキーの場合
                return;
            }

            // Keys are matched against the current culture's decimal, group and negative signs,
            // while the text below is searched for the literal '.' and '-' characters.
            System.Globalization.NumberFormatInfo info = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            string decimalSep = info.NumberDecimalSeparator;
            string thousandSep = info.NumberGroupSeparator;
            string negativeSep = info.NegativeSign;

            string valueStr = e.KeyChar.ToString();
            //カーソル位置取得
            int selindex = this.SelectionStart;
            //テキスト取得
            string strTargetText = this.Text;

            // Character 8 is Backspace. Digits, separators and Backspace on a read-only box return
            // early without being marked handled.
            if (char.IsDigit(e.KeyChar) || valueStr.Equals(decimalSep) || valueStr.Equals(thousandSep) || valueStr.Equals(negativeSep) || e.KeyChar == 8)
            {
                //数字 | . | , | - | BackSpace | Delete
                if (this.ReadOnly)
                {
                    return;
                }
                if (valueStr.Equals(thousandSep))
                {
                    // A typed group separator is always swallowed; formatting adds delimiters only
                    // when the box is unfocused.
                    e.Handled = true;//,は無視
                }
                else if (valueStr.Equals(negativeSep))
                {
                    // A typed minus character is always swallowed, so from the keyboard the sign
                    // is changed only with the keypad minus in OnKeyDown.
                    e.Handled = true;//-は無視
                }
                else
                {//Text文字列全選択時の処理
                    // With everything selected, a digit, point or Backspace first empties the box,
                    // so the limits below are judged against empty text.
                    if (this.SelectionLength == strTargetText.Length)
                    {
                        this.Text = string.Empty;
                        strTargetText = string.Empty;
                    }
                }
            }

            if (char.IsDigit(e.KeyChar))
            {//数値が入力された
                //#############
                //-符号が最初に在ってカーソル位置が０の時は処理を終了とする
                if (strTargetText.IndexOf('-') == 0)
                {
                    // A digit may not be typed in front of a leading minus.
                    if (selindex == 0)
                    {
                        e.Handled = true;
                        return;
                    }
                }

                string nostrTargetText = strTargetText.Replace("-", "");
                // Blocks extra leading zeros. When the number begins with '0', a '0' typed at
                // offset 0 or 1 after the sign is swallowed; for example, '0' with the caret at
                // its end stays '0', and '-0' rejects another '0'.
                if (nostrTargetText.IndexOf('0') == 0)
                {//限定された文字設定を行う
                    if (e.KeyChar == '0')
                    {
                        if (selindex - (strTargetText.Length - nostrTargetText.Length) == 1 ||
                            selindex - (strTargetText.Length - nostrTargetText.Length) == 0)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }

                //##############

                if (strTargetText.IndexOf('.') >= 0)
                {//小数点表示がある
                    if (this.SelectionLength == 0)
                    {//テキスト選択がない場合

                        // intSep is the point's index; negativeCount is 1 when a minus is present.
                        int intSep = strTargetText.IndexOf('.');
                        int negativeCount = Convert.ToInt32(strTargetText.Contains("-"));

                        // Caret at or before the point: when the integer part already has
                        // IntegralCount digits, the digit is swallowed. With a limit of 3, '123.4'
                        // rejects a digit typed before the point.
                        if (this.SelectionStart <= intSep)
                        {//カーソル位置が小数点より前なら
                            //整数桁数超えなら無視する
                            if (intSep == (this._integralCount + negativeCount))
                            {
                                e.Handled = true;
                                return;
                            }
                        }
                        else if (this.SelectionStart > intSep)
                        {//カーソル位置が小数点より後なら
                            // Caret after the point: Length - intSep counts the point plus the
                            // decimals. With DecimalDigits 2, '12.3' gives 2 and accepts the
                            // digit, while '12.34' gives 3 and rejects it.
                            if (strTargetText.Length - intSep > this._decimalDigits)
                            {//小数点以下桁数超えなら無視する
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                    else
                    {//テキスト選択がある場合
                        // A selection containing the point would be replaced by the digit, joining
                        // both parts. The digit is refused when the integer part (the point's
                        // index minus the sign) is already at the limit, and the selection is
                        // collapsed.
                        if (this.SelectedText.Contains("."))
                        {//テキスト選択に小数点を含むか

                            int negativeCount = 0;
                            if (strTargetText.Contains("-"))
                            {//-符号の有無
                                negativeCount = 1;
                            }

                            if (this._integralCount <= strTargetText.Length - (strTargetText.Length - strTargetText.IndexOf('.')) - negativeCount)
                            {//整数桁数超えなら無視する

                                e.Handled = true;
                                this.SelectionLength = 0;

                                return;
                            }
                        }
                    }
                }
                else
                {//小数点入力がない場合
                    //整数桁数超えなら無視する
                    int negativeCount = 0;
                    if (strTargetText.Contains("-"))
                    {//-符号の有無
                        negativeCount = 1;
                    }
                    // Without a point, the length minus the sign is the digit count. At the limit
                    // the digit is refused and the caret moves to the end, even when part of the
                    // text is selected.
                    if (this._integralCount <= strTargetText.Length - negativeCount)
                    {//整数桁数超えなら無視する

                        e.Handled = true;
                        this.SelectionStart = strTargetText.Length;

                        return;
                    }
                }

                if (this.RangeCheck)
                {
                    // The prospective text is the digit inserted at the caret. Only exceeding Max
                    // (-1) blocks it, because blocking on Min would stop '1' being typed on the
                    // way to 15 when Min is 10.
                    if (this.RangeValueCheck(strTargetText.Insert(this.SelectionStart, e.KeyChar.ToString())) == -1)
                    {//入力不可の数値なら
                        e.Handled = true;
                        return;
                    }
                }
            }
            else
            {//数値以外が入力された
                if (valueStr.Equals(decimalSep) || valueStr.Equals(thousandSep) || valueStr.Equals(negativeSep))
                {//<.>,<,>,<->が入力された
                    if (valueStr.Equals(decimalSep))
                    {//小数点が入力された
                        // A point is refused when the text already has one or when DecimalDigits
                        // is 0.
                        if (strTargetText.Contains(".") || this._decimalDigits == 0)
                        {//小数点表示があるか小数点桁数が０なら
                            e.Handled = true;//配列入力を無視する
                        }
                    }
                    if (valueStr.Equals(negativeSep))
                    {//-符号が入力された
                        e.Handled = true;//配列入力を無視する
                    }
                    if (valueStr.Equals(thousandSep))
                    {//,符号が入力された
                        e.Handled = true;//配列入力を無視する
                    }

                    // Collapsing the selection makes an accepted point go in at the caret instead
                    // of replacing the selected characters.
                    this.SelectionLength = 0;
                    return;
                }
                else if (e.KeyChar == 8)
                {//BackSpaceキー

                    if (this.ReadOnly)
                    {//書込み不可 処理を終了する
                        return;
                    }

                    // With everything selected, Backspace empties the box and is marked handled.
                    if (this.SelectionLength == Text.Length)
                    {//全選択時はそのままバックスペース押下
                        this.Text = "";
                        e.Handled = true;
                        return;
                    }

                    //右側のlengthを退避しておく
                    int rightTextLength = this.Text.Length - this.SelectionStart;

                    if (selindex > 0)
                    {
                        //小数桁数判定========
                        if (selindex < strTargetText.IndexOf('.') || strTargetText.IndexOf('.') == -1)
                        {
                            return;
                        }

                        // With the caret at the end and the point two places back, as in '12.3',
                        // the default removes the last decimal.
                        if (rightTextLength == 0 && selindex > 1 && strTargetText.Substring(selindex - 2, 1).Equals("."))
                        {
                            return;
                        }

                        // With the caret just after the point and digits to its right, the digit
                        // before the point is removed instead of the point, so '12.|34' becomes
                        // '1.34' with the caret after '1'. When the point is the first character,
                        // as in '.|34', the point itself goes and '34' remains.
                        if (rightTextLength > 0 && strTargetText.Substring(selindex - 1, 1).Equals("."))
                        {//直前は小数点の場合
                            if (this.SelectionLength == 0)
                            {//選択文字がない場合
                                if (strTargetText.IndexOf('.') > 0 && selindex > 1)
                                {
                                    this.Text = strTargetText.Remove(selindex - 2, 1);
                                    this.SelectionStart = selindex - 2;
                                }
                                else
                                {
                                    this.Text = strTargetText.Remove(selindex - 1, 1);
                                    this.SelectionStart = selindex - 1;
                                }
                                e.Handled = true;
                            }
                            // With a selection present, the key is not marked handled, so the
                            // default deletes the selection.
                            return;
                        }
                        //====================

                        if (this.SelectedText.Contains("."))
                        {//テキスト選択に小数点を含むか

                            int negativeCount = 0;
                            if (strTargetText.Contains("-"))
                            {//-符号の有無
                                negativeCount = 1;
                            }

                            // Same integer-limit test as for a digit typed over a selection
                            // containing the point: removing the point would join the parts beyond
                            // IntegralCount.
                            if (this._integralCount <= strTargetText.Length - (strTargetText.Length - strTargetText.IndexOf('.')) - negativeCount)
                            {//整数桁数超えなら無視する

                                e.Handled = true;
                                this.SelectionLength = 0;

                                return;
                            }
                        }
                        //デフォルトのまま
                        return;
                    }
                }
                else
                {
                    // Any other character, such as a letter, is swallowed.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// ctr + c ctr + x ctr + za等のキー入力処理を抑制する
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Each of Ctrl+V, C, X, A and Z sets the flag so that the character it produces skips
            // the OnKeyPress filter; base processing always runs, so the shortcuts themselves
            // still work.
            if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.V)
            {
                this._processingCmdKey = true;
            }
            else if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.C)
            {
                this._processingCmdKey = true;
            }
            else if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.X)
            {
                this._processingCmdKey = true;
            }
            else if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.A)
            {
                this._processingCmdKey = true;
            }
            else if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.Z)
            {
                this._processingCmdKey = true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// OnEnterオーバーライド
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            //フォーカス時に値を退避する、入力可能範囲チェックは別途実施の為 フォーカスでの入力可能範囲チェックは不要
            this._processingCmdKey = false;
            // Enter fires before GotFocus, so the snapshot holds the formatted text with
            // delimiters; restoring it later sends it through the Text setter, which parses the
            // separators.
            this._validatingValue = this.Text;
            base.OnEnter(e);
        }

        /// <summary>
        /// フォーカスを得た際
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // The input method is turned off through the base property. The following line strips
            // delimiters while Focused is already true, so the Text setter stores them raw
            // ('1,234.50' becomes '1234.50'), and SelectAll lets the first keystroke replace the
            // whole value.
            base.ImeMode = ImeMode.Disable;            

            //フォーカスを取得したら、区切り文字を削除する
            this.Text = this.Text.Replace(this._delimiter.ToString(), "");

            this.SelectAll();//文字選択
        }

        /// <summary>
        /// フォーカスを失った際
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            // With ZeroDisplay off, text that does not parse or equals zero, such as '-' or
            // '0.00', is blanked. Everything else is reformatted with Format and the delimiter
            // setting by the statement that follows.
            if (!this._zeroDisplay)
            {//ゼロ表示しない
                decimal? dNum = this.Value;
                if (dNum == null || 
                    (this.Text.Length > 0 && this.Value.Value == 0))
                {//数値に変換できない または　空白文字かゼロ
                    this.Text = string.Empty;
                    return;
                }
            }
            //上記以外は再設定する
            this.Text = this.CommaFormat(this.Text, this.Format, this._delimiter.ToString(), this._delimits);
        }

        /// <summary>
        /// 検証時に入力可能範囲外の値を退避値に戻す
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            // Out-of-range text is replaced by the OnEnter snapshot before base raises Validating,
            // so handlers already see the restored value; e.Cancel is not set, so focus can still
            // move on.
            string strValueText = this.Text;

            //範囲チェックが真　且つ　範囲外の値設定
            if (this.RangeCheck && this.RangeValueCheck(strValueText) < _TrueValue)
            {
                this.Text = this._validatingValue;
            }
            base.OnValidating(e);
        }

        /// <summary>
        /// 指定の文字データにカンマ付加を行う
        /// </summary>
        /// <param name="target">文型データ</param>
        /// <param name="format">書式設定データ</param>
        /// <param name="delimiter">区切文字</param>
        /// <param name="delimShow">区切り文字表示可否</param>
        /// <returns>編集後のデータ</returns>
        private string CommaFormat(string target, string format, string delimiter, bool delimShow)
        {
            // Parses target after removing delimiter occurrences, then formats it with a custom
            // decimal pattern in the current culture. Target is returned unchanged when it is
            // empty, and an empty string is returned when parsing fails or overflows.
            string ret = string.Empty;
            decimal value = 0;

            if (format == null || format.Equals(string.Empty))
            {//書式指定 カンマ 小数点以下は小数桁数分を指定する
                // An empty pattern falls back to '#,##0' plus one zero per decimal digit, so 2
                // digits gives '#,##0.00'.
                if (this._decimalDigits > 0)
                {
                    format = "#,##0." + new string('0', this._decimalDigits);
                }
                else
                {
                    format = "#,##0";
                }
            }

            if (!delimShow)
            {//区切り文字表示なし
                // With delimiters off, the delimiter character is removed from the pattern, so
                // '#,##0.00' becomes '##0.00'.
                format = format.Replace(delimiter, "");
            }

            if (target == null || target.Equals(string.Empty) || target.Length == 0)
            {//設定データが空白なら
                return target;
            }

            if (format == null || format.Equals(string.Empty) || format.Length == 0)
            {//フォーマープロパティが空白なら
                return target;
            }

            try
            {
                // NumberStyles.Number still accepts the culture's own group separators after the
                // custom delimiter is removed. With a culture that uses ',' and '.', '1234.5'
                // formatted with '#,##0.00' gives '1,234.50'.
                value = decimal.Parse(target.Replace(delimiter, ""),System.Globalization.NumberStyles.Number);
                ret = value.ToString(format);
            }
            catch (FormatException fe)
            {

            }
            catch (OverflowException oe)
            {

            }
            // ret is still empty when either parse exception was caught.
            return ret;
        }

        /// <summary>
        /// 指定した数値文字列の検査。1:正常、-1:変換不可
        /// </summary>
        /// <param name="target">判定数値文字列</param>
        /// <returns>検査結果値</returns>
        private int TextValueCheck(string target)
        {
            // Returns 1 when double.Parse accepts the text and -1 when it throws, for example on
            // '12a'. Parse uses the current culture and allows group separators.
            int ret = 0;
            try
            {
                double.Parse(target);
            }
            catch (OverflowException oe)
            {
                ret = -1;
            }
            catch (System.Exception ex)
            {
                ret = -1;
            }
            if (ret == 0)
            {
                ret = 1; //正常値
            }
            return ret;
        }

        /// <summary>
        /// 入力可能範囲検査結果　1:正常、-1最大値超え、-2最小値以下
        /// </summary>
        /// <param name="target">判定文字列</param>
        /// <returns>検査結果値</returns>
        private int RangeValueCheck(string target)
        {
            // Returns 1 for empty text, when RangeCheck is off or Range is null, and when Min <=
            // value <= Max. It returns -1 above Max, -2 below Min, and 0 when parsing throws. With
            // Min 0 and Max 100, '150' gives -1, '-5' gives -2 and 'abc' gives 0.
            int ret = 0;

            if (target.Length == 0)
            {
                return 1; //正常値
            }
            if (this._isRange && this._range != null)
            {
                try
                {
                    // A lone minus is accepted only when Min is negative, so a negative number can
                    // be started.
                    if (target.Equals("-"))
                    {
                        if (this._range.Min < 0)
                        {//指定した最小値よりｰの値なら
                            return 1;
                        }
                        else
                        {
                            return -2;
                        }
                   }
                    // Compared as double, so the bounds are converted to double.
                    if (double.Parse(target) + 0 <= this._range.Max)
                    {//最大値チェック
                        if (double.Parse(target) + 0 >= this._range.Min)
                        {//最小値チェック
                            ret = 1; //正常値
                        }
                        else
                        {
                            ret = -2;
                        }
                    }
                    else
                    {
                        ret = -1;
                    }
                }
                catch (FormatException f)
                {

                }
                catch (Exception ex)
                {

                }
            }
            else
            {
                ret = 1; //正常値
            }
            return ret;
        }

        /// <summary>
        /// 数値を四捨五入する
        /// </summary>
        private double ToRound(double dValue,byte eDigits)
        {
            // Cuts the value to eDigits decimals through ToDigits, then rounds half away from zero
            // to a whole number: 2.567 with 2 digits becomes 2.56 and then 3, and -2.5 with 0
            // digits becomes -3.
            dValue = this.ToDigits(dValue, eDigits, NorlanexDecimalFraction.Floor);
            if (dValue > 0)
            {
                return Math.Floor(dValue + 0.5);
            }
            else
            {
                return Math.Ceiling(dValue - 0.5);
            }
        }

        /// <summary>
        /// 数値を切り捨てる
        /// </summary>
        private double ToFloor(double dValue, byte eDigits)
        {
            // Cuts the value to eDigits decimals, then drops the fraction toward zero: 2.56 gives
            // 2 and -2.56 gives -2.
            dValue = this.ToDigits(dValue, eDigits, NorlanexDecimalFraction.Floor);
            if (dValue > 0)
            {
                return Math.Floor(dValue);
            }
            else
            {
                return Math.Ceiling(dValue);
            }
        }

        /// <summary>
        /// 数値を切り上げ
        /// </summary>
        private double ToCeiling(double dValue, byte eDigits)
        {
            // Cuts the value to eDigits decimals, then moves away from zero to the next whole
            // number: 2.56 gives 3 and -2.56 gives -3.
            dValue = this.ToDigits(dValue, eDigits, NorlanexDecimalFraction.Floor);
            if (dValue > 0)
            {
                return Math.Ceiling(dValue);
            }
            else
            {
                return Math.Floor(dValue);
            }
        }

        /// <summary>
        /// 小数点指定桁で端数処理を行う
        /// </summary>
        private double ToDigits(double dValue, byte eDigits, NorlanexDecimalFraction eAdf)
        {
            //小数点0桁なら自分自身を返す
            if (eDigits == 0)
            {
                // With zero digits the input is returned as it is, so a value such as 1.7 is not
                // rounded here.
                return dValue;
            }

            double doubleToDigits = 0;
            string strValueText = "";
            // Formats with two extra decimals, which rounds at that position. With 2 digits the
            // pattern is '#0.0000', so 3.14159 becomes '3.1416'; the kept digits are then cut from
            // this string.
            string strFormat = dValue.ToString("#0." + new string('0', eDigits + 2));

            try
            {
                // The string carries eDigits + 2 decimals, so this holds whenever it contains a
                // '.'. In a culture whose decimal separator is not '.', the else branch parses the
                // extra-precision string back unchanged.
                if (strFormat.IndexOf(".") > 0 && (strFormat.Length - strFormat.IndexOf(".") - eDigits) > 1)
                {
                    strFormat += new string('0', eDigits + 1);

                    // The truncated text keeps the point and eDigits decimals, so '3.1416000'
                    // gives '3.14'. The switch only chooses an amount to add to that truncated
                    // value at the end.
                    MidpointRounding mr = MidpointRounding.AwayFromZero;

                    //指定桁数分末尾部分を削除
                    strValueText = strFormat.Remove(strFormat.IndexOf(".") + eDigits + 1);

                    switch (eAdf)
                    {//置き換えたいデータをセットする
                        case NorlanexDecimalFraction.Floor:
                            // Floor adds nothing, so the result is the truncation toward zero:
                            // -3.149 with 2 digits gives -3.14.
                            doubleToDigits = 0;
                            break;
                        case NorlanexDecimalFraction.Round:
                            // Round keeps one more digit and turns it into a value at that
                            // position. For 2.675 with 2 digits, '2.675' gives 0.005, which
                            // Math.Round to 2 places away from zero makes 0.01, so the result is
                            // 2.67 + 0.01. A digit below 5 rounds to 0 and leaves the truncation.
                            strFormat = strFormat.Remove(strFormat.IndexOf(".") + eDigits + 2);
                            if (dValue < 0)
                            {
                                doubleToDigits = double.Parse("-0." + new string('0', eDigits) + strFormat.Substring(strFormat.Length - 1, 1));
                            }
                            else
                            {
                                doubleToDigits = double.Parse("0." + new string('0', eDigits) + strFormat.Substring(strFormat.Length - 1, 1));
                            }
                            doubleToDigits = Math.Round(doubleToDigits, eDigits, mr);
                            break;
                        case NorlanexDecimalFraction.Ceiling:
                            //最終桁数値確認
                            int index = strFormat.IndexOf(".") + eDigits + 1;
                            // Ceiling checks the first dropped digit. When it is non-zero, 0.00…9
                            // rounded to eDigits adds one unit in the last kept place away from
                            // zero, so 3.141 with 2 digits gives 3.14 + 0.01 = 3.15.
                            int num = int.Parse(strFormat.Substring(index, 1));
                            if (num > 0)
                            {
                                if (dValue < 0)
                                {
                                    doubleToDigits = double.Parse("-0." + new string('0', eDigits) + "9");
                                }
                                else
                                {
                                    doubleToDigits = double.Parse("0." + new string('0', eDigits) + "9");
                                }
                                doubleToDigits = Math.Round(doubleToDigits, eDigits, mr);
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    strValueText = strFormat;
                }

                // The truncated string parses back into dValue; a failed TryParse sets it to 0.
                double.TryParse(strValueText, out dValue);
            }
            catch (Exception ex)
            {
            }

            // The sum is computed in double, so results such as 2.67 + 0.01 carry binary rounding
            // until CommaFormat formats them.
            return dValue + doubleToDigits;
        }

        /// <summary>
        /// pasteイベントで貼り付けた文字から数値のみ抽出して返す
        /// </summary>
        /// <param name="value">検査文字列</param>
        /// <returns>数値化した文字列</returns>
        private string FilteringText(string value)
        {

            //数値にできるものがあるか
            string resStr = string.Empty;

            //改行文字等が在った場合削除する
            value = value.Trim();
            // Tabs, carriage returns and line feeds are removed everywhere, not only at the ends,
            // so a number split over two lines is joined.
            if ((value.IndexOf("\t") >= 0) || (value.IndexOf("\r") >= 0) || (value.IndexOf("\n") >= 0))
            {
                value = value.Replace("\t", "").Replace("\r", "").Replace("\n", "");
            }

            if (string.IsNullOrEmpty(value))
            {
                return resStr;
            }

            //全角文字削除
            value = StrLib.RemoveMultiByteString(value);
            
            //数値文字列に変換する文字を取得
            System.Globalization.NumberFormatInfo info = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            // The separators used for filtering come from the current culture.
            string decimalSep = info.NumberDecimalSeparator;
            string negativeSep = info.NegativeSign;

            char[] chrAry = value.ToCharArray();
            for (int i = 0; i < chrAry.Length; i++)
            {
                // Keeps digits; keeps a negative sign only as the first character and only with
                // MinusDisplay on; keeps decimal separators after the first character only when
                // DecimalDigits > 0. So '-12a.5' becomes '-12.5'.
                if (char.IsDigit(chrAry[i]) || (i == 0 && this._minusDisp && chrAry[i].ToString() == negativeSep) || (i != 0 && this._decimalDigits > 0 && chrAry[i].ToString() == decimalSep))
                {
                    resStr += chrAry[i];
                }
            }

            //テキスト入力済み && 文字列に入力済み　または　文字入力時またが選択時
            if (this.Text.IndexOf(decimalSep) >= 0)
            {
                // When the box already has a decimal separator, the pasted separators are removed
                // unless the selected text, which the paste replaces, contains the existing one.
                // So pasting '3.4' into '12.5' with nothing selected yields '34'.
                if ((this.SelectionLength == 0 && resStr.IndexOf(decimalSep) >= 0) || this.SelectedText.IndexOf(decimalSep) == -1)
                {
                    resStr = resStr.Replace(decimalSep, string.Empty);//小数点文字列を削除する
                }
            }
            int intSepCount = StrLib.GetCountChar(resStr, decimalSep);
            // When more than one separator is counted, the first is removed, so '1.2.3' becomes
            // '12.3'.
            if (intSepCount > 1)
            {//小数点入力が2箇所以上
                resStr = resStr.Remove(resStr.IndexOf(decimalSep), 1);// 小数点を削除
            }

            //テキスト入力済み && 文字列にマイナス入力済み　または　文字入力時またが選択時
            if (this.Text.IndexOf(negativeSep) >= 0)
            {
                // Same rule for the sign: an existing minus in the box drops the pasted one unless
                // the selection being replaced contains it.
                if ((this.SelectionLength == 0 && resStr.IndexOf(negativeSep) >= 0) || this.SelectedText.IndexOf(negativeSep) == -1)
                {
                    resStr = resStr.Replace(negativeSep, string.Empty);//-符号文字列を削除する
                }
            }
            // Number of negative signs left in the pasted text.
            int minusCount = resStr.Length - resStr.Replace(negativeSep, string.Empty).Length;
            if (resStr.LastIndexOf(negativeSep) >= 0)
            {//-符号が入力された
                // A remaining sign is removed when there is more than one, or when the caret is
                // not at the start, because a minus can only lead the number.
                if (minusCount > 1 || this.SelectionStart != 0)
                {//-符号入力が2箇所以上又はカーソル位置が先頭以外なら
                    resStr = resStr.Remove(resStr.LastIndexOf(negativeSep), 1);
                }
            }

            //数値変換出来ない場合は処理終了
            decimal num = 0;
            if (!decimal.TryParse(resStr, out num))
            {
                // Text that still does not parse gives an empty result, and OnPaste then drops the
                // paste.
                return string.Empty;
            }
            // decimal.ToString normalizes the text: '007' becomes '7' and '-0' becomes '0', while
            // '1.50' keeps its scale.
            resStr = num.ToString();

            //フォーカス有り＝選択文字列を除く＋貼り付け文字列　を取得する
            string focusText = this.Text;
            // focusText simulates the box after the paste: the selection removed and the pasted
            // text inserted at the caret.
            if (this.SelectionLength != 0)
            {//選択文字が存在した場合は選択文字削除
                focusText = focusText.Remove(this.SelectionStart, this.SelectionLength);
            }
            focusText = focusText.Insert(this.SelectionStart, resStr);

            int indexDecimal = focusText.IndexOf(decimalSep);//小数点文字取得
            
            // The paste lands in the integer part, or there is no point at all.
            if ((indexDecimal == -1) || (this.SelectionStart <= indexDecimal))
            {//小数点がない もしくは 貼り付け位置が小数点以上
                int negativeCount = 0;
                if (focusText.Contains(negativeSep))
                    {//マイナス符号文字を含むか
                        negativeCount = 1;
                    }

                    int intFocusTextCount = 0;
                    if (indexDecimal > 0)
                    {//小数点位置より
                        // The integer digit count is the point's index minus the sign.
                        intFocusTextCount = focusText.Length - (focusText.Length - indexDecimal) - negativeCount;
                    }
                    else
                    {
                        intFocusTextCount = focusText.Length - negativeCount;
                    }

                    // Reaching IntegralCount exactly gives a trimCount of 0, so nothing is removed
                    // in that case.
                    if (this._integralCount <= intFocusTextCount)
                    {//整数桁数超えなら無視する

                        int trimCount = intFocusTextCount - this._integralCount;
                        // The excess integer digits are cut from the end of the pasted integer
                        // part. With a limit of 5, an existing "12" and a paste of "3456.7" give 6
                        // digits, so the paste becomes "345.7".
                        int intEnd = resStr.IndexOf(decimalSep);
                        resStr = resStr.Remove((intEnd >= 0 ? intEnd : resStr.Length) - trimCount, trimCount);
                    }
            }
            else if (indexDecimal > 0)
            {
                // The paste lands after the point. trimCount counts all decimals in the combined
                // text, and the excess over DecimalDigits is cut from the end of the paste. With
                // DecimalDigits 2, '1.5' plus '678' gives 4 decimals, so 2 are cut and only '6' is
                // pasted, giving '1.56'.
                int trimCount = (focusText.Length - focusText.IndexOf(decimalSep) - 1);
                if (this._decimalDigits <= trimCount)
                {//小数点以下桁数超えなら無視する
                    trimCount = trimCount - this._decimalDigits;
                    resStr = resStr.Remove(resStr.Length - trimCount, trimCount);
                }
            }

            // The range is tested on the combined text before trimming, and only exceeding Max
            // (-1) cancels the paste.
            if (this.RangeValueCheck(focusText) == -1)
            {//範囲チェックエラー

                return string.Empty;
            }

            return resStr;
        }

        /// <summary>
        /// 入力範囲外エラーイベントを発生させる
        /// </summary>
        /// <param name="e">エラー情報</param>
        protected virtual void OnRangeInputError(InputErrorEventArgs e)
        {
            // Raised by OnTextChanged before each rollback, so handlers still see the rejected
            // text in place.
            if (this.RangeInputError != null)
            {
                this.RangeInputError(this, e);
            }
        }

        #region Dispose
        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and owned by this control, so it is
            // disposed here together with the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }

}
