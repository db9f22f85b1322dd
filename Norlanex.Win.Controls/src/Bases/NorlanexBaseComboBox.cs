/*
 * A ComboBox whose entries are key/value pairs kept in a BindingList; its ListChanged handler
 * copies each pair's Value into the underlying ComboBox item list at the same index, so displayed
 * strings and pairs share positions. Selection can be read or set by key, by value, or through
 * object-typed properties where null or DBNull clears it. When FocusControlType is Fid, Return,
 * Tab, Shift+Tab, Left/Right at the text edges and optionally Up/Down are passed to
 * NorlanexControlClass.ChangeFocusFid. ReadOnlyText blocks typed edits through a flag that
 * OnKeyDown sets and OnKeyPress consumes. Gaining and losing focus swap between stored normal and
 * focused colors and write or clear a message on a target control.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Norlanex.Utilities;
using Norlanex.Win.Controls.Interfaces;

namespace Norlanex.Win.Controls.Bases
{
    /// <summary>
    /// ComboBoxの基本クラス
    /// </summary>
    [Designer(typeof(FidControlDesigner))]
    [ToolboxItem(false)] // コントロールクラスへ利用されるとき用
    public class NorlanexBaseComboBox : ComboBox, INorlanexCanFocusCtrls, INorlanexComboBox, ISupportInitialize
    {
        /// <summary>
        /// コンテナ
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// コンボボックスの要素
        /// </summary>
        private BindingList<NorlanexComboValue> _comboValues;
        /// <summary>
        /// コンボボックスの要素
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("データ")]
        [Description("")]
        public BindingList<NorlanexComboValue> Items
        {
            get
            {
                // Returns the same list instance for the control's lifetime, since there is no
                // setter; callers edit it in place, and the ListChanged subscription made in the
                // constructor keeps the displayed items in step.
                return _comboValues;
            }
        }
        /// <summary>
        /// フォーカス制御
        /// </summary>
        private int _fid;
        /// <summary>
        /// Fid
        /// </summary>
        [Description("フィールド識別ID")]
        [Category("フォーカス制御")]
        [DefaultValue(0)]
        public int Fid
        {
            get
            {
                return _fid;
            }
            set
            {
                _fid = value;
            }
        }
        /// <summary>
        /// フォーカス制御方法
        /// </summary>
        private NorlanexFocusControlType _focusControlType = NorlanexFocusControlType.Fid;
        /// <summary>
        /// フォーカス制御方法
        /// </summary>
        [Description("フォーカス制御方法")]
        [DefaultValue(NorlanexFocusControlType.Fid)]
        [Category("フォーカス制御")]
        public NorlanexFocusControlType FocusControlType
        {
            get
            {
                return _focusControlType;
            }
            set
            {
                _focusControlType = value;
            }
        }
        /// <summary>
        /// Fidフォーカス制御用データ
        /// </summary>
        private NorlanexFidFocusMaps _fidFocusMaps;
        /// <summary>
        /// Fidフォーカス制御用データ
        /// </summary>
        [Category("フォーカス制御")]
        [Description("Fidを利用する場合の移動先設定")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexFidFocusMaps FidFocusMaps
        {
            get
            {
                return _fidFocusMaps;
            }
            set
            {
                _fidFocusMaps = value;
            }
        }
        /// <summary>
        /// TABキーをENTERキーと同様に扱う
        /// </summary>
        private bool _tabToEnter = true;
        /// <summary>
        /// TABキーをENTERキーと同様に扱う
        /// </summary>
        [Category("フォーカス制御")]
        [Description("タブキーをエンターキーと同じ扱いにする")]
        [DefaultValue(true)]
        public bool TabToEnter
        {
            get
            {
                return _tabToEnter;
            }
            set
            {
                // Only OnPreviewKeyDown reads this; when it is false, Tab is not marked as an
                // input key, so OnKeyDown does not see a plain Tab.
                _tabToEnter = value;
            }
        }
        /// <summary>
        /// fidフォーカス制御用フラグ
        /// </summary>
        private bool _acceptFidUpDownKey;
        /// <summary>
        /// fidフォーカス制御用フラグ
        /// </summary>
        [Category("フォーカス制御")]
        [DefaultValue(false)]
        [Description("[↑][↓]キーをFidカーソル移動の動作に準拠する")]
        public bool AcceptFidUpDownKey
        {
            get
            {
                return _acceptFidUpDownKey;
            }
            set
            {
                // OnKeyDown reads this together with DroppedDown, so Up/Down move focus only while
                // the list is closed; otherwise they reach the base ComboBox and change the
                // selection.
                _acceptFidUpDownKey = value;
            }
        }
        /// <summary>
        /// ユーザ データ
        /// </summary>
        private NorlanexUserData _userData;
        /// <summary>
        /// ユーザ データ
        /// </summary>
        [Description("ユーザが自由に利用できる領域")]
        [Category("データ")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexUserData UserData
        {
            get
            {
                return _userData;
            }
            set
            {
                _userData = value;
            }
        }
        /// <summary>
        /// ステートの状態保存
        /// </summary>
        private bool _stateSerializable;
        /// <summary>
        /// ステートの状態保存
        /// </summary>
        [DefaultValue(false)]
        [Category("表示")]
        [Description("コントロールの状態を保存")]
        public bool StateSerializable
        {
            get
            {
                return _stateSerializable;
            }
            set
            {
                _stateSerializable = value;
            }
        }
        /// <summary>
        /// 使用禁止時の字の色
        /// </summary>
        private Color _disabledForeColor = System.Drawing.SystemColors.WindowText;
        /// <summary>
        /// 使用禁止時の字の色
        /// </summary>
        [Description("コンポーネントの使用不可時の前景色を設定")]
        [DefaultValue(typeof(Color), "WindowText")]
        [Category("表示")]
        public Color DisabledForeColor
        {
            get
            {
                return _disabledForeColor;
            }
            set
            {
                _disabledForeColor = value;
            }
        }
        /// <summary>
        /// 使用禁止時の背景色
        /// </summary>
        private Color _disabledBackColor = System.Drawing.SystemColors.Control;
        /// <summary>
        /// 使用禁止時の背景色
        /// </summary>
        [DefaultValue(typeof(Color), "Control")]
        [Description("コンポーネントの使用不可時の背景色を設定")]
        [Category("表示")]
        public Color DisabledBackColor
        {
            get
            {
                return _disabledBackColor;
            }
            set
            {
                _disabledBackColor = value;
            }
        }
        /// <summary>
        /// アクティブ時の字の色
        /// </summary>
        private Color _focusedForeColor = System.Drawing.SystemColors.WindowText;
        /// <summary>
        /// アクティブ時の字の色
        /// </summary>
        [Description("フォーカス取得時の前景色を設定")]
        [Category("表示")]
        [DefaultValue(typeof(Color), "WindowText")]
        public Color FocusedForeColor
        {
            get
            {
                return _focusedForeColor;
            }
            set
            {
                _focusedForeColor = value;
            }
        }
        /// <summary>
        /// アクティブ時の背景色
        /// </summary>
        private Color _focusedBackColor = Color.Yellow;
        /// <summary>
        /// アクティブ時の背景色
        /// </summary>
        [DefaultValue(typeof(Color), "Yellow")]
        [Description("フォーカス取得時の背景色を設定")]
        [Category("表示")]
        public Color FocusedBackColor
        {
            get
            {
                return _focusedBackColor;
            }
            set
            {
                // Applied in OnGotFocus and OnMouseDown only, so a change made while the control
                // already has focus shows at the next focus or click.
                _focusedBackColor = value;
            }
        }
        /// <summary>
        /// ドロップ ダウン スタイル
        /// </summary>
        private ComboBoxStyle _comboBoxStyle = ComboBoxStyle.DropDownList;
        /// <summary>
        /// ドロップ ダウン スタイル
        /// </summary>
        [DefaultValue(ComboBoxStyle.DropDownList)]
        public new ComboBoxStyle DropDownStyle
        {
            get
            {
                // The getter reads the base property, so it always reports the style actually in
                // effect; the DefaultValue matches the style set in the constructor.
                return base.DropDownStyle;
            }
            set
            {
                base.DropDownStyle = value;
                _comboBoxStyle = value;
            }
        }
        /// <summary>
        /// IsNull
        /// </summary>
        [Browsable(false)]
        public bool IsNull
        {
            get
            {
                // True for both a null and an empty Text, so a DropDownList combo with nothing
                // selected counts as null.
                if (string.IsNullOrEmpty(Text))
                    return true;
                else
                    return false;

            }
        }
        /// <summary>
        /// 通常使用時の前景色
        /// </summary>
        private Color _foreColor = System.Drawing.SystemColors.WindowText;
        /// <summary>
        /// ForeColor
        /// </summary>
        public new Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                // The setter records the value in _foreColor as the normal color that OnLostFocus
                // restores; OnGotFocus and OnMouseDown write base.ForeColor directly so the
                // focused color never overwrites this stored one.
                base.ForeColor = value;
                _foreColor = value;
            }
        }
        /// <summary>
        /// 通常使用時の背景色
        /// </summary>        
        private Color _backColor = System.Drawing.SystemColors.Window;
        /// <summary>
        /// BackColor
        /// </summary>
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                // Same pattern as ForeColor: _backColor is the normal background restored on
                // losing focus, while the focus handlers bypass this setter.
                base.BackColor = value;
                _backColor = value;
            }
        }
        /// <summary>
        /// Focusメッセージ
        /// </summary>
        private NorlanexInputMessage _focusMessage;
        /// <summary>
        /// Focusメッセージ
        /// </summary>
        [Description("フォーカスメッセージ")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("フォーカス制御")]
        public NorlanexInputMessage FocusMessage
        {
            get
            {
                return _focusMessage;
            }
            set
            {
                _focusMessage = value;
            }
        }
        /// <summary>
        /// データベースID
        /// </summary>
        private int _ID;
        /// <summary>
        /// データベースID
        /// </summary>
        [Browsable(false)]
        [DefaultValue(0)]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        /// <summary>
        /// Entity
        /// </summary>
        private object _entity;
        /// <summary>
        /// Entity
        /// </summary>
        [DefaultValue(null)]
        [Browsable(false)]
        public object Entity
        {
            get
            {
                return _entity;
            }
            set
            {
                _entity = value;
            }
        }
        /// <summary>
        /// ConstUserData
        /// ユーザ設定　永続データ
        /// </summary>
        private NorlanexConstUserData _constUserData;
        /// <summary>
        /// ConstUserData
        /// ユーザ設定　永続データ
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("ユーザが自由に利用できる領域")]
        [Category("データ")]
        public NorlanexConstUserData ConstUserData
        {
            get
            {
                return _constUserData;
            }
            set
            {
                _constUserData = value;
            }
        }
        /// <summary>
        /// 文字列変更許可
        /// </summary>
        private bool _readOnlyText;
        /// <summary>
        /// ドロップダウンリストから変更させない
        /// </summary>
        [Category("動作")]
        [Description("エディット コントロールの中の文字列を変更できるかどうかを設定します。")]
        [DefaultValue(false)]
        public bool ReadOnlyText
        {
            get
            {
                return _readOnlyText;
            }
            set
            {
                _readOnlyText = value;
                // True installs an empty ContextMenu in place of the default menu, so right-click
                // cut and paste aren't offered; false sets it back to null. Both branches then
                // refresh styles and recreate the window handle.
                if (value)
                {
                    ContextMenu = new System.Windows.Forms.ContextMenu();
                    UpdateStyles();        // Bugfix: Back color of control not updated
                    RecreateHandle();      // Creates, Destroys, recreates
                }
                else
                {
                    ContextMenu = null;
                    UpdateStyles();        // Bugfix: Back color of control not updated
                    RecreateHandle();      // Creates, Destroys, recreates
                }

            }
        }
        /// <summary>
        /// ItemKeyを元にComboBox内の項目の選択中のキーコレクションを設定/取得します。
        /// </summary>
        [DefaultValue(-1)]
        [Description("ItemKeyを元にComboBox内の項目の選択中のキーコレクションを設定/取得します。")]
        [Category("データ")]
        [Browsable(false)]
        public int SelectedKey
        {
            get
            {
                // Indexes Items with the base ComboBox's SelectedIndex, which works because the
                // ListChanged handler keeps both lists at the same positions. Returns -1 when
                // nothing is selected.
                if (SelectedIndex >= 0)
                    return Items[SelectedIndex].Key;
                else
                    return -1;
            }
            set
            {
                // With no entries there is nothing to match, so the selection is simply cleared.
                if (Items.Count <= 0)
                {
                    SelectedIndex = -1;
                    return;
                }
                // Linear search where the first match wins; for keys {3, 5, 5}, setting 5 selects
                // index 1. With no match, the loop falls through and the selection is cleared.
                for (int i = 0; i < _comboValues.Count; i++)
                {
                    if (_comboValues[i].Key == value)
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
                SelectedIndex = -1;

            }
        }
        /// <summary>
        /// ItemValueを元にComboBox内の項目の選択中の値コレクションを設定/取得します。
        /// </summary>
        [DefaultValue("")]
        [Description("ItemValueを元にComboBox内の項目の選択中の値コレクションを設定/取得します。")]
        [Category("データ")]
        [Browsable(false)]
        public string SelectedValue
        {
            get
            {
                // Returns an empty string rather than null when nothing is selected.
                if (SelectedIndex >= 0)
                    return Items[SelectedIndex].Value;
                else
                    return "";
            }
            set
            {
                // Case-sensitive string comparison where the first match wins; with no match, or
                // with an empty list, the loop ends and the selection is cleared.
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].Value == value)
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
                SelectedIndex = -1;
            }
        }
        /// <summary>
        /// ComboBox内の項目のキーコレクションを設定/取得します。
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object AsDBSelectedKey
        {
            get
            {
                return SelectedKey;
            }
            set
            {
                // Null or DBNull, as read from a database column, means no selection.
                if (value == null || value == System.DBNull.Value)
                {
                    SelectedIndex = -1;
                    return;
                }

                try
                {
                    // The value goes through ToString before parsing, so an int 7 or the string
                    // "7" both select key 7. Text that doesn't parse, such as "abc" or "12.0",
                    // raises FormatException, and a number beyond the Int32 range raises
                    // OverflowException; both are caught below and clear the selection.
                    SelectedKey = Convert.ToInt32(value.ToString());
                }
                catch (Exception)
                {
                    SelectedIndex = -1;
                }
            }
        }
        /// <summary>
        /// ComboBox内の項目の値コレクションを設定/取得します。
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object AsDBSelectedValue
        {
            get
            {
                return SelectedValue;
            }
            set
            {
                if (value == null || value == System.DBNull.Value)
                {
                    SelectedIndex = -1;
                    return;
                }
                try
                {
                    // Because of ToString, a numeric 5 matches an entry whose Value is "5".
                    SelectedValue = value.ToString();
                }
                catch (Exception)
                {
                    SelectedIndex = -1;
                }
            }
        }
        /// <summary>
        /// ComboBox内の項目のキーコレクションを設定/取得します。
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private object AsDBkey
        {
            set
            {
                if (value == null || value == System.DBNull.Value)
                {
                    SelectedIndex = -1;
                    return;
                }
                try
                {
                    // Unlike AsDBSelectedKey, this converts the object directly, so numeric types
                    // are rounded instead of parsed from text: a double 2.5 becomes 2 and 3.5
                    // becomes 4 by round-half-to-even, while strings are still parsed.
                    SelectedKey = Convert.ToInt32(value);
                }
                catch (Exception)
                {
                    SelectedIndex = -1;
                }
            }
        }
        /// <summary>
        /// ComboBox内の項目の値コレクションを設定/取得します。
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private object AsDBvalue
        {
            set
            {
                if (value == null || value == System.DBNull.Value)
                {
                    SelectedIndex = -1;
                    return;
                }
                try
                {
                    // Same conversion as AsDBSelectedValue: ToString, then a value match, with
                    // null or DBNull clearing the selection.
                    SelectedValue = value.ToString();
                }
                catch (Exception)
                {
                    SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NorlanexBaseComboBox()
        {
            // Sets the base style directly, which matches the DefaultValue declared on
            // DropDownStyle.
            base.DropDownStyle = ComboBoxStyle.DropDownList;
            _comboValues = new BindingList<NorlanexComboValue>();
            // Subscribed before any entry exists, so every later addition, removal or change is
            // mirrored into the displayed list.
            _comboValues.ListChanged += new ListChangedEventHandler(_comboValues_ListChanged);
            _fidFocusMaps = new NorlanexFidFocusMaps();
            _userData = new NorlanexUserData();
            _constUserData = new NorlanexConstUserData();
            _focusMessage = new NorlanexInputMessage();
            // Seeds the size buffer with the initial dimensions; OnSizeChanged keeps it current
            // afterwards.
            _size.Width = this.Width;
            _size.Height = this.Height;
        }

        /// <summary>
        /// リストサイズが変更されたら自身の表示文字列も変更する．
        /// BindingList の ListChanged イベントを利用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _comboValues_ListChanged(object sender, ListChangedEventArgs e)
        {

            // BindingList raises ItemAdded with NewIndex set to the position of the new entry, for
            // Add, Insert or AddNew alike.
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                if (sender is BindingList<NorlanexComboValue>)
                {
                    int index = e.NewIndex;
                    if (index >= 0 && index < _comboValues.Count)
                    {
                        // base.Items is the ComboBox's own item collection, since this class's
                        // Items property refers to the BindingList. Only the Value string is
                        // displayed, inserted at the same index so that SelectedIndex addresses
                        // both lists.
                        base.Items.Insert(index, _comboValues[index].Value);
                    }
                }
            }
            else if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                // For ItemDeleted, NewIndex is the index the entry had; the bounds check guards
                // the RemoveAt when the displayed list is shorter.
                if (e.NewIndex >= 0 && e.NewIndex < base.Items.Count)
                {
                    base.Items.RemoveAt(e.NewIndex);
                }
            }
            else if (e.ListChangedType == ListChangedType.Reset)
            {
                // Clear on the BindingList raises Reset, which empties the displayed list to
                // match.
                base.Items.Clear();
            }
            else if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                // Raised, for example, when an entry is replaced through the indexer. All
                // displayed strings are rewritten, not only the one at NewIndex, and only when
                // both lists have the same length.
                if (base.Items.Count == _comboValues.Count)
                {
                    if (sender is BindingList<NorlanexComboValue>)
                    {
                        for (int i = 0; i < base.Items.Count; i++)
                        {
                            base.Items[i] = _comboValues[i].Value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// KeyDownイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Plain-key handling applies only when neither Shift nor Alt is held; Ctrl does not
            // prevent it.
            if (!e.Shift && !e.Alt)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Return moves focus but leaves e.Handled unset, so the key still reaches base
                    // handling; the matching '\r' KeyPress is suppressed in OnKeyPress.
                    if (FocusControlType == NorlanexFocusControlType.Fid)
                        NorlanexControlClass.ChangeFocusFid(this, e.KeyCode);
                }
                else if (e.KeyCode == Keys.Left)
                {
                    // Left leaves the control only when there is no edit box, or the caret is at
                    // position 0 with nothing selected; otherwise it moves the caret inside typed
                    // text. e.Handled is set only when ChangeFocusFid reports that focus moved.
                    if ((DropDownStyle == ComboBoxStyle.DropDownList ||
                        (SelectionLength == 0 && SelectionStart == 0)))
                    {
                        if (FocusControlType == NorlanexFocusControlType.Fid)
                        {
                            if (NorlanexControlClass.ChangeFocusFid(this, e.KeyCode))
                            {
                                e.Handled = true;
                            }
                        }
                    }
                }
                else if (e.KeyCode == Keys.Right)
                {
                    // Mirrors Left at the other end: with Text "abc", Right leaves only when
                    // SelectionStart is 3 and nothing is selected.
                    if ((DropDownStyle == ComboBoxStyle.DropDownList ||
                        (SelectionLength == 0 && SelectionStart == Text.Length)))
                    {
                        if (FocusControlType == NorlanexFocusControlType.Fid)
                        {
                            if (NorlanexControlClass.ChangeFocusFid(this, e.KeyCode))
                                e.Handled = true;
                        }
                    }
                }
                else if (AcceptFidUpDownKey && !DroppedDown &&
                          (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
                {
                    if (FocusControlType == NorlanexFocusControlType.Fid)
                    {
                        if (FocusControlType == NorlanexFocusControlType.Fid)
                        {
                            if (NorlanexControlClass.ChangeFocusFid(this, e.KeyCode))
                                e.Handled = true;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Tab && _focusControlType == NorlanexFocusControlType.Fid)
                {
                    // Tab is forwarded as Return, so it moves focus the way Enter does; it reaches
                    // OnKeyDown only because OnPreviewKeyDown marked it as an input key.
                    NorlanexControlClass.ChangeFocusFid(this, Keys.Return);
                }
            }
            else if (e.Shift && e.KeyCode == Keys.Tab && _focusControlType == NorlanexFocusControlType.Fid)
            {
                // Shift+Tab is forwarded as Up, moving focus backward.
                NorlanexControlClass.ChangeFocusFid(this, Keys.Up);
            }
            // In read-only mode base.OnKeyDown is skipped, so KeyDown event subscribers are not
            // called in that mode.
            if (!e.Handled && this.ReadOnlyText)
            {
                switch (e.KeyCode)
                {
                    case Keys.Delete:
                        // Delete clears the selection by setting SelectedKey to -1, and is marked
                        // handled.
                        this.SelectedKey = -1;
                        e.Handled = true;
                        break;
                    case Keys.X:
                    case Keys.Back:
                    case Keys.V:
                        // Sets the flag so the KeyPress that follows is swallowed; Backspace
                        // ('\b') and Ctrl+X/Ctrl+V produce control characters, which OnKeyPress
                        // would otherwise let through.
                        keyPressHandled = true;
                        break;
                    default:
                        // Any other key clears the flag, so a stale value cannot swallow an
                        // unrelated KeyPress.
                        keyPressHandled = false;
                        break;
                }
            }
            else
            {
                base.OnKeyDown(e);
            }
        }
        /// <summary>
        /// 文字列変更許可。OnKeyDown、OnKeyPressでしかキー判定できない
        /// </summary>
        private bool keyPressHandled = false;

        /// <summary>
        /// KeyPressイベント
        /// 調整
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // In Fid mode the '\r' from Return is consumed here, because OnKeyDown has already
            // moved focus for it.
            if (e.KeyChar == '\r')
            {
                if (FocusControlType == NorlanexFocusControlType.Fid)
                    e.Handled = true;
            }
            else if (this.ReadOnlyText)
            {
                // The flag covers one KeyPress only and is reset once used.
                if (keyPressHandled)
                {
                    e.Handled = true;
                    keyPressHandled = false;
                }
                else
                {
                    // Printable characters are blocked, while control characters not flagged in
                    // OnKeyDown pass: Ctrl+C hits the default case there, so its char 3 passes and
                    // copying still works.
                    if (!char.IsControl(e.KeyChar))
                        e.Handled = true;
                    keyPressHandled = false;
                }
            }
            else
            {
                base.OnKeyPress(e);
            }
        }

        /// <summary>
        /// PreviewKeyDownイベント
        /// 調整
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // Marking Tab as an input key stops it from being used for dialog navigation, so
            // OnKeyDown receives it. base.OnPreviewKeyDown is not called, so PreviewKeyDown
            // subscribers are not notified.
            if (e.KeyCode == Keys.Tab && _tabToEnter && _focusControlType == NorlanexFocusControlType.Fid)
                e.IsInputKey = true;
        }

        /// <summary>
        /// 背景描画イベント
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }
        /// <summary>
        /// 描画後
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
        }
        /// <summary>
        /// フォーカスを失ったとき
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // With a StatusStrip as target, only the first ToolStripStatusLabel is cleared; any
            // other control has its Text cleared.
            if (_focusMessage.MessageTargetControl != null)
            {
                if (_focusMessage.MessageTargetControl is StatusStrip)
                {
                    StatusStrip s = (StatusStrip)_focusMessage.MessageTargetControl;
                    for (int i = 0; i < s.Items.Count; i++)
                    {
                        if (s.Items[i] is ToolStripStatusLabel)
                        {
                            s.Items[i].Text = string.Empty;
                            break;
                        }
                    }
                }
                else
                {
                    _focusMessage.MessageTargetControl.Text = string.Empty;
                }
            }

            // Restores the normal colors last set through the BackColor/ForeColor properties;
            // going through the setters just writes the same values back into the fields.
            BackColor = _backColor;
            ForeColor = _foreColor;
            Refresh();
        }
        /// <summary>
        /// フォーカスを得たとき
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Same target rule as OnLostFocus: the first status label of a StatusStrip, or else
            // the control's Text, receives InputMessage.
            if (_focusMessage.MessageTargetControl != null)
            {
                if (_focusMessage.MessageTargetControl is StatusStrip)
                {
                    StatusStrip s = (StatusStrip)_focusMessage.MessageTargetControl;
                    for (int i = 0; i < s.Items.Count; i++)
                    {
                        if (s.Items[i] is ToolStripStatusLabel)
                        {
                            s.Items[i].Text = _focusMessage.InputMessage;
                            break;
                        }
                    }
                }
                else
                {
                    _focusMessage.MessageTargetControl.Text = _focusMessage.InputMessage;
                }
            }

            // Writes base colors directly so that _backColor and _foreColor keep the normal colors
            // for OnLostFocus.
            base.BackColor = _focusedBackColor;
            base.ForeColor = _focusedForeColor;
            Refresh();
        }
        /// <summary>
        /// マウスダウン
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Returns before base.OnMouseDown when the control lacks focus, so MouseDown
            // subscribers are not notified for that press; otherwise the focus colors are
            // reapplied.
            if (!Focused) return;
            base.OnMouseDown(e);
            base.BackColor = _focusedBackColor;
            base.ForeColor = _focusedForeColor;
            Refresh();
        }
        /// <summary>
        /// サイズ変更
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Keeps the size buffer equal to the current dimensions after every resize.
            _size.Width = this.Width;
            _size.Height = this.Height;
        }
        /// <summary>
        /// サイズ保持バッファ
        /// </summary>
        private Size _size = new Size();
        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Listインデックス変更
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // Repaints at once so the newly selected text shows with the current colors.
            Refresh();
        }
        /// <summary>
        /// シリアライズ初期化
        /// </summary>
        public void BeginInit()
        {
            // Called through ISupportInitialize before the designer's property assignments, so
            // IsInitialized is false while they run.
            _constUserData.IsInitialized = false;
        }
        /// <summary>
        /// シリアライズ完了
        /// </summary>
        public void EndInit()
        {
            // Called after all designer assignments, marking the persistent user data as fully
            // loaded.
            _constUserData.IsInitialized = true;
        }
        /// <summary>
        /// クリア処理
        /// </summary>
        public void Clear()
        {
            // Resets only the database ID and the entity; items and selection are left as they
            // are.
            _ID = 0;
            _entity = null;
        }

        /// <summary>
        /// 解放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal, never from finalization, and
            // then the base ComboBox releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// デザイナで編集できるようにします。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
