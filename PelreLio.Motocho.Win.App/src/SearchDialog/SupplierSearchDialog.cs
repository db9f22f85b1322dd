/*
 * Lists supplier rows from tbSupplier (ID, code, abbreviation) in a list view and lets the user
 * pick one, which callers then read through SelectedID, SelectedCode and SelectedName. On load it
 * clears the inputs, defaults the search combo to code search and fills the list with SearchData.
 * Changing the combo runs SearchChange, which shows either the code box or the name box and, for
 * code search, reloads the full list. In code mode CodeValidate jumps to a listed row, asking
 * GetFirstCode for the nearest stored code when there is no exact match; in name mode NameValidate
 * re-queries with a LIKE filter on the abbreviation. ResultOK re-reads the chosen row by its ID
 * and closes with OK, and PayeeOnly adds a PayRole filter to the queries.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

using Norlanex.Data;
using Norlanex.Utilities;
using Norlanex.Win.Controls;
using Norlanex.Win.Controls.Bases;
using Norlanex.Win.Forms;

namespace PelreLio.Motocho.Win.App.SearchDialog
{
    public partial class SupplierSearchDialog : BaseSearchDialog, SearchDialogInterface
    {
        #region メンバー変数

        #region 共通
        /// <summary>
        /// -1 means nothing picked. ResultOK resets it to -1 before every pick, and it stays -1
        /// when the re-query reads no row.
        /// </summary>
        private int _SelectedID = -1;
        private string _SelectedCode = string.Empty;
        private string _SelectedName = string.Empty;

        /// <summary>
        /// Each column has its own sorter, so each column keeps its own ascending/descending toggle
        /// between header clicks.
        /// </summary>
        private ListViewColumnSorter _lvwColumnCodeSorter;
        private ListViewColumnSorter _lvwColumnNameSorter;
        #endregion

        #region ※※ 個 別 ※※
        /// <summary>
        /// When true, SearchData, GetFirstCode and ResultOK's builders add an equality filter on
        /// PayRole against 支払先 (GetFirstCode adds it only to its first lookup's builder).
        /// </summary>
        bool _PayeeOnly = false;
        #endregion
        #endregion

        #region 共通 プロパティ&エンタープライズ
        /// <summary>
        /// These getters return what ResultOK last stored; before any pick they return -1 and empty
        /// strings.
        /// </summary>
        public int SelectedID
        {
            get { return _SelectedID; }
        }

        public string SelectedCode
        {
            get { return _SelectedCode; }
        }

        public string SelectedName
        {
            get { return _SelectedName; }
        }

        public object SelectedEntitiy
        {
            get
            {
                if (_SelectedID < 0) return null;

                return null;
            }
        }
        #endregion

        #region ※※ 個 別 ※※ プロパティ&エンタープライズ
        /// <summary>
        /// 支払先のみ
        /// </summary>
        public bool PayeeOnly
        {
            get { return _PayeeOnly; }
            // Title and prompt change only when the value actually changes. Rows already in the
            // list are not re-queried here, so the filter takes effect from the next query.
            set
            {
                if (_PayeeOnly != value)
                {
                    _PayeeOnly = value;
                    if (_PayeeOnly)
                    {
                        this.Text = "支払先検索";
                        editCode.FocusMessage.InputMessage = "支払先コードを入力して下さい。";
                    }
                    else
                    {
                        this.Text = "仕入先検索";
                        editCode.FocusMessage.InputMessage = "仕入先コードを入力して下さい。";
                    }
                }
            }
        }


        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="appContainer"></param>
        public SupplierSearchDialog(MotochoAppContainer appContainer) : base(appContainer)
        {
            // The sorters are created after InitializeComponent and are only attached to the list
            // when a column header is clicked.
            InitializeComponent();

            _lvwColumnCodeSorter = new ListViewColumnSorter();
            _lvwColumnNameSorter = new ListViewColumnSorter();

            MotochoWinApp.BugyoControlUtility.SetSupplierCodeTextBoxProperty(editCode);

            // Supplier wording is the default; turning PayeeOnly on replaces this prompt with the
            // payee one.
            editCode.FocusMessage.InputMessage = "仕入先コードを入力して下さい。";
        }

        #region フォーム関係の処理

        /// <summary>
        /// フォームのロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SupplierSearchDialog_Load(object sender, EventArgs e)
        {
            // The guard keeps the designer from clearing controls and opening a database
            // connection.
            if (!DesignMode)
            {
                // 初期化
                ClearScreen();

                // Validation starts off so the Validating handlers, which query and move focus, do
                // not fire on the first focus change; the Enter handlers turn it on and the Leave
                // handlers turn it off again.
                editCode.CausesValidation = false;
                editName.CausesValidation = false;

                // -1 means no combo item is selected; key 1 is the code search item added in
                // InitializeComponent.
                if (comboSearch.SelectedKey == -1)
                {
                    comboSearch.SelectedKey = (int)(SearchItems.Code);
                }

                // In code mode this first fill lists every supplier, because SearchData ignores
                // the code box.
                SearchData((SearchItems)(comboSearch.SelectedKey));
            }
        }

        /// <summary>
        /// Shownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SupplierSearchDialog_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, once the controls are visible, so focus can be placed on the
            // box that matches the current mode; other keys leave focus alone.
            switch ((SearchItems)(comboSearch.SelectedKey))
            {
                case SearchItems.Code:
                    editCode.Focus();
                    break;
                case SearchItems.Name:
                    editName.Focus();
                    break;
            }
        }

        #endregion

        #region 共通処理

        /// <summary>
        /// Only the inputs and labels are cleared; the list view keeps its rows until SearchData
        /// runs.
        /// </summary>
        public void ClearScreen()
        {
            editCode.Clear();
            editName.Clear();

            statusLabel.Text = string.Empty;
            labelDataCount.Text = string.Empty;
        }
        #endregion

        #region 個別処理
        /// <summary>
        /// Rebuilds the list and returns the number of rows, or -1 if anything in the query throws,
        /// in which case the count label shows 0件. Only name search adds a filter (LIKE on
        /// Abbreviation with the name box text); code search lists every row, subject to PayeeOnly,
        /// and the code box is used afterwards by CodeValidate to move within that list.
        /// </summary>
        public int SearchData(SearchItems searchType)
        {
            int _resultCount = -1;

            // クエリー
            listViewResult.SuspendLayout();

            // ソートをOFFにする
            listViewResult.ListViewItemSorter = null;

            // リストビューのデータを削除する
            listViewResult.Items.Clear();

            SqlSelectCommandBuilder _builder = new SqlSelectCommandBuilder();

            _builder.Select = "SELECT SupplierID, SupplierCode, Abbreviation";
            _builder.From = "FROM tbSupplier";
            // CodeContext is the primary sort key, so codes are in ascending order only within
            // each CodeContext group.
            _builder.OrderBy = "CodeContext ASC, SupplierCode ASC";

            if (_PayeeOnly)
            {
                _builder.AddWhereAnd.Equal("PayRole", (int)(Motocho.AppCommon.PayRole.支払先));
            }

            switch (searchType)
            {
                case SearchItems.Name:
                    _builder.AddWhereAnd.Like("Abbreviation", editName.Text);
                    break;
            }

            try
            {
                using (SqlConnection _connection = new SqlConnection(AppContainer.CorpConnectionString))
                {
                    // コネクションオープン
                    if (_connection.State != ConnectionState.Open) _connection.Open();

                    using (SqlCommand _command = new SqlCommand(_builder.ToSQL(), _connection))
                    {
                        SqlDataReader _reader = _command.ExecuteReader();

                        while (_reader.Read())
                        {
                            ListViewItem _lvi = new ListViewItem();

                            // Column 1 is SupplierCode, padded by DBFormat to CodeLength (20
                            // unless the utility call in the constructor changes it) for the first
                            // column; column 0, SupplierID, goes into Tag for ResultOK; column 2,
                            // the abbreviation, becomes the second column.
                            string _value = SqlLib.GetSqlDataRederFieldString(_reader[1]);

                            _value = NorlanexCodeConvert.DBFormat(_value, editCode.CodeLength);

                            _lvi.Text = _value;
                            _lvi.Tag = SqlLib.GetSqlDataRederFieldInt(_reader[0]);

                            _value = SqlLib.GetSqlDataRederFieldString(_reader[2]);

                            _lvi.SubItems.Add(_value);

                            listViewResult.Items.Add(_lvi);
                        }
                        // The count is set only after every row was read, so an exception at any
                        // point keeps the -1.
                        _resultCount = listViewResult.Items.Count;

                    }
                }
            }
            catch
            {
                // 接続エラー
            }

            // The format groups thousands and appends 件, so 1234 rows show as 1,234件 and -1 shows
            // as 0件.
            labelDataCount.Text = string.Format("{0:#,0}件", (_resultCount >= 0 ? _resultCount : 0));

            // An empty or failed result disables the list, and NameValidate and
            // buttonSearch_PreviewKeyDown check Enabled before moving focus into it.
            listViewResult.Enabled = ((_resultCount > 0)) ? true : false;

            listViewResult.ResumeLayout();

            return _resultCount;
        }

        /// <summary>
        /// 検索条件切替処理
        /// </summary>
        /// <param name="searchType"></param>
        private void SearchChange(SearchItems searchType)
        {
            // クリア
            ClearScreen();

            // Name mode does not re-query here, so the list keeps the rows of the previous search
            // until a name search is run; the count label below is recomputed from whatever rows
            // remain.
            switch (searchType)
            {
                case SearchItems.Code:
                    editCode.Visible = true;
                    editName.Visible = false;
                    this.labelNameText.Visible = false;

                    //検索条件切替後に結果リストを表示する
                    SearchData(searchType);

                    editCode.Focus();

                    break;

                case SearchItems.Name:
                    editName.Visible = true;
                    editCode.Visible = false;
                    this.labelNameText.Visible = true;

                    editName.Focus();

                    break;
            }
            
            // 該当件数
            int _resultCount = listViewResult.Items.Count;

            // Items.Count cannot be negative, so this always prints the current row count in the
            // same format SearchData uses.
            this.labelDataCount.Text = string.Format("{0:#,0}件", (_resultCount >= 0 ? _resultCount : 0));

        }

        /// <summary>
        /// 該当コードの前データ取得
        /// </summary>
        /// <param name="whereCode"></param>
        /// <returns></returns>
        private string GetFirstCode(string whereCode)
        {
            // Returns the SupplierCode of the first row with code >= whereCode in CodeContext,
            // SupplierCode order; if none exists, it takes TOP 1 with SupplierCode descending and
            // code <= whereCode. Example within one CodeContext with codes 0010, 0020, 0030: 0015
            // gives 0020, and 0040 finds nothing upward, so the second query gives 0030. It
            // returns an empty string when both queries find nothing or an exception occurs.
            string ret = string.Empty;

            SqlSelectCommandBuilder _builder = new SqlSelectCommandBuilder();

            _builder.Select = "SELECT TOP 1 SupplierID, SupplierCode, Abbreviation";
            _builder.From = "FROM tbSupplier";

            _builder.OrderBy = "CodeContext ASC, SupplierCode ASC";

            // Where is assigned rather than added, and the code goes in as the @pCode parameter
            // instead of being written into the SQL text.
            _builder.Where = "SupplierCode >= @pCode";

            if (_PayeeOnly)
            {
                _builder.AddWhereAnd.Equal("PayRole", (int)(Motocho.AppCommon.PayRole.支払先));
            }

            try
            {
                using (SqlConnection _connection = new SqlConnection(AppContainer.CorpConnectionString))
                {
                    // コネクションオープン
                    if (_connection.State != ConnectionState.Open) _connection.Open();

                    using (SqlCommand _command = new SqlCommand(_builder.ToSQL(), _connection))
                    {
                        _command.Parameters.AddWithValue("pCode", whereCode);

                        SqlDataReader _reader = _command.ExecuteReader();

                        while (_reader.Read())
                        {
                            ret = SqlLib.GetSqlDataRederFieldString(_reader["SupplierCode"]);
                        }
                    }

                    // Closing the connection also closes the first reader, which was never
                    // disposed; without this the second ExecuteReader on the same connection would
                    // fail because a reader is still open.
                    if (_connection.State == ConnectionState.Open) _connection.Close();

                    if (ret == string.Empty)
                    {
                        // 一昔前を探す
                        // コネクションオープン
                        if (_connection.State != ConnectionState.Open) _connection.Open();

                        // The descending order plus <= makes TOP 1 the nearest lower code, which
                        // gives the fallback when nothing higher exists.
                        _builder.OrderBy = "CodeContext ASC, SupplierCode DESC";

                        _builder.Where = "SupplierCode <= @pCode";

                        using (SqlCommand _command = new SqlCommand(_builder.ToSQL(), _connection))
                        {
                            _command.Parameters.AddWithValue("pCode", whereCode);

                            SqlDataReader _reader = _command.ExecuteReader();

                            while (_reader.Read())
                            {
                                ret = SqlLib.GetSqlDataRederFieldString(_reader["SupplierCode"]);
                            }

                        }
                    }
                }
            }
            catch
            {
                // 接続エラー
            }

            return ret;
        }

        /// <summary>
        /// Runs for code search after Validating or the search button. With an empty list it
        /// returns focus to the input; with an empty code box it selects the first row. Otherwise
        /// it looks for a row whose code equals the box text exactly. If none does, it formats
        /// GetFirstCode's result and selects the first row whose code starts with it. A matched
        /// row's text is copied back into the code box.
        /// </summary>
        private void CodeValidate()
        {
            if (listViewResult.Items.Count == 0)
            {
                switch ((SearchItems)(comboSearch.SelectedKey))
                {
                    case SearchItems.Code:
                        editCode.Focus();
                        break;

                    case SearchItems.Name:
                        editName.Focus();
                        break;
                }

                return;
            }

            // An empty code box means no position was asked for, so the top row is selected.
            if (editCode.IsNull)
            {
                // フォーカス一番上ね
                listViewResult.Items[0].Selected = true;
                listViewResult.Items[0].Focused = true;
                listViewResult.Select();
                listViewResult.EnsureVisible(0);

                return;
            }

            ListViewItem _lvi = null;

            // 入力されたデータを探す
            string _where = editCode.Text;

            // isPrefixSearch is false, so only an exact match on the first column counts; subitems
            // are not searched.
            _lvi = listViewResult.FindItemWithText(_where, false, 0, false);

            if (_lvi != null)
            {
                // Setting TopItem scrolls the match to the top of the view; EnsureVisible then
                // keeps it on screen.
                listViewResult.TopItem = _lvi;
                listViewResult.Items[_lvi.Index].Selected = true;
                listViewResult.Items[_lvi.Index].Focused = true;
                listViewResult.Select();
                listViewResult.EnsureVisible(_lvi.Index);

                editCode.Text = _lvi.Text;

                return;
            }

            // 次のコードを探す
            _where = NorlanexCodeConvert.Format(GetFirstCode(((object)editCode.AsDBString).ToString()), editCode.CodeLength);

            // This overload does a prefix search on the first column, starting at row 0.
            _lvi = listViewResult.FindItemWithText(_where, false, 0);

            if (_lvi != null)
            {
                listViewResult.TopItem = _lvi;
                listViewResult.Items[_lvi.Index].Selected = true;
                listViewResult.Items[_lvi.Index].Focused = true;
                listViewResult.Select();
                listViewResult.EnsureVisible(_lvi.Index);

                editCode.Text = _lvi.Text;
            }
        }

        /// <summary>
        /// Re-runs SearchData in the current mode; in name mode this applies the abbreviation
        /// filter from the name box. With no rows, focus goes back to the active input. Otherwise
        /// focus moves to the list with the first row selected.
        /// </summary>
        private void NameValidate()
        {
            SearchData((SearchItems)(comboSearch.SelectedKey));

            if (listViewResult.Items.Count == 0)
            {
                switch ((SearchItems)(comboSearch.SelectedKey))
                {
                    case SearchItems.Code:
                        editCode.Focus();
                        break;

                    case SearchItems.Name:
                        editName.Focus();
                        break;
                }

                return;
            }

            if (listViewResult.Enabled)
            {
                listViewResult.Focus();

                // フォーカス一番上ね
                listViewResult.Items[0].Selected = true;
                listViewResult.Items[0].Focused = true;
                listViewResult.Select();
                listViewResult.EnsureVisible(0);
            }
        }

        /// <summary>
        /// リスト選択
        /// </summary>
        private void ResultOK()
        {
            // Values are reset first, so a pick with no row selected, or a failed query, never
            // leaves values from an earlier pick.
            _SelectedID = -1;
            _SelectedCode = string.Empty;
            _SelectedName = string.Empty;

            if (listViewResult.SelectedItems.Count != 0)
            {
                if (listViewResult.SelectedItems[0].Tag != null)
                {
                    // The row is read again by the SupplierID held in Tag, so the returned code is
                    // formatted with Format rather than the DBFormat used in the list. If the ID
                    // matches no row, the values stay at -1 and empty while the dialog still
                    // closes with OK.
                    SqlSelectCommandBuilder _builder = new SqlSelectCommandBuilder();

                    _builder.Select = "SELECT SupplierID, SupplierCode, Abbreviation";
                    _builder.From = "FROM tbSupplier";
                    _builder.OrderBy = "CodeContext ASC, SupplierCode ASC";

                    _builder.AddWhereAnd.Equal("SupplierID", listViewResult.SelectedItems[0].Tag);

                    try
                    {
                        using (SqlConnection _connection = new SqlConnection(AppContainer.CorpConnectionString))
                        {
                            // コネクションオープン
                            if (_connection.State != ConnectionState.Open) _connection.Open();

                            using (SqlCommand _command = new SqlCommand(_builder.ToSQL(), _connection))
                            {
                                SqlDataReader _reader = _command.ExecuteReader();
                                while (_reader.Read())
                                {
                                    string _value = SqlLib.GetSqlDataRederFieldString(_reader[1]);

                                    // An empty code is kept as it is and is not passed to Format.
                                    if (!string.IsNullOrEmpty(_value))
                                    {
                                        _value = NorlanexCodeConvert.Format(_value, editCode.CodeLength);
                                    }

                                    _SelectedCode = _value;
                                    _SelectedID = SqlLib.GetSqlDataRederFieldInt(_reader[0]);
                                    _SelectedName = SqlLib.GetSqlDataRederFieldString(_reader[2]);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The return skips setting DialogResult, so after the message the dialog
                        // stays open for another try.
                        MessageBox.Show(ex.Message);
                        return;
                    }
                }
                // DialogResult is set to OK whenever a row was selected and the re-query did not
                // fail; a failed re-query shows its error and keeps the dialog open.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // With no row selected, a message is shown and DialogResult is not set, so the
                // dialog stays open.
                MessageBox.Show(_OK_RESULT_MES_NON);
            }
        }
        #endregion

        #region 個別イベント

        /// <summary>
        /// 検索条件コンボEnterイベント
        /// </summary>
        private void comboSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the combo moves focus to whichever input the current search mode shows.
            if (e.KeyCode == Keys.Enter)
            {
                switch ((SearchItems)comboSearch.SelectedKey)
                {
                    case SearchItems.Code:
                        editCode.Focus();
                        break;
                    case SearchItems.Name:
                        editName.Focus();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 検索条件コンボボックス選択イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is NorlanexComboBox)
            {
                NorlanexComboBox _cb = (NorlanexComboBox)sender;


                if (!DesignMode)
                {
                    // The cast takes the combo's key as the mode; key 1 and key 2 are the two
                    // items added in InitializeComponent.
                    SearchChange((SearchItems)((NorlanexComboBox)_cb).SelectedKey);
                }
                
            }
        }

        #region [editCode]

        /// <summary>
        /// Enter only turns validation on, so that the following KeyPress handler's Validate call
        /// runs the Validating handler. Right or Down jumps to the search button.
        /// InitializeComponent also uses this method as the KeyDown handler for editName.
        /// </summary>
        private void editCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                editCode.CausesValidation = true;

                return;
            }

            if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Down)
            {
                // 検索処理へ移動
                buttonSearch.Focus();
            }
        }

        /// <summary>
        /// 関連処理担持者コードKeyPressイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Moving focus to the form and then calling Validate raises Validating on the box that
            // lost focus, which runs CodeValidate.
            if (e.KeyChar == '\r')
            {
                this.Focus();
                this.Validate();
            }
        }

        /// <summary>
        /// 関連処理担持者コードEnterイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editCode_Enter(object sender, EventArgs e)
        {
            // Paired with Leave: validation is on only while the box has focus, so leaving it for
            // the list or the buttons does not start a search.
            editCode.CausesValidation = true;
        }

        private void editCode_Leave(object sender, EventArgs e)
        {
            editCode.CausesValidation = false;
        }

        /// <summary>
        /// 関連処理担持者コードValidatingイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editCode_Validating(object sender, CancelEventArgs e)
        {
            // The event is never cancelled, so focus is never held in the box even when no row
            // matches.
            CodeValidate();
        }

        #endregion

        #region [editName]

        /// <summary>
        /// Same pattern as editCode_KeyDown, applied to the name box's validation flag.
        /// </summary>
        private void editName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                editName.CausesValidation = true;

                return;
            }

            if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Down)
            {
                // 検索処理へ移動
                buttonSearch.Focus();
            }
        }

        /// <summary>
        /// 関連処理担持者名KeyPressイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // As with the code box, Enter followed by Validate runs NameValidate through
            // editName_Validating.
            if (e.KeyChar == '\r')
            {
                this.Focus();
                this.Validate();
            }
        }

        /// <summary>
        /// 関連処理担持者名Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editName_Enter(object sender, EventArgs e)
        {
            // Paired with editName_Leave so that only leaving the focused name box, or pressing
            // Enter in it, triggers a name search.
            editName.CausesValidation = true;
        }

        private void editName_Leave(object sender, EventArgs e)
        {
            editName.CausesValidation = false;
        }

        private void editName_Validating(object sender, CancelEventArgs e)
        {
            // Each validation re-queries the database, and the event is never cancelled.
            NameValidate();
        }
        #endregion

        #region [検索結果リスト]

        /// <summary>
        /// 検索結果リスト コラムクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewResult_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Column 0 uses the code sorter and column 1 the name sorter. Each sorter is only
            // given its own column, so the branch that sets SortColumn runs at most on a sorter's
            // first use and every later click flips the order. Example: the first code-column
            // click sorts descending, the next one ascending.
            if (e.Column == 0)
            {
                // 列ヘッダーがクリックされたとき、並び替えに Listviewitemsorter を設定する
                listViewResult.ListViewItemSorter = _lvwColumnCodeSorter;

                // 同じ列がクリックされた場合、上下(0,1) を入れ替える
                if (e.Column == _lvwColumnCodeSorter.SortColumn)
                {
                    if (_lvwColumnCodeSorter.Order == System.Windows.Forms.SortOrder.Ascending)
                    {
                        _lvwColumnCodeSorter.Order = System.Windows.Forms.SortOrder.Descending;
                    }
                    else
                    {
                        _lvwColumnCodeSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                    }
                }
                else
                {
                    // 異なる列がクリックされた場合、降順に設定
                    _lvwColumnCodeSorter.SortColumn = e.Column;
                    _lvwColumnCodeSorter.Order = System.Windows.Forms.SortOrder.Descending;
                }
            }
            else if (e.Column == 1)
            {
                // 列ヘッダーがクリックされたとき、並び替えに Listviewitemsorter を設定する
                listViewResult.ListViewItemSorter = _lvwColumnNameSorter;

                // 同じ列がクリックされた場合、上下(0,1) を入れ替える
                if (e.Column == _lvwColumnNameSorter.SortColumn)
                {
                    if (_lvwColumnNameSorter.Order == System.Windows.Forms.SortOrder.Ascending)
                    {
                        _lvwColumnNameSorter.Order = System.Windows.Forms.SortOrder.Descending;
                    }
                    else
                    {
                        _lvwColumnNameSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                    }
                }
                else
                {
                    // 異なる列がクリックされた場合、降順に設定
                    _lvwColumnNameSorter.SortColumn = e.Column;
                    _lvwColumnNameSorter.Order = System.Windows.Forms.SortOrder.Descending;
                }
            }

            // 列ヘッダーがクリックされたとき、並び替えを実行する
            listViewResult.Sort();
        }

        /// <summary>
        /// Double-click confirms the row under selection through the same path as the OK button.
        /// </summary>
        private void listViewResult_DoubleClick(object sender, EventArgs e)
        {
            ResultOK();
        }

        /// <summary>
        /// Enter in the list confirms the selected row; '\r' is the Enter key's character.
        /// </summary>
        private void listViewResult_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.ResultOK();
            }
        }

        #endregion

        /// <summary>
        /// 検索ボタン（実体）Clickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // Runs the same checks as the Validating handlers for the current mode, without using
            // the CausesValidation flags.
            switch ((SearchItems)(comboSearch.SelectedKey))
            {
                case SearchItems.Code:
                    CodeValidate();
                    break;

                case SearchItems.Name:
                    NameValidate();
                    break;
            }
        }

        /// <summary>
        /// Setting IsInputKey for each arrow treats it as input to the button instead of the form's
        /// default arrow navigation, so these branches decide where focus goes. Left returns to the
        /// active input, Up goes to the combo, Right stays on the button, and Down enters the list
        /// with the first row selected when the list is enabled.
        /// </summary>
        private void buttonSearch_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                switch ((SearchItems)(comboSearch.SelectedKey))
                {
                    case SearchItems.Code:
                        editCode.Focus();
                        break;

                    case SearchItems.Name:
                        editName.Focus();
                        break;
                }

                e.IsInputKey = true;
            }
            else if (e.KeyCode == Keys.Right)
            {
                e.IsInputKey = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                comboSearch.Focus();
                e.IsInputKey = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (listViewResult.Enabled)
                {
                    listViewResult.Focus();

                    if (listViewResult.Items.Count > 0)
                    {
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
        /// 選択ボタンClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The OK button and the list's double-click and Enter all end in ResultOK.
            ResultOK();
        }
        #endregion



    }
}
