/*
 * Runs a modal search over the tbDepartment table: rows go into a two-column list (code, name),
 * and the user either types a code to jump to the matching or nearest row, or types part of a name
 * to re-query with a LIKE filter. Load and the search-mode combo call SearchData to fill the list,
 * and each row's Tag holds its DepartmentID. Validating the code box runs CodeValidate against the
 * rows already listed, falling back to GetFirstCode for a nearby stored code, while validating the
 * name box runs NameValidate, which re-queries. Double-click, Return in the list or the OK button
 * call ResultOK, which re-reads the chosen row by ID, fills SelectedID, SelectedCode and
 * SelectedName, and sets DialogResult to OK.
 */
#region Imports

using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using Norlanex.Data;
using Norlanex.Win.Controls;
using Norlanex.Win.Controls.Bases;
using Norlanex.Extensions;
using Norlanex.Utilities;
using Norlanex.Bugyo.Types;
using Norlanex.Types;
using Norlanex.Bugyo.Connection;

#endregion

namespace PelreLio.Motocho.Win.App.SearchDialog {
    /// <summary>
    /// 部門検索Dialog
    /// </summary>
    /// <remarks>
    /// </remarks>
    public class DepartmentSearchDialog : BaseSearchDialog, SearchDialogInterface {
        #region プロパティ

        /// <summary>
        /// Holds -1 unless ResultOK read a row for the current selection; SelectedCode and
        /// SelectedName follow the same rule with String.Empty.
        /// </summary>
        public int SelectedID {
            get { return _SelectedID; }
        }

        public string SelectedCode {
            get { return _SelectedCode; }
        }

        public string SelectedName {
            get { return _SelectedName; }
        }

        public object SelectedEntitiy {
            get {
                if (_SelectedID >= 0) {
                    return null;
                }
                return null;
            }
        }
        #endregion

        #region フィールド
        /// <summary>
        /// -1 and String.Empty mark that nothing is chosen; ResultOK resets all three to these
        /// values before each read, so an empty or failed lookup never leaves an earlier selection
        /// behind.
        /// </summary>
        private int _SelectedID = -1;
        private string _SelectedCode = String.Empty;
        private string _SelectedName = String.Empty;

        #endregion

        #region 変数
        /// <summary>
        /// One sorter per column, so each keeps its own SortColumn and Order between header clicks;
        /// listViewResult_ColumnClick swaps which one the list uses.
        /// </summary>
        private ListViewColumnSorter _lvwColumnCodeSorter;
        private ListViewColumnSorter _lvwColumnNameSorter;

        #endregion

        #region 初期化
        public DepartmentSearchDialog(MotochoAppContainer appContainer)
            : base(appContainer) {

            // Must run first: it wires every event handler below and sets editCode.CodeLength,
            // which SearchData, CodeValidate and ResultOK use when formatting codes.
            InitializeComponent();

            //列ヘッダクリック時のソートをカスタマイズ
            _lvwColumnCodeSorter = new ListViewColumnSorter();
            _lvwColumnNameSorter = new ListViewColumnSorter();

            MotochoWinApp.BugyoControlUtility.SetDepartmentCodeTextBoxProperty(this.editCode);
            editCode.FocusMessage.InputMessage = "部門コードを入力して下さい。";
        }
        #endregion

        #region 画面イベント処理
        /// <summary>
        /// フォームロード
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void DepartmentSearchDialog_Load(object sender, EventArgs e) {
            // The DesignMode guard keeps the designer from clearing controls and opening a
            // database connection. Both text boxes start with CausesValidation off, and their
            // Enter handlers switch it on. If no mode is chosen yet (SelectedKey -1), code search
            // becomes the default, so the first SearchData call lists every department.
            if (!this.DesignMode) {
                ClearScreen();
                this.editCode.CausesValidation = false;
                this.editName.CausesValidation = false;

                if (comboSearch.SelectedKey == -1) {
                    comboSearch.SelectedKey = (int)SearchItems.Code;
                }

                //レコード表示
                SearchData((SearchItems)comboSearch.SelectedKey);
            }
        }

