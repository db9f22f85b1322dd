/*
 * Lets the user set a search period for the currently selected company area and build an ordered
 * list of extra company areas to search, each with its own optional period. Load reads the shared
 * MotochoWinApp.CorpDatabaseInfo and ConnectDatabaseSetting, fills the header labels and date
 * boxes, and rebuilds grid rows by matching saved IDs against the list from _corpDatabaseUtil.
 * Add, Delete, Update and the four move buttons change only the grid; each row keeps its
 * CorpDatabaseContext in the hidden ID cell's Tag and its raw search dates in two hidden columns.
 * Only OK writes back: it replaces the saved sub list with the grid rows in their current order
 * and calls Save, so Cancel leaves the stored settings as they were.
 */
using PelreLio.Motocho.Win.App.Common;
using Norlanex.Types;
using Norlanex.Utilities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using sales = Norlanex.Bugyo.Sales.Data;

namespace PelreLio.Motocho.Win.App
{
    /// <summary>
    /// 検索会社領域設定画面
    /// </summary>
    public partial class ConnectDatabaseSettingForm : Form
    {
        /// <summary>
        /// フォーム初期化
        /// </summary>
        public ConnectDatabaseSettingForm()
        {
            // Only builds the controls; every value shown is filled in later by the Load handler
            // from the shared settings.
            InitializeComponent();
        }

