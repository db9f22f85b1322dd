/*
 * Extends GroupBox with its own border painting chosen by BorderStyle. With None it fills the
 * client area with BackColor; with Solid it fills and then strokes a rectangle in BorderColor at
 * BorderWidth. For any other style it leaves painting to GroupBox. Setters for BorderStyle,
 * BorderColor and BorderWidth store the value and call Refresh, so the next paint uses it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Drawing.Drawing2D;



namespace Norlanex.Win.Controls
{
	/// <summary>
	/// NorlanexGroupBoxクラス
	/// </summary>
	[ToolboxItem(true)]
	public class NorlanexGroupBox : GroupBox
	{
		#region メンバ変数
		
		private GroupBorderStyle _borderStyle = new GroupBorderStyle();
		private NorlanexBorderStyle _abBorderStyle = new NorlanexBorderStyle();
		private Color _borderColor = System.Drawing.SystemColors.WindowFrame;
		private int _borderWidth = 0;
		private System.ComponentModel.IContainer components;

		#endregion

		#region パブリックプロパティ

		/// <summary>
		/// 境界線を設定するかどうかを取得または設定します。（破棄予定）
		/// </summary>
		[Category("表示")]
		[DefaultValue(GroupBorderStyle.None)]
		[Description("境界線を設定するかどうかを示します。-破棄予定-")]
		[Browsable(false)]
		public GroupBorderStyle GroupBorderStyle
		{
			get	{
				return _borderStyle;
			}

			set{
			}
		}
		/// <summary>
		/// 境界線を設定するかどうかを取得または設定します。
		/// </summary>
		[Category("表示")]
		[DefaultValue(NorlanexBorderStyle.None)]
		[Description("コントロールの境界線スタイルを取得または設定します。")]
		public NorlanexBorderStyle BorderStyle
		{
			get{
				return _abBorderStyle;
			}

			set{
				if (_abBorderStyle != value) {
					_abBorderStyle = value;
					// Refresh runs only when the style actually changes, so assigning the current
					// value does not repaint.
					Refresh();
				}
			}
		}
		/// <summary>
		/// 境界線の色を取得または設定します。
		/// </summary>
		[Category("表示")]
		[DefaultValue(typeof(Color), "WindowFrame")]
		[Description("境界線の色を設定します。（BorderStyleがNoneの場合のみ動作）")]
		public Color BorderColor
		{
			get{
				return _borderColor;
			}

			set{
				_borderColor = value;
				// Unlike BorderStyle, this repaints on every assignment, even when the colour is
				// unchanged.
				Refresh();
			}
		}
		/// <summary>
		///枠線の幅を取得または設定します。
		/// </summary>
		[Category("表示")]
		[DefaultValue(0)]
		[Description("コントロールの境界線の幅を取得または設定します。")]
		public int BorderWidth
		{
			get{
				return _borderWidth;
			}

			set{
				_borderWidth = value;
				Refresh();
			}
		}
		#endregion

		#region protected メソッド

		/// <summary>
		/// 描画イベント
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// For None and Solid base.OnPaint is not called, so GroupBox's own frame and caption
			// are not drawn by it here.
			if (_abBorderStyle == NorlanexBorderStyle.None)
			{
				System.Drawing.Rectangle rect = this.ClientRectangle;
				System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(this.BackColor);
				e.Graphics.FillRectangle(sb, rect);
				sb.Dispose();
			}
			else if(_abBorderStyle == NorlanexBorderStyle.Solid)
			{
				System.Drawing.Rectangle rect = this.ClientRectangle;
				System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(this.BackColor);
				e.Graphics.FillRectangle(sb, rect);
				sb.Dispose();

				// A width of 0 or less skips the stroke, leaving only the fill.
				if (_borderWidth > 0) {
					// The rectangle is moved in by half the pen width so the centred stroke stays
					// inside the client area; the integer division already drops the fraction.
					// Example: client 100x40 and width 5 give 5/2 = 2, so the rectangle becomes
					// (2, 2, 95, 35).
					rect.X = rect.X + Convert.ToInt32(System.Decimal.Floor(Convert.ToDecimal(this.BorderWidth / 2)));
					rect.Y = rect.Y + Convert.ToInt32(System.Decimal.Floor(Convert.ToDecimal(this.BorderWidth / 2)));
					rect.Width = rect.Width - this.BorderWidth;
					rect.Height = rect.Height - this.BorderWidth;
					e.Graphics.DrawRectangle(new System.Drawing.Pen(this._borderColor, _borderWidth), rect);
				}
			}
			else 
			{
				// Any other BorderStyle value gets the standard GroupBox painting.
				base.OnPaint(e);
			}

		}
		#endregion

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// Dispose
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if (components != null) {
				    components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// InitializeComponent
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion

	}
}