        /// <summary>
        /// フォームロード完了後
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void DepartmentSearchDialog_Shown(object sender, EventArgs e) {
            // Runs after Load has picked the mode, so focus lands in whichever input box that mode
            // shows; any other key value leaves focus where it is.
            switch ((SearchItems)this.comboSearch.SelectedKey) {
                case SearchItems.Code:
                    this.editCode.Focus();
                    break;
                case SearchItems.Name:
                    this.editName.Focus();
                    break;
            }
        }

        /// <summary>
        /// 画面クリア
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void ClearScreen() {
            //編集項目
            this.editCode.Clear();
            // Clears the inputs, the status text and the count label but not the rows of
            // listViewResult; in name mode SearchChange leaves the previous rows in place until
            // NameValidate re-queries.
            this.editName.Clear();

            //ステータスエリア
            statusLabel.Text = String.Empty;

            //検索結果用表示エリア
            labelDataCount.Text = String.Empty;
        }

        /// <summary>
        /// データ抽出/表示
        /// </summary>
        /// <param name="searchType"></param>
        /// <returns>-1:入力エラー</returns>
        /// <remarks>
        /// </remarks>
        public int SearchData(SearchItems searchType) {
            //抽出件数
            int result = -1;

            #region 抽出
            #region 更新一時停止
            // Returns the number of rows listed, or -1 when the query throws. The sorter is
            // detached before refilling so the rows keep the SQL order (CodeContext, then
            // DepartmentCode) instead of being re-sorted as items are added; a later header click
            // attaches one again.
            listViewResult.SuspendLayout();
            listViewResult.ListViewItemSorter = null;
            listViewResult.Items.Clear();
            #endregion
            //SELECT分作成
            SqlSelectCommandBuilder selectSB = new SqlSelectCommandBuilder();
            //列指定
            selectSB.Select = "SELECT DepartmentID, DepartmentCode, DepartmentName";
            //From 指定
            selectSB.From = "FROM tbDepartment";
            //ORDER BY 指定
            selectSB.OrderBy = "CodeContext ASC, DepartmentCode ASC";

            //条件追加
            switch (searchType) {
                // Only name search adds a condition, a LIKE on DepartmentName with the name box's
                // text. Code search lists every department, and CodeValidate then looks up the
                // typed code among those rows without querying again.
                case SearchItems.Name:
                    selectSB.AddWhereAnd.Like("DepartmentName", editName.Text);
                    break;
            }

            //検索
            try {
                // A new connection is opened for each call and disposed by the using block.
                using (SqlConnection sqlConn = new SqlConnection(this.AppContainer.CorpConnectionString)) {
                    if (sqlConn.State != ConnectionState.Open) {
                        sqlConn.Open();
                    }

                    using (SqlCommand sqlComm = new SqlCommand(selectSB.ToSQL(), sqlConn)) {
                        SqlDataReader sqlDataRed = sqlComm.ExecuteReader();
                        while (sqlDataRed.Read()) {
                            ListViewItem item = new ListViewItem();

                            //コード
                            string code = SqlLib.GetSqlDataRederFieldString(sqlDataRed[1]);
                            //表示用編集
                            code = NorlanexCodeConvert.DBFormat(code, this.editCode.CodeLength);
                            // The code text is passed through DBFormat with editCode.CodeLength
                            // (15, set in InitializeComponent); CodeValidate matches typed codes
                            // against this column text.
                            item.Text = code;
                            //抽象キー
                            item.Tag = SqlLib.GetSqlDataRederFieldInt(sqlDataRed[0]);
                            //名称
                            item.SubItems.Add(SqlLib.GetSqlDataRederFieldString(sqlDataRed[2]));

                            // Reader column 0 is DepartmentID and goes into Tag, which ResultOK
                            // reads back to re-query the row; column 2, the name, becomes the
                            // single sub-item.
                            listViewResult.Items.Add(item);
                        }
                    }
                }

                // Set only after every row was read; if the query throws, the empty catch leaves
                // result at -1, while rows added before the failure stay in the list.
                result = listViewResult.Items.Count;
            }
            catch {
            }
            #endregion

            #region 表示
            // Negative results show as zero: 1234 rows give "1,234件" and -1 gives "0件". The list
            // is enabled only when at least one row came back, which NameValidate and the search
            // button's Down key check before moving focus into it.
            labelDataCount.Text = string.Format("{0:#,0}件", (result < 0 ? 0 : result));
            listViewResult.Enabled = (result > 0);
            #endregion

            listViewResult.ResumeLayout();

            return result;
        }

