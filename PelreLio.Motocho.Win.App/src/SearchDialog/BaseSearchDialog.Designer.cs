namespace PelreLio.Motocho.Win.App.SearchDialog
{
    partial class BaseSearchDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.panelHeader = new System.Windows.Forms.Panel();
            this.labelDataCountTitle = new Norlanex.Win.Controls.NorlanexLabel();
            this.labelDataCount = new Norlanex.Win.Controls.NorlanexLabel();
            this.comboSearch = new Norlanex.Win.Controls.NorlanexComboBox();
            this.editCode = new Norlanex.Win.Controls.NorlanexCodeTextBox();
            this.editName = new Norlanex.Win.Controls.NorlanexTextBox();
            this.buttonSearch = new Norlanex.Win.Controls.NorlanexButton();
            this.panelMain = new System.Windows.Forms.Panel();
            this.labelDataEmptyMessage = new Norlanex.Win.Controls.NorlanexLabel();
            this.listViewResult = new System.Windows.Forms.ListView();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.buttonOk = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonCancel = new Norlanex.Win.Controls.NorlanexButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editName)).BeginInit();
            this.panelMain.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.labelDataCountTitle);
            this.panelHeader.Controls.Add(this.labelDataCount);
            this.panelHeader.Controls.Add(this.comboSearch);
            this.panelHeader.Controls.Add(this.editCode);
            this.panelHeader.Controls.Add(this.editName);
            this.panelHeader.Controls.Add(this.buttonSearch);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(584, 80);
            this.panelHeader.TabIndex = 0;
            // 
            // labelDataCountTitle
            // 
            this.labelDataCountTitle.Location = new System.Drawing.Point(400, 12);
            this.labelDataCountTitle.Name = "labelDataCountTitle";
            this.labelDataCountTitle.Size = new System.Drawing.Size(60, 20);
            this.labelDataCountTitle.Text = "件数";
            this.labelDataCountTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDataCount
            // 
            this.labelDataCount.Location = new System.Drawing.Point(462, 12);
            this.labelDataCount.Name = "labelDataCount";
            this.labelDataCount.Size = new System.Drawing.Size(110, 20);
            this.labelDataCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboSearch
            // 
            this.comboSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSearch.Location = new System.Drawing.Point(12, 46);
            this.comboSearch.Name = "comboSearch";
            this.comboSearch.Size = new System.Drawing.Size(101, 21);
            this.comboSearch.TabIndex = 0;
            // 
            // editCode
            // 
            this.editCode.Location = new System.Drawing.Point(120, 46);
            this.editCode.Name = "editCode";
            this.editCode.Size = new System.Drawing.Size(151, 20);
            this.editCode.TabIndex = 1;
            // 
            // editName
            // 
            this.editName.Location = new System.Drawing.Point(120, 46);
            this.editName.Name = "editName";
            this.editName.Size = new System.Drawing.Size(180, 20);
            this.editName.TabIndex = 2;
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(492, 44);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(80, 25);
            this.buttonSearch.TabIndex = 3;
            this.buttonSearch.Text = "検索";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.labelDataEmptyMessage);
            this.panelMain.Controls.Add(this.listViewResult);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 80);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.panelMain.Size = new System.Drawing.Size(584, 372);
            this.panelMain.TabIndex = 1;
            // 
            // labelDataEmptyMessage
            // 
            this.labelDataEmptyMessage.Location = new System.Drawing.Point(23, 172);
            this.labelDataEmptyMessage.Name = "labelDataEmptyMessage";
            this.labelDataEmptyMessage.Size = new System.Drawing.Size(538, 33);
            this.labelDataEmptyMessage.Text = "該当するデータがありません。";
            this.labelDataEmptyMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDataEmptyMessage.Visible = false;
            // 
            // listViewResult
            // 
            this.listViewResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewResult.FullRowSelect = true;
            this.listViewResult.GridLines = true;
            this.listViewResult.HideSelection = false;
            this.listViewResult.MultiSelect = false;
            this.listViewResult.Name = "listViewResult";
            this.listViewResult.TabIndex = 0;
            this.listViewResult.UseCompatibleStateImageBehavior = false;
            this.listViewResult.View = System.Windows.Forms.View.Details;
            // 
            // panelFooter
            // 
            this.panelFooter.Controls.Add(this.buttonOk);
            this.panelFooter.Controls.Add(this.buttonCancel);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooter.Location = new System.Drawing.Point(0, 452);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(584, 46);
            this.panelFooter.TabIndex = 2;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Location = new System.Drawing.Point(386, 10);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(90, 27);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(482, 10);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 27);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "キャンセル";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 498);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(584, 22);
            this.statusStrip.SizingGrip = false;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Spring = true;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BaseSearchDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(584, 520);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelFooter);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.statusStrip);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseSearchDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editName)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelFooter.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected System.Windows.Forms.Panel panelHeader;
        protected Norlanex.Win.Controls.NorlanexLabel labelDataCountTitle;
        protected Norlanex.Win.Controls.NorlanexLabel labelDataCount;
        protected Norlanex.Win.Controls.NorlanexComboBox comboSearch;
        protected Norlanex.Win.Controls.NorlanexCodeTextBox editCode;
        protected Norlanex.Win.Controls.NorlanexTextBox editName;
        protected Norlanex.Win.Controls.NorlanexButton buttonSearch;
        protected System.Windows.Forms.Panel panelMain;
        protected Norlanex.Win.Controls.NorlanexLabel labelDataEmptyMessage;
        protected System.Windows.Forms.ListView listViewResult;
        protected System.Windows.Forms.Panel panelFooter;
        protected Norlanex.Win.Controls.NorlanexButton buttonOk;
        protected Norlanex.Win.Controls.NorlanexButton buttonCancel;
        protected System.Windows.Forms.StatusStrip statusStrip;
        protected System.Windows.Forms.ToolStripStatusLabel statusLabel;
    }
}
