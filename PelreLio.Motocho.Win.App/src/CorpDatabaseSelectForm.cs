/*
 * A dialog that lists company data areas from CorpDatabaseUtilities, leaves out the IDs given to
 * the constructor and hands back the one chosen. Load adds one row per area and keeps each
 * CorpDatabaseContext in its item's Tag. OK or a double-click copies the selected item's Tag into
 * SelectedCorpDatabaseContext and sets DialogResult to OK, which closes the modal form. Callers
 * should check DialogResult first, since the property is left unset when the dialog is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Norlanex.Bugyo.Sales.Data;
using Norlanex.Win.Forms;
using PelreLio.Motocho.Win.App.Properties;

namespace PelreLio.Motocho.Win.App
{
    /// <summary>
    /// 検索に加える会社データ領域を奉行の会社一覧から選ぶダイアログ
    /// </summary>
    public partial class CorpDatabaseSelectForm : Form
    {
        /// <summary>
        /// 一覧に出さない会社データ領域ID（選択中の領域と設定済みの領域）
        /// </summary>
        private List<Guid> _excludeIdList;

        /// <summary>
        /// 選択された会社データ領域（OK で閉じた時のみ）
        /// </summary>
        public CorpDatabaseContext SelectedCorpDatabaseContext { get; private set; }

        public CorpDatabaseSelectForm(List<Guid> excludeIdList)
        {
            InitializeComponent();
            // The list may be null; Load then shows every area.
            _excludeIdList = excludeIdList;
        }

        private void CorpDatabaseSelectForm_Load(object sender, EventArgs e)
        {
            this.TopMost = Settings.Default.AlwaysOnTop;

            List<CorpDatabaseContext> corpList = new CorpDatabaseUtilities(MotochoWinApp.AppContainer.ResourceConnectionString).GetCorpDatabaseList();
            // When the list cannot be read, the dialog stays open and empty, so OK does nothing
            // and only Cancel closes it.
            if (corpList == null)
            {
                MessageDialog.Error("会社データ領域の一覧を取得できません。");
                return;
            }

            foreach (CorpDatabaseContext cx in corpList)
            {
                if (_excludeIdList != null && _excludeIdList.Contains(cx.DatabaseID)) continue;

                ListViewItem item = new ListViewItem(cx.EntityCode);
                item.SubItems.Add(cx.EntityName);
                // The period column shows the start and end dates in yyyy/MM/dd form, joined by a
                // full-width tilde.
                item.SubItems.Add(cx.CorpData.PeriodStartDate.ToString("yyyy/MM/dd") + " ～ " + cx.CorpData.PeriodEndDate.ToString("yyyy/MM/dd"));
                item.SubItems.Add(cx.DatabaseName);
                item.Tag = cx;
                listViewCorp.Items.Add(item);
            }
            // Selecting the first row lets OK work without a click on the list.
            if (listViewCorp.Items.Count > 0)
            {
                listViewCorp.Items[0].Selected = true;
            }
        }

        private void selectAndClose()
        {
            // MultiSelect is off, so at most one item is selected; with none selected the dialog
            // stays open.
            if (listViewCorp.SelectedItems.Count == 0) return;

            SelectedCorpDatabaseContext = (CorpDatabaseContext)listViewCorp.SelectedItems[0].Tag;
            // Setting DialogResult on a form shown with ShowDialog closes it.
            this.DialogResult = DialogResult.OK;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            selectAndClose();
        }

        private void listViewCorp_DoubleClick(object sender, EventArgs e)
        {
            selectAndClose();
        }
    }
}
