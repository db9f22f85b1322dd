using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;
using Norlanex.Win.Controls.Bases;


namespace Norlanex.Win.Controls
{
	/// <summary>
	/// NorlanexRadioButtonです。
	/// </summary>
	/// <remarks></remarks>
    [ToolboxItem(true)]
    public class NorlanexRadioButton : NorlanexBaseRadioButton
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This is the toolbox-visible control. All behaviour comes from NorlanexBaseRadioButton, whose
        /// ToolboxItem(false) keeps the base class out of the toolbox.
        /// </summary>
        public NorlanexRadioButton()
        {
        }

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
            components = new System.ComponentModel.Container();
        }
    }
}
