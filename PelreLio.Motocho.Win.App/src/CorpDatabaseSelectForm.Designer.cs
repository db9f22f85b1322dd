namespace PelreLio.Motocho.Win.App
{
    partial class CorpDatabaseSelectForm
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

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.listViewCorp = new System.Windows.Forms.ListView();
            this.columnEntityCode = new System.Windows.Forms.ColumnHeader();
            this.columnEntityName = new System.Windows.Forms.ColumnHeader();
            this.columnPeriod = new System.Windows.Forms.ColumnHeader();
            this.columnDatabaseName = new System.Windows.Forms.ColumnHeader();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.buttonOK = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonCancel = new Norlanex.Win.Controls.NorlanexButton();
            this.panelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewCorp
            // 
            this.listViewCorp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnEntityCode,
            this.columnEntityName,
            this.columnPeriod,
            this.columnDatabaseName});
            this.listViewCorp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewCorp.FullRowSelect = true;
            this.listViewCorp.GridLines = true;
            this.listViewCorp.HideSelection = false;
            this.listViewCorp.MultiSelect = false;
            this.listViewCorp.Name = "listViewCorp";
            this.listViewCorp.TabIndex = 0;
            this.listViewCorp.UseCompatibleStateImageBehavior = false;
            this.listViewCorp.View = System.Windows.Forms.View.Details;
            this.listViewCorp.DoubleClick += new System.EventHandler(this.listViewCorp_DoubleClick);
            // 
            // columnEntityCode
            // 
            this.columnEntityCode.Text = "会社コード";
            this.columnEntityCode.Width = 90;
            // 
            // columnEntityName
            // 
            this.columnEntityName.Text = "会社名";
            this.columnEntityName.Width = 200;
            // 
            // columnPeriod
            // 
            this.columnPeriod.Text = "会計期間";
            this.columnPeriod.Width = 180;
            // 
            // columnDatabaseName
            // 
            this.columnDatabaseName.Text = "データベース名";
            this.columnDatabaseName.Width = 150;
            // 
            // panelFooter
            // 
            this.panelFooter.Controls.Add(this.buttonOK);
            this.panelFooter.Controls.Add(this.buttonCancel);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(644, 46);
            this.panelFooter.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(446, 10);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 27);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(542, 10);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 27);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "キャンセル";
            // 
            // CorpDatabaseSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(644, 361);
            this.Controls.Add(this.listViewCorp);
            this.Controls.Add(this.panelFooter);
            this.MinimizeBox = false;
            this.Name = "CorpDatabaseSelectForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "データ領域の選択";
            this.Load += new System.EventHandler(this.CorpDatabaseSelectForm_Load);
            this.panelFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listViewCorp;
        private System.Windows.Forms.ColumnHeader columnEntityCode;
        private System.Windows.Forms.ColumnHeader columnEntityName;
        private System.Windows.Forms.ColumnHeader columnPeriod;
        private System.Windows.Forms.ColumnHeader columnDatabaseName;
        private System.Windows.Forms.Panel panelFooter;
        private Norlanex.Win.Controls.NorlanexButton buttonOK;
        private Norlanex.Win.Controls.NorlanexButton buttonCancel;
    }
}
