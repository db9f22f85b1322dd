namespace PelreLio.Motocho.Win.App
{
    partial class SearchConditionPatternNameInput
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
            this.labelPatternName = new System.Windows.Forms.Label();
            this.editPatternName = new Norlanex.Win.Controls.NorlanexTextBox();
            this.buttonOK = new Norlanex.Win.Controls.NorlanexButton();
            this.buttonCancel = new Norlanex.Win.Controls.NorlanexButton();
            ((System.ComponentModel.ISupportInitialize)(this.editPatternName)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPatternName
            // 
            this.labelPatternName.AutoSize = true;
            this.labelPatternName.Location = new System.Drawing.Point(12, 19);
            this.labelPatternName.Name = "labelPatternName";
            this.labelPatternName.Text = "パターン名";
            // 
            // editPatternName
            // 
            this.editPatternName.Location = new System.Drawing.Point(90, 16);
            this.editPatternName.MaxLength = 40;
            this.editPatternName.Name = "editPatternName";
            this.editPatternName.NarrowWide = Norlanex.Win.Controls.NorlanexNarrowWide.Wide;
            this.editPatternName.Size = new System.Drawing.Size(280, 20);
            this.editPatternName.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(184, 52);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 27);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(280, 52);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 27);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "キャンセル";
            // 
            // SearchConditionPatternNameInput
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 91);
            this.Controls.Add(this.labelPatternName);
            this.Controls.Add(this.editPatternName);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchConditionPatternNameInput";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "パターン名の入力";
            this.Load += new System.EventHandler(this.SearchConditionPatternNameInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.editPatternName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelPatternName;
        private Norlanex.Win.Controls.NorlanexTextBox editPatternName;
        private Norlanex.Win.Controls.NorlanexButton buttonOK;
        private Norlanex.Win.Controls.NorlanexButton buttonCancel;
    }
}
