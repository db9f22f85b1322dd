/*
 * Holds the toolbox-visible control built on the base class, plus four property holders the base
 * exposes: user data, constant user data, Fid focus targets and the focus message target.
 * ExpandableObjectConverter lets the property grid show each holder as nested properties.
 * NorlanexConstUserData accepts writes in design mode or before its owner sets IsInitialized in
 * InitLayout; after that, its setters throw MemberAccessException.
 */
using System;
using System.Windows.Forms;
using Norlanex.Win.Controls.Bases;
using System.ComponentModel;

namespace Norlanex.Win.Controls
{
	/// <summary>コンボボックスツリービュー(MSDN)コントロール</summary>
	/// <remarks></remarks>
	[ToolboxItemAttribute(true)]
	public class NorlanexComboBoxTreeView : NorlanexBaseComboBoxTreeView
	{
		/// <summary>
		/// Separate from the base class's container; it is disposed here before base.Dispose runs.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary></summary>
		/// <remarks></remarks>
		public NorlanexComboBoxTreeView()
		{
			this.InitializeComponent();
		}
		/// <summary>コントロールを描画します</summary>
		/// <remarks></remarks>

		protected override void OnPaint( PaintEventArgs pe )
		{
			base.OnPaint( pe );
		}

		/// <summary>リソースをクリーンアップします</summary>
		/// <remarks></remarks>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				// Disposed only when disposing is true, then base.Dispose cleans up the base
				// class's dropdown and container.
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

	/// <summary>ユーザデータの格納領域へのアクセスを提供する型拡張クラスです</summary>
	/// <remarks>ユーザが自由に利用できる領域です</remarks>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class NorlanexUserData
	{
		/// <summary>
		/// Plain read/write storage. The strings start as empty to match their DefaultValue(""), so
		/// the designer does not serialize untouched values.
		/// </summary>
		private int _int1;
		private int _int2;
		private string _str1 = string.Empty;
		private string _str2 = string.Empty;

		/// <summary>Int1の数値を取得/設定します。</summary>
		/// <remarks></remarks>
		[Category("データ")]
		[DefaultValue(0)]
		[Description("ユーザが自由に利用できる数値領域1(int型)")]
		public int Int1
		{
			get
			{
				return _int1;
			}
			set
			{
				_int1 = value;
			}
		}

		/// <summary>Int2の数値を取得/設定します。</summary>
		/// <remarks></remarks>
		[Category("データ")]
		[DefaultValue(0)]
		[Description("ユーザが自由に利用できる数値領域2(int型)")]
		public int Int2
		{
			get
			{
				return _int2;
			}
			set
			{
				_int2 = value;
			}
		}

		/// <summary>Str1の文字列を取得/設定します。</summary>
		/// <remarks></remarks>
		[Category("データ")]
		[DefaultValue("")]
		[Description("ユーザが自由に利用できる文字列領域1(string型)")]
		public string Str1
		{
			get
			{
				return _str1;
			}
			set
			{
				_str1 = value;
			}
		}

		/// <summary>Str2の文字列を取得/設定します。</summary>
		/// <remarks></remarks>
		[Category("データ")]
		[DefaultValue("")]
		[Description("ユーザが自由に利用できる文字列領域2(string型)")]
		public string Str2
		{
			get
			{
				return _str2;
			}
			set
			{
				_str2 = value;
			}
		}
	}

	/// <summary>定数データ(実行時の値変更不可)の格納領域へのアクセスを提供する型拡張クラスです</summary>
	/// <remarks>ユーザが自由に利用できる領域です</remarks>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class NorlanexConstUserData
	{
		/// <summary>
		/// False until the owning control sets it through protected internal access in InitLayout;
		/// it gates every setter below.
		/// </summary>
		private bool _isInitialized;
		private int _int1;
		private int _int2;
		private string _str1 = string.Empty;
		private string _str2 = string.Empty;

		/// <summary>コントロールの初期化の成否の値を取得/設定します</summary>
		/// <remarks>ユーザが変更することはありません</remarks>
		[Browsable(false)]
		protected internal bool IsInitialized
		{
			get
			{
				return _isInitialized;
			}
			set
			{
				_isInitialized = value;
			}
		}

		/// <summary>Int1の数値を取得/設定します。</summary>
		/// <remarks></remarks>
		[Category("データ")]
		[DefaultValue(0)]
		[Description("ユーザが自由に利用できる数値領域1(int型)")]
		public int Int1
		{
			get
			{
				return _int1;
			}
			set
			{
				// For example, a form that sets Int1 = 5 before the control's InitLayout succeeds,
				// while setting it at run time afterwards throws. Each setter below repeats this
				// test.
				if( isInDesignMode() == true || _isInitialized == false )
				{
					_int1 = value;
				}
				else
				{
					throw new System.MemberAccessException( "\"ConstUserData.Int1\"は、実行時の書き込みを許可していません。" );
				}
			}
		}

		/// <summary>Int2の数値を取得/設定します。</summary>
		/// <remarks></remarks>
		[Category("データ")]
		[DefaultValue(0)]
		[Description("ユーザが自由に利用できる数値領域2(int型)")]
		public int Int2
		{
			get
			{
				return _int2;
			}
			set
			{
				if( isInDesignMode() == true || _isInitialized == false )
				{
					_int2 = value;
				}
				else
				{
					throw new System.MemberAccessException( "\"ConstUserData.Int2\"は、実行時の書き込みを許可していません。" );
				}
			}
		}

		/// <summary>Str1の文字列を取得/設定します。</summary>
		/// <remarks></remarks>
		[Category("データ")]
		[DefaultValue("")]
		[Description("ユーザが自由に利用できる文字列領域1(string型)")]
		public string Str1
		{
			get
			{
				return _str1;
			}
			set
			{
				if( isInDesignMode() == true || _isInitialized == false )
				{
					_str1 = value;
				}
				else
				{
					throw new System.MemberAccessException( "\"ConstUserData.Str1\"は、実行時の書き込みを許可していません。" );
				}
			}
		}

		/// <summary>Str2の文字列を取得/設定します。</summary>
		/// <remarks></remarks>
		[Category("データ")]
		[DefaultValue("")]
		[Description("ユーザが自由に利用できる文字列領域2(string型)")]
		public string Str2
		{
			get
			{
				return _str2;
			}
			set
			{
				if( isInDesignMode() == true || _isInitialized == false )
				{
					_str2 = value;
				}
				else
				{
					throw new System.MemberAccessException( "\"ConstUserData.Str2\"は、実行時の書き込みを許可していません。" );
				}
			}
		}

		/// <summary>DesignMode中かどうかを返します</summary>
		/// <remarks></remarks>
		private bool isInDesignMode()
		{
			// Checks LicenseManager's design-time mode first, then compares the current process
			// name, upper-cased, with a fixed name. This runs on every setter call.
			bool result = false;

			if( System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime )
			{
				result = true;
			}
			else if( System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToUpper().Equals( "DEVENV" ) )
			{
				result = true;
			}

			return result;
		}
	}