        /// <summary>
        /// 抽出項目変更
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void SearchChange(SearchItems searchType) {
            //画面クリア
            ClearScreen();

            // Code mode reloads the unfiltered list at once, because CodeValidate only searches
            // rows already listed; name mode hides the code box and waits for NameValidate to
            // query with the typed text.
            switch (searchType) {
                case SearchItems.Code:
                    //コード検索項目表示
                    this.editCode.Visible = true;
                    this.editName.Visible = false;
                    this.labelNameText.Visible = false;

                    //レコード表示
                    SearchData(searchType);

                    //カーソル移動
                    this.editCode.Focus();

                    break;
                case SearchItems.Name:
                    //名称検索項目表示
                    this.editName.Visible = true;
                    this.editCode.Visible = false;
                    this.labelNameText.Visible = true;

                    //カーソル移動
                    this.editName.Focus();

                    break;
            }

            // The count label is rebuilt from the current rows because ClearScreen emptied it; in
            // name mode this counts the rows left over from the earlier search.
            int cnt = listViewResult.Items.Count;
            labelDataCount.Text = string.Format("{0:#,0}件", (cnt < 0 ? 0 : cnt));

        }

        /// <summary>
        /// コード入力エラー時に修正しやすいコードを返す
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// </remarks>
        private string GetFirstCode(string whereCode) {
            // Finds the stored code nearest to whereCode for CodeValidate. The first query takes
            // the first row, in CodeContext then DepartmentCode order, whose code is >= whereCode;
            // only if there is none does the second query take the first row in descending code
            // order whose code is <= it. With codes 100, 200 and 300 in one CodeContext, 150 gives
            // 200 and 999 gives 300. Returns String.Empty when both queries find nothing or one
            // throws.
            string result = string.Empty;
            //SELECT分作成
            SqlSelectCommandBuilder selectSB = new SqlSelectCommandBuilder();
            selectSB.Select = "SELECT TOP 1 DepartmentID, DepartmentCode, DepartmentName";
            selectSB.From = "FROM tbDepartment";
            selectSB.OrderBy = "CodeContext ASC, DepartmentCode ASC";
            selectSB.Where = "DepartmentCode >= @pCode";

            //検索
            try {
                using (SqlConnection sqlConn = new SqlConnection(this.AppContainer.CorpConnectionString)) {
                    if (sqlConn.State != ConnectionState.Open) {
                        sqlConn.Open();
                    }

                    using (SqlCommand sqlComm = new SqlCommand(selectSB.ToSQL(), sqlConn)) {
                        sqlComm.Parameters.AddWithValue("pCode", whereCode);
                        SqlDataReader sqlDataRed = sqlComm.ExecuteReader();
                        // TOP 1 returns at most one row, so the loop assigns result once or not at
                        // all.
                        while (sqlDataRed.Read()) {
                            //コード
                            result = SqlLib.GetSqlDataRederFieldString(sqlDataRed["DepartmentCode"]);
                        }
                    }

                    // Closing the connection also closes the first command's reader, which is
                    // still open, so the second command can run on the same connection after it is
                    // reopened.
                    if (sqlConn.State == ConnectionState.Open) {
                        sqlConn.Close();
                    }

                    if (result == string.Empty) {
                        if (sqlConn.State != ConnectionState.Open) {
                            sqlConn.Open();
                        }

                        selectSB.OrderBy = "CodeContext ASC, DepartmentCode DESC";
                        selectSB.Where = "DepartmentCode <= @pCode";
                        using (SqlCommand sqlComm = new SqlCommand(selectSB.ToSQL(), sqlConn)) {
                            sqlComm.Parameters.AddWithValue("pCode", whereCode);
                            SqlDataReader sqlDataRed = sqlComm.ExecuteReader();
                            while (sqlDataRed.Read()) {
                                //コード
                                result = SqlLib.GetSqlDataRederFieldString(sqlDataRed["DepartmentCode"]);
                            }
                        }
                    }
                }
            }
            catch {
            }

            //見つからない場合
            return result;
        }

