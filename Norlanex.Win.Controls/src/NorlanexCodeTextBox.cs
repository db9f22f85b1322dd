/*
 * Implements a Windows Forms text box for fixed- or variable-length codes. It limits what can be
 * typed or pasted according to InputLimit and HalfSizeChar, and pads codes for display and for
 * database storage. OnKeyPress screens each keystroke, and ProcessCmdKey marks Ctrl shortcuts so
 * that their next KeyPress passes unchecked; pasted clipboard text goes through FilteringText and
 * then TextCheck before it is inserted. Assigning Text while unfocused validates the value and
 * zero-pads numeric codes, and OnLeave and OnValidating reformat the text with ZeroSuppressText.
 * The setters keep CodeLength, MaxLength and Range.Max equal, and AsDBString converts between
 * CodeLength-wide display codes and DBLength-wide stored codes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using Norlanex.Utilities;

namespace Norlanex.Win.Controls
{
    #region NorlanexCodeTextBox 定型/可変長のコード入力テキストボックス

    /// <summary> 定型/可変長のコード入力テキストボックス </summary>
    [ToolboxItem(true)]
    public class NorlanexCodeTextBox : Bases.NorlanexBaseTextBox
    {
        #region フィールド・プロパティ

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public bool Multiline { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public bool WordWrap { get; set; }
        [DefaultValue(System.Windows.Forms.CharacterCasing.Normal)]
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public CharacterCasing CharacterCasing { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public string[] Lines { get; set; }
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public ScrollBars ScrollBars { get; set; }

        /// <summary>
        /// Shared Shift_JIS encoder used by isZenkaku to count bytes per character: one byte marks
        /// a half-width character and two bytes a full-width one.
        /// </summary>
        private static Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");

        /// <summary> 入力可能範囲の検査格納変数  </summary>
        private NorlanexIntRange _range;

        /// <summary> 入力可能範囲の検査を行いますか?  </summary>
        private bool _isRange;

        /// <summary> テキストボクスのコントロール制御が有効かどうか  </summary>
        private bool _isText;

        /// <summary>
        /// When false, both ZeroSuppressText overloads only trim trailing whitespace and add no
        /// zero or space padding.
        /// </summary>
        private bool _zeroSuppress = true;

        /// <summary>
        /// When true, OnKeyPress rejects full-width characters, and TextCheck and FilteringText
        /// require or keep only single-byte text.
        /// </summary>
        private bool _halfSizeChar = true;

        /// <summary> 入力可能桁数  </summary>
        private int _codeLength = 13;

        /// <summary> 入力可能桁数(データベース登録最大桁数) </summary>
        private int _dbLength = 13;

        /// <summary> 入力制限(Ableテキスト入力)  </summary>
        private NorlanexInputType _inputType = NorlanexInputType.Numeric;

        /// <summary>
        /// Set by ProcessCmdKey for Ctrl+V/C/X/A/Z so that the single KeyPress those shortcuts
        /// produce is not rejected by the character filters; OnKeyPress and OnEnter clear it.
        /// </summary>
        private bool _processingCmdKey;

        private const int WM_CUT = 0x0300;
        private const int WM_COPY = 0x0301;
        private const int WM_PASTE = 0x0302;
        private const int WM_CLEAR = 0x0303;

        private const int _TrueValue = 1;

        /// <summary>
        /// NorlanexCodeTextBox の新しいインスタンスを初期化する
        /// </summary>
        public NorlanexCodeTextBox()
        {
            // Runs before _range exists; it is harmless only because _codeLength already equals
            // 13, so the MaxLength setter does not reach the CodeLength setter, which writes
            // _range.Max.
            this.MaxLength = 13;
            _range = new NorlanexIntRange();
            InitializeComponent();
        }

        #endregion

        #region 入力ファンクション

        /// <summary>
        /// Returns true when every character of str takes two bytes in Shift_JIS, because the byte
        /// count then equals twice the length. "あ" gives 2 bytes for 1 char, so true; "A" gives 1,
        /// so false; "Aあ" gives 3 against 4, so false. An empty string gives 0 == 0 and returns
        /// true.
        /// </summary>
        public static bool isZenkaku(string str)
        {
            int n = sjisEnc.GetByteCount(str);
            if (n == str.Length * 2)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region プロパティの定義

        /// <summary>
        /// 入力可能範囲の設定
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [Category("コード表示制御")]
        [Description("入力可能範囲の設定")]
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public NorlanexIntRange Range
        {
            get { return _range; }
            set
            {
                // Replaces the range object and makes its Max the new code length and MaxLength.
                // The MaxLength setter then finds CodeLength already equal and does not call back
                // into it.
                _range = value;
                _codeLength = _range.Max;
                this.MaxLength = _codeLength;
            }
        }

        /// <summary>
        /// 入力可能範囲を検査する
        /// </summary>
        [Browsable(false)]
        [Category("コード表示制御")]
        [Description("入力可能範囲を検査する")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(false)]
        public bool RangeCheck
        {
            get { return _isRange; }
            set { _isRange = value; }
        }

        /// <summary>
        /// 前方Zero/後方spaceを基準にコードを表示する(TRUE:前方Zero)
        /// </summary>
        [Description("前方Zero/後方spaceを表示する")]
        [DefaultValue(true)]
        [Category("コード表示制御")]
        public bool ZeroSuppress
        {
            get { return _zeroSuppress; }
            set { _zeroSuppress = value; }
        }

        /// <summary>
        /// 半角文字列で入力します。
        /// </summary>
        [Category("コード表示制御")]
        [Description("InputLimit.Noneの時、半角文字のみを許可します。(FALSE:全角を許可)")]
        [DefaultValue(true)]
        private bool HalfSizeChar
        {
            get { return _halfSizeChar; }
            set { _halfSizeChar = value; }
        }

        [DefaultValue(ImeMode.Off)]
        public new ImeMode ImeMode { get; set; }

        /// <summary>
        /// Hides the base MaxLength so that a change here also updates CodeLength, and through it
        /// Range.Max.
        /// </summary>
        [DefaultValue(13)]
        public new int MaxLength
        {
            get { return base.MaxLength; }
            set
            {
                base.MaxLength = value;
                // The guard stops recursion: the CodeLength setter writes base.MaxLength directly
                // rather than this property, so the two setters never call each other in a loop.
                if (this.CodeLength != value)
                {
                    this.CodeLength = value;
                }
            }
        }

        /// <summary>
        /// 入力可能なコード桁数の設定
        /// </summary>
        [Description("入力可能なコード桁数の設定")]
        [DefaultValue(13)]
        [Category("コード表示制御")]
        public int CodeLength
        {
            get { return _codeLength; }
            set
            {
                // The code length drives padding width in ZeroSuppressText, the truncation width
                // in AsDBvalue, and MaxLength, which OnEnter restores from _codeLength.
                _codeLength = value;
                if (value != this.MaxLength)
                {
                    base.MaxLength = _codeLength;
                }

                // Keeps Range.Max in step with the code length, so reading Range afterwards
                // reflects this value.
                _range.Max = _codeLength;
            }
        }
        /// <summary>
        /// データベースに登録可能なコード桁数の設定
        /// </summary>
        [DefaultValue(13)]
        [Description("データベースに登録可能なコード桁数の設定")]
        [Category("コード表示制御")]
        public int DBLength
        {
            // Width used when padding for AsDBString and when AsDBvalue decides between cutting
            // and padding incoming values.
            get { return _dbLength; }
            set { _dbLength = value; }
        }

        /// <summary>
        /// 入力制限の設定
        /// </summary>
        [DefaultValue(NorlanexInputType.Numeric)]
        [Category("コード表示制御")]
        [Description("入力制限の設定")]
        public NorlanexInputType InputLimit
        {
            get { return _inputType; }
            set { _inputType = value; }
        }

        [Browsable(false)]
        public bool IsText
        {
            get { return _isText; }
        }

        /// <summary>
        /// Hides the base Text so that assignments are validated and formatted; the value must not
        /// be null, since its Length is read first.
        /// </summary>
        public new string Text
        {
            get { return base.Text; }
            set
            {
                //初期化
                _isText = false;
                //Clear
                if (value.Length == 0)
                {
                    // An empty string is always stored and counts as accepted.
                    base.Text = value;
                    _isText = true;
                    return;
                }

                //FocusOut
                if (!Focused)
                {
                    // When unfocused, the trimmed value must pass TextCheck; otherwise base.Text
                    // is left unchanged and _isText stays false. With CodeLength 5 and Numeric
                    // input, "42" passes and is stored as "00042". With AlphaNumeric input, "AB"
                    // is padded to "AB   " and then TrimEnd gives back "AB".
                    if (TextCheck(value.Trim(), this.InputLimit, this.HalfSizeChar))
                    {
                        base.Text = ZeroSuppressText(value).TrimEnd();
                        _isText = true;
                        return;
                    }
                }
                else
                {
                    // While focused, the value is stored as given, without checks or padding, so
                    // editing is not disturbed.
                    base.Text = value;
                    _isText = true;
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public string DisplayText
        {
            // Formats to CodeLength without trimming, so a non-numeric code keeps its trailing
            // spaces: "AB" with CodeLength 5 reads as "AB   ".
            get { return ZeroSuppressText(this.Text, this.CodeLength); }
        }

        [EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public object AsDBString
        {
            get
            {
                // Empty text maps to DBNull.Value. Other text is padded to DBLength, so "00042"
                // with DBLength 8 becomes "00000042".
                if (this.Text == string.Empty)
                {
                    return DBNull.Value;
                }
                else
                {
                    return ZeroSuppressText(this.Text, this.DBLength);
                }
            }
            set { this.AsDBvalue = value; }
        }

        [EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        protected object AsDBvalue
        {
            set
            {
                // Both null and DBNull clear the box.
                if (value == DBNull.Value || value == null)
                {
                    this.Text = string.Empty;
                    return;
                }
                try
                {
                    // A code narrower than the database column, or a value longer than DBLength,
                    // is cut down to CodeLength. With CodeLength 5 and DBLength 8, "00000042"
                    // loses its leading zeros to "42" and is padded back to "00042".
                    if (CodeLength < DBLength || DBLength < value.ToString().Length)
                    {
                        this.Text = ZeroCutText(value.ToString(), this.CodeLength).TrimEnd();
                        return;
                    }
                    // A code wider than the column is zero-padded up to CodeLength; equal widths
                    // store the value with only trailing whitespace removed.
                    if (this.CodeLength > this.DBLength)
                    {
                        this.Text = ZeroSuppressText(value.ToString(), this.CodeLength).TrimEnd();
                    }
                    else
                    {
                        this.Text = value.ToString().TrimEnd();
                    }
                }
                catch (Exception)
                {
                    // Any failure during conversion leaves the box empty instead of propagating.
                    this.Text = string.Empty;
                }
            }
        }

        #endregion

        #region オーバーライドされたメソッド

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        protected override void OnPaste(EventArgs e)
        {
            // The clipboard text is kept so that it can be restored after the filtered paste.
            string _oldClipString = Clipboard.GetText(TextDataFormat.Text);
            string _clipString = _oldClipString;
            _clipString = FilteringText(_clipString, _inputType, _halfSizeChar);

            // Nothing is pasted when filtering leaves an empty string or the result fails
            // TextCheck. A non-empty filtered string implies the original was non-empty, so the
            // restore call below gets a non-empty value.
            if (TextCheck(_clipString, _inputType, _halfSizeChar) && !string.IsNullOrEmpty(_clipString))
            {
                // base.OnPaste runs while the clipboard holds the filtered text, and the user's
                // original clipboard text is put back afterward.
                Clipboard.SetText(_clipString);
                base.OnPaste(e);
                Clipboard.SetText(_oldClipString);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // The KeyPress that follows a Ctrl shortcut marked by ProcessCmdKey is let through
            // once, and the flag is cleared.
            if (_processingCmdKey)
            {
                _processingCmdKey = false;
                return;
            }

            if (e.KeyChar == (char)8) return;           //backspace
            if (e.KeyChar == (char)Keys.Tab) return;    //TAB
            if (e.KeyChar == (char)Keys.Return) return; //Enter
            // With no input limit and full-width characters allowed, every character is accepted.
            if (_halfSizeChar == false && _inputType == NorlanexInputType.None)
                return;

            string word = e.KeyChar.ToString();
            // A full-width character typed while half-size input is required is swallowed by
            // setting Handled.
            if (_halfSizeChar && isZenkaku(word))
            {
                e.Handled = true;
                return;
            }

            // The three limit checks are exclusive, since only one matches _inputType; a character
            // passing its check falls through unhandled and is inserted.
            if (_inputType == NorlanexInputType.Numeric)
            {
                if (!char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                    return;
                }
            }

            if (_inputType == NorlanexInputType.Alphabet)
            {
                if (!char.IsLetter(e.KeyChar))
                {
                    e.Handled = true;
                    return;
                }
            }

            if (_inputType == NorlanexInputType.AlphaNumeric)
            {
                if (!char.IsLetterOrDigit(e.KeyChar))
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only the Control bit and the key code are compared, so Ctrl+Shift+V and similar
            // combinations also set the flag.
            if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.V)
                _processingCmdKey = true;
            else if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.C)
                _processingCmdKey = true;
            else if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.X)
                _processingCmdKey = true;
            else if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.A)
                _processingCmdKey = true;
            else if ((keyData & Keys.Control) == Keys.Control && (keyData & Keys.KeyCode) == Keys.Z)
                _processingCmdKey = true;

            // The base handler still processes the shortcut; this method only marks the next
            // KeyPress.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            _processingCmdKey = false;

            // Numeric, Alphabet and AlphaNumeric disable the IME so that composed full-width input
            // cannot reach the box; None switches it off in both HalfSizeChar cases.
            switch(this.InputLimit)
            {
                case NorlanexInputType.None:
                    if (_halfSizeChar)
                    {
                        base.ImeMode = System.Windows.Forms.ImeMode.Off;
                    }
                    else
                    {
                        base.ImeMode = System.Windows.Forms.ImeMode.Off;
                    }
                    break;
                case NorlanexInputType.Numeric:
                    base.ImeMode = System.Windows.Forms.ImeMode.Disable;
                    break;
                case NorlanexInputType.Alphabet:
                    base.ImeMode = System.Windows.Forms.ImeMode.Disable;
                    break;
                case NorlanexInputType.AlphaNumeric:
                    base.ImeMode = System.Windows.Forms.ImeMode.Disable;
                    break;
            }

            // Restores MaxLength to the code length each time focus enters the control.
            if (MaxLength != _codeLength)
            {
                MaxLength = _codeLength;
            }

            // Removes the space padding that ZeroSuppressText adds to non-numeric codes, so the
            // user edits only the real characters.
            this.Text = this.Text.TrimEnd(' ');
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // Reformats before the Validating handlers run, so they see the padded value; the
            // result still goes through the Text setter and its focus-dependent rules.
            this.Text = ZeroSuppressText(this.Text);
            base.OnValidating(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // Applies the same reformatting when focus leaves the control, before Leave handlers
            // run.
            this.Text = ZeroSuppressText(this.Text);
            base.OnLeave(e);
        }
        #endregion

        #region 表示処理

        /// <summary>
        /// コードを[PK基準/後方]にゼロ/space変換を行います.
        /// </summary>
        /// <param name="text">変換対象の文字列</param>
        /// <returns>修正後コード</returns>
        private string ZeroSuppressText(string text)
        {

            string retVal = "";
            if (text == string.Empty || text.Length == 0)
            {
                return retVal;
            }
            // With suppression off, only trailing whitespace is removed.
            if (!this._zeroSuppress)
            {
                return text.TrimEnd();
            }

            bool Result = true;
            int i = 0;
            int num = 0;
            string Moji = "";
            // Walks the trimmed text and stays true only if each character parses as an integer on
            // its own. Spaces-only text trims to empty, leaves Result true, and ends up as all
            // zeros, so "   " with a code length of 5 becomes "00000".
            while (Result)
            {
                if (i == text.Trim().Length)
                {
                    break;
                }
                Moji = text.Trim().Substring(i, 1);
                if (int.TryParse(Moji, out num))
                {
                    i++;
                }
                else
                {
                    Result = false;
                }
            }

            if (Result)
            {
                // A numeric code is left-padded with zeros to _codeLength, so "12" with 5 becomes
                // "00012"; a longer code is returned trimmed but not cut.
                if (this._codeLength > text.Trim().Length)
                {

                    //高速変換
                    retVal = new string('0', this._codeLength - text.Trim().Length) + text.Trim();
                }
                else
                {
                    retVal = text.Trim();
                }
            }
            else if (this._codeLength > text.Length)
            {
                //高速変換
                retVal = text + new string(' ', this._codeLength - text.Length);
            }
            else
            {
                retVal = text;
            }
            return retVal;
        }

        /// <summary>
        /// 文字列をDB用にZero変換します。
        /// </summary>
        /// <param name="text"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private string ZeroSuppressText(string text, int len)
        {

            string retVal = "";
            if (text == string.Empty || text.Length == 0)
            {
                return retVal;
            }
            // _zeroSuppress switches off this overload too, so AsDBString then returns text
            // without any padding to DBLength.
            if (!this._zeroSuppress)
            {
                return text.TrimEnd();
            }

            bool Result = true;
            int i = 0;
            int num = 0;
            string Moji = "";
            while (Result)
            {
                if (i == text.Trim().Length)
                {
                    break;
                }
                Moji = text.Trim().Substring(i, 1);
                if (int.TryParse(Moji, out num))
                {
                    i++;
                }
                else
                {
                    Result = false;
                }
            }

            if (Result)
            {
                if (len > text.Trim().Length)
                {
                    //高速処理
                    retVal = new string('0', len - text.Trim().Length) + text.Trim();
                }
                else
                {
                    retVal = text.Trim();
                }
            }
            else if (len > text.Length)
            {
                //高速処理
                retVal = text + new string(' ', len - text.Length);
            }
            else
            {
                retVal = text;
            }
            return retVal;
        }

        /// <summary>
        /// 定型コードをゼロを削除してから指定桁のゼロを付加する
        /// </summary>
        /// <param name="text"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private string ZeroCutText(string text, int len)
        {
            string retVal = "";

            if (text == string.Empty || text.Length == 0 || text.Trim().Length == 0)
            {
                return retVal;
            }

            bool Result = true;
            int i = 0;
            int num = 0;
            string Moji = "";
            while (Result)
            {
                if (i == text.Trim().Length)
                {
                    break;
                }
                Moji = text.Trim().Substring(i, 1);
                if (int.TryParse(Moji, out num))
                {
                    i++;
                }
                else
                {
                    Result = false;
                }
            }

            if (Result)
            {
                string _text = "";
                try
                {
                    _text = text.Trim();
                    // A numeric code first loses all leading zeros, then loses leading digits
                    // until it fits, keeping the rightmost len digits, and is then zero-padded to
                    // len. "0001234567" with len 5 becomes "1234567", then "34567"; "000" becomes
                    // "" and then "00000".
                    while (_text.Length > 0 && _text.Substring(0, 1).Equals("0"))
                    {
                        _text = _text.Remove(0, 1);
                    }
                    while (_text.Length > len)
                    {
                        _text = _text.Remove(0, 1);
                    }

                    if (_text.Length <= len)
                    {
                        //高速処理
                        retVal = new string('0', len - _text.Length) + _text;
                    }
                    else
                    {
                        retVal = _text;
                    }
                }
                catch (Exception)
                {
                    retVal = "";
                }
            }
            else if (len > text.Length)
            {
                //高速処理
                retVal = text + new string(' ', len - text.Length);
            }
            else
            {
                // A longer non-numeric code loses characters from the end, so "ABCDEFG" with len 5
                // becomes "ABCDE".
                while (text.Length > len)
                {
                    text = text.Remove(text.Length - 1, 1);
                }
                retVal = text;
            }
            return retVal;
        }

        private bool TextCheck(string text, NorlanexInputType limit, bool halfSize)
        {
            bool retVal = false;
            bool flag = true;
            // flag is true only when every character takes one byte in Shift_JIS, so Shift_JIS
            // byte count equals character count.
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("Shift_JIS");
            int num = encoding.GetByteCount(text);
            if (num != text.Length)
            {
                flag = false;
            }

            switch (limit)
            {
                // With no limit, half-size mode requires all single-byte text; otherwise any text
                // passes.
                case NorlanexInputType.None:
                    if (halfSize && flag != false)
                    {
                        retVal = true;
                    }
                    else if (!halfSize)
                    {
                        retVal = true;
                    }
                    break;
                case NorlanexInputType.Numeric:
                    if (flag)
                    {
                        char[] chArray = text.ToCharArray();
                        // retVal becomes true only when the loop reaches the last character
                        // without a break, so an empty string fails every limit except None.
                        // Spaces-only input that the Text setter trimmed to "" is therefore
                        // rejected under Numeric.
                        for (int i = 0; i < chArray.Length; i++)
                        {
                            if (!char.IsDigit(chArray[i]))
                            {
                                break;
                            }
                            else if (i == chArray.Length - 1)
                            {
                                retVal = true;
                            }
                        }
                    }
                    break;
                case NorlanexInputType.Alphabet:
                    if (flag)
                    {
                        char[] chArray = text.ToCharArray();
                        for (int i = 0; i < chArray.Length; i++)
                        {
                            if (!char.IsLetter(chArray[i]))
                            {
                                break;
                            }
                            else if (StrLib.IsHalfKatakana(chArray[i]))
                            {
                                break;
                            }
                            else if (i == chArray.Length - 1)
                            {
                                retVal = true;
                            }
                        }
                    }
                    break;
                case NorlanexInputType.AlphaNumeric:
                    if (flag)
                    {
                        char[] chArray = text.ToCharArray();
                        for (int i = 0; i < chArray.Length; i++)
                        {
                            if (!char.IsLetterOrDigit(chArray[i]))
                            {
                                break;
                            }
                            else if (StrLib.IsHalfKatakana(chArray[i]))
                            {
                                break;
                            }
                            else if (i == chArray.Length - 1)
                            {
                                retVal = true;
                            }
                        }
                    }
                    break;
            }

            // A limit value not matched by the switch leaves retVal false.
            return retVal;
        }

        public string FilteringText(string value, NorlanexInputType limit, bool halfSizeChar)
        {
            string retVal = string.Empty;

            // Tabs, carriage returns and line feeds are removed anywhere in the value, not just at
            // the ends, so text copied from multi-line or tabbed sources collapses into one run.
            value = value.Trim();
            if (value.IndexOf("\t") >= 0 || value.IndexOf("\r") >= 0 || value.IndexOf("\n") >= 0)
            {
                value = value.Replace("\t", "").Replace("\r", "").Replace("\n", "");
            }

            if (string.IsNullOrEmpty(value))
            {
                return retVal;
            }

            // Every specific limit first drops multi-byte characters through
            // StrLib.RemoveMultiByteString before its per-character filter.
            if (limit != NorlanexInputType.None)
            {
                value = StrLib.RemoveMultiByteString(value);
            }

            switch (limit)
            {
                case NorlanexInputType.None:
                    if (halfSizeChar)
                    {
                        retVal = StrLib.RemoveMultiByteString(value);
                    }
                    break;
                case NorlanexInputType.Numeric:
                    // Keeps only characters that char.IsDigit accepts, so "12-34\r\n" becomes
                    // "1234".
                    foreach (char item in value)
                    {
                        if (char.IsDigit(item))
                        {
                            retVal += item;
                        }
                    }
                    break;
                case NorlanexInputType.Alphabet:
                    foreach (char item in value)  
                    {
                        // Letters are kept only if StrLib.IsHalfKatakana does not flag them,
                        // matching the rule TextCheck applies.
                        if (char.IsLetter(item) && !StrLib.IsHalfKatakana(item))
                        {
                            retVal += item ;
                        }
                    }
                    break;
                case NorlanexInputType.AlphaNumeric:
                    foreach (char item in value)
                    {
                        if (char.IsLetterOrDigit(item) && !StrLib.IsHalfKatakana(item))
                        {
                            retVal += item;
                        }
                    }
                    break;
            }

            return retVal;
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class disposes the control
            // itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
    #endregion

}
