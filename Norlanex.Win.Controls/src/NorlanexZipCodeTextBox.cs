/*
 * A masked text box fixed to the postal code pattern "000-0000". Input behaviour comes from
 * NorlanexMaskedTextBox, and the constructor sets the mask after base construction. The class
 * hides the inherited PasswordChar with a bool property that forwards to UseSystemPasswordChar and
 * is kept out of the designer and IntelliSense.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// 郵便番号入力(「000-0000」形式)。入力の振る舞いはNorlanexMaskedTextBoxのものです。
    /// </summary>
    [
    ToolboxItem(true),
    ]
    public class NorlanexZipCodeTextBox : NorlanexMaskedTextBox
    {
        /// <summary>郵便番号のマスク</summary>
        private const string MASK_ZIPCODE = "000-0000";

        private System.ComponentModel.IContainer components;

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // components stays null unless InitializeComponent has run, so it must be checked
            // before it is disposed.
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
        public NorlanexZipCodeTextBox()
            : base()
        {
            // The mask is set after the base constructor has finished, so this value is the one
            // the control starts with.
            this.Mask = MASK_ZIPCODE;
        }
        #endregion

        /// <summary>
        /// 入力文字を伏字(システムのパスワード文字)で表示するか
        /// </summary>
        [DefaultValue(false), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new bool PasswordChar
        {
            get { return base.UseSystemPasswordChar; }
            set { base.UseSystemPasswordChar = value; }
        }
    }
}
