namespace PelreLio.Motocho.Win.App
{
    using Norlanex.Win.Controls;

    partial class ExportsDataDialog
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            NorlanexRadioValue norlanexRadioValue1 = new NorlanexRadioValue();
            NorlanexRadioValue norlanexRadioValue2 = new NorlanexRadioValue();
            this.radioGroupExportKind = new Norlanex.Win.Controls.NorlanexRadioGroup();
            this.buttonOK = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonCancel = new Norlanex.Win.Controls.NorlanexButton();
            this.norlanexLabel1 = new Norlanex.Win.Controls.NorlanexLabel();
            this.SuspendLayout();
            // 
            // radioGroupExportKind
            // 
            this.radioGroupExportKind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioGroupExportKind.Fid = 0;
            norlanexRadioValue1.Appearance = System.Windows.Forms.Appearance.Normal;
            norlanexRadioValue1.Key = 1;
            norlanexRadioValue1.Size = new System.Drawing.Size(60, 70);
            norlanexRadioValue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            norlanexRadioValue1.Value = "選択された行のみ転送";
            norlanexRadioValue2.Appearance = System.Windows.Forms.Appearance.Normal;
            norlanexRadioValue2.Key = 2;
            norlanexRadioValue2.Size = new System.Drawing.Size(60, 70);
            norlanexRadioValue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            norlanexRadioValue2.Value = "すべての行を転送";
            this.radioGroupExportKind.Items.Add(norlanexRadioValue1);
            this.radioGroupExportKind.Items.Add(norlanexRadioValue2);
            this.radioGroupExportKind.Location = new System.Drawing.Point(12, 27);
            this.radioGroupExportKind.Name = "radioGroupExportKind";
            this.radioGroupExportKind.SelectedIndex = 0;
            this.radioGroupExportKind.SelectedKey = 1;
            this.radioGroupExportKind.SelectedValue = "選択された行のみ転送";
            this.radioGroupExportKind.Size = new System.Drawing.Size(309, 23);
            this.radioGroupExportKind.TabIndex = 0;
            this.radioGroupExportKind.TabStop = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(165, 65);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(246, 65);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // norlanexLabel1
            // 
            this.norlanexLabel1.AutoSize = true;
            this.norlanexLabel1.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.norlanexLabel1.ForeColor = System.Drawing.Color.Blue;
            this.norlanexLabel1.Location = new System.Drawing.Point(12, 9);
            this.norlanexLabel1.Name = "norlanexLabel1";
            this.norlanexLabel1.Size = new System.Drawing.Size(199, 12);
            this.norlanexLabel1.TabIndex = 3;
            this.norlanexLabel1.Text = "転送対象データの範囲を指定してください";
            // 
            // ExportsDataDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(333, 100);
            this.ControlBox = false;
            this.Controls.Add(this.norlanexLabel1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.radioGroupExportKind);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportsDataDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "クリップボード転送";
            this.Load += new System.EventHandler(this.ExportsDataDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Norlanex.Win.Controls.NorlanexRadioGroup radioGroupExportKind;
        private Norlanex.Win.Controls.NorlanexButton buttonOK;
        private Norlanex.Win.Controls.NorlanexButton buttonCancel;
        private NorlanexLabel norlanexLabel1;


    }
}
