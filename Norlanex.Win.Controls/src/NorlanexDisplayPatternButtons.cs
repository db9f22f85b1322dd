/*
 * A radio group drawn as buttons, whose InitializeComponent adds five 20×20 items keyed 1 to 5
 * with the values "1" to "5"; OnPaint adds nothing to the base painting.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.ComponentModel.Design;
using Microsoft.Win32;
using Norlanex.Types;
using Norlanex.Utilities;
using Norlanex.Win;

namespace Norlanex.Win.Controls
{
	public class NorlanexDisplayPatternButtons : NorlanexRadioGroup
	{
		private System.ComponentModel.IContainer components;
		public NorlanexDisplayPatternButtons()
		{

			InitializeComponent();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			NorlanexRadioValue norlanexRadioValue1;
			NorlanexRadioValue norlanexRadioValue2;
			NorlanexRadioValue norlanexRadioValue3;
			NorlanexRadioValue norlanexRadioValue4;
			NorlanexRadioValue norlanexRadioValue5;
			this.SuspendLayout();
			this.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.Appearance = Appearance.Button;
			this.AutoScroll = false;
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			norlanexRadioValue1 = new NorlanexRadioValue();
			norlanexRadioValue2 = new NorlanexRadioValue();
			norlanexRadioValue3 = new NorlanexRadioValue();
			norlanexRadioValue4 = new NorlanexRadioValue();
			norlanexRadioValue5 = new NorlanexRadioValue();
			norlanexRadioValue1.Appearance = Appearance.Normal;
			norlanexRadioValue1.AutoSize = false;
			norlanexRadioValue1.Key = 1;
			norlanexRadioValue1.Size = new System.Drawing.Size(20, 20);
			norlanexRadioValue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			norlanexRadioValue1.Value = "1";
			norlanexRadioValue2.Appearance = Appearance.Normal;
			norlanexRadioValue2.AutoSize = false;
			norlanexRadioValue2.Key = 2;
			norlanexRadioValue2.Size = new System.Drawing.Size(20, 20);
			norlanexRadioValue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			norlanexRadioValue2.Value = "2";
			norlanexRadioValue3.Appearance = Appearance.Normal;
			norlanexRadioValue3.AutoSize = false;
			norlanexRadioValue3.Key = 3;
			norlanexRadioValue3.Size = new System.Drawing.Size(20, 20);
			norlanexRadioValue3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			norlanexRadioValue3.Value = "3";
			norlanexRadioValue4.Appearance = Appearance.Normal;
			norlanexRadioValue4.AutoSize = false;
			norlanexRadioValue4.Key = 4;
			norlanexRadioValue4.Size = new System.Drawing.Size(20, 20);
			norlanexRadioValue4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			norlanexRadioValue4.Value = "4";
			norlanexRadioValue5.Appearance = Appearance.Normal;
			norlanexRadioValue5.AutoSize = false;
			norlanexRadioValue5.Key = 5;
			norlanexRadioValue5.Size = new System.Drawing.Size(20, 20);
			norlanexRadioValue5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			norlanexRadioValue5.Value = "5";
			this.Items.Add(norlanexRadioValue1);
			this.Items.Add(norlanexRadioValue2);
			this.Items.Add(norlanexRadioValue3);
			this.Items.Add(norlanexRadioValue4);
			this.Items.Add(norlanexRadioValue5);
			this.Size = new System.Drawing.Size(130, 25);
			this.TabStop = true;
			this.ResumeLayout(false);
		}

	}
}
