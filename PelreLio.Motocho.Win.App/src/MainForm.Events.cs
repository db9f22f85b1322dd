/*
 * Event handlers for the main search screen. A quick search builds a new lastSearchCondition,
 * clears the grid, disables the display-pattern buttons and starts bwSearchData. The worker
 * reports a null UserState when each database search starts, which shows the progress bar, or a
 * finished DataGridViewRow to append. On completion the handler hides the bar, reports the row
 * count and re-enables the pattern buttons. Grid handlers keep the cell position, selected row
 * count, amount total and header labels in step with the grid. Display pattern changes go through
 * SetGridCulumnProperty.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PelreLio.Motocho.Win.App.Common;
using Norlanex.Win.Controls;
using Norlanex.Win.Forms;

namespace PelreLio.Motocho.Win.App {
    /// <summary>
    /// メインフォームクラスです。（デザイナで結び付けられたイベントハンドラ）
    /// </summary>
    public partial class MainForm : NorlanexBaseForm {

        #region 表示パターン

        /// <summary>
        /// 表示パターンの設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPatternSetteing_Click(object sender, EventArgs e) {
            // Nothing is saved here unless the settings form returns OK.
            using (MainFormColumnSetting form = new MainFormColumnSetting(ref this.gridResult, this.DisplayPattern)) {
                if (form.ShowDialog(this) == DialogResult.OK) {
                    // 変更した列の状態を現在のパターンとして保存し、固定列・ヘッダ表示を整え直す
                    this.SetGridCulumnProperty();
                }
            }
        }

        /// <summary>
        /// 表示パターンの切替
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioDisplayPattern_CheckedChanged(object sender, EventArgs e) {
            // チェックが外れたボタンでも発生するため、選択されたボタンだけを処理する
            RadioButton radio = sender as RadioButton;
            // The "as" cast also ignores the event when the sender is not a RadioButton.
            if (radio == null || !radio.Checked) {
                return;
            }
            // 表示中のパターンのままなら何もしない
            if (this.DisplayPattern == this._beforeDisplayPattern) {
                return;
            }
            // 表示中のパターンの列の状態を保存し、選択したパターンの列の状態を読み込む
            this.SetGridCulumnProperty();
        }

        /// <summary>
        /// テスト（非表示）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonTest_Click(object sender, EventArgs e) {
            // 表示パターンの保存名と固定列を確認するだけで、何も変更しない
            DataGridViewColumn frozenColumn = this.GetFrozenColumn();
            // The pattern name is printed as the form name, an underscore, then the search mode
            // and the pattern joined with no separator.
            MessageDialog.Information(string.Format("表示パターン：{0}_{1}{2}\n固定列：{3}",
                this.Name, this.SearchMode, this.DisplayPattern, frozenColumn == null ? "なし" : frozenColumn.HeaderText));
        }

        #endregion

        #region 検索処理（BackgroundWorker）

        /// <summary>
        /// 検索した明細を一覧に追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bwSearchData_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            // BackgroundWorker raises ProgressChanged on the thread that started it, so rows can
            // be added to the grid here.
            DataGridViewRow row = e.UserState as DataGridViewRow;
            if (row == null) {
                // データベースごとの検索開始
                this.statusProgressBarSearching.Visible = true;
                return;
            }
            this.gridResult.Rows.Add(row);
            // The "#,0" format groups thousands: 12345 rows show as "12,345".
            this.statusLabelFooter.Text = string.Format("検索中　抽出件数：{0:#,0}件", this.gridResult.Rows.Count);
        }

        /// <summary>
        /// 検索終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bwSearchData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // 画面を閉じた後は何もしない
            if (this._formClosingFlg) {
                // Once _formClosingFlg is set, a search that finishes late leaves the status
                // controls untouched.
                return;
            }
            this.statusProgressBarSearching.Visible = false;

            // Rows added before a failure or a cancel stay in the grid, so every branch reports
            // the partial count.
            if (e.Error != null) {
                this.statusLabelFooter.Text = string.Format("検索中にエラーが発生しました。抽出件数：{0:#,0}件", this.gridResult.Rows.Count);
                MessageDialog.Error("データの検索に失敗しました。\n\n" + e.Error.Message);
            }
            else if (e.Cancelled) {
                this.statusLabelFooter.Text = string.Format("検索を中断しました。抽出件数：{0:#,0}件", this.gridResult.Rows.Count);
            }
            else {
                this.statusLabelFooter.Text = string.Format("検索が終了しました。抽出件数：{0:#,0}件", this.gridResult.Rows.Count);
            }

            // --------------------------------------------------
            // 明細パターンボタンを押下可能に戻す
            // --------------------------------------------------
            this.SetDisplayPatternEnabled(true);
        }

        #endregion

        #region クイック検索

        /// <summary>
        /// クイック検索（Enterキー）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxQuickSearch_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                // SuppressKeyPress stops the Enter key from also going on to the combo box.
                e.SuppressKeyPress = true;
                this.QuickSearchData();
            }
        }

        /// <summary>
        /// クイック検索キーワードの確定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxQuickSearch_Validating(object sender, CancelEventArgs e) {
            // 前後の空白（全角を含む）を除く。検索はEnterキーかタイトルのクリックで行う
            this.comboBoxQuickSearch.Text = this.comboBoxQuickSearch.Text.Trim();
        }

        /// <summary>
        /// クイック検索（タイトルのクリック）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemQuickSearchTitle_Click(object sender, EventArgs e) {
            this.QuickSearchData();
        }

        /// <summary>
        /// 入力したキーワードでクイック検索を行います。
        /// BackgroundWorkerにて行っている。
        /// </summary>
        private void QuickSearchData() {
            // RunWorkerAsync throws InvalidOperationException on a busy worker, so a second search
            // is ignored until the first ends.
            if (this.bwSearchData.IsBusy) {
                return;
            }
            string keyword = this.comboBoxQuickSearch.Text.Trim();
            if (keyword.Length == 0) {
                return;
            }

            // 履歴の先頭に追加（同じキーワードは1つにまとめる）
            this.comboBoxQuickSearch.Items.Remove(keyword);
            // Remove does nothing when the keyword is new; with history [b, a] and keyword a, the
            // list becomes [a, b].
            this.comboBoxQuickSearch.Items.Insert(0, keyword);
            this.comboBoxQuickSearch.Text = keyword;

            // クイック検索用の条件（更新(F5)でも同じキーワードで再検索する）
            this.lastSearchCondition = new SearchConditionPatternSettings();
            this.lastSearchCondition.Clear();
            this.lastSearchCondition.SlipKind = this.SearchMode;
            this.lastSearchCondition.QuickSearch = true;
            this.lastSearchCondition.QuickSearchString = keyword;

            // The grid is emptied before the worker starts, so only rows from this search are
            // shown. The pattern buttons stay off until RunWorkerCompleted turns them back on.
            this.gridResult.Rows.Clear();
            // --------------------------------------------------
            // 明細パターンボタンを押下不可とする
            // --------------------------------------------------
            this.SetDisplayPatternEnabled(false);
            this.bwSearchData.RunWorkerAsync();
            this.gridResult.Focus();
        }

        #endregion

        #region 一覧（gridResult）

        /// <summary>
        /// 明細の右クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridResult_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            // 列ヘッダは gridResult_ColumnHeaderMouseClick で処理する
            if (e.Button != MouseButtons.Right || e.RowIndex < 0 || e.ColumnIndex < 0) {
                // RowIndex -1 is the column header row and ColumnIndex -1 is the row header;
                // neither opens the menu.
                return;
            }
            // 選択されていない行なら、その行を選択し直す
            if (!this.gridResult.Rows[e.RowIndex].Selected) {
                // Setting CurrentCell moves the selection to the clicked row. A row that is
                // already selected keeps the existing multi-row selection, so the menu acts on all
                // of it.
                this.gridResult.CurrentCell = this.gridResult[e.ColumnIndex, e.RowIndex];
            }
            this.contextMenuGrid.Show(Cursor.Position);
        }

        /// <summary>
        /// 明細のダブルクリック（伝票表示）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridResult_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            // Double-clicks on the header row have RowIndex -1 and do not open a slip.
            if (e.Button != MouseButtons.Left || e.RowIndex < 0) {
                return;
            }
            this.ShowSlipViewer();
        }

        /// <summary>
        /// 列ヘッダの右クリック（列固定・列非表示メニュー）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridResult_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            // 左クリックはグリッドの並べ替えのまま
            if (e.Button != MouseButtons.Right || e.ColumnIndex < 0) {
                return;
            }
            // The column is stored so the header menu's item handlers know which column was
            // clicked.
            this._rightClickedColumn = this.gridResult.Columns[e.ColumnIndex];
            // 固定列があるときはチェックを付ける（クリックで解除、ないときはクリックで固定）
            this.menuItemFrozenColumn.Checked = (this.GetFrozenColumn() != null);
            this.contextMenuColumnHeader.Show(Cursor.Position);
        }

        /// <summary>
        /// 列ヘッダのダブルクリック（列固定／固定解除）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridResult_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            // A right double-click does nothing here; it opens the menu through the single-click
            // handler instead.
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0) {
                return;
            }
            // 列ヘッダメニューの「列を固定する」と同じ処理
            this.FrozenColumn(e.ColumnIndex);
        }

        /// <summary>
        /// 現在セルの変更（セル位置・ヘッダ表示）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridResult_CurrentCellChanged(object sender, EventArgs e) {
            DataGridViewCell cell = this.gridResult.CurrentCell;
            // CurrentCell is null when the grid is empty, for example after Rows.Clear.
            if (cell == null) {
                this.statusLabelCellAddress.Text = string.Empty;
                this.labelCustomerName1.Text = string.Empty;
                this.labelCustomerName2.Text = string.Empty;
                this.labelGoodsName1.Text = string.Empty;
                return;
            }

            // [行,列]（表示されている列の並びで数える）
            int columnNo = this.gridResult.Columns.Cast<DataGridViewColumn>().Count(c => c.Visible && c.DisplayIndex <= cell.OwningColumn.DisplayIndex);
            this.statusLabelCellAddress.Text = string.Format("[{0},{1}]", cell.RowIndex + 1, columnNo);

            // 得意先（仕入先）・商品のヘッダ表示
            DataGridViewRow row = this.gridResult.Rows[cell.RowIndex];
            // Convert.ToString gives an empty string for a null or DBNull cell value.
            this.labelCustomerName1.Text = Convert.ToString(row.Cells[this.ColumnCustomerName1.Index].Value);
            this.labelCustomerName2.Text = Convert.ToString(row.Cells[this.ColumnCustomerName2.Index].Value);
            this.labelGoodsName1.Text = Convert.ToString(row.Cells[this.ColumnGoodsName1.Index].Value);
        }

        /// <summary>
        /// 選択行の変更（選択行数・金額合計）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridResult_SelectionChanged(object sender, EventArgs e) {
            decimal total = 0;
            foreach (DataGridViewRow row in this.gridResult.SelectedRows) {
                // Only decimal values are added; null or other types count as zero. Rows of 1200,
                // null and 300 give 1500, shown by N0 as "1,500".
                object value = row.Cells[this.ColumnSalesMoney.Index].Value;
                if (value is decimal) {
                    total += (decimal)value;
                }
            }
            this.statusLabelMessage.Text = string.Format("選択行数：{0:#,0}", this.gridResult.SelectedRows.Count);
            this.statusLabelTotal.Text = total.ToString("N0");
        }

        /// <summary>
        /// 商品コード・商品名のコピー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuCopyGoods_Click(object sender, EventArgs e) {
            DataGridViewColumn column = null;
            // This handler is shared by the six copy menu items; the sender decides which column
            // is copied.
            if (sender == this.menuCopyGoodsCode1) {
                column = this.ColumnGoodsCode1;
            }
            else if (sender == this.menuCopyGoodsCode2) {
                column = this.ColumnGoodsCode2;
            }
            else if (sender == this.menuCopyGoodsCode3) {
                column = this.ColumnGoodsCode3;
            }
            else if (sender == this.menuCopyGoodsName1) {
                column = this.ColumnGoodsName1;
            }
            else if (sender == this.menuCopyGoodsName2) {
                column = this.ColumnGoodsName2;
            }
            else if (sender == this.menuCopyGoodsName3) {
                column = this.ColumnGoodsName3;
            }
            // A sender that is none of the six items leaves column null and copies nothing.
            if (column == null) {
                return;
            }

            // 選択行を一覧の並び順に、1行に1件ずつ
            string text = string.Join("\r\n", this.gridResult.SelectedRows.Cast<DataGridViewRow>()
                .OrderBy(r => r.Index)
                .Select(r => Convert.ToString(r.Cells[column.Index].Value)));
            // 空文字はクリップボードに設定できない
            if (text.Length == 0) {
                return;
            }
            // The copied text holds one value per selected row, ordered by row index because
            // SelectedRows does not follow grid order. With rows 5 and 2 selected, row 2's value
            // comes first.
            Clipboard.SetText(text);
        }

        #endregion

    }
}
