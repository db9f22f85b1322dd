/*
 * Shows a search dialog that lists rows of tbChargePerson and lets the user search by code, name
 * or kana, using a combo whose keys 1, 2 and 3 carry those three labels. Load and each combo
 * change fill the list through SearchData. SearchChange shows the code box or the name box for the
 * chosen mode. Pressing Enter in a box runs form validation. The Validating handlers then call
 * CodeValidate, which jumps to the matching or nearest code already in the list and asks
 * GetFirstCode when there is no exact match, or NameValidate, which queries again and selects the
 * first row. ResultOK reads the chosen row again by the ID kept in its Tag, fills SelectedID,
 * SelectedCode and SelectedName, and sets DialogResult to OK.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Norlanex.Data;

namespace PelreLio.Motocho.Win.App.SearchDialog
{
    /// <summary>
    /// 名称検索ダインログ
    /// </summary>
    public class ChargePersonSearchDialog : BaseSearchDialog, SearchDialogInterface 
    {
        #region プロパティ

        /// <summary>
        /// Each list column has its own sorter. The ascending or descending state of one column is
        /// therefore kept when the user sorts by another column and later comes back.
        /// </summary>
        private ListViewColumnSorter _lvwColumnCodeSorter;
        private ListViewColumnSorter _lvwColumnNameSorter;
        private ListViewColumnSorter _lvwColumnKanaSorter;
        /// <summary>
        /// Released in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shows the "を含む" suffix next to the name box. SearchChange shows it only in name or kana
        /// mode.
        /// </summary>
        private Label labelNameText;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;

        /// <summary>選択されたID</summary>
        public int SelectedID
        { get { return _SelectedID; } }

        /// <summary>選択されたコード</summary>
        public string SelectedCode
        { get { return _SelectedCode; } }

        /// <summary>選択された担当者名</summary>
        public string SelectedName
        { get { return _SelectedName; } }

        /// <summary>
        /// -1 means nothing has been chosen. ResultOK resets all three fields before every attempt,
        /// so a failed or empty lookup leaves -1 and empty strings.
        /// </summary>
        private int _SelectedID = -1;
        private string _SelectedCode = string.Empty;
        private string _SelectedName = string.Empty;

        #endregion
        #region コンストラクタ

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
        public ChargePersonSearchDialog(MotochoAppContainer appContainer)
            : base(appContainer)
        {
            // Must run first, because the lines below use editCode, and this call sets its
            // CodeLength to 10 and wires its events.
            this.InitializeComponent();

            this._lvwColumnCodeSorter = new ListViewColumnSorter();
            this._lvwColumnNameSorter = new ListViewColumnSorter();
            this._lvwColumnKanaSorter = new ListViewColumnSorter();

			// コード入力コンポーネントをセットアップする。
            MotochoWinApp.BugyoControlUtility.SetChargePersonCodeTextBoxProperty(this.editCode);
            // This text goes to the status strip, which the designer sets as the box's
            // FocusMessage target, whenever the code box gets focus.
            this.editCode.FocusMessage.InputMessage = "担当者コードを入力して下さい。";
        }

        #endregion
        #region 画面イベント

        /// <summary>
        /// 画面を初期化する。
        /// </summary>
        private void ChargePersonSearchDialog_Load(object sender, EventArgs e)
        {
            // Skips database access and screen setup while the form is open in the designer.
            if (this.DesignMode)
            {
                return;
            }

            // 画面を初期化する。
            ClearScreen();
            // Validation starts off for both boxes. The Enter handlers turn it on again, so
            // setting up the screen does not start a lookup.
            this.editCode.CausesValidation = false;
            this.editName.CausesValidation = false;

            // コンボボックスの初期値を設定する。
            if (this.comboSearch.SelectedKey == -1)
            {
                // With no selection the combo falls back to key 1, the item labelled for code
                // search.
                this.comboSearch.SelectedKey = 1;
            }
            // Fills the list once at load. In code mode there is no filter, so every row is
            // listed.
            SearchData((SearchItems)this.comboSearch.SelectedKey);
        }

        /// <summary>
        /// 画面が表示される。
        /// </summary>
        private void ChargePersonSearchDialog_Shown(object sender, EventArgs e)
        {
            // Focus is set here and not in Load because a control can take focus only after the
            // form is visible.
            switch ((SearchItems)this.comboSearch.SelectedKey)
            {
                case SearchItems.Code:
                    {
                        this.editCode.Focus();
                        break;
                    }
                case SearchItems.Name:
                case SearchItems.Kana:
                    {
                        this.editName.Focus();
                        break;
                    }
            }
        }

        #endregion
        #region メソッド

        /// <summary>
        /// 画面の表示を初期化する。
        /// </summary>
        public void ClearScreen()
        {
            // Only the input boxes and labels are cleared. The list rows stay until the next
            // SearchData call.
            this.editCode.Clear();
            this.editName.Clear();
            this.statusLabel.Text = string.Empty;
            this.labelDataCount.Text = string.Empty;
        }

        /// <summary>
        /// 一覧にデータを表示する。
        /// </summary>
        public int SearchData(SearchItems searchType)
        {
            // Stays -1 if the query throws, because the exception is swallowed. The count label
            // then shows 0 and the list is disabled.
            int dataCount = -1;

            this.listViewResult.SuspendLayout();
            // The sorter is removed before the list is reloaded, so the rows keep the SQL ORDER BY
            // order and are not sorted again on each Add.
            this.listViewResult.ListViewItemSorter = null;
            this.listViewResult.Items.Clear();

            // 検索WHEREを作成。
            SqlSelectCommandBuilder builder = new SqlSelectCommandBuilder();
            builder.Select = "SELECT ChargePersonID, ChargePersonCode, ChargePersonName, ChargePersonKana";
            builder.From = "FROM tbChargePerson";
            // Rows are ordered first by CodeContext and then by code. CodeValidate and
            // GetFirstCode rely on the same order.
            builder.OrderBy = "CodeContext ASC, ChargePersonCode ASC";

            // Code mode adds no WHERE clause. The whole table is listed, and code matching happens
            // afterwards against the list in CodeValidate.
            switch (searchType)
            {
                case SearchItems.Name:
                    // The name box text filters on the name column. The kana case below uses the
                    // same box but filters on the kana column.
                    builder.AddWhereAnd.Like("ChargePersonName", this.editName.Text);
                    break;
                case SearchItems.Kana:
                    builder.AddWhereAnd.Like("ChargePersonKana", this.editName.Text);
                    break;
            }

            // データを読込。
            try
            {
                // A new connection is made for each call and closed when the using block ends.
                using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(this.AppContainer.CorpConnectionString))
                {
                    if(connection.State != System.Data.ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(builder.ToSQL(), connection))
                    {
                        System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            ListViewItem item = new ListViewItem();
                            // Columns come in SELECT order: 0 is the ID, 1 the code, 2 the name
                            // and 3 the kana.
                            string code = SqlLib.GetSqlDataRederFieldString(reader[1]);

                            // The code is reformatted to editCode's CodeLength, so the list text
                            // has the same form that CodeValidate searches for.
                            code = Norlanex.Utilities.NorlanexCodeConvert.DBFormat(code, this.editCode.CodeLength);

                            item.Text = code;
                            // The Tag holds the row ID. ResultOK uses it to read the row again on
                            // confirm.
                            item.Tag = SqlLib.GetSqlDataRederFieldInt(reader[0]);
                            item.SubItems.Add(SqlLib.GetSqlDataRederFieldString(reader[2]));
                            item.SubItems.Add(SqlLib.GetSqlDataRederFieldString(reader[3]));

                            this.listViewResult.Items.Add(item);
                        }
                    }
                    // Set only after every row has been read. Any exception before this point
                    // leaves the count at -1.
                    dataCount = this.listViewResult.Items.Count;
                }
            }
            catch { }

            // データ件数表示ラベルを更新する。
            this.labelDataCount.Text = string.Format("{0:#,0}件", (dataCount >= 0 ? dataCount : 0));
            // A disabled list marks "no rows". NameValidate and the Down-arrow handler check it
            // before moving focus into the list.
            this.listViewResult.Enabled = (dataCount > 0 ? true : false);
            this.listViewResult.ResumeLayout();

            // Returns -1 on failure, or the number of rows loaded, which can be 0.
            return dataCount;
        }

        /// <summary>
        /// 検索条件の対象変更時の処理。
        /// </summary>
        private void SearchChange(SearchItems searchType)
        {
            //メッセージをクリアする。
            ClearScreen();

            // Only code mode reloads the list at once. Name and kana modes wait for the user to
            // type and validate, so the earlier rows remain meanwhile.
            switch (searchType)
            {
                case SearchItems.Code:
                    {
                        this.editCode.Visible = true;
                        this.editName.Visible = false;
                        this.labelNameText.Visible = false;
                        this.SearchData(searchType);
                        this.editCode.Focus();
                        break;
                    }
                case SearchItems.Name:
                case SearchItems.Kana:
                    {
                        this.editName.Visible = true;
                        this.editCode.Visible = false;
                        this.labelNameText.Visible = true;
                        this.editName.Focus();
                        break;
                    }
            }

            // データ件数表示ラベルを更新する。
            int dataCount = this.listViewResult.Items.Count;
            // ClearScreen blanked the count, so it is rebuilt from the rows still in the list.
            // Items.Count is never negative.
            this.labelDataCount.Text = string.Format("{0:#,0}件", (dataCount >= 0 ? dataCount : 0));
        }

        /// <summary>
        /// 指定したコードに最も近い数の担当者コードを取得する。
        /// </summary>
        /// <param name="whereCode"></param>
        /// <returns></returns>
        private string GetFirstCode(string whereCode)
        {
            // An empty result means no code was found or the query failed.
            string result = string.Empty;

            // 検索WHEREを作成。
            SqlSelectCommandBuilder builder = new SqlSelectCommandBuilder();
            // With TOP 1 and ORDER BY CodeContext, code ascending, the first query returns the
            // first code not below the input. For example, with codes 0000000010 and 0000000020 in
            // one CodeContext, input 0000000015 gives 0000000020.
            builder.Select = "SELECT TOP 1 ChargePersonID, ChargePersonCode, ChargePersonName, ChargePersonKana";
            builder.From = "FROM tbChargePerson";
            builder.OrderBy = "CodeContext ASC, ChargePersonCode ASC";
            builder.Where = "ChargePersonCode >= @pCode";

            try
            {
                using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(this.AppContainer.CorpConnectionString))
                {
                    if (connection.State != System.Data.ConnectionState.Open)
                    {
                        connection.Open();
                    }
                    using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(builder.ToSQL(), connection))
                    {
                        command.Parameters.AddWithValue("pCode", whereCode);
                        System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader();
                        // TOP 1 means this loop reads at most one row.
                        while (reader.Read())
                        {
                            result = SqlLib.GetSqlDataRederFieldString(reader["ChargePersonCode"]);
                        }
                    }

                    // Closing the connection also releases the first reader. The fallback query
                    // can then run on the same connection once it is reopened.
                    if (connection.State == System.Data.ConnectionState.Open)
                    {
                        connection.Close();
                    }
                    // Runs only when no code is at or above the input. For example, input
                    // 0000000099 with the codes above falls through to this branch.
                    if (result == string.Empty)
                    {
                        if (connection.State != System.Data.ConnectionState.Open)
                        {
                            connection.Open();
                        }

                        // The order is reversed and the comparison flipped, so the nearest code
                        // not above the input comes first. In the example that is 0000000020.
                        builder.OrderBy = "CodeContext ASC, ChargePersonCode DESC";
                        builder.Where = "ChargePersonCode <= @pCode";

                        using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(builder.ToSQL(), connection))
                        {
                            command.Parameters.AddWithValue("pCode", whereCode);
                            System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader();
                            while (reader.Read())
                            {
                                result = SqlLib.GetSqlDataRederFieldString(reader["ChargePersonCode"]);
                            }
                        }
                    }
                }
            }
            catch { }
            // Returns the raw database value. CodeValidate formats it before searching the list.
            return result;
        }

        /// <summary>
        /// コードのValidate処理。
        /// </summary>
        private void CodeValidate()
        {
            // With an empty list there is nothing to select, so focus goes back to the box for the
            // current mode: key 1 uses the code box, keys 2 and 3 the name box.
            if (this.listViewResult.Items.Count == 0)
            {
                if (this.comboSearch.SelectedKey == 1)
                {
                    this.editCode.Focus();
                }
                else if (this.comboSearch.SelectedKey == 2
                        || this.comboSearch.SelectedKey == 3)
                {
                    this.editName.Focus();
                }
            }
            else
            {
                // An empty code box selects the first row of the list.
                if (this.editCode.IsNull)
                {
                    this.listViewResult.Items[0].Selected = true;
                    this.listViewResult.Items[0].Focused = true;
                    this.listViewResult.Select();
                    this.listViewResult.EnsureVisible(0);
                }
                else
                {
                    ListViewItem item = null;
                    string code = this.editCode.Text;
                    // Searches item text only, not the subitems, from index 0, and with prefix
                    // matching off, so only an exact code matches.
                    item = this.listViewResult.FindItemWithText(code, false, 0, false);
                    if (item != null)
                    {
                        // TopItem scrolls the row to the top of the view. The row is then selected
                        // and focused, and the list takes input focus.
                        this.listViewResult.TopItem = item;
                        this.listViewResult.Items[item.Index].Selected = true;
                        this.listViewResult.Items[item.Index].Focused = true;
                        this.listViewResult.Select();
                        this.listViewResult.EnsureVisible(item.Index);
                        // Puts the list's formatted code back into the box, so what the user typed
                        // is replaced by the stored form.
                        this.editCode.Text = item.Text;
                    }
                    else
                    {
                        // With no exact match, the nearest code is read from the database using
                        // the box's DB-form value and formatted to CodeLength. It is then searched
                        // with the three-argument overload, which matches by prefix. If nothing
                        // matches, the selection is left unchanged.
                        item = this.listViewResult.FindItemWithText(Norlanex.Utilities.NorlanexCodeConvert.Format(this.GetFirstCode((this.editCode.AsDBString).ToString()), this.editCode.CodeLength), false, 0);
                        if (item != null)
                        {
                            this.listViewResult.TopItem = item;
                            this.listViewResult.Items[item.Index].Selected = true;
                            this.listViewResult.Items[item.Index].Focused = true;
                            this.listViewResult.Select();
                            this.listViewResult.EnsureVisible(item.Index);
                            this.editCode.Text = item.Text;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 名称のValidate処理。
        /// </summary>
        private void NameValidate()
        {
            // The list is queried again on every validation, so it always reflects the current
            // name or kana text.
            SearchData((SearchItems)this.comboSearch.SelectedKey);

            if (this.listViewResult.Items.Count == 0)
            {
                if (this.comboSearch.SelectedKey == 1)
                {
                    this.editCode.Focus();
                }
                else if (this.comboSearch.SelectedKey == 2
                        || this.comboSearch.SelectedKey == 3)
                {
                    this.editName.Focus();
                }
            }
            else
            {
                // Enabled holds only when SearchData loaded rows, so row 0 exists here.
                if (this.listViewResult.Enabled)
                {
                    this.listViewResult.Focus();
                    this.listViewResult.Items[0].Selected = true;
                    this.listViewResult.Items[0].Focused = true;
                    this.listViewResult.Select();
                    this.listViewResult.EnsureVisible(0);
                }
            }
        }

        /// <summary>
        /// 一覧のOK処理。
        /// </summary>
        private void ResultOK()
        {
            // The values are reset first, so an error or a missing row cannot leave a previous
            // selection in the public properties.
            _SelectedID = -1;
            _SelectedCode = string.Empty;
            _SelectedName = string.Empty;

            // With no row selected, a message is shown and DialogResult is not set, so the dialog
            // stays open.
            if (this.listViewResult.SelectedItems.Count != 0)
            {
                // A row without a Tag skips the database read, but the dialog still ends with OK
                // and the reset values.
                if (this.listViewResult.SelectedItems[0].Tag != null)
                {
                    // 検索WHEREを作成。
                    SqlSelectCommandBuilder builder = new SqlSelectCommandBuilder();
                    builder.Select = "SELECT ChargePersonID, ChargePersonCode, ChargePersonName, ChargePersonKana";
                    builder.From = "FROM tbChargePerson";
                    builder.OrderBy = "CodeContext ASC, ChargePersonCode ASC";
                    // Reads the row again by the ID stored in the Tag when SearchData ran, rather
                    // than using the list text.
                    builder.AddWhereAnd.Equal("ChargePersonID", this.listViewResult.SelectedItems[0].Tag);

                    try
                    {
                        using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(this.AppContainer.CorpConnectionString))
                        {
                            if (connection.State != System.Data.ConnectionState.Open)
                            {
                                connection.Open();
                            }
                            using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(builder.ToSQL(), connection))
                            {
                                System.Data.SqlClient.SqlDataReader reader = command.ExecuteReader();
                                while (reader.Read())
                                {
                                    ListViewItem item = new ListViewItem();
                                    string code = SqlLib.GetSqlDataRederFieldString(reader[1]);
                                    // Only non-empty codes are formatted. An empty code stays
                                    // empty in SelectedCode.
                                    if (!string.IsNullOrEmpty(code))
                                    {
                                        code = Norlanex.Utilities.NorlanexCodeConvert.Format(code, this.editCode.CodeLength);
                                    }
                                    _SelectedCode = code;
                                    _SelectedID = SqlLib.GetSqlDataRederFieldInt(reader[0]);
                                    _SelectedName = SqlLib.GetSqlDataRederFieldString(reader[2]);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // On a database error the message is shown and the method returns before
                        // DialogResult is set, so the user can try again.
                        MessageBox.Show(ex.Message);
                        return;
                    }
                }
                // OK is set even when no row matched the ID. In that case the properties keep -1
                // and empty strings.
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this._OK_RESULT_MES_NON);
            }
        }

        #endregion
        #region コンボボックスイベント

        /// <summary>
        /// 検索条件対象で[Enter]を検知したらカーソルを移動する。
        /// </summary>
        private void comboSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the combo moves the cursor to the input box that the current mode shows.
            if (e.KeyCode == Keys.Enter)
            {
                switch ((SearchItems)this.comboSearch.SelectedKey)
                {
                    case SearchItems.Code:
                        {
                            this.editCode.Focus();
                            break;
                        }
                    case SearchItems.Name:
                    case SearchItems.Kana:
                        {
                            this.editName.Focus();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// コードと担当者名のどちらで検索するか切り替える。
        /// </summary>
        private void comboSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores calls whose sender is not the custom combo, since the code below reads the
            // mode from it.
            if (sender is Norlanex.Win.Controls.NorlanexComboBox)
            {
                switch ((SearchItems)this.comboSearch.SelectedKey)
                {
                    case SearchItems.Name:
                        // Only the name box prompt changes with the mode. The code box prompt is
                        // set once in the constructor.
                        this.editName.FocusMessage.InputMessage = "担当者名を入力して下さい。";
                        break;
                    case SearchItems.Kana:
                        this.editName.FocusMessage.InputMessage = "担当者名カナを入力して下さい。";
                        break;
                }

                Norlanex.Win.Controls.NorlanexComboBox combo = (Norlanex.Win.Controls.NorlanexComboBox)sender;
                // SearchChange queries the database in code mode, so this is skipped in the
                // designer.
                if (!this.DesignMode)
                {
                    SearchChange((SearchItems)combo.SelectedKey);
                }
            }
        }

        #endregion
        #region 担当者コードテキストボックスイベント

        /// <summary>
        /// コードの[Enter]を支給したらValidate処理を行う。
        /// </summary>
        private void editCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter turns validation back on for the box. The KeyPress handler that follows
                // then runs the validation.
                this.editCode.CausesValidation = true;

            }
            else
            {
                switch(e.KeyCode)
                {
                    case Keys.Right:
                    case Keys.Down:
                        {
                            // Right and Down leave the box for the search button instead of moving
                            // the caret.
                            this.buttonSearch.Focus();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// コードの[Enter]を検知したらValidateさせる。
        /// </summary>
        private void editCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == '\r')
            {
                this.Focus();
                // A carriage return runs form validation, which leads to the code lookup in
                // editCode_Validating.
                this.Validate();
            }
        }

        /// <summary>
        /// CausesValidationをTrueにする。
        /// </summary>
        private void editCode_Enter(object sender, EventArgs e)
        {
            // Validation is on while the code box is active. editCode_Leave turns it off again.
            this.editCode.CausesValidation = true;
        }

        /// <summary>
        /// CausesValidationをFalseにする。
        /// </summary>
        private void editCode_Leave(object sender, EventArgs e)
        {
            this.editCode.CausesValidation = false;
        }

        /// <summary>
        /// コードのvalidation処理。
        /// </summary>
        private void editCode_Validating(object sender, CancelEventArgs e)
        {
            // A CodeValidate failure never sets e.Cancel, so focus is never kept in the box by
            // this handler.
            this.CodeValidate();
        }
        #endregion
        #region 担当者名テキストボックスイベント

        /// <summary>
        /// 担当者名の[Enter]を支給したらValidate処理を行う。
        /// </summary>
        private void editName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Works in the same way as the code box Enter key handling.
                this.editName.CausesValidation = true;

            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.Right:
                    case Keys.Down:
                        {
                            this.buttonSearch.Focus();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// 担当者名の[Enter]を検知したらValidateさせる。
        /// </summary>
        private void editName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.Focus();
                // Runs form validation, which leads to the name query in editName_Validating.
                this.Validate();
            }
        }

        /// <summary>
        /// CausesValidationをTrueにする。
        /// </summary>
        private void editName_Enter(object sender, EventArgs e)
        {
            this.editName.CausesValidation = true;

            // The IME switches to hiragana for name search and to half-width katakana for kana
            // search, matching the text kept in each column.
            switch ((SearchItems)this.comboSearch.SelectedKey)
            {
                case SearchItems.Name:
                    this.editName.ImeMode = ImeMode.Hiragana;
                    break;
                case SearchItems.Kana:
                    this.editName.ImeMode = ImeMode.KatakanaHalf;
                    break;
            }
        }

        /// <summary>
        /// CausesValidationをFalseにする。
        /// </summary>
        private void editName_Leave(object sender, EventArgs e)
        {
            this.editName.CausesValidation = false;
        }

        /// <summary>
        /// 担当者名のvalidation処理。
        /// </summary>
        private void editName_Validating(object sender, CancelEventArgs e)
        {
            // Focus moves to the list or back to the box inside NameValidate. e.Cancel is never
            // set.
            this.NameValidate();
        }

      #endregion
        #region リストイベント

        /// <summary>
        /// 対象のカラムでソートをかける。
        /// </summary>
        private void listViewResult_ColumnClick(object sender, ColumnClickEventArgs e)
        {

            // Clicking the same column again flips its order. If the sorter's SortColumn differs
            // from the clicked column, it is set to that column and the order starts at
            // Descending. For example, clicking the name column gives descending, and clicking it
            // again gives ascending.
            if (e.Column == 0)
            {// コードソート
                this.listViewResult.ListViewItemSorter = this._lvwColumnCodeSorter;

                if (e.Column == this._lvwColumnCodeSorter.SortColumn)
                {
                    if (this._lvwColumnCodeSorter.Order == SortOrder.Ascending)
                    {
                        this._lvwColumnCodeSorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        this._lvwColumnCodeSorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    this._lvwColumnCodeSorter.SortColumn = e.Column;
                    this._lvwColumnCodeSorter.Order = SortOrder.Descending;
                }
            }
            else if (e.Column == 1)
            {// 名称ソート
                this.listViewResult.ListViewItemSorter = this._lvwColumnNameSorter;

                if (e.Column == this._lvwColumnNameSorter.SortColumn)
                {
                    if (this._lvwColumnNameSorter.Order == SortOrder.Ascending)
                    {
                        this._lvwColumnNameSorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        this._lvwColumnNameSorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    this._lvwColumnNameSorter.SortColumn = e.Column;
                    this._lvwColumnNameSorter.Order = SortOrder.Descending;
                }
            }
            else if (e.Column == 2)
            {// カナソート
                this.listViewResult.ListViewItemSorter = this._lvwColumnKanaSorter;

                if (e.Column == this._lvwColumnKanaSorter.SortColumn)
                {
                    if (this._lvwColumnKanaSorter.Order == SortOrder.Ascending)
                    {
                        this._lvwColumnKanaSorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        this._lvwColumnKanaSorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    this._lvwColumnKanaSorter.SortColumn = e.Column;
                    this._lvwColumnKanaSorter.Order = SortOrder.Descending;
                }
            }
            // Applies whichever sorter was just attached. SearchData detaches it, so a reload
            // shows SQL order again while each sorter keeps its last direction.
            this.listViewResult.Sort();
        }

        /// <summary>
        /// [OK]ボタンイベントを呼出し、ダブルクリックを検知したら選択した値をセットする。
        /// </summary>
        private void listViewResult_DoubleClick(object sender, EventArgs e)
        {
            // Double-click and Enter in the list both confirm through ResultOK.
            this.ResultOK();
        }

        /// <summary>
        /// [OK]ボタンイベントを呼出し、エンターを検知したら選択した値をセットする。
        /// </summary>
        private void listViewResult_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.ResultOK();
            }
        }

        #endregion
        #region 検索ボタンイベント

        /// <summary>
        /// [検索]ボタンを押した。
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // The search button runs the same routine as pressing Enter in the box for the current
            // mode.
            switch ((SearchItems)this.comboSearch.SelectedKey)
            {
                case SearchItems.Code:
                    this.CodeValidate();
                    break;
                case SearchItems.Name:
                case SearchItems.Kana:
                    this.NameValidate();
                    break;
            }
        }

        /// <summary>
        /// [方向]キーに対応したカーソルの移動。
        /// </summary>
        private void buttonSearch_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Each arrow key marks itself as an input key. This stops the default focus navigation
            // from overriding the moves done here.
            if (e.KeyCode == Keys.Left)
            {
                // 入力対象
                switch ((SearchItems)this.comboSearch.SelectedKey)
                {
                    case SearchItems.Code:
                        this.editCode.Focus();
                        break;
                    case SearchItems.Name:
                    case SearchItems.Kana:
                        this.editName.Focus();
                        break;
                }
                e.IsInputKey = true;
            }
            else if (e.KeyCode == Keys.Right)
            {
                // Right does nothing but is still used up, so focus stays on the button.
                e.IsInputKey = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.comboSearch.Focus();
                e.IsInputKey = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                // Down enters the list only when it holds rows, and then selects the first row.
                if (this.listViewResult.Enabled)
                {
                    this.listViewResult.Focus();
                    if (this.listViewResult.Items.Count > 0)
                    {
                        this.listViewResult.Items[0].Selected = true;
                        this.listViewResult.Items[0].Focused = true;
                        this.listViewResult.Select();
                        this.listViewResult.EnsureVisible(0);
                    }
                }
                e.IsInputKey = true;
            }
        }

        #endregion
        #region OKボタンイベント

        /// <summary>
        /// OK処理。
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The OK button uses the same confirm path as the list's double-click and Enter.
            ResultOK();
        }

        #endregion
 
        #region Dispose
        /// <summary>
        /// Disposes the designer container when it is present, then lets the base dialog release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Norlanex.Win.Controls.Bases.NorlanexComboValue norlanex = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
            Norlanex.Win.Controls.Bases.NorlanexComboValue norlanex2 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
            Norlanex.Win.Controls.Bases.NorlanexComboValue norlanex3 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
            this.labelNameText = new System.Windows.Forms.Label();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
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
            // editCode
            // 
            this.editCode.CodeLength = 10;
            this.editCode.DBLength = 10;
            this.editCode.FocusMessage.MessageTargetControl = this.statusStrip;
            this.editCode.MaxLength = 10;
            this.editCode.Range.Max = 10;
            this.editCode.Size = new System.Drawing.Size(80, 20);
            this.editCode.Text = "1234567890";
            this.editCode.Enter += new System.EventHandler(this.editCode_Enter);
            this.editCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editCode_KeyDown);
            this.editCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editCode_KeyPress);
            this.editCode.Leave += new System.EventHandler(this.editCode_Leave);
            this.editCode.Validating += new System.ComponentModel.CancelEventHandler(this.editCode_Validating);
            // 
            // editName
            // 
            this.editName.FocusMessage.MessageTargetControl = this.statusStrip;
            this.editName.Enter += new System.EventHandler(this.editName_Enter);
            this.editName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editCode_KeyDown);
            this.editName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editName.Leave += new System.EventHandler(this.editName_Leave);
            this.editName.Validating += new System.ComponentModel.CancelEventHandler(this.editName_Validating);
            // 
            // comboSearch
            // 
            this.comboSearch.FocusMessage.MessageTargetControl = this.statusStrip;
            norlanex.Key = 1;
            norlanex.Tag = null;
            norlanex.Value = "コード検索";
            norlanex2.Key = 2;
            norlanex2.Tag = null;
            norlanex2.Value = "名称検索";
            norlanex3.Key = 3;
            norlanex3.Tag = null;
            norlanex3.Value = "カナ検索";
            this.comboSearch.Items.Add(norlanex);
            this.comboSearch.Items.Add(norlanex2);
            this.comboSearch.Items.Add(norlanex3);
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
            this.labelDataEmptyMessage.Location = new System.Drawing.Point(23, 172);
            this.labelDataEmptyMessage.Size = new System.Drawing.Size(538, 33);
            // 
            // listViewResult
            // 
            this.listViewResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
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
            this.columnHeader1.Width = 87;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "名称";
            this.columnHeader2.Width = 232;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "カナ";
            this.columnHeader3.Width = 222;
            // 
            // ChargePersonSearchDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 520);
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.Name = "ChargePersonSearchDialog";
            this.Text = "担当者検索";
            this.Load += new System.EventHandler(this.ChargePersonSearchDialog_Load);
            this.Shown += new System.EventHandler(this.ChargePersonSearchDialog_Shown);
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

    }
}
