namespace PelreLio.Motocho.Win.App.SearchDialog
{
    partial class SupplierSearchDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue1 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
            Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue2 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
            this.labelNameText = new System.Windows.Forms.Label();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editName)).BeginInit();
            this.panelFooter.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.labelNameText);
            this.panelHeader.Controls.SetChildIndex(this.comboSearch, 0);
            this.panelHeader.Controls.SetChildIndex(this.editName, 0);
            this.panelHeader.Controls.SetChildIndex(this.editCode, 0);
            this.panelHeader.Controls.SetChildIndex(this.labelDataCountTitle, 0);
            this.panelHeader.Controls.SetChildIndex(this.labelDataCount, 0);
            this.panelHeader.Controls.SetChildIndex(this.buttonSearch, 0);
            this.panelHeader.Controls.SetChildIndex(this.labelNameText, 0);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(492, 44);
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            this.buttonSearch.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonSearch_PreviewKeyDown);
            // 
            // labelDataCount
            // 
            this.labelDataCount.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.None;
            this.labelDataCount.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
            this.labelDataCount.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.None;
            // 
            // labelDataCountTitle
            // 
            this.labelDataCountTitle.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.None;
            this.labelDataCountTitle.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
            this.labelDataCountTitle.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.None;
            // 
            // editCode
            // 
            this.editCode.CodeLength = 20;
            this.editCode.DBLength = 20;
            this.editCode.FocusControlType = Norlanex.Win.Controls.NorlanexFocusControlType.None;
            this.editCode.FocusMessage.MessageTargetControl = this.statusStrip;
            this.editCode.MaxLength = 20;
            this.editCode.Range.Max = 20;
            this.editCode.Size = new System.Drawing.Size(151, 20);
            this.editCode.Text = "12345678901234567890";
            this.editCode.Enter += new System.EventHandler(this.editCode_Enter);
            this.editCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editCode_KeyDown);
            this.editCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editCode_KeyPress);
            this.editCode.Leave += new System.EventHandler(this.editCode_Leave);
            this.editCode.Validating += new System.ComponentModel.CancelEventHandler(this.editCode_Validating);
            // 
            // editName
            // 
            this.editName.FocusControlType = Norlanex.Win.Controls.NorlanexFocusControlType.None;
            this.editName.FocusMessage.InputMessage = "仕入先名略称を入力して下さい。";
            this.editName.FocusMessage.MessageTargetControl = this.statusStrip;
            this.editName.NarrowWide = Norlanex.Win.Controls.NorlanexNarrowWide.Narrow;
            this.editName.Enter += new System.EventHandler(this.editName_Enter);
            this.editName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editCode_KeyDown);
            this.editName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editName.Leave += new System.EventHandler(this.editName_Leave);
            this.editName.Validating += new System.ComponentModel.CancelEventHandler(this.editName_Validating);
            // 
            // comboSearch
            // 
            this.comboSearch.FocusControlType = Norlanex.Win.Controls.NorlanexFocusControlType.None;
            this.comboSearch.FocusMessage.MessageTargetControl = this.statusStrip;
            norlanexComboValue1.Key = 1;
            norlanexComboValue1.Tag = null;
            norlanexComboValue1.Value = "コード検索";
            norlanexComboValue2.Key = 2;
            norlanexComboValue2.Tag = null;
            norlanexComboValue2.Value = "略称検索";
            this.comboSearch.Items.Add(norlanexComboValue1);
            this.comboSearch.Items.Add(norlanexComboValue2);
            this.comboSearch.Size = new System.Drawing.Size(101, 21);
            this.comboSearch.SelectedIndexChanged += new System.EventHandler(this.comboSearch_SelectedIndexChanged);
            this.comboSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboSearch_KeyDown);
            // 
            // buttonOk
            // 
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // labelDataEmptyMessage
            // 
            this.labelDataEmptyMessage.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.None;
            this.labelDataEmptyMessage.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
            this.labelDataEmptyMessage.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.None;
            this.labelDataEmptyMessage.Location = new System.Drawing.Point(23, 172);
            this.labelDataEmptyMessage.Size = new System.Drawing.Size(538, 33);
            // 
            // listViewResult
            // 
            this.listViewResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewResult_ColumnClick);
            this.listViewResult.DoubleClick += new System.EventHandler(this.listViewResult_DoubleClick);
            this.listViewResult.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listViewResult_KeyPress);
            // 
            // labelNameText
            // 
            this.labelNameText.AutoSize = true;
            this.labelNameText.Location = new System.Drawing.Point(306, 49);
            this.labelNameText.Name = "labelNameText";
            this.labelNameText.Size = new System.Drawing.Size(49, 13);
            this.labelNameText.TabIndex = 7;
            this.labelNameText.Text = "を含む";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "コード";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "略称";
            this.columnHeader2.Width = 355;
            // 
            // SupplierSearchDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 520);
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.Name = "SupplierSearchDialog";
            this.Text = "仕入先検索";
            this.Load += new System.EventHandler(this.SupplierSearchDialog_Load);
            this.Shown += new System.EventHandler(this.SupplierSearchDialog_Shown);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editName)).EndInit();
            this.panelFooter.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelNameText;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
    }
}
