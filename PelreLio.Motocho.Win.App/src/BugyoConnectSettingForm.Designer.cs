namespace Norlanex.Bugyo.Connection
{
    partial class BugyoConnectionSettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel labelMessage;
        private System.Windows.Forms.ComboBox comboProductGrade;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Norlanex.Win.Controls.NorlanexButton buttonCancel;
        private Norlanex.Win.Controls.NorlanexButton buttonExecute;
        private System.Windows.Forms.ComboBox comboServerName;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.labelMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.comboProductGrade = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonCancel = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonExecute = new Norlanex.Win.Controls.NorlanexButton();
            this.comboServerName = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelMessage});
            this.statusStrip1.Location = new System.Drawing.Point(0, 186);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 12, 0);
            this.statusStrip1.Size = new System.Drawing.Size(583, 22);
            this.statusStrip1.TabIndex = 51;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // labelMessage
            // 
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(570, 17);
            this.labelMessage.Spring = true;
            this.labelMessage.Text = "メッセージ表示領域";
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboProductGrade
            // 
            this.comboProductGrade.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProductGrade.FormattingEnabled = true;
            this.comboProductGrade.Items.AddRange(new object[] {
            "スタンドアロン",
            "LANPACK"});
            this.comboProductGrade.Location = new System.Drawing.Point(138, 101);
            this.comboProductGrade.Name = "comboProductGrade";
            this.comboProductGrade.Size = new System.Drawing.Size(414, 21);
            this.comboProductGrade.TabIndex = 64;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(41, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 63;
            this.label4.Text = "製品グレード";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(142, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(219, 22);
            this.label3.TabIndex = 62;
            this.label3.Text = "例）ComputerName\\OBCINSTANCE2";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(455, 13);
            this.label2.TabIndex = 61;
            this.label2.Text = "元帳上手が接続する奉行製品データベースサーバを設定してください。";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(457, 141);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(95, 26);
            this.buttonCancel.TabIndex = 60;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ(&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonExecute
            // 
            this.buttonExecute.Location = new System.Drawing.Point(356, 141);
            this.buttonExecute.Name = "buttonExecute";
            this.buttonExecute.Size = new System.Drawing.Size(95, 26);
            this.buttonExecute.TabIndex = 59;
            this.buttonExecute.Text = "&OK";
            this.buttonExecute.UseVisualStyleBackColor = true;
            this.buttonExecute.Click += new System.EventHandler(this.buttonExecute_Click);
            // 
            // comboServerName
            // 
            this.comboServerName.FormattingEnabled = true;
            this.comboServerName.Location = new System.Drawing.Point(138, 55);
            this.comboServerName.Name = "comboServerName";
            this.comboServerName.Size = new System.Drawing.Size(414, 21);
            this.comboServerName.TabIndex = 58;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 13);
            this.label1.TabIndex = 57;
            this.label1.Text = "奉行サーバー名";
            // 
            // BugyoConnectSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(583, 208);
            this.Controls.Add(this.comboProductGrade);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonExecute);
            this.Controls.Add(this.comboServerName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "BugyoConnectSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "奉行製品データベース接続設定";
            this.Load += new System.EventHandler(this.BugyoConnectSettingForm_Load);
            this.Shown += new System.EventHandler(this.BugyoConnectSettingForm_Shown);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
