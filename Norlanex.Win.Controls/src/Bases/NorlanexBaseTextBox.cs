/*
 * Implements a WinForms text box whose length limit is counted in Shift_JIS bytes and whose focus
 * movement, colours and enabled state are handled by the control itself. MaxLength is enforced in
 * three places: the Text setter trims assigned values, and WndProc sends typed characters to
 * OnChar and pastes to OnPaste. The Enabled property does not set base.Enabled. Instead it
 * emulates a disabled box by forcing ReadOnly, TabStop and the Selectable style, swapping colours
 * and dropping focus and mouse messages, while _stopChanged hides the change events this causes.
 * In Fid mode, arrow keys, Enter and Tab go to NorlanexControlClass.ChangeFocusFid, and the
 * SearchDialogBySpace and SearchDialogByNull events let callers open a lookup instead of moving
 * on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Norlanex.Win.Controls;
using Norlanex.Win.Controls.Interfaces;
using System.Security.Permissions;

namespace Norlanex.Win.Controls.Bases {
    /// <summary>
    /// テキストボックスベースコントロール
    /// </summary>
    /// <remarks>Norlanex.Win.Controls.Bases.NorlanexBaseTextBox コンポーネント</remarks>
    [Designer(typeof(FidControlDesigner)),ToolboxItem(false)]
    public class NorlanexBaseTextBox : System.Windows.Forms.TextBox , INorlanexCanFocusCtrls, INorlanexTextBoxCtrls, System.ComponentModel.ISupportInitialize {
        #region Win32API
        /// <summary>
        /// Hides the caret of the given window handle; used whenever the box is shown as disabled,
        /// so no blinking caret suggests it can be edited.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int HideCaret(IntPtr hwnd);
        /// <summary>
        /// Raw SendMessage, used only to ask the native edit control for line numbers when deciding
        /// whether Up or Down should leave a multiline box.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hwnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Edit-control messages: with wParam -1, EM_LINEFROMCHAR returns the zero-based line
        /// holding the caret, and EM_GETLINECOUNT returns the number of lines.
        /// </summary>
        private const int EM_LINEFROMCHAR = 0xC9;
        private const int EM_GETLINECOUNT = 0xBA;

        /// <summary>
        /// These messages are dropped in WndProc while the box is emulated-disabled; the character
        /// and paste messages are sent to the byte-length checks when MaxLength is positive.
        /// </summary>
        private const int WM_SETFOCUS = 0x07;
        private const int WM_CHAR = 0x102;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONDBLCLK = 0x203;
        private const int WM_RBUTTONDOWN = 0x204;
        private const int WM_RBUTTONDBLCLK = 0x206;
        private const int WM_MBUTTONDOWN = 0x207;
        private const int WM_MBUTTONDBLCLK = 0x209;
        private const int WM_PASTE = 0x302;
        #endregion

        #region Local members
        // サブクラス化 : フォーカス移動制御 --------------------
        private int _fid;
        /// <summary>
        /// Per-control focus targets read by NorlanexControlClass.ChangeFocusFid; OnKeyPress also
        /// reads FidFocusMaps.Cr to decide whether Enter is consumed.
        /// </summary>
        private NorlanexFidFocusMaps _fidFocusMaps;
        /// <summary>
        /// Fid mode switches on the arrow, Enter and Tab focus rules in the key handlers; with any
        /// other value those keys keep their TextBox behaviour, apart from single-line Enter being
        /// consumed.
        /// </summary>
        private NorlanexFocusControlType _focusControlType = NorlanexFocusControlType.Fid;
        /// <summary>
        /// Read only by OnPreviewKeyDown: when true, Tab becomes an input key so it reaches
        /// OnKeyDown and is handled like Enter.
        /// </summary>
        private bool _tabToEnter = true;
        /// <summary>
        /// Checked only in the Alt+Enter branch of OnKeyDown, and only for multiline boxes.
        /// </summary>
        private bool _acceptAltReturn = false;
        // サブクラス化 : ユーザ利用領域 ------------------------
        private NorlanexUserData _userData;
        // サブクラス化 : 表示系 --------------------------------
        private bool _stateSerializable = false;
        /// <summary>
        /// Colours used while the box is emulated-disabled. They are written straight to the base
        /// colours, so the remembered normal colours stay unchanged.
        /// </summary>
        private Color _disabledForeColor = SystemColors.WindowText;
        private Color _disabledBackColor = SystemColors.Control;
        /// <summary>
        /// Colours applied on focus and on mouse down while enabled.
        /// </summary>
        private Color _focusedForeColor = SystemColors.WindowText;
        private Color _focusedBackColor = Color.Yellow;
        [DefaultValue(typeof(Color), "WindowText")]
        private Color _foreColor = SystemColors.WindowText;
        private Color _backColor = SystemColors.Window;
        /// <summary>
        /// IME mode requested through the ImeMode property, applied again on every GotFocus.
        /// </summary>
        private System.Windows.Forms.ImeMode _imeMode;
        // サブクラス化 : 動作系 --------------------------------
        private bool _focusSelectAll = true;
        /// <summary>
        /// _readOnly and _tabStop hold the values callers asked for. While disabled, the base
        /// control is forced to ReadOnly true and TabStop false, and these values are copied back
        /// when Enabled becomes true.
        /// </summary>
        private bool _readOnly = false;
        private bool _tabStop = true;
        /// <summary>
        /// Set while the box is emulated-disabled. OnReadOnlyChanged and OnTabStopChanged skip
        /// their base calls while it is set, so the forced ReadOnly and TabStop changes raise no
        /// events.
        /// </summary>
        private bool _stopChanged;
        /// <summary>
        /// Cursor restored on re-enable; setting Enabled to false saves the current cursor here and
        /// shows the default arrow.
        /// </summary>
        private Cursor _cursor = Cursors.IBeam;
        /// <summary>
        /// This class's own enabled state, returned by Enabled; base.Enabled is never set in this
        /// class.
        /// </summary>
        private bool _bEnabled = true;
        // サブクラス化 : データ系 ------------------------------
        private NorlanexInputMessage _focusMessage;
        /// <summary>
        /// _ID and _entity are free slots for callers, and Clear resets both.
        /// </summary>
        private int _ID;
        private object _entity;
        private NorlanexConstUserData _constUserData;
        // 処理系 -----------------------------------------------
        private bool _mouseClickSelectAll = false;
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// The property objects are created here because FidFocusMaps, UserData, ConstUserData and
        /// FocusMessage use Content serialization, where designer code sets members on the existing
        /// instance and does not assign a new one. OnGotFocus and OnLostFocus also read
        /// _focusMessage without a null check.
        /// </summary>
        public NorlanexBaseTextBox() {
            _fidFocusMaps = new NorlanexFidFocusMaps();
            _userData = new NorlanexUserData();
            _constUserData = new NorlanexConstUserData();
            _focusMessage = new NorlanexInputMessage();
            InitializeComponent();
        }

        #region Instance region

        /// <summary>
        /// プロパティに設定されたFidを返却（親Formに依存しない(ビューワ内で使えるように)）
        /// </summary>
        [Category("フォーカス制御")]
        [DefaultValue(0)]
        [Description("フィールド識別ID")]
        public int Fid {
            get {
                return _fid;
            }
            set {
                _fid = value;
            }
        }

        /// <summary>
        /// フォーカス制御方法
        /// </summary>
        [DefaultValue(NorlanexFocusControlType.Fid)]
        [Category("フォーカス制御")]
        [Description("フォーカス制御方法")]
        public NorlanexFocusControlType FocusControlType {
            get {
                return _focusControlType;
            }
            set {
                _focusControlType = value;
            }
        }

        /// <summary>
        /// コントロール単位でFidに対する移動先コントロールを設定する
        /// </summary>
        [Category("フォーカス制御")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Fidを利用する場合の移動先設定")]
        public NorlanexFidFocusMaps FidFocusMaps {
            get {
                return _fidFocusMaps;
            }
            set {
                _fidFocusMaps = value;
            }
        }

        /// <summary>
        /// タブキーをエンターキーと同じ扱いにする
        /// </summary>
        [Category("フォーカス制御")]
        [Description("タブキーをエンターキーと同じ扱いにする")]
        [DefaultValue(true)]
        public bool TabToEnter {
            get {
                return _tabToEnter;
            }
            set {
                _tabToEnter = value;
            }
        }
        
        /// <summary>
        /// [Alt]+[Enter]があったときに改行するかどうかを指定する
        /// </summary>
        [DefaultValue(false)]
        [Category("動作")]
        [Description("複数行エディットコントロールのとき、[Alt]+[Enter]で改行を許可する")]
        public bool AcceptAltReturn {
            get {
                return _acceptAltReturn;
            }
            set {
                _acceptAltReturn = value;
            }
        }

        /// <summary>
        /// ユーザが自由に利用できる領域
        /// </summary>
        [Category("データ")]
        [Description("ユーザが自由に利用できる領域")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexUserData UserData {
            get {
                return _userData;
            }
            set {
                _userData = value;
            }
        }

        /// <summary>
        /// ステート情報のシリアライズ対応
        /// </summary>
        [Category("表示")]
        [Description("コントロールの状態を保存")]
        [DefaultValue(false)]
        public bool StateSerializable {
            get {
                return _stateSerializable;
            }
            set {
                _stateSerializable = value;
            }
        }

        /// <summary>
        ///  Enabled属性がtrueからfalseに変わった時の前景色を設定できるプロパティ
        /// </summary>
        [Category("表示")]
        [DefaultValue(typeof(Color), "WindowText")]
        [Description("コンポーネントの使用不可時の前景色を設定")]
        public Color DisabledForeColor {
            get {
                return _disabledForeColor;
            }
            set {
                _disabledForeColor = value;
            }
        }

        /// <summary>
        ///  Enabled属性がtrueからfalseに変わった時の背景色を設定できるプロパティ
        /// </summary>
        [Category("表示")]
        [DefaultValue(typeof(Color), "Control")]
        [Description("コンポーネントの使用不可時の背景色を設定")]
        public Color DisabledBackColor {
            get { return _disabledBackColor; }
            // Stores the colour and, outside design mode, applies it at once if the box currently
            // looks disabled through either this class's Enabled or base.Enabled.
            // DisabledForeColor is applied together with it here, whereas setting
            // DisabledForeColor alone takes effect only at the next state change.
            set {
                _disabledBackColor = value;
                if (DesignMode == false) {
                    if (Enabled == true && base.Enabled == true) {
                        // Do nothing
                    } else {
                        base.BackColor = _disabledBackColor;
                        base.ForeColor = _disabledForeColor;
                        // キャレットを非表示にする
                        try {
                            // Reading Handle creates the window if it does not exist yet. The
                            // exception is swallowed so a failed caret call never blocks setting
                            // the colour.
                            HideCaret(this.Handle);
                        } catch (Exception) {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// フォーカスを取得したときの前景色を設定できるプロパティ
        /// </summary>
        [Category("表示")]
        [DefaultValue(typeof(Color), "WindowText")]
        [Description("フォーカス取得時の前景色を設定")]
        public Color FocusedForeColor {
            get { return _focusedForeColor; }
            set { _focusedForeColor = value; }
        }

        /// <summary>
        /// フォーカスを取得したときの背景色を設定できるプロパティ
        /// </summary>
        [Category("表示")]
        [DefaultValue(typeof(Color),"Yellow")]
        [Description("フォーカス取得時の背景色を設定")]
        public Color FocusedBackColor {
            get { return _focusedBackColor; }
            set { _focusedBackColor = value; }
        }

        /// <summary>
        /// 前景色を設定できるプロパティ
        /// </summary>
        public new Color ForeColor {
            get {
                return base.ForeColor;
            }
            // Changes the displayed colour and the remembered normal colour only when the value
            // differs from the remembered one. The getter returns the displayed colour, which may
            // be the focused or disabled colour and not the value last set.
            set {
                if (_foreColor != value) {
                    if (base.ForeColor != value) {
                        base.ForeColor = value;
                    }
                    _foreColor = value;
                }
            }
        }

        /// <summary>
        /// 背景色を設定できるプロパティ
        /// </summary>
        public new Color BackColor {
            get {
                return base.BackColor;
            }
            // Same rule as ForeColor. While focused, the new colour shows at once and is also what
            // OnLostFocus restores.
            set {
                if (_backColor != value) {
                    base.BackColor = value;
                    _backColor = value;
                }
            }
        }

        /// <summary>
        /// テキストが空がどうかを判定するフラグを返却する
        /// </summary>
        [Browsable(false)]
        public bool IsNull {
            // Text made only of spaces counts as not null. This flag drives every
            // SearchDialogByNull check in the key handlers and in OnValidating.
            get {
                if (this.Text == null || this.Text == string.Empty) {
                    return true;
                } else {
                    return false;
                }
            }
        }

        /// <summary>
        /// フォーカスを取得した時にテキストを全選択状態にする
        /// </summary>
        [Category("動作")]
        [Description("フォーカス時の全選択状態の設定")]
        [DefaultValue(true)]
        public bool FocusSelectAll {
            get {
                return _focusSelectAll;
            }
            set {
                _focusSelectAll = value;
            }
        }

        /// <summary>
        /// This hides Control.Text and does not override it, so truncation happens only when Text
        /// is assigned through this type or a subclass. A TextBox or Control reference reaches
        /// base.Text directly. Typed and pasted input is limited separately in WndProc.
        /// </summary>
        public new virtual string Text {
            get {
                return base.Text;
            }
            set {
                // Counts bytes in Shift_JIS, so a double-byte character uses two units of
                // MaxLength.
                var enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                int byteLength = value == null ? 0 : enc.GetByteCount(value);
                // Removes trailing characters one at a time until the byte count fits. With
                // MaxLength 4, "あいう" is 6 bytes; it becomes "あい" at 4 bytes and the loop stops.
                string inputText = value;
                // When MaxLength is 0 there is no limit and the value is kept as it is.
                while (this.MaxLength > 0 && byteLength > this.MaxLength) {
                    inputText = inputText.Remove(inputText.Length - 1, 1);
                    byteLength = enc.GetByteCount(inputText);
                }
                base.Text = inputText;
            }
        }

        /// <summary>
        /// Visual StudioのPropertyBrowser上からの表示を抑制するためのプロパティ（Hiddenで値は取得するので注意が必要）
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Always)]
        public object AsDBString {
            // Empty text reads as DBNull.Value so it can be written directly as a database
            // parameter; any other text is returned as a string.
            get {
                if (this.Text == null || this.Text == string.Empty) {
                    return DBNull.Value;
                } else {
                    return this.Text;
                }
            }
            set {
                // Writes go through AsDBvalue, so both null and DBNull clear the box.
                this.AsDBvalue = value;
            }
        }

        /// <summary>
        /// Visual StudioのPropertyBrowser上からの表示を抑制するためのプロパティ
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Always),Browsable(false)]
        protected object AsDBvalue {
            set {
                // Null and DBNull clear the text. Any other value is turned into text with
                // ToString and passed through the truncating Text setter, and if ToString throws
                // the box is left empty.
                if (value == null || value == System.DBNull.Value) {
                    this.Text = string.Empty;
                    return;
                }
                try {
                    this.Text = value.ToString();
                } catch (Exception) {
                    this.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// ImeMode変更
        /// </summary>
        public new ImeMode ImeMode {
            get {
                return base.ImeMode;
            }
            set {
                // The mode is remembered because OnGotFocus assigns it again on every focus.
                base.ImeMode = value;
                this._imeMode = value;
            }
        }

        /// <summary>
        /// Read Only属性
        /// </summary>
        [DefaultValue(false)]
        public new bool ReadOnly {
            get {
                return _readOnly;
            }
            // While disabled, only the remembered value changes, and ReadOnlyChanged is raised
            // through base.OnReadOnlyChanged, which bypasses the _stopChanged check in the
            // override. base.ReadOnly stays true until Enabled is set back to true.
            set {
                if (_bEnabled == true && _readOnly != value) {
                    _readOnly = value;
                    base.ReadOnly = value;
                } else if (_bEnabled == false && _readOnly != value) {
                    _readOnly = value;
                    base.OnReadOnlyChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Tab Stop属性
        /// </summary>
        [DefaultValue(true)]
        public new bool TabStop {
            get {
                return _tabStop;
            }
            // Same pattern as ReadOnly: while disabled, TabStop remembers the value and raises
            // TabStopChanged directly, and base.TabStop stays false.
            set {
                if (_bEnabled == true && _tabStop != value) {
                    _tabStop = value;
                    base.TabStop = value;
                } else if (_bEnabled == false && _tabStop != value) {
                    _tabStop = value;
                    base.OnTabStopChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Enabled属性
        /// </summary>
        [DefaultValue(true)]
        public new bool Enabled {
            get {
                return _bEnabled;
            }
            set {
                if (_bEnabled != value) {
                    if (value) {
                        // Restores the caller's values. _stopChanged is still true during these
                        // two assignments, so their change events are suppressed; it is cleared
                        // only afterwards.
                        base.ReadOnly = _readOnly;
                        base.TabStop = _tabStop;
                        _stopChanged = false;
                        this.Cursor = _cursor;
                    } else {
                        // A focused box passes focus to its parent first, so focus leaves the box
                        // before it stops being selectable.
                        if (this.Focused && this.Parent != null) {
                            try {
                                this.Parent.Select();
                            } catch (Exception) {
                            }
                        }
                        // Set before the base properties are forced, so the ReadOnlyChanged and
                        // TabStopChanged events that result are skipped.
                        _stopChanged = true;
                        base.ReadOnly = true;
                        base.TabStop = false;
                        _cursor = this.Cursor;
                        this.Cursor = Cursors.Default;
                    }
                    _bEnabled = value;
                    // Clearing the Selectable style makes CanSelect false, so focus navigation
                    // skips the box while it is disabled.
                    this.SetStyle(ControlStyles.Selectable, _bEnabled);

                    if (DesignMode == false) {
                        if (_bEnabled == true) {
                            base.BackColor = this._backColor;
                            base.ForeColor = this._foreColor;
                        } else {
                            base.BackColor = this._disabledBackColor;
                            base.ForeColor = this._disabledForeColor;
                        }
                    }
                    // Raised by hand because base.Enabled does not change. OnEnabledChanged then
                    // picks the colours again, including the focused colours if the box still has
                    // focus.
                    this.OnEnabledChanged(EventArgs.Empty);

                }
            }
        }

        /// <summary>
        /// フォーカスを受け取ったときに自動的に表示するメッセージ
        /// </summary>
        [Category("フォーカス制御")]
        [Description("フォーカスメッセージ")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexInputMessage FocusMessage {
            get {
                return _focusMessage;
            }
            set {
                _focusMessage = value;
            }
        }
        #endregion

        /// <summary>
        /// ID
        /// </summary>
        [Browsable(false), DefaultValue(0)]
        public int ID {
            get {
                return _ID;
            }
            set {
                _ID = value;
            }
        }
        /// <summary>
        /// Tag
        /// </summary>
        [Browsable(false), DefaultValue(null)]
        public object Entity {
            get {
                return _entity;
            }
            set {
                _entity = value;
            }
        }
        /// <summary>
        /// ユーザが自由に利用できる領域
        /// </summary>
        [Category("データ")]
        [Description("ユーザが自由に利用できる領域")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexConstUserData ConstUserData {
            get {
                return _constUserData;
            }
            set {
                _constUserData = value;
            }
        }

        /// <summary>
        /// Space押下時にテキストボックスに値が入っていなければ、イベントを発生させる
        /// </summary>
        /// <remarks>宣言元のクラス内で利用する</remarks>
        [Category("Norlanex-Event")]
        [Description("[Space]キー押下（検索ダイアログ呼び出し）時に発生します。")]
        public event SearchDialogBySpaceEventHandler SearchDialogBySpace;

        /// <summary>
        /// While disabled, focus and mouse-button messages are dropped before the base control sees
        /// them, so the box cannot take focus or place the caret with the mouse.
        /// </summary>
        protected override void WndProc(ref Message m) {
            switch (m.Msg) {
                case WM_SETFOCUS:
                case WM_LBUTTONDOWN:
                case WM_LBUTTONDBLCLK:
                case WM_RBUTTONDOWN:
                case WM_RBUTTONDBLCLK:
                case WM_MBUTTONDOWN:
                case WM_MBUTTONDBLCLK:
                    // 使用不可時はフォーカス取得・マウス操作を無視する
                    if (_bEnabled == false) {
                        return;
                    }
                    break;
            }

            // Character and paste filtering applies only when a limit is set; with MaxLength 0,
            // messages go to the base unchanged.
            if (this.MaxLength > 0) {
                switch (m.Msg) {
                    case WM_CHAR: {
                            // WParam of WM_CHAR carries the typed character. OnChar sets Handled
                            // when the character would push the byte count past MaxLength, and the
                            // message is then dropped.
                            KeyPressEventArgs e = new KeyPressEventArgs((char)m.WParam.ToInt32());
                            OnChar(e);
                            if (e.Handled) {
                                return;
                            }
                            break;
                        }
                    case WM_PASTE:
                        if (this.MaxLength * 2 > this.MaxLength) {
                            // OnPaste does the whole paste and the native paste does not run, so
                            // clipboard text is only inserted in its trimmed form.
                            OnPaste(EventArgs.Empty);
                            return;
                        }
                        break;
                }
            }
            // Every message not consumed above gets the normal TextBox processing.
            base.WndProc(ref m);
        }

        // Space押下イベントの上書き
        protected override void OnKeyDown(KeyEventArgs e) {
            // Space opens the lookup only when the caret is at position 0 with nothing selected,
            // or when all the text is selected, and only if SearchDialogBySpace has a handler. For
            // example, "abc" with the caret before 'a' also qualifies. Suppressing the key press
            // keeps the space out of the text.
            if (e.KeyCode == Keys.Space) {
                if ((this.SelectionStart == 0 & this.SelectionLength == 0) || (this.SelectionStart == 0 & this.SelectionLength == this.Text.Length)) {
                    //もしフィールドが空の場合、もしくは全選択でのみ起こす
                    if (SearchDialogBySpace != null) {
                        SearchDialogBySpace(this, new SearchDialogEventArgs());
                        e.SuppressKeyPress = true;
                        return;
                    }
                }
            }

            // The base is called before the focus rules, so KeyDown subscribers see every key not
            // taken by the Space lookup.
            base.OnKeyDown(e);

            // The arrow, Tab and Enter focus rules apply only without Shift or Alt; the else
            // branch handles Alt+Enter and Shift+Tab.
            if (e.Shift == false && e.Alt == false) {
                if (e.KeyCode == Keys.Up) {
                    if (FocusControlType == NorlanexFocusControlType.Fid) {
                        // Able上矢印フォーカス
                        int pos = SendMessage(Handle, EM_LINEFROMCHAR, -1, 0);
                        // pos is the caret's line index, 0 on the first line. A single-line box
                        // always leaves on Up. A multiline box leaves only when the caret is on
                        // the first line with nothing selected, so elsewhere Up still moves
                        // between lines.
                        if (Multiline == false || (Multiline == true && pos == 0 & this.SelectionLength == 0)) {

                            // An empty box with a SearchDialogByNull handler raises that event
                            // instead of moving, and the key is consumed. The same rule repeats
                            // for every navigation key below.
                            if (IsNull && SearchDialogByNull != null) {
                                /*何も入力されていなくてScriptが設定されていないなら実行*/
                                SearchDialogByNull(this, new SearchDialogEventArgs());
                                e.SuppressKeyPress = true;
                                return;
                            } else {
                                // ChangeFocusFid reports whether focus moved. Only the multiline
                                // case suppresses the key press; a single-line box lets the key go
                                // on.
                                if (NorlanexControlClass.ChangeFocusFid(this, e.KeyCode)) {
                                    if (Multiline == true && pos == 0 & this.SelectionLength == 0) {
                                        // Open:NorlanexControlClass.ChangeFocusFidが行ける場合は動くようにした
                                        e.SuppressKeyPress = true;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                } else if (e.KeyCode == Keys.Down) {
                    if (FocusControlType == NorlanexFocusControlType.Fid) {
                        // Able下矢印フォーカス
                        int pos = SendMessage(Handle, EM_LINEFROMCHAR, -1, 0);
                        // totalLine - 1 is the last line index. With 3 lines, Down leaves only
                        // when pos is 2 and nothing is selected.
                        int totalLine = SendMessage(Handle, EM_GETLINECOUNT, 0, 0);
                        if (Multiline == false || (Multiline == true && pos >= totalLine - 1 & this.SelectionLength == 0)) {
                            if (IsNull && SearchDialogByNull != null) {
                                SearchDialogByNull(this, new SearchDialogEventArgs());
                                e.SuppressKeyPress = true;
                                return;
                            } else {
                                if (NorlanexControlClass.ChangeFocusFid(this, e.KeyCode)) {
                                    if (Multiline == true && pos >= totalLine - 1 & this.SelectionLength == 0) {
                                        // Open:NorlanexControlClass.ChangeFocusFidが行ける場合は動くようにした
                                        e.SuppressKeyPress = true;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                } else if (e.KeyCode == Keys.Left) {
                    // Left leaves only from the very start of the text with nothing selected, so
                    // normal caret movement inside the text is untouched. The method returns
                    // whether or not ChangeFocusFid moved focus.
                    if (this.SelectionLength == 0 && this.SelectionStart == 0 && FocusControlType == NorlanexFocusControlType.Fid) {
                        // Able左矢印フォーカス
                        if (IsNull && SearchDialogByNull != null) {
                            SearchDialogByNull(this, new SearchDialogEventArgs());
                            e.SuppressKeyPress = true;
                            return;
                        } else {
                            NorlanexControlClass.ChangeFocusFid(this, e.KeyCode);
                            return;
                        }
                    }
                } else if (e.KeyCode == Keys.Right) {
                    // Right leaves only from the very end: for "abc" that is SelectionStart 3 with
                    // SelectionLength 0.
                    if (this.SelectionLength == 0 && this.SelectionStart == this.Text.Length && FocusControlType == NorlanexFocusControlType.Fid) {
                        // Able右矢印フォーカス
                        if (IsNull && SearchDialogByNull != null) {
                            SearchDialogByNull(this, new SearchDialogEventArgs());
                            e.SuppressKeyPress = true;
                            return;
                        } else {
                            NorlanexControlClass.ChangeFocusFid(this, e.KeyCode);
                            return;
                        }
                    }
                } else if (e.KeyCode == Keys.Tab && FocusControlType == NorlanexFocusControlType.Fid) {
                    //KeyPressイベント前にKeyDownイベントが入るようになるので追加
                    if (IsNull && SearchDialogByNull != null) {
                        SearchDialogByNull(this, new SearchDialogEventArgs());
                        e.SuppressKeyPress = true;
                        return;
                    } else {
                        // Tab is passed on as Return, so it uses the same target as Enter. Tab
                        // reaches this point only because OnPreviewKeyDown marked it as an input
                        // key.
                        if (NorlanexControlClass.ChangeFocusFid(this, Keys.Return)) {
                            e.SuppressKeyPress = true;
                            return;
                        }
                    }
                }
            } else {
                if (e.Alt == true) {
                    // Alt+Enter in a multiline box with AcceptAltReturn inserts a CRLF at the
                    // caret, replacing any selection. The key press is suppressed so no second
                    // character follows.
                    if (e.KeyCode == Keys.Return && this.Multiline == true && this.AcceptAltReturn == true) {
                        // Alt + Enter
                        this.SelectedText = "\r\n";
                        e.SuppressKeyPress = true;
                        return;
                    }
                }
                if (e.Shift == true) {
                    if (e.KeyCode == Keys.Tab && FocusControlType == NorlanexFocusControlType.Fid) {
                        //KeyPressイベント前にKeyDownイベントが入るようになるので追加
                        if (IsNull && SearchDialogByNull != null) {
                            SearchDialogByNull(this, new SearchDialogEventArgs());
                            e.SuppressKeyPress = true;
                            return;
                        } else {
                            // Shift+Tab is passed on as Up, so it follows the same target as the
                            // Up arrow.
                            if (NorlanexControlClass.ChangeFocusFid(this, Keys.Up)) {
                                e.SuppressKeyPress = true;
                            }
                        }
                    }
                }
            }
        }

        // スペース以外のキー押下時のイベントの上書き
        protected override void OnKeyPress(KeyPressEventArgs e) {
            // Drops the space character under the same conditions as the Space lookup in
            // OnKeyDown, so no space is inserted whenever a SearchDialogBySpace handler exists.
            // The base KeyPress event is not raised for it.
            if (e.KeyChar == ' ') {
                if ((this.SelectionStart == 0 & this.SelectionLength == 0) & SearchDialogBySpace != null) {
                    e.Handled = true;
                    return;
                } else if ((this.SelectionStart == 0 & this.SelectionLength == this.Text.Length) & SearchDialogBySpace != null) {
                    e.Handled = true;
                    return;
                }
            }

            base.OnKeyPress(e);

            // In Fid mode Enter moves focus. The character is consumed when FidFocusMaps.Cr is
            // positive, so a multiline box inserts a line break only when no Cr target is set.
            if (e.KeyChar == '\r') {// Return = Cr
                if (FocusControlType == NorlanexFocusControlType.Fid) {
                    NorlanexControlClass.ChangeFocusFid(this, Keys.Return);
                    if (FidFocusMaps.Cr > 0) {
                        e.Handled = true;
                    }
                }
                // A single-line box always consumes Enter, whether or not focus moved.
                if (this.Multiline == false) {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Marking Tab as an input key lets it reach OnKeyDown, where the Tab-as-Enter rule
        /// applies. Shift+Tab matches too, because KeyCode leaves out modifiers.
        /// </summary>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e) {
            if (e.KeyCode == Keys.Tab && _tabToEnter && !this.AcceptsTab) {
                if (_focusControlType == NorlanexFocusControlType.Fid) {
                    // Tabキー
                    e.IsInputKey = true;
                }
            }
        }

        /// <summary>
        /// Control characters such as backspace are always let through, so deleting is never
        /// blocked.
        /// </summary>
        protected virtual void OnChar(KeyPressEventArgs e) {
            if (char.IsControl(e.KeyChar)) {
                return;
            }

            var enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            int nowMaxLength = enc.GetByteCount(this.Text);
            int keyPressLength = enc.GetByteCount(e.KeyChar.ToString());
            int selectionTextLength = enc.GetByteCount(this.SelectedText);
            // Works out the byte count after the key replaces the selection. With MaxLength 4,
            // text "abc" (3 bytes) and nothing selected, typing 'あ' (2 bytes) gives 5 and is
            // blocked; with "b" selected it gives 4 and is allowed.
            if (nowMaxLength + keyPressLength - selectionTextLength > this.MaxLength) {
                e.Handled = true;
            }
        }

        protected virtual void OnPaste(EventArgs e) {
            // The emulated disabled state forces base.ReadOnly to true, so nothing is pasted then
            // either.
            if (base.ReadOnly) {
                return;
            }
            // データオブジェクトを取得して形式がTEXTかチェック
            object data = System.Windows.Forms.Clipboard.GetDataObject().GetData(System.Windows.Forms.DataFormats.Text);
            // Only text clipboard content is used; anything else leaves the box unchanged.
            if (data == null) {
                return;
            }

            var enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            string text = data.ToString();
            int nowMaxLength = enc.GetByteCount(this.Text);
            int pasteMaxLength = enc.GetByteCount(text);
            int selectionTextLength = enc.GetByteCount(this.SelectedText);
            // Room left once the selection is replaced. With MaxLength 10, text of 8 bytes and a
            // selection of 2 bytes, this gives 10 - (8 - 2) = 4 bytes.
            int newMaxLength = this.MaxLength - (nowMaxLength - selectionTextLength);
            if (newMaxLength <= 0) {
                return;
            }
            // Clipboard text that fits is inserted whole. Otherwise trailing characters are
            // removed until it fits, so with 4 bytes free "あいう" (6 bytes) is pasted as "あい". The
            // zero-byte test ends the loop once the string is empty.
            if (newMaxLength >= pasteMaxLength) {
                this.SelectedText = text;
            } else {
                while (true) {
                    if (enc.GetByteCount(text) <= newMaxLength || enc.GetByteCount(text) == 0) {
                        break;
                    }
                    text = text.Remove(text.Length - 1, 1);
                }
                this.SelectedText = text;
            }
        }

        /// <summary>
        /// No event is raised while _stopChanged is set.
        /// </summary>
        protected override void OnTabStopChanged(EventArgs e) {
            if (!_stopChanged) {
                base.OnTabStopChanged(e);
            }
        }

        /// <summary>
        /// Same suppression as OnTabStopChanged, driven by the Enabled setter.
        /// </summary>
        protected override void OnReadOnlyChanged(EventArgs e) {
            if (!_stopChanged) {
                base.OnReadOnlyChanged(e);
            }
        }

        /// <summary>
        /// Chooses colours from both this class's Enabled and base.Enabled. So the disabled colours
        /// also show when the base control reports disabled, for example under a disabled parent.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e) {
            base.OnEnabledChanged(e);

            if (Enabled == true && base.Enabled == true) {
                if (this.Focused == true) {
                    base.BackColor = this._focusedBackColor;
                    base.ForeColor = this._focusedForeColor;
                } else {
                    base.BackColor = this._backColor;
                    base.ForeColor = this._foreColor;
                }
            } else {
                base.BackColor = this._disabledBackColor;
                base.ForeColor = this._disabledForeColor;
                // キャレットを非表示にする（ハンドル未作成の箱にはキャレットがない。ここでHandleを読むと、
                // 親より先に作られたウィンドウがMonoでは親の下へ移されず、後で表示できない）
                try {
                    if (this.IsHandleCreated) HideCaret(this.Handle);
                } catch (Exception) {
                }
            }
        }

        /// <summary>
        /// An emulated-disabled box that is still entered only hides its caret and skips the base
        /// Enter event.
        /// </summary>
        protected override void OnEnter(EventArgs e) {
            if (_bEnabled == false) {
                HideCaret(this.Handle);
            } else {
                base.OnEnter(e);
            }
        }

        protected override void OnGotFocus(EventArgs e) {
            // After the base call, the remembered IME mode is applied again on every focus.
            base.OnGotFocus(e);

            // ImeMode設定
            this.ImeMode = _imeMode;

            // The focus message goes to the first ToolStripStatusLabel of a StatusStrip target, or
            // to the Text of any other target control. A StatusStrip without such a label receives
            // nothing.
            if (_focusMessage.MessageTargetControl != null) {
                if (_focusMessage.MessageTargetControl is StatusStrip) {
                    var stControl = (StatusStrip)(object)_focusMessage.MessageTargetControl;
                    for (int i = 0; i < stControl.Items.Count; i++) {
                        if (stControl.Items[i] is ToolStripStatusLabel) {
                            stControl.Items[i].Text = _focusMessage.InputMessage;
                            break;
                        }
                    }
                } else {
                    _focusMessage.MessageTargetControl.Text = _focusMessage.InputMessage;
                }
            }
            // Refresh repaints at once with the focus colours; SelectAll then selects the whole
            // text when the box is entered.
            if (_bEnabled == true) {
                base.BackColor = this._focusedBackColor;
                base.ForeColor = this._focusedForeColor;
                this.Refresh();
                if (_focusSelectAll) {
                    this.SelectAll();
                }
            }
        }

        /// <summary>
        /// With a SearchDialogByNull handler, an empty box cancels validation, which keeps focus in
        /// the box, and raises the event. In that case the base Validating event is skipped.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e) {
            if (this.SearchDialogByNull != null) {
                if (this.IsNull == true) {
                    e.Cancel = true;
                    /*何も入力されていなくてScriptが設定されていないなら実行*/
                    this.SearchDialogByNull(this, new SearchDialogEventArgs());
                    return;
                }
            }

            base.OnValidating(e);
        }

        protected override void OnLostFocus(EventArgs e) {
            base.OnLostFocus(e);

            // Reset so that the first click after coming back to the box selects all again.
            _mouseClickSelectAll = false;
            // Clears the message that OnGotFocus wrote to the same target.
            if (_focusMessage.MessageTargetControl != null) {
                if (_focusMessage.MessageTargetControl is StatusStrip) {
                    var stControl = (StatusStrip)(object)_focusMessage.MessageTargetControl;
                    for (int i = 0; i < stControl.Items.Count; i++) {
                        if (stControl.Items[i] is ToolStripStatusLabel) {
                            stControl.Items[i].Text = string.Empty;
                            break;
                        }
                    }
                } else {
                    _focusMessage.MessageTargetControl.Text = string.Empty;
                }
            }
            // Normal colours are restored only while enabled; a disabled box keeps its disabled
            // colours.
            if (_bEnabled == true) {
                base.BackColor = this._backColor;
                base.ForeColor = this._foreColor;
                this.Refresh();
            }
        }

        protected override void OnLeave(EventArgs e) {
            base.OnLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            // An unfocused box ignores the press here. base.OnMouseDown is not called, so
            // MouseDown subscribers are not told.
            if (!Focused) {
                return;
            }
            // When emulated-disabled, the caret is hidden again and the click is swallowed.
            if (_bEnabled == false) {
                // FalseでON；ちらつき防止
                HideCaret(this.Handle);
                return;
            }
            base.OnMouseDown(e);
            // The first click in a focus period selects all. Later clicks fall through to normal
            // caret placement, because _mouseClickSelectAll stays true until focus is lost.
            if (_focusSelectAll == true && _mouseClickSelectAll == false) {
                this.SelectAll();
                _mouseClickSelectAll = true;
            }
            if (_bEnabled == true) {
                base.BackColor = this._focusedBackColor;
                base.ForeColor = this._focusedForeColor;
                this.Refresh();
            }
        }

        #region ISupportInitialize 実装

        /// <summary>
        /// Designer-generated code calls BeginInit before setting properties and EndInit after, so
        /// ConstUserData.IsInitialized is false during that setup.
        /// </summary>
        public void BeginInit() {
            _constUserData.IsInitialized = false;
        }

        public void EndInit() {
            _constUserData.IsInitialized = true;
        }

        #endregion

        #region INorlanexTextBoxCtrls 実装
        /// <summary>
        /// Space押下時にテキストボックスに値が入っていなければ、イベントを発生させる
        /// </summary>
        /// <remarks>宣言元のクラス内で利用する</remarks>
        [Category("Norlanex-Event")]
        [Description("未入力でのフォーカス移動（検索ダイアログ呼び出し）時に発生します。")]
        public event SearchDialogByNullEventHandler SearchDialogByNull;
        #endregion // INorlanexTextBoxCtrls 実装


        /// <summary>
        /// Besides emptying the text, this resets the caller slots ID and Entity.
        /// </summary>
        public new void Clear() {
            base.Clear();
            _ID = 0;
            _entity = null;
        }

        /// <summary>
        /// Disposes the container created in InitializeComponent before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
    }
}
