/*
 * Holds the date-entry settings for a DataGridView column whose cells must be
 * NorlanexDataGridViewDateMaskedTextBoxCell, and turns the display settings into the column's
 * DefaultCellStyle. Setting EraIndicate, DateMask, EraFormat, LiteralText or ZeroSuppress to a new
 * value runs SetCulture, which rebuilds both the FormatProvider and a custom date/time format
 * string taken from GetFormatString. The other settings are only stored and copied by Clone. For
 * the focus colours, WindowText and Yellow act as markers: while a colour holds its marker and the
 * grid is an NorlanexBaseDataGridView, the getter returns the grid's colour instead.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using Norlanex.Types;
using Norlanex.Win.Controls.Interfaces;
using Norlanex.Win.Controls.Bases;

namespace Norlanex.Win.Controls {
	/// <summary>
	/// DataGridViewの列コントロールを定義します。
	/// </summary>
	public class NorlanexDataGridViewDateMaskedTextBoxColumn : DataGridViewColumn, INorlanexDataGridViewColumn {
		// プロパティ用の変数
		private NorlanexInputMessage _focusMessage;
		/// <summary>
		/// WindowText here and Yellow below also serve as the values that make the focus colour
		/// getters defer to the grid.
		/// </summary>
		private Color _focusedForeColor = SystemColors.WindowText;
		private Color _focusedBackColor = Color.Yellow;
		private int _yyStartYear = 1900;
		private int _warekiHosei = -1;
		/// <summary>
		/// Raw flag behind InputEraCode; the getter also checks the era and the mask, so this field
		/// can be true while InputEraCode reads false.
		/// </summary>
		private bool _InputEraCode;
		private DateMaskType _dateMask = DateMaskType.Date;
		private EraFormatType _eraFormat = EraFormatType.ChristianFull;
		private LiteralTextType _literalText = LiteralTextType.WordText;
		private EraIndicateType _eraIndicateType;
		private DateCursorPosition _focusText = DateCursorPosition.Day;
		private bool _exitOnLastChar;
		private bool _zeroSuppress = true;

		/// <summary>
		/// NorlanexGridDateMaskedTextBoxColumnクラスのインスタンスを初期化します。
		/// </summary>
		public NorlanexDataGridViewDateMaskedTextBoxColumn()
			: base(new NorlanexDataGridViewDateMaskedTextBoxCell()) {
			this._focusMessage = new NorlanexInputMessage();
			// Only Format is set here; the defaults give "yyyy年MM月dd日". This class assigns
			// FormatProvider only in SetCulture.
			this.DefaultCellStyle.Format = this.GetFormatString();
		}

		#region public property
		/// <summary>
		/// フォーカスを取得した時の状態からフォーカスメッセージを使用する際のインスタンスを返します。
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("フォーカス制御")]
		[Description("フォーカスメッセージ")]
		public NorlanexInputMessage FocusMessage {
			get { return this._focusMessage; }
			set { this._focusMessage = value; }
		}

		/// <summary>
		/// フォーカス取得時の前景色を取得または設定します。
		/// </summary>
		[Category("表示")]
		[Description("フォーカス取得時の前景色を設定")]
		[AmbientValue(typeof(Color), "WindowText")]
		public Color FocusedForeColor {
			get {
				// A column left at WindowText reads the grid's colour each time, so later changes
				// to the grid's colour show through.
				if(this._focusedForeColor == SystemColors.WindowText) {
					if(this.DataGridView is NorlanexBaseDataGridView) {
						return (this.DataGridView as NorlanexBaseDataGridView).FocusedForeColor;
					}
				}
				return this._focusedForeColor;
			}
			set { this._focusedForeColor = value; }
		}
		/// <summary>
		/// プロパティエディタに目的のプロパティ値をシリアル化するかどうかを示す値を返します。
		/// </summary>
		/// <returns>既定値である場合は false 、それ以外は true を返します。</returns>
		public bool ShouldSerializeFocusedForeColor() {
			if(this.DataGridView != null) {
				if(this.DataGridView is NorlanexBaseDataGridView) {
					// On an NorlanexBaseDataGridView, the colour counts as default when it equals
					// the grid's colour; with no grid or another grid type, WindowText is the
					// default.
					return this._focusedForeColor != (this.DataGridView as NorlanexBaseDataGridView).FocusedForeColor;
				} else return this._focusedForeColor != SystemColors.WindowText;
			} else return this._focusedForeColor != SystemColors.WindowText;
		}

		/// <summary>
		/// プロパティの値を既定値にリセットします。
		/// </summary>
		public void ResetFocusedForeColor() {
			this._focusedForeColor = SystemColors.WindowText;
		}

		/// <summary>
		/// フォーカス取得時の背景色を取得または設定します。
		/// </summary>
		[Category("表示")]
		[Description("フォーカス取得時の背景色を設定")]
		[AmbientValue(typeof(Color), "Yellow")]
		public Color FocusedBackColor {
			get {
				// A column left at Yellow likewise shows the grid's back colour at each read.
				if(this._focusedBackColor == Color.Yellow) {
					if(this.DataGridView is NorlanexBaseDataGridView) {
						return (this.DataGridView as NorlanexBaseDataGridView).FocusedBackColor;
					}
				}
				return this._focusedBackColor;
			}
			set { this._focusedBackColor = value; }
		}

		/// <summary>
		/// プロパティエディタに目的のプロパティ値をシリアル化するかどうかを示す値を返します。
		/// </summary>
		/// <returns>既定値である場合は false 、それ以外は true を返します。</returns>
		public bool ShouldSerializeFocusedBackColor() {
			// Same rule as the fore colour, with Yellow as the default when no
			// NorlanexBaseDataGridView is attached.
			if(this.DataGridView != null) {
				if(this.DataGridView is NorlanexBaseDataGridView) {
					return this._focusedBackColor != (this.DataGridView as NorlanexBaseDataGridView).FocusedBackColor;
				}
				return this._focusedBackColor != Color.Yellow;
			}
			return this._focusedBackColor != Color.Yellow;
		}

		/// <summary>
		/// プロパティの値を既定値にリセットします。
		/// </summary>
		public void ResetFocusedBackColor() {
			this._focusedBackColor = Color.Yellow;
		}

		/// <summary>
		/// 西暦２桁形式を使用する時の有効開始年を設定/取得します。
		/// </summary>
		[Category("日付書式")]
		[Description("西暦２桁形式を使用する時の有効開始年を設定/取得します。")]
		[DefaultValue(1900)]
		public int YYStartYear {
			get {
				return this._yyStartYear;
			}
			set {
				this._yyStartYear = value;
			}
		}
		/// <summary>
		/// 和暦から西暦変換する補正値を設定/取得します。
		/// </summary>
		[Category("日付書式")]
		[Description("和暦から西暦変換する補正値を設定/取得します。")]
		[DefaultValueAttribute(-1)]
		public int WarekiHosei {
			get {
				return this._warekiHosei;
			}
			set {
				this._warekiHosei = value;
			}
		}
		/// <summary>
		/// 和暦入力の時、年号の元号コード入力を許可するかどうかを設定/取得します。
		/// </summary>
		[Category("日付書式")]
		[Description("和暦入力の時、年号の元号コード入力の許可を設定/取得します。")]
		[DefaultValueAttribute(false)]
		public bool InputEraCode {
			get {
				// Returns true only in Japanese era mode with Date, YearMonth or
				// DateTime; otherwise it returns false whatever the stored flag holds.
				return (this.EraIndicate == EraIndicateType.JapaneseEra && (this.DateMask == DateMaskType.Date || this.DateMask == DateMaskType.YearMonth || this.DateMask == DateMaskType.DateTime) && this._InputEraCode);
			}
			set {
				this._InputEraCode = value;
			}
		}
		/// <summary>
		/// 西暦/和暦区分を設定/取得します。
		/// </summary>
		[Category("日付書式")]
		[Description("西暦/和暦区分を設定/取得します。")]
		[DefaultValue(EraIndicateType.ChristianEra)]
		public EraIndicateType EraIndicate {
			get {
				return this._eraIndicateType;
			}
			set {
				if(this._eraIndicateType != value) {
					this._eraIndicateType = value;
					// Each of the five display setters runs SetCulture only on a real change, so
					// assigning the current value leaves DefaultCellStyle untouched.
					this.SetCulture();
				}
			}
		}
		/// <summary>
		/// 日付マスク形式を設定/取得します。
		/// </summary>
		[Category("日付書式")]
		[Description("日付マスク形式を設定/取得します。")]
		[DefaultValueAttribute(DateMaskType.Date)]
		public DateMaskType DateMask {
			get {
				return this._dateMask;
			}
			set {
				if(this._dateMask != value) {
					this._dateMask = value;
					this.SetCulture();
				}
			}
		}
		/// <summary>
		/// 年桁数を設定/取得します。
		/// </summary>
		[Category("日付書式")]
		[Description("年桁数を設定/取得します。")]
		[DefaultValue(EraFormatType.ChristianFull)]
		public EraFormatType EraFormat {
			get {
				return this._eraFormat;
			}
			set {
				if(this._eraFormat != value)
				{
					// JapaneseShort, JapaneseMark and JapaneseOmit are rejected here, although
					// GetFormatString still has cases for them.
					if(value == EraFormatType.JapaneseShort ||
						value == EraFormatType.JapaneseMark ||
						value == EraFormatType.JapaneseOmit) throw new System.ComponentModel.InvalidEnumArgumentException(value.ToString(), (int)value, typeof(EraFormatType));
					this._eraFormat = value;
					this.SetCulture();
				}
			}
		}
		/// <summary>
		/// リテラル文字の表示形式を設定/取得します。
		/// </summary>
		[Category("日付書式")]
		[Description("リテラル文字の表示形式を設定/取得します。")]
		[DefaultValue(LiteralTextType.WordText)]
		public LiteralTextType LiteralText {
			get {
				return this._literalText;
			}
			set {
				if(this._literalText != value) {
					this._literalText = value;
					this.SetCulture();
				}
			}
		}
		/// <summary>
		/// 最初にフォーカスを受取るマスク位置を設定/取得します。
		/// </summary>
		[Category("日付書式")]
		[Description("最初にフォーカスを受取るマスク位置を設定/取得します。")]
		[DefaultValue(DateCursorPosition.Day)]
		public DateCursorPosition FocusText {
			get {
				return this._focusText;
			}
			set {
				this._focusText = value;
			}
		}
		/// <summary>
		/// 入力が最大桁数（文字数）まで到達した際、自動的に次の入力項目へフォーカスを移動するか否かを設定/取得します。
		/// </summary>
		[Category("日付書式")]
		[Description("入力が最大桁数（文字数）まで到達した際、自動的に次の入力項目へフォーカスを移動するか否かを設定/取得します。")]
		[DefaultValue(false)]
		public bool ExitOnLastChar {
			get {
				return this._exitOnLastChar;
			}
			set {
				this._exitOnLastChar = value;
			}
		}
		/// <summary>
		/// ゼロサプレスするかどうかを設定/取得します。
		/// </summary>
		[Category("日付書式")]
		[Description("先頭をゼロ埋めで表示するかを設定/取得します。")]
		[DefaultValue(true)]
		public bool ZeroSuppress {
			get {
				return this._zeroSuppress;
			}
			set {
				if(!this._zeroSuppress.Equals(value)) {
					this._zeroSuppress = value;
					this.SetCulture();
				}
			}
		}
		#endregion

		#region override methods
		/// <summary>
		/// 現在の NorlanexGridDateMaskedTextBoxColumn インスタンスと同じプロパティ値で、新規の NorlanexGridDateMaskedTextBoxColumn インスタンスを作成します。
		/// </summary>
		/// <returns>レコードセットの複製に使用される複製 NorlanexGridDateMaskedTextBoxColumn です。</returns>
		public override object Clone() {
			// Values below go through the public setters, so any that differ from the copy's
			// current values rerun SetCulture on the copy.
			NorlanexDataGridViewDateMaskedTextBoxColumn col = (NorlanexDataGridViewDateMaskedTextBoxColumn)base.Clone();
			col.DateMask = this._dateMask;
			col.EraFormat = this._eraFormat;
			col.EraIndicate = this._eraIndicateType;
			col.ExitOnLastChar = this._exitOnLastChar;
			col.FocusText = this._focusText;
			// Copies the stored flag rather than the InputEraCode getter, so the copy keeps the
			// flag even where the getter reports false.
			col.InputEraCode = this._InputEraCode;
			col.LiteralText = this._literalText;
			col.WarekiHosei = this._warekiHosei;
			col.YYStartYear = this._yyStartYear;
			col.ZeroSuppress = this._zeroSuppress;
			// The copy shares this column's NorlanexInputMessage instance instead of getting its
			// own.
			col.FocusMessage = this._focusMessage;
			// Raw fields are copied, so a marker colour on the source stays a marker and keeps
			// deferring to the grid on the copy.
			col.FocusedForeColor = this._focusedForeColor;
			col.FocusedBackColor = this._focusedBackColor;
			return col;
		}

		/// <summary>
		/// 指定した列に対し、NorlanexDataGridViewDateMaskedTextBoxCellおよび関連アクセス許可
		/// 既定でデフォルトセル スタイルを取得します。
		/// 派生データグリッドビュー列型のセルを、派生データグリッドビュー セルでのみ使用することを確認。
		/// </summary>
		public override DataGridViewCell CellTemplate {
			get {
				return base.CellTemplate;
			}
			set {
				if(!(value is NorlanexDataGridViewDateMaskedTextBoxCell))
					throw new InvalidCastException("NorlanexDataGridViewDateMaskedTextBoxCellオブジェクトを指定してください。");
				base.CellTemplate = value;
			}
		}

		/// <summary>
		/// カルチャ情報を定義します。
		/// </summary>
		private void SetCulture()
		{
			// Japanese era uses ja-JP with JapaneseCalendar, so the g and gg specifiers give an
			// era name and years are counted within the era; every other case uses en-US with the
			// Gregorian calendar.
			CultureInfo culture = null;
			if(this.EraIndicate == EraIndicateType.JapaneseEra) {
				culture = new CultureInfo("ja-JP");
				culture.DateTimeFormat.Calendar = new JapaneseCalendar();
			} else {
				culture = new CultureInfo("en-US");
				culture.DateTimeFormat.Calendar = new GregorianCalendar();
			}
			this.DefaultCellStyle.FormatProvider = culture;
			this.DefaultCellStyle.Format = this.GetFormatString(this.DateMask, this.EraIndicate, this.EraFormat, this.LiteralText, this.ZeroSuppress);
		}

		//表示フォーマットを取得。
		public string GetFormatString() {
			// Reads the column's current settings; the constructor calls this before any setter
			// has run.
			return this.GetFormatString(this.DateMask, this.EraIndicate, this.EraFormat, this.LiteralText, this.ZeroSuppress);
		}
		/// <summary>
		/// カルチャに基づいた表示フォーマットで表示する文字列を取得します。
		/// </summary>
		/// <param name="dateMaskType"></param>
		/// <param name="eraIndicateType"></param>
		/// <param name="eraFormatType"></param>
		/// <param name="literalText"></param>
		/// <param name="zeroSuppress"></param>
		/// <returns></returns>
		public string GetFormatString(DateMaskType dateMaskType, EraIndicateType eraIndicateType, EraFormatType eraFormatType, LiteralTextType literalText, bool zeroSuppress) {
			// Builds a .NET custom date/time format from three parts: a literal after each field,
			// month, day, hour, minute and second specifiers, and the era and year part chosen by
			// eraFormatType.
			string str = string.Empty;
			string nen = string.Empty; // 年
			string gatu = string.Empty; // 月
			string hi = string.Empty; // 日
			string ji = string.Empty; // 時
			string fun = string.Empty; // 分
			string byou = string.Empty; // 秒
			string yy = string.Empty; //"年"
			string era = string.Empty; //和暦
			string MM = string.Empty; //月
			string DD = string.Empty; //日
			string HH = string.Empty; //時
			string mm = string.Empty; //分
			string ss = string.Empty; //秒

			if(literalText == LiteralTextType.WordText) {
				nen = "年";
				gatu = "月";
				hi = "日";
				ji = "時";
				fun = "分";
				byou = "秒";
			} else {
				// Slash mode puts "/" after the year and month and nothing after the day; .NET
				// replaces "/" with the culture's date separator, so the default Date mask reads
				// "yyyy/MM/dd".
				nen = "/";
				gatu = "/";
				hi = string.Empty;
				ji = "/";
				fun = "/";
				byou = string.Empty;
			}
			// True gives two-digit zero-padded specifiers; false gives single-digit ones, with a
			// literal space before month and day, so a month of 3 shows as " 3".
			if(zeroSuppress) {
				MM = "MM";
				DD = "dd";
				HH = "HH";
				mm = "mm";
				ss = "ss";
			} else {
				MM = " M";
				DD = " d";
				HH = "H";
				mm = "m";
				ss = "s";
			}
			// Time and HourMinute skip this branch, so their result holds only the time part.
			if(dateMaskType == DateMaskType.Date || dateMaskType == DateMaskType.DateTime || dateMaskType == DateMaskType.YearMonth ||  dateMaskType == DateMaskType.MonthDay)
			{
				switch(eraFormatType) {
					case EraFormatType.ChristianFull:
						yy = "yyyy";
						break;
					case EraFormatType.ChristianShort:
						yy = "yy";
						break;
					case EraFormatType.JapaneseFull:
						// ChristianFull with Japanese literals and zero padding gives
						// "yyyy年MM月dd日"; JapaneseFull gives "gg yyyy年MM月dd日".
						era = "gg ";
						yy = "yyyy";
						break;
					case EraFormatType.JapaneseShort:
						era = "g ";
						yy = "yy";
						break;
					case EraFormatType.JapaneseMark:
						era = "g ";
						yy = "yy";
						break;
					case EraFormatType.JapaneseOmit:
						// JapaneseOmit sets a two-digit year with no era prefix.
						yy = "yy";
						break;
				}
				// Era prefix, year, month and day are joined in that order, each followed by its
				// literal.
				str = era + yy + nen + MM + gatu + DD + hi;
			}
			if(dateMaskType == DateMaskType.DateTime ||
				dateMaskType == DateMaskType.Time ||
				dateMaskType == DateMaskType.HourMinute) {
				int len = 0;
				// DateTime also appends a time part, with one space between the date and the time.
				if(dateMaskType == DateMaskType.DateTime) len = 1;
				// With word literals and zero padding, the time part is "HH時mm分ss秒", so DateTime
				// with ChristianFull yields "yyyy年MM月dd日 HH時mm分ss秒".
				string time = HH + ji + mm + fun + ss + byou;
				// PadLeft to Length plus len adds exactly len spaces in front: one for DateTime
				// and none for Time and HourMinute.
				str += time.PadLeft(time.Length + len);
			}
			return str;
		}
		
		/// <summary>
		/// DataGridViewプロパティの値が変更されたときに発生します。
		/// </summary>
		protected override void OnDataGridViewChanged() {
			// The base call comes first; by then DataGridView already refers to the new grid, or
			// is null after the column is removed.
			base.OnDataGridViewChanged();
			// Colours that ShouldSerialize reports as default, meaning equal to the grid's current
			// colour, are written back from the grid into the fields.
			if(this.DataGridView is NorlanexBaseDataGridView) {
				if(!this.ShouldSerializeFocusedForeColor()) {
					this._focusedForeColor = (this.DataGridView as NorlanexBaseDataGridView).FocusedForeColor;
				}
				if(!this.ShouldSerializeFocusedBackColor()) {
					this._focusedBackColor = (this.DataGridView as NorlanexBaseDataGridView).FocusedBackColor;
				}
			}
		}
		#endregion
	}
}
