/*
 * A TabControl that cycles through tabs with wraparound and then moves focus into the newly shown
 * page using SelectNextControl. Four configurable flags set the direction and scope of that
 * search. It disables itself while a selection change is in progress. It becomes enabled again
 * when the index has changed, or when SetControlFocus runs. EditMode is only stored; no shown code
 * reads it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Norlanex.Win.Controls
{
    [
    ToolboxItem(true),
    ]
    public class NorlanexTabControl : TabControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This flag and the three below are passed, in this order, as the forward, tabStopOnly,
        /// nested and wrap arguments of SelectNextControl in SetControlFocus.
        /// </summary>
        private bool _forward = true;
        private bool _nested = true;
        private bool _tabStopOnly = false;
        private bool _wrap = false;
        private bool _editMode = false;

        #region プロパティ

        [
        Category("動作"),
        DefaultValue(true),
        Description("タブオーダー内を前方に移動する場合はtrue、それ以外の場合はfalse。")
        ]
        public bool Forward
        {
            get
            {
                return _forward;
            }
            set
            {
                _forward = value;
                this.Invalidate();
            }
        }

        [
        Category("動作"),
        DefaultValue(false),
        Description("TabStopプロパティがFalseに設定されているコントロールを無視する場合はtrue、それ以外の場合はfalse。")
        ]
        public bool TabStopOnly
        {
            get
            {
                return _tabStopOnly;
            }
            set
            {
                _tabStopOnly = value;
                this.Invalidate();
            }
        }

        [
        Category("動作"),
        DefaultValue(true),
        Description("入れ子になった (子コントロールの子) 子コントロールを含める場合は true。それ以外の場合は false。")
        ]
        public bool Nested
        {
            get
            {
                return _nested;
            }
            set
            {
                _nested = value;
                this.Invalidate();
            }
        }

        [
        Category("動作"),
        DefaultValue(false),
        Description("タブ オーダーの最後のコントロールに到達した後、タブ オーダーの最初のコントロールから検索を続行する場合は true。それ以外の場合は false。")
        ]
        public bool Wrap
        {
            get
            {
                return _wrap;
            }
            set
            {
                _wrap = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Only stored and returned; unlike the other flags it does not invalidate the control.
        /// </summary>
        public bool EditMode
        {
            get
            {
                return _editMode;
            }
            set
            {
                _editMode = value;
            }
        }


        #endregion

        #region コンストラクタ
        public NorlanexTabControl()
        {
            InitializeComponent();
        }
        #endregion

        #region メソッド
        public void SelectNextTab()
        {
            // Wraps from the last tab to the first. With 3 tabs, index 2 becomes 0 and index 1
            // becomes 2.
            if (this.SelectedIndex == this.TabCount - 1)
            {
                this.SelectedIndex = 0;
            }
            else
            {
                this.SelectedIndex++;
            }

            // Focus moves only after the index change, so the search runs over the page that is
            // now selected.
            SetControlFocus();
        }
        public void SelectPrevTab()
        {
            // Wraps backwards. With 3 tabs, index 0 becomes 2.
            if (this.SelectedIndex == 0)
            {
                this.SelectedIndex = this.TabCount - 1;
            }
            else
            {
                this.SelectedIndex--;
            }

            this.SetControlFocus();

        }
        public void SetControlFocus()
        {
            // OnSelecting may have left the control disabled. A disabled control's children cannot
            // take focus, so it is re-enabled before searching.
            this.Enabled = true;
            // Starting from the control itself makes the search walk its own children in tab
            // order, limited by the four flags.
            this.SelectNextControl(this, _forward, _tabStopOnly, _nested, _wrap);
        }
        #endregion
        #region Overrideメソッド
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);

            // Disables only a change that will go ahead. A cancelled selection raises no
            // SelectedIndexChanged, which is what would re-enable the control.
            if (!e.Cancel)
            {
                this.Enabled = false;
            }
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // Ends the disabled window opened in OnSelecting once the new tab is in place.
            this.Enabled  = true;
        }

        #endregion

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
    }
}
