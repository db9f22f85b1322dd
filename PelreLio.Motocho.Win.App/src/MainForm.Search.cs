/*
 * Sets up and drives the slip search part of the main window. settingFormControls labels the grid
 * columns, copy menu items and tooltips from the company database info and operation config.
 * ModeChange, SearchData and RefleshData share the bwSearchData worker and the stored
 * lastSearchCondition/lastSearchConditionEx. Each returns early while the worker is busy
 * (RefleshData cancels it instead), and a search starts only once a condition is stored, either
 * from the condition dialog or from an earlier search. ExportData copies grid rows to the
 * clipboard as text, and the CreateWhereCommand and CreateCommand overloads add code-range
 * conditions to a SqlSelectCommandBuilder passed by reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Norlanex.Bugyo.Connection;
using Norlanex.Bugyo.Sales.Data;
using Norlanex.Bugyo.Types;
using Norlanex.Bugyo.Win.Forms;
using Norlanex.Data;
using Norlanex.Extensions;
using PelreLio.Motocho.Win.App.Common;
using Norlanex.Types;
using Norlanex.Utilities;
using Norlanex.Win.Controls;
using Norlanex.Win.Controls.Bases;
using Norlanex.Win.Forms;

namespace PelreLio.Motocho.Win.App
{
    /// <summary>
    /// 検索用のMainFormです。
    /// </summary>
    public partial class MainForm : NorlanexBaseForm
    {
        #region メソッド群

        #region 表示にかかわるイベント

        /// <summary>
        /// フォームコントロールの設定を行います。
        /// </summary>
        private void settingFormControls()
        {

            // Company name, period start and fiscal year labels are read from CorpDatabaseInfo as
            // it stands when this method runs.
            labelEntityName.Text = MotochoWinApp.CorpDatabaseInfo.EntityName1;
            // The period start date is converted through NorlanexDateTime to NorlanexFullDateTime before
            // formatting in the long Japanese date format.
            labelPeriodStartDate.Text = ((NorlanexFullDateTime)(NorlanexDateTime)MotochoWinApp.CorpDatabaseInfo.PeriodStartDate).ToString(MotochoWinApp.AppContainer.LongDateFormatJP);
            // The fiscal-year number gets the 期 suffix, e.g. 25 is shown as "25期".
            labelFinancialYearEnd.Text = MotochoWinApp.CorpDatabaseInfo.FinancialYearEnd.ToString() + "期";

            // 運用設定により、表示する項目名を設定します。
            ColumnTheNoOfInclude1.HeaderText = MotochoWinApp.CorpOperationConfig.TheNoOfInclude1ItemName;
            ColumnTheNoOfBox.HeaderText = MotochoWinApp.CorpOperationConfig.TheNoOfBoxItemName;
            // One configured project label serves both columns, with コード or 名 appended.
            ColumnProjectCode.HeaderText = MotochoWinApp.CorpOperationConfig.ProjectItemName + "コード";
            ColumnProjectName.HeaderText = MotochoWinApp.CorpOperationConfig.ProjectItemName + "名";
            // Captions are set for all four copy items first; the ones whose feature is off are
            // removed from contextMenuGrid below, so a caption set here matters only when its item
            // stays.
            menuCopyGoodsCode2.Text = MotochoWinApp.CorpOperationConfig.SubCode1ItemName + "をコピー";
            menuCopyGoodsCode3.Text = MotochoWinApp.CorpOperationConfig.SubCode2ItemName + "をコピー";
            menuCopyGoodsName2.Text = MotochoWinApp.CorpOperationConfig.GoodsName2ItemName + "をコピー";
            menuCopyGoodsName3.Text = MotochoWinApp.CorpOperationConfig.GoodsName3ItemName + "をコピー";

            // When a sub code or extra goods name is in use, its column takes the configured name;
            // otherwise the column header is left unchanged and only the matching copy item is
            // dropped from the context menu.
            if (MotochoWinApp.CorpOperationConfig.ConfigSubCode1 == GoodsCodeType.Use)
            {
                ColumnGoodsCode2.HeaderText = MotochoWinApp.CorpOperationConfig.SubCode1ItemName;
            }
            else
            {
                contextMenuGrid.Items.Remove(menuCopyGoodsCode2);
            }

            if (MotochoWinApp.CorpOperationConfig.ConfigSubCode2 == GoodsCodeType.Use)
            {
                ColumnGoodsCode3.HeaderText = MotochoWinApp.CorpOperationConfig.SubCode2ItemName;
            }
            else
            {
                contextMenuGrid.Items.Remove(menuCopyGoodsCode3);
            }

            if (MotochoWinApp.CorpOperationConfig.ConfigUseGoodsName2 == DoOrNot.Do)
            {
                ColumnGoodsName2.HeaderText = MotochoWinApp.CorpOperationConfig.GoodsName2ItemName;
            }
            else
            {
                contextMenuGrid.Items.Remove(menuCopyGoodsName2);
            }

            if (MotochoWinApp.CorpOperationConfig.ConfigUseGoodsName3 == DoOrNot.Do)
            {
                ColumnGoodsName3.HeaderText = MotochoWinApp.CorpOperationConfig.GoodsName3ItemName;
            }
            else
            {
                contextMenuGrid.Items.Remove(menuCopyGoodsName3);
            }

            // 内枚数2
            if (MotochoWinApp.CorpOperationConfig.ConfigUseTheNoOfInclude2 == DoOrNot.Do)
            {
                // Unlike the four items above, 内枚数2 has no copy menu item to remove when unused;
                // only its header is affected.
                ColumnTheNoOfInclude2.HeaderText = MotochoWinApp.CorpOperationConfig.TheNoOfInclude2ItemName;
            }

            // ToolTipText設定
            MenuItemRefleshData.ToolTipText = "すでに「検索条件」画面で入力した条件で、明細を再表示します。";
            MenuItemSearchData.ToolTipText = "検索条件画面を起動し、異なる検索条件を入力することができます。";
            MenuItemExportData.ToolTipText = "現在表示されている明細をExcel等へ貼り付けたい際に使用します。明細はクリップボードにコピーされます。";
            MenuItemModeChange.ToolTipText = "検索対象の伝票を切り替えます。" + "　[売上伝票] ⇔ [仕入伝票]";
            menuItemHelp.ToolTipText = "ガイドを表示します。";
            // The menu title and the combo box get the same text, listing the fields a quick
            // search covers.
            menuItemQuickSearchTitle.ToolTipText = "入力したキーワードで検索を実行します。" + "\n▼ボタン押下により、過去の履歴から再検索可能です。" +
                "\n" + "\n【検索対象項目】" +
                "\n伝票番号／得意先(仕入先)名１・２／得意先(仕入先)担当者名／直送先名１／摘要１～３／商品名１～３／摘要／備考";

            comboBoxQuickSearch.ToolTipText = "入力したキーワードで検索を実行します。" + "\n▼ボタン押下により、過去の履歴から再検索可能です。" +
                "\n" + "\n【検索対象項目】" +
                "\n伝票番号／得意先(仕入先)名１・２／得意先(仕入先)担当者名／直送先名１／摘要１～３／商品名１～３／摘要／備考";
            // ボタンをアイコン化した事による処理
            toolTipHint.SetToolTip(buttonSearchMode, MenuItemModeChange.ToolTipText);
            // The mode button reuses the mode menu item's tooltip so both read the same, and all
            // five pattern radios share the pattern button's hint text.
            toolTipHint.SetToolTip(buttonPatternSetteing, "表示したい項目を任意に選択し、５種類のパターンを登録することができます。");
            toolTipHint.SetToolTip(radioDisplayPattern1, "表示したい項目を任意に選択し、５種類のパターンを登録することができます。");
            toolTipHint.SetToolTip(radioDisplayPattern2, "表示したい項目を任意に選択し、５種類のパターンを登録することができます。");
            toolTipHint.SetToolTip(radioDisplayPattern3, "表示したい項目を任意に選択し、５種類のパターンを登録することができます。");
            toolTipHint.SetToolTip(radioDisplayPattern4, "表示したい項目を任意に選択し、５種類のパターンを登録することができます。");
            toolTipHint.SetToolTip(radioDisplayPattern5, "表示したい項目を任意に選択し、５種類のパターンを登録することができます。");

        }
        #endregion

        #region 検索モード変更

        /// <summary>
        /// 検索モードを切り替えます
        /// </summary>
        private void ModeChange()
        {
            // A switch requested while bwSearchData runs is ignored, so the mode cannot change
            // under a running search.
            if (bwSearchData.IsBusy)
            {
                return;
            }

            // Toggles between the two slip kinds; any value other than SalesSlip switches to
            // SalesSlip.
            if (SearchMode == SlipKind.SalesSlip)
            {
                SearchMode = SlipKind.BuySlip;
            }
            else
            {
                SearchMode = SlipKind.SalesSlip;
            }

            // Stored conditions were built for the previous slip kind, so they are cleared; a null
            // or not-ready condition is left as it is.
            if (lastSearchCondition != null && lastSearchCondition.IsReady)
            {
                lastSearchCondition.Clear();
            }

            if (lastSearchConditionEx != null && lastSearchConditionEx.IsReady)
            {
                lastSearchConditionEx.Clear();
            }
        }

        #endregion

        #region データ検索

        /// <summary>
        /// 入力条件に応じて、登録されている伝票のデータを検索して取得を行います。
        /// BackgroundWorkerにて行っている。
        /// </summary>
        private void SearchData()
        {
            if (bwSearchData.IsBusy)
            {
                return;
            }

            // The same dialog instance is reused across calls and recreated only when missing or
            // disposed.
            if (_searchConditionDialog == null || _searchConditionDialog.IsDisposed)
            {
                _searchConditionDialog = new SearchConditionDialog();
            }
            // The current mode is passed to the dialog before each ShowDialog, so a ModeChange
            // made since the last search is picked up.
            _searchConditionDialog.SearchMode = SearchMode;
            var result = _searchConditionDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Both results are stored for RefleshData to rerun later, and QuickSearch is reset
                // so a condition from this dialog is not handled as a quick search.
                lastSearchCondition = _searchConditionDialog.Result;
                lastSearchConditionEx = _searchConditionDialog.ResultEx;
                lastSearchCondition.QuickSearch = false;
                // Rows are cleared before the worker starts, so the grid is empty when results
                // come in; cancelling the dialog leaves the grid and stored conditions untouched.
                gridResult.Rows.Clear();
                // --------------------------------------------------
                // 明細パターンボタンを押下不可とする
                // --------------------------------------------------
                this.SetDisplayPatternEnabled(false);
                // --------------------------------------------------
                bwSearchData.RunWorkerAsync();
                gridResult.Focus();
            }
        }

        /// <summary>
        /// 入力条件に変更が発生していない場合は、データの再取得を行います。
        /// BackgroundWorkerにて行っている。
        /// </summary>
        private void RefleshData()
        {
            // While a search is running, this command stops it instead of starting another; the
            // cancel takes effect only where the worker checks CancellationPending.
            if (bwSearchData.IsBusy)
            {
                // 非同期が動いているのでBackgroundWorkerを中断させる
                bwSearchData.CancelAsync();
                return;
            }

            if (lastSearchCondition != null  )
            {
            	// A stored condition is rerun when it is ready or came from a quick search;
            	// otherwise control falls through to SearchData, which opens the condition dialog.
            	// Unlike SearchData, this path leaves the display pattern buttons as they are.
            	if (lastSearchCondition.IsReady || lastSearchCondition.QuickSearch)
            		{

            		gridResult.Rows.Clear();
            		bwSearchData.RunWorkerAsync();
            		gridResult.Focus();
            		return;
            		}
            }
       		SearchData();
        }

        /// <summary>
        /// 現在表示されているものを、クリップボードに転送します。
        /// </summary>
        private void ExportData()
        {
            // Nothing is exported while a search is running or when the grid has no rows.
            if (bwSearchData.IsBusy)
            {
                return;
            }

            if (gridResult.Rows.Count == 0)
            {
                return;
            }

            using (var executeExportsDataDialog = new ExportsDataDialog())
            {
                if (executeExportsDataDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // For AllRows every cell is selected first; otherwise the user's current selection
                // is copied as is.
                if (executeExportsDataDialog.Result == ExportDataKind.AllRows)
                {
                    gridResult.SelectAll();
                }

                // GetClipboardContent returns null when nothing is selected, which ends the export
                // without a message.
                DataObject tempData = gridResult.GetClipboardContent();
                if (tempData == null)
                {
                    return;
                }
                // Mono copies the hidden columns too, in Columns order and after an empty
                // row-header cell: take the shown columns as .NET does
                if (MonoHost.IsMono)
                {
                    // The replacement text is a header line of the visible columns' HeaderText in
                    // DisplayIndex order, then one line per selected row in index order with each
                    // cell's FormattedValue, tab-separated and joined by CRLF. Only SelectedRows
                    // are read here.
                    var columns = gridResult.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
                    var lines = new List<string> { string.Join("\t", columns.Select(c => c.HeaderText)) };
                    lines.AddRange(gridResult.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => string.Join("\t", columns.Select(c => Convert.ToString(r.Cells[c.Index].FormattedValue)))));
                    tempData = new DataObject(DataFormats.Text, string.Join("\r\n", lines));
                }

                //小計行を含まないクリップボードにする
                DataObject temp2Data = new DataObject();
                // Only the plain-text format is carried over into a fresh DataObject; the other
                // formats GetClipboardContent provides, such as HTML and CSV, are dropped.
                temp2Data.SetText(tempData.GetText(TextDataFormat.Text));

                Clipboard.SetDataObject(temp2Data);

                MessageDialog.Information("クリップボードに転送しました");

            }
        }
     

        /// <summary>
        /// 検索条件を作成します。
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="columnName">カラム名</param>
        /// <param name="codeStart">検索開始コード</param>
        /// <param name="codeEnd">検索終了コード</param>
        /// <param name="sqlCmdBuilder">SqlSelectCommandBuilderへの参照</param>
        private void CreateWhereCommand(string tableName, string columnName, string codeStart, string codeEnd, ref SqlSelectCommandBuilder sqlCmdBuilder)
        {
            // Forwards with SearchMethod.AND, so the first condition added is joined to earlier
            // ones with AND.
            CreateWhereCommand(tableName, columnName, codeStart, codeEnd, ref sqlCmdBuilder, SearchMethod.AND);
        }

        /// <summary>
        /// 検索条件を作成します
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="columnName">カラム名</param>
        /// <param name="codeStart">検索開始コード</param>
        /// <param name="codeEnd">検索終了コード</param>
        /// <param name="sqlCmdBuilder">SqlSelectCommandBuilderへの参照</param>
        /// <param name="searchMethod">検索条件種別（AND か OR か）</param>
        private void CreateWhereCommand(string tableName, string columnName, string codeStart, string codeEnd, ref SqlSelectCommandBuilder sqlCmdBuilder, SearchMethod searchMethod)
        {
            // A code counts as empty when it is null, empty or made only of '0' characters, since
            // TrimStart then leaves nothing. searchMethod decides only how the first condition
            // joins earlier ones; the condition closing each group uses a fixed AND or OR.
            if (!string.IsNullOrEmpty(codeStart))
            {
                if (codeStart.TrimStart(new char[] { '0' }).Length == 0)
                {
                    // Start is all zeros and there is no real end, so the column must equal
                    // codeStart, e.g. start "000" with end "" gives column = "000".
                    if (string.IsNullOrEmpty(codeEnd) || codeEnd.TrimStart(new char[] { '0' }).Length == 0)
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            sqlCmdBuilder.AddWhereAnd.Equal(tableName + "." + columnName, codeStart);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.Equal(tableName + "." + columnName, codeStart);
                        }
                    }
                    else
                    {
                        // With a real end, start "000" and end "0500" open a group with column >=
                        // "000" and close it with AND column <= "0500".
                        if (searchMethod == SearchMethod.AND)
                        {
                            sqlCmdBuilder.AddWhereAnd.GreaterThanOrEqual(tableName + "." + columnName, codeStart, ParenthesesType.START);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.GreaterThanOrEqual(tableName + "." + columnName, codeStart, ParenthesesType.START);
                        }

                        sqlCmdBuilder.AddWhereAnd.LessThanOrEqual(tableName + "." + columnName, codeEnd, ParenthesesType.END);
                    }
                }
                else
                {
                    // Start has a nonzero digit, so a parenthesized group always opens with column
                    // >= codeStart.
                    if (searchMethod == SearchMethod.AND)
                    {
                        sqlCmdBuilder.AddWhereAnd.GreaterThanOrEqual(tableName + "." + columnName, codeStart, ParenthesesType.START);
                    }
                    else
                    {
                        sqlCmdBuilder.AddWhereOr.GreaterThanOrEqual(tableName + "." + columnName, codeStart, ParenthesesType.START);
                    }

                    // With no real end, the group closes with an OR-joined test of the table's
                    // [CodeContext] equal to 0xff, e.g. start "0100" gives (column >= "0100" OR
                    // [CodeContext] = 0xff). With end "0500" it closes with AND column <= "0500"
                    // instead.
                    if (string.IsNullOrEmpty(codeEnd) || codeEnd.TrimStart(new char[] { '0' }).Length == 0)
                    {
                        sqlCmdBuilder.AddWhereOr.Equal(tableName + ".[CodeContext]", 0xff, ParenthesesType.END);
                    }
                    else
                    {
                        sqlCmdBuilder.AddWhereAnd.LessThanOrEqual(tableName + "." + columnName, codeEnd, ParenthesesType.END);
                    }
                }
            }
            else
            {
                // With no start, a real end opens a group with column <= codeEnd and closes it
                // with AND [CodeContext] not equal to 0xff, e.g. end "0500". An end that is null,
                // empty or all zeros adds no condition at all.
                if (!string.IsNullOrEmpty(codeEnd))
                {
                    if (codeEnd.TrimStart(new char[] { '0' }).Length > 0)
                    {
                        if (searchMethod == SearchMethod.AND)
                        {
                            sqlCmdBuilder.AddWhereAnd.LessThanOrEqual(tableName + "." + columnName, codeEnd, ParenthesesType.START);
                        }
                        else
                        {
                            sqlCmdBuilder.AddWhereOr.LessThanOrEqual(tableName + "." + columnName, codeEnd, ParenthesesType.START);
                        }

                        sqlCmdBuilder.AddWhereAnd.NotEqual(tableName + ".[CodeContext]", 0xff, ParenthesesType.END);
                    }
                }
            }
        }

        /// <summary>
        /// 検索条件を作成します。
        /// </summary>
        /// <param name="TargetItem">検索対象の項目</param>
        /// <param name="codeStart">検索開始コード</param>
        /// <param name="codeEnd">検索終了コード</param>
        /// <param name="strVal">検索値</param>
        /// <param name="sqlCmdBuilder">SqlSelectCommandBuilderへの参照</param>
        private void CreateCommand(int TargetItem, string codeStart, string codeEnd, string strVal, ref SqlSelectCommandBuilder sqlCmdBuilder)
        {
            // Forwards with SearchMethod.AND to the overload that takes a search method.
            CreateCommand(TargetItem, codeStart, codeEnd, strVal, ref sqlCmdBuilder, SearchMethod.AND);
        }
        #endregion

        #endregion

    }
}
