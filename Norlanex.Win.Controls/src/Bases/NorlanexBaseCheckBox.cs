/*
 * Extends the standard check box with keyboard-driven focus movement, a message shown on another
 * control while this one has focus, its own painting, and conversions between the checked state
 * and integer or database values. When FocusControlType is Fid, IsInputKey and OnPreviewKeyDown
 * claim the arrow and Tab keys so that OnKeyDown receives them and passes them to
 * NorlanexControlClass.ChangeFocusFid. OnGotFocus and OnLostFocus write and clear the FocusMessage
 * text. OnPaint draws the background, the glyph or button face, and the text, using the hover flag
 * kept by the mouse enter and leave handlers. The constructor creates the helper objects that the
 * focus handlers and InitLayout dereference, so it must run before any of them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using VisualStyles = System.Windows.Forms.VisualStyles;

namespace Norlanex.Win.Controls.Bases
{
    /// <summary>
    /// フォーカス制御機能/イベント機能付きのチェックボックス
    /// </summary>
    [Designer(typeof(FidControlDesigner))]
    [ToolboxItem(false)]
    public class NorlanexBaseCheckBox : CheckBox, Interfaces.INorlanexCanFocusCtrls, Interfaces.INorlanexCheckBoxCtrls
    {
        /// <summary>
        /// True while the pointer is over the control; OnPaint uses it to choose the Hot glyph or
        /// button state instead of Normal.
        /// </summary>
        private bool _mouseFocused;
        private System.ComponentModel.IContainer components;

        #region イベントハンドラ

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // Nothing is shown unless a target control has been set on FocusMessage.
            if (this._focusMessage.MessageTargetControl != null)
            {
                // For a status strip, the message goes to the first ToolStripStatusLabel among its
                // items; other item types are skipped, later labels are left alone, and a strip
                // without a label gets nothing.
                if (this._focusMessage.MessageTargetControl is StatusStrip)
                {
                    StatusStrip mess = (StatusStrip)this._focusMessage.MessageTargetControl;
                    System.Windows.Forms.ToolStripItemCollection items = mess.Items;
                    for (int index = 0; index < items.Count; index++)
                    {
                        if (items[index] is ToolStripStatusLabel)
                        {
                            items[index].Text = this._focusMessage.InputMessage;
                            break;
                        }
                    }
                }
                else
                {
                    // Any other target control receives the message through its Text property.
                    this._focusMessage.MessageTargetControl.Text = this._focusMessage.InputMessage;
                }
            }
        }

        /// <summary>
        /// Mirrors OnGotFocus, blanking the first status label or the target's Text so the message
        /// is visible only while this control has focus.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            if (this._focusMessage.MessageTargetControl != null)
            {
                if (this._focusMessage.MessageTargetControl is StatusStrip)
                {
                    StatusStrip mess = (StatusStrip)this._focusMessage.MessageTargetControl;
                    System.Windows.Forms.ToolStripItemCollection items = mess.Items;
                    for (int index = 0; index < items.Count; index++)
                    {
                        if (items[index] is ToolStripStatusLabel)
                        {
                            items[index].Text = string.Empty;
                            break;
                        }
                    }
                }
                else
                {
                    this._focusMessage.MessageTargetControl.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// The overridden color getters may resolve to the parent's colors when no own color is
        /// set; this copies whatever they currently resolve to into the base properties before
        /// leaving.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            base.BackColor = this.BackColor;
            base.ForeColor = this.ForeColor;

            base.OnLeave(e);
        }

        /// <summary>
        /// Switches the base colors between the disabled pair and the normal pair each time Enabled
        /// changes.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);

            if (this.Enabled == false)
            {
                // DisabledBackColor returns BackColor, so in practice only the foreground differs
                // between the two branches.
                base.BackColor = this.DisabledBackColor;
                base.ForeColor = this.DisabledForeColor;
            }
            else
            {
                base.BackColor = this.BackColor;
                base.ForeColor = this.ForeColor;
            }
        }

        /// <summary>
        /// In Fid mode the four arrow keys count as input keys, so they reach OnKeyDown instead of
        /// being used by the form for navigation; any combination containing Alt falls through to
        /// the base rules.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if ((keyData & Keys.Alt) != Keys.Alt)
            {
                // Masking with KeyCode drops Shift and Control, so Shift+Down, for example, is
                // claimed as well.
                Keys a = (keyData & Keys.KeyCode);
                if (this.FocusControlType == NorlanexFocusControlType.Fid)
                {
                    switch (a)
                    {
                        case Keys.Down:
                        case Keys.Up:
                        case Keys.Left:
                        case Keys.Right:
                            {
                                return true;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Only in Fid mode: Enter, Up, Down, Left and Right are passed to ChangeFocusFid as they
        /// are, Tab is passed as Return and Shift+Tab as Up; Shift with any other key moves
        /// nothing. The base handler runs afterwards in every case, so KeyDown subscribers still
        /// see the key.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Shift == false)
            {
                if ((e.KeyCode == Keys.Return)
                || (e.KeyCode == Keys.Up)
                || (e.KeyCode == Keys.Down))
                {
                    if (this.FocusControlType == NorlanexFocusControlType.Fid)
                    {
                        NorlanexControlClass.ChangeFocusFid(this, e.KeyCode);
                    }
                }
                else if (e.KeyCode == Keys.Left)
                {
                    if (this.FocusControlType == NorlanexFocusControlType.Fid)
                    {
                        NorlanexControlClass.ChangeFocusFid(this, e.KeyCode);
                    }
                }
                else if (e.KeyCode == Keys.Right)
                {
                    if (this.FocusControlType == NorlanexFocusControlType.Fid)
                    {
                        NorlanexControlClass.ChangeFocusFid(this, e.KeyCode);
                    }
                }
                else if (e.KeyCode == Keys.Tab)
                {
                    // OnPreviewKeyDown marks Tab as an input key when TabToEnter is on in Fid
                    // mode, which is what lets Tab arrive here and act like Enter.
                    if (this.FocusControlType == NorlanexFocusControlType.Fid)
                    {
                        NorlanexControlClass.ChangeFocusFid(this, Keys.Return);
                    }
                }
            }
            else
            {
                // Shift+Tab moves focus backwards by passing Up.
                if (e.KeyCode == Keys.Tab)
                {
                    if (this.FocusControlType == NorlanexFocusControlType.Fid)
                    {
                        NorlanexControlClass.ChangeFocusFid(this, Keys.Up);
                    }
                }
            }

            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // In Fid mode Enter has already moved focus in OnKeyDown; marking the character
            // handled keeps KeyPress subscribers that check Handled from processing it again.
            if (e.KeyChar == '\r')
            {
                if (this.FocusControlType == NorlanexFocusControlType.Fid)
                {
                    e.Handled = true;
                }
            }

            base.OnKeyPress(e);
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // KeyCode excludes modifiers, so Shift+Tab passes this test too and reaches OnKeyDown.
            if (e.KeyCode == Keys.Tab)
            {
                if (this._tabToEnter)
                {
                    if (this._focusControlType == NorlanexFocusControlType.Fid)
                    {
                        e.IsInputKey = true;
                    }
                }
            }
        }

        protected override void OnMouseEnter(EventArgs eventargs)
        {
            this._mouseFocused = true;
            base.OnMouseEnter(eventargs);
            // Refresh repaints immediately so the hover state appears without waiting for the next
            // paint message.
            this.Refresh();
        }

        protected override void OnMouseLeave(EventArgs eventargs)
        {
            this._mouseFocused = false;
            base.OnMouseLeave(eventargs);
            this.Refresh();
        }
        /// <summary>
        /// Paints everything itself in three stages: background, then the check glyph or
        /// push-button face chosen by Enabled, Checked, Appearance and hover, then the text.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
        {
            Graphics grp = pevent.Graphics;
            Rectangle rect = this.ClientRectangle;

            SolidBrush backGround = new SolidBrush(this.BackColor);
            bool isTabPage = false;
            Control parent = this.Parent;

            // With a transparent BackColor, walks up the parents to the first one with a
            // non-transparent color, noting any TabPage passed on the way. Example: check box on a
            // transparent panel inside a transparent TabPage on a white form; p goes panel,
            // TabPage (isTabPage set, parent becomes it), form, and the brush becomes white. If
            // the chain ends first, the last color read is used.
            if (BackColor == Color.Transparent)
            {
                Color parentColor;

                Control p = this.Parent;
                parentColor = p.BackColor;
                while (p.BackColor == Color.Transparent)
                {
                    if (p is TabPage)
                    {
                        isTabPage = true;
                        parent = p;
                    }
                    p = p.Parent;
                    if (p == null)
                    {
                        break;
                    }
                    parentColor = p.BackColor;
                }
                backGround.Color = parentColor;
            }
            else
            {
                backGround.Color = base.BackColor;
            }

            // When the transparency came from a TabPage that uses the visual-style background, the
            // renderer copies the parent's themed background instead of filling with a flat color.
            if ((BackColor == Color.Transparent) && (isTabPage != false) && (parent is TabPage) && (((TabPage)parent).UseVisualStyleBackColor == true))
            {
                CheckBoxRenderer.DrawParentBackground(grp, new Rectangle(0, 0, this.Width, this.Height), this);
            }
            else
            {
                pevent.Graphics.FillRectangle(backGround, rect);
            }

            backGround.Dispose();

            // Glyph origin is at x 0 and vertically offset from the middle; with Height 20, y is
            // 20 / 2 - 7 = 3.
            Point point = new Point(0, (this.Height / 2) - 7);
            // The renderer receives empty text, so this rectangle carries no text; with a 12-pixel
            // font and Height 20 it is x 16, y 2, 14 high and Width - 18 wide. The visible text is
            // drawn separately by TextRenderer.
            Rectangle flagRet = new Rectangle(16, (this.Height / 2) - (int)(this.Font.GetHeight() / 2) - 2, this.Width - 18, (int)this.Font.GetHeight() + 2);
            int border = 0;

            // In Normal appearance the text rectangle is pushed 13 pixels right to clear the
            // glyph; Button appearance uses the whole width. With Width 100, Normal gives a text
            // rectangle at x 16 and 81 wide.
            if (this.Appearance == System.Windows.Forms.Appearance.Normal)
            {
                border = 13;
            }


            // Flags for the glyph renderer only; the text flags are built separately below.
            TextFormatFlags flag = TextFormatFlags.TextBoxControl;

            flag = flag & ~TextFormatFlags.PathEllipsis;

            #region テキスト Text, Font, Alignment の描画

            // Default means top and left, so removing VerticalCenter or HorizontalCenter in the
            // Top and Left cases keeps those edges; only Bottom, VerticalCenter, HorizontalCenter
            // and Right add anything.
            TextFormatFlags flags = TextFormatFlags.Default;


            // Without mnemonics an ampersand is drawn literally instead of underlining the next
            // character.
            if (!this.UseMnemonic)
            {
                flags = flags | TextFormatFlags.NoPrefix;
            }

            switch (this.TextAlign)
            {
                case ContentAlignment.BottomCenter:
                    flags = flags | TextFormatFlags.Bottom;
                    flags = flags | TextFormatFlags.HorizontalCenter;
                    break;

                case ContentAlignment.BottomLeft:
                    flags = flags | TextFormatFlags.Bottom;
                    flags = flags & ~TextFormatFlags.HorizontalCenter;
                    break;

                case ContentAlignment.BottomRight:
                    flags = flags | TextFormatFlags.Bottom;
                    flags = flags | TextFormatFlags.Right;
                    break;

                case ContentAlignment.MiddleCenter:
                    flags = flags | TextFormatFlags.VerticalCenter;
                    flags = flags | TextFormatFlags.HorizontalCenter;
                    break;

                case ContentAlignment.MiddleLeft:
                    flags = flags | TextFormatFlags.VerticalCenter;
                    flags = flags & ~TextFormatFlags.HorizontalCenter;
                    break;

                case ContentAlignment.MiddleRight:
                    flags = flags | TextFormatFlags.VerticalCenter;
                    flags = flags | TextFormatFlags.Right;
                    break;

                case ContentAlignment.TopCenter:
                    flags = flags & ~TextFormatFlags.VerticalCenter;
                    flags = flags | TextFormatFlags.HorizontalCenter;
                    break;

                case ContentAlignment.TopLeft:
                    flags = flags & ~TextFormatFlags.VerticalCenter;
                    flags = flags & ~TextFormatFlags.HorizontalCenter;
                    break;

                case ContentAlignment.TopRight:
                    flags = flags & ~TextFormatFlags.VerticalCenter;
                    flags = flags | TextFormatFlags.Right;
                    break;
            }

            #endregion テキスト Text, Font, Alignment の描画

            // Text color comes from base.ForeColor, which the ForeColor setter, OnEnabledChanged
            // and OnLeave keep in step.
            SolidBrush fontS = new SolidBrush(base.ForeColor);

            // Enabled: Normal appearance picks Checked or Unchecked crossed with Hot or Normal;
            // Button appearance draws a Pressed face when checked and otherwise Hot or Normal by
            // hover.
            if (this.Enabled == true)
            {
                if (this.Checked == true)
                {
                    if (this.Appearance == System.Windows.Forms.Appearance.Normal)
                    {
                        if (this._mouseFocused == true)
                        {
                            CheckBoxRenderer.DrawCheckBox(grp, point, flagRet, "", this.Font, flag, this.Focused, VisualStyles.CheckBoxState.CheckedHot);
                        }
                        else
                        {
                            CheckBoxRenderer.DrawCheckBox(grp, point, flagRet, "", this.Font, flag, this.Focused, VisualStyles.CheckBoxState.CheckedNormal);
                        }
                    }
                    else
                    {
                        ButtonRenderer.DrawButton(grp, new Rectangle(0, 0, this.Width, this.Height), this.Focused, VisualStyles.PushButtonState.Pressed);
                    }
                }
                else
                {
                    if (this.Appearance == System.Windows.Forms.Appearance.Normal)
                    {
                        if (this._mouseFocused == true)
                        {
                            CheckBoxRenderer.DrawCheckBox(grp, point, flagRet, "", this.Font, flag, this.Focused, VisualStyles.CheckBoxState.UncheckedHot);
                        }
                        else
                        {
                            CheckBoxRenderer.DrawCheckBox(grp, point, flagRet, "", this.Font, flag, this.Focused, VisualStyles.CheckBoxState.UncheckedNormal);
                        }
                    }
                    else
                    {
                        if (this._mouseFocused == true)
                        {
                            ButtonRenderer.DrawButton(grp, new Rectangle(0, 0, this.Width, this.Height), this.Focused, VisualStyles.PushButtonState.Hot);
                        }
                        else
                        {
                            ButtonRenderer.DrawButton(grp, new Rectangle(0, 0, this.Width, this.Height), this.Focused, VisualStyles.PushButtonState.Normal);
                        }
                    }
                }
                TextRenderer.DrawText(grp, this.Text, this.Font, new Rectangle(3 + border, 1, this.Width - 6 - border, this.Height - 4), fontS.Color, flags);
            }
            else
            {
                // Disabled drawing ignores hover and focus and gives the glyph renderer an empty
                // text rectangle.
                if (this.Checked == true)
                {
                    if (this.Appearance == System.Windows.Forms.Appearance.Normal)
                    {
                        CheckBoxRenderer.DrawCheckBox(grp, point, new Rectangle(0, 0, 0, 0), "", this.Font, flag, false, VisualStyles.CheckBoxState.CheckedDisabled);
                    }
                    else
                    {
                        ButtonRenderer.DrawButton(grp, new Rectangle(0, 0, this.Width, this.Height), VisualStyles.PushButtonState.Pressed);
                    }
                }
                else
                {
                    if (this.Appearance == System.Windows.Forms.Appearance.Normal)
                    {
                        CheckBoxRenderer.DrawCheckBox(grp, point, new Rectangle(0, 0, 0, 0), "", this.Font, flag, false, VisualStyles.CheckBoxState.UncheckedDisabled);
                    }
                    else
                    {
                        ButtonRenderer.DrawButton(grp, new Rectangle(0, 0, this.Width, this.Height), VisualStyles.PushButtonState.Disabled);
                    }
                }
                // Disabled text switches to DisabledForeColor, which falls back to the parent's
                // ForeColor when set to Color.Empty.
                fontS.Color = this.DisabledForeColor;
                TextRenderer.DrawText(grp, this.Text, this.Font, new Rectangle( 3 + border, 1, this.Width - 6 - border, this.Height - 4), fontS.Color, flags);
            }

            // Both brushes are created per paint and disposed at the end of it.
            fontS.Dispose();
        }

        /// <summary>
        /// Marks ConstUserData as initialized once the control has been laid out in its container;
        /// the constructor must already have created it.
        /// </summary>
        protected override void InitLayout()
        {
            base.InitLayout();
            this._constUserData.IsInitialized = true;
        }
        #endregion

        #region プロパティ

        private int _fid = 0;
        /// <summary>
        ///フィールドNo.
        /// </summary>
        [Category("フォーカス制御"),
        Description("フィールド識別ID"),
        DefaultValue(0)]
        public int Fid { get { return this._fid; } set { this._fid = value; } }

        /// <summary>
        /// Only the Fid value turns on the key handling in this class; any other value leaves keys
        /// to the base check box.
        /// </summary>
        private NorlanexFocusControlType _focusControlType = NorlanexFocusControlType.Fid;
        /// <summary>
        /// フォーカス制御方法
        /// </summary>
        [Category("フォーカス制御"),
        Description("フォーカス制御方法"),
        DefaultValue(NorlanexFocusControlType.Fid)]
        public NorlanexFocusControlType FocusControlType { get { return this._focusControlType; } set { this._focusControlType = value; } }

        private NorlanexFidFocusMaps _fidFocusMaps;
        /// <summary>
        /// Fid制御を使用する場合のフォーカス制御
        /// </summary>
        [Category("フォーカス制御"),
        Description("Fidを利用する場合の移動先設定"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        public NorlanexFidFocusMaps FidFocusMaps { get { return this._fidFocusMaps; } set { this._fidFocusMaps = value; } }

        /// <summary>
        /// Read only by OnPreviewKeyDown, which claims Tab when this and Fid mode are both on.
        /// </summary>
        private bool _tabToEnter = true;
        /// <summary>
        /// TabキーをEnterキーと同一動作させるかどうか
        /// </summary>
        [Category("フォーカス制御"),
        Description("タブキーをエンターキーと同じ扱いにする"),
        DefaultValue(true)]
        public bool TabToEnter { get { return _tabToEnter; } set { _tabToEnter = value; } }

        private NorlanexUserData _userData;
        /// <summary>
        /// ユーザが自由に利用できる領域
        /// </summary>
        [Category("データ"),
        Description("ユーザが自由に利用できる領域"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        public NorlanexUserData UserData { get { return _userData; } set { _userData = value; } }

        private bool _stateSerializable = false;
        /// <summary>
        /// コントロールの状態を保存するか
        /// </summary>
        [Category("表示"),
        Description("コントロールの状態を保存"),
        DefaultValue(false)]
        public bool StateSerializable { get { return _stateSerializable; } set { _stateSerializable = value; } }

        /// <summary>
        /// Shared sentinel compared with the disabled foreground field to detect an unset color.
        /// </summary>
        private static Color _emptyColor = Color.Empty;
        private Color _disabledForeColor = SystemColors.WindowText;
        /// <summary>
        /// コンポーネントの使用不可時の前景色を取得/設定
        /// </summary>
        [Category("表示"),
        Description("コンポーネントの使用不可時の前景色を設定"),
        DefaultValue(typeof(Color), "WindowText")]
        public Color DisabledForeColor
        {
            get
            {
                // Color.Empty means follow the parent's ForeColor; without a parent the empty
                // color itself is returned.
                if ((this._disabledForeColor == _emptyColor) && (this.Parent != null))
                {
                    return this.Parent.ForeColor;
                }
                return this._disabledForeColor;
            }
            set { this._disabledForeColor = value; }
        }

        /// <summary>
        /// コンポーネントの使用不可時の背景色を取得/設定
        /// </summary>
        [Category("表示"),
        Description("コンポーネントの使用不可時の背景色を設定"),
        Browsable(false),
        EditorBrowsable(EditorBrowsableState.Always)]
        public Color DisabledBackColor
        {
            get
            {
                // Tied to BackColor, so the disabled background always equals the normal one.
                return this.BackColor;
            }
            set { }
        }

        private Color _focusedForeColor = SystemColors.WindowText;
        /// <summary>
        /// フォーカスがある時の前景色を取得/設定
        /// </summary>
        [Category("表示"),
        Description("フォーカス取得時の前景色を設定"),
        DefaultValue(typeof(Color), "WindowText"),
        Browsable(false),
        EditorBrowsable(EditorBrowsableState.Always)]
        public Color FocusedForeColor { get { return this._focusedForeColor; } set { this._focusedForeColor = value; } }

        private Color _focusedBackColor = SystemColors.Control;
        /// <summary>
        /// フォーカスがある時の背景色を取得/設定
        /// </summary>
        [Category("表示"),
        Description("フォーカス取得時の背景色を設定"),
        DefaultValue(typeof(Color), "Control"),
        Browsable(false),
        EditorBrowsable(EditorBrowsableState.Always)]
        public Color FocusedBackColor { get { return this._focusedBackColor; } set { this._focusedBackColor = value; } }

        /// <summary>
        /// 未入力か確認する
        /// </summary>
        [Browsable(false)]
        public bool IsNull
        {
            get
            {
                // True only when Text is the empty string; the Checked state plays no part.
                if (this.Text == string.Empty)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// フォーカス時のメッセージ
        /// </summary>
        [Category("フォーカス制御"),
        Description("フォーカスメッセージ"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NorlanexInputMessage FocusMessage { get { return this._focusMessage; } set { this._focusMessage = value; } }
        private NorlanexInputMessage _focusMessage;

        private int _ID;
        /// <summary>
        /// ユーザIDを取得/設定する
        /// </summary>
        [DefaultValue(0),
        Browsable(false)]
        public int ID { get { return _ID; } set { _ID = value; } }

        private object _entity;
        /// <summary>
        /// ユーザエンティティを取得/設定する
        /// </summary>
        [DefaultValue(null),
        Browsable(false)]
        public object Entity { get { return this._entity; } set { this._entity = value; } }

        private NorlanexConstUserData _constUserData;
        /// <summary>
        /// ユーザ定数情報クラスを取得
        /// </summary>
        [Category("データ"),
        Description("ユーザが自由に利用できる領域"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
        public NorlanexConstUserData ConstUserData { get { return this._constUserData; } set { this._constUserData = value; } }

        /// <summary>
        /// Value returned while unchecked; setting Value does not compare against it.
        /// </summary>
        private int _unCheckedValue = 0;
        /// <summary>
        /// Checked==FALSEにする値を取得/設定
        /// </summary>
        [Browsable(true),
        Category("データ"),
        Description("CheckedプロパティをFALSEにする数値を設定/取得"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        DefaultValue(0)]
        public int UncheckedValue { get { return this._unCheckedValue; } set { this._unCheckedValue = value; } }

        /// <summary>
        /// The one Value that checks the box when assigned, and the value read back while checked.
        /// </summary>
        private int _checkedValue = 1;
        /// <summary>
        /// Checked==TRUEにする値を取得/設定
        /// </summary>
        [Browsable(true),
        Category("データ"),
        Description("CheckedプロパティをTRUEにする数値を設定/取得"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        DefaultValue(1)]
        public int CheckedValue { get { return this._checkedValue; } set { this._checkedValue = value; } }

        /// <summary>
        /// チェック時はCheckedValue、非チェック時はUncheckedValue
        /// </summary>
        [Category("データ"),
        Description("Checkedプロパティを数値に置き換えて設定/取得"),
        DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Visible),
        Browsable(true),
        DefaultValue(0)]
        public int Value
        {
            // Example with defaults 1 and 0: checked reads 1, unchecked reads 0.
            get
            {
                if (this.Checked)
                {
                    return this._checkedValue;
                }
                else
                {
                    return this._unCheckedValue;
                }
            }
            // Any number other than CheckedValue unchecks the box, so with defaults, setting 5
            // gives Checked false and reading Value then returns 0. If both values are equal,
            // assigning that value always checks.
            set
            {
                if (value == this._checkedValue)
                {
                    this.Checked = true;
                }
                else
                {
                    this.Checked = false;
                }
            }
        }

        private Color _foreColor = Color.Empty;
        /// <summary>
        /// With no own color set, follows the parent's ForeColor each time it is read, and falls
        /// back to base.ForeColor without a parent; setting Color.Empty returns to following the
        /// parent.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                if (this._foreColor == Color.Empty)
                {
                    if ((this.Parent != null) && (this.Parent != this))
                    {
                        return this.Parent.ForeColor;
                    }
                    return base.ForeColor;
                }
                return this._foreColor;
            }
            set
            {
                base.ForeColor = value;
                this._foreColor = value;
                // Refresh repaints immediately because OnPaint draws text from base.ForeColor,
                // updated just above.
                this.Refresh();
            }
        }

        private Color _backColor = Color.Empty;
        /// <summary>
        /// Same resolution rule as ForeColor: own color if set, otherwise the parent's, otherwise
        /// the base value.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                if (this._backColor == Color.Empty)
                {
                    if ((this.Parent != null) && (this.Parent != this))
                    {
                        return this.Parent.BackColor;
                    }
                    return base.BackColor;
                }
                return this._backColor;
            }
            set
            {
                base.BackColor = value;
                this._backColor = value;
            }
        }


        /// <summary>
        /// DB用のビット値を取得/設定する
        /// </summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Always)]
        public object AsDBBit
        {
            // Reads as a boxed int 1 or 0 from Checked, independent of CheckedValue and
            // UncheckedValue.
            get
            {
                if (this.Checked)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                this.AsDBvalue = value;
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        EditorBrowsable(EditorBrowsableState.Always)]
        private object AsDBvalue
        {
            set
            {
                // DBNull and null both clear the box.
                if (value == System.DBNull.Value || value == null)
                {
                    this.Checked = false;
                    return;
                }

                // Convert.ToBoolean turns a non-zero number into true and accepts the strings
                // "True" and "False"; input it rejects, such as the string "1", throws and leaves
                // the box unchecked. Examples: 2 checks, 0 unchecks, "yes" unchecks.
                try
                {
                    this.Checked = Convert.ToBoolean(value);
                }
                catch (Exception)
                {
                    this.Checked = false;
                }
            }
        }
        #endregion

        #region Public Constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NorlanexBaseCheckBox()
            : base()
        {
            // These four objects are dereferenced by the focus handlers, OnPaint's message code
            // path and InitLayout, so they are created before the control can gain focus or be
            // laid out.
            this._fidFocusMaps = new NorlanexFidFocusMaps();
            this._userData = new NorlanexUserData();
            this._constUserData = new NorlanexConstUserData();
            this._focusMessage = new NorlanexInputMessage();
        }
        #endregion
        #region Method
        /// <summary>
        /// ユーザIDとユーザエンティティをクリアする
        /// </summary>
        public void Clear()
        {
            // Resets only ID and Entity; Checked, UserData, ConstUserData and FocusMessage are
            // left as they are.
            this._ID = 0;
            this._entity = null;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when set and when called from Dispose rather than a
            // finalizer; the base class releases the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
