/*
 * Toolbox-visible combo box that adds only its own component container to NorlanexBaseComboBox;
 * all behavior comes from the base class.
 */
using System.ComponentModel;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// ComboBoxのトップクラス
    /// </summary>
    [ToolboxItem(true)]
    public class NorlanexComboBox : Norlanex.Win.Controls.Bases.NorlanexBaseComboBox
    {
        /// <summary>
        /// コンテナ
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NorlanexComboBox()
        {
            // Creates this class's container, which Dispose releases.
            InitializeComponent();
        }
        /// <summary>
        /// 解放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes this class's container first, then lets the base class dispose its own.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// デザイナで編集できるようにします。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
