using Norlanex.Win.Controls;

namespace PelreLio.Motocho.Win.App
{
    partial class ConnectSubDatabaseSettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント インテグレーション

        /// <summary>
        /// デザイナのサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.norlanexLabel2 = new Norlanex.Win.Controls.NorlanexLabel();
            this.dateEnd = new Norlanex.Win.Controls.NorlanexDateMaskedTextBox();
            this.dateStart = new Norlanex.Win.Controls.NorlanexDateMaskedTextBox();
            this.norlanexLabel10 = new Norlanex.Win.Controls.NorlanexLabel();
            this.labelDatabaseName = new Norlanex.Win.Controls.NorlanexLabel();
            this.norlanexLabel9 = new Norlanex.Win.Controls.NorlanexLabel();
            this.labelInputStartMonth = new Norlanex.Win.Controls.NorlanexLabel();
            this.labelInputStartMonthTitle = new Norlanex.Win.Controls.NorlanexLabel();
            this.labelFinancialYearEnd = new Norlanex.Win.Controls.NorlanexLabel();
            this.norlanexLabel3 = new Norlanex.Win.Controls.NorlanexLabel();
            this.labelAccountingPeriod = new Norlanex.Win.Controls.NorlanexLabel();
            this.norlanexLabel1 = new Norlanex.Win.Controls.NorlanexLabel();
            this.labelEntityName2 = new Norlanex.Win.Controls.NorlanexLabel();
            this.labelEntityName1 = new Norlanex.Win.Controls.NorlanexLabel();
            this.labelEntityNameTitle = new Norlanex.Win.Controls.NorlanexLabel();
            this.buttonOK = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonCancel = new Norlanex.Win.Controls.NorlanexButton();
            this.editLastControl = new Norlanex.Win.Controls.NorlanexTextBox();
            this.buttonClearPeriod = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonSetThisAccountingPeriod = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonSetLastAccountingPeriod = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonGuide = new Norlanex.Win.Controls.NorlanexButton();
            this.norlanexPanel1 = new Norlanex.Win.Controls.NorlanexPanel();
            this.norlanexLabel6 = new Norlanex.Win.Controls.NorlanexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editLastControl)).BeginInit();
            this.norlanexPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // norlanexLabel2
            // 
            this.norlanexLabel2.AutoSize = true;
            this.norlanexLabel2.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.norlanexLabel2.Location = new System.Drawing.Point(287, 145);
            this.norlanexLabel2.Name = "norlanexLabel2";
            this.norlanexLabel2.Size = new System.Drawing.Size(20, 13);
            this.norlanexLabel2.TabIndex = 16;
            this.norlanexLabel2.Text = "～";
            // 
            // dateEnd
            // 
            this.dateEnd.Culture = null;
            this.dateEnd.Date = null;
            this.dateEnd.Fid = ((short)(20));
            this.dateEnd.FidFocusMaps.Cr = ((short)(9999));
            this.dateEnd.FidFocusMaps.Left = ((short)(10));
            this.dateEnd.FidFocusMaps.Up = ((short)(10));
            this.dateEnd.Location = new System.Drawing.Point(317, 141);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(139, 20);
            this.dateEnd.TabIndex = 17;
            this.dateEnd.Text = null;
            this.dateEnd.TimeSpanValue = null;
            // 
            // dateStart
            // 
            this.dateStart.Culture = null;
            this.dateStart.Date = null;
            this.dateStart.Fid = ((short)(10));
            this.dateStart.FidFocusMaps.Cr = ((short)(20));
            this.dateStart.FidFocusMaps.Down = ((short)(20));
            this.dateStart.FidFocusMaps.Right = ((short)(20));
            this.dateStart.Location = new System.Drawing.Point(139, 141);
            this.dateStart.Name = "dateStart";
            this.dateStart.Size = new System.Drawing.Size(139, 20);
            this.dateStart.TabIndex = 15;
            this.dateStart.Text = null;
            this.dateStart.TimeSpanValue = null;
            // 
            // norlanexLabel10
            // 
            this.norlanexLabel10.AutoSize = true;
            this.norlanexLabel10.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.norlanexLabel10.Location = new System.Drawing.Point(14, 145);
            this.norlanexLabel10.Name = "norlanexLabel10";
            this.norlanexLabel10.Size = new System.Drawing.Size(85, 13);
            this.norlanexLabel10.TabIndex = 14;
            this.norlanexLabel10.Text = "検索対象期間";
            // 
            // labelDatabaseName
            // 
            this.labelDatabaseName.AutoSize = true;
            this.labelDatabaseName.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.labelDatabaseName.Location = new System.Drawing.Point(136, 117);
            this.labelDatabaseName.Name = "labelDatabaseName";
            this.labelDatabaseName.Size = new System.Drawing.Size(72, 13);
            this.labelDatabaseName.TabIndex = 13;
            this.labelDatabaseName.Text = "zenvivo1mco##";
            // 
            // norlanexLabel9
            // 
            this.norlanexLabel9.AutoSize = true;
            this.norlanexLabel9.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.norlanexLabel9.Location = new System.Drawing.Point(14, 117);
            this.norlanexLabel9.Name = "norlanexLabel9";
            this.norlanexLabel9.Size = new System.Drawing.Size(83, 13);
            this.norlanexLabel9.TabIndex = 12;
            this.norlanexLabel9.Text = "データベース名";
            // 
            // labelInputStartMonth
            // 
            this.labelInputStartMonth.AutoSize = true;
            this.labelInputStartMonth.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.labelInputStartMonth.Location = new System.Drawing.Point(136, 95);
            this.labelInputStartMonth.Name = "labelInputStartMonth";
            this.labelInputStartMonth.Size = new System.Drawing.Size(102, 13);
            this.labelInputStartMonth.TabIndex = 11;
            this.labelInputStartMonth.Text = "yyyy年MM月dd日";
            // 
            // labelInputStartMonthTitle
            // 
            this.labelInputStartMonthTitle.AutoSize = true;
            this.labelInputStartMonthTitle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.labelInputStartMonthTitle.Location = new System.Drawing.Point(14, 95);
            this.labelInputStartMonthTitle.Name = "labelInputStartMonthTitle";
            this.labelInputStartMonthTitle.Size = new System.Drawing.Size(98, 13);
            this.labelInputStartMonthTitle.TabIndex = 10;
            this.labelInputStartMonthTitle.Text = "伝票入力開始日";
            // 
            // labelFinancialYearEnd
            // 
            this.labelFinancialYearEnd.AutoSize = true;
            this.labelFinancialYearEnd.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.labelFinancialYearEnd.Location = new System.Drawing.Point(136, 69);
            this.labelFinancialYearEnd.Name = "labelFinancialYearEnd";
            this.labelFinancialYearEnd.Size = new System.Drawing.Size(47, 13);
            this.labelFinancialYearEnd.TabIndex = 9;
            this.labelFinancialYearEnd.Text = "第Z9期";
            // 
            // norlanexLabel3
            // 
            this.norlanexLabel3.AutoSize = true;
            this.norlanexLabel3.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.norlanexLabel3.Location = new System.Drawing.Point(14, 69);
            this.norlanexLabel3.Name = "norlanexLabel3";
            this.norlanexLabel3.Size = new System.Drawing.Size(46, 13);
            this.norlanexLabel3.TabIndex = 8;
            this.norlanexLabel3.Text = "決算期";
            // 
            // labelAccountingPeriod
            // 
            this.labelAccountingPeriod.AutoSize = true;
            this.labelAccountingPeriod.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.labelAccountingPeriod.Location = new System.Drawing.Point(136, 51);
            this.labelAccountingPeriod.Name = "labelAccountingPeriod";
            this.labelAccountingPeriod.Size = new System.Drawing.Size(218, 13);
            this.labelAccountingPeriod.TabIndex = 7;
            this.labelAccountingPeriod.Text = "yyyy年MM月dd日 ～ yyyy年MM月dd日";
            // 
            // norlanexLabel1
            // 
            this.norlanexLabel1.AutoSize = true;
            this.norlanexLabel1.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.norlanexLabel1.Location = new System.Drawing.Point(14, 51);
            this.norlanexLabel1.Name = "norlanexLabel1";
            this.norlanexLabel1.Size = new System.Drawing.Size(59, 13);
            this.norlanexLabel1.TabIndex = 6;
            this.norlanexLabel1.Text = "会計期間";
            // 
            // labelEntityName2
            // 
            this.labelEntityName2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelEntityName2.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.labelEntityName2.Location = new System.Drawing.Point(136, 29);
            this.labelEntityName2.Name = "labelEntityName2";
            this.labelEntityName2.Size = new System.Drawing.Size(498, 13);
            this.labelEntityName2.TabIndex = 5;
            this.labelEntityName2.Text = "＜ＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸ＞";
            // 
            // labelEntityName1
            // 
            this.labelEntityName1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelEntityName1.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.labelEntityName1.Location = new System.Drawing.Point(136, 16);
            this.labelEntityName1.Name = "labelEntityName1";
            this.labelEntityName1.Size = new System.Drawing.Size(498, 13);
            this.labelEntityName1.TabIndex = 4;
            this.labelEntityName1.Text = "＜ＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸＸ＞";
            // 
            // labelEntityNameTitle
            // 
            this.labelEntityNameTitle.AutoSize = true;
            this.labelEntityNameTitle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.labelEntityNameTitle.Location = new System.Drawing.Point(14, 16);
            this.labelEntityNameTitle.Name = "labelEntityNameTitle";
            this.labelEntityNameTitle.Size = new System.Drawing.Size(46, 13);
            this.labelEntityNameTitle.TabIndex = 3;
            this.labelEntityNameTitle.Text = "会社名";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(488, 223);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(87, 25);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(583, 223);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(87, 25);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // editLastControl
            // 
            this.editLastControl.BackColor = System.Drawing.Color.Red;
            this.editLastControl.Fid = ((short)(9999));
            this.editLastControl.Location = new System.Drawing.Point(343, 229);
            this.editLastControl.Name = "editLastControl";
            this.editLastControl.Size = new System.Drawing.Size(116, 20);
            this.editLastControl.TabIndex = 21;
            this.editLastControl.Text = "LastControl";
            this.editLastControl.Enter += new System.EventHandler(this.editLastControl_Enter);
            // 
            // buttonClearPeriod
            // 
            this.buttonClearPeriod.Location = new System.Drawing.Point(582, 139);
            this.buttonClearPeriod.Name = "buttonClearPeriod";
            this.buttonClearPeriod.Size = new System.Drawing.Size(50, 25);
            this.buttonClearPeriod.TabIndex = 20;
            this.buttonClearPeriod.Text = "クリア";
            this.buttonClearPeriod.UseVisualStyleBackColor = true;
            this.buttonClearPeriod.Click += new System.EventHandler(this.buttonClearPeriod_Click);
            // 
            // buttonSetThisAccountingPeriod
            // 
            this.buttonSetThisAccountingPeriod.Location = new System.Drawing.Point(523, 139);
            this.buttonSetThisAccountingPeriod.Name = "buttonSetThisAccountingPeriod";
            this.buttonSetThisAccountingPeriod.Size = new System.Drawing.Size(50, 25);
            this.buttonSetThisAccountingPeriod.TabIndex = 19;
            this.buttonSetThisAccountingPeriod.Text = "当期";
            this.buttonSetThisAccountingPeriod.UseVisualStyleBackColor = true;
            this.buttonSetThisAccountingPeriod.Click += new System.EventHandler(this.buttonSetThisAccountingPeriod_Click);
            // 
            // buttonSetLastAccountingPeriod
            // 
            this.buttonSetLastAccountingPeriod.Location = new System.Drawing.Point(464, 139);
            this.buttonSetLastAccountingPeriod.Name = "buttonSetLastAccountingPeriod";
            this.buttonSetLastAccountingPeriod.Size = new System.Drawing.Size(50, 25);
            this.buttonSetLastAccountingPeriod.TabIndex = 18;
            this.buttonSetLastAccountingPeriod.Text = "前期";
            this.buttonSetLastAccountingPeriod.UseVisualStyleBackColor = true;
            this.buttonSetLastAccountingPeriod.Click += new System.EventHandler(this.buttonSetLastAccountingPeriod_Click);
            // 
            // buttonGuide
            // 
            this.buttonGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonGuide.Location = new System.Drawing.Point(16, 223);
            this.buttonGuide.Name = "buttonGuide";
            this.buttonGuide.Size = new System.Drawing.Size(87, 25);
            this.buttonGuide.TabIndex = 22;
            this.buttonGuide.Text = "ガイド(&H)";
            this.buttonGuide.UseVisualStyleBackColor = true;
            this.buttonGuide.Click += new System.EventHandler(this.buttonGuide_Click);
            // 
            // norlanexPanel1
            // 
            this.norlanexPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.norlanexPanel1.BackColor = System.Drawing.SystemColors.Info;
            this.norlanexPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.norlanexPanel1.Controls.Add(this.norlanexLabel6);
            this.norlanexPanel1.GradientBackColor = System.Drawing.SystemColors.Control;
            this.norlanexPanel1.HighLightMode = Norlanex.Win.Controls.NorlanexPanel.ButtonHighLightMode.Full;
            this.norlanexPanel1.Location = new System.Drawing.Point(17, 176);
            this.norlanexPanel1.Name = "norlanexPanel1";
            this.norlanexPanel1.Size = new System.Drawing.Size(653, 35);
            this.norlanexPanel1.TabIndex = 23;
            // 
            // norlanexLabel6
            // 
            this.norlanexLabel6.AutoSize = true;
            this.norlanexLabel6.BackColor = System.Drawing.Color.Transparent;
            this.norlanexLabel6.BorderColor = System.Drawing.Color.Transparent;
            this.norlanexLabel6.Location = new System.Drawing.Point(12, 9);
            this.norlanexLabel6.Name = "norlanexLabel6";
            this.norlanexLabel6.Size = new System.Drawing.Size(177, 13);
            this.norlanexLabel6.TabIndex = 14;
            this.norlanexLabel6.Text = "検索対象期間を入力してください";
            // 
            // ConnectSubDatabaseSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(684, 261);
            this.Controls.Add(this.norlanexPanel1);
            this.Controls.Add(this.buttonGuide);
            this.Controls.Add(this.buttonClearPeriod);
            this.Controls.Add(this.buttonSetThisAccountingPeriod);
            this.Controls.Add(this.buttonSetLastAccountingPeriod);
            this.Controls.Add(this.editLastControl);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.norlanexLabel2);
            this.Controls.Add(this.dateEnd);
            this.Controls.Add(this.dateStart);
            this.Controls.Add(this.norlanexLabel10);
            this.Controls.Add(this.labelDatabaseName);
            this.Controls.Add(this.norlanexLabel9);
            this.Controls.Add(this.labelInputStartMonth);
            this.Controls.Add(this.labelInputStartMonthTitle);
            this.Controls.Add(this.labelFinancialYearEnd);
            this.Controls.Add(this.norlanexLabel3);
            this.Controls.Add(this.labelAccountingPeriod);
            this.Controls.Add(this.norlanexLabel1);
            this.Controls.Add(this.labelEntityName2);
            this.Controls.Add(this.labelEntityName1);
            this.Controls.Add(this.labelEntityNameTitle);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectSubDatabaseSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "検索期間設定";
            this.Load += new System.EventHandler(this.ConnectSubDatabaseSettingForm_Load);
            this.Shown += new System.EventHandler(this.ConnectSubDatabaseSettingForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dateEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editLastControl)).EndInit();
            this.norlanexPanel1.ResumeLayout(false);
            this.norlanexPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NorlanexLabel norlanexLabel2;
        private NorlanexDateMaskedTextBox dateEnd;
        private NorlanexDateMaskedTextBox dateStart;
        private NorlanexLabel norlanexLabel10;
        private NorlanexLabel labelDatabaseName;
        private NorlanexLabel norlanexLabel9;
        private NorlanexLabel labelInputStartMonth;
        private NorlanexLabel labelInputStartMonthTitle;
        private NorlanexLabel labelFinancialYearEnd;
        private NorlanexLabel norlanexLabel3;
        private NorlanexLabel labelAccountingPeriod;
        private NorlanexLabel norlanexLabel1;
        private NorlanexLabel labelEntityName2;
        private NorlanexLabel labelEntityName1;
        private NorlanexLabel labelEntityNameTitle;
        private NorlanexButton buttonOK;
        private NorlanexButton buttonCancel;
        private NorlanexTextBox editLastControl;
        private NorlanexButton buttonClearPeriod;
        private NorlanexButton buttonSetThisAccountingPeriod;
        private NorlanexButton buttonSetLastAccountingPeriod;
        private NorlanexButton buttonGuide;
        private NorlanexPanel norlanexPanel1;
        private NorlanexLabel norlanexLabel6;
    }
}
