/*
 * Extends the standard radio button with keyboard focus navigation driven by FocusControlType, a
 * status message shown while the control has focus, colours inherited from the parent until set, a
 * checked-state conversion to and from database values, and painting done entirely by the control
 * itself. When FocusControlType is Fid, IsInputKey and OnPreviewKeyDown turn Up, Down and Tab into
 * input keys, and OnKeyDown then passes them to NorlanexControlClass.ChangeFocusFid. The
 * _foreColor and _backColor fields hold Color.Empty until a colour is set, and the getters then
 * fall back to the parent. OnLeave and OnEnabledChanged copy the stored or disabled colours into
 * the base properties. OnMouseEnter and OnMouseLeave set _mouseFocused, which OnPaint reads to
 * choose the hot drawing state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Norlanex.Win.Controls.Interfaces;
using System.Drawing.Design;

namespace Norlanex.Win.Controls.Bases
{
	/// <summary>
	/// NorlanexRadioButtonを継承した基礎クラスです。
	/// </summary>
	/// <remarks></remarks>
	[Designer(typeof(FidControlDesigner)), ToolboxItem(false)]
	public class NorlanexBaseRadioButton : RadioButton, INorlanexCanFocusCtrls
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The key handlers IsInputKey, OnKeyDown, OnKeyPress and OnPreviewKeyDown change behaviour
		/// only while this equals Fid; any other value leaves key handling to the base RadioButton.
		/// </summary>
		private NorlanexFocusControlType _focusControlType = NorlanexFocusControlType.Fid;

		/// <summary>
		/// フォーカス取得時のタイミングを取得・設定します
        /// NorlanexRichTextBoxには無視されます
		/// </summary>
		[DefaultValue(NorlanexFocusControlType.Fid), Description("フォーカス制御方法")]
        [Category("フォーカス制御")]
        public NorlanexFocusControlType FocusControlType
		{
			get { return _focusControlType; }
			set { _focusControlType = value; }
		}

		/// <summary>
		/// This class only stores the value and never reads it.
		/// </summary>
		private int _fid;

		/// <summary>
		/// コントロールのフィールド識別IDを取得・設定します
		/// </summary>
		[DefaultValue(0), Description("フィールド識別ID")]
        [Category("フォーカス制御")]
        public int Fid
		{
			get { return _fid; }
			set { _fid = value; }
		}

		/// <summary>
		/// Content serialization makes the designer write out the members of the instance created
		/// in the constructor, rather than assigning a new object.
		/// </summary>
		private NorlanexFidFocusMaps _fidFocusMaps;

		/// <summary>
		/// Fidを利用してフォーカス制御を行う場合のコントロールの移動先設定を取得・設定します。
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("Fidを利用する場合の移動先設定")]
        [Category("フォーカス制御")]
        public NorlanexFidFocusMaps FidFocusMaps
		{
			get { return _fidFocusMaps; }
			set { _fidFocusMaps = value; }
		}

		/// <remarks>FidをTabで利用する</remarks>
        private bool _tabToEnter = true;

		/// <summary>
		/// Fid制御の場合に、Tabキーをエンタションと同じ扱いにするか。
		/// </summary>
		[DefaultValue(true), Description("タブキーをエンターキーと同じ扱いにする"), Category("フォーカス制御")]
		public bool TabToEnter
		{
			get { return _tabToEnter; }
			set { _tabToEnter = value; }
		}

		private NorlanexUserData _userData;

		/// <summary>
		/// ユーザデータを取得・設定します
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("ユーザが自由に利用できる領域")]
        [Category("データ")]
        public NorlanexUserData UserData
		{
			get { return _userData; }
			set { _userData = value; }
		}

		private bool _stateSerializable;

		/// <summary>
		/// コントロールの表示状態を記憶するか
		/// </summary>
        [DefaultValue(false), Description("コントロールの状態を保存"), Category("表示")]
        public bool StateSerializable
		{
			get { return _stateSerializable; }
			set { _stateSerializable = value; }
		}

        /// <summary>
        /// Used to draw the text while the control is disabled, and copied into base.ForeColor by
        /// OnEnabledChanged.
        /// </summary>
        private Color _disabledForeColor = SystemColors.WindowText;

		/// <summary>
		/// 使用不可の場合の前景色を取得または設定します
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Color), @"WindowText"), Description("コンポーネントの使用不可時の前景色を設定"), Category("表示")]
		public Color DisabledForeColor
		{
			get
			{
				// The parent's ForeColor is used only when this has been set to Color.Empty; with
				// no parent the empty colour itself is returned.
				if ((_disabledForeColor == _emptyColor) && (this.Parent != null))
				{
					return this.Parent.ForeColor;
				}
				return _disabledForeColor;
			}
			set
			{
				_disabledForeColor = value;
			}
		}

		/// <summary>
		/// 使用不可の場合の背景色を取得または設定します(非動作プロパティ)
		/// </summary>
		[Browsable(false)]
		[Description("コンポーネントの使用不可時の背景色を設定")]
        [Category("表示")]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public Color DisabledBackColor
		{
			// Mirrors the current effective BackColor and ignores assignments, so the disabled
			// branch of OnEnabledChanged leaves the background as it already is.
			get { return this.BackColor; }
			set { }
		}

		/// <summary>
		/// This and _focusedBackColor are only stored; nothing in this class reads them.
		/// </summary>
		private Color _focusedForeColor = SystemColors.WindowText;

		/// <summary>
		/// フォーカスを受けているときの前景色を取得・設定します。(非動作プロパティ)
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Color), @"WindowText"), Description("フォーカス取得時の前景色を設定(非動作プロパティ)"), Category("表示"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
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

		private Color _focusedBackColor = SystemColors.Control;

		/// <summary>
		/// フォーカスを受けているときの背景色を取得・設定します。(非動作プロパティ)
		/// </summary>
		[DefaultValue(typeof(System.Drawing.Color), @"Control"), Description("フォーカス取得時の背景色を設定(非動作プロパティ)"), Category("表示"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public Color FocusedBackColor
		{
			get
			{
				return _focusedBackColor;
			}
			set
			{
				_focusedBackColor = value;
			}
		}

		/// <summary>
		/// Color.Empty here means the colour has not been set. _emptyColor is static, so it is
		/// initialised before this instance field even though it is declared after it.
		/// </summary>
		private Color _foreColor = _emptyColor;
		private static Color _emptyColor = Color.Empty;

		/// <summary>
		/// コントロールの前景色を取得または設定します。
		/// </summary>
		public override Color ForeColor
		{
			get
			{
				if (_foreColor == _emptyColor)
				{
					if (this.Parent != null)
					{
						return this.Parent.ForeColor;
					}
					else
					{
						return base.ForeColor;
					}
				}
				else
				{
					return _foreColor;
				}
			}
			set
			{
				// Writes the base property as well so the built-in value stays in step, then
				// repaints at once because OnPaint draws with this.ForeColor.
				base.ForeColor = value;
				_foreColor = value;
				this.Refresh();
			}
		}

		private Color _backColor = _emptyColor;

		/// <summary>
		/// コントロールの背景色を取得または設定します。
		/// </summary>
		public override Color BackColor
		{
			get
			{
				// Same fallback as ForeColor. For example, an unset control on a panel whose
				// BackColor is Transparent returns Transparent, and OnPaint then resolves that by
				// walking up the parents.
				if (_backColor == _emptyColor)
				{
					if (this.Parent != null)
					{
						return this.Parent.BackColor;
					}
					else
					{
						return base.BackColor;
					}
				}
				else
				{
					return _backColor;
				}
			}
			set
			{

				// Unlike ForeColor, this setter does not call Refresh.
				base.BackColor = value;
				_backColor = value;
			}
		}

		/// <summary>
		/// テキストがブランク状態化を取得します
		/// </summary>		
		[Browsable(false)]
		public bool IsNull
		{
			get
			{
				// Only an exactly empty Text counts as blank; a text of spaces returns false.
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

		private NorlanexInputMessage _focusMessage;

		/// <summary>
		/// フォーカスを取得したときに対象のコントロールへ表示するメッセージを取得します
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("フォーカスメッセージ")]
        [Category("フォーカス制御")]
        public NorlanexInputMessage FocusMessage
		{
			get { return _focusMessage; }
			set { _focusMessage = value; }
		}

		/// <summary>
		/// This field and _entity are free slots for callers; Clear resets both.
		/// </summary>
		private int _ID;

		/// <summary>
		/// コントロールが保持する自由なID
		/// </summary>
		[DefaultValue(0), Browsable(false)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		private object _entity;

		/// <summary>
		/// コントロールが保持する自由なオブジェクトへのリファレンス
		/// </summary>
		[DefaultValue(null), Browsable(false)]
		public object Entity
		{
			get { return _entity; }
			set { _entity = value; }
		}

		/// <summary>
		/// InitLayout sets IsInitialized on this object.
		/// </summary>
		private NorlanexConstUserData _constUserData;

		/// <summary>
		/// コントロールが保持する定数データ
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Description("ユーザが自由に利用できる領域")]
        [Category("データ")]
        public NorlanexConstUserData ConstUserData
		{
			get { return _constUserData; }
			set { _constUserData = value; }
		}

	    /// <summary>
	    /// DB用にamyプロパティの名称を変換したプロパティ
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Always),
	    Browsable(false),
	    DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
	    ]
	    public object AsDBBit
	    {
	        get
	        {
	            // Reads as a boxed int, 1 when checked and 0 otherwise. Assignments go through
	            // AsDBvalue.
	            if (this.Checked)return 1;
	            return 0;
	        }

	        set { AsDBvalue = value; }
	    }

	   /// <summary>
	   /// DBへのコンバートメソッド
	   /// </summary>
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
	    Browsable(false),
	    EditorBrowsable(EditorBrowsableState.Always)
	    ]
	    private object AsDBvalue
	    {
	        set
	        {
	            // Null and DBNull both uncheck the control. Other values go through
	            // Convert.ToBoolean: the int 1 gives true, 0 gives false, the string "True" gives
	            // true, and a value it cannot convert, such as the string "yes", throws and is
	            // caught, leaving the control unchecked.
	            if (value == DBNull.Value || value == null) this.Checked =false;
	            else
	            {
	                try
	                {
	                    this.Checked = Convert.ToBoolean(value);
	                }
	                catch(Exception)
	                {
	                    this.Checked = false;
	                }
	            }
	        }
	    }




		/// <summary>
		/// コンストラクタ
		/// </summary>
		public NorlanexBaseRadioButton()
			: base()
		{
			// Creates the four helper objects up front, so OnGotFocus and InitLayout find them
			// already in place on a new control.
			_fidFocusMaps = new NorlanexFidFocusMaps();
			_userData = new NorlanexUserData();
			_constUserData = new NorlanexConstUserData();
			_focusMessage = new NorlanexInputMessage();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);

			//フォーカスがあったらフォーカスメッセージを表示するよ
			if (_focusMessage.MessageTargetControl != null)
			{
				// For a StatusStrip target, the message goes into the first ToolStripStatusLabel
				// and the loop stops there; a strip with no such label is left unchanged. Any
				// other control gets the message as its Text.
				if (_focusMessage.MessageTargetControl is StatusStrip)
				{
					StatusStrip tss = (StatusStrip)_focusMessage.MessageTargetControl;
					foreach (ToolStripItem tsi in tss.Items)
					{
						if (tsi is ToolStripStatusLabel)
						{
							tsi.Text = _focusMessage.InputMessage;

							return;
						}
					}
				}
				else
				{
					_focusMessage.MessageTargetControl.Text = _focusMessage.InputMessage;
				}
			}
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);

			// Mirrors OnGotFocus and clears the same label or Text that the message was written
			// to.
			if (_focusMessage.MessageTargetControl != null)
			{
				if (_focusMessage.MessageTargetControl is StatusStrip)
				{
					StatusStrip tss = (StatusStrip)_focusMessage.MessageTargetControl;
					foreach (ToolStripItem tsi in tss.Items)
					{
						if (tsi is ToolStripStatusLabel)
						{
							tsi.Text = System.String.Empty;

							return;
						}
					}
				}
				else
				{
					_focusMessage.MessageTargetControl.Text = System.String.Empty;
				}
			}

		}

		protected override void OnLeave(EventArgs e)
		{
			// Writes the raw stored colours, not the inherited values the getters return, so an
			// unset colour reaches the base as Color.Empty. This happens before base.OnLeave, so
			// Leave handlers already see the restored colours.
			base.BackColor = _backColor;
			base.ForeColor = _foreColor;
			base.OnLeave(e);

		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);

			// When enabled, the stored colours are restored; when disabled, the background stays
			// as it is and the text takes DisabledForeColor.
			if (this.Enabled)
			{
				base.BackColor = _backColor;
				base.ForeColor = _foreColor;
			}
			else
			{
				base.BackColor = this.DisabledBackColor;
				base.ForeColor = this.DisabledForeColor;
			}

		}

		/// <summary>
		/// キー入力がポスト処理を必要とするか
		/// </summary>
		/// <param name="keyData"></param>
		/// <returns>上下キーの場合はtrue</returns>
		protected override bool IsInputKey(Keys keyData)
		{
			// Key combinations that include Alt go straight to the base. In Fid mode, Up and Down
			// are reported as input keys, so they reach OnKeyDown instead of the default arrow-key
			// handling of a radio group.
			if ((keyData & Keys.Alt) != Keys.Alt)
			{
				Keys keyCode = keyData & Keys.KeyCode;

				if (FocusControlType == NorlanexFocusControlType.Fid)
				{
					if ((keyCode == Keys.Up) || (keyCode == Keys.Down))
					{
						return true;
					}
				}
			}

			return base.IsInputKey(keyData);
		}

		/// <summary>
		/// キーが押された場合
		/// シフトが押されていないとき、エンターキー、上下キー、タブキーでFidによるフォーカス移動を行う
		/// シフトが押されているときは、タブキーで前のコントロールへ移動する
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Without Shift, Return, Up and Down are passed on unchanged, and Tab is passed as
			// Return when TabToEnter is set. With Shift, Tab is passed as Up to move backwards;
			// other Shift keys only reach the base. base.OnKeyDown is always called afterwards, so
			// KeyDown subscribers run after the focus move.
			if (e.Shift == false)
			{
				if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down))
				{
					if (this.FocusControlType == NorlanexFocusControlType.Fid)
					{
						NorlanexControlClass.ChangeFocusFid(this, e.KeyCode);
					}
				}
				else if (e.KeyCode == Keys.Tab)
				{
					if ((this.FocusControlType == NorlanexFocusControlType.Fid) && (_tabToEnter == true))
					{
						NorlanexControlClass.ChangeFocusFid(this, Keys.Return);
					}
				}
			}
			else if (e.KeyCode == Keys.Tab)
			{
				if ((this.FocusControlType == NorlanexFocusControlType.Fid) && (_tabToEnter == true))
				{
					NorlanexControlClass.ChangeFocusFid(this, Keys.Up);
				}
			}

			base.OnKeyDown(e);
		}

		/// <summary>
		/// エンターキーが押された場合、e.Hundled=trueイベントは開放されない
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// In Fid mode, Return is marked handled before the KeyPress event is raised.
			if ((e.KeyChar == '\r') && (this.FocusControlType == NorlanexFocusControlType.Fid))
			{
				e.Handled = true;
			}

			base.OnKeyPress(e);
		}

		/// <summary>
		/// キーが押されたとき
		/// FocusControlTypeがtabkeyモードのときに処理される//OnKeyDownでのイベント
		/// SHIFTキーの処理はOnKeyDownのイベントで処理される
		/// </summary>
        /// <param name="e"></param>
		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			// Marking Tab as an input key stops normal tab-order focus movement, so OnKeyDown
			// receives it. KeyCode is Tab with or without Shift, so Shift+Tab is covered as well.
			if ((e.KeyCode == Keys.Tab) && (this.TabToEnter == true) && (this.FocusControlType == NorlanexFocusControlType.Fid))
			{
				e.IsInputKey = true;
			}
		}

		/// <summary>
		/// Set on mouse enter and cleared on mouse leave, with a Refresh each time, so OnPaint can
		/// switch between the hot and normal glyph or button states.
		/// </summary>
		bool _mouseFocused = false;

		protected override void OnMouseEnter(EventArgs eventargs)
		{
			_mouseFocused = true;

			base.OnMouseEnter(eventargs);

			this.Refresh();
		}

		protected override void OnMouseLeave(EventArgs eventargs)
		{
			_mouseFocused = false;

			base.OnMouseLeave(eventargs);
			this.Refresh();
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			// Draws the background, glyph and text itself, and does not call base.OnPaint.
			Graphics graphics = pevent.Graphics;
			Rectangle clientRectangle = this.ClientRectangle;

			SolidBrush backgroundBrush = new SolidBrush(this.BackColor);

			bool fi = false;
			Control tc = this.Parent;
			
			Color parentColor;
			Control tmpParent;

			// For a transparent control, walks up the parents until one has a non-transparent
			// BackColor or the chain ends, and fills with that colour. It also records whether a
			// transparent TabPage was passed. For example, Transparent on a Transparent TabPage
			// inside a TabControl gives fi true, tc set to that TabPage, and the TabControl's
			// BackColor as the fill.
			if (this.BackColor == Color.Transparent)
			{
				tmpParent = this.Parent;
				parentColor = tmpParent.BackColor;

				while (tmpParent.BackColor == Color.Transparent)
				{
					if (tmpParent is TabPage)
					{
						fi = true;
						tc = tmpParent;
					}
					tmpParent = tmpParent.Parent;

					if (tmpParent == null) break;

					parentColor = tmpParent.BackColor;
				}

				backgroundBrush.Color = parentColor;
			}
			else
			{
				backgroundBrush.Color = base.BackColor;
			}

			// Only in that transparent-TabPage case with UseVisualStyleBackColor set is the
			// parent's themed background drawn through; otherwise the area is filled with the
			// solid colour.
			if ((BackColor == Color.Transparent) && (fi != false) && (tc is TabPage) && ((tc as TabPage).UseVisualStyleBackColor == true))
			{
				RadioButtonRenderer.DrawParentBackground(graphics,new Rectangle(0, 0, this.Width, this.Height), this);
			}
			else
			{
				pevent.Graphics.FillRectangle(backgroundBrush, clientRectangle);
			}
			backgroundBrush.Dispose();

			// Centres the glyph vertically; for Height 24 it is drawn at y 5. The rectangle starts
			// at x 16; with a 12 px font it has y 24/2-6-2 = 4 and height 14. The renderer gets
			// empty text, and the visible text is drawn separately by TextRenderer.
			Point point = new Point(0, (this.Height / 2) - 7);
			Rectangle rectangle = new Rectangle(16, (this.Height / 2) - ((int)this.Font.GetHeight() / 2) - 2, this.Width - 18, (int)this.Font.GetHeight() + 2);

			int textx = 0;
			// In Normal appearance the text is shifted 13 px right so it clears the glyph; in
			// Button appearance it starts at x 3.
			if (this.Appearance == System.Windows.Forms.Appearance.Normal) textx = 13;
			TextFormatFlags tff = TextFormatFlags.TextBoxControl;
			TextFormatFlags tff2 = TextFormatFlags.Default;
			// With UseMnemonic off, NoPrefix makes '&' appear literally instead of underlining the
			// next character.
			if (this.UseMnemonic == false) tff2 |= TextFormatFlags.NoPrefix;

			// Turns each of the nine ContentAlignment values into one vertical and one horizontal
			// TextFormatFlags value for TextRenderer.
			switch (this.TextAlign)
			{
				case System.Drawing.ContentAlignment.BottomCenter:
					tff2 |= TextFormatFlags.Bottom;
					tff2 |= TextFormatFlags.HorizontalCenter;
					break;
				case System.Drawing.ContentAlignment.BottomLeft:
					tff2 |= TextFormatFlags.Bottom;
					tff2 |= TextFormatFlags.Left;
					break;
				case System.Drawing.ContentAlignment.BottomRight:
					tff2 |= TextFormatFlags.Bottom;
					tff2 |= TextFormatFlags.Right;
					break;
				case System.Drawing.ContentAlignment.MiddleCenter:
					tff2 |= TextFormatFlags.VerticalCenter;
					tff2 |= TextFormatFlags.HorizontalCenter;
					break;
				case System.Drawing.ContentAlignment.MiddleLeft:
					tff2 |= TextFormatFlags.VerticalCenter;
					tff2 |= TextFormatFlags.Left;
					break;
				case System.Drawing.ContentAlignment.MiddleRight:
					tff2 |= TextFormatFlags.VerticalCenter;
					tff2 |= TextFormatFlags.Right;
					break;
				case System.Drawing.ContentAlignment.TopCenter:
					tff2 |= TextFormatFlags.Top;
					tff2 |= TextFormatFlags.HorizontalCenter;
					break;
				case System.Drawing.ContentAlignment.TopLeft:
					tff2 |= TextFormatFlags.Top;
					tff2 |= TextFormatFlags.Left;
					break;
				case System.Drawing.ContentAlignment.TopRight:
					tff2 |= TextFormatFlags.Top;
					tff2 |= TextFormatFlags.Right;
					break;

			}

			SolidBrush foreBrush = new SolidBrush(this.ForeColor);

			// Enabled: a checked control draws a checked glyph or a pressed button, an unchecked
			// one draws a normal glyph or button, and each uses the hot variant while the mouse is
			// over the control, except the pressed button. The text is drawn in ForeColor.
			if (this.Enabled)
			{
				if (this.Checked)
				{
					if (this.Appearance == System.Windows.Forms.Appearance.Normal)
					{
						if (_mouseFocused)
							RadioButtonRenderer.DrawRadioButton(graphics, point, rectangle, "", this.Font, tff, this.Focused, RadioButtonState.CheckedHot);
						else
							RadioButtonRenderer.DrawRadioButton(graphics, point, rectangle, "", this.Font, tff, this.Focused, RadioButtonState.CheckedNormal);
					}
					else
					{
						ButtonRenderer.DrawButton(graphics, new Rectangle(0, 0, this.Width, this.Height), this.Focused, PushButtonState.Pressed);
					}
				}
				else
				{
					if (this.Appearance == System.Windows.Forms.Appearance.Normal)
					{
						if (_mouseFocused)
							RadioButtonRenderer.DrawRadioButton(graphics, point, rectangle, "", this.Font, tff, this.Focused, RadioButtonState.UncheckedHot);
						else
							RadioButtonRenderer.DrawRadioButton(graphics, point, rectangle, "", this.Font, tff, this.Focused, RadioButtonState.UncheckedNormal);
					}
					else
					{
						if (_mouseFocused)
							ButtonRenderer.DrawButton(graphics, new Rectangle(0, 0, this.Width, this.Height), this.Focused, PushButtonState.Hot);
						else
							ButtonRenderer.DrawButton(graphics, new Rectangle(0, 0, this.Width, this.Height), this.Focused, PushButtonState.Normal);
					}
				}
				TextRenderer.DrawText(graphics, this.Text, this.Font, new Rectangle(3 + textx, 1, this.Width - textx, this.Height - 2), foreBrush.Color, tff2);
			}
			else
			{
				// Disabled: draws the disabled states with no focus cue and a zero text rectangle,
				// and draws the text in DisabledForeColor whatever ForeColor is.
				if (this.Checked)
				{
					if (this.Appearance == System.Windows.Forms.Appearance.Normal)
					{
						RadioButtonRenderer.DrawRadioButton(graphics, point, new Rectangle(0, 0, 0, 0), "", this.Font, tff, false, RadioButtonState.CheckedDisabled);
					}
					else
					{
						ButtonRenderer.DrawButton(graphics, new Rectangle(0, 0, this.Width, this.Height), PushButtonState.Pressed);
					}
				}
				else
				{
					if (this.Appearance == System.Windows.Forms.Appearance.Normal)
					{
						RadioButtonRenderer.DrawRadioButton(graphics, point, new Rectangle(0, 0, 0, 0), "", this.Font, tff, false, RadioButtonState.UncheckedDisabled);
					}
					else
					{
						ButtonRenderer.DrawButton(graphics, new Rectangle(0, 0, this.Width, this.Height), PushButtonState.Disabled);
					}
				}
				foreBrush.Color = this.DisabledForeColor;
				TextRenderer.DrawText(graphics, this.Text, this.Font, new Rectangle(3 + textx, 1, this.Width - textx, this.Height - 2), foreBrush.Color, tff2);
			}

			foreBrush.Dispose();
		}

		/// <summary>
		/// レイアウトの初期化処理
		/// InitializedComponentメソッドの後に実行される
		/// </summary>
		protected override void InitLayout()
		{
			base.InitLayout();

			// Called by the base once layout starts, after which ConstUserData is marked as
			// initialised.
			_constUserData.IsInitialized = true;
        }

        /// <summary>
        /// コントロールを初期化する
        /// </summary>
        public void Clear()
        {
			// Resets only ID and Entity; Checked, UserData and ConstUserData are left unchanged.
			_ID = 0;
			_entity = null;
        }

		protected override void Dispose(bool disposing)
		{
			// Disposes the owned container only on an explicit Dispose, not during finalisation,
			// then lets the base release the window.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