        /// <summary>
        /// コード入力チェック
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void CodeValidate() {
            // Works only on rows already in the list. With no rows, focus returns to the active
            // input box; with an empty code box, the first row is selected; otherwise an exact
            // text match on the code column is tried first.
            if (listViewResult.Items.Count == 0) {
                if (this.comboSearch.SelectedKey == (int)SearchItems.Code) {
                    this.editCode.Focus();
                }
                else if (this.comboSearch.SelectedKey == (int)SearchItems.Name) {
                    this.editName.Focus();
                }
            }
            else {
                if (this.editCode.IsNull) {
                    listViewResult.Items[0].Selected = true;
                    listViewResult.Items[0].Focused = true;
                    listViewResult.Select();
                    listViewResult.EnsureVisible(0);
                }
                else {
                    ListViewItem result = null;
                    string keyValue = this.editCode.Text;
                    // isPrefixSearch is false, so only a row whose code text equals the typed text
                    // matches; the hit is scrolled to the top, selected and focused, and its text
                    // is written back into the box.
                    result = listViewResult.FindItemWithText(keyValue, false, 0, false);
                    if (result != null) {
                        listViewResult.TopItem = result;
                        listViewResult.Items[result.Index].Selected = true;
                        listViewResult.Items[result.Index].Focused = true;
                        listViewResult.Select();
                        listViewResult.EnsureVisible(result.Index);
                        this.editCode.Text = result.Text;
                    }
                    else {
                        //指定したキーが見つからない場合規定の処理を行う
                        result = listViewResult.FindItemWithText(NorlanexCodeConvert.Format(GetFirstCode(this.editCode.AsDBString.ToString()), this.editCode.CodeLength), false, 0);
                        // The fallback asks GetFirstCode for the nearest stored code, formats it
                        // with Format and CodeLength, and searches with the three-argument
                        // FindItemWithText, which matches by prefix; if no row matches, the
                        // selection and the box stay as they were.
                        if (result != null) {
                            listViewResult.TopItem = result;
                            listViewResult.Items[result.Index].Selected = true;
                            listViewResult.Items[result.Index].Focused = true;
                            listViewResult.Select();
                            listViewResult.EnsureVisible(result.Index);
                            this.editCode.Text = result.Text;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 名称入力チェック
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void NameValidate() {
            // Unlike CodeValidate, this re-queries first, so in name mode the list is replaced by
            // rows whose DepartmentName matches the LIKE on the typed text. With no rows, focus
            // returns to the active input box; otherwise, if SearchData enabled the list, its
            // first row is selected and focused.
            SearchData((SearchItems)(this.comboSearch.SelectedKey));

            if (listViewResult.Items.Count == 0) {
                if (this.comboSearch.SelectedKey == (int)SearchItems.Code) {
                    this.editCode.Focus();
                }
                else if (this.comboSearch.SelectedKey == (int)SearchItems.Name) {
                    this.editName.Focus();
                }
            }
            else if (listViewResult.Enabled) {
                listViewResult.Focus();
                listViewResult.Items[0].Selected = true;
                listViewResult.Items[0].Focused = true;
                listViewResult.Select();
                listViewResult.EnsureVisible(0);
            }
        }

        /// <summary>
        /// 検索終了
        /// </summary>
        private void ResultOK() {
            // Reset first, so a null Tag, or an ID that no longer matches any row, leaves the
            // properties at -1 and String.Empty. The row is re-read by the DepartmentID in Tag
            // rather than copied from the list text, and a non-empty code is formatted with Format
            // to CodeLength.
            _SelectedID = -1;
            _SelectedCode = String.Empty;
            _SelectedName = String.Empty;

            if (listViewResult.SelectedItems.Count > 0) {
                if (listViewResult.SelectedItems[0].Tag != null) {
                    SqlSelectCommandBuilder selectSB = new SqlSelectCommandBuilder();
                    selectSB.Select = "SELECT DepartmentID, DepartmentCode, DepartmentName";
                    selectSB.From = "FROM tbDepartment";
                    selectSB.OrderBy = "CodeContext ASC, DepartmentCode ASC";
                    selectSB.AddWhereAnd.Equal("DepartmentID", listViewResult.SelectedItems[0].Tag);

                    try {
                        using (SqlConnection sqlConn = new SqlConnection(AppContainer.CorpConnectionString)) {
                            if (sqlConn.State != ConnectionState.Open) {
                                sqlConn.Open();
                            }

                            using (SqlCommand sqlComm = new SqlCommand(selectSB.ToSQL(), sqlConn)) {
                                SqlDataReader sqlDataRed = sqlComm.ExecuteReader();
                                while (sqlDataRed.Read()) {
                                    //コード
                                    string code = SqlLib.GetSqlDataRederFieldString(sqlDataRed[1]);
                                    //表示用編集
                                    if (!string.IsNullOrEmpty(code)) {
                                        code = Norlanex.Utilities.NorlanexCodeConvert.Format(code, this.editCode.CodeLength);
                                    }
                                    _SelectedCode = code;
                                    //抽象キー
                                    _SelectedID = SqlLib.GetSqlDataRederFieldInt(sqlDataRed[0]);

                                    //名称
                                    _SelectedName = SqlLib.GetSqlDataRederFieldString(sqlDataRed[2]);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }
                }

                // DialogResult is set to OK whenever a row is selected and the re-read did not
                // fail; a failed re-read shows its error and keeps the dialog open.
                this.DialogResult = DialogResult.OK;
            }
            else {
                // No row is selected: _OK_RESULT_MES_NON is shown and DialogResult is not set.
                MessageBox.Show(_OK_RESULT_MES_NON);
            }
        }


        #endregion

        #region コンポーネントイベント処理

        #region 抽出方法コンボボックス
        /// <summary>
        /// Return moves from the mode combo to whichever input box the selected mode uses.
        /// </summary>
        private void comboSearch_KeyDown(object sender, KeyEventArgs e) {
            //フォーカス移動
            if (e.KeyCode == Keys.Return) {
                switch ((SearchItems)this.comboSearch.SelectedKey) {
                    case SearchItems.Code:
                        this.editCode.Focus();
                        break;
                    case SearchItems.Name:
                        this.editName.Focus();
                        break;
                }
            }
        }

        /// <summary>
        /// The DesignMode guard keeps the designer from running SearchChange, which clears the
        /// screen and in code mode queries the database.
        /// </summary>
        private void comboSearch_SelectedIndexChanged(object sender, EventArgs e) {
            if (sender is NorlanexComboBox) {
                NorlanexComboBox comboBox = (NorlanexComboBox)sender;
                if (!this.DesignMode) {
                    SearchChange((SearchItems)comboBox.SelectedKey);
                }
            }
        }
        #endregion

        #region コード検索テキストボックス
        /// <summary>
        /// Return turns CausesValidation on before the KeyPress handler calls Validate; Right and
        /// Down move focus to the search button.
        /// </summary>
        private void editCode_KeyDown(object sender, KeyEventArgs e) {
            // Returnは入力内容を確定
            if (e.KeyCode == Keys.Return) {
                // 値を反映させる為に、CausesValidationをTrueにする
                this.editCode.CausesValidation = true;
            }
            // 矢印キーの右と下は、ボタンに移動する
            else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Down) {
                this.buttonSearch.Focus();
            }
        }
        /// <summary>
        /// Return takes focus to the form and calls Validate, so the code lookup can run without
        /// tabbing out of the box.
        /// </summary>
        private void editCode_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                this.Focus();
                this.Validate();
            }
        }
        private void editCode_Enter(object sender, EventArgs e) {
            //値を反映させる為に、CausesValidationをTrueにする
            this.editCode.CausesValidation = true;
        }
        /// <summary>
        /// Together with the Enter handler, this keeps CausesValidation true only while the box has
        /// focus.
        /// </summary>
        private void editCode_Leave(object sender, EventArgs e) {
            //CausesValidationをFalseに戻す
            this.editCode.CausesValidation = false;
        }

        /// <summary>
        /// The lookup works on the rows SearchData already listed and does not query again.
        /// </summary>
        private void editCode_Validating(object sender, CancelEventArgs e) {
            //入力チェック
            CodeValidate();
        }
        #endregion

        #region 名称検索テキストボックス
        /// <summary>
        /// Same key handling as the code box: Return enables validation, and Right and Down go to
        /// the search button.
        /// </summary>
        private void editName_KeyDown(object sender, KeyEventArgs e) {
            //フォーカス移動
            if (e.KeyCode == Keys.Return) {
                this.editName.CausesValidation = true;
            }
            else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Down) {
                this.buttonSearch.Focus();
            }
        }
        /// <summary>
        /// Return triggers validation, whose handler re-queries the list with the typed name
        /// through NameValidate.
        /// </summary>
        private void editName_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                this.Focus();
                this.Validate();
            }
        }
        private void editName_Enter(object sender, EventArgs e) {
            //値を反映させる為に、CausesValidationをTrueにする
            this.editName.CausesValidation = true;
        }
        private void editName_Leave(object sender, EventArgs e) {
            //CausesValidationをFalseに戻す
            this.editName.CausesValidation = false;
        }
        /// <summary>
        /// Each validation of the name box runs a new database query through NameValidate.
        /// </summary>
        private void editName_Validating(object sender, CancelEventArgs e) {
            //入力チェック
            NameValidate();
        }
        #endregion


        #region リストビュー
        /// <summary>
        /// Column 0 (code) and column 1 (name) each use their own sorter. Clicking the column the
        /// sorter already holds flips its order; otherwise SortColumn is set and the order starts
        /// at Descending. Assigning ListViewItemSorter sorts once with the sorter's previous order,
        /// so the Sort call at the end is what applies the new one.
        /// </summary>
        private void listViewResult_ColumnClick(object sender, ColumnClickEventArgs e) {
            //列のクリックされたイベントが起こったら
            //クリックされたのが第１列目なら
            if (e.Column == 0) {
                //新しいソートメソッドを設定する
                listViewResult.ListViewItemSorter = this._lvwColumnCodeSorter;

                //クリックされた列が、前回クリックされたのと同じ列であったら
                if (e.Column == this._lvwColumnCodeSorter.SortColumn) {
                    //昇順降順を切り替える
                    if (this._lvwColumnCodeSorter.Order == System.Windows.Forms.SortOrder.Ascending) {
                        this._lvwColumnCodeSorter.Order = System.Windows.Forms.SortOrder.Descending;
                    }
                    else {
                        this._lvwColumnCodeSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                    }
                }
                //クリックされた列が、前回クリックされたのと違う列であったら
                else {
                    this._lvwColumnCodeSorter.SortColumn = e.Column;
                    this._lvwColumnCodeSorter.Order = System.Windows.Forms.SortOrder.Descending;
                }

            }
            else if (e.Column == 1) {
                //新しいソートメソッドを設定する
                listViewResult.ListViewItemSorter = this._lvwColumnNameSorter;

                //クリックされた列が、前回クリックされたのと同じ列であったら
                if (e.Column == this._lvwColumnNameSorter.SortColumn) {
                    //昇順降順を切り替える
                    if (this._lvwColumnNameSorter.Order == System.Windows.Forms.SortOrder.Ascending) {
                        this._lvwColumnNameSorter.Order = System.Windows.Forms.SortOrder.Descending;
                    }
                    else {
                        this._lvwColumnNameSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                    }
                }
                //クリックされた列が、前回クリックされたのと違う列であったら
                else {
                    this._lvwColumnNameSorter.SortColumn = e.Column;
                    this._lvwColumnNameSorter.Order = System.Windows.Forms.SortOrder.Descending;
                }
            }

            //Listviewのソートを実行させる
            listViewResult.Sort();


        }

        #endregion

        #endregion

        #region ユーザーイベント処理
        /// <summary>
        /// Double-click confirms the selected row the same way as Return in the list and the OK
        /// button.
        /// </summary>
        private void listViewResult_DoubleClick(object sender, EventArgs e) {
            this.ResultOK();
        }
        private void listViewResult_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                this.ResultOK();
            }
        }

