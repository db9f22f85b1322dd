/*
 * Provides a Windows Forms masked text box for typing dates and times one field at a time, in
 * Western years or Japanese eras. The chosen DateMask, EraFormat, EraIndicate and LiteralText
 * settings build a mask string in Masked and a matching format string in GetNorlanexMasked. When
 * era-code input is on, an era literal and sometimes an era-code digit go in front of both
 * strings. _Positions lists the date parts in display order, and GetPositionIndex,
 * SelectedPosition and the selection helpers turn parts into character runs of the display. Key,
 * mouse and focus overrides keep the caret on whole runs, write each run through
 * SetItemPositionText and check digits as they are typed. Reading Date or IsNull runs
 * ValidateText, whose TypeValidationCompleted handler parses the runs into _BaseData, and
 * SetTextData writes _BaseData back as text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Norlanex.Types;
using Norlanex.Utilities;
using Norlanex.Win.Controls.Bases;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Norlanex.Win.Controls
{
    /// <summary>
    ///  日付入力専用コントロール
    /// </summary>
    [ToolboxItem(true)]
    public class NorlanexDateMaskedTextBox : Norlanex.Win.Controls.Bases.NorlanexBaseMaskedTextBox
    {
        #region 表示マスク
        /// <summary>
        /// 西暦書式(西暦・年月日・スラッシュ)
        /// </summary>
        private const string MASK_TEXT_DATE4_N = "0000年90月90日";
        /// <summary>
        /// 西暦書式(西暦２・年月日・スラッシュ)
        /// </summary>
        private const string MASK_TEXT_DATE2_N = "00年90月90日";
        /// <summary>
        /// 西暦書式(西暦・月月)
        /// </summary>
        private const string MASK_TEXT_YYYYMM_N = "0000年90月";
        /// <summary>
        /// 西暦書式(西暦２・年月)
        /// </summary>
        private const string MASK_TEXT_YYMM_N = "00年90月";
        /// <summary>
        /// 西暦書式(月日)
        /// </summary>
        private const string MASK_TEXT_MMDD_N = "90月90日";
        /// <summary>
        /// 西暦書式(西暦・年月日・時刻・スラッシュ)
        /// </summary>
        private const string MASK_TEXT_FULL4_N = "0000年90月90日 90時90分90秒";
        /// <summary>
        /// 西暦書式(西暦２・年月日・時刻・スラッシュ)
        /// </summary>
        private const string MASK_TEXT_FULL2_N = "00年90月90日 90時90分90秒";
        /// <summary>
        /// 西暦書式(時刻)
        /// </summary>
        private const string MASK_TEXT_TIME_N = "90時90分90秒";
        /// <summary>
        /// 西暦書式(時分)
        /// </summary>
        private const string MASK_TEXT_HHMM_N = "90時90分";
        /// <summary>
        /// 和暦書式(西暦・年月日・スラッシュ)
        /// </summary>
        private const string MASK_TEXT_DATE4_S = "0000/90/90";
        /// <summary>
        /// 和暦書式(西暦・年月日・スラッシュ)
        /// </summary>
        private const string MASK_TEXT_DATE2_S = "00/90/90";
        /// <summary>
        /// 和暦書式(西暦・月月)
        /// </summary>
        private const string MASK_TEXT_YYYYMM_S = "0000/90";
        /// <summary>
        /// 和暦書式(西暦・月月)
        /// </summary>
        private const string MASK_TEXT_YYMM_S = "00/90";
        /// <summary>
        /// 和暦書式(西暦・年月日・スラッシュ)
        /// </summary>
        private const string MASK_TEXT_MMDD_S = "90/90";
        /// <summary>
        /// 西暦書式(西暦・年月日・時刻・スラッシュ)
        /// </summary>
        private const string MASK_TEXT_FULL4_S = "0000/90/90 90:90:90";
        /// <summary>
        /// 和暦書式(西暦２・年月日・時刻・スラッシュ)
        /// </summary>
        private const string MASK_TEXT_FULL2_S = "00/90/90 90:90:90";
        /// <summary>
        /// 和暦書式(時刻)
        /// </summary>
        private const string MASK_TEXT_TIME_S = "90:90:90";
        /// <summary>
        /// 和暦書式(時分)
        /// </summary>
        private const string MASK_TEXT_HHMM_S = "90:90";
        /// <summary>入力元号コードマスク</summary>
        private const string MASK_INPUT_JPCODE = "9";
        /// <summary>元号コードマスク</summary>
        private const string MASK_NORLANEX_JPCODE = "G";
        /// <summary>
        /// 表示書式マスク(西暦・年月日・スラッシュ)
        /// </summary>
        private const string MASK_NORLANEX_DATE4_N_ZERO = "YY年MM月dd日";
        /// <summary>
        /// 表示書式マスク(西暦２・年月日・スラッシュ)
        /// </summary>
        private const string MASK_NORLANEX_DATE2_N_ZERO = "yy年MM月dd日";
        /// <summary>
        /// 表示書式マスク(西暦・月月)
        /// </summary>
        private const string MASK_NORLANEX_YYYYMM_N_ZERO = "YY年MM月";
        /// <summary>
        /// 表示書式マスク(西暦２・年月)
        /// </summary>
        private const string MASK_NORLANEX_YYMM_N_ZERO = "yy年MM月";
        /// <summary>
        /// 表示書式マスク(月日)
        /// </summary>
        private const string MASK_NORLANEX_MMDD_N_ZERO = "MM月dd日";
        /// <summary>
        /// 表示書式マスク(西暦・年月日・時刻・スラッシュ)
        /// </summary>
        private const string MASK_NORLANEX_FULL4_N_ZERO = "YY年MM月dd日 HH時mm分ss秒";
        /// <summary>
        /// 表示書式マスク(西暦２・年月日・時刻・スラッシュ)
        /// </summary>
        private const string MASK_NORLANEX_FULL2_N_ZERO = "yy年MM月dd日 HH時mm分ss秒";
        /// <summary>
        /// 表示書式マスク(時刻)
        /// </summary>
        private const string MASK_NORLANEX_TIME_N_ZERO = "HH時mm分ss秒";
        /// <summary>
        /// 表示書式マスク(時分)
        /// </summary>
        private const string MASK_NORLANEX_HHMM_N_ZERO = "HH時mm分";
        /// <summary>
        /// 表示書式マスク(西暦・年月日・スラッシュ)
        /// </summary>
        private const string MASK_NORLANEX_DATE4_S_ZERO = "YY/MM/dd";
        /// <summary>
        /// 表示書式マスク(西暦２・年月日・スラッシュ)
        /// </summary>
        private const string MASK_NORLANEX_DATE2_S_ZERO = "yy/MM/dd";
        /// <summary>
        /// 表示書式マスク(西暦・月月)
        /// </summary>
        private const string MASK_NORLANEX_YYYYMM_S_ZERO = "YY/MM";
        /// <summary>
        /// 表示書式マスク(西暦２・年月)
        /// </summary>
        private const string MASK_NORLANEX_YYMM_S_ZERO = "yy/MM";
        /// <summary>
        /// 表示書式マスク(月月)
        /// </summary>
        private const string MASK_NORLANEX_MMDD_S_ZERO = "MM/dd";
        /// <summary>
        /// 表示書式マスク(西暦・年月日・時刻・スラッシュ)
        /// </summary>
        private const string MASK_NORLANEX_FULL4_S_ZERO = "YY/MM/dd HH:mm:ss";
        /// <summary>
        /// 表示書式マスク(西暦２・年月日・時刻・スラッシュ)
        /// </summary>
        private const string MASK_NORLANEX_FULL2_S_ZERO = "yy/MM/dd HH:mm:ss";
        /// <summary>
        /// 表示書式マスク(時刻)
        /// </summary>
        private const string MASK_NORLANEX_TIME_S_ZERO = "HH:mm:ss";
        /// <summary>
        /// 表示書式マスク(時分)
        /// </summary>
        private const string MASK_NORLANEX_HHMM_S_ZERO = "HH:mm";
        /// <summary>
        /// 表示書式マスク(西暦・年月日・スラッシュ)
        /// </summary>
        private const string MASK_NORLANEX_DATE4_N = "YYY年MMM月ddd日";
        /// <summary>
        /// 表示書式マスク(西暦２・年月日・スラッシュ)
        /// </summary>
        private const string MASK_NORLANEX_DATE2_N = "yyy年MMM月ddd日";
        /// <summary>
        /// 表示書式マスク(西暦・月月)
        /// </summary>
        private const string MASK_NORLANEX_YYYYMM_N = "YYY年MMM月";
        /// <summary>
        /// 表示書式マスク(西暦２・年月)
        /// </summary>
        private const string MASK_NORLANEX_YYMM_N = "yyy年MMM月";
        /// <summary>
        /// 表示書式マスク(月日)
        /// </summary>
        private const string MASK_NORLANEX_MMDD_N = "MMM月ddd日";
        /// <summary>
        /// 表示書式マスク(西暦・年月日・時刻・スラッシュ)
        /// </summary>
        private const string MASK_NORLANEX_FULL4_N = "YYY年MMM月ddd日 HHH時mmm分sss秒";
        /// <summary>
        /// 表示書式マスク(西暦２・年月日・時刻・スラッシュ)
        /// </summary>
        private const string MASK_NORLANEX_FULL2_N = "yyy年MMM月ddd日 HHH時mmm分sss秒";
        /// <summary>
        /// 表示書式マスク(時刻)
        /// </summary>
        private const string MASK_NORLANEX_TIME_N = "HHH時mmm分sss秒";
        /// <summary>
        /// 表示書式マスク(時分)
        /// </summary>
        private const string MASK_NORLANEX_HHMM_N = "HHH時mmm分";
        /// <summary>
        /// 表示書式マスク(西暦・年月日・スラッシュ)
        /// </summary>
        private const string MASK_NORLANEX_DATE4_S = "YYY/MMM/ddd";
        /// <summary>
        /// 表示書式マスク(西暦２・年月日・スラッシュ)
        /// </summary>
        private const string MASK_NORLANEX_DATE2_S = "yyy/MMM/ddd";
        /// <summary>
        /// 表示書式マスク(西暦・月月)
        /// </summary>
        private const string MASK_NORLANEX_YYYYMM_S = "YYY/MMM";
        /// <summary>
        /// 表示書式マスク(西暦２・年月)
        /// </summary>
        private const string MASK_NORLANEX_YYMM_S = "yyy/MMM";
        /// <summary>
        /// 表示書式マスク(月月)
        /// </summary>
        private const string MASK_NORLANEX_MMDD_S = "MMM/ddd";
        /// <summary>
        /// 表示書式マスク(西暦・年月日・時刻・スラッシュ)
        /// </summary>
        private const string MASK_NORLANEX_FULL4_S = "YYY/MMM/ddd HHH:mmm:sss";
        /// <summary>
        /// 表示書式マスク(西暦２・年月日・時刻・スラッシュ)
        /// </summary>
        private const string MASK_NORLANEX_FULL2_S = "yyy/MMM/ddd HHH:mmm:sss";
        /// <summary>
        /// 表示書式マスク(時刻)
        /// </summary>
        private const string MASK_NORLANEX_TIME_S = "HHH:mmm:sss";
        /// <summary>
        /// 表示書式マスク(時分)
        /// </summary>
        private const string MASK_NORLANEX_HHMM_S = "HHH:mmm";
        #endregion

        #region 初期値定義

        #region 和暦定義
        /// <summary>和暦補正値なし</summary>
        private const int JP_HOSEI_NONE = -1;
        /// <summary>平成</summary>
        private const int JP_HOSEI_H = 1988;
        /// <summary>昭和</summary>
        private const int JP_HOSEI_S = 1925;
        /// <summary>大正</summary>
        private const int JP_HOSEI_T = 1911;
        /// <summary>明治</summary>
        private const int JP_HOSEI_M = 1867;
        #endregion

        /// <summary>
        /// 日付宣言
        /// </summary>
        private DateMaskType _dateMaskType = DateMaskType.Date;
        /// <summary>和暦・西暦区分設定定義</summary>
        private EraIndicateType _EraIndicateType = EraIndicateType.ChristianEra;
        /// <summary>年書式定義</summary>
        private EraFormatType _EraFormaType = EraFormatType.ChristianFull;
        /// <summary>リテラル表示形式定義</summary>
        private LiteralTextType _literalTextType = LiteralTextType.WordText;
        /// <summary>西暦の開始年（yy用）</summary>
        private int _yyStartYear = 1900;
        /// <summary>和暦の補正値</summary>
        private int _warekiHosei = JP_HOSEI_NONE;
        /// <summary>内部日付のnet標準日付型</summary>
        private NorlanexFullDateTime _BaseData = new NorlanexFullDateTime();

        /// <summary>テキスト確定時にクリアを許可するか</summary>
        private bool _Commit = true;
        /// <summary>入力初期位置定義</summary>
        private DateCursorPosition _startFoucus = DateCursorPosition.Default;
        /// <summary>マスク入力用定義</summary>
        private char _maskText = '0';
        /// <summary>和暦区切り文字</summary>
        private string _EraNameBk = " ";
        /// <summary>和暦区切り文字</summary>
        private string _EraCodeBK = ":";
        /// <summary>ゼロ埋めするかの定義</summary>
        private bool _ZeroSuppress = true;
        /// <summary>和暦コード</summary>
        private string _JPCode = string.Empty;
        /// <summary>和暦コードリスト</summary>
        private List<int> _JPCodeList = new List<int>();
        /// <summary>日付マスクの有効箇所</summary>
        private List<DateCursorPosition> _Positions = new List<DateCursorPosition>();
        /// <summary>元号コード入力許可</summary>
        private bool _InputEraCode;
        /// <summary>コンポーネント</summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NorlanexDateMaskedTextBox()
        {
            // Both the base and the hidden PromptChar are set to a blank. Blank fields are
            // recognised throughout by trimming this character.
            base.PromptChar = ' ';
            // This assignment targets the auto-property declared further down, which hides the
            // base member of the same name. Only base.PromptChar shapes the mask. Every other read
            // of the prompt in this class goes through base.PromptChar, so the blank set on the
            // line above is the one that counts.
            PromptChar = ' ';
            // DateMask is set after PromptChar so that the first mask and the part list are built
            // with the blank prompt.
            DateMask = DateMaskType.Date;

            // A new ja-JP culture starts with the Gregorian calendar, so JapaneseCalendar is
            // assigned before its Eras are read. The same two-line setup recurs wherever an era
            // name is looked up or an era-prefixed string is parsed with the "gg" pattern.
            CultureInfo ci = new CultureInfo("ja-JP");
            ci.DateTimeFormat.Calendar = new JapaneseCalendar();
            // The era numbers are taken from the Japanese calendar of the running framework, so
            // eras it adds later are accepted without code changes.
            foreach (int era in ci.DateTimeFormat.Calendar.Eras)
            {
                // _JPCodeList keeps the calendar's order. GetggLiteralCode returns the first match
                // in this order, JapaneseYearOverflow compares against element 0, and the
                // validation handler falls back to the last element when it has no era literal.
                _JPCodeList.Add(era);
            }

            // The validation handler is where typed text becomes _BaseData. It runs whenever
            // ValidateText is called, and TextCommit calls it each time Date or IsNull is read.
            TypeValidationCompleted += new TypeValidationEventHandler(NorlanexDateMaskedTextBox_TypeValidationCompleted);
            // Mask rejections only move the caret, because OnKeyPress has already filtered and
            // placed each digit itself through SetItemPositionText.
            MaskInputRejected += new MaskInputRejectedEventHandler(NorlanexDateMaskedTextBox_MaskInputRejected);

            // InitializeComponent only creates the component container that Dispose later
            // releases.
            InitializeComponent();

            // Validation yields a string only; the real parse is done in TypeValidationCompleted.
            base.ValidatingType = typeof(string);
            // With this off, OnEnter chooses the field to select from FocusText instead of the
            // base selecting the whole text.
            base.FocusSelectAll = false;
        }
        #endregion

        #region 公開プロパティ
        /// <summary>
        /// フィルタ用書式マスク
        /// </summary>
        /// <remarks>
        /// 通常、この書式はデザイン時にのみ使用し、アプリケーションのコード内ではテキストプロパティ使用すること
        /// </remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
        public string Mask
        {
            // Mask and the hidden members after it are plain auto-properties that hide the base
            // members of the same names. They hold their own values and do not touch the base
            // control, which this class sets up through base.Mask, base.PromptChar and similar
            // calls.
            get;
            set;
        }

        /// <summary>
        /// マスク入力時に未入力状態を示す代替文字
        /// </summary>
        [DefaultValue((char)' '), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public char PromptChar
        {
            get;
            set;
        }

        /// <summary>
        /// システムの既定のパスワード文字を使用
        /// </summary>
        [DefaultValue((bool)false), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public bool UseSystemPasswordChar
        {
            get;
            set;
        }


        /// <summary>
        /// 数値入力時に年月日の区切り文字をスキップするか設定
        /// </summary>
        [DefaultValue((bool)false), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public bool SkipLiterals
        {
            get;
            set;
        }


        /// <summary>
        /// このコントロールでショートカットキーを許可するかの定義
        /// </summary>
        [Browsable(false), DefaultValue((bool)false), EditorBrowsable(EditorBrowsableState.Never)]
        public virtual bool ShortcutsEnabled
        {
            // Because this hiding property is virtual, a derived class that overrides
            // ShortcutsEnabled overrides this auto-property, not the base control's member.
            get;
            set;
        }


        /// <summary>
        /// スペースキーが押された場合の動作定義
        /// </summary>
        [DefaultValue((bool)false), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public bool ResetOnSpace
        {
            get;
            set;
        }


        /// <summary>
        /// プロンプト文字を入力するとリセットされるかの定義
        /// </summary>
        [DefaultValue((bool)false), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public bool ResetOnPrompt
        {
            get;
            set;
        }


        /// <summary>
        /// テキストボックスに表示される文字を定義
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public char PasswordChar
        {
            get;
            set;
        }


        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public System.Globalization.CultureInfo Culture
        {
            // The base control's own Culture, not this property, supplies the date and time
            // separators that the base shows for the '/' and ':' characters in the masks.
            get;
            set;
        }


        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public bool AsciiOnly
        {
            get;
            set;
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public bool BeepOnError
        {
            get;
            set;
        }


        /// <summary>
        /// プロンプト(マスク文字の代わりに表示する文字)を入力できるかの設定
        /// </summary>
        [DefaultValue(false), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public bool AllowPromptAsInput
        {
            get;
            set;
        }


        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public string Text
        {
            // Code here writes base.Text. A caller holding this class's type that assigns Text
            // sets only this auto-property and leaves the display unchanged. A caller holding a
            // base-type reference reaches the real Text.
            get;
            set;
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        [DefaultValue(false)]
        public bool FocusSelectAll
        {
            get;
            set;
        }


        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public ImeMode ImeMode
        {
            // OnEnter sets base.ImeMode directly, so the value stored in this hiding property does
            // not decide the input mode.
            get;
            set;
        }


        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Type ValidatingType
        {
            get;
            set;
        }

        /// <summary>
        /// 西暦で"yy"を入力時の開始年
        /// </summary>
        [Category("日付書式"), DefaultValue((int)1900), Description("西暦２桁形式を使用する時の有効開始年を設定/取得します。")]
        public int YYStartYear
        {
            // The pivot is read only by YearWK when EraFormat is ChristianShort. Changing it
            // neither rebuilds the mask nor redraws the current text, so the new pivot takes
            // effect at the next commit.
            get { return _yyStartYear; }
            set { _yyStartYear = value; }
        }

        /// <summary>
        /// 和暦入力時の西暦補正値
        /// </summary>
        [Category("日付書式"), DefaultValue((int)JP_HOSEI_NONE), Description("和暦から西暦変換する補正値を設定/取得します。")]
        public int WarekiHosei
        {
            // When this is not JP_HOSEI_NONE, YearWK adds it to the typed year instead of parsing
            // through the calendar, and GetggLiteral shows the era tied to one of the four
            // offsets. Setting it does not rebuild the mask or redraw the text.
            get { return _warekiHosei; }
            set { _warekiHosei = value; }
        }

        /// <summary>
        /// 和暦入力の時に元号コードで入力を許可するか否かの設定
        /// </summary>
        [Category("日付書式"), DefaultValue(false), Description("和暦入力の時、年号の元号コード入力の許可を設定/取得します。")]
        public bool InputEraCode
        {
            get
            {
                // This is only true for Japanese-era display with a mask that has a year part. The
                // stored flag alone is not enough, because a later change of EraIndicate or
                // DateMask would otherwise leave it on.
                return (EraIndicate == EraIndicateType.JapaneseEra && (DateMask == DateMaskType.Date || DateMask == DateMaskType.YearMonth || DateMask == DateMaskType.DateTime) && _InputEraCode);

            }

            set
            {
                // Western display and time-only masks force the flag off, whatever value is
                // assigned.
                if (EraIndicate == EraIndicateType.ChristianEra || DateMask == DateMaskType.HourMinute
                                   || DateMask == DateMaskType.Time)
                {
                    // A value assigned while these settings hold is lost. Switching EraIndicate or
                    // DateMask back later does not restore it, so InputEraCode must be assigned
                    // again after such a switch.
                    _InputEraCode = false;
                    return;
                }

                _InputEraCode = value;
            }
        }
        /// <summary>
        /// 西暦・和暦区分設定・Default・AD・JP
        /// </summary>
        /// <remarks>
        /// 取得の場合は元データ(Default・AD・JP)を返す。　 
        /// </remarks>
        [Category("日付書式"), DefaultValue((EraIndicateType)EraIndicateType.ChristianEra), Description("西暦/和暦区分を設定/取得します。")]
        public EraIndicateType EraIndicate
        {
            get
            {
                return _EraIndicateType;
            }
            set
            {
                // Assigning the current value does nothing, so the mask, the text and the era-code
                // flag are left as they are.
                if (_EraIndicateType != value)
                {
                    // The value is saved before the switch, because rebuilding the mask clears the
                    // text. It is written back afterwards so the display uses the new era style.
                    DateTime? DateTimeBk = DateTimeValue;

                    // The field must change before Masked runs, because Masked reads it through
                    // GetggLiteral to decide whether an era literal goes in front of the mask.
                    _EraIndicateType = value;

                    //表示部の切替を行うために、リテラル部を再設定する
                    Masked(string.Empty);

                    //再描画
                    DateTimeValue = DateTimeBk;

                    if (_EraIndicateType == EraIndicateType.ChristianEra)
                    {
                        // Through the setter, this also drops any era-code flag set earlier, so
                        // switching back to JapaneseEra starts with era-code input off.
                        InputEraCode = false;
                    }
                }
            }
        }

        /// <summary>
        /// 日付フォーマット
        /// </summary>
        [Category("日付書式"), DefaultValue(DateMaskType.Date), Description("日付マスク形式を設定/取得します。")]
        public DateMaskType DateMask
        {
            get { return _dateMaskType; }
            set
            {
                // The new mask type is stored before Masked so that the rebuilt mask has the new
                // shape. Unlike EraIndicate and EraFormat, the current value is not saved and
                // written back here, and assigning the same mask still rebuilds everything.
                _dateMaskType = value;

                //表示部の切替を行うために、リテラル部を再設定する
                Masked(string.Empty);
                // _Positions lists the parts in display order. It drives GetText, OnValidating and
                // the field navigation, so it must match the mask built just above.
                _Positions.Clear();


                switch (_dateMaskType)
                {
                    // The order of parts added here must match the mjObj numbers in
                    // GetPositionIndex and the loopCount cases in SelectedPosition for the same
                    // mask type, because all three describe the same runs of the mask.
                    case DateMaskType.DateTime:
                        _Positions.Add(DateCursorPosition.Year);
                        _Positions.Add(DateCursorPosition.Month);
                        _Positions.Add(DateCursorPosition.Day);
                        _Positions.Add(DateCursorPosition.Hour);
                        _Positions.Add(DateCursorPosition.Minute);
                        _Positions.Add(DateCursorPosition.Second);
                        // Setting InputEraCode here runs its setter with the stored value, which
                        // turns it off for the time-only mask. With DateTime, it keeps the
                        // stored value.
                        InputEraCode = false;
                        break;
                    case DateMaskType.YearMonth:
                        _Positions.Add(DateCursorPosition.Year);
                        _Positions.Add(DateCursorPosition.Month);
                        break;
                    case DateMaskType.MonthDay:
                        _Positions.Add(DateCursorPosition.Month);
                        _Positions.Add(DateCursorPosition.Day);
                        break;
                    case DateMaskType.Date:
                        _Positions.Add(DateCursorPosition.Year);
                        _Positions.Add(DateCursorPosition.Month);
                        _Positions.Add(DateCursorPosition.Day);
                        break;
                    case DateMaskType.HourMinute:
                        _Positions.Add(DateCursorPosition.Hour);
                        _Positions.Add(DateCursorPosition.Minute);
                        break;
                    case DateMaskType.Time:
                        _Positions.Add(DateCursorPosition.Hour);
                        _Positions.Add(DateCursorPosition.Minute);
                        _Positions.Add(DateCursorPosition.Second);
                        InputEraCode = false;
                        break;
                }
            }
        }




        /// <summary>
        /// 日付表記年桁数
        /// </summary>
        [Description("年桁数を設定/取得します。"), DefaultValue(typeof(EraFormatType), "ChristianFull"), Category("日付書式")]
        public EraFormatType EraFormat
        {
            get { return _EraFormaType; }
            set
            {
                // The value is written back only if the mask change altered it, so that an
                // unchanged value does not redraw. Mono's MaskedTextBox drops the text with the
                // old mask (the .NET Framework carries it over), so there it is always written
                // back: a form shown again runs its Load there and sets this once more.
                DateTime? DateTimeBk = DateTimeValue;
                // The format is stored before Masked, which picks the four-digit year mask only
                // for ChristianFull and the two-digit one for every other format.
                _EraFormaType = value;

                //表示部の切替を行うために、リテラル部を再設定する
                Masked(string.Empty);

                //再描画
                DateTime? now = DateTimeValue;
                if (now != DateTimeBk || MonoHost.IsMono)
                {
                    DateTimeValue = DateTimeBk;
                }
            }
        }

        /// <summary>
        /// リテラル表示方式
        /// </summary>
        [Description("リテラル文字の表示形式を設定/取得します。"), Category("日付書式"), DefaultValue(typeof(LiteralTextType), "WordText")]
        public LiteralTextType LiteralText
        {
            get { return _literalTextType; }
            set
            {
                // Switching between the word literals 年, 月 and 日 and the symbol literals '/' and
                // ':' rebuilds only the mask. The value is not saved and written back as
                // EraIndicate does.
                _literalTextType = value;
                Masked(string.Empty);
            }
        }

        /// <summary>
        /// TimeSpan型でDB値を設定/取得します。
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object AsDBTimeSpan
        {
            get
            {
                // Null, or any failure to build the span, gives DBNull rather than an exception.
                if (IsNull) return DBNull.Value;

                try
                {
                    TimeSpan ret = new TimeSpan();

                    // GetTimeSpan reads hour, minute and second only for the time masks. Under
                    // Date, YearMonth or MonthDay it still returns true, so this getter gives a
                    // zero TimeSpan rather than DBNull for a complete date.
                    if (GetTimeSpan(out ret))
                    {
                        return ret;
                    }
                    else
                    {
                        return DBNull.Value;
                    }
                }
                catch (Exception)
                {
                    return DBNull.Value;
                }
            }

            set
            {
                // Both null and DBNull clear the box through the Date setter, which also nulls
                // _BaseData.
                if (value == null || value == DBNull.Value)
                {
                    Date = null;
                }
                else
                {
                    try
                    {
                        // The unboxing cast throws for anything but a boxed TimeSpan, and the
                        // catch turns that into Clear. SetTimeSpan writes only the hour, minute
                        // and second runs, so on a DateTime mask the date runs keep whatever text
                        // they had before the commit.
                        SetTimeSpan((TimeSpan)value);
                        // The new text is committed at once, so that Date and IsNull reflect it.
                        TextCommit(true);
                    }
                    catch (Exception)
                    {
                        // A value that is not a TimeSpan ends up clearing the box.
                        Clear();
                    }
                }
            }
        }

        /// <summary>
        /// 時刻型を設定/取得します。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public TimeSpan? TimeSpanValue
        {
            get
            {
                TimeSpan ret = new TimeSpan();
                if (GetTimeSpan(out ret))
                {
                    return ret;
                }
                else
                {
                    return null;
                }
            }

            set
            {
                if (value == null)
                {
                    Date = null;
                }
                else
                {
                    // For Date, YearMonth and MonthDay masks SetTimeSpan writes nothing and
                    // returns false, and that result is not checked. The commit then re-parses
                    // whatever text is already shown.
                    SetTimeSpan(value.Value);
                    TextCommit(true);
                }
            }
        }





        /// <summary>
        /// 値（日付・時刻）を設定または取得します。
        /// </summary>
        [Category("日付書式"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("値（日付・時刻）を取得または設定します。")]
        public NorlanexFullDateTime Date
        {
            get
            {
                // Reading Date first commits the typed text, so it may replace or null _BaseData.
                TextCommit(true);
                return _BaseData;
            }
            set
            {
                // The value is stored first so that SetTextData formats it. For null, Clear then
                // nulls _BaseData again after clearing the text.
                _BaseData = value;

                if (value != null)
                {
                    // Adding 0 ms is used to cut off the milliseconds, so a value set and read
                    // back compares equal at second precision.
                    _BaseData = _BaseData.AddMilliseconds(0);    // ミリ秒切り捨て
                    SetTextData();
                }
                else
                {
                    Clear();
                }
            }
        }

        /// <summary>
        /// 日付型を設定/取得します。
        /// </summary>
        [Category("日付書式"), Description("日付型を設定/取得します。"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Always)]
        public DateTime? DateTimeValue
        {
            get
            {
                // This reads _BaseData without committing, unlike Date, so digits typed since the
                // last commit are not reflected until Date, IsNull or a validation has run.
                return _BaseData == null ? null : (DateTime?)_BaseData.ToDateTime();
            }

            set
            {
                if (value == null)
                {
                    Date = null;
                    return;
                }

                // A null DateTime clears the box, the same as setting Date to null.
                Date = new NorlanexFullDateTime((DateTime)value);
            }
        }

        /// <summary>
        /// DB日付値(DateTime)で設定/取得する
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Always)]
        public object AsDBDate
        {
            get
            {
                object ret;
                if (IsNull)
                {
                    ret = DBNull.Value;
                }
                else
                {
                    try
                    {
                        // IsNull returned false, so _BaseData is set and DateTimeValue has a
                        // value. Any exception from the conversion still yields DBNull instead of
                        // propagating.
                        ret = DateTimeValue.Value;
                    }
                    catch (Exception)
                    {
                        ret = DBNull.Value;
                    }
                }
                return ret;
            }

            set
            {
                if (value == null || value == DBNull.Value)
                {
                    Date = null;
                }
                else
                {
                    try
                    {
                        // The unboxing cast throws for anything other than a boxed DateTime, and
                        // the catch turns that into Clear. A DateTime? that is null arrives here
                        // as null and has already been handled above.
                        DateTimeValue = (DateTime)value;
                    }
                    catch (Exception)
                    {
                        Clear();
                    }
                }
            }
        }

        /// <summary>
        /// DB日付値(yyyyMMdd,yyMMdd,yyyyMM,yyMM,MMdd)で設定/取得する
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object AsDBValue
        {
            get
            {
                object ret;
                if (IsNull)
                {
                    ret = DBNull.Value;
                }
                else
                {
                    try
                    {
                        // The string uses the current culture's DateTime format.
                        ret = DateTimeValue.Value.ToString();
                    }
                    catch (Exception)
                    {
                        ret = DBNull.Value;
                    }
                }
                return ret;
            }

            set
            {
                if (value == null || value == DBNull.Value)
                {
                    Date = null;
                }
                else
                {
                    try
                    {
                        // A value that NorlanexFullDateTime cannot parse clears the box instead of
                        // throwing.
                        Date = NorlanexFullDateTime.Parse(value.ToString());
                    }
                    catch
                    {
                        Date = null;
                    }
                }
            }
        }

        /// <summary>
        /// NULL判定
        /// </summary>
        [Browsable(false)]
        public bool IsNull
        {
            get
            {
                // TextCommit runs ValidateText, and its handler may replace or null _BaseData, so
                // the test below sees the freshly committed value.
                TextCommit(true);
                // Incomplete input counts as null even when a value is held, so DB getters return
                // DBNull for half-typed dates.
                return _BaseData == null || !GetFullInputCompleted();
            }
        }


        /// <summary>
        /// 初期フォーカスを設定する
        /// </summary>
        [Category("日付書式"), Description("最初にフォーカスを受取るマスク位置を設定/取得します。"), DefaultValue(DateCursorPosition.Default)]
        public DateCursorPosition FocusText
        {
            get { return _startFoucus; }
            // Only OnEnter reads this, turning it into a character index with GetPositionIndex. A
            // part the current mask lacks gives -1, and ItemPositionSelection then scans forward
            // from -1 to the first run, so the first field is selected.
            set { _startFoucus = value; }
        }


        /// <summary>
        /// 最大桁数入力されたら自動で次の項目へ移動させるかの定義
        /// </summary>
        [Category("日付書式"), Description("入力が最大桁数（文字数）まで到達した際、自動的に次の入力項目へフォーカスを移動するか否かを設定/取得します。"), DefaultValue(false)]
        public bool ExitOnLastChar
        {
            get;
            set;
        }

        /// <summary>
        /// 置き換え文字を使用するか
        /// </summary>
        /// <remarks>
        /// 通常はゼロ埋めで表示する
        /// </remarks>
        [Category("日付書式"), Description("先頭をゼロ埋めで表示するかを設定/取得します。"), DefaultValue(true)]
        public bool ZeroSuppress
        {
            get { return _ZeroSuppress; }
            set
            {
                // Setting the same value skips the redraw. GetFullInputCompleted also depends on
                // this flag, so changing it changes when IsNull treats partly typed input as a
                // value.
                if (_ZeroSuppress != value)
                {
                    _ZeroSuppress = value;
                    // Changing the zero-fill redraws the current value in the new style at once.
                    SetTextData();
                }
            }
        }
        #endregion

        #region 内部プロパティ

        /// <summary>
        /// （スプレッド用）和暦を取得します。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int JpEraIndex
        {
            get
            {
                if (_BaseData != null)
                {
                    if (EraFormat == EraFormatType.ChristianFull ||
                        EraFormat == EraFormatType.ChristianShort)
                    {
                        // The era index is returned only for Western year formats; every other
                        // format gives 0.
                        return _BaseData.JapaneseEraIndex;
                    }
                }

                return 0;
            }
        }


        /// <summary>
        /// 年部分を取り出す
        /// </summary>
        /// <remarks>
        /// 年部分を数字に変換しにくいため追加
        /// </remarks>
        [Browsable(false)]
        public int Year
        {
            // These part getters read _BaseData directly without committing, so they show the last
            // committed value. YearWK, MonthWK and DayWK read the runs of the display instead, and
            // the key handlers use those.
            get
            {
                // Parts that are empty or have no value give 0 instead of throwing.
                if (_BaseData != null && !_BaseData.YearIsEmpty)
                {
                    return _BaseData.Year;
                }
                else
                {
                    return 0;
                }
            }
        }


        /// <summary>
        /// 月部分を取り出す
        /// </summary>
        [Browsable(false)]
        public int Month
        {
            get
            {
                if (_BaseData != null && !_BaseData.MonthIsEmpty)
                {
                    return _BaseData.Month;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 日部分を取り出す
        /// </summary>
        [Browsable(false)]
        public int Day
        {
            get
            {
                if (_BaseData != null && !_BaseData.DayIsEmpty)
                {
                    return _BaseData.Day;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 時部分を取り出す
        /// </summary>
        [Browsable(false)]
        public int Hour
        {
            get
            {
                if (_BaseData != null && !_BaseData.HourIsEmpty)
                {
                    return _BaseData.Hour;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 分部分を取り出す
        /// </summary>
        [Browsable(false)]
        public int Minute
        {
            get
            {
                if (_BaseData != null && !_BaseData.MinuteIsEmpty)
                {
                    return _BaseData.Minute;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 秒部分を取り出す
        /// </summary>
        [Browsable(false)]
        public int Second
        {
            get
            {
                if (_BaseData != null && !_BaseData.SecondIsEmpty)
                {
                    return _BaseData.Second;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// This hands out the live list, not a copy. It must stay in the same order as the mask,
        /// because GetText and OnValidating walk it to read and format the runs.
        /// </summary>
        protected List<DateCursorPosition> Positions
        {
            get { return _Positions; }
        }
        #endregion
        #region パブリック
        /// <summary>
        /// クリアする
        /// </summary>
        public void Clear()
        {
            // The base text is cleared first; _BaseData is nulled last.
            base.Clear();

            // _JPCode is not reset here, so a saved era code still decides the era literal that
            // GetggLiteral builds after a clear.
            _BaseData = null;
        }

        /// <summary>
        /// 画面表示上日付情報を取得する (保持している日付情報と異なる場合がある）
        /// </summary>
        public string DisplayText()
        {
            string ret = string.Empty;

            MaskedTextProvider mtp = MaskedTextProvider;

            if (mtp != null)
            {
                // ToDisplayString returns the literals together with prompt characters in the
                // blank slots. With the blank prompt, an unfilled run reads as spaces, and every
                // index-based read in this class slices this string.
                ret = mtp.ToDisplayString();
            }

            return ret;
        }

        /// <summary>
        /// データベースに登録する日付データを取得する
        /// </summary>
        public string GetText(bool zeroSuppress)
        {
            string ret = string.Empty;
            string pret = string.Empty;
            string gg = string.Empty;

            // The era literal, with its trailing separator, goes in front only for Japanese
            // display of a mask that has a year. Under Western display GetggLiteral returns an
            // empty string.
            gg = GetggLiteral();

            foreach (DateCursorPosition position in _Positions)
            {
                // Each part's run is taken from the display, so slots not yet typed appear as the
                // prompt character. A part missing from the mask gives -1 and an empty string.
                string tmp = SelectedPositionText(GetPositionIndex(position));

                if (zeroSuppress)
                {
                    // Blanks are trimmed and the part is padded to at least two digits. For
                    // example, a month run " 5" becomes "05", a four-digit year "2010" stays as it
                    // is, and an empty run becomes "00".
                    pret += tmp.Trim().PadLeft(2, '0');
                }
                else
                {
                    pret += tmp;
                }

                // The literal after each part is appended, so the result keeps the mask's
                // separators. For example, a WordText Date in Western years gives "2010年05月03日".
                pret += GetPositionLiteral(position);
            }

            ret = gg + pret;

            return ret;
        }

        /// <summary>
        /// 指定値が有効な日付かチェック
        /// </summary>
        /// <param name="iYear">年</param>
        /// <param name="iMonth">月</param>
        /// <param name="iDay">日</param>
        /// <remarks>
        /// 有効な日付の場合にtrue、そうでない場合にfalseを返す
        /// </remarks>
        public bool IsDate(int iYear, int iMonth, int iDay)
        {
            int iMonthDay;
            // The bounds come from DateTime: years 1 to 9999 and months 1 to 12, with days checked
            // against DaysInMonth. For example, IsDate(2010, 2, 29) is false because February 2010
            // has 28 days.
            if (!(DateTime.MinValue.Year <= iYear && iYear <= DateTime.MaxValue.Year))
                return false;

            if (!(DateTime.MinValue.Month <= iMonth && iMonth <= DateTime.MaxValue.Month))
                return false;

            // DaysInMonth is reached only after both range checks pass, because it throws for a
            // year or month out of range.
            iMonthDay = DateTime.DaysInMonth(iYear, iMonth);

            if (DateTime.MinValue.Day > iDay || iDay > iMonthDay)
                return false;

            return true;
        }

        /// <summary>
        /// 指定値が有効な時刻かチェック
        /// </summary>
        /// <param name="iHour">時</param>
        /// <param name="iMinute">分</param>
        /// <param name="iSecond">秒</param>
        /// <remarks>
        /// 有効な時刻の場合にtrue、そうでない場合にfalseを返す
        /// </remarks>
        public bool IsTime(int iHour, int iMinute, int iSecond)
        {
            // The bounds come from MinValue and MaxValue, so hours 0 to 23 and minutes and seconds
            // 0 to 59 pass. For example, IsTime(24, 0, 0) is false.
            if (!(DateTime.MinValue.Hour <= iHour && iHour <= DateTime.MaxValue.Hour))
                return false;

            if (!(DateTime.MinValue.Minute <= iMinute && iMinute <= DateTime.MaxValue.Minute))
                return false;

            if (!(DateTime.MinValue.Second <= iSecond && iSecond <= DateTime.MaxValue.Second))
                return false;

            return true;
        }
        #endregion
        #region プライベート
        /// <summary>
        /// 入力中の時刻を取得する
        /// </summary>
        private bool GetTimeSpan(out TimeSpan timeSpanValue)
        {
            bool ret = false;

            int hh = 0;
            int mm = 0;
            int ss = 0;

            // IsNull commits the text first. Incomplete or empty input returns false with a zero
            // span in the out parameter.
            if (IsNull == false)
            {
                // Date-only masks match no case, so a committed date gives true with 00:00:00.
                switch (DateMask)
                {
                    case DateMaskType.DateTime:
                        hh = Hour;
                        mm = Minute;
                        ss = Second;
                        break;
                    case DateMaskType.HourMinute:
                        hh = Hour;
                        mm = Minute;
                        break;
                    case DateMaskType.Time:
                        hh = Hour;
                        mm = Minute;
                        ss = Second;
                        break;
                }

                timeSpanValue = new TimeSpan(hh, mm, ss);
                ret = true;
            }
            else
            {
                timeSpanValue = new TimeSpan();
            }

            return ret;
        }

        /// <summary>
        /// 時刻を入力位置に設定する
        /// </summary>
        private bool SetTimeSpan(TimeSpan timeSpanValue)
        {
            bool ret = false;
            string pretY = string.Empty;
            string pretM = string.Empty;
            string pretD = string.Empty;

            // Each part becomes two characters either way. With ZeroSuppress off the padding is a
            // space, so 5 minutes is written as " 5" instead of "05".
            if (ZeroSuppress)
            {
                pretY = timeSpanValue.Hours.ToString("D2");
                pretM = timeSpanValue.Minutes.ToString("D2");
                pretD = timeSpanValue.Seconds.ToString("D2");
            }
            else
            {
                pretY = timeSpanValue.Hours.ToString().PadLeft(2);
                pretM = timeSpanValue.Minutes.ToString().PadLeft(2);
                pretD = timeSpanValue.Seconds.ToString().PadLeft(2);
            }
            // Date, YearMonth and MonthDay masks have no time runs, so nothing is written and the
            // method returns false.
            switch (DateMask)
            {
                case DateMaskType.DateTime:
                case DateMaskType.Time:
                    SetItemPositionText(GetPositionIndex(DateCursorPosition.Hour), pretY);
                    SetItemPositionText(GetPositionIndex(DateCursorPosition.Minute), pretM);
                    SetItemPositionText(GetPositionIndex(DateCursorPosition.Second), pretD);
                    ret = true;
                    break;
                case DateMaskType.HourMinute:
                    SetItemPositionText(GetPositionIndex(DateCursorPosition.Hour), pretY);
                    SetItemPositionText(GetPositionIndex(DateCursorPosition.Minute), pretM);
                    ret = true;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 元号名称を取得する
        /// </summary>
        /// <param name="iEra"></param>
        /// <param name="eraFormat"></param>
        /// <remarks>
        /// 対応しない年号が返ってきたらスペースを返す
        /// </remarks>
        private string GetEraName(int iEra, EraFormatType eraFormat)
        {
            string ret = string.Empty;
            bool flgEra = false;

            // An era number missing from _JPCodeList gives blanks sized to the format: four for
            // the full name, two for the short form, one for the letter, and an empty string for
            // Western formats.
            foreach (int EraInf in _JPCodeList)
            {
                if (EraInf == iEra)
                {
                    flgEra = true;
                    break;
                }
            }

            if (flgEra == false)
            {
                switch (eraFormat)
                {
                    case EraFormatType.JapaneseFull:
                        ret = new string(' ', 4);
                        break;
                    case EraFormatType.JapaneseShort:
                        ret = new string(' ', 2);
                        break;
                    case EraFormatType.JapaneseMark:
                        ret = new string(' ', 1);
                        break;
                }

                return ret;
            }

            CultureInfo ci = new CultureInfo("ja-JP");
            ci.DateTimeFormat.Calendar = new JapaneseCalendar();

            switch (eraFormat)
            {
                case EraFormatType.JapaneseFull:  //和暦の記号（日本語） = "g"
                    // GetEraName on the ja-JP culture gives the era's Japanese name. The short
                    // form below cuts it to its first character.
                    ret = ci.DateTimeFormat.GetEraName(iEra);
                    break;
                case EraFormatType.JapaneseShort:  //和暦の記号（短縮語）
                    // The short form is the first character of the full era name; for example, 平成
                    // gives 平.
                    ret = ci.DateTimeFormat.GetEraName(iEra).Substring(0, 1);
                    break;
                case EraFormatType.JapaneseMark:  //和暦の記号（英語） = "G"
                    // The letter form is found by asking the calendar which letter, A to Z, parses
                    // as this era. AsciiOnly is cleared once a letter is found.
                    string eraCode = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                    for (int iLoop = 0; iLoop < eraCode.Length; iLoop++)
                    {
                        if (ci.DateTimeFormat.GetEra(eraCode[iLoop].ToString()) == iEra)
                        {
                            ret = eraCode[iLoop].ToString();
                            base.AsciiOnly = false;
                            break;
                        }
                    }
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Builds the era literal that sits in front of the date for the given era format, always
        /// with _EraNameBk appended. The era comes from the first source that applies: an era code
        /// typed or saved in _JPCode, then the committed value's era, then today's era, and when
        /// WarekiHosei is set, the era that offset names. Non-era formats give only the separator.
        /// </summary>
        private string GetggLiteral(EraFormatType jp)
        {
            string ret = string.Empty;
            int iJpCode = 0;

            //和暦表示かどうか
            if (jp == EraFormatType.JapaneseFull || jp == EraFormatType.JapaneseShort || jp == EraFormatType.JapaneseMark)
            {

                //和暦コードから和暦作成
                if (_JPCode != null && _JPCode.Length > 0)
                {
                    CultureInfo ci = new CultureInfo("ja-JP");
                    ci.DateTimeFormat.Calendar = new JapaneseCalendar();

                    // A code that does not parse as a number, such as the single blank
                    // SetItemPositionText stores, falls through to the value, today or the offset
                    // below.
                    if (int.TryParse(_JPCode, out iJpCode))
                    {
                        switch (jp)
                        {
                            case EraFormatType.JapaneseFull:
                                ret = GetEraName(iJpCode, EraFormatType.JapaneseFull);
                                break;
                            case EraFormatType.JapaneseShort:
                                ret = GetEraName(iJpCode, EraFormatType.JapaneseShort);
                                break;
                            case EraFormatType.JapaneseMark:
                                ret = GetEraName(iJpCode, EraFormatType.JapaneseMark);
                                base.AsciiOnly = false;
                                break;
                        }
                        // A saved era code takes priority over the value and the offset, so that
                        // the era chosen by typing stays shown while the date is still incomplete.
                        return ret + _EraNameBk;
                    }
                }


                // With a fixed offset set, neither the committed value nor today's date is
                // consulted. Only the four named offsets produce an era name.
                if (WarekiHosei == JP_HOSEI_NONE)
                {
                    if (_BaseData != null)
                    {
                        switch (jp)
                        {
                            case EraFormatType.JapaneseFull:
                                ret = _BaseData.JapaneseEraName;
                                break;
                            case EraFormatType.JapaneseShort:
                                ret = _BaseData.JapaneseEraShortName;
                                break;
                            case EraFormatType.JapaneseMark:
                                ret = _BaseData.JapaneseEraInitial;
                                base.AsciiOnly = false;
                                break;
                        }

                    }
                    else
                    {
                        // With no value yet, today's era is shown, so a fresh box starts in the
                        // current era.
                        DateTime now = DateTime.Today;

                        CultureInfo ci = new CultureInfo("ja-JP");
                        ci.DateTimeFormat.Calendar = new JapaneseCalendar();
                        // GetEra returns today's era number, and GetEraName turns it into the name
                        // in the requested form.
                        iJpCode = ci.DateTimeFormat.Calendar.GetEra(now);

                        switch (jp)
                        {
                            case EraFormatType.JapaneseFull:
                                ret = GetEraName(iJpCode, EraFormatType.JapaneseFull);
                                break;
                            case EraFormatType.JapaneseShort:
                                ret = GetEraName(iJpCode, EraFormatType.JapaneseShort);
                                break;
                            case EraFormatType.JapaneseMark:
                                ret = GetEraName(iJpCode, EraFormatType.JapaneseMark);
                                base.AsciiOnly = false;
                                break;
                        }
                    }
                }
                else
                {
                    // A WarekiHosei that is none of the four offsets leaves the name empty, so
                    // only the separator is returned.
                    switch (WarekiHosei)
                    {
                        case JP_HOSEI_H:
                            switch (jp)
                            {
                                case EraFormatType.JapaneseFull:
                                    ret = "平成";
                                    break;
                                case EraFormatType.JapaneseShort:
                                    ret = "平";
                                    break;
                                case EraFormatType.JapaneseMark:
                                    ret = "H";
                                    base.AsciiOnly = false;
                                    break;
                            }
                            break;
                        case JP_HOSEI_S:
                            switch (jp)
                            {
                                case EraFormatType.JapaneseFull:
                                    ret = "昭和";
                                    break;
                                case EraFormatType.JapaneseShort:
                                    ret = "昭";
                                    break;
                                case EraFormatType.JapaneseMark:
                                    ret = "S";
                                    base.AsciiOnly = false;
                                    break;
                            }
                            break;
                        case JP_HOSEI_T:
                            switch (jp)
                            {
                                case EraFormatType.JapaneseFull:
                                    ret = "大正";
                                    break;
                                case EraFormatType.JapaneseShort:
                                    ret = "大";
                                    break;
                                case EraFormatType.JapaneseMark:
                                    ret = "T";
                                    base.AsciiOnly = false;
                                    break;
                            }
                            break;
                        case JP_HOSEI_M:
                            switch (jp)
                            {
                                case EraFormatType.JapaneseFull:
                                    ret = "明治";
                                    break;
                                case EraFormatType.JapaneseShort:
                                    ret = "明";
                                    break;
                                case EraFormatType.JapaneseMark:
                                    ret = "M";
                                    base.AsciiOnly = false;
                                    break;
                            }
                            break;
                    }
                }


            }
            return ret + _EraNameBk;
        }

        /// <summary>
        /// Returns the era literal for the current settings. It is empty for time-only and
        /// month-day masks and for Western years; the switch on Western formats adds nothing.
        /// </summary>
        protected string GetggLiteral()
        {
            string ret = string.Empty;

            // Masks without a year never show an era literal, whatever EraIndicate says.
            if (_dateMaskType == DateMaskType.HourMinute ||
                 _dateMaskType == DateMaskType.Time ||
                 _dateMaskType == DateMaskType.MonthDay)
            {
                ret = string.Empty;
            }
            else if (_EraIndicateType == EraIndicateType.ChristianEra)
            {
                switch (EraFormat)
                {
                    case EraFormatType.ChristianFull:
                    case EraFormatType.ChristianShort:
                        break;
                }
            }
            else if (_EraIndicateType == EraIndicateType.JapaneseEra)
            {
                // The stored format is passed as it is. With ChristianFull or ChristianShort under
                // JapaneseEra, the inner method returns only _EraNameBk, so a single separator
                // sits in front of the mask.
                ret = GetggLiteral(_EraFormaType);
            }
            else
            {
                ret = string.Empty;
            }

            return ret;
        }

        /// <summary>
        /// Finds the era number whose full, short or letter name equals the literal. It returns -1
        /// when none matches, and the literal must not include the trailing _EraNameBk.
        /// </summary>
        private int GetggLiteralCode(string ggLiteral)
        {
            int ret = -1;

            // Each era is tried in list order against the full name, then the short form, then the
            // letter, and the first match wins. Callers strip _EraNameBk first, as
            // OnEnabledChanged does with Replace.
            foreach (int jpCode in _JPCodeList)
            {
                if (GetEraName(jpCode, EraFormatType.JapaneseFull) == ggLiteral)
                {
                    ret = jpCode;
                    break;
                }
                else if (GetEraName(jpCode, EraFormatType.JapaneseShort) == ggLiteral)
                {
                    ret = jpCode;
                    break;
                }
                else if (GetEraName(jpCode, EraFormatType.JapaneseMark) == ggLiteral)
                {
                    ret = jpCode;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// 表示用マスク文字列を作る
        /// </summary>
        /// <remarks>
        ///  表示マスクライブラリが対応していないマスクはここでマスク文字列を作成しています
        /// </remarks>
        protected void Masked(string literal, bool Focused)
        {
            string literalGG = string.Empty;

            // An empty literal makes Masked rebuild the era literal from the current settings.
            // SetTextData and OnEnabledChanged pass GetggLiteral() explicitly, which gives the
            // same text.
            if (literal != string.Empty)
            {
                literalGG = literal;
            }
            else
            {
                literalGG = GetggLiteral();
            }


            // 元号入力許可
            if (InputEraCode)
            {
                // The era-code digit and its separator go in front only while the box is focused
                // and enabled. For example, a focused Date with WordText and the full era literal
                // "平成 " gives the mask "9:平成 00年90月90日".
                if (Focused && Enabled)
                {
                    literalGG = MASK_INPUT_JPCODE + _EraCodeBK + literalGG;
                }
            }



            // Every format other than ChristianFull uses the two-digit year mask, including era
            // years and JapaneseOmit.
            if (_EraFormaType == EraFormatType.ChristianFull)
            {
                switch (_dateMaskType)
                {
                    case DateMaskType.Date:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            base.Mask = literalGG + MASK_TEXT_DATE4_N;
                        }
                        else
                        {
                            base.Mask = literalGG + MASK_TEXT_DATE4_S;
                        }
                        break;
                    case DateMaskType.YearMonth:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            base.Mask = literalGG + MASK_TEXT_YYYYMM_N;
                        }
                        else
                        {
                            base.Mask = literalGG + MASK_TEXT_YYYYMM_S;
                        }
                        break;
                    case DateMaskType.MonthDay:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            base.Mask = literalGG + MASK_TEXT_MMDD_N;
                        }
                        else
                        {
                            base.Mask = literalGG + MASK_TEXT_MMDD_S;
                        }
                        break;
                    case DateMaskType.DateTime:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            base.Mask = literalGG + MASK_TEXT_FULL4_N;
                        }
                        else
                        {
                            base.Mask = literalGG + MASK_TEXT_FULL4_S;
                        }
                        break;
                    case DateMaskType.Time:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            base.Mask = literalGG + MASK_TEXT_TIME_N;
                        }
                        else
                        {
                            base.Mask = literalGG + MASK_TEXT_TIME_S;
                        }
                        break;
                    case DateMaskType.HourMinute:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            base.Mask = literalGG + MASK_TEXT_HHMM_N;
                        }
                        else
                        {
                            base.Mask = literalGG + MASK_TEXT_HHMM_S;
                        }
                        break;
                }
            }
            else
            {
                // Every format other than ChristianFull lands here. For example, a Date with
                // symbol literals under JapaneseShort and the era literal "平 " gives "平 00/90/90".
                switch (_dateMaskType)
                {
                    case DateMaskType.Date:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            base.Mask = literalGG + MASK_TEXT_DATE2_N;
                        }
                        else
                        {
                            base.Mask = literalGG + MASK_TEXT_DATE2_S;
                        }
                        break;
                    case DateMaskType.YearMonth:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            base.Mask = literalGG + MASK_TEXT_YYMM_N;
                        }
                        else
                        {
                            base.Mask = literalGG + MASK_TEXT_YYMM_S;
                        }
                        break;
                    case DateMaskType.MonthDay:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            base.Mask = literalGG + MASK_TEXT_MMDD_N;
                        }
                        else
                        {
                            base.Mask = literalGG + MASK_TEXT_MMDD_S;
                        }
                        break;
                    case DateMaskType.DateTime:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            base.Mask = literalGG + MASK_TEXT_FULL2_N;
                        }
                        else
                        {
                            base.Mask = literalGG + MASK_TEXT_FULL2_S;
                        }
                        break;
                    case DateMaskType.Time:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            base.Mask = literalGG + MASK_TEXT_TIME_N;
                        }
                        else
                        {
                            base.Mask = literalGG + MASK_TEXT_TIME_S;
                        }
                        break;
                    case DateMaskType.HourMinute:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            base.Mask = literalGG + MASK_TEXT_HHMM_N;
                        }
                        else
                        {
                            base.Mask = literalGG + MASK_TEXT_HHMM_S;
                        }
                        break;
                }
            }
        }

        private void Masked(string literal)
        {
            // The control's current focus decides whether the era-code prefix goes in, so the same
            // call gives different masks before and after the box gains focus.
            Masked(literal, this.Focused);
        }


        /// <summary>
        /// 表示用マスク文字列を取得
        /// </summary>
        /// <remarks>
        /// 表示マスクライブラリが対応しているマスクの場合はそのマスク文字列を取得
        /// 対応する書式の指定を置き換えている
        /// </remarks>
        private string GetNorlanexMasked(bool zeroSuppress, bool literal, bool input)
        {
            string ret = string.Empty;

            string literalGG = string.Empty;



            // With literal false the era literal is left out. SetTextData then writes the literal
            // itself in front of the formatted date, so the text still lines up with the mask that
            // Masked built.
            if (literal)
            {
                literalGG = GetggLiteral();
            }


            // 元号入力許可
            if (input)
            {
                // "G" is the era-code token that stands for the "9" digit that Masked puts in
                // front when era-code input is on.
                literalGG = MASK_NORLANEX_JPCODE + _EraCodeBK + literalGG;
            }

            // These branches mirror those in Masked so that the format string matches the mask
            // part for part. The _ZERO variants are taken when zeroSuppress is true.
            if (_EraFormaType == EraFormatType.ChristianFull)
            {
                switch (_dateMaskType)
                {
                    case DateMaskType.Date:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_DATE4_N_ZERO : MASK_NORLANEX_DATE4_N);
                        }
                        else
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_DATE4_S_ZERO : MASK_NORLANEX_DATE4_S);
                        }
                        break;
                    case DateMaskType.YearMonth:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_YYYYMM_N_ZERO : MASK_NORLANEX_YYYYMM_N);
                        }
                        else
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_YYYYMM_S_ZERO : MASK_NORLANEX_YYYYMM_S);
                        }
                        break;
                    case DateMaskType.MonthDay:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_MMDD_N_ZERO : MASK_NORLANEX_MMDD_N);
                        }
                        else
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_MMDD_S_ZERO : MASK_NORLANEX_MMDD_S);
                        }
                        break;
                    case DateMaskType.DateTime:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_FULL4_N_ZERO : MASK_NORLANEX_FULL4_N);
                        }
                        else
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_FULL4_S_ZERO : MASK_NORLANEX_FULL4_S);
                        }
                        break;
                    case DateMaskType.Time:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_TIME_N_ZERO : MASK_NORLANEX_TIME_N);
                        }
                        else
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_TIME_S_ZERO : MASK_NORLANEX_TIME_S);
                        }
                        break;
                    case DateMaskType.HourMinute:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_HHMM_N_ZERO : MASK_NORLANEX_HHMM_N);
                        }
                        else
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_HHMM_S_ZERO : MASK_NORLANEX_HHMM_S);
                        }
                        break;
                }
            }
            else
            {
                switch (_dateMaskType)
                {
                    case DateMaskType.Date:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_DATE2_N_ZERO : MASK_NORLANEX_DATE2_N);
                        }
                        else
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_DATE2_S_ZERO : MASK_NORLANEX_DATE2_S);
                        }
                        break;
                    case DateMaskType.YearMonth:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_YYMM_N_ZERO : MASK_NORLANEX_YYMM_N);
                        }
                        else
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_YYMM_S_ZERO : MASK_NORLANEX_YYMM_S);
                        }
                        break;
                    case DateMaskType.MonthDay:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_MMDD_N_ZERO : MASK_NORLANEX_MMDD_N);
                        }
                        else
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_MMDD_S_ZERO : MASK_NORLANEX_MMDD_S);
                        }
                        break;
                    case DateMaskType.DateTime:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_FULL2_N_ZERO : MASK_NORLANEX_FULL2_N);
                        }
                        else
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_FULL2_S_ZERO : MASK_NORLANEX_FULL2_S);
                        }
                        break;
                    case DateMaskType.Time:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_TIME_N_ZERO : MASK_NORLANEX_TIME_N);
                        }
                        else
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_TIME_S_ZERO : MASK_NORLANEX_TIME_S);
                        }
                        break;
                    case DateMaskType.HourMinute:
                        if (_literalTextType == LiteralTextType.WordText)
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_HHMM_N_ZERO : MASK_NORLANEX_HHMM_N);
                        }
                        else
                        {
                            ret = literalGG + (zeroSuppress ? MASK_NORLANEX_HHMM_S_ZERO : MASK_NORLANEX_HHMM_S);
                        }
                        break;
                }
            }

            // Under Japanese display both year letters become "e". For example, "yy年MM月dd日"
            // becomes "ee年MM月dd日" before NorlanexFullDateTime.ToString formats the value.
            if (EraIndicate == EraIndicateType.JapaneseEra)
            {
                //和暦切換えに対応
                ret = ret.Replace("Y", "e");
                ret = ret.Replace("y", "e");
            }

            return ret;
        }
        private string GetNorlanexMasked()
        {
            // The default form uses the current ZeroSuppress, includes the era literal and leaves
            // out the era-code token.
            return GetNorlanexMasked(ZeroSuppress, true, false);
        }
        /// <summary>
        /// 日付マスクの位置文字のインデックスを取得
        /// </summary>
        /// <param name="position">日付マスクの位置</param>
        /// <remarks>
        /// 日付マスクの位置文字が指定された場合に、実際の表示上のインデックスを返す
        /// </remarks>
        private int GetPositionIndex(DateCursorPosition position)
        {
            int positionIndex = 0;
            int currentPosition = 0;
            int mjObj = -1;
            int flgGG = 0;

            // flgGG marks that the first edit run is the era-code digit rather than the year. It
            // is set from InputEraCode and the era format only, not from focus.
            if (InputEraCode)
            {
                if (EraFormat == EraFormatType.JapaneseFull || EraFormat == EraFormatType.JapaneseShort || EraFormat == EraFormatType.JapaneseMark)
                {
                    flgGG = 1;
                }
            }

            if (flgGG == 1 && position == DateCursorPosition.Era)
            {
                // The era code sits at index 0, the digit in front of the separator, so it needs
                // no run counting.
                return 0;
            }

            switch (_dateMaskType)
            {
                case DateMaskType.DateTime:
                    switch (position)
                    {
                        case DateCursorPosition.Default:
                            mjObj = 0;
                            break;
                        case DateCursorPosition.Year:
                            mjObj = 0;
                            break;
                        // mjObj is the zero-based order of the part among the edit runs of this
                        // mask. For example, in DateTime, Minute is the fifth run, so it is 4.
                        case DateCursorPosition.Month:
                            mjObj = 1;
                            break;
                        case DateCursorPosition.Day:
                            mjObj = 2;
                            break;
                        case DateCursorPosition.Hour:
                            mjObj = 3;
                            break;
                        case DateCursorPosition.Minute:
                            mjObj = 4;
                            break;
                        case DateCursorPosition.Second:
                            mjObj = 5;
                            break;
                    }
                    break;
                case DateMaskType.YearMonth:
                    switch (position)
                    {
                        case DateCursorPosition.Default:
                            mjObj = 0;
                            break;
                        case DateCursorPosition.Year:
                            mjObj = 0;
                            break;
                        case DateCursorPosition.Month:
                            mjObj = 1;
                            break;
                    }
                    break;
                case DateMaskType.MonthDay:
                    switch (position)
                    {
                        case DateCursorPosition.Default:
                            mjObj = 0;
                            break;
                        case DateCursorPosition.Month:
                            mjObj = 0;
                            break;
                        case DateCursorPosition.Day:
                            mjObj = 1;
                            break;
                    }
                    break;
                case DateMaskType.Date:
                    switch (position)
                    {
                        case DateCursorPosition.Default:
                            mjObj = 0;
                            break;
                        case DateCursorPosition.Year:
                            mjObj = 0;
                            break;
                        case DateCursorPosition.Month:
                            mjObj = 1;
                            break;
                        case DateCursorPosition.Day:
                            mjObj = 2;
                            break;
                    }
                    break;
                case DateMaskType.HourMinute:
                    switch (position)
                    {
                        case DateCursorPosition.Default:
                            mjObj = 0;
                            break;
                        case DateCursorPosition.Hour:
                            mjObj = 0;
                            break;
                        case DateCursorPosition.Minute:
                            mjObj = 1;
                            break;
                    }
                    break;
                case DateMaskType.Time:
                    switch (position)
                    {
                        case DateCursorPosition.Default:
                            mjObj = 0;
                            break;
                        case DateCursorPosition.Hour:
                            mjObj = 0;
                            break;
                        case DateCursorPosition.Minute:
                            mjObj = 1;
                            break;
                        case DateCursorPosition.Second:
                            mjObj = 2;
                            break;
                    }
                    break;
            }

            if (mjObj < 0)
            {
                // A part the mask does not have, such as Day on YearMonth or Hour on Date, gives
                // -1. SelectedPositionText returns an empty string for it, so MonthWK, DayWK and
                // the validation handler read it as blank.
                return -1;
            }

            // When the era-code digit is shown, it is the first edit run. That run is skipped
            // first so that Year still counts as run 0.
            if (flgGG > 0)
            {
                while (IsEditPosition(positionIndex)) positionIndex++;
            }

            while (IsEditPosition(positionIndex) == false) positionIndex++;
            // This hops over one edit run and the literal after it for each step until the wanted
            // run is reached. The loops assume the mask has at least mjObj + 1 runs.
            // IsEditPosition is false past the end, so a shorter mask would make the
            // literal-skipping loop run without end.
            while (true)
            {
                // For example, asking for Day in "0000年90月90日" starts at 0, the first hop skips 0
                // to 3 and 年 to reach 5, the second skips 5 and 6 and 月 to reach 8, and 8 is
                // returned. A leading era literal of three characters shifts every result by 3.
                if (mjObj == currentPosition) break;
                while (IsEditPosition(positionIndex)) positionIndex++;
                while (IsEditPosition(positionIndex) == false) positionIndex++;
                currentPosition++;
            }

            return positionIndex;
        }

        /// <summary>
        /// 日付マスクの位置文字より、リテラル文字を取得
        /// </summary>
        private string GetPositionLiteral(DateCursorPosition position)
        {
            string ret = string.Empty;

            string maskText = base.Mask;
            MaskedTextProvider mtp = MaskedTextProvider;
            int positionIndex = 0;
            int startIndex = 0;
            int endIndex = 0;

            positionIndex = GetPositionIndex(position);

            if (mtp != null)
            {
                // startIndex is the first literal after the part, and endIndex the next edit
                // position after it. The substring is therefore the whole literal run between this
                // part and the next, such as "日 " between day and hour in a DateTime WordText
                // mask.
                startIndex = mtp.FindNonEditPositionFrom(positionIndex, true);
                endIndex = mtp.FindEditPositionFrom(startIndex, true);
                try
                {
                    // The last part has no later edit position, so one character is taken, for
                    // example the final 日 of a Date mask.
                    if (endIndex == -1)
                    {
                        endIndex = startIndex + 1;
                    }
                    // The indexes come from the provider but are cut from the mask string. This
                    // matches only because each character of these masks takes one display
                    // position.
                    ret = maskText.Substring((startIndex), (endIndex - startIndex));
                }
                catch { }
            }

            return ret;
        }

        /// <summary>
        /// 指定された範囲で入力済みの編集位置を返す
        /// </summary>
        private int GetPositionInRange(int startIndex, int endIndex)
        {
            // Returns the first assigned edit position in the range, or 0 when no provider exists.
            int ret = 0;
            MaskedTextProvider mtp = MaskedTextProvider;

            if (mtp != null)
            {
                // The provider returns -1 when no assigned position lies in the range. OnKeyDown
                // treats that as a selection with nothing typed in it.
                ret = mtp.FindAssignedEditPositionInRange(startIndex, endIndex, true);
            }

            return ret;
        }

        /// <summary>
        /// 指定された範囲のマスク文字列内のリテラル文字の位置を返す
        /// </summary>
        private int GetNotEditPositionInRange(int startIndex, int endIndex)
        {
            int ret = -1;
            MaskedTextProvider mtp = MaskedTextProvider;

            if (mtp != null)
            {
                // The scan covers startIndex up to, but not including, endIndex. A result of -1
                // means the range holds only edit positions, and OnKeyPress uses that to tell that
                // a selection stays inside one run.
                for (int index = 0; index < endIndex - startIndex; index++)
                {
                    if (mtp.IsEditPosition(startIndex + index) == false)
                    {
                        ret = startIndex + index;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 指定したインデックスが編集可能かを返す
        /// </summary>
        private bool IsEditPosition(int index)
        {
            bool ret = false;
            MaskedTextProvider mtp = MaskedTextProvider;

            if (mtp != null)
            {
                // The provider returns false for negative indexes and those past the end. That is
                // what stops the loops that walk over an edit run at either end of the text.
                ret = mtp.IsEditPosition(index);
            }

            return ret;
        }

        /// <summary>
        /// フルインプットがなされているかを取得
        /// </summary>
        private bool GetFullInputCompleted()
        {
            bool ret = false;
            MaskedTextProvider mtp = MaskedTextProvider;

            if (mtp != null)
            {
                if (ZeroSuppress)
                {
                    // MaskCompleted becomes true once every required '0' slot holds a digit. The
                    // optional '9' slots may stay blank, so a month typed as " 5" counts as
                    // complete.
                    ret = mtp.MaskCompleted;
                }
                else
                {
                    switch (_dateMaskType)
                    {
                        case DateMaskType.DateTime:
                            // Without zero fill, each part needs at least one non-prompt
                            // character, so a one-digit year such as "   5" also counts.
                            if (SelectedPositionText(GetPositionIndex(DateCursorPosition.Year)).Trim(base.PromptChar).Length > 0
                            && SelectedPositionText(GetPositionIndex(DateCursorPosition.Month)).Trim(base.PromptChar).Length > 0
                            && SelectedPositionText(GetPositionIndex(DateCursorPosition.Day)).Trim(base.PromptChar).Length > 0
                            && SelectedPositionText(GetPositionIndex(DateCursorPosition.Hour)).Trim(base.PromptChar).Length > 0
                            && SelectedPositionText(GetPositionIndex(DateCursorPosition.Minute)).Trim(base.PromptChar).Length > 0
                            && SelectedPositionText(GetPositionIndex(DateCursorPosition.Second)).Trim(base.PromptChar).Length > 0)
                            {
                                ret = true;
                            }
                            break;
                        case DateMaskType.Date:
                            if (SelectedPositionText(GetPositionIndex(DateCursorPosition.Year)).Trim(base.PromptChar).Length > 0
                            && SelectedPositionText(GetPositionIndex(DateCursorPosition.Month)).Trim(base.PromptChar).Length > 0
                            && SelectedPositionText(GetPositionIndex(DateCursorPosition.Day)).Trim(base.PromptChar).Length > 0)
                            {
                                ret = true;
                            }
                            break;
                        case DateMaskType.YearMonth:
                            if (SelectedPositionText(GetPositionIndex(DateCursorPosition.Year)).Trim(base.PromptChar).Length > 0
                            && SelectedPositionText(GetPositionIndex(DateCursorPosition.Month)).Trim(base.PromptChar).Length > 0)
                            {
                                ret = true;
                            }
                            break;
                        // Time and month-day masks fall back to MaskCompleted with either setting.
                        default:
                            ret = mtp.MaskCompleted;
                            break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 内部日付を表示テキストに反映する
        /// </summary>
        private void SetTextData(bool zeroSuppress, bool focused)
        {
            if (_EraFormaType == EraFormatType.JapaneseOmit)
            {
                NorlanexDateTimeFormatInfo dtInfoJp = new NorlanexDateTimeFormatInfo();
                if (_BaseData != null)
                {
                    base.Text = _BaseData.ToString(GetNorlanexMasked(zeroSuppress, false, false), dtInfoJp);
                }
            }

            if (_EraFormaType == EraFormatType.JapaneseFull || _EraFormaType == EraFormatType.JapaneseShort || _EraFormaType == EraFormatType.JapaneseMark)
            {
                NorlanexDateTimeFormatInfo dtInfoJp = new NorlanexDateTimeFormatInfo();

                if (_BaseData != null)
                {
                    // The era-code form is used only when the box is focused, enabled and has
                    // InputEraCode set, which is the same state in which Masked puts the prefix
                    // into the mask.
                    if (focused && InputEraCode && Enabled)
                    {
						// The era number goes first, then the separator, then the era name, then
						// the date, matching the mask that Masked(…, true) builds.
						int _c = _BaseData.JapaneseEraIndex;
						string _s = _c.ToString();
                        string jpYear = _BaseData.ToString(GetNorlanexMasked(zeroSuppress, false, false), dtInfoJp);
                        base.Text = _s + _EraCodeBK + GetggLiteral() + jpYear;

                        //フォーカス設定
                        ItemPositionSelection(GetPositionIndex(FocusText));
                    }
                    else
                    {
                        // The era code is saved so that GetggLiteral and Masked use this value's
                        // era instead of today's era.
                        _JPCode = _BaseData.JapaneseEraIndex.ToString();
                        // The mask is rebuilt with the value's era literal before the text is set,
                        // so the era characters written into base.Text match the mask's literal
                        // characters.
                        Masked(GetggLiteral(), focused);
                        string jpYear = _BaseData.ToString(GetNorlanexMasked(zeroSuppress, false, false), dtInfoJp);
                        base.Text = GetggLiteral() + jpYear;
                    }
                }
                else
                {
                    if (focused && InputEraCode && Enabled)
                    {
                        // A single blank is kept if no era name is found in the display, which
                        // leaves the era-code slot empty.
                        string literalgg = new string(' ', 1);

                        foreach (int jpCodeData in _JPCodeList)
                        {
                            // With no value, the era code is recovered by finding which era name
                            // the current display contains. A later match in the list overwrites
                            // an earlier one.
                            if (DisplayText().Contains(GetEraName(jpCodeData, EraFormat)))
                            {
                                literalgg = jpCodeData.ToString();
                            }
                        }
                        // Only the first display character, the era-code slot, is replaced; the
                        // separator, era literal and date runs are written back as they stand.
                        base.Text = literalgg + DisplayText().Substring(1);

                        //フォーカス設定
                        ItemPositionSelection(GetPositionIndex(FocusText));
                    }
                }
            }
            else if (_EraFormaType == EraFormatType.ChristianShort)
            {
                if (_BaseData != null)
                {
                    // For Western formats the whole text, literals included, comes from one format
                    // string passed to NorlanexFullDateTime.ToString.
                    string selectPosition = GetNorlanexMasked(zeroSuppress, true, false);
                    base.Text = _BaseData.ToString(selectPosition);
                }
            }
            else
            {
                if (_BaseData != null)
                {
                    string selectPosition = GetNorlanexMasked(zeroSuppress, true, false);
                    base.Text = _BaseData.ToString(selectPosition);
                }
            }

        }
        private void SetTextData()
        {
            // This uses the current ZeroSuppress and focus. OnEnter and the validation handler
            // call the two-argument form to force one or both.
            SetTextData(ZeroSuppress, this.Focused);
        }
        #endregion

        #region プロテクト
        /// <summary>
        /// 入力テキストを検証して確定する
        /// </summary>
        private void TextCommit(bool flg)
        {
            // _Commit is read by the TypeValidationCompleted handler to decide whether a failed
            // parse also clears the text. Every caller shown passes true.
            _Commit = flg;
            try
            {
                // ValidateText raises TypeValidationCompleted before it returns, so _BaseData is
                // already updated when TextCommit returns.
                ValidateText();
            }
            catch (Exception) { } //コントロール外をクリック時にスローされる
            // This is reset after the catch as well, so a failing validation does not leave later
            // commits in the no-clear state.
            _Commit = true;
        }

        /// <summary>
        /// 引数の日付マスク位置文字の指す位置のフォーマットを行う
        /// </summary>
        protected void PositionCommit(DateCursorPosition pos)
        {
            // Before the year run is formatted, a day past the end of the month for the new year
            // is clamped. For example, year 2011 with month 2 and day 29 writes 28 into the day
            // run.
            if (pos == DateCursorPosition.Year)
            {
                int Year = YearWK();
                int Month = MonthWK();
                int Day = DayWK();

                if (Year == 0)
                {
                    // A year that reads as 0, such as "0000" in a four-digit run, or that does not
                    // parse is blanked with prompt characters to the run's length.
                    string p = SelectedPositionText(GetPositionIndex(DateCursorPosition.Year));
                    SetItemPositionText(GetPositionIndex(DateCursorPosition.Year), "".PadLeft(p.Length, base.PromptChar));
                }
                else
                {
                    if (Month == 0)
                    {
                        Month++;
                    }
                    if (Day == 0)
                    {
                        Day++;
                    }

                    // Missing month or day count as 1 for this check, so only a real overflow
                    // clamps the day. IsDate's own range test already covers the month range
                    // checked beside it.
                    if (!IsDate(Year, Month, Day) && Month > 0 && (Month >= 1 && Month <= 12))
                    {
                        Day = System.DateTime.DaysInMonth(Year, Month);
                        SetItemPositionText(GetPositionIndex(DateCursorPosition.Day), Day.ToString());
                    }
                }
            }

            // This is the part's whole run, prompts included, so its length is the run width.
            string text = SelectedPositionText(GetPositionIndex(pos));

            // A blank run or a run with no blanks is left alone; only partly filled runs get
            // padded.
            if (text.Trim(base.PromptChar).Length == 0 || text.Trim(base.PromptChar).Length == text.Length)
                return;

            // The count comes from a plain Trim, so blanks on either side become leading '0's, and
            // the digits keep their order.
            text = ((new string(_maskText, text.Length - text.Trim().Length))) + text.Trim();

            // SetItemPositionText swaps the run in place at the same length, so the runs after it
            // keep their indexes.
            SetItemPositionText(GetPositionIndex(pos), text);
        }

        /// <summary>
        /// 現在処理中の位置文字の指す位置のフォーマットを行なう
        /// </summary>
        protected void ActivePositionCommit()
        {
            // These are the same steps as in PositionCommit, applied to the part under the caret.
            // The selection is saved and put back after each write, because assigning base.Text
            // can move the caret.
            DateCursorPosition loc = SelectedPosition();

            int currentPos = SelectionStart;
            int currentLen = SelectionLength;

            if (loc == DateCursorPosition.Year)
            {
                int Year = YearWK();
                int Month = MonthWK();
                int Day = DayWK();

                if (Year == 0)
                {
                    string p = SelectedPositionText(GetPositionIndex(DateCursorPosition.Year));
                    SetItemPositionText(GetPositionIndex(DateCursorPosition.Year), "".PadLeft(p.Length, base.PromptChar));
                    this.SelectionStart = currentPos;
                    this.SelectionLength = currentLen;
                }
                else
                {
                    if (Month == 0)
                    {
                        Month++;
                    }

                    if (Day == 0)
                    {
                        Day++;
                    }

                    if (!IsDate(Year, Month, Day) && Month > 0 && (Month >= 1 && Month <= 12))
                    {
                        Day = System.DateTime.DaysInMonth(Year, Month);
                        SetItemPositionText(GetPositionIndex(DateCursorPosition.Day), Day.ToString());
                        this.SelectionStart = currentPos;
                        this.SelectionLength = currentLen;
                    }
                }
            }

            string text = SelectedPositionText(GetPositionIndex(loc));

            if (text.Trim(base.PromptChar).Length == 0 || text.Trim(base.PromptChar).Length == text.Length)
                return;

            text = ((new string(_maskText, text.Length - text.Trim().Length))) + text.Trim();

            SetItemPositionText(GetPositionIndex(loc), text);

            this.SelectionStart = currentPos;
            this.SelectionLength = currentLen;
        }

        /// <summary>
        /// クリックされた位置から次の日付マスク位置文字を選択状態にする
        /// </summary>
        private void ItemClickSelection()
        {
            // The part being left is formatted first, then the whole run around the click position
            // is selected.
            ActivePositionCommit();
            ItemPositionSelection(SelectionStart);
        }

        /// <summary>
        /// カーソルを１つ左に移動させる
        /// </summary>
        private bool ItemLeftSelection()
        {
            // The part being left is formatted first, so padding happens every time the caret
            // moves to another field.
            ActivePositionCommit();

            bool ret = false;
            int flg = 0;

            int pos = SelectionStart;
            int p1 = pos;
            int p2 = pos;

            // At index 0 there is nothing to the left. The selection collapses, and false makes
            // OnKeyDown pass the key to the base control.
            if (pos == 0)
            {
                SelectionLength = 0;
                return ret;
            }

            int iPosition = pos;

            // At the very end of the text, a caret just after a trailing literal stays in the last
            // run rather than jumping two runs back.
            if (pos == DisplayText().Length)
            {
                while (IsEditPosition(iPosition) == false) iPosition--;

                if (IsEditPosition(pos - 1) == false)
                {
                    flg++;
                    iPosition++;
                }
            }

            if (flg == 0)
            {
                while (IsEditPosition(iPosition) == false) iPosition--;
                while (IsEditPosition(iPosition)) iPosition--;

                // When the run just left is preceded by a literal, the scan goes back over the
                // literals. If it reaches index 0 without an edit position, there is no earlier
                // run, and p2 becomes 0.
                if (IsEditPosition(iPosition - 1) == false)
                {
                    while (iPosition > 0 && IsEditPosition(iPosition) == false)
                    {
                        iPosition--;
                        p2 = iPosition + 1;
                    }

                    if (iPosition == 0 && !IsEditPosition(iPosition))
                    {
                        p2 = 0;
                    }
                    else
                    {
                        iPosition = p2;
                    }
                }
            }

            // p2 now marks the end, exclusive, of the run to select, or 0 when there is none. For
            // example, a caret at 8 in "0000年90月90日" gives p2 7 and then p1 5, which selects the
            // month.
            p2 = iPosition;

            if (p2 > 0)
            {
                while (IsEditPosition(iPosition) == false)
                {
                    iPosition--;
                }
                while (iPosition > 0 && IsEditPosition(iPosition))
                {
                    iPosition--;
                    p1 = iPosition;
                }

                if (iPosition > 0)
                {
                    iPosition++;
                }

                p1 = iPosition;
            }

            // When no earlier run was found, the caret is just placed at p2 and false is returned.
            if (p1 < p2)
            {
                Select(p1, p2 - p1);
                ret = true;
            }
            else
            {
                SelectionStart = p2;
                SelectionLength = 0;
            }

            return ret;
        }

        /// <summary>
        /// カーソルを１つ右に移動させる
        /// </summary>
        private bool ItemRightSelection()
        {
            ActivePositionCommit();

            bool ret = false;

            int pos = SelectionStart;
            int p1 = pos;
            int p2 = pos;

            // At the end of the text there is nothing to the right, so false lets OnKeyDown pass
            // the key to the base control.
            if (pos == DisplayText().Length)
            {
                SelectionLength = 0;
                return ret;
            }

            // The rest of the current run and the literals after it are skipped, then the next run
            // is measured. For example, a caret at 5 in "0000年90月90日" selects 8 to 10, the day.
            int iPosition = pos;
            while (IsEditPosition(iPosition)) iPosition++;
            while (iPosition < DisplayText().Length && IsEditPosition(iPosition) == false) iPosition++;

            p1 = iPosition;
            while (IsEditPosition(iPosition))
            {
                iPosition++;
                p2 = iPosition;
            }

            // From the last run there is no next one: p1 ends past the text while p2 stays at the
            // caret, so nothing is selected and false is returned.
            if (p1 < p2)
            {
                Select(p1, p2 - p1);
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 引数の日付マスク位置文字を選択状態にする
        /// </summary>
        private bool ItemPositionSelection(int position)
        {
            // The part under the caret is formatted before the new selection is made, even when
            // the same run is selected again.
            ActivePositionCommit();

            bool ret = false;

            int pos = position;
            int p1 = pos;
            int p2 = pos;

            int iPosition = pos;
            if (pos == 0)
            {
                while (IsEditPosition(iPosition) == false) iPosition++;
                // At index 0 the scan moves forward past any leading literal, such as an era
                // literal, to the first run.
                p1 = iPosition;
            }
            else if (pos == DisplayText().Length)
            {
                while (IsEditPosition(iPosition) == false) iPosition--;
                while (IsEditPosition(iPosition))
                {
                    iPosition--;
                    p1 = iPosition;
                }
                if (IsEditPosition(iPosition) == false)
                {
                    iPosition++;
                }
                // At the end of the text the last run is selected, walking back over any trailing
                // literal such as 日.
                p1 = iPosition;
            }
            else if (IsEditPosition(pos) && IsEditPosition(pos - 1) == false)
            {
                // The position is the first character of a run, so the run starts here.
                p1 = pos;
            }
            else if (IsEditPosition(pos - 1))
            {
                // Just after or inside a run, the walk goes back to that run's first character.
                iPosition = pos - 1;
                while (IsEditPosition(iPosition)) iPosition--;
                if (IsEditPosition(iPosition) == false)
                {
                    iPosition++;
                }
                p1 = iPosition;
            }
            else
            {
                while (IsEditPosition(iPosition) == false) iPosition++;
                // On a literal with no run just before it, the scan moves forward to the next run.
                // This also covers -1 from GetPositionIndex, which therefore selects the first
                // run.
                p1 = iPosition;
            }

            // The run is measured forward from its start and then selected whole.
            iPosition = p1;
            while (IsEditPosition(iPosition)) iPosition++;
            p2 = iPosition;

            if (p1 < p2)
            {
                Select(p1, p2 - p1);
            }

            // ret is not set anywhere above, so the result is false, and every caller here ignores
            // it.
            return ret;
        }

        /// <summary>
        /// 現在選択されている位置文字を取得する
        /// </summary>
        public DateCursorPosition SelectedPosition()
        {

            DateCursorPosition pos = DateCursorPosition.Default;
            int currentPosition = this.SelectionStart;
            int position = 0;
            int loopCount = 0;
            int flgGG = 0;


            // At index 0 the caret is already at the start of the text, so no walking is needed.
            if (currentPosition > 0)
            {
                loopCount = 0;
                // On a literal, the caret is walked left until it meets an edit position, so a
                // caret just after a field still selects that field.
                if (IsEditPosition(currentPosition) == false)
                {
                    while (IsEditPosition(currentPosition + loopCount) == false && currentPosition + loopCount > 0)
                    {
                        loopCount--;
                    }
                }
                currentPosition += loopCount;

                loopCount = 0;

                // Inside a run, the caret is walked back to the run's first character, so the
                // count below is not thrown off by mid-field carets.
                if (IsEditPosition(currentPosition - 1))
                {
                    while (IsEditPosition(currentPosition + loopCount) && currentPosition + loopCount > 0)
                    {
                        loopCount--;
                    }
                }

                currentPosition += loopCount;
            }

            if (InputEraCode)
            {
                if (EraFormat == EraFormatType.JapaneseFull || EraFormat == EraFormatType.JapaneseShort || EraFormat == EraFormatType.JapaneseMark)
                {
                    flgGG = 1;
                }
            }

            // Positions 0 and 1 are the era-code digit and its separator, so any caret there means
            // the era code.
            if (flgGG > 0 && currentPosition <= 1)
            {
                return DateCursorPosition.Era;
            }

            loopCount = 0;

            if (flgGG > 0)
            {
                while (IsEditPosition(position)) position++;
            }

            while (IsEditPosition(position) == false) position++;
            while (true)
            {
                // loopCount ends as the number of edit runs that start before the caret, which is
                // the part's index within the mask.
                if (position >= currentPosition) break;
                while (IsEditPosition(position)) position++;
                while (IsEditPosition(position) == false && position <= currentPosition) position++;
                loopCount++;
            }

            // Counts past the last part fall into each default case, so a caret beyond the text
            // still names a field. For example, a caret at 9 in "0000年90月90日" is walked back to 7,
            // the 月 before the day run. The runs at 0 and 5 lie before it, so loopCount is 2 and
            // Day is returned.
            switch (_dateMaskType)
            {
                case DateMaskType.DateTime:
                    switch (loopCount)
                    {
                        case -1:
                            pos = DateCursorPosition.Default;
                            break;
                        case 0:
                            pos = DateCursorPosition.Year;
                            break;
                        case 1:
                            pos = DateCursorPosition.Month;
                            break;
                        case 2:
                            pos = DateCursorPosition.Day;
                            break;
                        case 3:
                            pos = DateCursorPosition.Hour;
                            break;
                        case 4:
                            pos = DateCursorPosition.Minute;
                            break;
                        case 5:
                            pos = DateCursorPosition.Second;
                            break;
                        default:
                            pos = DateCursorPosition.Second;
                            break;
                    }
                    break;
                case DateMaskType.YearMonth:
                    switch (loopCount)
                    {
                        case -1:
                            pos = DateCursorPosition.Default;
                            break;
                        case 0:
                            pos = DateCursorPosition.Year;
                            break;
                        case 1:
                            pos = DateCursorPosition.Month;
                            break;
                        default:
                            pos = DateCursorPosition.Month;
                            break;
                    }
                    break;
                case DateMaskType.MonthDay:
                    switch (loopCount)
                    {
                        case -1:
                            pos = DateCursorPosition.Default;
                            break;
                        case 0:
                            pos = DateCursorPosition.Month;
                            break;
                        default:
                            pos = DateCursorPosition.Day;
                            break;
                    }
                    break;
                case DateMaskType.Date:
                    switch (loopCount)
                    {
                        case -1:
                            pos = DateCursorPosition.Default;
                            break;
                        case 0:
                            pos = DateCursorPosition.Year;
                            break;
                        case 1:
                            pos = DateCursorPosition.Month;
                            break;
                        default:
                            pos = DateCursorPosition.Day;
                            break;
                    }
                    break;
                case DateMaskType.HourMinute:
                    switch (loopCount)
                    {
                        case -1:
                            pos = DateCursorPosition.Default;
                            break;
                        case 0:
                            pos = DateCursorPosition.Hour;
                            break;
                        case 1:
                            pos = DateCursorPosition.Minute;
                            break;
                        default:
                            pos = DateCursorPosition.Minute;
                            break;
                    }
                    break;
                case DateMaskType.Time:
                    switch (loopCount)
                    {
                        case -1:
                            pos = DateCursorPosition.Default;
                            break;
                        case 0:
                            pos = DateCursorPosition.Hour;
                            break;
                        case 1:
                            pos = DateCursorPosition.Minute;
                            break;
                        case 2:
                            pos = DateCursorPosition.Second;
                            break;
                        default:
                            pos = DateCursorPosition.Second;
                            break;
                    }
                    break;
            }

            return pos;
        }

        /// <summary>
        /// 引数の日付マスク位置文字のテキストを取得する
        /// </summary>
        private string SelectedPositionText(int position)
        {
            string ret = string.Empty;
            // A -1 from GetPositionIndex, meaning the mask lacks the part, gives an empty string.
            if (position < 0)
            {
                return ret;
            }
            int currentPos = position;
            int p1 = currentPos;
            int p2 = currentPos;

            // Without this check, the walk left from a literal at index 0 would never meet an edit
            // position.
            if (currentPos == 0 && IsEditPosition(currentPos) == false)
            {

                return ret;
            }

            // The run around position is found by walking left to its start and right to its end.
            // For example, position 5 in a Date mask gives p1 5 and p2 7, the month text.
            int iPosition = currentPos;
            while (IsEditPosition(iPosition) == false) iPosition--;
            while (IsEditPosition(iPosition)) iPosition--;
            p1 = iPosition + 1;
            iPosition = currentPos;
            while (IsEditPosition(iPosition))
            {
                iPosition++;
                p2 = iPosition;
            }

            if (p1 < p2)
            {
                ret = DisplayText().Substring(p1, p2 - p1);
            }

            return ret;
        }

        /// <summary>
        /// 引数の日付マスク位置文字のテキストをクリアする
        /// </summary>
        private void SelectedPositionClear(int position)
        {
            string text = SelectedPositionText(position);
            // The run is overwritten with prompts of the same length, so the field reads as blank
            // and later runs do not shift.
            string s = new string(base.PromptChar, text.Length);

            SetItemPositionText(position, s);
        }

        /// <summary>
        /// 引数の日付マスク位置文字のテキストを設定する
        /// </summary>
        private bool SetItemPositionText(int position, string text)
        {
            bool ret = false;
            int currentPos = position;
            int p1 = currentPos;
            int p2 = currentPos;
            int flgGG = 0;

            // Index 0 on a literal has no run to its left, so the walk below would not stop; such
            // a call writes nothing and returns false.
            if (currentPos == 0 && IsEditPosition(currentPos) == false)
            {

                return ret;
            }


            if (InputEraCode)
            {
                if (EraFormat == EraFormatType.JapaneseFull || EraFormat == EraFormatType.JapaneseShort || EraFormat == EraFormatType.JapaneseMark)
                {
                    flgGG = 1;
                }
            }
            // Index 0 with the era-code digit shown is handled apart. A blank digit clears the
            // box. A new digit rebuilds the mask so that the era literal follows the code, then
            // writes the digit back in front. Only one-character text is acted on, and this branch
            // always returns false.
            if (flgGG == 1 && position == 0)
            {
                if (text.Length == 1)
                {
                    string rets = text + DisplayText().Substring(1);

                    if (text.Substring(0, 1).Trim().Length == 0)
                    {
                        Clear();
                        // The blank code is still saved. GetggLiteral cannot parse it, so the era
                        // literal falls back to the value's era, today's era or the offset's era.
                        _JPCode = text;
                    }
                    else if (_JPCode != text)
                    {
                        _JPCode = text;
                        // The mask is rebuilt before Clear so that the era literal in the new mask
                        // names the era the typed code stands for.
                        Masked(string.Empty);
                        Clear();
                        // Clear() empties the text, so the display is read again after it to
                        // rebuild the remainder under the new mask.
                        rets = text + DisplayText().Substring(1);
                        base.Text = rets;
                    }
                }
                return ret;
            }
            // The run containing position is found the same way as in SelectedPositionText. For
            // example, writing "12" to the month of "2010年 5月 3日" gives "2010年12月 3日".
            int iPosition = currentPos;
            while (IsEditPosition(iPosition) == false) iPosition--;
            while (IsEditPosition(iPosition)) iPosition--;
            p1 = iPosition + 1;
            iPosition = currentPos;
            while (IsEditPosition(iPosition))
            {
                iPosition++;
                p2 = iPosition;
            }

            try
            {
                Console.WriteLine(base.Text);
                // The run's old characters from p1 to p2 are replaced. Any failure in the base
                // setter is swallowed and reported as false.
                base.Text = DisplayText().Substring(0, p1) + text + DisplayText().Substring(p2);
                Console.WriteLine(base.Text);
                ret = true;
            }
            catch { }

            return ret;
        }

        /// <summary>
        /// 編集中の日付文字列から、西暦年を取り出す
        /// </summary>
        private int YearWK()
        {
            // The year run is parsed with int.TryParse, which accepts surrounding blanks. A blank
            // run or a part the mask lacks fails to parse and gives 0.
            int yearObj = 0;
            int iWK = 0;

            //年の取り出し
            if (int.TryParse(SelectedPositionText(GetPositionIndex(DateCursorPosition.Year)), out iWK))
            {
                if (EraFormat == EraFormatType.ChristianShort)
                {
                    int index4 = 0;
                    int hosei = 0;

                    try
                    {
                        // Two-digit years are widened with YYStartYear as a pivot. The pivot's
                        // last two digits split the century: entries at or above them fall in the
                        // pivot's century, and entries below them fall in the next one. With 1950,
                        // "85" becomes 1985 and "30" becomes 2030. With the default 1900, every
                        // entry 00 to 99 lands in 1900 to 1999.
                        string strYYStart = YYStartYear.ToString().PadLeft(4, '0');
                        index4 = int.Parse(strYYStart.Substring(strYYStart.Length - 2));
                        hosei = int.Parse(strYYStart.Substring(0, strYYStart.Length - 2));
                        // The multiplier is "1" followed by as many zeros as there are pivot
                        // digits after the first two, so for a four-digit pivot it is 100 and
                        // hosei becomes the century itself, for example 19 * 100 = 1900.
                        hosei = hosei * int.Parse("1" + (new string('0', strYYStart.Length - 2)));

                        if (index4 <= iWK)
                        {
                            iWK = iWK + hosei;
                        }
                        else
                        {
                            // This moves one century forward for entries below the pivot's
                            // two-digit part. With pivot 1950 and entry 30, hosei goes from 1900
                            // to 2000.
                            hosei = hosei + int.Parse("1" + (new string('0', strYYStart.Length - 2)));
                            iWK = iWK + hosei;
                        }

                        yearObj = iWK;
                    }
                    catch (Exception) { }
                }
                else if (EraFormat == EraFormatType.JapaneseFull ||
                    EraFormat == EraFormatType.JapaneseShort ||
                    EraFormat == EraFormatType.JapaneseMark ||
                    EraFormat == EraFormatType.JapaneseOmit)
                {
                    try
                    {
                        // With no fixed offset, the era shown in the literal and the typed era
                        // year are parsed together through the Japanese calendar. Missing month or
                        // day default to 1 so that a year alone can still be converted.
                        if (WarekiHosei == JP_HOSEI_NONE)
                        {

                            CultureInfo ci = new CultureInfo("ja-JP");
                            ci.DateTimeFormat.Calendar = new JapaneseCalendar();

                            string iM = SelectedPositionText(GetPositionIndex(DateCursorPosition.Month)).Trim();
                            string iD = SelectedPositionText(GetPositionIndex(DateCursorPosition.Day)).Trim();

                            // For example, era year 5 with month "3" and a blank day gives
                            // "5/3/1", and the full era name is then put in front, such as
                            // "平成5/3/1".
                            string dtStr = iWK.ToString() + "/" + (iM.Length == 0 ? "1" : iM) + "/" + (iD.Length == 0 ? "1" : iD);
                            dtStr = GetggLiteral(EraFormatType.JapaneseFull).Trim() + dtStr;
                            DateTime dt;

                            try
                            {
                                // ParseExact throws when the era year runs past the end of that
                                // era. The catch hands the same parts to JapaneseYearOverflow,
                                // which carries the year into a later era instead of dropping it.
                                dt = DateTime.ParseExact(dtStr, "ggyy/M/d", ci);
                            }
                            catch
                            {
                                string gg = GetggLiteral(EraFormatType.JapaneseFull).Trim();

                                int m = 1;
                                int d = 1;

                                int.TryParse((iM.Length == 0 ? "1" : iM), out m);
                                int.TryParse((iD.Length == 0 ? "1" : iD), out d);


                                dt = JapaneseYearOverflow(gg, iWK, m, d, 0, 0, 0);

                            }
                            // Only the Western year is kept; the month and day used to build the
                            // date are dropped.
                            iWK = dt.Year;

                        }
                        else
                        {
                            // A fixed offset turns the era year into a Western year by simple
                            // addition. For example, with JP_HOSEI_H (1988), era year 5 gives
                            // 1993. The calendar, and any era boundary, is not consulted here.
                            iWK = iWK + WarekiHosei;
                        }
                    }
                    catch (Exception) { }
                    yearObj = iWK;
                }
                else
                {
                    // ChristianFull and any format not listed above take the typed year unchanged.
                    yearObj = iWK;
                }
            }

            return yearObj;
        }

        /// <summary>
        /// 編集中の日付文字列から、月を取り出す
        /// </summary>
        private int MonthWK()
        {
            // The month run is parsed as shown, giving 0 for a blank run or for a mask without a
            // month.
            int monthObj = 0;
            int iWK = 0;

            //月の取り出し
            if (int.TryParse(SelectedPositionText(GetPositionIndex(DateCursorPosition.Month)), out iWK))
            {
                monthObj = iWK;
            }

            return monthObj;
        }

        /// <summary>
        /// 編集中の日付文字列から、日を取り出す
        /// </summary>
        private int DayWK()
        {
            // The day run is parsed as shown, giving 0 for a blank run or for a mask without a
            // day.
            int dayObj = 0;
            int iWK = 0;

            //日の取り出し
            if (int.TryParse(SelectedPositionText(GetPositionIndex(DateCursorPosition.Day)), out iWK))
            {
                dayObj = iWK;
            }

            return dayObj;
        }

        /// <summary>
        /// 和暦での設定可能年を超えているかで、和暦を繰上げ繰下げする
        /// </summary>
        private DateTime JapaneseYearOverflow(string eraName, int iYear, int iMonth, int iDay, int iHour, int iMinute, int iSecond)
        {
            CultureInfo jc = new CultureInfo("ja-JP");
            jc.DateTimeFormat.Calendar = new JapaneseCalendar();


            JapaneseCalendar j = new JapaneseCalendar();
            string iM = string.Empty;
            string iD = string.Empty;
            // jpCode is -1 when eraName matches no era in any of the three forms.
            int jpCode = GetggLiteralCode(eraName);


            // dtNow starts as today, so it holds a date even if the first parse in the loop fails.
            DateTime dtNow = DateTime.Today;
            // The walk runs only when the named era is below the first code in the list. Otherwise
            // the parts go straight to ParseExact at the end, which throws on an out-of-range
            // year.
            if (_JPCodeList.Count > 0 && _JPCodeList[0] > jpCode)
            {
                bool loop = true;
                while (loop)
                {
                    // Each pass moves to the next era number and builds its year 1, January 1 in
                    // the same "ggyy/M/d H:m:s" shape as the final parse.
                    jpCode++;
                    iD = GetEraName(jpCode, EraFormatType.JapaneseFull);
                    iM = iD + "1/1/1 0:0:0";

                    try
                    {
                        // This finds when the next era starts by parsing its year 1, January 1. If
                        // that parse fails, dtNow keeps its earlier value.
                        dtNow = DateTime.ParseExact(iM, "ggyy/M/d H:m:s", jc);
                    }
                    catch { }

                    // When January 1 of year 1 already belongs to a later era year, the era began
                    // before that date, so its offset comes from that year. Otherwise the date is
                    // stepped back one day into the previous era, and the offset is taken from the
                    // last year counted there.
                    if (j.GetYear(dtNow) > 1)
                    {
                        // Here the era began before January 1 of that Gregorian year, so the
                        // offset comes from the era year that date already has.
                        iYear = iYear - j.GetYear(dtNow) + 1;
                    }
                    else
                    {
                        dtNow = dtNow.AddDays((double)-1);
                        // For example, if the day before is year 64 of the earlier era, a typed
                        // year 70 becomes 70 − 64 + 1 = 7 in the next era.
                        iYear = iYear - j.GetYear(dtNow) + 1;
                    }

                    try
                    {
                        // This retries the same month, day and time in the next era with the
                        // reduced year. The first successful parse is returned.
                        iM = iD + iYear.ToString() + "/" + iMonth.ToString() + "/" + iDay.ToString() + " " + iHour.ToString() + ":" + iMinute.ToString() + ":" + iSecond.ToString();

                        dtNow = DateTime.ParseExact(iM, "ggyy/M/d H:m:s", jc);

                        return dtNow;
                    }
                    catch (FormatException) { }
                    catch (ArgumentNullException) { }
                    catch (Exception) { }

                    // The walk stops at the first code in the list. If no era accepted the date,
                    // the ParseExact below runs on the last string built, and it may throw.
                    if (jpCode >= _JPCodeList[0])
                    {
                        loop = false;
                    }
                }
            }
            else
            {
                // When the walk does not run, the original era name and year are used unchanged.
                iM = eraName + iYear.ToString() + "/" + iMonth.ToString() + "/" + iDay.ToString() + " " + iHour.ToString() + ":" + iMinute.ToString() + ":" + iSecond.ToString();
            }


            // The caller sees this exception. Every caller shown here wraps the call in a catch
            // that clears the value.
            return DateTime.ParseExact(iM, "ggyy/M/d H:m:s", jc);
        }
        #endregion
        #region システム系
        /// <summary>
        /// 貼り付けメッセージをトラップ
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Windows message 0x0302 is WM_PASTE. It is swallowed here and never reaches the base
            // control, so clipboard text cannot bypass the per-digit checks in OnKeyPress. Every
            // other message goes through unchanged.
            if (m.Msg != 0x0302)
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// 有効状態の変更を検知
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The era-code prefix is added to or removed from the mask when Enabled changes,
            // because Masked shows it only while the box is focused and enabled.
            if (InputEraCode)
            {
                if (_EraFormaType == EraFormatType.JapaneseFull
                        || _EraFormaType == EraFormatType.JapaneseShort
                        || _EraFormaType == EraFormatType.JapaneseMark)
                {
                    NorlanexDateTimeFormatInfo dtInfoJp = new NorlanexDateTimeFormatInfo();

                    if (_BaseData != null)
                    {
                        // When a focused box is disabled, the two-character prefix is cut from the
                        // mask and the value's text is written with only the era literal in front.
                        if (Focused && !Enabled)
                        {
                            _JPCode = _BaseData.JapaneseEraIndex.ToString();
                            // This drops the leading code digit and separator from the mask.
                            // Substring(2) assumes the prefix is present.
                            string literalgg = base.Mask.Substring(2);
                            base.Mask = literalgg;
                            string jpYear = _BaseData.ToString(GetNorlanexMasked(ZeroSuppress, false, false), dtInfoJp);
                            base.Text = GetggLiteral() + jpYear;
                        }
                        else if (Focused && Enabled)
                        {
                            // When a focused box is enabled, _c is the value's era number, which
                            // is written as the era-code digit in front of the separator.
                            int _c = _BaseData.JapaneseEraIndex;
                            string _s = _c.ToString();
                            string literalgg = _s + _EraCodeBK;
                            Masked(GetggLiteral());
                            string jpYear = _BaseData.ToString(GetNorlanexMasked(ZeroSuppress, false, false), dtInfoJp);
                            base.Text = literalgg + GetggLiteral() + jpYear;
                        }
                        else
                        {
                            // An unfocused box just redraws the value in the normal form.
                            SetTextData();
                        }
                    }
                    else
                    {
                        if (Focused && !Enabled)
                        {
                            if (Focused && !Enabled)
                            {

                                // With no value, the era code is taken back from the first
                                // character shown, so it survives the mask change.
                                _JPCode = DisplayText().Substring(0, 1);
                                string literalgg = base.Mask.Substring(2);
                                base.Mask = literalgg;
                                base.Text = DisplayText();
                            }
                        }
                        else if (Focused && Enabled)
                        {
                            Masked(GetggLiteral());
                            // The era code is recovered from the era literal without its
                            // separator, and it is -1 when the literal names no era.
                            string literalgg = GetggLiteralCode(GetggLiteral().Replace(_EraNameBk, string.Empty)).ToString();
                            string jpYear = DisplayText().Substring(2);
                            base.Text = literalgg + _EraCodeBK + jpYear;
                        }
                        else
                        {
                            // With no value and no focus, the mask is rebuilt and the display is
                            // written back under it.
                            Masked(GetggLiteral());
                            base.Text = DisplayText();
                        }

                    }
                }
            }

            // The base handler runs after the mask and text have been rebuilt, so handlers of the
            // EnabledChanged event see the new text.
            base.OnEnabledChanged(e);

            // A focused control that becomes disabled hands focus to its form, so that keystrokes
            // stop arriving here.
            if (Focused && !Enabled)
            {
                FindForm().Focus();
            }

            if (this.Focused && this.Enabled)
            {
                try
                {
                    // ShowCaret is declared outside the code shown. Any failure is ignored, and
                    // the field under the caret is reselected afterwards.
                    ShowCaret(this.Handle);
                    // DoEvents lets pending window messages run before the field is reselected.
                    Application.DoEvents();
                }
                catch (Exception) { }
                DateCursorPosition loc = SelectedPosition();
                // The field under the caret is selected again, since the mask change can move the
                // caret.
                ItemPositionSelection(GetPositionIndex(loc));
            }
        }

        /// <summary>
        /// 最初に何も選択されない為マスク値をセットしてからフォーカスセット
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            if (!this.Focused)
            {
                this.Focus();
            }

            // flgFocused is true whatever Focused reports, so entering the box uses the focused
            // form with the era-code prefix.
            bool flgFocused = true;


            // 元号入力へ移動をなるべく対応
            if (InputEraCode && !DesignMode)
            {
                // In design mode the mask is left as it is.
                Masked(string.Empty, flgFocused);
            }
            // The text is redrawn with zero fill forced on, whatever ZeroSuppress says.
            SetTextData(true, flgFocused);

            // IME is turned off on entry, because only half-width digits pass OnKeyPress.
            base.ImeMode = ImeMode.Disable;

            // FocusText picks the starting field; Default maps to the first part of the mask in
            // GetPositionIndex.
            ItemPositionSelection(GetPositionIndex(_startFoucus));
        }

        /// <summary>マウス操作時のフォーカス取得判定</summary>
        private bool _FocusedCheckFlg;

        /// <summary>
        /// OnMouseDownで制御停止しているためここで再制御
        /// </summary>
        /// <remarks>
        /// フォーカス取得を抑止しているため
        /// </remarks>
        protected override void OnLostFocus(EventArgs e)
        {
            // Clearing the flag makes the next mouse release after focus returns count as the
            // focusing click in OnMouseUp.
            _FocusedCheckFlg = false;
            base.OnLostFocus(e);
        }

        /// <summary>
        /// フォーカス喪失検知
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            string keepText = string.Empty;

            try
            {
                // Each part, in display order, is padded and the day clamped for the year before
                // the era-code handling below reads the text.
                foreach (DateCursorPosition pos in _Positions)
                {
                    PositionCommit(pos);
                }

                // 元号入力へ対応
                if (EraFormat == EraFormatType.JapaneseFull || EraFormat == EraFormatType.JapaneseShort || EraFormat == EraFormatType.JapaneseMark
                && InputEraCode)
                {
                    try
                    {
                        // GetText(false) keeps the blanks, and it skips the era-code digit because
                        // GetPositionIndex starts after it. keepText is ready to be written back
                        // once the prefix is gone from the mask.
                        keepText = GetText(false);
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception)
            {
            }

            // 元号入力へ移動をなるべく対応
            if (InputEraCode && !DesignMode)
            {
                string masked = GetggLiteral();
                bool flgFocused = false;
                // Masked with focused set to false rebuilds the mask without the era-code prefix.
                Masked(masked, flgFocused);
            }

            // 元号入力へ対応
            if (EraFormat == EraFormatType.JapaneseFull || EraFormat == EraFormatType.JapaneseShort || EraFormat == EraFormatType.JapaneseMark
            && InputEraCode)
            {
                try
                {
                    // Writing keepText fills the prefix-free mask with the same parts.
                    base.Text = keepText;
                }
                catch
                {
                }
            }

            try
            {
                // Exceptions from the base validation and from Validating handlers are swallowed
                // here.
                base.OnValidating(e);
            }
            catch { }
        }


        /// <summary>
        /// 日付クラスへマウスカーソルが入ってきた事を検知
        /// </summary>
        /// <remarks>
        /// OnMouseUpでフォーカス取得判定するため
        /// </remarks>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            // This records whether the control already had focus when the pointer entered, so that
            // OnMouseUp can tell a focusing click from a click inside.
            _FocusedCheckFlg = Focused;
        }

        /// <summary>
        /// フォーカスを受け取らないようにする 
        /// </summary>
        /// <remarks>
        /// マウスがクリックされても受け取らないようにするため
        /// </remarks>
        protected override void OnMouseDown(MouseEventArgs e)
        {

        }


        /// <summary>
        /// カーソルが入らない様に制御する
        /// </summary>
        /// <remarks>
        /// マウスがクリックされても受け取らないようにするため
        /// </remarks>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            // The first release after the pointer enters a box that had no focus selects the run
            // at the click. Later releases go through ItemClickSelection.
            if (!_FocusedCheckFlg)
            {
                int p = 0;
                // With the era-code prefix shown, two extra characters ("digit:") sit before the
                // date. The click offset is shifted by 2 past index 4 on the first click.
                if (InputEraCode && SelectionStart >= 4 && Enabled)
                {
                    p = 2;
                }
                ItemPositionSelection(SelectionStart + p);
                // Further clicks while the pointer stays inside count as clicks within the focused
                // box.
                _FocusedCheckFlg = true;
                return;
            }

            // The run around the click is selected after the part being left is formatted.
            ItemClickSelection();
        }


        /// <summary>
        /// キーイベント
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Delete and Backspace never fall through to the base control; each edits only within
            // one field. A selection that touches a literal, or that holds no entered characters,
            // just collapses the caret.
            if (e.Shift == false)
            {
                //Delete
                if (e.KeyCode == Keys.Delete)
                {
                    // The part is taken from the caret, and pos, len and str capture the selection
                    // before anything is rewritten.
                    DateCursorPosition loc = SelectedPosition();
                    int pos = SelectionStart;
                    int len = SelectionLength;
                    string str = SelectedText;

                    string text = SelectedPositionText(GetPositionIndex(loc));
                    int textLen = text.Length;

                    // When there is a selection, a selection with nothing typed in it or with any
                    // literal inside it cancels the key without editing.
                    if (len > 0)
                    {
                        // The range includes pos + len, so a character typed just after the
                        // selection does not count as inside it.
                        int p = GetPositionInRange(pos, pos + len);
                        if (p < 0 || p == pos + len)
                        {
                            SelectionStart = pos;
                            SelectionLength = 0;
                            e.SuppressKeyPress = true;
                            return;
                        }
                        for (int i = 0; i < len; i++)
                        {
                            if (IsEditPosition(pos + i) == false)
                            {
                                SelectionStart = pos;
                                SelectionLength = 0;
                                e.SuppressKeyPress = true;
                                return;
                            }
                        }
                    }

                    // A selection of the whole field blanks it with prompt characters and keeps
                    // the caret where the selection started.
                    if (len > 0 && len == textLen)
                    {
                        SelectedPositionClear(GetPositionIndex(loc));
                        SelectionStart = pos;
                        SelectionLength = 0;
                    }
                    else
                    {
                        if (textLen > 0)
                        {
                            // text loses its blanks, so the edits below work on typed characters
                            // only.
                            text = text.Trim(base.PromptChar);

                            if (IsEditPosition(pos) == false && str.Length == 0)
                            {
                                //フォーカスを進める(delete用)
                                ItemRightSelection();
                            }
                            else
                            {
                                if (str.Length > 0)
                                {
                                    // For example, month run "12" with "2" selected becomes "1",
                                    // and it is then padded back to "1 ".
                                    text = text.Replace(str, string.Empty);
                                }
                                else if (text.Length > 0 && len > 0)
                                {
                                    // With a partial selection not found in the field, the field's
                                    // last character is dropped.
                                    text = text.Remove(text.Length - 1);
                                }
                                else if (IsEditPosition(pos))
                                {
                                    //tempPos指定可能な編集箇所の最初
                                    int tempPos = 1;
                                    // With a bare caret inside a run, the character at the caret
                                    // is removed by joining the characters before it and after it.
                                    // For example, a caret at 5 in month "12" leaves "2".
                                    text = string.Empty;
                                    //前
                                    while (IsEditPosition(pos - tempPos))
                                    {
                                        text = text.Insert(0, DisplayText().Substring(pos - tempPos, 1));
                                        tempPos++;
                                    }
                                    tempPos = 1;
                                    //後
                                    while (IsEditPosition(pos + tempPos))
                                    {
                                        text = text + DisplayText().Substring(pos + tempPos, 1);
                                        tempPos++;
                                    }
                                }
                                else
                                {
                                    pos++;
                                }

                                // The field is padded back to its length with prompt characters,
                                // so that SetItemPositionText replaces the run one for one.
                                text = text + new string(base.PromptChar, textLen - text.Length);
                                SetItemPositionText(GetPositionIndex(loc), text);

                                // The caret stays where it was, so pressing Delete again removes
                                // the next digit.
                                SelectionStart = pos;
                                SelectionLength = 0;
                            }
                        }
                    }
                    e.SuppressKeyPress = true;
                }
                //BackSpace
                else if (e.KeyCode == Keys.Back)
                {
                    DateCursorPosition loc = SelectedPosition();
                    int pos = SelectionStart;
                    int len = SelectionLength;
                    string str = SelectedText;

                    string text = SelectedPositionText(GetPositionIndex(loc));
                    int textLen = text.Length;

                    // Backspace applies the same selection checks as Delete before editing
                    // anything.
                    if (len > 0)
                    {
                        int p = GetPositionInRange(pos, pos + len);
                        if (p < 0 || p == pos + len)
                        {
                            SelectionStart = pos;
                            SelectionLength = 0;
                            e.SuppressKeyPress = true;
                            return;
                        }
                        for (int i = 0; i < len; i++)
                        {
                            if (IsEditPosition(pos + i) == false)
                            {
                                SelectionStart = pos;
                                SelectionLength = 0;
                                e.SuppressKeyPress = true;
                                return;
                            }
                        }
                    }

                    if (len > 0 && len == textLen)
                    {
                        SelectedPositionClear(GetPositionIndex(loc));
                        SelectionStart = pos;
                        SelectionLength = 0;
                    }
                    else
                    {
                        if (textLen > 0)
                        {
                            text = text.Trim(base.PromptChar);

                            // Backspace from the start of a field moves to the previous field. The
                            // caret is left after that field's last character rather than
                            // selecting the field.
                            if (IsEditPosition((pos > 0 ? pos - 1 : 0)) == false && str.Length == 0)
                            {
                                //カーソル位置を戻す
                                ItemLeftSelection();
                                pos = SelectionStart;
                                len = SelectionLength;
                                SelectionStart = pos + len;
                                SelectionLength = 0;
                            }
                            else
                            {
                                //文字がマスク最後にいた場合、１つ前にする
                                if (pos == DisplayText().Length && len == 0 && IsEditPosition(pos - 1) == false)
                                {
                                    // For example, at index 11 past the final 日 of a Date mask,
                                    // pos becomes 10, and the branch below removes the day's last
                                    // typed digit.
                                    pos--;
                                }

                                if (str.Length > 0)
                                {
                                    text = text.Replace(str, string.Empty);
                                }
                                else if (text.Length > 0 && len > 0)
                                {
                                    text = text.Remove(text.Length - 1);
                                }
                                else if (IsEditPosition(pos))
                                {
                                    //tempPos指定可能な編集箇所の最初
                                    int tempPos = 2;

                                    text = string.Empty;

                                    //前
                                    while (IsEditPosition(pos - tempPos))
                                    {
                                        text = text.Insert(0, DisplayText().Substring(pos - tempPos, 1));
                                        tempPos++;
                                    }

                                    tempPos = 0;

                                    //後
                                    while (IsEditPosition(pos + tempPos))
                                    {
                                        text = text + DisplayText().Substring(pos + tempPos, 1);
                                        tempPos++;
                                    }
                                }
                                else if (text.Length > 0)
                                {
                                    text = text.Remove(text.Length - 1);
                                }
                                text = text + new string(base.PromptChar, textLen - text.Length);
                                SetItemPositionText(GetPositionIndex(loc), text);
                                // The caret moves back one place, onto the slot that was freed.
                                if (pos > 0)
                                {
                                    pos--;
                                }
                                SelectionStart = pos;
                                SelectionLength = 0;
                            }
                        }
                    }
                    e.SuppressKeyPress = true;
                }
                //UP
                else if (e.KeyCode == Keys.Up)
                {
                    // Up and Down move between fields only when FidFocusMaps maps no control in
                    // that direction. Otherwise the base control handles the key.
                    if (FidFocusMaps.Up == 0)
                    {
                        // When no earlier field exists, the key goes on to the base control.
                        if (ItemLeftSelection())
                        {
                            e.SuppressKeyPress = true;
                            return;
                        }

                        base.OnKeyDown(e);
                    }
                    else
                    {
                        base.OnKeyDown(e);
                        return;
                    }
                }
                //DOWN
                else if (e.KeyCode == Keys.Down)
                {
                    if (FidFocusMaps.Down == 0)
                    {
                        if (ItemRightSelection())
                        {
                            e.SuppressKeyPress = true;
                            return;
                        }

                        base.OnKeyDown(e);
                    }
                    else
                    {
                        base.OnKeyDown(e);
                        return;
                    }
                }
                //Left
                else if (e.KeyCode == Keys.Left)
                {
                    // When there is no field to the left, the key goes to the base control.
                    if (ItemLeftSelection())
                    {
                        e.SuppressKeyPress = true;
                        return;
                    }

                    base.OnKeyDown(e);
                }
                //Space
                else if (e.KeyCode == Keys.Space)
                {
                    // Space is swallowed so that it cannot write a blank into a field.
                    e.SuppressKeyPress = true;
                    return;
                }
                //Right Enter
                else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Enter)
                {
                    // Right and Enter both move to the next field. From the last field the key
                    // goes to the base control.
                    if (ItemRightSelection())
                    {
                        DateCursorPosition loc = SelectedPosition();
                        SelectedPositionText(GetPositionIndex(loc));
                        e.SuppressKeyPress = true;
                        return;
                    }

                    base.OnKeyDown(e);

                }
                //TAB →
                else if (e.KeyCode == Keys.Tab)
                {
                    // Tab moves from field to field inside the box and reaches base.OnKeyDown only
                    // from the last field.
                    if (ItemRightSelection())
                    {
                        DateCursorPosition loc = SelectedPosition();
                        SelectedPositionText(GetPositionIndex(loc));
                        e.SuppressKeyPress = true;
                        return;
                    }

                    base.OnKeyDown(e);
                }
                else
                {
                    base.OnKeyDown(e);
                }
            }
            else
            {
                //TAB  ←
                if (e.KeyCode == Keys.Tab)
                {
                    // With Shift held, only Tab is handled. Other keys skip base.OnKeyDown, so no
                    // KeyDown event is raised for them.
                    if (ItemLeftSelection())
                    {
                        DateCursorPosition loc = SelectedPosition();
                        SelectedPositionText(GetPositionIndex(loc));
                        e.SuppressKeyPress = true;
                        return;
                    }

                    base.OnKeyDown(e);
                }
            }

        }

        /// <summary>
        /// フォーカスを受け取るキーを制御する。
        /// </summary>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // Marking Tab as an input key lets OnKeyDown receive it for field moves, but only when
            // TabToEnter is on, AcceptsTab is off and FocusControlType is Fid.
            // base.OnPreviewKeyDown is not called, so the PreviewKeyDown event is not raised.
            if (e.KeyCode == Keys.Tab && TabToEnter && !AcceptsTab && this.FocusControlType == NorlanexFocusControlType.Fid)
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Enter is consumed here, because OnKeyDown has already handled it as a move to the
            // next field.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                return;
            }

            // Only the ASCII digits 0 to 9 are processed. Every other character is marked handled
            // at the end and does not reach the mask.
            if (('0' <= e.KeyChar && e.KeyChar <= '9'))
            {
                DateCursorPosition loc = SelectedPosition();
                int pos = SelectionStart;
                int len = SelectionLength;
                string selectstr = SelectedText;

                int textLen = 0;
                string text = SelectedPositionText(GetPositionIndex(loc));
                textLen = text.Length;
                string strTran = e.KeyChar.ToString();
                string strTemp = string.Empty;

                // When the whole field is selected, the new digit starts the field over. The field
                // is cleared, and the caret goes to its first position.
                if (selectstr == text)
                {
                    if (EraFormat == EraFormatType.JapaneseFull || EraFormat == EraFormatType.JapaneseShort || EraFormat == EraFormatType.JapaneseMark && InputEraCode)
                    {

                        // Typing the digit that is already the era code at position 0 is dropped,
                        // so that the mask is not rebuilt for no change.
                        if (DateMask != DateMaskType.HourMinute && DateMask != DateMaskType.Time && pos == 0)
                        {
                            if (strTran == DisplayText().Substring(0, 1))
                            {
                                e.Handled = true;
                                return;
                            }
                        }

                    }
                    text = string.Empty;
                    text = new string(base.PromptChar, textLen);
                    SelectedPositionClear(GetPositionIndex(loc));
                    // The caret goes to the run's start, and the digit is then written as the
                    // run's first character.
                    SelectionStart = GetPositionIndex(loc);
                    SelectionLength = 0;
                }
                else if (selectstr.Length > 0)
                {
                    // For a partial selection, the candidate is the typed characters before the
                    // caret, then the new digit, then the characters after the selection when the
                    // selection stays inside the run. For example, selecting "2" in month "12" and
                    // typing "1" gives "11".
                    text = string.Empty;
                    text = new string(base.PromptChar, textLen);

                    int tempPos = 1;
                    while (IsEditPosition(pos - tempPos))
                    {
                        strTemp = strTemp.Insert(0, DisplayText().Substring(pos - tempPos, 1));
                        tempPos++;
                    }
                    strTemp = strTemp.Trim(base.PromptChar);
                    strTemp = strTemp + strTran;
                    tempPos = 0;
                    //月・日 が連続していないパターン
                    if (GetNotEditPositionInRange(pos, pos + len) < 0)
                    {
                        while (IsEditPosition(pos + len + tempPos))
                        {
                            strTemp = strTemp + DisplayText().Substring(pos + len + tempPos, 1);
                            tempPos++;
                        }
                    }
                    //スペース除去
                    strTran = strTemp.Trim(base.PromptChar);
                }
                else
                {
                    // With no selection, the digit is inserted at the caret between the run's
                    // characters before and after it. For example, a caret at 6 in month "1 " and
                    // typing "2" gives "12".
                    int tempPos = 1;
                    while (IsEditPosition(pos - tempPos))
                    {
                        strTemp = strTemp.Insert(0, DisplayText().Substring(pos - tempPos, 1));
                        tempPos++;
                    }
                    strTemp = strTemp.Trim(base.PromptChar);
                    strTemp = strTemp + strTran;
                    tempPos = 0;
                    while (IsEditPosition(pos + tempPos))
                    {
                        strTemp = strTemp + DisplayText().Substring(pos + tempPos, 1);
                        tempPos++;
                    }
                    //スペース除去
                    strTran = strTemp.Trim(base.PromptChar);
                }

                // A field that is already full takes no more digits until something is deleted or
                // the field is reselected.
                if (textLen == text.Trim(base.PromptChar).Length)
                {
                    e.Handled = true;
                    return;
                }

                if (loc == DateCursorPosition.Era)
                {
                    int iObj = 0;
                    int.TryParse(e.KeyChar.ToString(), out iObj);
                    bool flgGG = false;

                    // Only era numbers that exist in JapaneseCalendar.Eras may be typed as the era
                    // code.
                    foreach (int jpData in _JPCodeList)
                    {
                        if (jpData == iObj)
                        {
                            flgGG = true;
                            break;
                        }
                    }

                    if (!flgGG)
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else if (loc == DateCursorPosition.Year)
                {
                }
                else if (loc == DateCursorPosition.Month)
                {
                    int iYear = 0;
                    int iMonth = 0;
                    int iDay = 0;

                    //年
                    iYear = YearWK();

                    //月
                    int.TryParse(strTran, out iMonth);
                    //日
                    iDay = DayWK();


                    // With no year yet, 2010 stands in for the year, so that the month and day can
                    // still be checked. Since 2010 is not a leap year, February 29 is rejected
                    // until a year is entered.
                    if (iYear == 0)
                    {
                        iYear = 2010;	//iWKの月・日はすでに取れているので年の入力は不要
                    }

                    if (iDay == 0)
                    {
                        iDay++;
                    }

                    // An impossible month-day pair is fixed by clamping the day to the month's
                    // last day rather than rejecting the month. For example, day 31 followed by
                    // month 4 turns the day into 30. Only a month outside 1 to 12 is rejected.
                    if ((strTran.Trim(base.PromptChar).Length >= 2 || iMonth != 0) && !IsDate(iYear, iMonth, iDay))
                    {
                        if ((iMonth >= 1 && iMonth <= 12))
                        {
                            iDay = System.DateTime.DaysInMonth(iYear, iMonth);
                            SetItemPositionText(GetPositionIndex(DateCursorPosition.Day), iDay.ToString());
                        }
                        else
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                }
                else if (loc == DateCursorPosition.Day)
                {
                    //年
                    int iYear = YearWK();
                    //月
                    int iMonth = MonthWK();


                    // The day is checked against the entered month and year, or January 2010 when
                    // they are blank, so 31 passes before a month is typed.
                    int iDay = 0;

                    if (iYear == 0)
                        iYear = 2010;
                    if (iMonth == 0)
                        iMonth++;

                    //日
                    int.TryParse(strTran, out iDay);
                    // A single "0" typed first passes, because it is one digit and iDay is 0. A
                    // second "0" makes "00", which IsDate rejects.
                    if ((strTran.Trim(base.PromptChar).Length >= 2 || iDay != 0) && !IsDate(iYear, iMonth, iDay))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                else if (loc == DateCursorPosition.Hour)
                {
                    int iHour = 0;
                    int iMinute = 0;
                    int iSecond = 0;

                    //時
                    int.TryParse(strTran, out iHour);
                    //分
                    int.TryParse(SelectedPositionText(GetPositionIndex(DateCursorPosition.Minute)), out iMinute);
                    //秒
                    int.TryParse(SelectedPositionText(GetPositionIndex(DateCursorPosition.Second)), out iSecond);

                    // Hour, minute and second are checked together, using the other fields as
                    // displayed. Blank fields count as 0.
                    if (!IsTime(iHour, iMinute, iSecond))
                    {
                        // For example, typing "2" then "5" in the hour gives the candidate 25,
                        // which IsTime rejects.
                        e.Handled = true;
                        return;
                    }
                }
                else if (loc == DateCursorPosition.Minute)
                {
                    int iHour = 0;
                    int iMinute = 0;
                    int iSecond = 0;

                    //時
                    int.TryParse(SelectedPositionText(GetPositionIndex(DateCursorPosition.Hour)), out iHour);
                    //分
                    int.TryParse(strTran, out iMinute);
                    //秒
                    int.TryParse(SelectedPositionText(GetPositionIndex(DateCursorPosition.Second)), out iSecond);

                    if (!IsTime(iHour, iMinute, iSecond))
                    {
                        e.Handled = true;
                        return;
                    }
                }
                else if (loc == DateCursorPosition.Second)
                {
                    int iHour = 0;
                    int iMinute = 0;
                    int iSecond = 0;

                    //時
                    int.TryParse(SelectedPositionText(GetPositionIndex(DateCursorPosition.Hour)), out iHour);
                    //分
                    int.TryParse(SelectedPositionText(GetPositionIndex(DateCursorPosition.Minute)), out iMinute);
                    //秒
                    int.TryParse(strTran, out iSecond);

                    if (!IsTime(iHour, iMinute, iSecond))
                    {
                        e.Handled = true;
                        return;
                    }
                }

                //エラーキャッチ
                try
                {
                    // The candidate fills the run from the left and prompts pad the rest. For
                    // example, "5" in a two-slot run becomes "5 ".
                    if (textLen >= strTran.Length)
                    {
                        SetItemPositionText(GetPositionIndex(loc), strTran + new string(base.PromptChar, textLen - strTran.Length));
                    }
                    else
                    {
                        // An over-long candidate is written as is and left for the base mask to
                        // cut or reject. Any exception is caught below, which drops the key.
                        SetItemPositionText(GetPositionIndex(loc), strTran + new string(base.PromptChar, 0));
                    }

                    int i = 0;
                    while (IsEditPosition(pos + i) == false) i++;
                    // The caret moves one past the typed digit and over any literal that follows,
                    // so typing runs on into the next field.
                    SelectionStart = pos + e.KeyChar.ToString().Length + i;
                    SelectionLength = 0;
                    e.Handled = true;
                    // ExitOnLastChar jumps to the next field once every slot of the current field
                    // is filled.
                    if (textLen == SelectedPositionText(GetPositionIndex(loc)).Trim(base.PromptChar).Length)
                    {
                        if (ExitOnLastChar)
                        {
                            //当該位置の最終桁になったら次へ移動する
                            ItemRightSelection();
                        }
                    }
                }
                catch
                {
                    // Any failure while writing drops the key and leaves the caret where it was.
                    e.Handled = true;
                }

            }
            else
            {
                // Non-digit characters are discarded, including letters that might be typed for
                // the letter form of an era.
                e.Handled = true;
            }
        }


        /// <summary>
        /// A rejected character moves the caret to where the mask refused it.
        /// </summary>
        private void NorlanexDateMaskedTextBox_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
            // Position is the index at which the provider refused the character.
            SelectionStart = e.Position;
        }

        /// <summary>
        /// Rebuilds _BaseData from the display text after base validation. ValidatingType is
        /// string, so for date masks the typed parts are parsed here by hand. Empty month or day
        /// become 1, empty time parts become 0, and an empty era year becomes the current era year.
        /// Any parse failure nulls the value, and it also clears the text only while _Commit is
        /// true.
        /// </summary>
        private void NorlanexDateMaskedTextBox_TypeValidationCompleted(object sender, TypeValidationEventArgs e)
        {
            CultureInfo ci = new CultureInfo("ja-JP");
            ci.DateTimeFormat.Calendar = new JapaneseCalendar();

            if (!e.IsValidInput)
            {
                if (e.ReturnValue == null)
                {
                    // Even on this invalid-input path, a value is built for Western formats when
                    // every part has something in it by GetFullInputCompleted's rule. Other masks
                    // and formats reach the null-and-clear code at the end.
                    if (GetFullInputCompleted()
                        && (EraFormat == EraFormatType.ChristianFull || EraFormat == EraFormatType.ChristianShort)
                        && (DateMask == DateMaskType.Date
                        || DateMask == DateMaskType.YearMonth
                        || DateMask == DateMaskType.DateTime))
                    {
                        try
                        {
                            int iSet = 1;
                            string iY = YearWK().ToString();
                            string iM = SelectedPositionText(GetPositionIndex(DateCursorPosition.Month)).Trim();
                            string iD = SelectedPositionText(GetPositionIndex(DateCursorPosition.Day)).Trim();
                            string ih = SelectedPositionText(GetPositionIndex(DateCursorPosition.Hour)).Trim();
                            string im = SelectedPositionText(GetPositionIndex(DateCursorPosition.Minute)).Trim();
                            string iS = SelectedPositionText(GetPositionIndex(DateCursorPosition.Second)).Trim();

                            //年が入ってなかった場合は１とする
                            if (iY.Length == 0)
                            {
                                iY = iSet.ToString();
                            }
                            else
                            {
                                // The widened year is padded to four digits, so 5 becomes "0005".
                                iY = iY.PadLeft(4, '0');
                            }
                            if (iM.Length == 0)
                            {
                                iM = "1";
                            }
                            if (iD.Length == 0)
                            {
                                iD = "1";
                            }
                            if (ih.Length == 0)
                            {
                                ih = "0";
                            }
                            if (im.Length == 0)
                            {
                                im = "0";
                            }
                            if (iS.Length == 0)
                            {
                                iS = "0";
                            }
                            // This builds an invariant "y/M/d H:m:s" string such as "2010/2/3
                            // 4:5:6" so that DateTime.Parse does not depend on the user's culture.
                            string strDate = iY + "/" + iM + "/" + iD + " " + ih + ":" + im + ":" + iS;
                            DateTime ret = DateTime.Today;
                            // Parse throws for an impossible date such as February 30, and the
                            // catch turns that into a null value.
                            ret = DateTime.Parse(strDate, CultureInfo.InvariantCulture);
                            NorlanexFullDateTime ret_afdt = new NorlanexFullDateTime(ret);

                            _BaseData = ret_afdt;
                            bool flg = false;
                            // focused is passed as false, so for era formats the mask is rebuilt
                            // without the era-code prefix even while the box has focus.
                            SetTextData(ZeroSuppress, flg);
                            return;
                        }
                        catch
                        {
                            _BaseData = null;
                            if (_Commit)
                            {
                                Clear();
                            }
                        }
                    }
                    else if (GetFullInputCompleted()
                        && (EraFormat == EraFormatType.JapaneseFull
                        || EraFormat == EraFormatType.JapaneseShort
                        || EraFormat == EraFormatType.JapaneseMark)
                        && (DateMask == DateMaskType.Date
                        || DateMask == DateMaskType.YearMonth
                        || DateMask == DateMaskType.DateTime))
                    {
                        // The era name comes from the last committed value. When nothing has been
                        // committed yet, this branch is skipped and the era literal and code are
                        // reset below.
                        if (_BaseData != null)
                        {
                            try
                            {

                                string gg = string.Empty;
                                if (_BaseData != null)
                                {
                                    gg = _BaseData.JapaneseEraName;
                                }
                                else
                                {

                                    gg = GetggLiteral();
                                    gg = gg.Replace(_EraNameBk, "");
                                }

                                // y takes the place of a blank year run. It is taken from today's
                                // date through JapaneseYear, and it stays 1 if that fails.
                                int y = 1;
                                try
                                {
                                    NorlanexFullDateTime today = new NorlanexFullDateTime(DateTime.Today);
                                    y = today.JapaneseYear;
                                }
                                catch { }
                                string iY = SelectedPositionText(GetPositionIndex(DateCursorPosition.Year)).Trim();
                                string iM = SelectedPositionText(GetPositionIndex(DateCursorPosition.Month)).Trim();
                                string iD = SelectedPositionText(GetPositionIndex(DateCursorPosition.Day)).Trim();
                                string ih = SelectedPositionText(GetPositionIndex(DateCursorPosition.Hour)).Trim();
                                string im = SelectedPositionText(GetPositionIndex(DateCursorPosition.Minute)).Trim();
                                string iS = SelectedPositionText(GetPositionIndex(DateCursorPosition.Second)).Trim();

                                // The string has the shape "平成22/2/3 0:0:0". ParseExact with "gg"
                                // expects the full era name, which is why JapaneseEraName is used
                                // rather than the short or letter forms.
                                string strDate = gg + (iY.Length == 0 ? y.ToString() : iY) + "/" + (iM.Length == 0 ? "1" : iM) + "/" + (iD.Length == 0 ? "1" : iD) + " " + (ih.Length == 0 ? "0" : ih) + ":" + (im.Length == 0 ? "0" : im) + ":" + (iS.Length == 0 ? "0" : iS);
                                DateTime ret;
                                try
                                {
                                    ret = DateTime.ParseExact(strDate, "ggyy/M/d H:m:s", ci);
                                }
                                catch
                                {

                                    int y2 = 1;
                                    int m2 = 1;
                                    int d2 = 1;
                                    int h2 = 0;
                                    int mi2 = 0;
                                    int s2 = 0;

                                    // The fallback parses each part again with the same blank
                                    // defaults. A blank year fails TryParse, which sets the out
                                    // value to 0, so y2 is 0 there.
                                    int.TryParse(iY, out y2);
                                    int.TryParse(iM.Length == 0 ? "1" : iM, out m2);
                                    int.TryParse(iD.Length == 0 ? "1" : iD, out d2);
                                    int.TryParse(ih.Length == 0 ? "0" : ih, out h2);
                                    int.TryParse(im.Length == 0 ? "0" : im, out mi2);
                                    int.TryParse(iD.Length == 0 ? "0" : iS, out s2);


                                    // ParseExact rejects era years past the era's end, so the
                                    // parts are passed on to be carried into a later era.
                                    ret = JapaneseYearOverflow(gg, y2, m2, d2, h2, mi2, s2);
                                }
                                NorlanexFullDateTime ret_afdt = new NorlanexFullDateTime(ret);
                                _BaseData = ret_afdt;
                                bool flg = false;
                                SetTextData(ZeroSuppress, flg);
                            }
                            catch
                            {
                                _BaseData = null;
                                if (_Commit)
                                {
                                    Clear();
                                }
                            }
                            return;
                        }

                        // With no committed value, the saved era code is dropped and the mask is
                        // rebuilt with whatever era literal GetggLiteral now picks.
                        _JPCode = string.Empty;
                        Masked(GetggLiteral());
                    }

                    // This is reached for incomplete input and for the masks and formats not
                    // handled above.
                    _BaseData = null;
                    if (_Commit)
                    {
                        Clear();
                    }
                }
            }
            else
            {
                // For era formats, the era comes from the literal in the mask. When there is none,
                // it falls back to the committed value's era, then to the last era in the list.
                if ((EraFormat == EraFormatType.JapaneseFull
                        || EraFormat == EraFormatType.JapaneseShort
                        || EraFormat == EraFormatType.JapaneseMark)
                    && (DateMask == DateMaskType.Date
                    || DateMask == DateMaskType.YearMonth
                    || DateMask == DateMaskType.DateTime))
                {
                    string gg = string.Empty;
                    gg = GetggLiteral();
                    gg = gg.Replace(_EraNameBk, "");
                    if (gg.Length == 0)
                    {
                        if (_BaseData != null)
                        {
                            gg = _BaseData.JapaneseEraName;
                        }
                        else
                        {
                            // When there is no era literal and no value, the last era number in
                            // _JPCodeList is used.
                            gg = GetEraName(_JPCodeList[_JPCodeList.Count - 1], EraFormat);
                        }
                    }

                    try
                    {
                        int y = 1;
                        try
                        {
                            NorlanexFullDateTime today = new NorlanexFullDateTime(DateTime.Today);
                            y = today.JapaneseYear;
                        }
                        catch { }
                        string iY = SelectedPositionText(GetPositionIndex(DateCursorPosition.Year)).Trim();
                        string iM = SelectedPositionText(GetPositionIndex(DateCursorPosition.Month)).Trim();
                        string iD = SelectedPositionText(GetPositionIndex(DateCursorPosition.Day)).Trim();
                        string ih = SelectedPositionText(GetPositionIndex(DateCursorPosition.Hour)).Trim();
                        string im = SelectedPositionText(GetPositionIndex(DateCursorPosition.Minute)).Trim();
                        string iS = SelectedPositionText(GetPositionIndex(DateCursorPosition.Second)).Trim();

                        EraFormatType ab = EraFormat;
                        switch (ab)
                        {
                            // The short and letter forms are turned back into the full era name,
                            // because the "gg" pattern in ParseExact takes only full names. If
                            // nothing matches, jpCode stays 0, and the resulting name makes the
                            // parse fail into the catch.
                            case EraFormatType.JapaneseShort:
                            case EraFormatType.JapaneseMark:
                                int jpCode = 0;
                                foreach (int jpCodeData in _JPCodeList)
                                {
                                    if (gg.Contains(GetEraName(jpCodeData, EraFormat)))
                                    {
                                        jpCode = jpCodeData;
                                        break;
                                    }
                                }

                                gg = GetEraName(jpCode, EraFormatType.JapaneseFull);
                                break;
                        }

                        string strDate = gg + (iY.Length == 0 ? y.ToString() : iY) + "/" + (iM.Length == 0 ?
                            "1" : iM) + "/" + (iD.Length == 0 ? "1" : iD) + " " + (ih.Length == 0 ? "0" : ih) + ":" + (im.Length == 0 ? "0" : im) + ":" + (iS.Length == 0 ? "0" : iS);
                        DateTime ret;
                        try
                        {
                            ret = DateTime.ParseExact(strDate, "ggyy/M/d H:m:s", ci);
                        }
                        catch
                        {

                            int y2 = 1;
                            int m2 = 1;
                            int d2 = 1;
                            int h2 = 0;
                            int mi2 = 0;
                            int s2 = 0;

                            int.TryParse(iY, out y2);
                            int.TryParse(iM.Length == 0 ? "1" : iM, out m2);
                            int.TryParse(iD.Length == 0 ? "1" : iD, out d2);
                            int.TryParse(ih.Length == 0 ? "0" : ih, out h2);
                            int.TryParse(im.Length == 0 ? "0" : im, out mi2);
                            int.TryParse(iD.Length == 0 ? "0" : iS, out s2);


                            // This fallback works the same way as the one in the invalid-input
                            // branch above.
                            ret = JapaneseYearOverflow(gg, y2, m2, d2, h2, mi2, s2);
                        }
                        NorlanexFullDateTime ret_afdt = new NorlanexFullDateTime(ret);

                        _BaseData = ret_afdt;
                        bool flg = false;
                        SetTextData(ZeroSuppress, flg);
                    }
                    catch
                    {
                        _BaseData = null;
                        if (_Commit)
                        {
                            Clear();
                        }
                    }
                }
                else if ((EraFormat == EraFormatType.ChristianFull || EraFormat == EraFormatType.ChristianShort)
                    && (DateMask == DateMaskType.Date
                    || DateMask == DateMaskType.YearMonth
                    || DateMask == DateMaskType.DateTime))
                {
                    try
                    {
                        int y = 1;
                        try
                        {
                            NorlanexFullDateTime today = new NorlanexFullDateTime(DateTime.Today);
                            y = today.JapaneseYear;
                        }
                        catch { }

                        // YearWK has already widened two-digit years, so the result is padded to
                        // four digits for Parse. For example, 85 with pivot 1900 gives "1985".
                        string iY = YearWK().ToString();
                        string iM = SelectedPositionText(GetPositionIndex(DateCursorPosition.Month)).Trim();
                        string iD = SelectedPositionText(GetPositionIndex(DateCursorPosition.Day)).Trim();
                        string ih = SelectedPositionText(GetPositionIndex(DateCursorPosition.Hour)).Trim();
                        string im = SelectedPositionText(GetPositionIndex(DateCursorPosition.Minute)).Trim();
                        string iS = SelectedPositionText(GetPositionIndex(DateCursorPosition.Second)).Trim();

                        string strDate = (iY.Length == 0 ? y.ToString() : iY.PadLeft(4, '0')) + "/" + (iM.Length == 0 ?
                            "1" : iM) + "/" + (iD.Length == 0 ? "1" : iD) + " " + (ih.Length == 0 ? "0" : ih) + ":" + (im.Length == 0 ? "0" : im) + ":" + (iS.Length == 0 ? "0" : iS);
                        DateTime ret = DateTime.Today;
                        ret = DateTime.Parse(strDate, CultureInfo.InvariantCulture);
                        NorlanexFullDateTime ret_afdt = new NorlanexFullDateTime(ret);

                        _BaseData = ret_afdt;
                        bool flg = false;
                        SetTextData(ZeroSuppress, flg);
                    }
                    catch
                    {
                        _BaseData = null;
                        if (_Commit)
                        {
                            Clear();
                        }
                    }
                }
                else
                {
                    // For time-only and month-day masks, the display text is parsed as it stands.
                    // A month-day text with the word literals such as "月" will not parse under the
                    // invariant culture, so the value is nulled.
                    try
                    {
                        DateTime now = DateTime.Today;
                        now = DateTime.Parse(this.DisplayText(), CultureInfo.InvariantCulture);

                        NorlanexFullDateTime ret_afdt = new NorlanexFullDateTime(now);

                        _BaseData = ret_afdt;
                        bool flg = false;
                        SetTextData(ZeroSuppress, flg);
                    }
                    catch
                    {
                        _BaseData = null;
                        if (_Commit)
                        {
                            Clear();
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Disposes the component container before the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and is released here before the base
            // control is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is called once, from the constructor, and creates the container that Dispose
        /// releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }

}
