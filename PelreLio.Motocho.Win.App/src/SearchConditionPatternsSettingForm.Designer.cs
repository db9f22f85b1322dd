namespace PelreLio.Motocho.Win.App
{
    partial class SearchConditionPatternsSettingForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        #region Windows フォーム デザイナーで生成されたコード

        //	このメソッドの現在のコードをコード エディタで変更しないでください。
        private Norlanex.Win.Controls.NorlanexButton buttonNew;
        private Norlanex.Win.Controls.NorlanexButton buttonUpdate;
        private Norlanex.Win.Controls.NorlanexButton buttonDelete;
        private Norlanex.Win.Controls.NorlanexButton buttonClose;
        private System.Windows.Forms.Button buttonMoveTop;
        private System.Windows.Forms.Button buttonMoveUp;
        private System.Windows.Forms.Button buttonMoveDown;
        private System.Windows.Forms.Button buttonMoveBottom;

        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("パターン１");
            this.buttonNew = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonUpdate = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonDelete = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonClose = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonMoveTop = new System.Windows.Forms.Button();
            this.buttonMoveUp = new System.Windows.Forms.Button();
            this.buttonMoveDown = new System.Windows.Forms.Button();
            this.buttonMoveBottom = new System.Windows.Forms.Button();
            this.listViewPatterns = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // buttonNew
            // 
            this.buttonNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNew.Location = new System.Drawing.Point(457, 12);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(78, 23);
            this.buttonNew.TabIndex = 14;
            this.buttonNew.Text = "新規";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonUpdate.Location = new System.Drawing.Point(457, 50);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(78, 23);
            this.buttonUpdate.TabIndex = 15;
            this.buttonUpdate.Text = "修正";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.Location = new System.Drawing.Point(457, 79);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(78, 23);
            this.buttonDelete.TabIndex = 16;
            this.buttonDelete.Text = "削除";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(457, 166);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(78, 23);
            this.buttonClose.TabIndex = 17;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonMoveTop
            // 
            this.buttonMoveTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveTop.Image = global::PelreLio.Motocho.Win.App.Properties.Resources.MoveTop;
            this.buttonMoveTop.Location = new System.Drawing.Point(418, 34);
            this.buttonMoveTop.Name = "buttonMoveTop";
            this.buttonMoveTop.Size = new System.Drawing.Size(23, 23);
            this.buttonMoveTop.TabIndex = 18;
            this.buttonMoveTop.Click += new System.EventHandler(this.buttonMoveTop_Click);
            // 
            // buttonMoveUp
            // 
            this.buttonMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveUp.Image = global::PelreLio.Motocho.Win.App.Properties.Resources.MoveUp;
            this.buttonMoveUp.Location = new System.Drawing.Point(418, 63);
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.Size = new System.Drawing.Size(23, 23);
            this.buttonMoveUp.TabIndex = 19;
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // buttonMoveDown
            // 
            this.buttonMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveDown.Image = global::PelreLio.Motocho.Win.App.Properties.Resources.MoveDown;
            this.buttonMoveDown.Location = new System.Drawing.Point(418, 92);
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.Size = new System.Drawing.Size(23, 23);
            this.buttonMoveDown.TabIndex = 20;
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // buttonMoveBottom
            // 
            this.buttonMoveBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveBottom.Image = global::PelreLio.Motocho.Win.App.Properties.Resources.MoveBottom;
            this.buttonMoveBottom.Location = new System.Drawing.Point(418, 121);
            this.buttonMoveBottom.Name = "buttonMoveBottom";
            this.buttonMoveBottom.Size = new System.Drawing.Size(23, 23);
            this.buttonMoveBottom.TabIndex = 21;
            this.buttonMoveBottom.Click += new System.EventHandler(this.buttonMoveBottom_Click);
            // 
            // listViewPatterns
            // 
            this.listViewPatterns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewPatterns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewPatterns.FullRowSelect = true;
            this.listViewPatterns.GridLines = true;
            this.listViewPatterns.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewPatterns.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.listViewPatterns.LabelWrap = false;
            this.listViewPatterns.Location = new System.Drawing.Point(12, 12);
            this.listViewPatterns.MultiSelect = false;
            this.listViewPatterns.Name = "listViewPatterns";
            this.listViewPatterns.ShowGroups = false;
            this.listViewPatterns.Size = new System.Drawing.Size(400, 181);
            this.listViewPatterns.TabIndex = 23;
            this.listViewPatterns.UseCompatibleStateImageBehavior = false;
            this.listViewPatterns.View = System.Windows.Forms.View.Details;
            this.listViewPatterns.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewPatterns_MouseDoubleClick);
            this.listViewPatterns.SelectedIndexChanged += new System.EventHandler(this.gridPatterns_SelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "パターン名";
            this.columnHeader1.Width = 370;
            // 
            // SearchConditionPatternsSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(547, 205);
            this.Controls.Add(this.listViewPatterns);
            this.Controls.Add(this.buttonMoveBottom);
            this.Controls.Add(this.buttonMoveDown);
            this.Controls.Add(this.buttonMoveUp);
            this.Controls.Add(this.buttonMoveTop);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.buttonNew);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchConditionPatternsSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "●●伝票 - 検索条件パターン登録";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchConditionPatternsSettingForm_FormClosing);
            this.Load +=new System.EventHandler(this.SearchConditionPatternsSettingForm_Load);
            this.Shown += new System.EventHandler(this.SearchConditionPatternsSettingForm_Shown);
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.ListView listViewPatterns;
        private System.Windows.Forms.ColumnHeader columnHeader1;

        #endregion
    }
}
