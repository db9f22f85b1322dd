/*
 * Toolbox-visible check box that takes all its behavior from NorlanexBaseCheckBox.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Norlanex.Win.Controls.Bases;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// フォーカス制御機能/イベント機能付きのチェックボックス
    /// </summary>
    [ToolboxItem(true)]
    public class NorlanexCheckBox : NorlanexBaseCheckBox
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The base constructor runs first and creates the focus, message and user-data helpers
        /// this control relies on.
        /// </summary>
        public NorlanexCheckBox()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
