/*
 * Toolbox-visible button that takes focus control and the enabled-only PerformClick from
 * NorlanexBaseButton unchanged; painting goes straight to the base.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Norlanex.Win.Controls;

namespace Norlanex.Win.Controls
{
    /// <summary>
    /// フォーカス制御機能/イベント機能付きのボタン
    /// </summary>
    [ToolboxItem(true)]
    public class NorlanexButton : NorlanexBaseButton
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NorlanexButton()
            : base()
        {
            //
            // この呼び出しは Windows フォーム デザイナで必要です。
            //
            InitializeComponent();
        }
        #region イベントハンドラ

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        #endregion

        /// <summary>
        /// Disposes the container created in InitializeComponent, then lets the base button release
        /// its own resources.
        /// </summary>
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
