namespace PelreLio.Motocho.Win.App.Common
{
    partial class GuideDialog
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuideDialog));
            this.editRtf = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // editRtf
            // 
            this.editRtf.BackColor = System.Drawing.SystemColors.Info;
            this.editRtf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editRtf.Location = new System.Drawing.Point(0, 0);
            this.editRtf.Name = "editRtf";
            this.editRtf.Size = new System.Drawing.Size(384, 361);
            this.editRtf.TabIndex = 0;
            this.editRtf.Text = "";
            // 
            // GuideDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 361);
            this.Controls.Add(this.editRtf);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "GuideDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StateSerializable = true;
            this.Text = "操作ガイド";
            this.Load += new System.EventHandler(this.GuideDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GuideDialog_KeyDown);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.RichTextBox editRtf;
    }
}
