namespace Norlanex.Win.Forms
{
    partial class ZipCodeSearchDialog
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "999-999999",
            "架空県架空市本町1丁目1"}, -1);
            this.buttonOk = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonCancel = new Norlanex.Win.Controls.NorlanexButton();
            this.norlanexLabel1 = new Norlanex.Win.Controls.NorlanexLabel();
            this.editAddress = new Norlanex.Win.Controls.NorlanexTextBox();
            this.listData = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.buttonNext = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonPrev = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonSwitch = new Norlanex.Win.Controls.NorlanexButton();
            this.editZipCode = new Norlanex.Win.Controls.NorlanexZipCodeTextBox();
            this.checkPrefectures = new Norlanex.Win.Controls.NorlanexCheckBox();
            this.editWork = new Norlanex.Win.Controls.NorlanexCodeTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.editAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editZipCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editWork)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Location = new System.Drawing.Point(325, 238);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(80, 23);
            this.buttonOk.TabIndex = 8;
            this.buttonOk.Text = "&OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(419, 237);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "ｷｬﾝｾﾙ";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // norlanexLabel1
            // 
            this.norlanexLabel1.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.norlanexLabel1.Location = new System.Drawing.Point(6, 15);
            this.norlanexLabel1.Name = "norlanexLabel1";
            this.norlanexLabel1.Size = new System.Drawing.Size(23, 23);
            this.norlanexLabel1.TabIndex = 5;
            this.norlanexLabel1.Text = "〒";
            this.norlanexLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // editAddress
            // 
            this.editAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editAddress.Fid = 20;
            this.editAddress.FidFocusMaps.Cr = 100;
            this.editAddress.FidFocusMaps.Down = 100;
            this.editAddress.FidFocusMaps.Right = 100;
            this.editAddress.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.editAddress.Location = new System.Drawing.Point(103, 17);
            this.editAddress.MaxLength = 128;
            this.editAddress.Name = "editAddress";
            this.editAddress.Size = new System.Drawing.Size(396, 20);
            this.editAddress.TabIndex = 1;
            this.editAddress.Text = "X(128)";
            // 
            // listData
            // 
            this.listData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listData.FullRowSelect = true;
            this.listData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listData.HideSelection = false;
            this.listData.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.listData.Location = new System.Drawing.Point(12, 49);
            this.listData.MultiSelect = false;
            this.listData.Name = "listData";
            this.listData.Size = new System.Drawing.Size(487, 149);
            this.listData.TabIndex = 3;
            this.listData.UseCompatibleStateImageBehavior = false;
            this.listData.View = System.Windows.Forms.View.Details;
            this.listData.SelectedIndexChanged += new System.EventHandler(this.listData_SelectedIndexChanged);
            this.listData.DoubleClick += new System.EventHandler(this.listData_DoubleClick);
            this.listData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listData_KeyDown);
            this.listData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listData_KeyPress);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 90;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 393;
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNext.Location = new System.Drawing.Point(12, 209);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(109, 23);
            this.buttonNext.TabIndex = 4;
            this.buttonNext.Text = "次郵便番号(&N)";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonPrev
            // 
            this.buttonPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrev.Location = new System.Drawing.Point(127, 209);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new System.Drawing.Size(109, 23);
            this.buttonPrev.TabIndex = 5;
            this.buttonPrev.Text = "前郵便番号(&B)";
            this.buttonPrev.UseVisualStyleBackColor = true;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // buttonSwitch
            // 
            this.buttonSwitch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSwitch.Location = new System.Drawing.Point(13, 238);
            this.buttonSwitch.Name = "buttonSwitch";
            this.buttonSwitch.Size = new System.Drawing.Size(223, 23);
            this.buttonSwitch.TabIndex = 6;
            this.buttonSwitch.Text = "市町村名検索(&C)";
            this.buttonSwitch.UseVisualStyleBackColor = true;
            this.buttonSwitch.Click += new System.EventHandler(this.buttonSwitch_Click);
            // 
            // editZipCode
            // 
            this.editZipCode.AllowPromptAsInput = false;
            this.editZipCode.Culture = null;
            this.editZipCode.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.editZipCode.Fid = 10;
            this.editZipCode.FidFocusMaps.Cr = 100;
            this.editZipCode.FidFocusMaps.Down = 100;
            this.editZipCode.FidFocusMaps.Right = 100;
            this.editZipCode.FocusControlType = Norlanex.Win.Controls.NorlanexFocusControlType.None;
            this.editZipCode.HidePromptOnLeave = true;
            this.editZipCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.editZipCode.Location = new System.Drawing.Point(30, 17);
            this.editZipCode.Name = "editZipCode";
            this.editZipCode.PasswordChar = false;
            this.editZipCode.ResetOnPrompt = false;
            this.editZipCode.ResetOnSpace = false;
            this.editZipCode.Size = new System.Drawing.Size(65, 20);
            this.editZipCode.SkipLiterals = false;
            this.editZipCode.TabIndex = 0;
            this.editZipCode.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.editZipCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editZipCode_KeyPress);
            // 
            // checkPrefectures
            // 
            this.checkPrefectures.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkPrefectures.DisabledBackColor = System.Drawing.SystemColors.Control;
            this.checkPrefectures.Location = new System.Drawing.Point(325, 209);
            this.checkPrefectures.Name = "checkPrefectures";
            this.checkPrefectures.Size = new System.Drawing.Size(174, 24);
            this.checkPrefectures.TabIndex = 7;
            this.checkPrefectures.Text = "都道府県名を付加する";
            this.checkPrefectures.UseVisualStyleBackColor = true;
            this.checkPrefectures.CheckedChanged += new System.EventHandler(this.checkPrefectures_CheckedChanged);
            // 
            // editWork
            // 
            this.editWork.BackColor = System.Drawing.Color.Crimson;
            this.editWork.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.editWork.CodeLength = 6;
            this.editWork.DisabledBackColor = System.Drawing.SystemColors.Window;
            this.editWork.Fid = 100;
            this.editWork.FocusedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.editWork.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.editWork.InputLimit = Norlanex.Win.Controls.NorlanexInputType.Numeric;
            this.editWork.Location = new System.Drawing.Point(255, 238);
            this.editWork.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.editWork.MaxLength = 6;
            this.editWork.Name = "editWork";
            this.editWork.Range.Max = 6;
            this.editWork.Size = new System.Drawing.Size(63, 13);
            this.editWork.TabIndex = 2;
            this.editWork.WordWrap = false;
            this.editWork.Enter += new System.EventHandler(this.editWork_Enter);
            // 
            // ZipCodeSearchDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(511, 272);
            this.Controls.Add(this.editWork);
            this.Controls.Add(this.checkPrefectures);
            this.Controls.Add(this.editZipCode);
            this.Controls.Add(this.buttonSwitch);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.listData);
            this.Controls.Add(this.editAddress);
            this.Controls.Add(this.norlanexLabel1);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZipCodeSearchDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "郵便番号検索";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ZipCodeSearchDialog_FormClosed);
            this.Load += new System.EventHandler(this.ZipCodeSearchDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.editAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editZipCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editWork)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal Norlanex.Win.Controls.NorlanexButton buttonOk;
        internal Norlanex.Win.Controls.NorlanexButton buttonCancel;
        private Norlanex.Win.Controls.NorlanexLabel norlanexLabel1;
        private Norlanex.Win.Controls.NorlanexTextBox editAddress;
        private System.Windows.Forms.ListView listData;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        internal Norlanex.Win.Controls.NorlanexButton buttonNext;
        internal Norlanex.Win.Controls.NorlanexButton buttonPrev;
        internal Norlanex.Win.Controls.NorlanexButton buttonSwitch;
        private Norlanex.Win.Controls.NorlanexZipCodeTextBox editZipCode;
        private Norlanex.Win.Controls.NorlanexCheckBox checkPrefectures;
        private Norlanex.Win.Controls.NorlanexCodeTextBox editWork;
    }
}
