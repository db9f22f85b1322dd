namespace PelreLio.Motocho.Win.App
{
    partial class SerialNoInputDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.groupBoxFooter = new System.Windows.Forms.GroupBox();
            this.buttonOk = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonCancel = new Norlanex.Win.Controls.NorlanexButton();
            this.groupBoxSerialNo = new System.Windows.Forms.GroupBox();
            this.editSerialNo5 = new Norlanex.Win.Controls.NorlanexTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.editSerialNo4 = new Norlanex.Win.Controls.NorlanexTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.editSerialNo3 = new Norlanex.Win.Controls.NorlanexTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.editSerialNo2 = new Norlanex.Win.Controls.NorlanexTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.editSerialNo1 = new Norlanex.Win.Controls.NorlanexTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.norlanexTextBox1 = new Norlanex.Win.Controls.NorlanexTextBox();
            this.trialLimiteDateTitle = new Norlanex.Win.Controls.NorlanexLabel();
            this.trialLimiteDate = new Norlanex.Win.Controls.NorlanexLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxFooter.SuspendLayout();
            this.groupBoxSerialNo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editSerialNo5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editSerialNo4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editSerialNo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editSerialNo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editSerialNo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.norlanexTextBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxFooter
            // 
            this.groupBoxFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFooter.Controls.Add(this.buttonOk);
            this.groupBoxFooter.Controls.Add(this.buttonCancel);
            this.groupBoxFooter.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.groupBoxFooter.Location = new System.Drawing.Point(-7, 311);
            this.groupBoxFooter.Name = "groupBoxFooter";
            this.groupBoxFooter.Size = new System.Drawing.Size(522, 73);
            this.groupBoxFooter.TabIndex = 14;
            this.groupBoxFooter.TabStop = false;
            this.groupBoxFooter.Text = " 元帳上手 ";
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOk.Location = new System.Drawing.Point(316, 19);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(86, 20);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "&OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonCancel.Location = new System.Drawing.Point(408, 19);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(86, 20);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "終了する(&E)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBoxSerialNo
            // 
            this.groupBoxSerialNo.Controls.Add(this.editSerialNo5);
            this.groupBoxSerialNo.Controls.Add(this.label2);
            this.groupBoxSerialNo.Controls.Add(this.editSerialNo4);
            this.groupBoxSerialNo.Controls.Add(this.label8);
            this.groupBoxSerialNo.Controls.Add(this.editSerialNo3);
            this.groupBoxSerialNo.Controls.Add(this.label6);
            this.groupBoxSerialNo.Controls.Add(this.editSerialNo2);
            this.groupBoxSerialNo.Controls.Add(this.label5);
            this.groupBoxSerialNo.Controls.Add(this.editSerialNo1);
            this.groupBoxSerialNo.Controls.Add(this.label7);
            this.groupBoxSerialNo.Location = new System.Drawing.Point(11, 180);
            this.groupBoxSerialNo.Name = "groupBoxSerialNo";
            this.groupBoxSerialNo.Size = new System.Drawing.Size(475, 107);
            this.groupBoxSerialNo.TabIndex = 13;
            this.groupBoxSerialNo.TabStop = false;
            this.groupBoxSerialNo.Text = "製品登録番号";
            // 
            // editSerialNo5
            // 
            this.editSerialNo5.Fid = 5;
            this.editSerialNo5.FidFocusMaps.Left = 4;
            this.editSerialNo5.FidFocusMaps.Up = 4;
            this.editSerialNo5.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.editSerialNo5.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.editSerialNo5.Location = new System.Drawing.Point(353, 55);
            this.editSerialNo5.MaxLength = 4;
            this.editSerialNo5.Name = "editSerialNo5";
            this.editSerialNo5.ShortcutsEnabled = false;
            this.editSerialNo5.Size = new System.Drawing.Size(51, 26);
            this.editSerialNo5.TabIndex = 14;
            this.editSerialNo5.Text = "0000";
            this.editSerialNo5.TextChanged += new System.EventHandler(this.editSerialNo_TextChanged);
            this.editSerialNo5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editSerialNo5_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(339, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "-";
            // 
            // editSerialNo4
            // 
            this.editSerialNo4.Fid = 4;
            this.editSerialNo4.FidFocusMaps.Cr = 5;
            this.editSerialNo4.FidFocusMaps.Down = 5;
            this.editSerialNo4.FidFocusMaps.Left = 3;
            this.editSerialNo4.FidFocusMaps.Right = 5;
            this.editSerialNo4.FidFocusMaps.Up = 3;
            this.editSerialNo4.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.editSerialNo4.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.editSerialNo4.Location = new System.Drawing.Point(285, 55);
            this.editSerialNo4.MaxLength = 4;
            this.editSerialNo4.Name = "editSerialNo4";
            this.editSerialNo4.ShortcutsEnabled = false;
            this.editSerialNo4.Size = new System.Drawing.Size(51, 26);
            this.editSerialNo4.TabIndex = 3;
            this.editSerialNo4.Text = "0000";
            this.editSerialNo4.TextChanged += new System.EventHandler(this.editSerialNo_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(271, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 12);
            this.label8.TabIndex = 8;
            this.label8.Text = "-";
            // 
            // editSerialNo3
            // 
            this.editSerialNo3.Fid = 3;
            this.editSerialNo3.FidFocusMaps.Cr = 4;
            this.editSerialNo3.FidFocusMaps.Down = 4;
            this.editSerialNo3.FidFocusMaps.Left = 2;
            this.editSerialNo3.FidFocusMaps.Right = 4;
            this.editSerialNo3.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.editSerialNo3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.editSerialNo3.Location = new System.Drawing.Point(217, 55);
            this.editSerialNo3.MaxLength = 4;
            this.editSerialNo3.Name = "editSerialNo3";
            this.editSerialNo3.ShortcutsEnabled = false;
            this.editSerialNo3.Size = new System.Drawing.Size(51, 26);
            this.editSerialNo3.TabIndex = 2;
            this.editSerialNo3.Text = "0000";
            this.editSerialNo3.TextChanged += new System.EventHandler(this.editSerialNo_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(203, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "-";
            // 
            // editSerialNo2
            // 
            this.editSerialNo2.Fid = 2;
            this.editSerialNo2.FidFocusMaps.Cr = 3;
            this.editSerialNo2.FidFocusMaps.Down = 3;
            this.editSerialNo2.FidFocusMaps.Left = 1;
            this.editSerialNo2.FidFocusMaps.Right = 3;
            this.editSerialNo2.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.editSerialNo2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.editSerialNo2.Location = new System.Drawing.Point(149, 55);
            this.editSerialNo2.MaxLength = 4;
            this.editSerialNo2.Name = "editSerialNo2";
            this.editSerialNo2.ShortcutsEnabled = false;
            this.editSerialNo2.Size = new System.Drawing.Size(51, 26);
            this.editSerialNo2.TabIndex = 1;
            this.editSerialNo2.Text = "0000";
            this.editSerialNo2.TextChanged += new System.EventHandler(this.editSerialNo_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(135, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "-";
            // 
            // editSerialNo1
            // 
            this.editSerialNo1.Fid = 1;
            this.editSerialNo1.FidFocusMaps.Cr = 2;
            this.editSerialNo1.FidFocusMaps.Down = 2;
            this.editSerialNo1.FidFocusMaps.Right = 2;
            this.editSerialNo1.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.editSerialNo1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.editSerialNo1.Location = new System.Drawing.Point(81, 55);
            this.editSerialNo1.MaxLength = 4;
            this.editSerialNo1.Name = "editSerialNo1";
            this.editSerialNo1.ShortcutsEnabled = false;
            this.editSerialNo1.Size = new System.Drawing.Size(51, 26);
            this.editSerialNo1.TabIndex = 0;
            this.editSerialNo1.Text = "0000";
            this.editSerialNo1.TextChanged += new System.EventHandler(this.editSerialNo_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(77, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(166, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "製品登録番号を入力して下さい。";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::PelreLio.Motocho.Win.App.Properties.Resources.banner;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(499, 58);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // norlanexTextBox1
            // 
            this.norlanexTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.norlanexTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.norlanexTextBox1.Enabled = false;
            this.norlanexTextBox1.FocusedBackColor = System.Drawing.SystemColors.Control;
            this.norlanexTextBox1.FocusedForeColor = System.Drawing.SystemColors.ControlText;
            this.norlanexTextBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.norlanexTextBox1.Location = new System.Drawing.Point(17, 69);
            this.norlanexTextBox1.Multiline = true;
            this.norlanexTextBox1.Name = "norlanexTextBox1";
            this.norlanexTextBox1.Size = new System.Drawing.Size(457, 70);
            this.norlanexTextBox1.TabIndex = 16;
            this.norlanexTextBox1.Text = "ご利用の製品には30日間の試用期間の制限がございます。\r\n継続してご利用になる場合には、ライセンスをご購入して登録番号を入力する必要があります。\r\n\r\n登録番号を未入力の場合に" +
                "は体験版として動作いたします。\r\nなお体験版の機能制限はございません。";
            this.norlanexTextBox1.WordWrap = false;
            // 
            // trialLimiteDateTitle
            // 
            this.trialLimiteDateTitle.AutoSize = true;
            this.trialLimiteDateTitle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.trialLimiteDateTitle.ForeColor = System.Drawing.Color.Red;
            this.trialLimiteDateTitle.Location = new System.Drawing.Point(41, 142);
            this.trialLimiteDateTitle.Name = "trialLimiteDateTitle";
            this.trialLimiteDateTitle.Size = new System.Drawing.Size(53, 12);
            this.trialLimiteDateTitle.TabIndex = 17;
            this.trialLimiteDateTitle.Text = "試用期限";
            // 
            // trialLimiteDate
            // 
            this.trialLimiteDate.AutoSize = true;
            this.trialLimiteDate.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.trialLimiteDate.ForeColor = System.Drawing.Color.Red;
            this.trialLimiteDate.Location = new System.Drawing.Point(100, 142);
            this.trialLimiteDate.Name = "trialLimiteDate";
            this.trialLimiteDate.Size = new System.Drawing.Size(71, 12);
            this.trialLimiteDate.TabIndex = 18;
            this.trialLimiteDate.Text = "yyyy/MM/dd";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(319, 12);
            this.label1.TabIndex = 19;
            this.label1.Text = "元帳上手 for  商蔵奉行ｉ/ｉ8/ｉ10をご利用頂きありがとうございます";
            // 
            // SerialNoInputDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(499, 361);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.trialLimiteDate);
            this.Controls.Add(this.trialLimiteDateTitle);
            this.Controls.Add(this.norlanexTextBox1);
            this.Controls.Add(this.groupBoxFooter);
            this.Controls.Add(this.groupBoxSerialNo);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SerialNoInputDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "試用表示";
            this.Load += new System.EventHandler(this.SerialNoInputDialog_Load);
            this.Shown += new System.EventHandler(this.SerialNoInputDialog_Shown);
            this.groupBoxFooter.ResumeLayout(false);
            this.groupBoxSerialNo.ResumeLayout(false);
            this.groupBoxSerialNo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editSerialNo5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editSerialNo4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editSerialNo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editSerialNo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editSerialNo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.norlanexTextBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBoxFooter;
        private Norlanex.Win.Controls.NorlanexButton buttonOk;
        private Norlanex.Win.Controls.NorlanexButton buttonCancel;
        private System.Windows.Forms.GroupBox groupBoxSerialNo;
        private Norlanex.Win.Controls.NorlanexTextBox editSerialNo4;
        private System.Windows.Forms.Label label8;
        private Norlanex.Win.Controls.NorlanexTextBox editSerialNo3;
        private System.Windows.Forms.Label label6;
        private Norlanex.Win.Controls.NorlanexTextBox editSerialNo2;
        private System.Windows.Forms.Label label5;
        private Norlanex.Win.Controls.NorlanexTextBox editSerialNo1;
        private System.Windows.Forms.Label label7;
        private Norlanex.Win.Controls.NorlanexTextBox editSerialNo5;
        private System.Windows.Forms.Label label2;
        private Norlanex.Win.Controls.NorlanexTextBox norlanexTextBox1;
        private Norlanex.Win.Controls.NorlanexLabel trialLimiteDateTitle;
        private Norlanex.Win.Controls.NorlanexLabel trialLimiteDate;
        private System.Windows.Forms.Label label1;
    }
}
