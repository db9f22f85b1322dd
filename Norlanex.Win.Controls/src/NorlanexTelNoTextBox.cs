using System.Windows.Forms;
using System.ComponentModel;
using Norlanex.Win;
using Norlanex.Types;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// Phone-number input; all masking behaviour comes from NorlanexMaskedTextBox, and this class adds
    /// no logic of its own.
    /// </summary>
    [
    ToolboxItem(true),
    ]
    public class NorlanexTelNoTextBox : NorlanexMaskedTextBox
    {
        private System.ComponentModel.IContainer components;

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region コンポーネント デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #region コンストラクタ
        /// <summary>
        /// The constructor never calls InitializeComponent, so components stays null and Dispose
        /// skips disposing it.
        /// </summary>
        public NorlanexTelNoTextBox()
            : base()
        {

        }
        #endregion
    }
}
