/*
 * A user control that shows twelve function-key buttons in one row and turns F1 to F12 presses on
 * its form into clicks on those buttons. OnLoad hooks the form's KeyDown and turns on KeyPreview.
 * ParentForm_KeyDown passes the virtual key code to ClickFunctionButton, which calls PerformClick
 * on the matching button. That button's Click handler raises the matching FxxButtonClick event
 * with the current ActionIndex, unless the IME is composing or the caption is empty. ActionIndex
 * copies captions, state and colors from one Actions entry onto the buttons, and the layout
 * properties reposition them through ButtonSizeChange or LayoutButtons.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Norlanex.Win.Controls
{
	/// <summary>
	/// ファンクションキーボタン制御
	/// </summary>
	[ToolboxItem(true)]
	public class NorlanexFunctionKeys : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// F1～F12ボタンがクリックされたとき発生する
		/// </summary>
		/// <remarks></remarks>
		public delegate void FunctionButtonHandler(System.Object sender, NorlanexFunctionButtonClickEventArgs e);

		/// <summary>
		/// Form found at load time; ParentForm_KeyDown is attached to its KeyDown event.
		/// </summary>
		private Form _parentForm;
		/// <summary>
		/// Counts KeyDown subscriptions made by OnLoad so each control instance attaches its
		/// handler once, even if OnLoad runs again.
		/// </summary>
		private int _addEventCount = 0;
		/// <summary>
		/// Virtual key code last seen as pressed, or 0 for none; written by ParentForm_KeyDown and
		/// PushCheck, and used by PushCheck to detect a release.
		/// </summary>
		private int _prevKey = 0;
        private Collection<NorlanexActions> _actions;
        /// <summary>
        /// btnF1 to btnF12 in key order, so index i belongs to key F(i+1); it is filled in the
        /// constructor and used by every layout and action method.
        /// </summary>
        private NorlanexButton[] _buttonArray;
        /// <summary>
        /// Keys polled by PushKeyGet in this order: 16 and 17 are VK_SHIFT and VK_CONTROL, then F1
        /// to F12. Because PushKeyGet returns the first held key, Shift wins over Control and both
        /// win over any function key.
        /// </summary>
        private int[] _checkKeyArray = { 16, 17, 
                                    Keys_F1,
                                    Keys_F2,
                                    Keys_F3,
                                    Keys_F4,
                                    Keys_F5,
                                    Keys_F6,
                                    Keys_F7,
                                    Keys_F8,
                                    Keys_F9,
                                    Keys_F10,
                                    Keys_F11,
                                    Keys_F12
                                };

        [Description("ファンクションキーのパターンインデックスを設定します。")]
        [Category("機能ボタン")]
        [DefaultValue(-1)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int ActionIndex
        {
            get { return _actionIndex; }
            set
            {
                // The body runs only on a change of value, so entries added to Actions after the
                // index was set are not shown until the index is set to another value and back.
                if (_actionIndex != value)
                {
                    _actionIndex = value;

                    // An in-range index copies all twelve action entries, so each NorlanexActions must
                    // supply actions 0 to 11. Any other value, including the default -1, clears
                    // every caption and enables every button.
                    if (Actions.Count > _actionIndex && _actionIndex >= 0)
                    {
                        for (int i = 0; i < 12; i++)
                        {
                            // GetAction(i) supplies the settings for button i; all seven
                            // properties come from the same entry, so one entry fully defines a
                            // key pattern.
                            _buttonArray[i].Text = Actions[_actionIndex].GetAction(i).Text;
                            _buttonArray[i].Enabled = Actions[_actionIndex].GetAction(i).Enabled;
                            _buttonArray[i].TextAlign = Actions[_actionIndex].GetAction(i).TextAlign;
                            _buttonArray[i].ForeColor = Actions[_actionIndex].GetAction(i).ForeColor;
                            _buttonArray[i].BackColor = Actions[_actionIndex].GetAction(i).BackColor;
                            _buttonArray[i].UseVisualStyleBackColor = Actions[_actionIndex].GetAction(i).UseVisualStyleBackColor;
                            _buttonArray[i].AcceptsFocus = Actions[_actionIndex].GetAction(i).AcceptsFocus;
                        }
                    }
                    else
                    {
                        // Only Text and Enabled are reset here; alignment, colors and AcceptsFocus
                        // keep whatever the last applied entry gave them.
                        foreach (var v in _buttonArray)
                        {
                            v.Text = string.Empty;
                            v.Enabled = true;
                        }
                    }
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NorlanexButton[] Buttons
        {
            // Returns the array field itself, so callers reach the same button objects the control
            // lays out and clicks.
            get { return _buttonArray; }
        }
        
        /// <summary>
        /// F01 to F12 give direct access to buttons 0 to 11; they are hidden from the property grid
        /// and not written by the designer.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NorlanexButton F01 { get { return _buttonArray[0]; } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NorlanexButton F02 { get { return _buttonArray[1]; } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NorlanexButton F03 { get { return _buttonArray[2]; } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NorlanexButton F04 { get { return _buttonArray[3]; } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NorlanexButton F05 { get { return _buttonArray[4]; } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NorlanexButton F06 { get { return _buttonArray[5]; } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NorlanexButton F07 { get { return _buttonArray[6]; } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NorlanexButton F08 { get { return _buttonArray[7]; } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NorlanexButton F09 { get { return _buttonArray[8]; } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NorlanexButton F10 { get { return _buttonArray[9]; } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NorlanexButton F11 { get { return _buttonArray[10]; } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NorlanexButton F12 { get { return _buttonArray[11]; } }

        [Category("機能ボタン")]
        [Description("ActionIndexに対応するファンクションキーの機能を設定します。")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Collection<NorlanexActions> Actions
        {
            // The collection is created once in the constructor and has no setter; Content
            // serialization makes the designer write its items rather than replace it.
            get { return _actions; }
        }

		/// <summary>
		/// ボタンの上余白
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
        [Category("配置")]
        [DefaultValue(3)]
		[Description("ボタンの上余白")]
		public int ButtonTopMargin
		{
          get { return _buttonTopMargin; }
          set
			{
                if (_buttonTopMargin != value)
				{
                    _buttonTopMargin = value;
                    // In auto-size mode the widths depend on the margins, so the whole row is
                    // recomputed; otherwise the fixed-size layout is reapplied.
                    if (_butAutoSize)
					{
						ButtonSizeChange(_butAutoSize);
					}
				    else
				    {
					    LayoutButtons();
				    }
				}
			}
		}

		/// <summary>
		/// ボタンの左余白
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		[Description("ボタンの左余白")]
        [Category("配置")]
        [DefaultValue(3)]
        public int ButtonLeftMargin
		{
		  get { return _buttonLeftMargin; }
		  set
			{
				if (_buttonLeftMargin != value)
				{
					_buttonLeftMargin = value;
					// The right margin always equals the left one; only ButtonSizeChange reads it,
					// when it subtracts both from the control width.
					_buttonRightMargin = value;
					
					if (_butAutoSize)
					{
						ButtonSizeChange(_butAutoSize);
					}
				    else
				    {
					    LayoutButtons();
				    }
				}
			}
		}

		/// <summary>
		/// ４個毎の区切りサイズ
		/// </summary>
		[Description("４個毎の区切りサイズ")]
		[DefaultValue(5)]
    [Category("配置")]
    public int ButtonSpace4
        {
			get { return _buttonSpace4; }
			set
			{
				if (_buttonSpace4 != value)
				{
					// ButtonSpace4 is the extra gap after F4 and after F8, in both layout modes.
					_buttonSpace4 = value;

                    if (_butAutoSize)
					{
						ButtonSizeChange(_butAutoSize);
					}
				    else
				    {
					    LayoutButtons();
				    }
				}
			}
        }
		
		/// <summary>
		/// ボタンサイズ
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		[Description("ボタンサイズ")]
		[Category("配置")]
        public Size ButtonSize
		{
            get { return _buttonSize; }
            set
			{
                if (_buttonSize != value)
				{
                    _buttonSize = value;
                    if (!_butAutoSize)
					{
						// Each button is first resized in place; LayoutButtons then sets the size
						// again together with the new left positions.
						foreach (NorlanexButton but in _buttonArray)
                        {
                            but.SetBounds(but.Left, but.Top, _buttonSize.Width, _buttonSize.Height);
						}
						
						LayoutButtons();
					}
					else
					{
						// In auto-size mode only the Height of the new size is used; the width
						// comes from the control width.
						ButtonSizeChange(_butAutoSize);
					}
				}
			}
		}

		/// <summary>
		/// ボタンサイズの自動調整を行います。
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		[Description("ボタンサイズの自動調整を行います。")]
        [DefaultValue(false)]
        [Category("配置")]
        public bool ButtonAutoSize
		{
			
			get { return _butAutoSize; }
			set
			{
				if (_butAutoSize != value)
				{
					_butAutoSize = value;
					// Turning auto-size off also goes through ButtonSizeChange, which gives every
					// button the ButtonSize width again.
					ButtonSizeChange(_butAutoSize);
				}
			}
		}

        /// <summary>
        /// ボタンサイズ
        /// </summary>
        /// <remarks></remarks>
        private Size _buttonSize;
		/// <summary>
		/// ボタンサイズ自動調整
		/// </summary>
		/// <remarks></remarks>
		private bool _butAutoSize;

		/// <summary>
		/// Tabストップ　既定値FALSE
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
        [Browsable(false)]
        [DefaultValue(false)]
		public new bool TabStop
		{
		  // Hidden from the property grid; the constructor sets the base value to false so the
		  // control itself is skipped in the tab order.
		  get { return base.TabStop; }
		  set { base.TabStop = value; }
		} 

		private int _actionIndex = -1;
		private int _buttonTopMargin = 3;
		private int _buttonLeftMargin = 3;
		private int _buttonRightMargin = 3; //ボタン左右の位置余白
	    /// <summary>
	    /// Gap between neighboring buttons, used only by ButtonSizeChange; LayoutButtons places
	    /// buttons edge to edge apart from the ButtonSpace4 gaps.
	    /// </summary>
	    private int _buttonMargin = 1;
        //４個毎のボタンの位置余白
		private int _buttonSpace4 = 5;
		/// <summary>
		/// Windows virtual key codes. F1 to F12 are consecutive, 0x70 to 0x7B, which the range test
		/// in ParentForm_KeyDown relies on.
		/// </summary>
		private const int VK_SHIFT = 0x10;
        private const int VK_CONTROL = 0x11;
		private const int Keys_F1 = 0x70;
		private const int Keys_F2 = 0x71;
		private const int Keys_F3 = 0x72;
		private const int Keys_F4 = 0x73;
		private const int Keys_F5 = 0x74;
		private const int Keys_F6 = 0x75;
		private const int Keys_F7 = 0x76;
		private const int Keys_F8 = 0x77;
		private const int Keys_F9 = 0x78;
		private const int Keys_F10 = 0x79;
		private const int Keys_F11 = 0x7A;
		private const int Keys_F12 = 0x7B;
		/// <summary>
		/// Index passed to ImmGetCompositionString to ask for the current composition string.
		/// </summary>
		private const int GCS_COMPSTR = 0x8;

		private System.ComponentModel.IContainer components = null;
		private NorlanexButton btnF1;
		private NorlanexButton btnF2;
		private NorlanexButton btnF3;
		private NorlanexButton btnF4;
		private NorlanexButton btnF5;
		private NorlanexButton btnF6;
		private NorlanexButton btnF7;
		private NorlanexButton btnF8;
		private NorlanexButton btnF9;
		private NorlanexButton btnF10;
		private NorlanexButton btnF11;
		private NorlanexButton btnF12;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public NorlanexFunctionKeys()
		{
			base.TabStop = false;
			// InitializeComponent must run before the array is built, because the btnFn fields are
			// null until it creates them.
			InitializeComponent();
			_actions = new Collection<NorlanexActions>();
			_buttonArray = new NorlanexButton[] { btnF1, btnF2, btnF3, btnF4, btnF5, btnF6, btnF7, btnF8, btnF9, btnF10, btnF11, btnF12 };
			// Turns off automatic font or DPI scaling so the pixel margins and sizes set through
			// the properties are used as given.
			this.AutoScaleMode = AutoScaleMode.None;
		}

		/// <summary>
        /// ボタンサイズ変更処理
        /// </summary>
        /// <param name="bAuto"></param>
        /// <remarks></remarks>
		private void ButtonSizeChange(bool bAuto)
		{
			int iButtonAreaWidth;
			int iAutoButWid;
			int iAutoButSp;

			Size sz = this.Size;

			// Width left for the twelve buttons after both margins, nine one-pixel gaps and the
			// two ButtonSpace4 gaps. With the default 740 wide control, margins 3, gap 1 and space
			// 5: 740 - 3 - 9 - 10 - 3 = 715, giving 59 pixels each with 7 pixels left over.
			iButtonAreaWidth = sz.Width - _buttonLeftMargin - _buttonMargin * 9 - _buttonSpace4 * 2 - _buttonRightMargin;
            iAutoButWid = iButtonAreaWidth / 12;
            iAutoButSp = iButtonAreaWidth % 12;

			// Any exception while resizing or placing is caught and ignored, so the row can be
			// left partly laid out.
			try
			{
				for (int i = 0; i < _buttonArray.Length; i++)
				{
                    if (bAuto)
                    {
                        // Auto mode takes the width from the division above and the height from
                        // ButtonSize.
                        _buttonArray[i].Size = new Size(iAutoButWid, ButtonSize.Height);
                    }
                    else
                    {
                        _buttonArray[i].Size = new Size(ButtonSize.Width, ButtonSize.Height);
                    }
				}
				// Hands out the leftover pixels one each to the rightmost buttons. In the 715
				// example, buttons F6 to F12 become 60 wide and F1 to F5 stay at 59, filling the
				// width exactly.
				for (int i = _buttonArray.Length - 1; i >= 0; i--)
				{
                    if (bAuto)
                    {
                        // Stops once the remainder is used up; in fixed mode the loop makes no
                        // changes.
                        if( iAutoButSp <= 0)
                        {
                            break;
                        }

                        _buttonArray[i].Size = new Size(iAutoButWid + 1, _buttonArray[i].Height);
                        iAutoButSp--;
                    }
				}

				int iButLeft;
				int iButTop;
				
				iButLeft = _buttonLeftMargin;
			    iButTop = _buttonTopMargin;

                for (int i = 0; i < _buttonArray.Length; i++)
                {
                    _buttonArray[i].Location = new Point(iButLeft, iButTop);

                    iButLeft += _buttonArray[i].Width;
                    
                    // Index 3 and index 7 are F4 and F8, after which the wider ButtonSpace4 gap is
                    // used instead of the normal gap.
                    switch (i)
                    {
                        case 3:
                        case 7:
                            iButLeft += _buttonSpace4;
                            break;
                        default:
                            iButLeft += _buttonMargin;
                            break;
                    }
				}
			}
			catch (Exception)
			{
				//エラーは無視する
			}
		}

		/// <summary>
		/// ボタン配置
		/// </summary>
		/// <remarks></remarks>
		private void LayoutButtons()
		{
			// Fixed-size layout: every button gets _buttonSize and sits directly after the
			// previous one. With left margin 3, width 60 and space 5, F1 to F4 start at 3, 63, 123
			// and 183, and F5 starts at 248.
			int iButLeft = ButtonLeftMargin;
			int iCount = 0;

			foreach (NorlanexButton but in _buttonArray)
			{
				but.SetBounds(iButLeft, ButtonTopMargin, _buttonSize.Width, _buttonSize.Height);
				but.Left = iButLeft;
				iButLeft += but.Width;
				iCount++;

				// True after F4, F8 and F12; the gap after F12 moves no button.
				if (iCount % 4 == 0)
				{
					iButLeft += ButtonSpace4;
				}
			}
		}

		/// <summary>
		/// レイアウト初期化
		/// </summary>
		/// <remarks></remarks>
		protected override void InitLayout()
		{
			base.InitLayout();
            if (!_butAutoSize)
			{
                // Takes the designer size of btnF1, 60 by 21, as ButtonSize when auto-size is off,
                // since ButtonSize has no default of its own.
                _buttonSize = btnF1.Size;
            }
		}
		/// <summary>
		/// デザインモードの取得 (Whether or not this control object is designing.)
		/// </summary>
		/// <returns>true:デザインモードで動作中。(Don't move.) / false:実行中(Run.)</returns>
		/// <remarks></remarks>
		private new bool DesignMode
		{
		  get
			{
				// The base DesignMode is true only for a control sited directly in a designer, so
				// the parent chain is walked to catch this control nested inside another control
				// being designed.
				bool DMode = base.DesignMode;

				System.Windows.Forms.Control ctl = this.Parent;
				// The loop ends at the first parent whose site is in design mode or at the top of
				// the chain.
				while ((!DMode) && (ctl != null))
				{
					System.ComponentModel.ISite site = ctl.Site;
					if (site != null)
					{
						DMode = DMode || site.DesignMode;
					}
					ctl = ctl.Parent;
				}

				return DMode;
			}
		}

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="e"></param>
        /// <remarks></remarks>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // In the designer no form handlers are attached and KeyPreview is left unchanged.
            if (DesignMode)
            {
                return;
            }

            _parentForm = this.FindForm();

            //不具合再現対策
            if (_parentForm == null)
            {
                // When the control is not on a form, nothing is hooked and function keys do not
                // reach the buttons.
                return;
            }

            if (_addEventCount == 0)
            {
                // Removing before adding keeps at most one copy of this instance's handler on the
                // form.
                _parentForm.KeyDown -= new KeyEventHandler(this.ParentForm_KeyDown);
                _parentForm.KeyDown += new KeyEventHandler(this.ParentForm_KeyDown);
                _addEventCount += 1;
            }
            if (_parentForm.KeyPreview != true)
            {
                // KeyPreview lets the form get KeyDown before the focused child control, so
                // function keys work wherever focus is.
                _parentForm.KeyPreview = true;
            }
        }

		/// <summary>
		/// Sizeが変わった場合
		/// </summary>
		/// <param name="e"></param>
		/// <remarks></remarks>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
		
			// Only auto-size mode depends on the control width; fixed-size positions do not change
			// with it.
			if (_butAutoSize)
			{
				ButtonSizeChange(_butAutoSize);
			}
		}

		/// <summary>
		/// ファンクションキーが押されたとき
		/// </summary>
		internal void ParentForm_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//ファンクションキーが押されたら
			if ((int)e.KeyCode >= Keys_F1 && (int)e.KeyCode <= Keys_F12)
			{
				//F10キーリリース後に、Windowsのメニューバーが表示されるのを無効化
					if (e.KeyCode == Keys.F10)
					{
					// Marking F10 as handled keeps Windows from activating the form's menu bar
					// when the key is released.
					e.Handled = true;
					}

				_prevKey = e.KeyValue;
				// A function key press is recorded and at once turned into a button click.
				ClickFunctionButton(_prevKey);
			}
			else
			{
				// After PushCheck, _prevKey holds the first key from _checkKeyArray that is still
				// down. If that is a function key, its button is clicked again; for Shift, Control
				// or nothing (16, 17 or 0), ClickFunctionButton matches no case and does nothing.
				PushCheck();
				    ClickFunctionButton(_prevKey);
			}
		}
		
		/// <summary>
		/// キーの押下状態チェック
		/// </summary>
		/// <remarks></remarks>
		private void PushCheck()
		{
			// Key from _checkKeyArray that is down right now, or 0.
			int _currentKey = PushKeyGet();
			
			//前回押下キーと現在の押下キーが異なる場合、
			//前回キーが戻ったものとして
			//KeysUpイベントを手動呼び出しする
                if (_prevKey != 0 && _prevKey != _currentKey)
                {
                    // Raises this control's own KeyUp event, not the form's, for the key treated
                    // as released. For example, if _prevKey is 0x74 and F5 has been released,
                    // KeyUp is raised with Keys.F5 and _prevKey becomes 0.
                    this.OnKeyUp(new KeyEventArgs(KeyCodeConvert(_prevKey)));
                }

			_prevKey = _currentKey;
		}

		/// <summary>
		/// キー判定
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		private int PushKeyGet()
		{
            foreach (var keyNo in _checkKeyArray)
            {
                // GetKeyState sets the high bit, making the short negative, while the key is down.
                if (GetKeyState(keyNo) < 0)
                {
                    return keyNo;
                }
            }
            return 0;
		}

		/// <summary>
		/// キーコード変換
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		private Keys KeyCodeConvert(int value)
		{
			switch (value)
			{
                case VK_SHIFT:
                    // Shift and Control map to the modifier values Keys.Shift and Keys.Control;
                    // any code not listed, including 0, maps to Keys.None.
                    return Keys.Shift;
                case VK_CONTROL:
					return Keys.Control;
				case Keys_F1:
					return Keys.F1;
				case Keys_F2:
					return Keys.F2;
				case Keys_F3:
					return Keys.F3;
				case Keys_F4:
					return Keys.F4;
				case Keys_F5:
					return Keys.F5;
				case Keys_F6:
					return Keys.F6;
				case Keys_F7:
					return Keys.F7;
				case Keys_F8:
					return Keys.F8;
				case Keys_F9:
					return Keys.F9;
				case Keys_F10:
					return Keys.F10;
				case Keys_F11:
					return Keys.F11;
				case Keys_F12:
					return Keys.F12;
				default:
					return Keys.None;
			}
		}

		/// <summary>
		/// ファンクションボタンが押された時のイベント1
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void btnF1_Click(object sender, EventArgs e)
		{
			// A click while the IME is composing text is dropped, so keys and clicks made during
			// text conversion raise no event.
			if (IsImeChanging())
			{
				return;
			}

			// An empty caption marks an unassigned key; because an out-of-range ActionIndex clears
			// all captions, no key raises an event then. The event carries ActionIndex so handlers
			// know which pattern was active.
			if (F01ButtonClick != null && btnF1.Text != string.Empty)
			{
				F01ButtonClick(this, new NorlanexFunctionButtonClickEventArgs(ActionIndex));
			}
		}

		/// <summary>
		/// ファンクションボタンが押された時のイベント2
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void btnF2_Click(object sender, EventArgs e)
		{
			// Same IME and caption checks as btnF1_Click, for F2.
			if (IsImeChanging())
			{
				return;
			}

			if (F02ButtonClick != null && btnF2.Text != string.Empty)
			{
				F02ButtonClick(this, new NorlanexFunctionButtonClickEventArgs(ActionIndex));
			}
		}

		/// <summary>
		/// ファンクションボタンが押された時のイベント3
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void btnF3_Click(object sender, EventArgs e)
		{
			// Same checks as btnF1_Click, for F3.
			if (IsImeChanging())
			{
				return;
			}

			if (F03ButtonClick != null  && btnF3.Text != string.Empty)
			{
				F03ButtonClick(this, new NorlanexFunctionButtonClickEventArgs(ActionIndex));
			}
		}

		/// <summary>
		/// ファンクションボタンが押された時のイベント4
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void btnF4_Click(object sender, EventArgs e)
		{
			// Same checks as btnF1_Click, for F4.
			if (IsImeChanging())
			{
				return;
			}

			if (F04ButtonClick != null && btnF4.Text != string.Empty)
			{
				F04ButtonClick(this, new NorlanexFunctionButtonClickEventArgs(ActionIndex));
			}
		}

		/// <summary>
		/// ファンクションボタンが押された時のイベント5
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void btnF5_Click(object sender, EventArgs e)
		{
			// Same checks as btnF1_Click, for F5.
			if (IsImeChanging())
			{
				return;
			}

			if (F05ButtonClick != null && btnF5.Text != string.Empty)
			{
				F05ButtonClick(this, new NorlanexFunctionButtonClickEventArgs(ActionIndex));
			}
		}

		/// <summary>
		/// ファンクションボタンが押された時のイベント6
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void btnF6_Click(object sender, EventArgs e)
		{
			// Same checks as btnF1_Click, for F6.
			if (IsImeChanging())
			{
				return;
			}
		
			if (F06ButtonClick != null && btnF6.Text != string.Empty)
			{
				F06ButtonClick(this, new NorlanexFunctionButtonClickEventArgs(ActionIndex));
			}
		}

		/// <summary>
		/// ファンクションボタンが押された時のイベント7
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void btnF7_Click(object sender, EventArgs e)
		{
			// Same checks as btnF1_Click, for F7.
			if (IsImeChanging())
			{
				return;
			}

			if (F07ButtonClick != null && btnF7.Text != string.Empty)
			{
				F07ButtonClick(this, new NorlanexFunctionButtonClickEventArgs(ActionIndex));
			}
		}

		/// <summary>
		/// ファンクションボタンが押された時のイベント8
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void btnF8_Click(object sender, EventArgs e)
		{
			// Same checks as btnF1_Click, for F8.
			if (IsImeChanging())
			{
				return;
			}

			if (F08ButtonClick != null && btnF8.Text != string.Empty)
			{
				F08ButtonClick(this, new NorlanexFunctionButtonClickEventArgs(ActionIndex));
			}
		}

		/// <summary>
		/// ファンクションボタンが押された時のイベント9
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void btnF9_Click(object sender, EventArgs e)
		{
			// Same checks as btnF1_Click, for F9.
			if (IsImeChanging())
			{
				return;
			}
			if (F09ButtonClick != null && btnF9.Text != string.Empty)
			{
				F09ButtonClick(this, new NorlanexFunctionButtonClickEventArgs(ActionIndex));
			}
		}

		/// <summary>
		/// ファンクションボタンが押された時のイベント10
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void btnF10_Click(object sender, EventArgs e)
		{
			// Same checks as btnF1_Click, for F10.
			if (IsImeChanging())
			{
				return;
			}
			if (F10ButtonClick != null && btnF10.Text != string.Empty)
			{
				F10ButtonClick(this, new NorlanexFunctionButtonClickEventArgs(ActionIndex));
			}
		}

		/// <summary>
		/// ファンクションボタンが押された時のイベント11
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void btnF11_Click(object sender, EventArgs e)
		{
			// Same checks as btnF1_Click, for F11.
			if (IsImeChanging())
			{
				return;
			}
			if (F11ButtonClick != null && btnF11.Text != string.Empty)
			{
				F11ButtonClick(this, new NorlanexFunctionButtonClickEventArgs(ActionIndex));
			}
		}

		/// <summary>
		/// ファンクションボタンが押された時のイベント12
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
		private void btnF12_Click(object sender, EventArgs e)
		{
			// Same checks as btnF1_Click, for F12.
			if (IsImeChanging())
			{
				return;
			}
			if (F12ButtonClick != null && btnF12.Text != string.Empty)
			{
				F12ButtonClick(this, new NorlanexFunctionButtonClickEventArgs(ActionIndex));
			}
		}

		/// <summary>
		/// IMEの入力モードを判定する
		/// </summary>
		/// <returns>入力中True/確定済みFalse</returns>
		/// <remarks></remarks>
		private bool IsImeChanging()
		{
			// Only the form's focused control is checked; with no focused control the method
			// reports no composition.
			if(this.FindForm().ActiveControl != null)
			{
				IntPtr hIMC;
				int Cps, Comp;

				// The input context is taken from the focused control, because the composition
				// belongs to that window.
				hIMC = ImmGetContext(this.FindForm().ActiveControl.Handle);

				Cps = ImmGetOpenStatus(hIMC);
				// With a null buffer and zero length the call returns the size of the pending
				// composition string, so a value above zero means unconfirmed text.
				Comp = ImmGetCompositionString(hIMC, GCS_COMPSTR, null, 0);

				ImmReleaseContext(this.Handle, hIMC);

				// True only when the IME is open and has unconfirmed text at the same time.
				if((Cps == 1) && (Comp > 0))
				{
                    return true;
				}
			}

			return false;
		}

		/// <summary>
		/// 指定キーと同じ機能を持つ
		/// </summary>
		/// <param name="key"></param>
		/// <remarks></remarks>
		public void ClickFunctionButton(int key)
		{
			//指定ボタンをクリック
			switch (key)
			{
				// key is a virtual key code from 0x70 (F1) to 0x7B (F12); any other value clicks
				// nothing. The click goes through the button's Click handler, so the IME and
				// caption checks still apply.
				case Keys_F1:
					btnF1.PerformClick();
					break;
				case Keys_F2:
					btnF2.PerformClick();
					break;
				case Keys_F3:
					btnF3.PerformClick();
					break;
				case Keys_F4:
					btnF4.PerformClick();
					break;
				case Keys_F5:
					btnF5.PerformClick();
					break;
				case Keys_F6:
					btnF6.PerformClick();
					break;
				case Keys_F7:
					btnF7.PerformClick();
					break;
				case Keys_F8:
					btnF8.PerformClick();
					break;
				case Keys_F9:
					btnF9.PerformClick();
					break;
				case Keys_F10:
					btnF10.PerformClick();
					break;
				case Keys_F11:
					btnF11.PerformClick();
					break;
				case Keys_F12:
					btnF12.PerformClick();
					break;
			}
		}

		#region "DLLインポート"

		/// <summary>
		/// Returns a short whose sign bit shows whether the key is down; used by PushKeyGet.
		/// </summary>
		[DllImport("user32", EntryPoint="GetKeyState")]
		private static extern short GetKeyState(int nVirtKey);

		[DllImport("Imm32.dll")]
		private static extern int ImmGetOpenStatus(IntPtr hIMC);
		
		/// <summary>
		/// Gets the input context of a window; IsImeChanging releases it through ImmReleaseContext
		/// after reading it.
		/// </summary>
		[DllImport("Imm32.dll")]
		public static extern IntPtr ImmGetContext(IntPtr hWnd);
		
		[DllImport("Imm32.dll")]
		public static extern bool ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);

		/// <summary>
		/// Called by IsImeChanging with GCS_COMPSTR and a null buffer to learn only the length of
		/// the current composition.
		/// </summary>
		[DllImport("Imm32.dll")]
		private static extern int ImmGetCompositionString(IntPtr hIMC, int dwIndex, 
			System.Text.StringBuilder lpBuf, int dwBufLen);

		#endregion

		#region "ファンクションボタンが押された時のイベント"

		/// <summary>
		/// ファンクションボタンが押された時のイベント1
		/// </summary>
		/// <remarks></remarks>
        [Category("アクション")]
		[Description("F01ボタンがクリックされたときに発生します。")]
		public event FunctionButtonHandler F01ButtonClick;

		/// <summary>
		/// ファンクションボタンが押された時のイベント2
		/// </summary>
		/// <remarks></remarks>
        [Category("アクション")]
		[Description("F02ボタンがクリックされたときに発生します。")]
        public event FunctionButtonHandler F02ButtonClick;

		/// <summary>
		/// ファンクションボタンが押された時のイベント3
		/// </summary>
		/// <remarks></remarks>
        [Category("アクション")]
		[Description("F03ボタンがクリックされたときに発生します。")]
        public event FunctionButtonHandler F03ButtonClick;
		/// <summary>
		/// ファンクションボタンが押された時のイベント4
		/// </summary>
		/// <remarks></remarks>
        [Category("アクション")]
		[Description("F04ボタンがクリックされたときに発生します。")]
        public event FunctionButtonHandler F04ButtonClick;
		/// <summary>
		/// ファンクションボタンが押された時のイベント5
		/// </summary>
		/// <remarks></remarks>
        [Category("アクション")]
		[Description("F05ボタンがクリックされたときに発生します。")]
        public event FunctionButtonHandler F05ButtonClick;
		/// <summary>
		/// ファンクションボタンが押された時のイベント6
		/// </summary>
		/// <remarks></remarks>
        [Category("アクション")]
		[Description("F06ボタンがクリックされたときに発生します。")]
        public event FunctionButtonHandler F06ButtonClick;
		/// <summary>
		/// ファンクションボタンが押された時のイベント7
		/// </summary>
		/// <remarks></remarks>
        [Category("アクション")]
		[Description("F07ボタンがクリックされたときに発生します。")]
        public event FunctionButtonHandler F07ButtonClick;
		/// <summary>
		/// ファンクションボタンが押された時のイベント8
		/// </summary>
		/// <remarks></remarks>
        [Category("アクション")]
		[Description("F08ボタンがクリックされたときに発生します。")]
        public event FunctionButtonHandler F08ButtonClick;
		/// <summary>
		/// ファンクションボタンが押された時のイベント9
		/// </summary>
		/// <remarks></remarks>
		[Description("F09ボタンがクリックされたときに発生します。")]
        [Category("アクション")]
		public event FunctionButtonHandler F09ButtonClick;
		/// <summary>
		/// ファンクションボタンが押された時のイベント10
		/// </summary>
		/// <remarks></remarks>
        [Category("アクション")]
		[Description("F10ボタンがクリックされたときに発生します。")]
		public event FunctionButtonHandler F10ButtonClick;
		/// <summary>
		/// ファンクションボタンが押された時のイベント11
		/// </summary>
		/// <remarks></remarks>
		[Description("F11ボタンがクリックされたときに発生します。")]
        [Category("アクション")]
		public event FunctionButtonHandler F11ButtonClick;
		/// <summary>
		/// ファンクションボタンが押された時のイベント12
		/// </summary>
		/// <remarks></remarks>
        [Category("アクション")]
		[Description("F12ボタンがクリックされたときに発生します。")]
		public event FunctionButtonHandler F12ButtonClick;
		#endregion

		#region "コンポーネント デザイナーで生成されたコード"

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// base.Dispose also disposes the child controls in Controls, which includes the twelve
			// buttons.
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.btnF1 = new NorlanexButton();
			this.btnF2 = new NorlanexButton();
			this.btnF3 = new NorlanexButton();
			this.btnF4 = new NorlanexButton();
			this.btnF5 = new NorlanexButton();
			this.btnF6 = new NorlanexButton();
			this.btnF7 = new NorlanexButton();
			this.btnF8 = new NorlanexButton();
			this.btnF9 = new NorlanexButton();
			this.btnF10 = new NorlanexButton();
			this.btnF11 = new NorlanexButton();
			this.btnF12 = new NorlanexButton();
			this.SuspendLayout();
			// 
			// btnF1
			// 
			this.btnF1.AcceptsFocus = false;
			this.btnF1.BackColor = System.Drawing.SystemColors.Control;
			this.btnF1.Location = new System.Drawing.Point(3, 3);
			this.btnF1.Name = "btnF1";
			this.btnF1.Size = new System.Drawing.Size(60, 21);
			this.btnF1.TabIndex = 0;
			this.btnF1.Text = "F1";
			this.btnF1.UseVisualStyleBackColor = true;
			this.btnF1.Click += new System.EventHandler(this.btnF1_Click);
			// 
			// btnF2
			// 
			this.btnF2.AcceptsFocus = false;
			this.btnF2.Location = new System.Drawing.Point(62, 3);
			this.btnF2.Name = "btnF2";
			this.btnF2.Size = new System.Drawing.Size(60, 21);
			this.btnF2.TabIndex = 1;
			this.btnF2.Text = "F2";
			this.btnF2.UseVisualStyleBackColor = true;
			this.btnF2.Click += new System.EventHandler(this.btnF2_Click);
			// 
			// btnF3
			// 
			this.btnF3.AcceptsFocus = false;
			this.btnF3.Location = new System.Drawing.Point(121, 3);
			this.btnF3.Name = "btnF3";
			this.btnF3.Size = new System.Drawing.Size(60, 21);
			this.btnF3.TabIndex = 2;
			this.btnF3.Text = "F3";
			this.btnF3.UseVisualStyleBackColor = true;
			this.btnF3.Click += new System.EventHandler(this.btnF3_Click);
			// 
			// btnF4
			// 
			this.btnF4.AcceptsFocus = false;
			this.btnF4.BackColor = System.Drawing.SystemColors.Control;
			this.btnF4.Location = new System.Drawing.Point(180, 3);
			this.btnF4.Name = "btnF4";
			this.btnF4.Size = new System.Drawing.Size(60, 21);
			this.btnF4.TabIndex = 3;
			this.btnF4.Text = "F4";
			this.btnF4.UseVisualStyleBackColor = true;
			this.btnF4.Click += new System.EventHandler(this.btnF4_Click);
			// 
			// btnF5
			// 
			this.btnF5.AcceptsFocus = false;
			this.btnF5.Location = new System.Drawing.Point(246, 3);
			this.btnF5.Name = "btnF5";
			this.btnF5.Size = new System.Drawing.Size(60, 21);
			this.btnF5.TabIndex = 4;
			this.btnF5.Text = "F5";
			this.btnF5.UseVisualStyleBackColor = true;
			this.btnF5.Click += new System.EventHandler(this.btnF5_Click);
			// 
			// btnF6
			// 
			this.btnF6.AcceptsFocus = false;
			this.btnF6.Location = new System.Drawing.Point(305, 3);
			this.btnF6.Name = "btnF6";
			this.btnF6.Size = new System.Drawing.Size(60, 21);
			this.btnF6.TabIndex = 5;
			this.btnF6.Text = "F6";
			this.btnF6.UseVisualStyleBackColor = true;
			this.btnF6.Click += new System.EventHandler(this.btnF6_Click);
			// 
			// btnF7
			// 
			this.btnF7.AcceptsFocus = false;
			this.btnF7.Location = new System.Drawing.Point(364, 3);
			this.btnF7.Name = "btnF7";
			this.btnF7.Size = new System.Drawing.Size(60, 21);
			this.btnF7.TabIndex = 6;
			this.btnF7.Text = "F7";
			this.btnF7.UseVisualStyleBackColor = true;
			this.btnF7.Click += new System.EventHandler(this.btnF7_Click);
			// 
			// btnF8
			// 
			this.btnF8.AcceptsFocus = false;
			this.btnF8.Location = new System.Drawing.Point(423, 3);
			this.btnF8.Name = "btnF8";
			this.btnF8.Size = new System.Drawing.Size(60, 21);
			this.btnF8.TabIndex = 7;
			this.btnF8.Text = "F8";
			this.btnF8.UseVisualStyleBackColor = true;
			this.btnF8.Click += new System.EventHandler(this.btnF8_Click);
			// 
			// btnF9
			// 
			this.btnF9.AcceptsFocus = false;
			this.btnF9.Location = new System.Drawing.Point(489, 3);
			this.btnF9.Name = "btnF9";
			this.btnF9.Size = new System.Drawing.Size(60, 21);
			this.btnF9.TabIndex = 8;
			this.btnF9.Text = "F9";
			this.btnF9.UseVisualStyleBackColor = true;
			this.btnF9.Click += new System.EventHandler(this.btnF9_Click);
			// 
			// btnF10
			// 
			this.btnF10.AcceptsFocus = false;
			this.btnF10.Location = new System.Drawing.Point(548, 3);
			this.btnF10.Name = "btnF10";
			this.btnF10.Size = new System.Drawing.Size(60, 21);
			this.btnF10.TabIndex = 9;
			this.btnF10.Text = "F10";
			this.btnF10.UseVisualStyleBackColor = true;
			this.btnF10.Click += new System.EventHandler(this.btnF10_Click);
			// 
			// btnF11
			// 
			this.btnF11.AcceptsFocus = false;
			this.btnF11.Location = new System.Drawing.Point(607, 3);
			this.btnF11.Name = "btnF11";
			this.btnF11.Size = new System.Drawing.Size(60, 21);
			this.btnF11.TabIndex = 10;
			this.btnF11.Text = "F11";
			this.btnF11.UseVisualStyleBackColor = true;
			this.btnF11.Click += new System.EventHandler(this.btnF11_Click);
			// 
			// btnF12
			// 
			this.btnF12.AcceptsFocus = false;
			this.btnF12.Location = new System.Drawing.Point(666, 3);
			this.btnF12.Name = "btnF12";
			this.btnF12.Size = new System.Drawing.Size(60, 21);
			this.btnF12.TabIndex = 11;
			this.btnF12.Text = "F12";
			this.btnF12.UseVisualStyleBackColor = true;
			this.btnF12.Click += new System.EventHandler(this.btnF12_Click);
			// 
			// NorlanexFunctionKeys
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.btnF1);
			this.Controls.Add(this.btnF2);
			this.Controls.Add(this.btnF3);
			this.Controls.Add(this.btnF4);
			this.Controls.Add(this.btnF5);
			this.Controls.Add(this.btnF6);
			this.Controls.Add(this.btnF7);
			this.Controls.Add(this.btnF8);
			this.Controls.Add(this.btnF9);
			this.Controls.Add(this.btnF10);
			this.Controls.Add(this.btnF11);
			this.Controls.Add(this.btnF12);
			this.Name = "NorlanexFunctionKeys";
			this.Size = new System.Drawing.Size(740, 27);
			this.ResumeLayout(false);
		}

		#endregion
    }
}