        /// <summary>
        /// Does the same as validating the active input box: CodeValidate in code mode,
        /// NameValidate in name mode.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e) {
            switch ((SearchItems)this.comboSearch.SelectedKey) {
                case SearchItems.Code:
                    CodeValidate();
                    break;
                case SearchItems.Name:
                    NameValidate();
                    break;
            }
        }

        /// <summary>
        /// Setting IsInputKey marks the arrow key as an input key, so it is not used for default
        /// focus navigation. Left returns to the active input box, Up to the mode combo, and Down
        /// into the list with its first row selected when the list is enabled and has rows; Right
        /// is consumed with no move.
        /// </summary>
        private void buttonSearch_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
            if (e.KeyCode == Keys.Left) {
                switch ((SearchItems)this.comboSearch.SelectedKey) {
                    case SearchItems.Code:
                        this.editCode.Focus();
                        break;
                    case SearchItems.Name:
                        this.editName.Focus();
                        break;
                }
                e.IsInputKey = true;
            }
            else if (e.KeyCode == Keys.Right) {
                e.IsInputKey = true;
            }
            else if (e.KeyCode == Keys.Up) {
                this.comboSearch.Focus();
                e.IsInputKey = true;
            }
            else if (e.KeyCode == Keys.Down) {
                if (this.listViewResult.Enabled) {
                    this.listViewResult.Focus();
                    if (this.listViewResult.Items.Count > 0) {
                        listViewResult.Items[0].Selected = true;
                        listViewResult.Items[0].Focused = true;
                        listViewResult.Select();
                        listViewResult.EnsureVisible(0);
                    }
                }
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// The OK button uses the same confirmation path as double-click.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e) {
            this.ResultOK();
        }
        #endregion


