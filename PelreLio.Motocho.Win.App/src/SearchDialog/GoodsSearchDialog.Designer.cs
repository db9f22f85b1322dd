namespace PelreLio.Motocho.Win.App.SearchDialog
{
    partial class GoodsSearchDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue1 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
            Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue2 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
            this.labelNameText = new System.Windows.Forms.Label();
            this.columnHeaderCode = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editName)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.labelNameText);
            // 
            // editCode
            // 
            this.editCode.FocusMessage.MessageTargetControl = this.statusStrip;
            this.editCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edit_KeyDown);
            // 
            // editName
            // 
            this.editName.FocusMessage.InputMessage = "商品名を入力して下さい。";
            this.editName.FocusMessage.MessageTargetControl = this.statusStrip;
            this.editName.NarrowWide = Norlanex.Win.Controls.NorlanexNarrowWide.Wide;
            this.editName.Visible = false;
            this.editName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edit_KeyDown);
            // 
            // comboSearch
            // 
            norlanexComboValue1.Key = 1;
            norlanexComboValue1.Value = "コード検索";
            norlanexComboValue2.Key = 2;
            norlanexComboValue2.Value = "名称検索";
            this.comboSearch.Items.Add(norlanexComboValue1);
            this.comboSearch.Items.Add(norlanexComboValue2);
            this.comboSearch.FocusMessage.MessageTargetControl = this.statusStrip;
            this.comboSearch.SelectedIndexChanged += new System.EventHandler(this.comboSearch_SelectedIndexChanged);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // listViewResult
            // 
            this.listViewResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderCode,
            this.columnHeaderName});
            this.listViewResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewResult_ColumnClick);
            this.listViewResult.DoubleClick += new System.EventHandler(this.listViewResult_DoubleClick);
            this.listViewResult.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewResult_KeyDown);
            // 
            // labelNameText
            // 
            this.labelNameText.AutoSize = true;
            this.labelNameText.Location = new System.Drawing.Point(306, 49);
            this.labelNameText.Name = "labelNameText";
            this.labelNameText.Size = new System.Drawing.Size(49, 13);
            this.labelNameText.Text = "を含む";
            this.labelNameText.Visible = false;
            // 
            // columnHeaderCode
            // 
            this.columnHeaderCode.Text = "商品コード";
            this.columnHeaderCode.Width = 180;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "商品名";
            this.columnHeaderName.Width = 325;
            // 
            // GoodsSearchDialog
            // 
            this.Name = "GoodsSearchDialog";
            this.Text = "商品検索";
            this.Load += new System.EventHandler(this.GoodsSearchDialog_Load);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelNameText;
        private System.Windows.Forms.ColumnHeader columnHeaderCode;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
    }
}
