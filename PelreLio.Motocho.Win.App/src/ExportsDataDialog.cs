/*
 * Asks whether to copy only the selected rows or all rows, and hands the choice back through
 * Result. Both buttons close the dialog, but only OK writes Result, which otherwise keeps the
 * enum's default.
 */
using System;
using System.Windows.Forms;

using Norlanex.Win.Controls;

namespace PelreLio.Motocho.Win.App
{
    public partial class ExportsDataDialog : Form
    {
        /// <summary>
        /// 戻り値
        /// </summary>
        public PelreLio.Motocho.Win.App.Common.ExportDataKind Result = default(PelreLio.Motocho.Win.App.Common.ExportDataKind);

        public ExportsDataDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        private void ExportsDataDialog_Load(object sender, EventArgs e)
        {
            // 常に手前に表示
            this.TopMost = global::PelreLio.Motocho.Win.App.Properties.Settings.Default.AlwaysOnTop;

        }

        /// <summary>
        /// OK ボタン クリック時
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // SelectedKey is 1 or 2 as set in the designer and is cast straight to ExportDataKind,
            // so the enum needs matching values.
            this.Result =(PelreLio.Motocho.Win.App.Common.ExportDataKind) this.radioGroupExportKind.SelectedKey;
        }
    }
}
