/*
 * Dialog for entering a search-condition pattern name: the caller sets or reads PatternName, and
 * the OK and Cancel buttons close it with the matching DialogResult.
 */
using System;
using System.Windows.Forms;
using PelreLio.Motocho.Win.App.Properties;

namespace PelreLio.Motocho.Win.App
{
    /// <summary>
    /// 検索条件パターン名の入力ダイアログ（新規・修正で使う）
    /// </summary>
    public partial class SearchConditionPatternNameInput : Form
    {
        /// <summary>
        /// パターン名
        /// </summary>
        public string PatternName
        {
            // Reads straight from the edit box, which caps input at 40 characters.
            get { return this.editPatternName.Text; }
            set { this.editPatternName.Text = value; }
        }

        public SearchConditionPatternNameInput()
        {
            InitializeComponent();
        }

        private void SearchConditionPatternNameInput_Load(object sender, EventArgs e)
        {
            // TopMost follows the user-scoped AlwaysOnTop setting, which defaults to false, and is
            // read once each time a dialog instance loads.
            this.TopMost = Settings.Default.AlwaysOnTop;
        }
    }
}