	/// <summary>Fidフォーカス制御での移動先設定を提供する型拡張クラスです</summary>
	/// <remarks></remarks>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class NorlanexFidFocusMaps
	{
		/// <summary>
		/// Each field holds a target Fid for one key, as named by its property; all start at 0.
		/// </summary>
		private int _cr;
		private int _down;
		private int _up;
		private int _left;
		private int _right;

		/// <summary>[ENTER]キー押下時の移動先Fidを取得/設定します</summary>
		/// <remarks></remarks>
		[Category("フォーカス制御")]
		[DefaultValue(0)]
		[Description("[ENTER]キー押下時の移動先Fid")]
		public int Cr
		{
			get
			{
				return _cr;
			}
			set
			{
				_cr = value;
			}
		}

		/// <summary>[↓]カーソル押下時の移動先Fidを取得/設定します</summary>
		/// <remarks></remarks>
		[Category("フォーカス制御")]
		[DefaultValue(0)]
		[Description("[↓]キー押下時の移動先Fid")]
		public int Down
		{
			get
			{
				return _down;
			}
			set
			{
				_down = value;
			}
		}

		/// <summary>[↑]カーソル押下時の移動先Fidを取得/設定します</summary>
		/// <remarks></remarks>
		[Category("フォーカス制御")]
		[DefaultValue(0)]
		[Description("[↑]キー押下時の移動先Fid")]
		public int Up
		{
			get
			{
				return _up;
			}
			set
			{
				_up = value;
			}
		}

		/// <summary>[←]カーソル押下時の移動先Fidを取得/設定します</summary>
		/// <remarks></remarks>
		[Category("フォーカス制御")]
		[DefaultValue(0)]
		[Description("[←]キー押下時の移動先Fid")]
		public int Left
		{
			get
			{
				return _left;
			}
			set
			{
				_left = value;
			}
		}

		/// <summary>[→]カーソル押下時の移動先Fidを取得/設定します</summary>
		/// <remarks></remarks>
		[Category("フォーカス制御")]
		[DefaultValue(0)]
		[Description("[→]キー押下時の移動先Fid")]
		public int Right
		{
			get
			{
				return _right;
			}
			set
			{
				_right = value;
			}
		}
	}

	/// <summary>InputMessage送り先設定を提供する型拡張クラスです</summary>
	/// <remarks></remarks>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class NorlanexInputMessage
	{
		/// <summary>
		/// Starts empty, so OnGotFocus shows a blank message unless this is set.
		/// </summary>
		private string _inputMessage = string.Empty;
		/// <summary>
		/// When null, focus changes show no message. A StatusStrip gets the text in its first
		/// ToolStripStatusLabel; any other control gets it in Text.
		/// </summary>
		private Control _targetControl;

		/// <summary>フォーカス取得時のメッセージを取得/設定します</summary>
		/// <remarks></remarks>
		[Category("フォーカス制御")]
		[DefaultValue("")]
		[Description("フォーカス取得時のメッセージ")]
		public string InputMessage
		{
			get
			{
				return _inputMessage;
			}
			set
			{
				_inputMessage = value;
			}
		}

		/// <summary>メッセージ表示するコントロールを取得/設定します</summary>
		/// <remarks></remarks>
		[Category("フォーカス制御")]
		[DefaultValue(null)]
		[Description("メッセージ表示するコントロール")]
		public Control MessageTargetControl
		{
			get
			{
				return _targetControl;
			}
			set
			{
				_targetControl = value;
			}
		}
	}

}
