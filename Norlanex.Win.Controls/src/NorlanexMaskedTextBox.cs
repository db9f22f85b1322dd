/*
 * Supplies a masked text box marked for the toolbox that adds only an optional component container
 * to its base class and disposes that container before handing disposal on to the base.
 */
using System.ComponentModel;
using Norlanex.Win.Controls.Bases;

namespace Norlanex.Win.Controls
{
    [ToolboxItem(true)]
    public class NorlanexMaskedTextBox : NorlanexBaseMaskedTextBox
    {
        #region インスタンス変数
        private IContainer components;
        #endregion

        #region コンストラクタ
        /// <summary>インスタンスを初期化します。</summary>
        public NorlanexMaskedTextBox()
        {
        }
        #endregion

        #region 関数プロシージャ
        /// <summary>使用されているリソースに後処理を実行します。</summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、それ以外の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The container exists only after InitializeComponent has run, so the null check skips
            // it otherwise, and it is released only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on every path so the base class can release its own resources.
            base.Dispose(disposing);
        }

        /// <summary><para>デザイナサポートに必要なソースです。</para><para>コンポーネントの初期化を行います。</para></summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
