/*
 * A masked text box for editing a duration as hour, minute and second blocks joined by a
 * delimiter, in one of nine layouts. The value is held in _timeSpan and _seconds: the TimeSpan and
 * TimeSecond setters update each other, and the Text setter parses text back into TimeSpan through
 * TimeConvert. Text is built by TextConvert in delimiter form and then passed to DisplayText,
 * which puts the DelimiterText labels in place of the separators. TimeSpanText turns labelled text
 * back into delimiter form for editing and parsing. Key handlers overwrite characters in place
 * instead of inserting them, paste is blocked, and the empty state is a text of spaces and labels
 * built by GetIsNullText.
 */
namespace Norlanex.Win.Controls {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Text;
	using System.Windows.Forms;
	using System.Globalization;

	[ToolboxItemAttribute(true)]
	public class NorlanexTimeTextBox:Norlanex.Win.Controls.Bases.NorlanexBaseMaskedTextBox {
		/// <summary>
		/// WndProc returns early on this message, so a paste sent as a window message never reaches
		/// the base control.
		/// </summary>
		private const int WM_PASTE = 0x302;
		/// <summary>
		/// Character that Delete and Backspace write into a cleared position; OnLostFocus shifts it
		/// to the left of each block.
		/// </summary>
		private char _maskSpace = ' ';
		/// <summary>
		/// Padding character used while focused; the PromptChar setter keeps it equal to the base
		/// prompt.
		/// </summary>
		private char _maskInput = '_';
		/// <summary>
		/// Padding character used when unfocused and ZeroSuppress is off; the Mask setter refuses
		/// the delimiter because every split on _delimiter would then cut blocks apart.
		/// </summary>
		private char _mask = '0';
		/// <summary>
		/// Reset to the full length of the format string whenever Format changes, so "HH:MM" gives
		/// 5 and "HH:MM:SS" gives 8; the key handlers use it as the caret limit.
		/// </summary>
		private byte _integralCount = 5;
		private char _delimiter = ':';
		private bool _zeroSuppress = true;
		private bool _zeroDisplay = false;
		/// <summary>
		/// Must match one entry of _formats, ignoring case; its first and last letters choose which
		/// of the three block layouts each method uses.
		/// </summary>
		private string _format = "HH:MM";
		/// <summary>
		/// Accepted layouts; the Delimiter setter rewrites every entry so that Format can still
		/// find a match after the delimiter changes.
		/// </summary>
		private string[] _formats = {"HH:MM:SS" ,
									 "HHH:MM:SS" ,
									 "HHHH:MM:SS" ,
									 "HHHHH:MM:SS" ,
									 "HH:MM" ,
									 "HHH:MM" ,
									 "HHHH:MM" ,
									 "HHHHH:MM" ,
									 "MM:SS" };
		/// <summary>
		/// Source of the DisplayHH, DisplayMM and DisplaySS labels read by DisplayText, TextConvert
		/// and GetIsNullText; the constructor creates it before InitializeComponent.
		/// </summary>
		TimeDisplayText _timeDisplay;
		private TimeSpan _timeSpan = new TimeSpan();
		/// <summary>
		/// Last value given to TimeSecond; only the setter compares against it, which ends the
		/// TimeSpan/TimeSecond setter loop.
		/// </summary>
		private long _seconds = 0;
		/// <summary>
		/// Text shown for an empty value; it depends on the format and the labels, so it is rebuilt
		/// before each use that needs it to be current.
		/// </summary>
		private string _isNullText = "";
		private System.ComponentModel.IContainer components;

