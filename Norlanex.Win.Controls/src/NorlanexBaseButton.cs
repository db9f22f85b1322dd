/*
 * Extends the standard button with a switch that decides whether it can take focus, and a
 * PerformClick that raises Click only while the button is enabled. The Selectable control style
 * follows the flag, set once in the constructor and again whenever the property changes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Norlanex.Win.Controls
{
	/// <summary>
	/// フォーカス制御機能/イベント機能付きボタン
	/// </summary>
    [ToolboxItem(false)]
    public class NorlanexBaseButton : Button
    {
        private System.ComponentModel.IContainer components;
        private bool _acceptsFocus = true;

        #region Public Constructors
        /// <summary>
		/// コンストラクタ
		/// </summary>
        public NorlanexBaseButton()
            : base()
		{
			//
			// この呼び出しは Windows フォーム デザイナで必要です。
			//
			InitializeComponent();
            // Applies the default flag so the button is focusable from the start.
            this.SetStyle(ControlStyles.Selectable, _acceptsFocus);
		}
        #endregion

        #region プロパティ

        /// <summary>
        /// フォーカスを受け取るかどうかを設定
        /// </summary>
        [Category("動作"),
        DefaultValue(true),
        Description("フォーカスの受取を許可します。")]
        public bool AcceptsFocus
        {
            get { return _acceptsFocus; }
            set
            {
                // Only an actual change rewrites the Selectable style and calls UpdateStyles.
                if (this._acceptsFocus != value)
                {
                    this._acceptsFocus = value;
                    this.SetStyle(ControlStyles.Selectable, _acceptsFocus);
                    this.UpdateStyles();
                }
            }
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ボタンのクリックイベントを起動します。
        /// </summary>
        public void PerformClick()
        {
            // Calls OnClick directly, so Click handlers run only while enabled; this method hides
            // Button.PerformClick rather than overriding it, so a call made through a Button
            // reference reaches the base version.
            if (base.Enabled)
            {
                this.OnClick(new EventArgs());
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        #endregion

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
