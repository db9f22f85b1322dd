/*
 * Turns a ComboBox into a picker whose list is a TreeView shown in a ToolStripDropDown. Mouse
 * clicks on the box, Alt+Down or Space open the dropdown, and choosing a leaf node copies its text
 * into the combo's Text. The constructor wraps the TreeView in treeViewHost and adds that to
 * dropDown. ComboTreeView, SelectedNode and SelectedKey all reach the same tree through that host.
 * The dropDowned flag is set by ShowDropDown and cleared in dropDown_Closed. Focus changes swap
 * colour pairs and write a hint to a message target, while key handling blocks typed characters
 * and pasting and moves between fields by Fid through NorlanexControlClass.ChangeFocusFid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using Norlanex.Win.Controls.Interfaces;

namespace Norlanex.Win.Controls.Bases
{
	/// <summary>コンボボックスツリービュー(基底クラス)コントロール</summary>
	/// <remarks></remarks>
	[ToolboxItemAttribute(false)]
	[DesignerAttribute(typeof(FidControlDesigner))]
	public class NorlanexBaseComboBoxTreeView : System.Windows.Forms.ComboBox, INorlanexCanFocusCtrls
	{
		/// <summary>
		/// OnKeyDown, OnKeyPress and OnPreviewKeyDown each check for Fid mode before doing Fid
		/// navigation or swallowing keys.
		/// </summary>
		private NorlanexFocusControlType _focusControlType = NorlanexFocusControlType.Fid;	//フォーカス制御方法
		/// <summary>
		/// Read only by OnPreviewKeyDown: when true in Fid mode, Tab becomes an input key so
		/// OnKeyDown receives it instead of the form moving focus.
		/// </summary>
		private bool _tabToEnter = true;	//Tabキーをエンターキー扱いにする

		// フォーカス取得時の前景色
		private Color _focusedForeColor = SystemColors.WindowText;
		// フォーカス取得時の背景色
		private Color _focusedBackColor = Color.Yellow;
		// 編集可能時の前景色
		private Color _foreColor = SystemColors.WindowText;
		// 編集可能時の背景色
		private Color _backColor = SystemColors.Window;

		// Windowsメッセージ通知
		private const int WM_LBUTTONDOWN = 0x0201;		// マウス左ボタンが押された
		/// <summary>
		/// WndProc swallows both of these messages and uses them to toggle the tree dropdown in
		/// place of the native list.
		/// </summary>
		private const int WM_LBUTTONDBLCLK = 0x0203;	// マウス左ボタンがDBLClickされた

		/// <summary>
		/// ComboTreeView casts this host's Control back to TreeView, so the host must keep wrapping
		/// the TreeView built in the constructor.
		/// </summary>
		private ToolStripControlHost treeViewHost;	// ComboBoxの子コントロール[TreeView]のToolStripヴァージョン
		private ToolStripDropDown dropDown;			// 上記コントロールのコンテナになるツールストリップ

		/// <summary>
		/// True from ShowDropDown until dropDown_Closed; WndProc and OnKeyDown read it to choose
		/// between opening and closing.
		/// </summary>
		private bool dropDowned;
		/// <summary>
		/// Set by OnKeyDown for Ctrl+V or Ctrl+X so that the next OnKeyPress drops exactly one
		/// character and then resets the flag.
		/// </summary>
		private bool keyPressHandled;

		/// <summary>
		/// Created in InitializeComponent; Dispose disposes dropDown only when this is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region メンバ<プロパティ用>の定義
		private bool _readOnly = false;
		private int _fid;
		private NorlanexFidFocusMaps _fidFocusMaps;
		/// <summary>
		/// Must stay non-null, because OnGotFocus and OnLostFocus read its MessageTargetControl on
		/// every focus change.
		/// </summary>
		private NorlanexInputMessage _focusMessage;
		private NorlanexUserData _userData;
		private bool _stateSerializable;
		private int _ID;
		private object _entity;
		/// <summary>
		/// InitLayout sets IsInitialized on this object; after that, its setters throw at run time
		/// unless design mode is detected.
		/// </summary>
		private NorlanexConstUserData _constUserData;
		#endregion

		/// <summary></summary>
		/// <remarks></remarks>
		[DefaultValue(false)]
		[Category("動作")]
		[Description("エディット コントロールの中の文字列を変更できるかどうかを設定します。")]
		public bool ReadOnly
		{
			get
			{
				return _readOnly;
			}
			set
			{
				_readOnly = value;

				// An empty ContextMenu replaces the default menu, and the styles make the control
				// non-selectable with its own mouse handling. RecreateHandle rebuilds the native
				// window so the new styles take effect.
				if( value == true )
				{
					//contextメニューを表示しない
					this.ContextMenu = new ContextMenu();
                 
					this.SetStyle( ControlStyles.Selectable, false );
					this.SetStyle( ControlStyles.UserMouse, true );
					this.UpdateStyles(); 

					this.RecreateHandle();
				}
				else
				{
					//contextメニューを表示する
					this.ContextMenu = null;

					// A null ContextMenu brings back the default menu, and the styles return to
					// selectable; the handle is recreated for the same reason as above.
					this.SetStyle( ControlStyles.Selectable, true );
					this.SetStyle( ControlStyles.UserMouse, false );
					this.UpdateStyles(); 

					this.RecreateHandle();
				}
			}
		}

		/// <summary>フィールド識別ＩＤを取得/設定します。</summary>
		/// <remarks></remarks>
		[Category("フォーカス制御")]
		[DefaultValue(0)]
		[Description("フィールド識別ID")]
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

		/// <summary>フォーカス制御方法を取得/設定します。</summary>
		/// <remarks></remarks>
		[Category("フォーカス制御")]
		[Description("フォーカス制御方法")]
		[DefaultValue(NorlanexFocusControlType.Fid)]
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

		/// <summary>Fid以外のフォーカス制御方法を利用する場合の移動先設定を取得/設定します</summary>
		/// <remarks></remarks>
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

		/// <summary>Tabキーをエンターキー扱いにするかどうかを再較します</summary>
		/// <remarks></remarks>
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
				_tabToEnter = value;
			}
		}

		/// <summary>フォーカスを取得した際の前景色を設定/取得します</summary>
		/// <remarks></remarks>
		[Category("表示")]
		[Description("フォーカス取得時の前景色を設定")]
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

		/// <summary>フォーカスを取得した際の背景色を設定/取得します</summary>
		/// <remarks></remarks>
		[Category("表示")]
		[Description("フォーカス取得時の背景色を設定")]
		[DefaultValue(typeof(Color), "Yellow")]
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

		/// <summary>フォーカスを取得した際に画面下部に入力方法等のメッセージを表示します</summary>
		/// <remarks></remarks>
		[Category("フォーカス制御")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("フォーカスメッセージ")]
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

		/// <summary>ユーザデータの格納領域へのアクセスを提供します</summary>
		/// <remarks>ユーザが自由に利用できる領域です</remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("ユーザが自由に利用できる領域")]
		[Category("データ")]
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

		/// <summary>プロパティウインドウに表示されるが、実行時のシリアライズはしない</summary>
		/// <remarks></remarks>
		[Category("表示")]
		[Description("コントロールの状態を保存")]
		[DefaultValue(false)]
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

		/// <summary>テキストが空かどうかを返します</summary>
		/// <remarks></remarks>
		[Browsable(false)]
		public bool IsNull
		{
			get
			{
				// Compares exactly with string.Empty, so text made only of spaces is not treated
				// as null.
				return this.Text == string.Empty;
			}
		}

		/// <summary>IDの格納領域へのアクセスを提供します</summary>
		/// <remarks>ユーザが自由に利用できる領域です</remarks>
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

		/// <summary>Entityの格納領域へのアクセスを提供します</summary>
		/// <remarks>ユーザが自由に利用できる領域です</remarks>
		[Browsable(false)]
		[DefaultValue(null)]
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

		/// <summary>定数用ユーザデータの格納領域へのアクセスを提供します</summary>
		/// <remarks>ユーザが自由に利用できる領域です</remarks>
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

		/// <summary>通常動作のForeColorの値(色)設定を隠しベースのForeColorプロパティに格納</summary>
		/// <remarks>編集不可、フォーカス取得等のタイミングで自動的に切り替わる</remarks>
		public new Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				// Also stored in _foreColor so OnLostFocus can restore this normal colour after
				// the focused colour was shown.
				base.ForeColor = value;
				_foreColor = value;
			}
		}
		
		/// <summary>通常動作のBackColorの値(色)設定を隠しベースのBackColorプロパティに格納</summary>
		/// <remarks>編集不可、フォーカス取得等のタイミングで自動的に切り替わる</remarks>
		public new Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				// Kept in _backColor for the same restore in OnLostFocus.
				base.BackColor = value;
				_backColor = value;
			}
		}

		/// <summary>ツリービュー</summary>
		/// <remarks></remarks>
		public TreeView ComboTreeView
		{
			get
			{
				// Every tree-related member of this class reaches the TreeView through this cast.
				return treeViewHost.Control as TreeView;
			}
		}

		/// <summary>選択状態かどうかを表すノードです</summary>
		/// <remarks></remarks>
		[Browsable(false)]
		public TreeNode SelectedNode
		{
			get
			{
				return ComboTreeView.SelectedNode;
			}
			set
			{
				// Assigning the node that is already selected does nothing. For a parent node,
				// AfterSelect fires during the assignment and blanks Text, then the next line sets
				// Text to the node's text anyway. Null goes through Clear, which also resets ID
				// and Entity.
				if( ComboTreeView.SelectedNode != value )
				{
					if( value != null )
					{
						ComboTreeView.SelectedNode = value;
						this.Text = value.Text;
					}
					else
					{
						this.Clear();
					}
				}				
			}
		}

		/// <summary>選択状態のキーを返します</summary>
		/// <remarks></remarks>
		public string SelectedKey
		{
			get
			{
				// The key is the node's Name, not its Text; it is empty when nothing is selected.
				if( ComboTreeView.SelectedNode != null )
				{
					return this.ComboTreeView.SelectedNode.Name;
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				// Find with true searches every level by Name, and null or empty skips the search.
				// With two nodes named "A", the first one Find returns wins. When nothing matches,
				// SelectedNode is set to null, which calls Clear.
				TreeNode[] selectedNode = string.IsNullOrEmpty(value) ? new TreeNode[0] : ComboTreeView.Nodes.Find(value,true);

				if( selectedNode.Length > 0 )
				{
					this.SelectedNode = selectedNode[0];
				}
				else
				{
					this.SelectedNode = null;
				}
			}
		}

		/// <summary>内容をクリアーします</summary>
		/// <remarks></remarks>
		public void Clear()
		{
			// Collapses the tree, then selects the first root and then null. AfterSelect therefore
			// runs once for Nodes[0] before the selection is removed and Text is emptied.
			this.SuspendLayout();
			this.ComboTreeView.CollapseAll();

			if( this.ComboTreeView.Nodes.Count > 0 )
			{
				this.ComboTreeView.SelectedNode = this.ComboTreeView.Nodes[0];
			}

			this.ComboTreeView.SelectedNode = null;
			// Of the user storage, only ID and Entity are reset; UserData and ConstUserData keep
			// their values.
			this._ID = 0;
			this.Entity = null;

			this.Text = string.Empty;
			this.ResumeLayout( false );
		}


		/// <summary>コンストラクタ</summary>
		/// <remarks></remarks>
		public NorlanexBaseComboBoxTreeView()
		{
			// Runs first so components exists before anything else is built.
			this.InitializeComponent();

			// These objects are created up front because their properties are serialized with
			// Content visibility, which fills the existing instance.
			_fidFocusMaps = new NorlanexFidFocusMaps();
			_userData = new NorlanexUserData();
			_focusMessage = new NorlanexInputMessage();
			_constUserData = new NorlanexConstUserData();

			// 1.treeViewをホストするToolStripDropDownコントロールを準備する

			// TreeView
			TreeView treeView = new TreeView();
			treeView.BorderStyle = BorderStyle.None;
			// AfterSelect keeps Text in step with the tree, and DoubleClick and KeyPress close the
			// dropdown on a leaf node.
			treeView.AfterSelect +=new TreeViewEventHandler(this.treeView_AfterSelect);
			treeView.DoubleClick +=new EventHandler(this.treeView_DoubleClick);
			treeView.Click +=new EventHandler(this.treeView_Click);
			treeView.KeyPress += new KeyPressEventHandler(this.treeView_OnKeyPress);
 
			treeView.GotFocus += new EventHandler(this.treeView_GotFocu);
			treeView.Enter += new EventHandler(this.treeView_Enter);
			treeView.LostFocus += new EventHandler(this.treeView_LostFocus);
			treeView.Leave += new EventHandler(this.treeView_Leave);

			// ToolStripControlHost ... treeViewがツールストリップコントロール化したデータを保持する
			this.treeViewHost = new ToolStripControlHost(treeView);
			this.treeViewHost.GotFocus += new EventHandler(this.treeViewHost_GotFocu);
			this.treeViewHost.Enter += new EventHandler(this.treeViewHost_Enter);
			this.treeViewHost.LostFocus += new EventHandler(this.treeViewHost_LostFocus);
			this.treeViewHost.Leave += new EventHandler(this.treeViewHost_Leave);

			// ToolStripDropDown ... treeViewHoseとわりと簡単に被せることができる
			this.dropDown = new ToolStripDropDown();

			// The width is copied once here; ShowDropDown later sizes the host from DropDownWidth
			// and DropDownHeight.
			dropDown.Width = this.Width;

			dropDown.Items.Add(treeViewHost);
			// With AutoClose, clicking outside closes the dropdown, which raises Closed and so
			// clears dropDowned.
			dropDown.AutoClose = true;
			dropDown.Closed += new ToolStripDropDownClosedEventHandler(this.dropDown_Closed);
			dropDown.GotFocus += new EventHandler(this.dropDown_GotFocu);
			dropDown.Enter += new EventHandler(this.dropDown_Enter);
			dropDown.LostFocus += new EventHandler(this.dropDown_LostFocus);
			dropDown.Leave += new EventHandler(this.dropDown_Leave);
		}

		/// <summary>コントロールに関連づけられたフォントを変更するときに発生します</summary>
		/// <remarks></remarks>
		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);

			// Clone gives the tree its own Font instance that matches the combo's new font.
			this.ComboTreeView.Font = (Font)this.Font.Clone();
		}

		/// <summary>フォーカスを失ったときに発生するイベントです</summary>
		/// <remarks></remarks>
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);

			// If the target is a StatusStrip, only its first ToolStripStatusLabel is cleared; any
			// other control has its Text cleared.
			if( _focusMessage.MessageTargetControl != null )
			{
				if( (_focusMessage.MessageTargetControl)  is StatusStrip )
				{
					StatusStrip ss = (StatusStrip)_focusMessage.MessageTargetControl;

					for( int i = 0; i < ss.Items.Count; i++ )
					{
						if( ss.Items[i] is ToolStripStatusLabel )
						{
							ss.Items[i].Text = string.Empty;
							break;
						}
					}
				}
				else
				{
					_focusMessage.MessageTargetControl.Text = string.Empty;
				}
			}

			// Writes through base so the stored normal colours in _backColor and _foreColor are
			// not overwritten.
			base.BackColor = _backColor;
			base.ForeColor = _foreColor;
			this.Refresh();
		}

		/// <summary>フォーカスを受けたときに発生します</summary>
		/// <remarks></remarks>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);

			// Mirrors OnLostFocus: shows InputMessage in the first status label, or in the
			// target's Text.
			if( _focusMessage.MessageTargetControl != null )
			{
				if( (_focusMessage.MessageTargetControl)  is StatusStrip )
				{
					StatusStrip ss = (StatusStrip)_focusMessage.MessageTargetControl;

					for( int i = 0; i < ss.Items.Count; i++ )
					{
						if( ss.Items[i] is ToolStripStatusLabel )
						{
							ss.Items[i].Text = _focusMessage.InputMessage;
							break;
						}
					}
				}
				else
				{
					_focusMessage.MessageTargetControl.Text = _focusMessage.InputMessage;
				}
			}

			// The focused colours go through base, so the normal pair kept for OnLostFocus stays
			// intact.
			base.BackColor = _focusedBackColor;
			base.ForeColor = _focusedForeColor;
			this.Refresh();
		}

		/// <summary>キーを押したときに発生します</summary>
		/// <remarks></remarks>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Alt+Down or Space opens the dropdown if it is closed, and the key is marked handled
			// either way.
			if(( e.Alt == true && e.KeyCode == Keys.Down) || ( e.KeyCode == Keys.Space) )
			{
				if( !this.dropDowned )
				{
					this.ShowDropDown();
				}

				e.Handled = true;
			}
			else if( e.KeyCode == Keys.F4 && e.Shift == false )
			{
				// F4 without Shift is swallowed, so it opens nothing.
				e.Handled = true;
			}
			else
			{
				if( e.Control == true )
				{
					// Blocks paste and cut. The flag also makes OnKeyPress discard the character
					// produced by the same keystroke.
					if(( e.KeyCode == Keys.V ) || ( e.KeyCode == Keys.X))
					{
						//コピー貼付禁止
						e.Handled = true;
						keyPressHandled = true;
					}
				}

				// Clears the tree selection and Text in the same way as Clear, but keeps ID and
				// Entity.
				if(( e.KeyCode == Keys.Delete ) || ( e.KeyCode == Keys.Back))
				{
					this.SuspendLayout();
					this.ComboTreeView.CollapseAll();

					if( this.ComboTreeView.Nodes.Count > 0 )
					{
						this.ComboTreeView.SelectedNode = this.ComboTreeView.Nodes[0];
					}

					this.ComboTreeView.SelectedNode = null;

					this.Text = string.Empty;
					this.ResumeLayout( false );
				}
				else
				{
					// In Fid mode, Return, Up and Down go to ChangeFocusFid; its result is ignored
					// and the key is not marked handled.
					if( e.Shift == false && ( e.KeyCode == Keys.Return || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down ))
					{
						if( this.FocusControlType == NorlanexFocusControlType.Fid )
						{
							NorlanexControlClass.ChangeFocusFid( this,  e.KeyCode);
						}
					}
					else
					{
						if( e.Shift == false && e.KeyCode == Keys.Left )
						{
							// Left leaves the field only when the caret is at the start with
							// nothing selected, or in DropDownList style. For example, with Text
							// "abc" and the caret at 0 it moves focus, while with the caret at 2
							// it moves the caret. The key is marked handled only when
							// ChangeFocusFid returns true.
							if( this.DropDownStyle == ComboBoxStyle.DropDownList || ( this.SelectionLength == 0 && this.SelectionStart == 0 ) )
							{
								if( this.FocusControlType == NorlanexFocusControlType.Fid && NorlanexControlClass.ChangeFocusFid( this, e.KeyCode ) == true )
								{
									e.Handled = true;
								}
							}
						}
						else if( e.Shift == false && e.KeyCode == Keys.Right )
						{
							// Right works the same way at the end of the text; with Text "abc",
							// the caret must be at 3.
							if( this.DropDownStyle == ComboBoxStyle.DropDownList || ( this.SelectionLength == 0 && this.SelectionStart == this.Text.Length ) )
							{
								if( this.FocusControlType == NorlanexFocusControlType.Fid && NorlanexControlClass.ChangeFocusFid( this, e.KeyCode ) == true )
								{
									e.Handled = true;
								}
							}
						}
						else if( e.Shift == false && e.KeyCode == Keys.Tab )
						{
							// Tab reaches this point only if OnPreviewKeyDown made it an input
							// key; it is sent on as Return, and Shift+Tab as Up.
							if( this.FocusControlType == NorlanexFocusControlType.Fid )
							{
								NorlanexControlClass.ChangeFocusFid( this, Keys.Return );
							}
						}
						else if( e.Shift == true && e.KeyCode == Keys.Tab )
						{
							if( this.FocusControlType == NorlanexFocusControlType.Fid )
							{
								NorlanexControlClass.ChangeFocusFid( this, Keys.Up );
							}
						}
					}
				}
			}

			// Base runs last, so KeyDown subscribers see the Handled value set above.
			base.OnKeyDown( e );
		}

		/// <summary>ユーザーがキーを押し続けた場合に、複数回発生します</summary>
		/// <remarks></remarks>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Consumes the one character that follows Ctrl+V or Ctrl+X.
			if (this.keyPressHandled)
			{
				e.Handled = true;
				this.keyPressHandled = false;
				return;
			}

			this.keyPressHandled = false;

			// Enter is swallowed only in Fid mode, while every printable character is always
			// swallowed so typing cannot change Text. Other control characters are left unhandled.
			if( e.KeyChar == '\r' )
			{
				if( this.FocusControlType == NorlanexFocusControlType.Fid )
				{
					e.Handled = true;
				}
			}
			else if( !char.IsControl( e.KeyChar ) )
			{
				e.Handled = true;
			}		
		}

		/// <summary>個々の入力方法エディタが[TAB]キーを直接処理できるかどうかを設定します</summary>
		/// <remarks></remarks>
		protected override void OnPreviewKeyDown( PreviewKeyDownEventArgs e )
		{
			// Tab is treated as an input key only when TabToEnter is true and the mode is Fid;
			// otherwise normal tab order applies.
			if( e.KeyCode == Keys.Tab && this._tabToEnter == true && _focusControlType == NorlanexFocusControlType.Fid )
			{
				e.IsInputKey = true;
			}
		}

		/// <summary>イベントTreeView.AfterSelectの内容です</summary>
		/// <remarks></remarks>
		public void treeView_AfterSelect( object sender, TreeViewEventArgs e )
		{
			// Only a leaf node fills Text. For example, a leaf "Tokyo" sets Text to "Tokyo", while
			// its parent "Kanto" sets Text to "".
			if( this.ComboTreeView.SelectedNode != null )
			{
				if( this.ComboTreeView.SelectedNode.Nodes.Count == 0 )
				{
					this.Text = this.ComboTreeView.SelectedNode.Text;
				}
				else
				{
					this.Text = string.Empty;
				}
			}
		}

		/// <summary>イベントTreeView.DoubleClickの内容です</summary>
		/// <remarks></remarks>
		private void treeView_DoubleClick(object sender, EventArgs e)
		{
			// Closes only on a leaf, so double-clicking a parent leaves the dropdown open.
			if( this.ComboTreeView.SelectedNode != null && this.ComboTreeView.SelectedNode.Nodes.Count == 0 )
			{
				dropDown.Close();
			}
		}

		/// <summary>イベントTreeView.Clickの内容です</summary>
		/// <remarks></remarks>
		private void treeView_Click( object sender, EventArgs e )
		{
			if( this.ComboTreeView.SelectedNode != null && this.ComboTreeView.SelectedNode.Nodes.Count == 0 )
			{
			}
		}

		/// <summary>イベントTreeView.OnKeyPressの内容です</summary>
		/// <remarks></remarks>
		public void treeView_OnKeyPress(object o, KeyPressEventArgs e)
		{
			// Enter on a leaf closes the dropdown, and Space on a node with children toggles
			// between expanded and collapsed.
			if( e.KeyChar == '\r' )
			{
				if( this.ComboTreeView.SelectedNode != null && this.ComboTreeView.SelectedNode.Nodes.Count == 0 )
				{
					this.dropDown.Close();
					e.Handled = true;
				}
			}
			else if( e.KeyChar == ' ' )
			{
				if( this.ComboTreeView.SelectedNode.Nodes.Count > 0 )
				{
					if( !this.ComboTreeView.SelectedNode.IsExpanded )
					{
						this.ComboTreeView.SelectedNode.Expand();
					}
					else
					{
						this.ComboTreeView.SelectedNode.Collapse();
					}

					e.Handled = true;
				}
			}
		}

		/// <summary></summary>
		/// <remarks></remarks>
		protected override void WndProc( ref Message m )
		{
			// Left-button down and double-click never reach base, so the native list and the text
			// caret never react. Each click toggles the tree dropdown according to dropDowned, and
			// all other messages pass through.
			if (m.Msg == WM_LBUTTONDBLCLK || m.Msg == WM_LBUTTONDOWN)
			{
				//textboxの部分がクリックされても処理しない、ドロップダウンのみ動作させる
				{
					if (!dropDowned)
					{
						ShowDropDown();
					}
					else
					{
						dropDown.Close();
					}
				}
			}
			else
			{
				base.WndProc (ref m);
			}
		}

		/// <summary>親フォームを取得します</summary>
		/// <remarks></remarks>
		private Control GetParentForm(Control control)
		{
			// Returns the control itself if it is a Form; otherwise it recurses on Parent and
			// returns null when the chain ends without a Form.
			if (control == null) return null;
			
			if (control is Form) return control;
			
			return GetParentForm(control.Parent);
		}

		/// <summary>ドロップダウンを表示します</summary>
		/// <remarks></remarks>
		private void ShowDropDown()
		{
			if (dropDown != null)
			{
				// Focuses the combo first, when it can take focus, so OnGotFocus applies the focus
				// colours and message before the tree takes focus.
				if((!this.Focused) && ( this.CanFocus == true))
				{
					this.Focus();
				}

				// For example, DropDownWidth 200 and DropDownHeight 106 give a 198x106 host. It is
				// shown at the combo's bottom-left corner, and focusing the host sends keys to the
				// tree's KeyPress handler.
				treeViewHost.Size = new Size(this.DropDownWidth - 2, this.DropDownHeight);
				dropDown.Show(this, 0, this.Height);
				treeViewHost.Focus();
				dropDowned = true;
			}
		}

		/// <summary>treeViewHostGotFocuイベント</summary>
		/// <remarks></remarks>
		private void treeViewHost_GotFocu(object sender, EventArgs e)
		{
		}
		/// <summary>treeViewHostEnterイベント</summary>
		/// <remarks></remarks>
		private void treeViewHost_Enter(object sender, EventArgs e)
		{
		}
		/// <summary>treeViewHostLostFocusイベント</summary>
		/// <remarks></remarks>
		private void treeViewHost_LostFocus(object sender, EventArgs e)
		{
		}
		/// <summary>treeViewHostLeaveイベント</summary>
		/// <remarks></remarks>
		private void treeViewHost_Leave(object sender, EventArgs e)
		{
		}

		/// <summary>dropDownGotFocuイベント</summary>
		/// <remarks></remarks>
		private void dropDown_GotFocu(object sender, EventArgs e)
		{
		}
		/// <summary>dropDownEnterイベント</summary>
		/// <remarks></remarks>
		private void dropDown_Enter(object sender, EventArgs e)
		{
		}
		/// <summary>dropDownLostFocusイベント</summary>
		/// <remarks></remarks>
		private void dropDown_LostFocus(object sender, EventArgs e)
		{
		}
		/// <summary>dropDownLeaveイベント</summary>
		/// <remarks></remarks>
		private void dropDown_Leave(object sender, EventArgs e)
		{
		}
		/// <summary>treeViewGotFocuイベント</summary>
		/// <remarks></remarks>
		private void treeView_GotFocu(object sender, EventArgs e)
		{
		}
		/// <summary>treeViewEnterイベント</summary>
		/// <remarks></remarks>
		private void treeView_Enter(object sender, EventArgs e)
		{
		}
		/// <summary>treeViewLostFocusイベント</summary>
		/// <remarks></remarks>
		private void treeView_LostFocus(object sender, EventArgs e)
		{
		}
		/// <summary>treeViewLeaveイベント</summary>
		/// <remarks></remarks>
		private void treeView_Leave(object sender, EventArgs e)
		{
		}
		/// <summary>dropDown.Closedイベント</summary>
		/// <remarks></remarks>
		protected virtual void dropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			// When Text is empty, because a parent node or nothing was chosen, the tree selection
			// is cleared so SelectedNode and SelectedKey report nothing.
			if( this.Text == string.Empty )
			{
				this.ComboTreeView.SelectedNode = null;
			}

			// The flag is reset after hiding, so the next click or Alt+Down opens the dropdown
			// again.
			this.dropDown.Hide();
			this.dropDowned = false;
		}

		/// <summary>コントロールを描画します</summary>
		/// <remarks></remarks>
		protected override void OnPaint( PaintEventArgs pe )
		{
			base.OnPaint( pe );
		}


		/// <summary>InitLayout は、コントロールの初期化が済んだことを Windows フォーム デザイナーに知らせるためにコードで呼び出されます</summary>
		/// <remarks></remarks>
		protected override void InitLayout()
		{
			base.InitLayout();
			// Values assigned to ConstUserData before this call are kept. Later run-time writes
			// throw unless design mode is detected.
			_constUserData.IsInitialized = true;
		}

		/// <summary>リソースをクリーンアップします</summary>
		/// <remarks></remarks>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				if (dropDown != null)
				{
					// dropDown is not in components, so it is disposed here and set to null, which
					// makes ShowDropDown's null check skip it.
					dropDown.Dispose();
					dropDown = null;
				}

				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>コンポーネントを初期化します</summary>
		/// <remarks></remarks>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}
}
