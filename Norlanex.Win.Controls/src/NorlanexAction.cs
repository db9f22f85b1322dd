/*
 * Holds the display and behaviour settings for one function-key button: caption text, enabled
 * state, text alignment, colours, visual-style background and whether it may take focus. It only
 * stores values and raises no change notification, so whatever draws the button must read them
 * again to show a change. ExpandableObjectConverter lets a property grid open an instance and edit
 * its fields in place.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Norlanex.Win.Controls
{
	/// <summary>
	/// NorlanexActionクラス(Fキーアクション)
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class NorlanexAction
	{
		#region メンバ変数

		/// <summary>
		/// Each initial value here equals the DefaultValue attribute on its property, so the
		/// designer writes out only values that differ from these.
		/// </summary>
		private string _text = string.Empty;
		private bool _enabled = true;
		private ContentAlignment _textAlign = ContentAlignment.MiddleCenter;
		private Color _foreColor = SystemColors.ControlText;
		private Color _backColor = SystemColors.Control;
		private bool _useVisualStyleBackColor = true;
		private bool _acceptsFocus = false;

		#endregion


		#region パブリックプロパティ

		/// <summary>
		/// Fキーボタンに表示するテキスト
		/// </summary>
		[Category("表示")]
		[DefaultValue("")]
		[Description("ボタンに表示するテキストです。")]
		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				_text = value;
			}
		}

		/// <summary>
		/// Fキーボタンが有効ならTrue
		/// </summary>
		[Category("動作")]
		[DefaultValue(true)]
		[Description("ボタンが有効かどうかを示します。")]
		public bool Enabled
		{
			get
			{
				return _enabled;
			}
			set
			{
				_enabled = value;
			}
		}

		/// <summary>
		/// Fキーボタンに表示している文字列の位置
		/// </summary>
		[Category("表示")]
		[DefaultValue(ContentAlignment.MiddleCenter)]
		[Description("コントロールに表示される文字列の配置です。")]
		public ContentAlignment TextAlign
		{
			get
			{
				return _textAlign;
			}
			set
			{
				// The comparison only skips a same-value write; nothing is raised or repainted, so
				// an owner that has already drawn the button keeps the old alignment until it
				// reads this property again.
				if (_textAlign != value) {
					_textAlign = value;
				}
			}
		}

		/// <summary>
		/// テキストの色
		/// </summary>
		[Category("表示")]
		[DefaultValue(typeof(Color), "ControlText")]
		[Description("テキストを表示するのに使用される、コンポーネントの前景色です。")]
		public Color ForeColor
		{
			get
			{
				return _foreColor;
			}
			set
			{
				if (_foreColor != value) {
					_foreColor = value;
				}
			}
		}

		/// <summary>
		/// ボタンの色
		/// </summary>
		[Category("表示")]
		[DefaultValue(typeof(Color), "Control")]
		[Description("コンポーネントの背景色です。")]
		public Color BackColor
		{
			get
			{
				return _backColor;
			}
			set
			{
				if (_backColor != value) {
					_backColor = value;
				}
			}
		}

		/// <summary>
		/// ボタンの色をスタイルベースに変更するどうか
		/// </summary>
		[Category("表示")]
		[DefaultValue(true)]
		[Description("visual スタイルがサポートされている場合に、visualスタイルを使用して背景を描画するかを決定します。")]
		public bool UseVisualStyleBackColor
		{
			get
			{
				return _useVisualStyleBackColor;
			}
			set
			{
				if (_useVisualStyleBackColor != value) {
					_useVisualStyleBackColor = value;
				}
			}
		}

        /// <summary>
        /// フォーカスを取得することを許可
        /// </summary>
        [Category("動作")]
        [DefaultValue(false)]
        [Description("フォーカスの受取を許可します。")]
        public bool AcceptsFocus
        {
            get
            {
                return _acceptsFocus;
            }
            set
            {
                if (_acceptsFocus != value)
                {
                    _acceptsFocus = value;
                }
            }
        }


		#endregion
	}

}