		#region プロパティ
	/// <summary>
	/// These hidden members are plain auto-properties, and those declared with new hide the base
	/// members, so setting one through this type stores a value here only.
	/// </summary>
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Never)]public bool HidePromptOnLeave {get;set;}
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Never)][DefaultValue(MaskFormat.ExcludePromptAndLiterals)]public MaskFormat CutCopyMaskFormat {get;set;}
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Never)]public CultureInfo Culture {get;set;}
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Never)]new public InsertKeyMode InsertKeyMode {get;set;}
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Never)][DefaultValue(false)]new public bool AllowPromptAsInput {get;set;}
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Never)]new public bool AsciiOnly {get;set;}
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Never)]new public bool BeepOnError {get;set;}
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Never)]new public bool RejectInputOnFirstFailure {get;set;}
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Never)][DefaultValue(false)]new public bool ResetOnPrompt {get;set;}
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Never)][DefaultValue(false)]new public bool ResetOnSpace {get;set;}
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Never)][DefaultValue(false)]new public bool SkipLiterals {get;set;}
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Never)][DefaultValue(MaskFormat.ExcludePromptAndLiterals)]new public MaskFormat TextMaskFormat {get;set;}
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Never)]new public bool UseSystemPasswordChar {get;set;}
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Never)][DefaultValue(ImeMode.Disable)]new public ImeMode ImeMode {get;set;}
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Never)][DefaultValue(false)]new public bool PasswordChar {get;set;}
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Never)]
		new public char PromptChar {
			get{return base.PromptChar;}
			// Also updates _maskInput so that focused padding and the OnLostFocus scan use the
			// same prompt character.
			set{base.PromptChar = value;_maskInput = value;}
	}
		/// <summary>
		/// mask文字（空文字）プロパティ(非表示)
		/// </summary>
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Always)][Category("時間表示制御")][Description("未入力字のマスク文字")][DefaultValue(' ')]
		private char Mask {
			get{return this._mask;}
			set{
				if (this._delimiter != value){
					this._mask = value;
				}
				else{
					throw (new FormatException("指定した文字は使用出来ません。"));
				}
    	}
		}
		/// <summary>
		/// 整数で入力可能な桁数プロパティ
		/// </summary>
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Always)][Category("時間表示制御")][Description("入力桁数")][DefaultValue(5)]
		private byte IntegralCount {
			get{return this._integralCount;}
			set{this._integralCount = value;}
		}
		/// <summary>
		/// 対象値が0（零）の場合にmask文字（空文字）にせずに0（零）を表示するプロパティ
		/// </summary>
	[Category("時間表示制御")][Description("０を表示する")][DefaultValue(false)]
		private bool ZeroDisplay {
			get{return this._zeroDisplay;}
			set{this._zeroDisplay = value;}
		}
		/// <summary>
		/// 区切り文字プロパティ
		/// </summary>
	[Category("時間表示制御")][Description("hh:mm:ssの区切り文字")][DefaultValue(':')]
		private char Delimiter{
			get{return this._delimiter;}
			set{
				string sFormat = string.Empty;
				if (this._format != null && this._format.Length > 0){
					sFormat = this._format.Replace(this._delimiter,value);
				}
				for(int i=0;i<this._formats.Length;i++){
					this._formats[i] = this._formats[i].Replace(this._delimiter,value);
				}
				this._delimiter = value;
				this.Format = sFormat;
			}
		}

		/// <summary>
		/// 左側のゼロサプレスプロパティ
		/// </summary>
	[Browsable(false)][EditorBrowsable(EditorBrowsableState.Always)][Category("時間表示制御")][Description("空白を０埋めで表示する")][DefaultValue(true)]
		private bool ZeroSuppress {
			get{return this._zeroSuppress;}
			set{this._zeroSuppress = value;}
		}
	[Category("時間表示制御")][Description("区切り単位")][DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TimeDisplayText DelimiterText {
			get{
				return this._timeDisplay;
			}
			set{
				this._timeDisplay = value;
				this._timeDisplay.Parent = this;
				this._isNullText = this.GetIsNullText();
				this.RePaintControl();
			}
		}
		/// <summary>
		/// 表示フォーマットプロパティ
		/// </summary>
	[Category("時間表示制御")][Description("表示フォーマット文字列")][DefaultValue("HH:MM")]
		public string Format{
			get{
				return this._format;
			}
			set{
				if (value.IndexOf(this._delimiter) < 0){
					throw(new FormatException("区切り文字の形式が違います。"));
				}
				for(int i=0;i<this._formats.Length;i++){
					if (string.Compare(this._formats[i],value,true) == 0 &&
						this._format != value){
						// Read before _format changes, because IsNull compares against
						// _isNullText, which was built for the old layout.
						bool bNull = this.IsNull;
						this._format = value;
						this._integralCount = (byte)this._format.Length;
						if (bNull){
							this._isNullText = this.GetIsNullText();
							base.Text = this._isNullText;
						}
						else{
							// FormatToText pads the current value to the new block widths, and the
							// Text setter then parses the result and relabels it.
							this.Text = this.DisplayText(this.FormatToText(this._format,this._timeSpan));
						}
						return;
					}
				}
				throw(new FormatException("対応外の形式が指定されました。\n" +
			                            " [HH:MM:SS]\n" +
			                            " [HHH:MM:SS]\n" +
			                            " [HHHH:MM:SS]\n" +
			                            " [HHHHH:MM:SS]\n" +
			                            " [HH:MM]\n" +
			                            " [HHH:MM]\n" +
			                            " [HHHH:MM]\n" +
			                            " [HHHHH:MM]\n" +
			                            " [MM:SS]\n" +
			                            " の形式を使用して下さい。"));
			}
		}
		/// <summary>
		/// 設定時に必要な頻度を向上させる為に独自に取得する値 
		/// </summary>
	[Category("時間表示制御")][Description("総秒数")][DefaultValue(0)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public long TimeSecond{
			// Derived from TimeSpan rather than _seconds; Convert.ToInt32 rounds TotalSeconds to
			// the nearest whole number, ties to even, while ParseToTimeInt truncates.
			get{return Convert.ToInt32(this.TimeSpan.TotalSeconds);}
			set{
				if (this._seconds != value){
					this._seconds = value;
					// Setting 3725 gives 01:02:05; the TimeSpan setter then calls back with 3725,
					// which now equals _seconds, so the loop stops.
					this.TimeSpan = ParseToIntTime((int)value);
				}
			}
		}
		/// <summary>
		/// mask textプロパティ
		/// </summary>
    [DefaultValue("")]
    public override string Text
    {
      get
      {
        return base.Text;
      }
      set
      {
        // Null, empty or the blank pattern all clear the value, so assigning the displayed empty
        // text back keeps the control empty.
        if (value == null || value.Length == 0 || value == this._isNullText)
        {
          this.Clear();
        }
        else
        {
          string sText = "";
          sText = value;
          System.TimeSpan span;
          try
          {
            // While focused, the text is stored as typed and TimeSpan is left unchanged until the
            // text is assigned again without focus.
            if (this.Focused)
            {
              base.Text = value;
              return;
            }
            // A text that cannot be parsed gives TimeConvert's null, which becomes zero here; the
            // TimeSpan setter may itself write Text, and the base.Text assignment below writes the
            // same formatted value.
            span = this.TimeConvert(value) ?? new TimeSpan();
            this.TimeSpan = span;
          }
          catch (System.Exception)
          {
            // Any exception thrown while parsing or converting, for example a value outside the
            // TimeSpan range, empties the control.
            this.Clear();
            return;
          }
          sText = this.TextConvert(span, this.Focused, 1);
          base.Text = this.DisplayText(sText);
        }
      }
    }
		/// <summary>
		/// 設定時に必要な頻度を向上させる為にSecondプロパティ設定ともするプロパティ
		/// </summary>
	[Category("時間表示制御")][Description("時間間隔")][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeSpan TimeSpan{
			get{
				return this._timeSpan;
			}
			set{
				// Runs only on a real change. ParseToTimeInt gives whole seconds, and TextConvert
				// pads with the focused or unfocused padding character, depending on the current
				// focus.
				if (this._timeSpan != value){
					this._timeSpan = value;
					this.TimeSecond = ParseToTimeInt(value);
					string sText = this.TextConvert(this._timeSpan,this.Focused,1);
					sText = this.DisplayText(sText);
					if (this.Text != sText){
						this.Text = sText;
					}
				}
			}
		}
	[EditorBrowsable(EditorBrowsableState.Always)][Browsable(false)]public bool IsNull{
		get{
			// Exact string comparison, so a zero value shown with padding characters is not null
			// unless it equals the blank pattern exactly.
			if (this._isNullText == this.Text){
				return true;
			}
			return false;
		}
	}
	[EditorBrowsable(EditorBrowsableState.Always)][Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]public object AsDBTime{
		get{
			try{
				// An empty, whitespace-only or blank-pattern text is stored as DBNull; otherwise
				// the TimeSpan itself is returned.
				if (Text.Trim() == string.Empty || this.IsNull){
					return System.DBNull.Value;
				}
				return this.TimeSpan;
			}
			catch{
				return System.DBNull.Value;
			}
		}
		set{
			try{
				// A value that is not a TimeSpan fails the cast below, and the catch then empties
				// the control instead of throwing.
				if (value == System.DBNull.Value || value == null){
					this.Clear();
				}
				else{
					this.TimeSpan = (System.TimeSpan)value;
				}
			}
			catch{
				this.Clear();
			}
		}
	}
	[EditorBrowsable(EditorBrowsableState.Always)][Browsable(false)][DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]public object AsDBValue{
		get{
			try{
				if (Text.Trim() == string.Empty || this.IsNull){
					return System.DBNull.Value;
				}
				// Stored as the TimeSpan text form, e.g. "01:02:03"; reading it back parses that
				// form in the setter below.
				return this.TimeSpan.ToString();
			}
			catch{
				return System.DBNull.Value;
			}
		}
		set{
			try{
				if (value == System.DBNull.Value || value == null){
					this.Clear();
				}
				else{
					string sValue = value.ToString();
					System.TimeSpan span;
					// Only three colon-separated parts that TimeSpan.TryParse accepts are read as
					// a TimeSpan, e.g. "01:02:03"; any other string is read by the current format
					// through the Text setter.
					if (sValue.Split(':').Length == 3 && System.TimeSpan.TryParse(sValue,out span)){
						this.TimeSpan = span;
						// Written directly to base.Text so the focused check in the Text setter
						// does not keep the raw string.
						base.Text = this.DisplayText(this.TextConvert(span,this.Focused,1));
					}
					else{
						this.Text = sValue;
					}
				}
			}
			catch{
				this.Clear();
			}
		}
	}
		#endregion
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public NorlanexTimeTextBox(){
			// The real IME setting, because the next line only sets the hidden auto-property.
			base.ImeMode = ImeMode.Disable;
			this.ImeMode = ImeMode.Disable;
			// Runs before _timeDisplay exists, so GetIsNullText uses ":" for both separators; for
			// "HH:MM" this gives "  :  :". The last line of the constructor rebuilds it once the
			// labels exist.
			this.Clear();
			this._timeDisplay = new TimeDisplayText();
			this._timeDisplay.Parent = this;
			InitializeComponent();
			this._isNullText = this.GetIsNullText();
		}
		/// <summary>
		/// 規定のWindowsメッセージをオーバーライドします
		/// </summary>
		/// <param name="m">ハンドルされるMessage</param>
		protected override void WndProc(ref Message m) {
			// Dropping WM_PASTE here, together with the Ctrl+V check in ProcessCmdKey, blocks
			// paste from both the context menu and the keyboard.
			if (m.Msg == WM_PASTE) return;
			base.WndProc(ref m);
		}
		//------------------------------------------------------------------------------
		//	イベント
		//------------------------------------------------------------------------------
		/// <summary>
		/// コントロールにフォーカスが入った時のイベントを処理します
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnEnter( System.EventArgs e ) {
			base.OnEnter(e);
			base.ImeMode = ImeMode.Disable;
			// Rebuilt first, because the labels or the format may have changed since the last
			// focus, and IsNull depends on it.
			this._isNullText = this.GetIsNullText();
			if (this.IsNull){
				return;
			}
			base.ImeMode = ImeMode.Disable;
			string sText = "";
			//HH:MM から 旧形式(00:00)に変更
			sText = this.TimeSpanText(this.Text);
			string[] texts = sText.Split(new char[]{this._delimiter});
			sText = "";
			bool bZero = false;
			for(int i=0;i<texts.Length;i++){
				for(int j=0;j<texts[i].Length;j++){
					if (texts[i].Substring(j,1) == this._mask.ToString() || texts[i].Substring(j,1) == "0"){
						if (!bZero && j == texts[i].Length - 1 && texts[i].Substring(j,1) == "0"){
						}
					}
					else{
						bZero = true;
					}
				}
				bZero = false;
			}
			// Joins the blocks with a trailing delimiter after each one; the next line removes the
			// last delimiter.
			for(int i=0;i<texts.Length;i++){
				sText += (texts[i] + this._delimiter.ToString());
			}
			sText = sText.Remove(sText.Length - 1,1);

			sText = this.DisplayText(sText);
			// Goes through the Text setter, which keeps the text as given while the control is
			// focused.
			this.Text = sText;
			if (this.FocusSelectAll){
				this.SelectAll();
			}
		}
		/// <summary>
		/// フォーカスされた時のイベントを処理します
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnGotFocus(System.EventArgs e){
			base.OnGotFocus(e);
			base.ImeMode = ImeMode.Disable;
			if (this.FocusSelectAll){
				this.SelectAll();
			}
		}
		/// <summary>
		/// フォーカスが外れた場合のイベントを処理します
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnLostFocus(System.EventArgs e){
			base.OnLostFocus(e);
			if (this.IsNull){
				return;
			}
			string sText = "";
			bool bZero = false;
			char cZero = this._mask;
			//HH:MM から 旧形式(00:00)に変更
			sText = this.TimeSpanText(this.Text);
			string[] texts = sText.Split(new char[]{this._delimiter});
			int i = 0;
			for(int j=0;j<texts.Length;j++){
				sText = texts[j];
				while(i < sText.Length){
					// A prompt found after position 0 is removed and inserted again just after the
					// nearest earlier prompt or delimiter, or at the start. For example, block
					// "1_" becomes "1", and then "_1", so digits move right.
					if (sText.Substring(i,1).Equals(this._maskInput.ToString()) && i > 0){
						sText = sText.Remove(i,1);
						for(int k=i-1;k >= 0;k--){
							if (sText.Substring(k,1) == this._delimiter.ToString() || sText.Substring(k,1) == this._maskInput.ToString()){
								sText = sText.Insert(k + 1,this._maskInput.ToString());
								break;
							}
							else{
								if (k == 0){
									sText = sText.Insert(k,this._maskInput.ToString());
								}
							}
						}
					}
					// The same move applies to the space character that Delete and Backspace leave
					// behind.
					if (sText.Substring(i,1).Equals(this._maskSpace.ToString()) && i > 0){
						sText = sText.Remove(i,1);
						for(int k=i-1;k >= 0;k--){
							if (sText.Substring(k,1) == this._delimiter.ToString() || sText.Substring(k,1) == this._maskSpace.ToString()){
								sText = sText.Insert(k + 1,this._maskSpace.ToString());
								break;
							}
							else{
								if (k == 0){
									sText = sText.Insert(k,this._maskSpace.ToString());
								}
							}
						}
					}
					i++;
				}
				// With ZeroDisplay on, a block that still ends in a prompt or space gets a "0" in
				// its last place, so an empty block shows one zero.
				if (sText.Length > 0 && sText.Substring(sText.Length - 1).Equals(this._maskInput.ToString())){
					if (this._zeroDisplay){
						sText = sText.Remove(sText.Length - 1);
						sText = sText.Insert(sText.Length,"0");
					}
				}
				else if (sText.Length > 0 && sText.Substring(sText.Length - 1).Equals(this._maskSpace.ToString())){
					if (this._zeroDisplay){
						sText = sText.Remove(sText.Length - 1);
						sText = sText.Insert(sText.Length,"0");
					}
				}
				texts[j] = sText;
				i =0;
			}
			// Leading padding becomes '0' when ZeroSuppress is on and the mask character
			// otherwise.
			if (this._zeroSuppress){
				cZero = '0';
			}
			sText = "";
			for(int j=0;j<texts.Length;j++){
				for(int k=0;k<texts[j].Length;k++){
					// Until the first digit other than zero, each prompt, space or '0' is replaced
					// by cZero, but a trailing '0' is kept. With ZeroSuppress on, "_1" becomes
					// "01" and "__" becomes "00".
					if (texts[j].Substring(k,1) == this._maskInput.ToString() || texts[j].Substring(k,1) == "0"){
						if (!bZero){
							if (k != texts[j].Length - 1 || texts[j].Substring(k,1) != "0"){
								texts[j] = texts[j].Remove(k,1);
								texts[j] = texts[j].Insert(k,cZero.ToString());
							}
						}
					}
					else if (texts[j].Substring(k,1) == this._maskSpace.ToString() || texts[j].Substring(k,1) == "0"){
						if (!bZero){
							if (k != texts[j].Length-1 || texts[j].Substring(k,1) != "0"){
								texts[j] = texts[j].Remove(k,1);
								texts[j] = texts[j].Insert(k,cZero.ToString());
							}
						}
					}
					else{
						bZero = true;
					}
				}
				bZero = false;
			}
			for(int j=0;j<texts.Length;j++){
				sText += texts[j] + this._delimiter.ToString();
			}
			sText = sText.Remove(sText.Length - 1,1);

			// Checks the stored TimeSpan, which was set before this handler ran, not the text
			// being built.
			if (this.TimeSpan == TimeSpan.Zero && this._zeroDisplay == false){
				cZero = this._mask;
				sText = sText.Replace('0',cZero);
			}

			sText = this.DisplayText(sText);
			this.Text = sText;
		}
		/// <summary>
		/// テキストが変更された時のイベントを処理します
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnTextChanged(System.EventArgs e){
			base.OnTextChanged(e);
		}
		/// <summary>
		/// テキストボックスで入力されたキーを押した状態でだけ呼び出されます
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnKeyDown(KeyEventArgs e){
			base.OnKeyDown(e);
			string sText = this.Text;
			// Delimiter form of the text, the same length as Text, so the caret position can index
			// it directly.
			string sTime = TimeSpanText(sText);
			int iCaret = this.SelectionStart;

			if (e.Modifiers == Keys.Shift){
				e.Handled = true;
				return;
			}
			if (e.KeyCode == Keys.Delete){
                e.Handled = true;
				if (this.ReadOnly){
					return;
				}
				// Deleting with the whole text selected empties the value instead of blanking one
				// character.
				if (this.SelectionLength == this.Text.Length){
					this.Clear();
					this.SelectionStart = 0;
					return;
				}
				if (iCaret >= sTime.Length || iCaret >= sTime.Length){
					return;
				}
				// Delimiter positions are never blanked; any other character at the caret becomes
				// the space character, and the caret then moves right one place.
				if (!(iCaret < sTime.Length && sTime.Substring(iCaret,1).Equals(this._delimiter.ToString()))){
					{sTime = sTime.Remove(iCaret,1);}
					sTime = sTime.Insert(iCaret,this._maskSpace.ToString());
					this.Text = this.DisplayText(sTime);
				}
				if (iCaret >= this.Text.Length){
					return;
				}
				this.SelectionStart = iCaret + 1;
				return;
			}
			//スペースキー
			else if (e.KeyCode == Keys.Space){
                e.Handled = true;
				return;
			}
			if (e.KeyCode == Keys.Return){
				return;
			}
			// Right arrow at the end of the digit area passes focus on through
			// NorlanexControlClass when the focus type is Fid, and suppresses the key press if
			// that call returns true.
			if (e.KeyCode == Keys.Right && this.SelectionLength == 0 && this.SelectionStart == this._integralCount){
				if (base.FocusControlType == NorlanexFocusControlType.Fid){
                    if (NorlanexControlClass.ChangeFocusFid(this, e.KeyCode)){
                        e.SuppressKeyPress = true;
                    }
				}
			}
		}
		/// <summary>
		/// テキストボックスで入力されたキーを押した状態で呼び出されます
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnKeyPress(KeyPressEventArgs e){
			// Rejects every key once the text is longer than the digit count plus one delimiter,
			// e.g. more than 6 characters for "HH:MM".
			if (this._integralCount + this._delimiter.ToString().Length < this.Text.Length){
				e.Handled = true;
				return;
			}
			if (e.KeyChar != 8){
                // Keys other than Backspace are ignored when the caret is at that limit.
                if (this.SelectionStart == this._integralCount + this._delimiter.ToString().Length)
				{
                    e.Handled = true;
					return;
				}
			}
			base.OnKeyPress(e);
			int iCaret = this.SelectionStart;
			string sIntegralText = "";
			// Shift only stops the default insert; the handling below still runs.
			if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift){
				e.Handled = true;
			}
			sIntegralText = this.TimeSpanText(this.Text);
			if (char.IsDigit(e.KeyChar)){
				e.Handled = true;
				if (this.ReadOnly){
					e.Handled = true;
					return;
				}
				// Rejects a digit above 5 in the tens place of minutes or seconds before anything
				// is changed.
				if (!this.MinutesSecondsCheck(sIntegralText,iCaret,e.KeyChar.ToString())){
					return;
				}
				if (iCaret >= sIntegralText.Length){
					return;
				}
				// Any character except the delimiter is overwritten, so typing replaces digits
				// without changing the length.
				if (sIntegralText.Substring(iCaret,1) == this._maskInput.ToString() || 
						sIntegralText.Substring(iCaret,1) != this._delimiter.ToString()){
					sIntegralText = sIntegralText.Remove(iCaret,1);
				}
				else{
					return;
				}
				sIntegralText = sIntegralText.Insert(iCaret,e.KeyChar.ToString());
				this.Text = this.DisplayText(sIntegralText);
				// Skips the caret past a delimiter: in "12:34", typing 5 at caret 1 gives "15:34"
				// and moves the caret to 3.
				if ((iCaret + 1 < sIntegralText.Length) && (sIntegralText.Substring(iCaret + 1,1).Equals(this._delimiter.ToString()))){
					this.SelectionStart = iCaret + 2;
				}
				else{
					this.SelectionStart = iCaret + 1;
				}
			}
			else if (e.KeyChar == 8){
				if (this.ReadOnly){
					e.Handled = true;
					return;
				}
				if (this.SelectionLength == this.Text.Length){
					this.Clear();
					this.SelectionStart = 0;
					return;
				}
				e.Handled = true;
				if (iCaret > 0 && sIntegralText.Length >= iCaret){
					// Backspace blanks the previous character; if that character is the delimiter,
					// it blanks the one before it.
					if (sIntegralText.Substring(iCaret - 1,1) != this._delimiter.ToString()){
						sIntegralText = sIntegralText.Remove(iCaret - 1,1);
						sIntegralText = sIntegralText.Insert(iCaret - 1,this._maskSpace.ToString());
					}
					else{
						sIntegralText = sIntegralText.Remove(iCaret - 2,1);
						sIntegralText = sIntegralText.Insert(iCaret - 2,this._maskSpace.ToString());
					}
					this.Text = DisplayText(sIntegralText);
					if ((iCaret > 2) && (sIntegralText.Substring(iCaret - 1,1).Equals(this._delimiter.ToString()))){
						this.SelectionStart = iCaret - 2;
					}
					else{
						this.SelectionStart = iCaret - 1;
					}
				}
				else if (sIntegralText.Length < iCaret){
					this.SelectionStart = sIntegralText.Length;
					return;
				}
			}
			else if (e.KeyChar == '\t' || e.KeyChar == '#' || e.KeyChar == '$' || e.KeyChar == '&' ||
					  e.KeyChar == '(' || e.KeyChar == '%' || e.KeyChar == '\''){
				return;
			}
			else{
				e.Handled = true;
			}
		}
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
          // Returning true marks Ctrl+V as processed, so the base control never performs the
          // paste.
          if (((keyData & Keys.Control) == Keys.Control) && ((keyData & Keys.KeyCode) == Keys.V)){
						return true;
          }
					return base.ProcessCmdKey(ref msg,keyData);
        }


		//------------------------------------------------------------------------------
		//	内部処理
		//------------------------------------------------------------------------------
		/// <summary>
		/// コントロールの再描画を行います
		/// </summary>
		public void RePaintControl(){
			// Rebuilds the empty text and reapplies the current labels to the shown text through
			// the Text setter.
			this._isNullText = this.GetIsNullText();
			this.Text = DisplayText(this.Text);
		}
		/// <summary>
		/// コントロールの値をクリアします
		/// </summary>
		public void Clear(){
			this._timeSpan = System.TimeSpan.Zero;
			this._seconds = 0;
			this._isNullText = GetIsNullText();
			base.Text = this._isNullText;
			this.ID = 0;
			this.Entity = null;
		}
		/// <summary>
		/// NULL値を取得する
		/// </summary>
		/// <returns>NULL値として使用される文字列</returns>
		private string GetIsNullText(){
			string sResult = "";
			string hhSpace = ":";
			string mmSpace = ":";
			string ssSpace = "";
			if (this._timeDisplay != null){
				hhSpace = "";
				mmSpace = "";
				ssSpace = "";
				if (this._timeDisplay.DisplayHH.Length > 0){
					hhSpace = this._timeDisplay.DisplayHH;
				}
				if (this._timeDisplay.DisplayMM.Length > 0){
					mmSpace = this._timeDisplay.DisplayMM;
				}
				if (this._timeDisplay.DisplaySS.Length > 0){
					ssSpace = this._timeDisplay.DisplaySS;
				}
			}
			string[] texts = this._format.Split(new char[]{this._delimiter});
			// The first letter H or M and the last letter S or M of the format pick one of three
			// layouts: H…S has three blocks, while H…M and M…S have two. The same test appears in
			// the other conversion methods.
			if (string.Compare("H",this._format.Substring(0,1),true) == 0 &&
				string.Compare("S",this._format.Substring(this._format.Length - 1,1),true) == 0){
				sResult += (new string(' ',texts[0].Length)) + hhSpace;
				sResult += (new string(' ',texts[1].Length)) + mmSpace;
				sResult += (new string(' ',texts[2].Length)) + ssSpace;
			}
			else if (string.Compare("H",this._format.Substring(0,1),true) == 0 &&
				string.Compare("M",this._format.Substring(this._format.Length - 1,1),true) == 0){
				sResult += (new string(' ',texts[0].Length)) + hhSpace;
				sResult += (new string(' ',texts[1].Length)) + mmSpace;
			}
			else if (string.Compare("M",this._format.Substring(0,1),true) == 0 &&
				string.Compare("S",this._format.Substring(this._format.Length - 1,1),true) == 0){
				sResult += (new string(' ',texts[0].Length)) + mmSpace;
				sResult += (new string(' ',texts[1].Length)) + ssSpace;
			}
			return sResult;
		}
		/// <summary>
		/// 分と秒のチェック処理を行います
		/// </summary>
		/// <param name="sTimeText">元となる文字列</param>
		/// <param name="iCaret">カーソル位置</param>
		/// <param name="sKey">キーが押された値</param>
		/// <returns>true:正常 false;異常</returns>
		private bool MinutesSecondsCheck(string sTimeText,int iCaret,string sKey){
			bool bResult = true;
			if (this._format.Length > 0){
				int pos1 = sTimeText.IndexOf(this._delimiter,0);
				int pos2 = sTimeText.IndexOf(this._delimiter,pos1 + 1);
				if (string.Compare("H",this._format.Substring(0,1),true) == 0 &&
					string.Compare("S",this._format.Substring(this._format.Length - 1,1),true) == 0)
				{
					if (iCaret == pos1 + 1 && int.Parse(sKey) > 5){
						bResult = false;
					}
					else if (iCaret == pos2 + 1 && int.Parse(sKey) > 5){
						bResult = false;
					}
				}
				else if (string.Compare("H",this._format.Substring(0,1),true) == 0 &&
					string.Compare("M",this._format.Substring(this._format.Length - 1,1),true) == 0)
				{
					if (iCaret == pos1 + 1 && int.Parse(sKey) > 5){
						bResult = false;
					}
				}
				else if (string.Compare("M",this._format.Substring(0,1),true) == 0 &&
					string.Compare("S",this._format.Substring(this._format.Length - 1,1),true) == 0)
				{
					if (iCaret == 0 && int.Parse(sKey) > 5){
						bResult = false;
					}
					else if (iCaret == pos1 + 1 && int.Parse(sKey) > 5){
						bResult = false;
					}
				}
			}
			return bResult;
		}
		/// <summary>
		/// 時間表示モードのテキストを取得する
		/// </summary>
		/// <param name="text">テキスト</param>
		/// <returns>時間表示モードのテキスト</returns>
		private string TimeSpanText(string text){
			string sText = text;
			string sMask = "";
			for(int i=0;i<text.Length;i++){
				sMask = text.Substring(i,1);
				if (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(sMask) != 1 ||
					(!char.IsDigit(sMask,0) &&
					 sMask.Equals(this._mask.ToString()) == false &&
					 sMask.Equals(this._maskInput.ToString()) == false &&
					 sMask.Equals(this._maskSpace.ToString()) == false)
					){
					text = text.Remove(i,1);
					text = text.Insert(i,this._delimiter.ToString());
				}
			}
			sText = text;

			sMask = text.Substring(text.Length - 1,1);
			if (sMask.Equals(this._delimiter.ToString())){
				{sText = text.Remove(text.Length - 1);}
			}
			return sText;
		}
		/// <summary>
		/// フォーマットからテキストに変換する
		/// </summary>
		/// <param name="format">フォーマット</param>
		/// <param name="time">時間</param>
		/// <returns>テキスト</returns>
		private string FormatToText(string format,TimeSpan time){
			string result = "";
			string[] blocks = format.Split(new char[]{this._delimiter});
			string times = this.TextConvert(time,false,1);
			string[] fulltimes = times.Split(new char[]{':'});
			if (string.Compare("H",format.Substring(0,1),true) == 0 &&
				string.Compare("S",format.Substring(format.Length - 1,1),true) == 0){
				result += new string('0',blocks[0].Length - fulltimes[0].Length) + fulltimes[0] + ":";
				result += new string('0',blocks[1].Length - fulltimes[1].Length) + fulltimes[1] + ":";
				result += new string('0',blocks[2].Length - fulltimes[2].Length) + fulltimes[2];
			}
			else if (string.Compare("H",format.Substring(0,1),true) == 0 &&
				string.Compare("M",format.Substring(format.Length - 1,1),true) == 0){
				result += new string('0',blocks[0].Length - fulltimes[0].Length) + fulltimes[0] + ":";
				result += new string('0',blocks[1].Length - fulltimes[1].Length) + fulltimes[1];
			}
			else if (string.Compare("M",format.Substring(0,1),true) == 0 &&
				string.Compare("S",format.Substring(format.Length - 1,1),true) == 0){
				// The MM:SS layout takes fulltimes[0] and [1], because TextConvert in this layout
				// yields only two parts.
				result += new string('0',blocks[0].Length - fulltimes[0].Length) + fulltimes[0] + ":";
				result += new string('0',blocks[1].Length - fulltimes[1].Length) + fulltimes[1];
			}
			return result;
		}
		/// <summary>
		/// 設定されたフォーマットの表示形式に変更するメソッド
		/// </summary>
		/// <param name="text">テキスト</param>
		/// <returns>変更後のテキスト</returns>
		private string DisplayText(string text){
			string sResult = text;
			string sText = text;
			string sTemp = "";
			string sHH = this._timeDisplay.DisplayHH;
			string sMM = this._timeDisplay.DisplayMM;
			string sSS = this._timeDisplay.DisplaySS;
			int idi = 0;

			if (this._format.Length > 0){
				string[] texts = this._format.Split(new char[]{this._delimiter});
				try{
					if (string.Compare("H",this._format.Substring(0,1),true) == 0 &&
							string.Compare("S",this._format.Substring(this._format.Length - 1,1),true) == 0){
						for(int i=0;i<	sText.Length;i++){
							sTemp = sText.Substring(i,1);
							if (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(sTemp) != 1 ||
								(!char.IsDigit(sTemp,0) &&
								 sTemp.Equals(this._mask.ToString()) == false &&
								 sTemp.Equals(this._maskInput.ToString()) == false &&
								 sTemp.Equals(this._maskSpace.ToString()) == false)
								){
								sText = sText.Remove(i,1);
								switch(idi){
								case 0:
									{
										sText = sText.Insert(i,sHH);
										idi ++;
									}
									break;
								case 1:
									{
										sText = sText.Insert(i,sMM);
										idi ++;
									}
									break;
								case 2:
									{
										sText = sText.Insert(i,sSS);
										idi ++;
									}
									break;
								}
							}
						}
						if (idi < 3){
							sText += sSS;
						}
					}
					else if (string.Compare("H",this._format.Substring(0,1),true) == 0 &&
						     string.Compare("M",this._format.Substring(this._format.Length - 1,1),true) == 0){
						for(int i=0;i< sText.Length;i++){
							sTemp = sText.Substring(i,1);
							if (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(sTemp) != 1 ||
								(!char.IsDigit(sTemp,0) &&
								 sTemp.Equals(this._mask.ToString()) == false &&
								 sTemp.Equals(this._maskInput.ToString()) == false &&
								 sTemp.Equals(this._maskSpace.ToString()) == false)
								){
								sText = sText.Remove(i,1);
								switch(idi){
								case 0:
									{
										sText = sText.Insert(i,sHH);
										idi ++;
									}
									break;
								case 1:
									{
										sText = sText.Insert(i,sMM);
										idi ++;
									}
									break;
								}
							}
						}
						if (idi < 2){
							sText += sMM;
						}
					}
					else if (string.Compare("M",this._format.Substring(0,1),true) == 0 &&
						     string.Compare("S",this._format.Substring(this._format.Length - 1,1),true) == 0){
						for(int i=0;i< sText.Length;i++){
							sTemp = sText.Substring(i,1);
							if (System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(sTemp) != 1 ||
								(!char.IsDigit(sTemp,0) &&
								 sTemp.Equals(this._mask.ToString()) == false &&
								 sTemp.Equals(this._maskInput.ToString()) == false &&
								 sTemp.Equals(this._maskSpace.ToString()) == false)
								){
								sText = sText.Remove(i,1);
								switch(idi){
								case 0:
									{
										sText = sText.Insert(i,sMM);
										idi ++;
									}
									break;
								case 1:
									{
										sText = sText.Insert(i,sSS);
										idi ++;
									}
									break;
								}
							}
						}
						if (idi < 2){
							sText += sSS;
						}
					}
				}
				catch(Exception ex){
					ex.ToString();
				}
			}
			sResult = sText;
			return sResult;
		}
		/// <summary>
		/// 時間表示テキストに変換する
		/// </summary>
		/// <param name="span">時間</param>
		/// <returns>時間表示テキスト</returns>
		private string TextConvert(System.TimeSpan span,bool bFocus,byte iMode){
			string sResult = "";
			string sHH = "";
			string sMM = "";
			string sSS = "";
			char cMask = this._mask;
			if (this._zeroSuppress){
				cMask = '0';
			}
			if (bFocus){
				// Focus overrides ZeroSuppress, so focused text is always padded with the prompt.
				cMask = this._maskInput;
			}
			switch(iMode){
				case 0:
				{
					if (this._timeDisplay.DisplayHH.Length > 0){
						{sHH = this._timeDisplay.DisplayHH;}
					}
					if (this._timeDisplay.DisplayMM.Length > 0){
						{sMM = this._timeDisplay.DisplayMM;}
					}
					if (this._timeDisplay.DisplaySS.Length > 0){
						{sSS = this._timeDisplay.DisplaySS;}
					}
					break;
				}
				case 1:
				{
					sHH = this._delimiter.ToString();
					sMM = this._delimiter.ToString();
					sSS = "";
					break;
				}
			}
			if (this._format.Length > 0){
				string[] text = this._format.Split(new char[]{this._delimiter});
				try{
					int iDay = 0;
					iDay = span.Days * 24;
					if (string.Compare("H",this._format.Substring(0,1),true) == 0 &&
						string.Compare("S",this._format.Substring(this._format.Length - 1,1),true) == 0){
						// Each block is padded on the left with cMask up to the width of the
						// matching format block; an hour value wider than its block gets no padding
						// and is shown in full.
						sResult =	new string(cMask ,Math.Max(0,text[0].Length  - (iDay + span.Hours).ToString().Length)) + (iDay + span.Hours).ToString() + sHH +
									new string(cMask ,text[1].Length  - (span.Minutes).ToString().Length)      + (span.Minutes).ToString()       + sMM +
									new string(cMask ,text[2].Length  - (span.Seconds).ToString().Length)      + (span.Seconds).ToString()       + sSS;
					}
					else if (string.Compare("H",this._format.Substring(0,1),true) == 0 &&
							string.Compare("M",this._format.Substring(this._format.Length - 1,1),true) == 0){
						// In delimiter mode, the two-block layout ends after the minutes, with no
						// trailing delimiter.
						if (iMode == 1){
							sMM = "";
						}
						sResult =	new string(cMask ,Math.Max(0,text[0].Length  - (iDay + span.Hours).ToString().Length))  + (iDay + span.Hours).ToString() + sHH +
									new string(cMask ,text[1].Length  - (span.Minutes).ToString().Length)       + (span.Minutes).ToString()       + sMM;
					}
					else if (string.Compare("M",this._format.Substring(0,1),true) == 0 &&
							string.Compare("S",this._format.Substring(this._format.Length - 1,1),true) == 0){
						// Minutes and seconds never have more than two digits, and every accepted
						// layout gives those blocks width two, so their pad counts are never
						// negative.
						sResult =	new string(cMask ,text[0].Length  - (span.Minutes).ToString().Length)      + (span.Minutes).ToString()       + sMM +
									new string(cMask ,text[1].Length  - (span.Seconds).ToString().Length)      + (span.Seconds).ToString()       + sSS;
					}
				}
				catch(Exception){
					// On failure every block is filled with the mask character, keeping the
					// layout but losing the value.
					for(int i=0;i<text.Length;i++){
						sResult += new string(cMask , text[i].Length) + this._delimiter.ToString();
					}
					sResult = sResult.Remove(sResult.Length - 1,1);
				}
			}
			// When ZeroSuppress is on, cMask is '0' here, so this replacement only changes the
			// text when ZeroSuppress is off.
			if (span == TimeSpan.Zero && this._zeroDisplay == false && bFocus == false){
				sResult = sResult.Replace('0',cMask);
			}
			return sResult;
		}
		/// <summary>
		/// 文字列から時間を取得します
		/// </summary>
		/// <param name="text">文字列</param>
		/// <returns>時間</returns>
		private System.TimeSpan? TimeConvert(string text){
			// Converts labelled text to delimiter form, then turns mask, space and prompt
			// characters into '0' so that padded blocks parse as numbers.
			text = this.TimeSpanText(text);

			if (this._format.Length > 0 && text.Length  > 0){
				string[] texts = text.Split(new char[]{this._delimiter});
				for(int i=0;i<texts.Length;i++){
					for(int j=0;j<texts[i].Length;j++){
						if (char.IsDigit(texts[i],j) == false){
							if (texts[i].Substring(j,1) == this._mask.ToString() ||
								texts[i].Substring(j,1) == this._maskSpace.ToString() ||
								texts[i].Substring(j,1) == this._maskInput.ToString()){
								texts[i] = texts[i].Remove(j,1);
								texts[i] = texts[i].Insert(j,"0");
							}
						}
					}
				}
				if (string.Compare("H",this._format.Substring(0,1),true) == 0 &&
					string.Compare("S",this._format.Substring(this._format.Length - 1,1),true) == 0){
					try{
						// The TimeSpan constructor carries overflowing parts forward, so "00:75"
						// in an H…M layout gives 01:15:00. Too few blocks or leftover non-digits
						// throw, the exception is caught, and the method returns null.
						return new TimeSpan(int.Parse(texts[0]),int.Parse(texts[1]),int.Parse(texts[2]));
					}
					catch(Exception ex){
						ex.ToString();
					}
				}
				else if (string.Compare("H",this._format.Substring(0,1),true) == 0 &&
						 string.Compare("M",this._format.Substring(this._format.Length - 1,1),true) == 0){
					try{
						return new TimeSpan(int.Parse(texts[0]),int.Parse(texts[1]),0);
					}
					catch(Exception ex){
						ex.ToString();
					}
				}
				else if (string.Compare("M",this._format.Substring(0,1),true) == 0 &&
					    string.Compare("S",this._format.Substring(this._format.Length - 1,1),true) == 0){
					try{
						return new TimeSpan(0,int.Parse(texts[0]),int.Parse(texts[1]));
					}
					catch(Exception ex){
						ex.ToString();
					}
				}
			}
			return null;
		}
		/// <summary>
		/// 引数として渡された値を時間に変換します
		/// </summary>
		/// <param name="iTimeSec">時間を表す秒</param>
		/// <returns>時間</returns>
		public static System.TimeSpan ParseToIntTime(int iTimeSec){
			System.TimeSpan spResult;
			try{
				spResult = new System.TimeSpan(0,0,iTimeSec);
			}
			catch(Exception ex){
				spResult = new System.TimeSpan();
				ex.ToString();
				throw(new ArithmeticException());
			}
			return spResult;
		}
		/// <summary>
		/// 引数として渡された値を秒に変換します
		/// </summary>
		/// <param name="tsTime">時間</param>
		/// <returns>時間を表す秒</returns>
		public static int ParseToTimeInt(System.TimeSpan tsTime){
			int iResult = 0;
			try{
				if (tsTime.Ticks > 0){
					iResult = (int)(tsTime.Ticks / 10000000);
				}
			}
			catch(Exception ex){
				iResult = 0;
				ex.ToString();
			}
			return iResult;
		}
		/// <summary>
		/// 引数として渡された値を日に変換します
		/// </summary>
		/// <param name="iTimeSec">時間を表す秒</param>
		/// <returns>日</returns>
		public static int TimeSpanToDays(int iTimeSec){
			int iResult = 0;
			iResult = ParseToIntTime(iTimeSec).Days;
			return iResult;
		}
		/// <summary>
		/// 引数として渡された値を時に変換します
		/// </summary>
		/// <param name="iTimeSec">時間を表す秒</param>
		/// <returns>時</returns>
		public static int TimeSpanToHours(int iTimeSec){
			int iResult = 0;
			iResult = ParseToIntTime(iTimeSec).Hours;
			return iResult;
		}
		/// <summary>
		/// 引数として渡された値を分に変換します
		/// </summary>
		/// <param name="iTimeSec">時間を表す秒</param>
		/// <returns>分</returns>
		public static int TimeSpanToMinutes(int iTimeSec){
			int iResult = 0;
			iResult = ParseToIntTime(iTimeSec).Minutes;
			return iResult;
		}
		/// <summary>
		/// 引数として渡された値を秒に変換します
		/// </summary>
		/// <param name="iTimeSec">時間を表す秒</param>
		/// <returns>秒</returns>
		public static int TimeSpanToSeconds(int iTimeSec){
			int iResult = 0;
			iResult = ParseToIntTime(iTimeSec).Seconds;
			return iResult;
		}
		/// <summary>
		/// Disposes the container created in InitializeComponent before the base control is
		/// disposed.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Creates only the components container that Dispose releases.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
	}
}
