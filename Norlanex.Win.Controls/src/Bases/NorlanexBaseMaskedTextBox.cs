/*
 * A masked text box base control that keeps its own Enabled, ReadOnly and TabStop state apart from
 * the base control. A "disabled" box still receives messages, but it is drawn in the disabled
 * colours. WndProc drops its focus and mouse-button messages, its caret is hidden, and the
 * ReadOnlyChanged and TabStopChanged events caused by its own forced settings are not raised. In
 * Fid mode, key handling sends Enter, Up, Down, Left or Right at the field edge, and Tab to
 * NorlanexControlClass.ChangeFocusFid. Space with the caret at the start or the whole text
 * selected raises SearchDialogBySpace. Got and lost focus switch between the focused and normal
 * colours and write or clear FocusMessage's text in a target control, while IsNull and AsDBString
 * map the masked input to and from database values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Norlanex.Types;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Norlanex.Win.Controls.Bases
{
    /// <summary>入力コントロール基本クラスです。</summary>
    [ToolboxItem(false)]
    [Designer(typeof(FidControlDesigner))]
    public partial class NorlanexBaseMaskedTextBox : MaskedTextBox, Interfaces.INorlanexCanFocusCtrls, Interfaces.INorlanexTextBoxCtrls, ISupportInitialize
    {
        #region メンバ変数

        /// <summary>
        /// Fid mode is the default, so arrow, Enter and Tab keys are routed through
        /// NorlanexControlClass.ChangeFocusFid unless this is changed.
        /// </summary>
        private NorlanexFocusControlType _focusControlType = NorlanexFocusControlType.Fid;
        private int _fid = 0;
        private NorlanexFidFocusMaps _fidFocusMaps;
        private NorlanexUserData _userData;
        private bool _stateSerializable = false;
        /// <summary>
        /// Default true: in Fid mode Tab moves like Enter and Shift+Tab like Up, and
        /// OnPreviewKeyDown turns Tab into an input key so that OnKeyDown sees it.
        /// </summary>
        private bool _tabToEnter = true;
        /// <summary>
        /// Colours put on the base control while this control's own Enabled is false; this file
        /// never sets base.Enabled, so the platform's disabled drawing is not what shows them.
        /// </summary>
        private Color _disabledForeColor = SystemColors.WindowText;
        private Color _disabledBackColor = SystemColors.Control;
        /// <summary>
        /// Applied by OnGotFocus, OnMouseDown and OnEnabledChanged while the control is enabled and
        /// focused.
        /// </summary>
        private Color _focusedForeColor = SystemColors.WindowText;
        private Color _focusedBackColor = Color.Yellow;
        /// <summary>
        /// Normal colours recorded by the ForeColor and BackColor setters, because the base colours
        /// are overwritten with focused or disabled ones and must be put back on lost focus,
        /// ReadOnly change or re-enable.
        /// </summary>
        private Color _foreColor = SystemColors.WindowText;
        private Color _backColor = SystemColors.Window;
        /// <summary>
        /// Requested ReadOnly value; while disabled base.ReadOnly is forced to true, and the
        /// Enabled setter applies this value again when the control is re-enabled.
        /// </summary>
        private bool _readOnly = false;
        private bool _focusSelectAll = true;
        /// <summary>
        /// While true, the OnTabStopChanged and OnReadOnlyChanged overrides swallow their events,
        /// so forcing base.ReadOnly and base.TabStop on disable and restoring them on enable raises
        /// no change events.
        /// </summary>
        private bool _stopChanged;
        /// <summary>
        /// Cursor saved when disabling, while the default cursor is shown, and put back on enable.
        /// </summary>
        private Cursor _cursor = Cursors.IBeam;
        /// <summary>
        /// Requested TabStop value, held the same way as _readOnly: base.TabStop stays false while
        /// disabled.
        /// </summary>
        private bool _tabStop = true;
        /// <summary>
        /// This control's own enabled state, returned by the shadowed Enabled property.
        /// </summary>
        private bool _bEnabled = true;
        /// <summary>
        /// OnGotFocus and OnLostFocus read its MessageTargetControl without a null check, so it
        /// needs a value; the constructor creates one.
        /// </summary>
        private NorlanexInputMessage _focusMessage;
        private int _ID = 0;
        private object _entity = null;
        private NorlanexConstUserData _constUserData;
        /// <summary>
        /// Set after the first mouse-down of a focus period has selected all text; cleared in
        /// OnLostFocus so the next focus period selects all again on its first click.
        /// </summary>
        private bool _mouseClickSelectAll = false;

        /// <summary>必要なデザイナ変数です。</summary>
        private IContainer components;

        #endregion

        /// <summary>[Space]キー押下（検索ダイアログ呼び出し）時に発生します。</summary>
        [Category("Norlanex-Event"), Description("[Space]キー押下（検索ダイアログ呼び出し）時に発生します。")]
        public event SearchDialogBySpaceEventHandler SearchDialogBySpace;

        /// <summary>未入力でのフォーカス移動（検索ダイアログ呼び出し）時に発生します。</summary>
        [Category("Norlanex-Event"), Description("未入力でのフォーカス移動（検索ダイアログ呼び出し）時に発生します。")]
        public event SearchDialogByNullEventHandler SearchDialogByNull;

        #region プロパティ

        /// <summary>フィールド識別IDを取得/設定します。</summary>
        [DefaultValue(0), Category("フォーカス制御"), Description("フィールド識別ID")]
        public int Fid
        {
            get { return this._fid; }
            set { this._fid = value; }
        }

        /// <summary>フォーカス制御方法を取得/設定します。</summary>
        [DefaultValue(NorlanexFocusControlType.Fid), Category("フォーカス制御"), Description("フォーカス制御方法")]
        public NorlanexFocusControlType FocusControlType
        {
            get { return this._focusControlType; }
            set { this._focusControlType = value; }
        }

        /// <summary>Fidを利用する場合の移動先設定を取得/設定します。</summary>
        [Category("フォーカス制御"), Description("Fidを利用する場合の移動先設定")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexFidFocusMaps FidFocusMaps
        {
            get { return this._fidFocusMaps; }
            set { this._fidFocusMaps = value; }
        }

        /// <summary>タブキーをエンターキーと同じ扱いにするかどうかを取得/設定します。</summary>
        [Category("フォーカス制御"), Description("タブキーをエンターキーと同じ扱いにする"), DefaultValue(true)]
        public bool TabToEnter
        {
            get { return this._tabToEnter; }
            set { this._tabToEnter = value; }
        }

        /// <summary>ユーザが自由に利用できる領域を取得/設定します。</summary>
        [Category("データ"), Description("ユーザが自由に利用できる領域")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexUserData UserData
        {
            get { return this._userData; }
            set { this._userData = value; }
        }

        /// <summary>コントロールの現在の状態を保存するかどうかを取得/設定します。</summary>
        [Category("表示"), Description("コントロールの状態を保存"), DefaultValue(false)]
        public bool StateSerializable
        {
            get { return this._stateSerializable; }
            set { this._stateSerializable = value; }
        }

        /// <summary>コンポーネントの Enabled プロパティが False の場合の前景色を取得/設定します。</summary>
        [Category("表示"), Description("コンポーネントの使用不可時の前景色を設定"), DefaultValue(typeof(Color), "WindowText")]
        public Color DisabledForeColor
        {
            get { return _disabledForeColor; }
            set { _disabledForeColor = value; }
        }

        /// <summary>コンポーネントの Enabled プロパティが False の場合の背景色を取得/設定します。</summary>
        [Category("表示"), Description("コンポーネントの使用不可時の背景色を設定"), DefaultValue(typeof(Color), "Control")]
        public Color DisabledBackColor
        {
            get { return _disabledBackColor; }
            set { _disabledBackColor = value; }
        }

        /// <summary>フォーカス取得時の文字色を取得/設定します。</summary>
        [Category("表示"), Description("フォーカス取得時の前景色を設定"), DefaultValue(typeof(Color), "WindowText")]
        public Color FocusedForeColor
        {
            get { return _focusedForeColor; }
            set { _focusedForeColor = value; }
        }

        /// <summary>フォーカス取得時の背景色を取得/設定します。</summary>
        [Category("表示"), Description("フォーカス取得時の背景色を設定"), DefaultValue(typeof(Color), "Yellow")]
        public Color FocusedBackColor
        {
            get { return _focusedBackColor; }
            set { _focusedBackColor = value; }
        }

        /// <summary>フォーカスを持つコントロール内のテキストの色を取得または設定します。</summary>
        public new Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                // Recorded as the normal colour so OnLostFocus, ReadOnly and Enabled can restore
                // it after focused or disabled colours were shown.
                _foreColor = value;
            }
        }

        /// <summary>コントロールの背景色を取得または設定します。</summary>
        public new Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                // Recorded as the normal background that focus and disable handling restore.
                _backColor = value;
            }
        }

        /// <summary>テキストが未入力かどうかを取得します。</summary>
        [Browsable(false)]
        public bool IsNull
        {
            get
            {
                // Emptiness is judged by the mask: when no edit position is filled, the available
                // count equals the total. For mask 00/00 there are 4 edit positions, so with
                // nothing typed 4 == 4 gives true, and after one digit 3 != 4 gives false.
                MaskedTextProvider maskProvider = this.MaskedTextProvider;
                if (maskProvider != null)
                {
                    if (maskProvider.AvailableEditPositionCount == maskProvider.EditPositionCount)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                // Without a mask provider, empty means the text is exactly the empty string; a
                // text of spaces counts as input.
                if (this.Text == string.Empty)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>フォーカス時の全選択状態を取得/設定します。</summary>
        [Category("表示"), DefaultValue(true), Description("フォーカス時の全選択状態の設定")]
        public bool FocusSelectAll
        {
            get { return _focusSelectAll; }
            set { _focusSelectAll = value; }
        }


        /// <summary>テキスト入力値から DataBaseに格納できるデータ型の値を取り出します。</summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Object AsDBString
        {
            get
            {
                // No input (IsNull) maps to DBNull before the mask is checked.
                if (this.IsNull)
                {
                    return DBNull.Value;
                }

                MaskedTextProvider maskProvider = this.MaskedTextProvider;
                if (maskProvider != null)
                {
                    // Prompt characters are left out and literals kept, so mask 00/00 with 1231
                    // typed gives 12/31.
                    return maskProvider.ToString(false, true);
                }
                else
                {
                    // Without a provider the raw Text is returned, and it is never empty here
                    // because IsNull already returned DBNull for that case.
                    return this.Text;
                }
            }
            set
            {
                // Setting goes through AsDBvalue, which turns DBNull, null or a failing conversion
                // into empty text.
                this.AsDBvalue = value;
            }
        }


        /// <summary>Text プロパティの値を DataBaseから設定します。</summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected object AsDBvalue
        {
            set
            {
                // Both DBNull and null clear the text; any other value is stored as its ToString
                // result.
                if (value == DBNull.Value || value == null)
                {
                    this.Text = string.Empty;
                }
                else
                {
                    // If converting or assigning the text throws, the box is left empty and the
                    // exception is not passed on.
                    try
                    {
                        this.Text = value.ToString();
                    }
                    catch (System.Exception)
                    {
                        this.Text = string.Empty;
                    }
                }
            }
        }

        /// <summary>コントロールを編集できるかどうかを指定する値を取得または設定します。</summary>
        [DefaultValue(false)]
        public new bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                // Assigning the value already held does nothing. While enabled the change goes to
                // the base control, and the normal colours are applied again so the chosen colours
                // stay in effect whatever the base change did to the look.
                if (_bEnabled == true && _readOnly != value)
                {
                    _readOnly = value;
                    base.ReadOnly = value;
                    if (_bEnabled == true)
                    {
                        this.BackColor = this._backColor;
                        this.ForeColor = this._foreColor;
                        this.Refresh();
                    }
                }
                else if (_bEnabled == false && _readOnly != value)
                {
                    // While disabled base.ReadOnly must stay true, so only the requested value is
                    // stored. ReadOnlyChanged is raised through the base method directly, because
                    // the override swallows it while _stopChanged is true.
                    _readOnly = value;
                    base.OnReadOnlyChanged(new EventArgs());
                }
            }
        }

        /// <summary>ユーザーが Tab キーを使用して、コントロールにフォーカスを移動できるかどうかを指定する値を取得または設定します。</summary>
        [DefaultValue(true)]
        public new bool TabStop
        {
            get { return _tabStop; }
            set
            {
                // Same pattern as ReadOnly: while enabled the value reaches the base control at
                // once.
                if (_bEnabled == true && _tabStop != value)
                {
                    _tabStop = value;
                    base.TabStop = value;
                }
                else if (_bEnabled == false && _tabStop != value)
                {
                    // While disabled base.TabStop must stay false, so only the requested value is
                    // kept and the event is raised directly past the suppressing override.
                    _tabStop = value;
                    base.OnTabStopChanged(new EventArgs());
                }
            }
        }

        /// <summary>コントロールが応答するかどうかを指定する値を取得/設定します。</summary>
        [DefaultValue(true)]
        public new bool Enabled
        {
            get { return this._bEnabled; }

            set
            {
                // Only a real change does anything. Disabling is simulated with base ReadOnly,
                // TabStop, the Selectable style, colours and the WndProc filter, not with
                // base.Enabled.
                if (this._bEnabled != value)
                {
                    if (value == true)
                    {
                        // The requested ReadOnly and TabStop are restored while _stopChanged is
                        // still true from disabling, so these base assignments raise no change
                        // events; the flag is cleared only after them.
                        base.ReadOnly = this._readOnly;
                        base.TabStop = this._tabStop;
                        this._stopChanged = false;
                        this.Cursor = this._cursor;
                    }
                    else
                    {
                        // Focus is moved to the parent before the control becomes unselectable; a
                        // failure in Select is ignored so disabling still completes.
                        if (this.Focused && this.Parent != null)
                        {
                            try
                            {
                                this.Parent.Select();
                            }
                            catch (System.Exception)
                            {
                            }
                        }

                        // The flag is raised before forcing base.ReadOnly and base.TabStop, so the
                        // overrides swallow the ReadOnlyChanged and TabStopChanged events this
                        // causes.
                        this._stopChanged = true;
                        base.ReadOnly = true;
                        base.TabStop = false;
                        // The current cursor is saved for re-enable, and the default one is shown
                        // while disabled.
                        this._cursor = this.Cursor;
                        this.Cursor = Cursors.Default;
                    }
                    this._bEnabled = value;
                    // With the Selectable style off the control cannot be selected, so focus
                    // navigation passes it by while disabled.
                    this.SetStyle(ControlStyles.Selectable, this._bEnabled);
                    if (_bEnabled == true)
                    {
                        base.BackColor = this._backColor;
                        base.ForeColor = this._foreColor;
                    }
                    else
                    {
                        base.BackColor = _disabledBackColor;
                        base.ForeColor = _disabledForeColor;
                    }
                    // The base Enabled never changed, so EnabledChanged is raised here by hand;
                    // the override then sets the colours and the caret again.
                    this.OnEnabledChanged(new EventArgs());
                }
            }
        }

        /// <summary>フォーカスメッセージを取得/設定します。</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("フォーカス制御"), Description("フォーカスメッセージ")]
        public NorlanexInputMessage FocusMessage
        {
            get { return _focusMessage; }
            set { _focusMessage = value; }
        }

        /// <summary>ID を取得/設定します。</summary>
        [DefaultValue(0), Browsable(false)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>Entity を取得/設定します。</summary>
        [Browsable(false), DefaultValue(null)]
        public object Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        /// <summary>ユーザが自由に利用できる領域を取得/設定します。</summary>
        [Category("データ"), Description("ユーザが自由に利用できる領域")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexConstUserData ConstUserData
        {
            get { return this._constUserData; }
            set { this._constUserData = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>標準のコンストラクタです。</summary>
        public NorlanexBaseMaskedTextBox()
        {
            // InitializeComponent runs first; the four holder objects are then created so the
            // properties and focus handlers that read them find a value from the start.
            InitializeComponent();
            _fidFocusMaps = new NorlanexFidFocusMaps();
            _userData = new NorlanexUserData();
            _constUserData = new NorlanexConstUserData();
            _focusMessage = new NorlanexInputMessage();
        }
        #endregion

        #region オーバーライド
        /// <summary>Windows メッセージを処理します。</summary>
        /// <param name="m">処理する Windows System.Windows.Forms.Message。</param>
        /// <remarks>
        /// Enabled = false ならば、〈フォーカスの取得〉イベント、および、マウスボタンイベントをキャンセルします。
        /// </remarks>
        protected override void WndProc(ref Message m)
        {
            // While disabled, the focus and mouse-button messages listed here are dropped before
            // base.WndProc, so clicks and the focus notification never reach the edit control.
            // Every other message, including keys and painting, is processed as usual.
            switch (m.Msg)
            {
                case WinMsg.WM_SETFOCUS:
                    if (_bEnabled == false)
                    {
                        return;
                    }
                    break;
                case WinMsg.WM_LBUTTONDOWN:
                    if (_bEnabled == false)
                    {
                        return;
                    }
                    break;
                case WinMsg.WM_RBUTTONDOWN:
                    if (_bEnabled == false)
                    {
                        return;
                    }
                    break;
                case WinMsg.WM_LBUTTONDBLCLK:
                    if (_bEnabled == false)
                    {
                        return;
                    }
                    break;
                case WinMsg.WM_RBUTTONDBLCLK:
                    if (_bEnabled == false)
                    {
                        return;
                    }
                    break;
                case WinMsg.WM_MBUTTONDOWN:
                    if (_bEnabled == false)
                    {
                        return;
                    }
                    break;
                case WinMsg.WM_MBUTTONDBLCLK:
                    if (_bEnabled == false)
                    {
                        return;
                    }
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>KeyDown イベントを発生させます。</summary>
        /// <param name="e"> KeyDown イベント データを格納している <see cref="KeyEventArgs" />。</param>
        /// <remarks>
        /// SearchDialogBySpace イベントがセットされた場合は、[Space]キー押下にて、イベントが発生します。<br />
        /// FocusControlType = <see cref="NorlanexFocusControlType.Fid" /> の場合は、[Enter],[↑],[↓]キー押下、[←],[→]キーでのカーソル移動にて、特殊なフォーカス移動処理を行います。<br />
        /// [Shift]＋[Tab]キーによるフォーカス移動は上方向、[Tab]キーによるフォーカス移動は[Enter]キーと同じ挙動となります。
        /// </remarks>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Space raises SearchDialogBySpace only with the caret at position 0 and no selection,
            // or with the whole text selected, and only when a handler is attached; the key press
            // is then suppressed so no space is typed.
            if (e.KeyCode == Keys.Space)
            {
                if ((this.SelectionStart == 0 && this.SelectionLength == 0) ||
                    (this.SelectionStart == 0 && this.SelectionLength == this.TextLength))
                {
                    if (SearchDialogBySpace != null)
                    {
                        SearchDialogBySpace(this, new SearchDialogEventArgs());
                        e.SuppressKeyPress = true;
                        return;
                    }
                }
            }

            // Shift changes the rules. With Shift held only Tab is rerouted, as an Up move, and
            // Enter, Up, Down, Left and Right get the base handling.
            if (e.Shift == false)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    if (this.FocusControlType == NorlanexFocusControlType.Fid)
                    {
                        // When ChangeFocusFid reports true, the key press is suppressed and base
                        // KeyDown handling is skipped; on false the key falls through to
                        // base.OnKeyDown.
                        if (NorlanexControlClass.ChangeFocusFid(this, e.KeyCode))
                        {
                            e.SuppressKeyPress = true;
                            return;
                        }
                    }
                }

                else if (e.KeyCode == Keys.Left)
                {
                    // Left leaves the field only with the caret at the very start and nothing
                    // selected; elsewhere it just moves the caret.
                    if (this.SelectionLength == 0 && this.SelectionStart == 0)
                    {
                        if (this.FocusControlType == NorlanexFocusControlType.Fid)
                        {
                            if (NorlanexControlClass.ChangeFocusFid(this, e.KeyCode))
                            {
                                e.SuppressKeyPress = true;
                                return;
                            }
                        }
                    }
                }

                else if (e.KeyCode == Keys.Right)
                {
                    // Right leaves the field only with no selection and the caret at the end of
                    // the displayed text, for example position 5 for mask 00/00 shown as 12/31.
                    // Without a mask provider, Right never moves focus.
                    MaskedTextProvider maskProvider = this.MaskedTextProvider;
                    if (this.SelectionLength == 0 && maskProvider != null &&
                        this.SelectionStart == maskProvider.ToDisplayString().Length)
                    {
                        if (this.FocusControlType == NorlanexFocusControlType.Fid)
                        {
                            if (NorlanexControlClass.ChangeFocusFid(this, e.KeyCode))
                            {
                                e.SuppressKeyPress = true;
                                return;
                            }
                        }
                    }
                }
                else if (e.KeyCode == Keys.Tab)
                {
                    // Tab reaches KeyDown because OnPreviewKeyDown marks it as an input key in Fid
                    // mode with TabToEnter on; it is passed on as Return, so it moves like Enter.
                    if (this.FocusControlType == NorlanexFocusControlType.Fid && this._tabToEnter)
                    {
                        if (NorlanexControlClass.ChangeFocusFid(this, Keys.Return))
                        {
                            e.SuppressKeyPress = true;
                            return;
                        }
                    }
                }
            }
            else
            {
                if (e.KeyCode == Keys.Tab)
                {
                    if (this.FocusControlType == NorlanexFocusControlType.Fid && this._tabToEnter)
                    {
                        // Shift+Tab is passed on as Up, the backward move.
                        if (NorlanexControlClass.ChangeFocusFid(this, Keys.Up))
                        {
                            e.SuppressKeyPress = true;
                            return;
                        }
                    }
                }
            }

            // Keys not consumed above, including a rerouted key for which ChangeFocusFid returned
            // false, get the normal masked text box handling.
            base.OnKeyDown(e);
        }


        /// <summary>KeyPress イベントを発生させます。</summary>
        /// <param name="e"> <see cref="KeyPressEventArgs" />。</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The Space check matches the one in OnKeyDown. When a search handler exists, the
            // character is marked handled so no space is typed, and nothing else runs for it.
            if (e.KeyChar == ' ')
            {
                if ((this.SelectionStart == 0 && this.SelectionLength == 0) ||
                    (this.SelectionStart == 0 && this.SelectionLength == this.TextLength))
                {
                    if (SearchDialogBySpace != null)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }

            // Enter is marked handled only after this call, so OnMaskedTextBoxKeyPress still sees
            // it.
            OnMaskedTextBoxKeyPress(e);

            if (e.KeyChar == '\r')
            {
                // In Fid mode the carriage return is marked handled so the control does not
                // process it as a character.
                if (this.FocusControlType == NorlanexFocusControlType.Fid)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>KeyDown イベントを生成する前に発生します。</summary>
        /// <param name="e"> PreviewKeyDown イベント データを格納している <see cref="PreviewKeyDownEventArgs" />。</param>
        /// <remarks>
        /// Tab、Enter の同時使用は <br />
        /// FocusControlType = <see cref="NorlanexFocusControlType.Fid" /> の場合のみ考慮しています。
        /// </remarks>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            // Marking Tab as an input key keeps the form from using it for its own focus movement
            // and lets it reach OnKeyDown, which moves by Fid instead.
            if (e.KeyCode == Keys.Tab && _tabToEnter == true && AcceptsTab == false)
            {
                if (this._focusControlType == NorlanexFocusControlType.Fid)
                {
                    e.IsInputKey = true;
                }
            }
        }

        /// <summary>TabStopChanged イベントを発生させます。</summary>
        /// <param name="e"> TabStopChanged イベント データを格納している <see cref="EventArgs" />。</param>
        protected override void OnTabStopChanged(EventArgs e)
        {
            // Swallowed while _stopChanged is true, that is while disable forces base.TabStop and
            // while re-enable restores it; the TabStop setter calls the base method directly when
            // it needs the event while disabled.
            if (this._stopChanged == false)
            {
                base.OnTabStopChanged(e);
            }
        }

        /// <summary>ReadOnlyChanged イベントを発生させます。</summary>
        /// <param name="e"> ReadOnlyChanged イベント データを格納している <see cref="EventArgs" />。</param>
        protected override void OnReadOnlyChanged(EventArgs e)
        {
            // Swallowed on the same rule as TabStopChanged, while disable and re-enable force
            // base.ReadOnly.
            if (this._stopChanged == false)
            {
                base.OnReadOnlyChanged(e);
            }
        }

        /// <summary>LostFocus イベントを発生させます。</summary>
        /// <param name="e"> LostFocus イベント データを格納している <see cref="EventArgs" />。</param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            // Reset so the first click after focus returns selects all text again.
            this._mouseClickSelectAll = false;

            // The message is cleared from where OnGotFocus wrote it: the first
            // ToolStripStatusLabel of a StatusStrip, or the Text of any other target. A
            // StatusStrip without such a label is left unchanged.
            if (_focusMessage.MessageTargetControl != null)
            {
                // ステータスストリップの場合
                if (_focusMessage.MessageTargetControl is StatusStrip)
                {
                    StatusStrip stbar = (StatusStrip)_focusMessage.MessageTargetControl;
                    for (int i = 0; i < stbar.Items.Count; i++)
                    {
                        if (stbar.Items[i] is ToolStripStatusLabel)
                        {
                            stbar.Items[i].Text = string.Empty;
                            break;
                        }
                    }
                }
                // ステータスストリップ以外
                else
                {
                    _focusMessage.MessageTargetControl.Text = string.Empty;
                }
            }

            // Normal colours come back only when enabled; while disabled the disabled colours
            // stay.
            if (this._bEnabled == true)
            {
                base.BackColor = _backColor;
                base.ForeColor = _foreColor;
                this.Refresh();
            }
        }

        /// <summary>GotFocus イベントを発生させます。</summary>
        /// <param name="e"> GotFocus イベント データを格納している <see cref="EventArgs" />。</param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // The focus message goes to the first ToolStripStatusLabel when the target is a
            // StatusStrip, and otherwise into the target's Text; with no target nothing is
            // written.
            if (_focusMessage.MessageTargetControl != null)
            {
                // ステータスストリップの場合
                if (_focusMessage.MessageTargetControl is StatusStrip)
                {
                    StatusStrip stbar = (StatusStrip)_focusMessage.MessageTargetControl;
                    for (int i = 0; i < stbar.Items.Count; i++)
                    {
                        if (stbar.Items[i] is ToolStripStatusLabel)
                        {
                            stbar.Items[i].Text = _focusMessage.InputMessage;
                            break;
                        }
                    }
                }
                // ステータスストリップ以外
                else
                {
                    _focusMessage.MessageTargetControl.Text = _focusMessage.InputMessage;
                }
            }

            // A disabled control keeps its disabled colours and its selection.
            if (this._bEnabled == true)
            {
                base.BackColor = _focusedBackColor;
                base.ForeColor = _focusedForeColor;
                this.Refresh();

                // With FocusSelectAll on, the whole text is selected on every focus gain.
                if (this._focusSelectAll)
                {
                    this.SelectAll();
                }
            }
        }

        #region キャレット制御
        #region 呼び出し API

        /// <summary>API HideCaret</summary>
        [DllImport("user32.dll")]
        public static extern int HideCaret(IntPtr hwnd);

        /// <summary>API ShowCaret</summary>
        [DllImport("user32.dll")]
        public static extern int ShowCaret(IntPtr hwnd);
        #endregion
        #endregion

        /// <summary>Enter イベントを発生させます。</summary>
        /// <param name="e"> Enter イベント データを格納している <see cref="EventArgs" />。</param>
        protected override void OnEnter(EventArgs e)
        {
            // While disabled, the caret is hidden and base.OnEnter is skipped, so no Enter event
            // is raised.
            if (this._bEnabled == false)
            {
                NorlanexBaseMaskedTextBox.HideCaret(this.Handle);
                return;
            }
            else
            {
                base.OnEnter(e);
            }
        }

        /// <summary>EnabledChanged イベントを発生させます。</summary>
        /// <param name="e"> EnabledChanged イベント データを格納している <see cref="EventArgs" />。</param>
        /// <remarks>
        /// Enabled=false の場合は、使用不可時の色を設定し、キャレットを非表示にします。
        /// </remarks>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            // Both the shadowed flag and base.Enabled must be true; if either is false the
            // disabled colours are used, so a control whose base is disabled, for instance through
            // a disabled parent, also shows them.
            if (this.Enabled && base.Enabled)
            {
                // A focused control gets the focused colours and its caret shown again after being
                // hidden while disabled; errors from the caret call are ignored.
                if (this.Focused)
                {
                    base.BackColor = this._focusedBackColor;
                    base.ForeColor = this._focusedForeColor;
                    try
                    {
                        NorlanexBaseMaskedTextBox.ShowCaret(this.Handle);
                    }
                    catch (System.Exception)
                    {
                    }
                }
                else
                {
                    base.BackColor = _backColor;
                    base.ForeColor = _foreColor;
                }
            }
            else
            {
                // Errors from HideCaret are ignored so the colour change always stands.
                base.BackColor = this._disabledBackColor;
                base.ForeColor = this._disabledForeColor;
                try
                {
                    NorlanexBaseMaskedTextBox.HideCaret(this.Handle);
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>MouseDown イベントを発生させます。</summary>
        /// <param name="e"> MouseDown イベント データを格納している <see cref="MouseEventArgs" />。</param>
        /// <remarks>フォーカスを持たない場合は処理を行いません。</remarks>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // フォーカスを持たない場合はここで返す
            if (this.Focused == false)
            {
                return;
            }

            // While disabled, the caret is hidden and no MouseDown event is raised.
            if (this._bEnabled == false)
            {
                NorlanexBaseMaskedTextBox.HideCaret(this.Handle);
                return;
            }
            else
            {
                base.OnMouseDown(e);
            }

            // マウスイベント発生時、一度だけ全選択フラグで制御
            if (this._mouseClickSelectAll == false)
            {
                // Only the first press of a focus period selects all, whatever FocusSelectAll
                // says; the flag is cleared again in OnLostFocus.
                this.SelectAll();
                this._mouseClickSelectAll = true;
            }

            // The focused colours are applied again on each press that reaches this point.
            base.BackColor = _focusedBackColor;
            base.ForeColor = _focusedForeColor;
            this.Refresh();
        }
        #endregion

        #region 暗黙的な初期化処理

        /// <summary>コントロールの初期化の開始を通知します。</summary>
        /// <remarks><see cref="ConstUserData" />.IsInitialized を false に設定します。</remarks>
        public void BeginInit()
        {
            // Designer code calls BeginInit before setting properties and EndInit after, so
            // IsInitialized reads false while those values are being applied.
            this._constUserData.IsInitialized = false;
        }

        /// <summary>コントロールの初期化の終了を通知します。</summary>
        public void EndInit()
        {
            this._constUserData.IsInitialized = true;
        }
        #endregion

        /// <summary>
        /// Hides MaskedTextBox.Clear: besides clearing the text it resets ID to 0 and drops Entity.
        /// A call through a MaskedTextBox or TextBoxBase reference runs only the base Clear and
        /// leaves ID and Entity set.
        /// </summary>
        public new void Clear()
        {
            base.Clear();

            this._ID = 0;
            this._entity = null;
        }

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on explicit disposal, and the base then
            // releases the control itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>デザイナ サポートに必要なメソッドです。</summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
    }

    #region Windows メッセージ

    /// <summary>Windows メッセージ</summary>
    sealed class WinMsg
    {
        /// <summary>フォーカス設定</summary>
        public const int WM_SETFOCUS = 0x0007;

        /// <summary>左ボタンダウン</summary>
        public const int WM_LBUTTONDOWN = 0x0201;

        /// <summary>左ボタンダブルクリック</summary>
        public const int WM_LBUTTONDBLCLK = 0x0203;

        /// <summary>右ボタンダウン</summary>
        public const int WM_RBUTTONDOWN = 0x0204;

        /// <summary>右ボタンダブルクリック</summary>
        public const int WM_RBUTTONDBLCLK = 0x0206;

        /// <summary>中ボタンダウン</summary>
        public const int WM_MBUTTONDOWN = 0x0207;

        /// <summary>中ボタンダブルクリック</summary>
        public const int WM_MBUTTONDBLCLK = 0x0209;
    }
    #endregion
}