        #region Windows フォーム デザイナで生成されたコード 

        /// <summary>
        /// The label and the two column headers are the only controls this class creates;
        /// InitializeComponent adds them to panelHeader and listViewResult and configures the
        /// inherited controls alongside them.
        /// </summary>
        private System.Windows.Forms.Label labelNameText;
        private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
	
		/// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            // The designer's component container is disposed only on an explicit Dispose
            // (disposing true), before the base class runs its own Dispose.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード 

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            NorlanexComboValue cv1 = new NorlanexComboValue();
            NorlanexComboValue cv2 = new NorlanexComboValue();

			this.labelNameText = new System.Windows.Forms.Label();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.editCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.editName)).BeginInit();
			this.panelFooter.SuspendLayout();
			this.panelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.labelNameText);
			this.panelHeader.Controls.SetChildIndex(this.comboSearch, 0);
			this.panelHeader.Controls.SetChildIndex(this.editName, 0);
			this.panelHeader.Controls.SetChildIndex(this.editCode, 0);
			this.panelHeader.Controls.SetChildIndex(this.labelDataCountTitle, 0);
			this.panelHeader.Controls.SetChildIndex(this.labelDataCount, 0);
			this.panelHeader.Controls.SetChildIndex(this.buttonSearch, 0);
			this.panelHeader.Controls.SetChildIndex(this.labelNameText, 0);
			// 
			// buttonSearch
			// 
			this.buttonSearch.Location = new System.Drawing.Point(492, 44);
			this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
			this.buttonSearch.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonSearch_PreviewKeyDown);
			// 
			// labelDataCount
			// 
			this.labelDataCount.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelDataCount.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.labelDataCount.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Horizontal;
			// 
			// labelDataCountTitle
			// 
			this.labelDataCountTitle.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelDataCountTitle.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.labelDataCountTitle.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Horizontal;
			// 
			// editCode
			// 
			this.editCode.CodeLength = 15;
			this.editCode.DBLength = 15;
			this.editCode.FocusControlType = Norlanex.Win.Controls.NorlanexFocusControlType.None;
			this.editCode.FocusMessage.MessageTargetControl = this.statusStrip;
			this.editCode.MaxLength = 15;
			this.editCode.Range.Max = (int)decimal.Parse("15");
			this.editCode.Size = new System.Drawing.Size(116, 20);
			this.editCode.Text = "123456789012345";
			this.editCode.Enter += new System.EventHandler(this.editCode_Enter);
			this.editCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editCode_KeyDown);
			this.editCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editCode_KeyPress);
			this.editCode.Leave += new System.EventHandler(this.editCode_Leave);
			this.editCode.Validating += new System.ComponentModel.CancelEventHandler(this.editCode_Validating);
			// 
			// editName
			// 
			this.editName.FocusControlType = Norlanex.Win.Controls.NorlanexFocusControlType.None;
			this.editName.FocusMessage.InputMessage = "部門名を入力して下さい。";
			this.editName.FocusMessage.MessageTargetControl = this.statusStrip;
			this.editName.NarrowWide = Norlanex.Win.Controls.NorlanexNarrowWide.Narrow;
			this.editName.Enter += new System.EventHandler(this.editName_Enter);
			this.editName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editCode_KeyDown);
			this.editName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
			this.editName.Leave += new System.EventHandler(this.editName_Leave);
			this.editName.Validating += new System.ComponentModel.CancelEventHandler(this.editName_Validating);
			// 
			// comboSearch
			// 
			this.comboSearch.FocusControlType = Norlanex.Win.Controls.NorlanexFocusControlType.None;
			this.comboSearch.FocusMessage.MessageTargetControl = this.statusStrip;
			cv1.Key = ((short)(1));
			cv1.Tag = null;
			cv1.Value = "コード検索";
			cv2.Key = ((short)(2));
			cv2.Tag = null;
			cv2.Value = "名称検索";
			this.comboSearch.Items.Add(cv1);
			this.comboSearch.Items.Add(cv2);
			this.comboSearch.Size = new System.Drawing.Size(101, 21);
			this.comboSearch.SelectedIndexChanged += new System.EventHandler(this.comboSearch_SelectedIndexChanged);
			this.comboSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboSearch_KeyDown);
			// 
			// buttonOk
			// 
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// labelDataEmptyMessage
			// 
			this.labelDataEmptyMessage.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.FixedSingle;
			this.labelDataEmptyMessage.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.labelDataEmptyMessage.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.Horizontal;
			this.labelDataEmptyMessage.Location = new System.Drawing.Point(23, 172);
			this.labelDataEmptyMessage.Size = new System.Drawing.Size(538, 33);
			// 
			// listViewResult
			// 
			this.listViewResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.listViewResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewResult_ColumnClick);
			this.listViewResult.DoubleClick += new System.EventHandler(this.listViewResult_DoubleClick);
			this.listViewResult.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listViewResult_KeyPress);
			// 
			// labelNameText
			// 
			this.labelNameText.AutoSize = true;
			this.labelNameText.Location = new System.Drawing.Point(306, 49);
			this.labelNameText.Name = "labelNameText";
			this.labelNameText.Size = new System.Drawing.Size(49, 13);
			this.labelNameText.TabIndex = 7;
			this.labelNameText.Text = "を含む";
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "コード";
			this.columnHeader1.Width = 115;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "名称";
			this.columnHeader2.Width = 412;
			// 
			// DepartmentSearchDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(584, 520);
			this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.Name = "DepartmentSearchDialog";
			this.Text = "部門検索";
			this.Load += new System.EventHandler(this.DepartmentSearchDialog_Load);
			this.Shown += new System.EventHandler(this.DepartmentSearchDialog_Shown);
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.editCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.editName)).EndInit();
			this.panelFooter.ResumeLayout(false);
			this.panelMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
