/*
 * Shows one radio button per entry in Items and reports the selection through its own Click event.
 * Items is the only source of buttons: its ListChanged handler creates, positions, removes or
 * resyncs NorlanexRadioButton children while _addControl is set. OnControlAdded removes any child
 * added while that flag is clear, so button positions in Controls follow item positions in Items.
 * SelectedIndex, SelectedKey and SelectedValue each scan Controls for the first checked button.
 * Each button's CheckedChanged leads to Click, and its MouseDown sets _mouseDown so OnGotFocus can
 * tell mouse entry from keyboard entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Norlanex.Win.Controls.Interfaces;
using Norlanex.Win.Controls.Bases;
using System.Data;


namespace Norlanex.Win.Controls
{
    public class NorlanexRadioGroup : FlowLayoutPanel, INorlanexCanFocusCtrls
    {
        /// <summary>
        /// Stored only. Buttons receive it when they are created and again on each ItemChanged
        /// resync, not when this value is set.
        /// </summary>
        private int _fid;
        /// <summary>
        /// フィールド識別ID
        /// </summary>
        [Category("フォーカス制御"), Description("フィールド識別ID")]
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
        /// Like Fid, copied to buttons only when they are created and on ItemChanged.
        /// </summary>
        private NorlanexFocusControlType _focusControlType =  NorlanexFocusControlType.Fid;
        /// <summary>
        /// フォーカス制御方法
        /// </summary>
        [DefaultValue(NorlanexFocusControlType.Fid), Category("フォーカス制御"), Description("フォーカス制御方法")]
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
        /// Buttons get copies of its five directions rather than this object itself, so later edits
        /// here reach existing buttons only on an ItemChanged resync.
        /// </summary>
        private NorlanexFidFocusMaps _fidFocusMaps;
        /// <summary>
        /// Fidを利用する場合の移動先設定
        /// </summary>
        [Category("フォーカス制御"), Description("Fidを利用する場合の移動先設定"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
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

        private bool _tabToEnter = true;
        /// <summary>
        /// タブキーをエンターキーと同じ扱いにする
        /// </summary>
        [Description("タブキーをエンターキーと同じ扱いにする"), DefaultValue(true), Category("フォーカス制御")]
        public Boolean TabToEnter
        {
            get
            {
                return _tabToEnter;
            }
            set
            {
                // Pushed straight to every existing button; buttons created afterwards are not
                // given it by the ListChanged handler.
                _tabToEnter = value;
                foreach(Control control in this.Controls)
                    if (control is NorlanexBaseRadioButton)
                        ((NorlanexBaseRadioButton)control).TabToEnter = _tabToEnter;
            }
        }

        private Color _focusedForeColor = SystemColors.WindowText;
        /// <summary>
        /// フォーカス取得時の前景色を設定(非動作プロパティ)
        /// </summary>
        [Category("表示"), Description("フォーカス取得時の前景色を設定(非動作プロパティ)"), Browsable(false), DefaultValue(typeof(Color), "WindowText"), EditorBrowsable(EditorBrowsableState.Always)]
        public Color FocusedForeColor
        {
            get { return _focusedForeColor; }
            set { _focusedForeColor = value; }
        }

        private Color _focusedBackColor = SystemColors.Control;
        /// <summary>
        /// フォーカス取得時の背景色を設定(非動作プロパティ)
        /// </summary>
        [Category("表示"), Description("フォーカス取得時の背景色を設定(非動作プロパティ)"), Browsable(false), DefaultValue(typeof(Color), "Control"), EditorBrowsable(EditorBrowsableState.Always)]
        public Color FocusedBackColor
        {
            get { return _focusedBackColor; }
            set { _focusedBackColor = value; }
        }

        private NorlanexUserData _userData;
        /// <summary>
        /// ユーザが自由に利用できる領域
        /// </summary>
        [Description("ユーザが自由に利用できる領域"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("データ")]
        public NorlanexUserData UserData
        {
            get { return _userData; }
            set { _userData = value; }
        }

        private bool _stateSerializable;
        /// <summary>
        /// コントロールの状態を保存
        /// </summary>
        [Category("表示"), DefaultValue(false), Description("コントロールの状態を保存")]
        public bool StateSerializable
        {
            get { return _stateSerializable; }
            set { _stateSerializable = value; }
        }

        /// <summary>
        /// Text判定する(テキストの入力状態により状態が変わる)
        /// </summary>
        [Browsable(false)]
        public bool IsNull
        {
            // Tests the panel's own Text, not SelectedValue, so checking a button does not change
            // the result.
            get
            {
                if (this.Text == string.Empty)
                    return true;
                else
                    return false;
            }
        }

        private NorlanexInputMessage _focusMessage;

        /// <summary>
        /// フォーカスメッセージ
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("フォーカスメッセージ"), Category("フォーカス制御")]
        public NorlanexInputMessage FocusMessage
        {
            get { return _focusMessage; }
            set { _focusMessage = value; }
        }


        /// <summary>
        /// Reset to 0 by Clear, which also sets Entity to null.
        /// </summary>
        private int _ID;
        /// <summary>
        /// ユーザー定義IDを取得または設定します
        /// </summary>
        [DefaultValue(0), Browsable(false)]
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

        private object _entity;
        /// <summary>
        /// ユーザー定義オブジェクトを取得または設定します
        /// </summary>
        [Browsable(false), DefaultValue(null)]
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


        private NorlanexConstUserData _constUserData;
        /// <summary>
        /// ユーザが自由に利用できる領域
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("ユーザが自由に利用できる領域"), Category("データ")]
        public NorlanexConstUserData ConstUserData
        {
            get { return _constUserData; }
            set { _constUserData = value; }
        }


        /// <summary>
        /// True only around the Controls calls in the ListChanged handler. OnControlAdded keeps a
        /// new child while it is true and removes it otherwise.
        /// </summary>
        private bool _addControl = false;
        /// <summary>
        /// Set by a button's MouseDown and cleared by OnGotFocus or OnLeave, so OnGotFocus can skip
        /// forwarding focus when the mouse caused it.
        /// </summary>
        private Boolean _mouseDown = false;

        //' RadioButtonコレクション
        private BindingList<NorlanexRadioValue> _radioButtons;
        /// <summary>
        /// Panel上に配置されるラジオボタンを設定します。
        /// </summary>
        /// <value>The items.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("データ"), Description("Panel上に配置されるラジオボタンを設定します。")]
        public BindingList<NorlanexRadioValue> Items
        {
            // Read-only: the list is created once in the constructor with its ListChanged handler
            // attached, so callers change the buttons by editing this list, not by replacing it.
            get { return _radioButtons; }
        }

        /// <summary>
        /// 自動でスクロールバーを表示するかを指定する値を取得または設定します。
        /// </summary>
        [DefaultValue(true)]
        public override bool AutoScroll
        {
            // Auto-implemented override: the value lives in its own hidden field, and these
            // accessors never call the base AutoScroll.
            get;
            set;
        }


        /// <summary>
        /// Panel上に配置されたラジオボタンが存在するかを示す値を取得します。
        /// </summary>
        /// <value>常に False。</value>
        [DefaultValue(false), Browsable(false)]
        public bool HasChildren
        {
            // Declared without override, so it hides Control.HasChildren. Through this type it is
            // always false, while a Control-typed reference still reaches the base property.
            get
            {
                return false;
            }
        }





        /// <summary>
        /// 現在選択されている項目を指定しているインデックスを取得または設定します。
        /// </summary>
        [DefaultValue(-1), Category("データ"), Description("現在選択されている項目を指定しているインデックスを取得または設定します。"), RefreshProperties(RefreshProperties.Repaint)]
        public int SelectedIndex
        {
            // The result is a position in Controls. Since only list-created buttons stay there, it
            // equals the item index; with three items and the second one checked, it returns 1.
            get
            {

                // An empty Items list gives -1 without looking at Controls.
                if (_radioButtons.Count == 0)
                    return -1;
                for (int i = 0; i <= this.Controls.Count - 1; i++)
                {
                    if (this.Controls[i] is NorlanexBaseRadioButton)
                    {

                        NorlanexBaseRadioButton radio = (NorlanexBaseRadioButton)this.Controls[i];

                        if (radio.Checked == true)
                            return i;
                    }
                }
                return -1;
            }
            set
            {
                if (_radioButtons.Count == 0)
                    return;
                // -1 unchecks every button; any other value checks the control at that position.
                if (value == -1)
                {
                    for (int i = 0; i <= this.Controls.Count - 1; i++)
                    {
                        if (this.Controls[i] is NorlanexBaseRadioButton)
                        {
                            NorlanexBaseRadioButton radio = (NorlanexBaseRadioButton)this.Controls[i];
                            radio.Checked = false;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i <= this.Controls.Count - 1; i++)
                    {
                        if (this.Controls[i] is NorlanexBaseRadioButton)
                        {
                            NorlanexBaseRadioButton radio = (NorlanexBaseRadioButton)this.Controls[i];
                            // A value with no matching button, such as -2 or one past the last
                            // control, checks nothing and leaves the current selection as it was.
                            if (i == value)
                            {
                                radio.Checked = true;
                                return;
                            }
                        }
                    }
                }
            }

        }


        /// <summary>
        /// CheckedﾌﾟﾛﾊﾟﾃｨがTrueになるラジオボタンのKeyを取得または設定します。
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint), DefaultValue(-1), Category("データ"), Description("CheckedﾌﾟﾛﾊﾟﾃｨがTrueになるラジオボタンのKeyを取得または設定します。")]
        public int SelectedKey
        {
            // Returns the key copied into UserData.Int1 from the checked button's item. An item
            // whose Key is -1 reads the same as no selection, and setting -1 clears the selection
            // instead of selecting that item.
            get
            {

                if (_radioButtons.Count == 0)
                    return -1;
                for (int i = 0; i <= this.Controls.Count - 1; i++)
                {
                    if (this.Controls[i] is NorlanexBaseRadioButton)
                    {

                        NorlanexBaseRadioButton radio = (NorlanexBaseRadioButton)this.Controls[i];

                        if (radio.Checked == true)
                            return radio.UserData.Int1;
                    }
                }
                return -1;
            }
            set
            {
                if (_radioButtons.Count == 0)
                    return;
                if (value == -1)
                {
                    for (int i = 0; i <= this.Controls.Count - 1; i++)
                    {
                        if (this.Controls[i] is NorlanexBaseRadioButton)
                        {
                            NorlanexBaseRadioButton radio = (NorlanexBaseRadioButton)this.Controls[i];
                            radio.Checked = false;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i <= this.Controls.Count - 1; i++)
                    {
                        if (this.Controls[i] is NorlanexBaseRadioButton)
                        {
                            NorlanexBaseRadioButton radio = (NorlanexBaseRadioButton)this.Controls[i];
                            // The first button in Controls order with a matching key is checked,
                            // so with duplicate keys the later buttons cannot be selected this
                            // way.
                            if (radio.UserData.Int1 == value)
                            {
                                radio.Checked = true;
                                return;
                            }
                        }
                    }
                }
            }

        }


        /// <summary>
        /// CheckedﾌﾟﾛﾊﾟﾃｨがTrueになるラジオボタンのValueを取得または設定します。
        /// </summary>
        [Category("データ"), RefreshProperties(RefreshProperties.Repaint), DefaultValue(""), Browsable(false), Description("CheckedﾌﾟﾛﾊﾟﾃｨがTrueになるラジオボタンのValueを取得または設定します。")]
        public string SelectedValue
        {
            // Returns the checked button's Text, which was copied from its item's Value; "" means
            // either no selection or an empty list.
            get
            {

                if (_radioButtons.Count == 0)
                    return "";
                for (int i = 0; i <= this.Controls.Count - 1; i++)
                {
                    if (this.Controls[i] is NorlanexBaseRadioButton)
                    {

                        NorlanexBaseRadioButton radio = (NorlanexBaseRadioButton)this.Controls[i];

                        if (radio.Checked == true)
                            return radio.Text;
                    }
                }
                return "";
            }
            set
            {
                if (_radioButtons.Count == 0)
                    return;
                // An empty string clears every check. Otherwise the first button whose Text equals
                // the value is checked, and no match changes nothing.
                if (value == "")
                {
                    for (int i = 0; i <= this.Controls.Count - 1; i++)
                    {
                        if (this.Controls[i] is NorlanexBaseRadioButton)
                        {
                            NorlanexBaseRadioButton radio = (NorlanexBaseRadioButton)this.Controls[i];
                            radio.Checked = false;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i <= this.Controls.Count - 1; i++)
                    {
                        if (this.Controls[i] is NorlanexBaseRadioButton)
                        {
                            NorlanexBaseRadioButton radio = (NorlanexBaseRadioButton)this.Controls[i];
                            if (radio.Text == value)
                            {
                                radio.Checked = true;
                                return;
                            }
                        }
                    }
                }
            }
        }


        private Appearance _appearance = Appearance.Normal;
        /// <summary>
        /// RadioButtonを通常通り表示するか、Windowsのプッシュボタンとして表示するかを制御します。
        /// </summary>
        [DefaultValue(Appearance.Normal), Category("表示"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("RadioButtonを通常通り表示するか、Windowsのプッシュボタンとして表示するかを制御します。")]
        public Appearance Appearance
        {
            get
            {
                return _appearance;
            }
            set
            {
                // Acts only on a real change. The new look is written onto the items in Items, not
                // directly onto the buttons; buttons created later read _appearance in the
                // ListChanged handler.
                if (_appearance != value)
                {
                    _appearance = value;
                    foreach (NorlanexRadioValue rdo in _radioButtons)
                    {
                        rdo.Appearance = _appearance;
                        // Button mode turns AutoSize off on each item, and switching back to
                        // Normal does not turn it on again.
                        if (_appearance == Appearance.Button)
                            rdo.AutoSize = false;
                    }
                    this.Refresh();
                }
            }
        }


        private ContentAlignment _textAlign = ContentAlignment.MiddleCenter;
        /// <summary>
        /// ボタン表示時のテキスト位置を決定します。
        /// </summary>
        [Description("ボタン表示時のテキスト位置を決定します。"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("表示"), DefaultValue(ContentAlignment.MiddleCenter)]
        public ContentAlignment TextAlign
        {
            get
            {
                return _textAlign;
            }
            set
            {
                // Same pattern as Appearance: on a change it is applied to every item, then the
                // panel is refreshed.
                if (_textAlign != value)
                {
                    _textAlign = value;
                    foreach (NorlanexRadioValue rdo in _radioButtons)
                    {
                        rdo.TextAlign = _textAlign;

                    }
                    this.Refresh();
                }
            }
        }


        public NorlanexRadioGroup()
        {
            // The helper objects are created before the list, so buttons added later can copy from
            // FidFocusMaps and FocusMessage.
            this._fidFocusMaps = new NorlanexFidFocusMaps();
            this._userData = new NorlanexUserData();
            this._constUserData = new NorlanexConstUserData();
            this._focusMessage = new NorlanexInputMessage();
            InitializeComponent();
            this.AutoScroll = true;

            this._radioButtons = new BindingList<NorlanexRadioValue>();
            // The handler is attached right after the list is created, so every item added from
            // then on gets a button.
            this._radioButtons.ListChanged += new ListChangedEventHandler(_radioButtons_ListChanged);

        }

        private void _radioButtons_ListChanged(object sender, ListChangedEventArgs e)
        {

            // The sender check limits this branch to list notifications before _radioButtons is
            // indexed.
            if (e.ListChangedType== ListChangedType.ItemAdded
                && sender is BindingList<NorlanexRadioValue>)
            {
                var radio = new NorlanexRadioButton();

                // MouseDown feeds the _mouseDown focus flag, and CheckedChanged feeds the Click
                // event.
                radio.MouseDown += new MouseEventHandler(radio_MouseDown);
                radio.CheckedChanged += new EventHandler(radio_CheckedChanged);

                // The button takes the data of the item at the position where it was added.
                int i = e.NewIndex; 

                // SelectedKey reads and matches this copied key.
                radio.UserData.Int1 = _radioButtons[i].Key;

                radio.ForeColor = _radioButtons[i].ForeColor;
                // The item's Value becomes the button Text, which SelectedValue returns and
                // compares.
                radio.Text = _radioButtons[i].Value;
                radio.AutoSize = _radioButtons[i].AutoSize;
                radio.TabStop = _radioButtons[i].TabStop;
                radio.Size = _radioButtons[i].Size;

                // Each direction is assigned separately, so the button keeps its own values rather
                // than sharing this group's map.
                radio.FidFocusMaps.Cr = this.FidFocusMaps.Cr;
                radio.FidFocusMaps.Down = this.FidFocusMaps.Down;
                radio.FidFocusMaps.Left = this.FidFocusMaps.Left;
                radio.FidFocusMaps.Right = this.FidFocusMaps.Right;
                radio.FidFocusMaps.Up = this.FidFocusMaps.Up;
                radio.FocusControlType = this.FocusControlType;
                radio.FocusMessage = this.FocusMessage;
                radio.Fid = this.Fid;
                radio.Appearance = this._appearance;
                // Button appearance overrides the item's AutoSize value set above.
                if (radio.Appearance == Appearance.Button)
                    radio.AutoSize = false;
                radio.TextAlign = this._textAlign;
                // The item keeps a reference to the button created for it.
                _radioButtons[i].RadioButton = radio;
                // Raised just for the Add, so OnControlAdded keeps this child instead of removing
                // it.
                _addControl = true;

                this.Controls.Add(radio);
                // Add appends at the end, so the button is then moved to the item's index.
                // Inserting at index 0 into a list of two appends the new button at 2 and moves it
                // to 0, keeping Controls in item order.
                this.Controls.SetChildIndex(radio, i);

                _addControl = false;
                this.Refresh();
            }
            else if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                _addControl = true;
                // The control at the deleted item's position is removed so the controls stay
                // matched to the items.
                this.Controls.RemoveAt(e.NewIndex);
                _addControl = false;
                this.Refresh();

            }
            else if (e.ListChangedType == ListChangedType.Reset)
            {
                // Every button is removed and none is rebuilt here, whatever the list holds
                // afterwards.
                _addControl = true;
                this.Controls.Clear();
                _addControl = false;
                this.Refresh();

            }
            else if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                // Resyncs only when the button and item counts match. Every button is rewritten
                // from the item at its position, not only the changed one, and e.NewIndex is not
                // used.
                if (this.Controls.Count== _radioButtons.Count
                    && sender is BindingList<NorlanexRadioValue>)
                {
                    for(int i=0; i<=this.Controls.Count-1; i++)
                    {
                        if (this.Controls[i] is NorlanexRadioButton)
                        {
                            NorlanexRadioButton radio = (NorlanexRadioButton)this.Controls[i];

                            radio.UserData.Int1 = _radioButtons[i].Key;

                            radio.ForeColor = _radioButtons[i].ForeColor;
                            radio.Text = _radioButtons[i].Value;
                            radio.AutoSize = _radioButtons[i].AutoSize;
                            radio.TabStop = _radioButtons[i].TabStop;
                            radio.Size = _radioButtons[i].Size;

                            radio.FidFocusMaps.Cr = this.FidFocusMaps.Cr;
                            radio.FidFocusMaps.Down = this.FidFocusMaps.Down;
                            radio.FidFocusMaps.Left = this.FidFocusMaps.Left;
                            radio.FidFocusMaps.Right = this.FidFocusMaps.Right;
                            radio.FidFocusMaps.Up = this.FidFocusMaps.Up;
                            radio.FocusControlType = this.FocusControlType;
                            radio.FocusMessage = this.FocusMessage;
                            radio.Appearance = this._appearance;
                            if (radio.Appearance == Appearance.Button)
                                radio.AutoSize = false;
                            radio.TextAlign = this._textAlign;
                            radio.Fid = this.Fid;

                            // One console line is written for each button rewritten.
                            Console.WriteLine("コレクションの値が変更されました。");
                        }
                    }

                    this.Refresh();
                }
            }
        }


        private void radio_MouseDown(object sender, MouseEventArgs e)
        {
            _mouseDown = true;
        }


        /// <summary>
        ///それまで選択されていたオプションボタンがあるならば、そのチェックを外す
        /// </summary>
        public void CheckedClear()
        {
            // Goes through SelectedKey, so it does nothing while Items is empty.
            this.SelectedKey = -1;
        }



        /// <summary>
        /// ControlCollection コレクションから子コントロールが
        /// 削除されたときに発生します。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            // Once the last child is gone, the empty panel stops being a tab stop.
            if (this.Controls.Count == 0)
                this.TabStop = false;
        }

        /// <summary>
        /// コントロールがフォーカスを受け取ったときに発生します。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Focus that followed a click on a button is left alone, and the flag is consumed
            // here.
            if (_mouseDown)
            {
                //マウスによるフォーカスの時はスルー
                _mouseDown = false;
                return;
            }
            // For keyboard entry, focus moves to the first checked button that is enabled and
            // visible; if there is none, the panel keeps focus.
            for (int i = 0; i <= this.Controls.Count - 1; i++)
            {
                if (this.Controls[i] is NorlanexBaseRadioButton)
                {
                    NorlanexBaseRadioButton radio = (NorlanexBaseRadioButton)this.Controls[i];
                    if (radio.Checked && radio.Enabled && radio.Visible)
                    {
                        radio.Focus();
                        radio.Select();
                        break;
                    }
                }
            }
            this.Refresh();
        }

        /// <summary>
        /// LostFocus時に落とす
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Clearing the flag here stops a mouse press that never led to OnGotFocus from
            // affecting the next keyboard entry.
            _mouseDown = false;
        }


        /// <summary>
        /// Runs for every button whose Checked value changes, and scans for a checked button. If
        /// one exists, Click is raised only when that button is the sender, so an event from
        /// another button returns silently. If no button is checked, Click is raised with the empty
        /// selection.
        /// </summary>
        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i <= this.Controls.Count - 1; i++)
            {
                if (this.Controls[i] is NorlanexBaseRadioButton)
                {
                    NorlanexBaseRadioButton radio = (NorlanexBaseRadioButton)this.Controls[i];
                    if (radio.Checked == true)
                    {
                        this.TabStop = true;
                        //親が選択されていたらイベントを発行
                        if (sender == radio)
                        {
                            // With keys 10, 20 and 30 and the second button checked, the args
                            // carry index 1, key 20 and that button's Text.
                            NorlanexRadioClickEventArgs rc = new NorlanexRadioClickEventArgs(this.SelectedIndex, this.SelectedKey, this.SelectedValue);
                            RadioClick(rc);
                            rc = null;
                        }
                        return;

                    }
                }
            }
            ////' どのラジオボタンもCheckedプロパティがTrueできない場合はイベントを発行
            NorlanexRadioClickEventArgs rcNone = new NorlanexRadioClickEventArgs(this.SelectedIndex, this.SelectedKey, this.SelectedValue);
            RadioClick(rcNone);
            rcNone = null;
        }

        /// <summary>
        /// Controls.Addメソッドにより、ControlCollection コレクションに子コントロールが
        /// 追加されたときに発生します。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Only children added by the ListChanged handler are kept, and keeping one makes the
            // panel a tab stop; any other child is removed at once.
            if (_addControl)
                this.TabStop = true;
            else
            {
                try
                {
                    // Any exception from this removal is discarded.
                    this.Controls.Remove(e.Control);
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// 初期化完了後必ず呼びだされます。渡されるパラメータはありません
        /// </summary>
        protected override void InitLayout()
        {
            base.InitLayout();
            // InitLayout runs after the control is added to a container, so IsInitialized becomes
            // true only from then on.
            _constUserData.IsInitialized = true;
        }

        //' カスタム イベント デリゲート設定(Click)
        /// <summary>
        /// コンポーネントがクリックされた時に発生します。
        /// </summary>
        [Description("コンポーネントがクリックされた時に発生します。"), Category("アクション")]
        public new event RadioClickEventHandler Click;

        /// <summary>
        /// Click is declared with new, so it is separate from Control.Click. Handlers attached
        /// through a Control-typed reference subscribe to the base event and never get these args.
        /// With no subscriber, nothing happens.
        /// </summary>
        protected virtual void RadioClick(NorlanexRadioClickEventArgs e)
        {
            if (Click != null)  //' イベント デリゲータが定義されていない場合のエラー処理
                Click(this, e);
        }

        /// <summary>
        /// クリア
        /// </summary>
        public void Clear()
        {
            // Only ID and Entity are reset; the items, buttons and selection stay as they are.
            _ID = 0;
            _entity = null;
        }



        // オブジェクトが破棄される時にクリーンアップ処理をするために
        // オーバーライドします。
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when disposing, then lets the base panel dispose
            // itself and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Windows フォーム デザイナで必要です。
        private System.ComponentModel.IContainer components;

        //メモ : 以下のプロシージャは Windows Form デザイナで必要です。
        //Windows フォーム デザイナを使用して変更してください。   
        //コード エディタを使用して変更しないでください。
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }

}
