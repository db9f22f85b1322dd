/*
 * Shows the current form mode as a rounded, gradient-filled label that fills the control. Setting
 * Mode stores the value, then gives the inner label a four-colour gradient and a short caption for
 * that mode. Curvature passes straight through to the inner label. InitializeComponent must run
 * first, because both properties use the label it creates.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Norlanex.Win.Controls
{
	/// <summary>
	/// モード表示をするラベルのクラスです
	/// </summary>
	[ToolboxItem(true)]
	public class NorlanexFormModeLabel : UserControl
	{
		/// <summary>
		/// Backing value for Mode; the getter returns this rather than anything read back from the
		/// label.
		/// </summary>
		private NorlanexFormMode _mode;
		private System.ComponentModel.IContainer components;
		private NorlanexLabel _norlanexModeLabel;
		/// <summary>
		/// Reads and writes the inner label directly, so the value is kept only there; the default
		/// of 5 matches what InitializeComponent sets.
		/// </summary>
		[Category("表示")]
		[Description("コントロールの境界線の角の半径を取得または設定します。")]
		[DefaultValue(5)]
		public int Curvature
		{
			get
			{
				return this._norlanexModeLabel.Curvature;
			}
			set
			{
				this._norlanexModeLabel.Curvature = value;
			}
		}
		[Category("表示")]
		[Description("現在のフォームモード")]
		[DefaultValue(NorlanexFormMode.None)]
		public NorlanexFormMode Mode
		{
			get
			{
				return this._mode;
			}
			set
			{
				this._mode = value;
				// Every case clears the colour list before adding to it, so setting Mode again,
				// even to the same value, never stacks colours; each list is mirrored as light,
				// dark, dark, light.
				switch (this._mode)
				{
					case NorlanexFormMode.New:
						this._norlanexModeLabel.GradientColors.Clear();
						this._norlanexModeLabel.GradientColors.Add(Color.PaleGreen);
						this._norlanexModeLabel.GradientColors.Add(Color.ForestGreen);
						this._norlanexModeLabel.GradientColors.Add(Color.ForestGreen);
						this._norlanexModeLabel.GradientColors.Add(Color.PaleGreen);
						this._norlanexModeLabel.Text = "新規";
						break;
					case NorlanexFormMode.Modify:
						this._norlanexModeLabel.GradientColors.Clear();
						this._norlanexModeLabel.GradientColors.Add(Color.Gold);
						this._norlanexModeLabel.GradientColors.Add(Color.DarkGoldenrod);
						this._norlanexModeLabel.GradientColors.Add(Color.DarkGoldenrod);
						this._norlanexModeLabel.GradientColors.Add(Color.Gold);
						this._norlanexModeLabel.Text = "修正";
						break;
					case NorlanexFormMode.Copy:
						this._norlanexModeLabel.GradientColors.Clear();
						this._norlanexModeLabel.GradientColors.Add(Color.LightSteelBlue);
						this._norlanexModeLabel.GradientColors.Add(Color.RoyalBlue);
						this._norlanexModeLabel.GradientColors.Add(Color.RoyalBlue);
						this._norlanexModeLabel.GradientColors.Add(Color.LightSteelBlue);
						this._norlanexModeLabel.Text = "複写";
						break;
					case NorlanexFormMode.View:
						this._norlanexModeLabel.GradientColors.Clear();
						this._norlanexModeLabel.GradientColors.Add(Color.Thistle);
						this._norlanexModeLabel.GradientColors.Add(Color.Purple);
						this._norlanexModeLabel.GradientColors.Add(Color.Purple);
						this._norlanexModeLabel.GradientColors.Add(Color.Thistle);
						this._norlanexModeLabel.Text = "参照";
						break;
					case NorlanexFormMode.Delete:
						this._norlanexModeLabel.GradientColors.Clear();
						this._norlanexModeLabel.GradientColors.Add(Color.MistyRose);
						this._norlanexModeLabel.GradientColors.Add(Color.Maroon);
						this._norlanexModeLabel.GradientColors.Add(Color.Maroon);
						this._norlanexModeLabel.GradientColors.Add(Color.MistyRose);
						this._norlanexModeLabel.Text = "削除";
						break;
					// None and any unlisted value share the grey colours and empty text that
					// InitializeComponent gives the label at start.
					case NorlanexFormMode.None:
						this._norlanexModeLabel.GradientColors.Clear();
						this._norlanexModeLabel.GradientColors.Add(Color.Silver);
						this._norlanexModeLabel.GradientColors.Add(Color.Gray);
						this._norlanexModeLabel.GradientColors.Add(Color.Gray);
						this._norlanexModeLabel.GradientColors.Add(Color.Silver);
						this._norlanexModeLabel.Text = string.Empty;
						break;
					default:
						this._norlanexModeLabel.GradientColors.Clear();
						this._norlanexModeLabel.GradientColors.Add(Color.Silver);
						this._norlanexModeLabel.GradientColors.Add(Color.Gray);
						this._norlanexModeLabel.GradientColors.Add(Color.Gray);
						this._norlanexModeLabel.GradientColors.Add(Color.Silver);
						this._norlanexModeLabel.Text = string.Empty;
						break;
				}
			}
		}

		/// <summary>
		/// Builds the inner label before Mode or Curvature can be used.
		/// </summary>
		public NorlanexFormModeLabel()
		{
			InitializeComponent();
		}

        /// <summary>
        /// The designer container is disposed, if present, before base disposal, which also
        /// releases the child label held in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label docks to fill the control, so resizing this control resizes the label; its
        /// starting grey gradient and vertical gradient mode match the None look.
        /// </summary>
        private void InitializeComponent()
        {
            this._norlanexModeLabel = new Norlanex.Win.Controls.NorlanexLabel();
            this.SuspendLayout();
            // 
            // _NorlanexModeLabel
            // 
            this._norlanexModeLabel.BorderColor = System.Drawing.Color.DimGray;
            this._norlanexModeLabel.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.Solid;
            this._norlanexModeLabel.BorderWidth = 1;
            this._norlanexModeLabel.Curvature = 5;
            this._norlanexModeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._norlanexModeLabel.ForeColor = System.Drawing.Color.White;
            this._norlanexModeLabel.GradientColors.Add(System.Drawing.Color.Silver);
            this._norlanexModeLabel.GradientColors.Add(System.Drawing.Color.Gray);
            this._norlanexModeLabel.GradientColors.Add(System.Drawing.Color.Gray);
            this._norlanexModeLabel.GradientColors.Add(System.Drawing.Color.Silver);
            this._norlanexModeLabel.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Vertical;
            this._norlanexModeLabel.Location = new System.Drawing.Point(0, 0);
            this._norlanexModeLabel.Name = "_norlanexModeLabel";
            this._norlanexModeLabel.Size = new System.Drawing.Size(67, 21);
            this._norlanexModeLabel.TabIndex = 146;
            this._norlanexModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NorlanexFormModeLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._norlanexModeLabel);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "NorlanexFormModeLabel";
            this.Size = new System.Drawing.Size(67, 21);
            this.ResumeLayout(false);

        }
	}
}