        /// <summary>
        /// フォームのロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectDatabaseSettingForm_Load(object sender, EventArgs e)
        {
            // フォーム一番前面
            TopMost = PelreLio.Motocho.Win.App.Properties.Settings.Default.AlwaysOnTop;
            // ブギーコントロールにコントロール情報を渡す
            MotochoWinApp.BugyoControlUtility.SetDateMaskedTextBoxProperty(this);

            // 設定内容表示
            labelEntityName1.Text = MotochoWinApp.CorpDatabaseInfo.EntityName1;
            // The two name lines are copied as they are; the labels are anchored left and right so
            // long names get the widened space.
            labelEntityName2.Text = MotochoWinApp.CorpDatabaseInfo.EntityName2;
            // The stored dates are converted through NorlanexDateTime to NorlanexFullDateTime so the long
            // Japanese date format can be applied.
            labelAccountingPeriod.Text = ((NorlanexFullDateTime)(NorlanexDateTime)MotochoWinApp.CorpDatabaseInfo.PeriodStartDate).ToString(MotochoWinApp.AppContainer.LongDateFormatJP)
                                        + " ～ " + ((NorlanexFullDateTime)(NorlanexDateTime)MotochoWinApp.CorpDatabaseInfo.PeriodEndDate).ToString(MotochoWinApp.AppContainer.LongDateFormatJP);
            // The year-end count is wrapped as 第n期, so a FinancialYearEnd of 12 shows as 第12期.
            labelFinancialYearEnd.Text = "第" + MotochoWinApp.CorpDatabaseInfo.FinancialYearEnd.ToString() + "期";
            // Uses the same long Japanese format as the accounting period label above, after the
            // same two-step conversion.
            labelInputStartMonth.Text = ((NorlanexFullDateTime)(NorlanexDateTime)MotochoWinApp.CorpDatabaseInfo.InputStartMonth).ToString(MotochoWinApp.AppContainer.LongDateFormatJP);
            // Shown as plain text only; nothing on this form reads the label back.
            labelDatabaseName.Text = MotochoWinApp.CorpDatabaseInfo.DatabaseName;

            // 検索対象期間設定
            dateStart.AsDBDate = MotochoWinApp.ConnectDatabaseSetting.SearchStartDate;
            // The saved main range seeds the two boxes, which OK later reads back through IsNull
            // and AsDBDate.
            dateEnd.AsDBDate = MotochoWinApp.ConnectDatabaseSetting.SearchEndDate;

            // 会社領域一覧取得
            _corpList = _corpDatabaseUtil.GetCorpDatabaseList();
            // グリッド初期化
            gridSubDatabases.Rows.Clear();

            // 以前表示していたデータをグリッドに表示
            if (MotochoWinApp.ConnectDatabaseSetting.SubDatabaseID.Count > 0)
            {
                // Rows are built in the saved list order, which is the row Index order that OK
                // stored, so the search order survives from one opening to the next.
                for (int subInx = 0; subInx < MotochoWinApp.ConnectDatabaseSetting.SubDatabaseID.Count; subInx++)
                {
                    // A fresh row is made for every saved entry, but it reaches the grid only if a
                    // matching company area is found below.
                    DataGridViewRow drow = new DataGridViewRow();
                    // 列の構成とセルのテンプレートを作成
                    drow.CreateCells(gridSubDatabases);

                    // The saved ID is looked up by a linear scan of the list fetched just above;
                    // an ID missing from that list produces no row, so three saved IDs with one
                    // missing give a grid of two rows.
                    Guid subDbid = MotochoWinApp.ConnectDatabaseSetting.SubDatabaseID[subInx].DatabaseID;
                    foreach (sales.CorpDatabaseContext cx in _corpList)
                    {
                        // 会社領域IDが一致した場合
                        if (cx.DatabaseID == subDbid)
                        {
                            // The hidden ID column holds the Guid that Add uses to build its list
                            // of IDs to leave out and that OK casts back with (Guid).
                            drow.Cells[ColumnDatabaseID.Index].Value = cx.DatabaseID;
                            // The whole context rides in the Tag so Update can open the period
                            // dialog without another lookup; Add sets the Tag the same way, so
                            // every row has one.
                            drow.Cells[ColumnDatabaseID.Index].Tag = cx;
                            drow.Cells[ColumnEntityCode.Index].Value = cx.EntityCode;
                            // The company's era setting picks the date pattern: one pattern for
                            // Christian-era companies, the other for all the rest; the same choice
                            // is repeated for the search dates below.
                            if (cx.CorpData.EraIndicate == EraIndicateType.ChristianEra)
                            {
                                drow.Cells[ColumnPeriodStartDate.Index].Value = ((NorlanexFullDateTime)(NorlanexDate)cx.CorpData.PeriodStartDate).ToString("YY年MMM月ddd日");
                            }
                            else
                            {
                                drow.Cells[ColumnPeriodStartDate.Index].Value = ((NorlanexFullDateTime)(NorlanexDate)cx.CorpData.PeriodStartDate).ToString("gggeee年MMM月ddd日");
                            }
                            // Stored as the raw value from CorpData; Update parses this same field
                            // as an integer.
                            drow.Cells[ColumnFinancialYearEnd.Index].Value = cx.CorpData.FinancialYearEnd;
                            drow.Cells[ColumnEntityName.Index].Value = cx.EntityName;
                            // The hidden start and end cells keep the nullable DateTime values as
                            // they are, null included; Update casts them back to DateTime? and OK
                            // parses them, while the visible period column is only display text.
                            drow.Cells[ColumnSearchPeriodStartDate.Index].Value = MotochoWinApp.ConnectDatabaseSetting.SubDatabaseID[subInx].SearchStartDate;
                            drow.Cells[ColumnSearchPeriodEndDate.Index].Value = MotochoWinApp.ConnectDatabaseSetting.SubDatabaseID[subInx].SearchEndDate;

                            // Empty strings stand for a missing date, so the check below can tell
                            // whether either end is set.
                            string startDate = string.Empty;
                            string endDate = string.Empty;
                            // 検索開始日と終了日が入っていたら
                            if (MotochoWinApp.ConnectDatabaseSetting.SubDatabaseID[subInx].SearchStartDate != null)
                            {
                                if (cx.CorpData.EraIndicate == EraIndicateType.ChristianEra)
                                {
                                    startDate = ((NorlanexFullDateTime)(NorlanexDate)MotochoWinApp.ConnectDatabaseSetting.SubDatabaseID[subInx].SearchStartDate.Value).ToString("YY年MMM月ddd日");
                                }
                                else
                                {
                                    startDate = ((NorlanexFullDateTime)(NorlanexDate)MotochoWinApp.ConnectDatabaseSetting.SubDatabaseID[subInx].SearchStartDate.Value).ToString("gggeee年MMM月ddd日");
                                }
                            }
                            if (MotochoWinApp.ConnectDatabaseSetting.SubDatabaseID[subInx].SearchEndDate != null)
                            {
                                if (cx.CorpData.EraIndicate == EraIndicateType.ChristianEra)
                                {
                                    endDate = ((NorlanexFullDateTime)(NorlanexDate)MotochoWinApp.ConnectDatabaseSetting.SubDatabaseID[subInx].SearchEndDate.Value).ToString("YY年MMM月ddd日");
                                }
                                else
                                {
                                    endDate = ((NorlanexFullDateTime)(NorlanexDate)MotochoWinApp.ConnectDatabaseSetting.SubDatabaseID[subInx].SearchEndDate.Value).ToString("gggeee年MMM月ddd日");
                                }
                            }
                            // PadRight(11) pads the start text to eleven characters so the ～ lines
                            // up across rows; with only an end date the text is eleven spaces, ～,
                            // then the end date.
                            if (!string.IsNullOrEmpty(startDate) || !string.IsNullOrEmpty(endDate))
                            {
                                // When both dates are null this cell is never written and stays
                                // empty.
                                drow.Cells[ColumnSearchPeriod.Index].Value = startDate.PadRight(11) + "～" + endDate;
                            }

                            drow.Cells[ColumnCreateDate.Index].Value = cx.CreateDate;
                            drow.Cells[ColumnDatabaseName.Index].Value = cx.DatabaseName;
                            drow.Cells[ColumnUserAccount.Index].Value = cx.UserAccount;
                            // グリッドに行を表示（奉行にもう無い会社領域は表示しない）
                            gridSubDatabases.Rows.Add(drow);
                            // Stops at the first match, so each saved entry yields at most one
                            // row.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 画面表示後のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectDatabaseSettingForm_Shown(object sender, EventArgs e)
        {
            // 検索開始日付にフォーカスを当てる
            dateStart.Focus();
        }

        /// <summary>
        /// 追加ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAddSubDatabase_Click(object sender, EventArgs e)
        {
            // 除外する会社領域ID設定
            List<Guid> selectedIdList = new List<Guid>();
            // 現在選択されている会社領域
            selectedIdList.Add(MotochoWinApp.ConnectDatabaseSetting.DatabaseID);
            // グリッドに表示されている会社領域
            foreach (DataGridViewRow row in gridSubDatabases.Rows)
            {
                // Each row's hidden ID cell holds a Guid set by Load or Add, so this unboxing cast
                // holds; together with the current area's ID, this list is handed to the selection
                // form as the IDs to leave out.
                selectedIdList.Add((Guid)row.Cells[ColumnDatabaseID.Index].Value);
            }

            // 会社リスト取得
            CorpDatabaseSelectForm corpList = new CorpDatabaseSelectForm(selectedIdList);
            // Nothing is added unless the selection dialog returns OK.
            if (corpList.ShowDialog() == DialogResult.OK)
            {
                // An OK result with no selected context also adds nothing.
                if (corpList.SelectedCorpDatabaseContext != null)
                {
                    DataGridViewRow drow = new DataGridViewRow();
                    // 列の構成とセルのテンプレートを作成
                    drow.CreateCells(gridSubDatabases);

                    // The new row is filled like the rows built in Load, except that the hidden
                    // search date cells and the visible period cell stay empty.
                    drow.Cells[ColumnDatabaseID.Index].Value = corpList.SelectedCorpDatabaseContext.DatabaseID;
                    drow.Cells[ColumnDatabaseID.Index].Tag = corpList.SelectedCorpDatabaseContext;
                    drow.Cells[ColumnEntityCode.Index].Value = corpList.SelectedCorpDatabaseContext.EntityCode;

                    // Same era-based choice of date pattern as in Load.
                    if (corpList.SelectedCorpDatabaseContext.CorpData.EraIndicate == EraIndicateType.ChristianEra)
                    {
                        drow.Cells[ColumnPeriodStartDate.Index].Value = ((NorlanexFullDateTime)(NorlanexDate)corpList.SelectedCorpDatabaseContext.CorpData.PeriodStartDate).ToString("YY年MMM月ddd日");
                    }
                    else
                    {
                        drow.Cells[ColumnPeriodStartDate.Index].Value = ((NorlanexFullDateTime)(NorlanexDate)corpList.SelectedCorpDatabaseContext.CorpData.PeriodStartDate).ToString("gggeee年MMM月ddd日");
                    }
                    drow.Cells[ColumnFinancialYearEnd.Index].Value = corpList.SelectedCorpDatabaseContext.CorpData.FinancialYearEnd;
                    drow.Cells[ColumnEntityName.Index].Value = corpList.SelectedCorpDatabaseContext.EntityName;
                    drow.Cells[ColumnCreateDate.Index].Value = corpList.SelectedCorpDatabaseContext.CreateDate;
                    drow.Cells[ColumnDatabaseName.Index].Value = corpList.SelectedCorpDatabaseContext.DatabaseName;
                    drow.Cells[ColumnUserAccount.Index].Value = corpList.SelectedCorpDatabaseContext.UserAccount;

                    // 追加行位置
                    int newRowPos = gridSubDatabases.Rows.Add(drow);
                    // Rows.Add returns the new row's index, which is used to select it.
                    if (newRowPos >= 0)
                    {
                        // Selecting the new row and then pressing Update in code opens the period
                        // dialog for it at once; its hidden date cells are still null, so the
                        // dialog starts with no search range.
                        gridSubDatabases.Rows[newRowPos].Selected = true;
                        gridSubDatabases.Focus();

                        // 変更ボタンを押す仕組みを流用する
                        buttonUpdateSubDatabase.PerformClick();
                    }
                }
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // whether or not a row was added.
            corpList.Dispose();
        }

        /// <summary>
        /// 削除ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDeleteSubDatabase_Click(object sender, EventArgs e)
        {
            // Both guards return quietly when there is nothing selected, for example when the grid
            // is empty.
            if (gridSubDatabases.SelectedRows == null)
            {
                return;
            }
            if (gridSubDatabases.SelectedRows.Count == 0)
            {
                return;
            }
            // MultiSelect is off and FullRowSelect is on, so the first selected row is the only
            // one.
            int selectedIndex = gridSubDatabases.SelectedRows[0].Index;

            // 行を削除
            gridSubDatabases.Rows.RemoveAt(selectedIndex);

            // もう無かったら
            if (gridSubDatabases.Rows.Count == 0)
            {
                // With no rows left, focus goes back to the start date box instead of the empty
                // grid.
                dateStart.Focus();
                return;
            }

            // The row that slid up into the freed index is selected; if the last row was removed
            // the previous one is chosen, so deleting index 2 of three rows leaves two rows and
            // selects index 1.
            if (selectedIndex < gridSubDatabases.Rows.Count)
            {
                gridSubDatabases.Rows[selectedIndex].Selected = true;
                gridSubDatabases.Focus();
            }
            else
            {
                gridSubDatabases.Rows[selectedIndex - 1].Selected = true;
                gridSubDatabases.Focus();
            }
        }

        /// <summary>
        /// 変更ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonUpdateSubDatabase_Click(object sender, EventArgs e)
        {
            // Same empty-selection guards as Delete.
            if (gridSubDatabases.SelectedRows == null)
            {
                return;
            }
            if (gridSubDatabases.SelectedRows.Count == 0)
            {
                return;
            }

            // 会社領域情報
            sales.CorpDatabaseContext cx = (sales.CorpDatabaseContext)gridSubDatabases.SelectedRows[0].Cells[ColumnDatabaseID.Index].Tag;
            // FinancialYearEnd is parsed as text here; a value that does not parse leaves
            // finYearEnd at 0.
            int finYearEnd = 0;
            int.TryParse(cx.CorpData.FinancialYearEnd, out finYearEnd);


            // The dialog gets the company's header data plus the row's current search dates, read
            // as DateTime? from the hidden cells, which may be null.
            ConnectSubDatabaseSettingForm frm = new ConnectSubDatabaseSettingForm(
                gridSubDatabases.SelectedRows[0].Cells[ColumnDatabaseName.Index].Value.ToString(),
                cx.CorpData.EntityName1,
                cx.CorpData.EntityName2,
                cx.CorpData.PeriodStartDate,
                cx.CorpData.PeriodEndDate,
                finYearEnd,
                cx.CorpData.InputStartMonth_SA,
                (DateTime?)gridSubDatabases.SelectedRows[0].Cells[ColumnSearchPeriodStartDate.Index].Value,
                (DateTime?)gridSubDatabases.SelectedRows[0].Cells[ColumnSearchPeriodEndDate.Index].Value,
                cx.CorpData.EraIndicate
                );

            // A cancelled dialog changes nothing in the row.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The raw results go back into the hidden cells first, because OK builds the saved
                // list from these cells, not from the visible text.
                gridSubDatabases.SelectedRows[0].Cells[ColumnSearchPeriodStartDate.Index].Value = frm.SearchStartDate;
                gridSubDatabases.SelectedRows[0].Cells[ColumnSearchPeriodEndDate.Index].Value = frm.SearchEndDate;

                // The display text is rebuilt with the same padding and era rules as in Load.
                string startDate = string.Empty;
                string endDate = string.Empty;
                // 検索開始日と終了日が入っていたら
                if (frm.SearchStartDate != null)
                {
                    if (cx.CorpData.EraIndicate == EraIndicateType.ChristianEra)
                    {
                        startDate = ((NorlanexFullDateTime)(NorlanexDate)frm.SearchStartDate.Value).ToString("YY年MMM月ddd日");
                    }
                    else
                    {
                        startDate = ((NorlanexFullDateTime)(NorlanexDate)frm.SearchStartDate.Value).ToString("gggeee年MMM月ddd日");
                    }
                }
                if (frm.SearchEndDate != null)
                {
                    if (cx.CorpData.EraIndicate == EraIndicateType.ChristianEra)
                    {
                        endDate = ((NorlanexFullDateTime)(NorlanexDate)frm.SearchEndDate.Value).ToString("YY年MMM月ddd日");
                    }
                    else
                    {
                        endDate = ((NorlanexFullDateTime)(NorlanexDate)frm.SearchEndDate.Value).ToString("gggeee年MMM月ddd日");
                    }
                }
                // If the dialog returns both dates as null, this cell keeps the text it had
                // before.
                if (!string.IsNullOrEmpty(startDate) || !string.IsNullOrEmpty(endDate))
                {
                    gridSubDatabases.SelectedRows[0].Cells[ColumnSearchPeriod.Index].Value = startDate.PadRight(11) + "～" + endDate;
                }
            }
        }

        /// <summary>
        /// OKボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // 以前のデータクリア
            MotochoWinApp.ConnectDatabaseSetting.SubDatabaseID.Clear();
            // IsNull is checked first so a blank box is stored as null instead of going through
            // the DateTime cast below.
            if (dateStart.IsNull)
            {
                MotochoWinApp.ConnectDatabaseSetting.SearchStartDate = null;
            }
            else
            {
                // Reached only when the box has a value, so AsDBDate can be cast to DateTime.
                MotochoWinApp.ConnectDatabaseSetting.SearchStartDate = (DateTime)dateStart.AsDBDate;
            }
            if (dateEnd.IsNull)
            {
                MotochoWinApp.ConnectDatabaseSetting.SearchEndDate = null;
            }
            else
            {
                MotochoWinApp.ConnectDatabaseSetting.SearchEndDate = (DateTime)dateEnd.AsDBDate;
            }

            // グリッドからデータを取得
            foreach (DataGridViewRow row in gridSubDatabases.Rows)
            {
                // One entry is made per grid row, in display order; the list was cleared above, so
                // rows removed in the dialog do not survive the Save at the end of this handler.
                ConnectDatabaseSettingSubProperties subProp = new ConnectDatabaseSettingSubProperties();
                // 会社領域ID
                subProp.DatabaseID = (Guid)row.Cells[ColumnDatabaseID.Index].Value;
                // The row index after any moves is stored as the entry's position, which is the
                // top-to-bottom search order the note above the grid describes.
                subProp.Index = row.Index;
                // Shared by both date checks; it is read only when its TryParse succeeds.
                DateTime tmpDT;
                // 検索開始日
                if (row.Cells[ColumnSearchPeriodStartDate.Index].Value != null
                    && DateTime.TryParse(row.Cells[ColumnSearchPeriodStartDate.Index].Value.ToString(), out tmpDT))
                {
                    // The hidden cells hold DateTime values, so ToString followed by TryParse
                    // turns them back into a DateTime; a null cell or text that does not parse is
                    // stored as null.
                    subProp.SearchStartDate = tmpDT;
                }
                else
                {
                    subProp.SearchStartDate = null;
                }
                // 検索終了日
                if (row.Cells[ColumnSearchPeriodEndDate.Index].Value != null
                    && DateTime.TryParse(row.Cells[ColumnSearchPeriodEndDate.Index].Value.ToString(), out tmpDT))
                {
                    subProp.SearchEndDate = tmpDT;
                }
                else
                {
                    subProp.SearchEndDate = null;
                }

                // 設定クラスへ戻す
                MotochoWinApp.ConnectDatabaseSetting.SubDatabaseID.Add(subProp);
            }

            // 保存
            MotochoWinApp.ConnectDatabaseSetting.Save();
        }

        /// <summary>
        /// キャンセルボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The button also carries DialogResult.Cancel and is the form's CancelButton; nothing
            // in ConnectDatabaseSetting has been changed, since only OK clears and refills it.
            Close();
        }

        /// <summary>
        /// 上ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            // The move buttons all use the same empty-selection guards as Delete.
            if (gridSubDatabases.SelectedRows == null)
            {
                return;
            }
            if (gridSubDatabases.SelectedRows.Count == 0)
            {
                return;
            }
            // The top row cannot move up, so the handler stops here.
            if (gridSubDatabases.SelectedRows[0].Index == 0)
            {
                return;
            }

            // The index and the row are saved before RemoveAt, because afterwards the row is no
            // longer in the selection.
            int selectedIndex = gridSubDatabases.SelectedRows[0].Index;
            DataGridViewRow selectedRow = gridSubDatabases.SelectedRows[0];

            // 行削除
            gridSubDatabases.Rows.RemoveAt(selectedIndex);
            // 行追加
            gridSubDatabases.Rows.Insert(selectedIndex - 1, selectedRow);

            // The moved row is selected again at its new place; e.g. a row at index 2 is removed,
            // reinserted at 1, and row 1 is selected.
            gridSubDatabases.Rows[selectedIndex - 1].Selected = true;
            gridSubDatabases.Focus();
        }

        /// <summary>
        /// 先頭ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonMoveTop_Click(object sender, EventArgs e)
        {
            if (gridSubDatabases.SelectedRows == null)
            {
                return;
            }
            if (gridSubDatabases.SelectedRows.Count == 0)
            {
                return;
            }
            // A row already at the top is left alone.
            if (gridSubDatabases.SelectedRows[0].Index == 0)
            {
                return;
            }

            int selectedIndex = gridSubDatabases.SelectedRows[0].Index;
            DataGridViewRow selectedRow = gridSubDatabases.SelectedRows[0];

            // 行削除
            gridSubDatabases.Rows.RemoveAt(selectedIndex);
            // 行追加
            gridSubDatabases.Rows.Insert(0, selectedRow);

            // The row is reinserted at index 0, so the rows that were above it each move down by
            // one.
            gridSubDatabases.Rows[0].Selected = true;
            gridSubDatabases.Focus();
        }

        /// <summary>
        /// 下ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            if (gridSubDatabases.SelectedRows == null)
            {
                return;
            }
            if (gridSubDatabases.SelectedRows.Count == 0)
            {
                return;
            }
            // The last row cannot move down.
            if (gridSubDatabases.SelectedRows[0].Index == (gridSubDatabases.Rows.Count - 1))
            {
                return;
            }

            int selectedIndex = gridSubDatabases.SelectedRows[0].Index;
            DataGridViewRow selectedRow = gridSubDatabases.SelectedRows[0];

            // 行削除
            gridSubDatabases.Rows.RemoveAt(selectedIndex);
            // 行追加
            gridSubDatabases.Rows.Insert(selectedIndex + 1, selectedRow);

            // Removing index i shifts the rows below it up by one, so inserting at i + 1 puts the
            // row after its former lower neighbour; e.g. index 1 of four rows ends at index 2.
            gridSubDatabases.Rows[selectedIndex + 1].Selected = true;
            gridSubDatabases.Focus();
        }

        /// <summary>
        /// 最後ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonBottom_Click(object sender, EventArgs e)
        {
            if (gridSubDatabases.SelectedRows == null)
            {
                return;
            }
            if (gridSubDatabases.SelectedRows.Count == 0)
            {
                return;
            }
            // A row already at the bottom is left alone.
            if (gridSubDatabases.SelectedRows[0].Index == (gridSubDatabases.Rows.Count - 1))
            {
                return;
            }

            // After the removal the count is one less, so inserting at Rows.Count appends; with
            // four rows, moving index 1 leaves three and inserts at index 3, the new last row.
            int selectedIndex = gridSubDatabases.SelectedRows[0].Index;
            DataGridViewRow selectedRow = gridSubDatabases.SelectedRows[0];

            // 行削除
            gridSubDatabases.Rows.RemoveAt(selectedIndex);
            // 行追加
            gridSubDatabases.Rows.Insert(gridSubDatabases.Rows.Count, selectedRow);

            // After the append, Rows.Count - 1 is the moved row, which is selected again.
            gridSubDatabases.Rows[gridSubDatabases.Rows.Count - 1].Selected = true;
            gridSubDatabases.Focus();
        }

        /// <summary>
        /// 前期ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSetLastAccountingPeriod_Click(object sender, EventArgs e)
        {
            // The previous period runs from one year before the current start to the day before
            // it; a period starting on the 1st of a month gives the same day a year earlier
            // through the last day of the month before.
            dateStart.AsDBDate = MotochoWinApp.CorpDatabaseInfo.PeriodStartDate.AddYears(-1);
            dateEnd.AsDBDate = MotochoWinApp.CorpDatabaseInfo.PeriodStartDate.AddDays(-1);
        }

        /// <summary>
        /// 当期ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSetThisAccountingPeriod_Click(object sender, EventArgs e)
        {
            // Copies the current company's accounting period as it is into both boxes.
            dateStart.AsDBDate = MotochoWinApp.CorpDatabaseInfo.PeriodStartDate;
            dateEnd.AsDBDate = MotochoWinApp.CorpDatabaseInfo.PeriodEndDate;
        }

        /// <summary>
        /// クリアボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClearPeriod_Click(object sender, EventArgs e)
        {
            // Both boxes become empty, so OK sees IsNull and saves no main search range.
            dateStart.Clear();
            dateEnd.Clear();
        }

        /// <summary>
        /// ガイドボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonGuide_Click(object sender, EventArgs e)
        {
            // Opens the guide page for this screen through the shared helper.
            AppLib.ShowGuideDialog(GuideIndex.ConnectDatabaseSetting);
        }
    }
}
