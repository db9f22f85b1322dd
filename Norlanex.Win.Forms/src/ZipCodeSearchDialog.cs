/*
 * A modal lookup that fills a list from the Posts table, either by postal-code prefix or by a
 * substring of the prefecture, city and town names, and returns the chosen row through ResultCode
 * and ResultAdd. Pressing Enter in the zip box, or tabbing onto editWork, gives focus to that
 * zero-size box, whose Enter handler runs Search, which in turn calls SetListData. Every query
 * goes through SetListData, which rebuilds listData. The handlers that react to the selection copy
 * the first or selected row back into the input boxes. _searchType decides which input is active
 * and which query runs. The window position and the prefecture checkbox are loaded from an XML
 * file on Load and saved back on FormClosed.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using Norlanex.Utilities;
using Norlanex.Win.Controls;

namespace Norlanex.Win.Forms
{
    /// <summary>
    /// 郵便番号検索のフォーム
    /// </summary>
    public partial class ZipCodeSearchDialog : Form
    {
        /// <summary>
        /// 郵便番号検索のモード
        /// </summary>
        private enum ZipCodeSearchMode
        {
            /// <summary>郵便番号正規</summary>
            CodeNomal,
            /// <summary>郵便番号次へ</summary>
            CodeNext,
            /// <summary>郵便番号前へ</summary>
            CodePrev,
            /// <summary>住所コード</summary>
            Address
        }

        /// <summary>
        /// フォームの状態
        /// </summary>
        public class FormProperty
        {
            /// <summary>
            /// Restored as the dialog's Location in LoadFormProperty and saved from it in
            /// SaveFormProperty.
            /// </summary>
            public Point Location { get; set; }
            /// <summary>
            /// Mirrors checkPrefectures.Checked, which decides whether the prefecture name is
            /// prepended to each address in the list.
            /// </summary>
            public bool Prefectures { get; set; }
        }

        /// <summary>検索種類(true:郵便番号検索モード false:住所検索モード)</summary>
        private bool _searchType = true;

        /// <summary>入力郵便番号</summary>
        private string _inputCode = string.Empty;
        /// <summary>選択した郵便番号</summary>
        private string _resultCode = string.Empty;
        /// <summary>選択した住所</summary>
        private string _resultAdd = string.Empty;

        /// <summary>接続文字列</summary>
        private string _connStr = string.Empty;
        /// <summary>フォーム設定保存ファイル名</summary>
        private string _fileName = string.Empty;
        /// <summary>フォーム設定保存フォルダ名</summary>
        private readonly string _saveFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Norlanex\Common";

        /// <summary>
        /// 入力郵便番号
        /// </summary>
        public string InputCode
        {
            get
            {
                // Read in the Load handler, so a caller must set this before showing the dialog
                // for an initial search to run.
                return _inputCode;
            }
            set
            {
                _inputCode = value;
            }
        }

        /// <summary>
        /// 選択した郵便番号
        /// </summary>
        public string ResultCode
        {
            get { return _resultCode; }
        }

        /// <summary>
        /// 選択した住所
        /// </summary>
        public string ResultAdd
        {
            get { return _resultAdd; }
        }

        /// <summary>
        /// 検索種類
        /// </summary>
        private bool SearchType
        {
            get
            {
                // true selects zip-code mode and false selects address mode; Search, the checkbox
                // handler and the arrow-key handler all branch on it.
                return _searchType;
            }
            set
            {
                // Assigning goes through ChangeSearchType, so even setting the current value again
                // clears the screen and moves focus.
                ChangeSearchType(value);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connStr">接続文字列</param>
        public ZipCodeSearchDialog(string connStr)
        {
            InitializeComponent();

            // Kept so that every SetListData call can open its own short-lived SqlConnection with
            // it.
            _connStr = connStr;
        }

        /// <summary>
        /// フォーム初期表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZipCodeSearchDialog_Load(object sender, EventArgs e)
        {
            // Must be set before LoadFormProperty. Because it comes from the form's Name, the
            // settings file is ZipCodeSearchDialog.xml under _saveFolder.
            _fileName = Name + ".xml";
            // Removes the sample row that InitializeComponent placed in listData.
            ClearScreen();

            // This is the default when no saved settings exist. The list is empty at this point,
            // so the CheckedChanged handler returns at once and runs no query.
            checkPrefectures.Checked = true;

            SearchType = true;

            // フォーム設定の読み込み
            LoadFormProperty();

            // editWork only serves as a focus target that starts a search. Giving it the form's
            // colour and a size of zero keeps it invisible while it still sits in the tab order
            // right after editAddress.
            editWork.FocusedBackColor = this.BackColor;
            editWork.Cursor = Cursors.Arrow;
            editWork.Width = 0;
            editWork.Height = 0;
            editWork.Clear();

            if (!string.IsNullOrEmpty(_inputCode))
            {
                // A preset code shorter than three characters is refused without querying. For
                // example, "12" only shows the no-data message, while "123" runs LIKE '123%'.
                if (_inputCode.Length < 3)
                {
                    MessageDialog.Information("該当データがありません。");
                    return;
                }

                // Any result, including a database error, that leaves the list without rows shows
                // the same no-data message.
                if (!SetListData(InputCode, ZipCodeSearchMode.CodeNomal))
                {
                    MessageDialog.Information("該当データがありません。");
                    return;
                }

                // Selecting the first row and copying it into both boxes lets OK accept the best
                // match straight away.
                listData.Items[0].Selected = true;
                listData.Items[0].Focused = true;
                listData.Focus();
                listData.EnsureVisible(0);

                editZipCode.Text = listData.SelectedItems[0].Text.Trim();
                editAddress.Text = listData.SelectedItems[0].SubItems[1].Text.Trim();
            }
        }

        /// <summary>
        /// フォーム終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZipCodeSearchDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // フォーム設定の保存
            SaveFormProperty();
        }

        #region privete method.

        /// <summary>
        /// 画面のクリア
        /// </summary>
        private void ClearScreen()
        {
            editZipCode.Clear();
            editAddress.Clear();
            listData.Items.Clear();
        }

        /// <summary>
        /// 検索種別を切り替える
        /// </summary>
        /// <param name="type">検索種別(true:郵便番号検索モード false:住所検索モード)</param>
        private void ChangeSearchType(bool type)
        {
            // The field is stored before any controls change, so code that reads SearchType during
            // focus changes already sees the new mode.
            _searchType = type;

            // Only one input box is enabled at a time. The Next and Prev buttons exist only for
            // code mode, because they step through codes.
            if (type)
            {
                editZipCode.Enabled = true;
                editAddress.Enabled = false;
                buttonNext.Visible = true;
                buttonPrev.Visible = true;
                editZipCode.Focus();
                buttonSwitch.Text = "市町村名検索(&C)";
            }
            else
            {
                editZipCode.Enabled = false;
                editAddress.Enabled = true;
                buttonNext.Visible = false;
                buttonPrev.Visible = false;
                editAddress.Focus();
                buttonSwitch.Text = "郵便番号検索(&Y)";
            }

            // Clearing here drops any results from the other mode, so OK cannot return a row found
            // under the previous search type.
            ClearScreen();
        }

        /// <summary>
        /// リストボックスをデータで更新します
        /// </summary>
        /// <param name="serachStr">検索文字列</param> 
        /// <param name="mode">検索モード</param>  
        /// <returns>検索結果(true:正常 false:エラー )</returns>
        private bool SetListData(string serachStr, ZipCodeSearchMode mode)
        {
            bool ret = false;

            // Hyphens are stripped so that the input matches the concatenated PostCode1 +
            // PostCode2. For example, "100-0001" becomes "1000001".
            serachStr = serachStr.Trim().Replace("-", string.Empty);

            string sql = string.Empty;

            switch (mode)
            {
                case ZipCodeSearchMode.CodeNomal:
                    // Prefix match on the joined code, so a partial code such as "100" lists every
                    // code that starts with it, in code order.
                    sql = @"
						SELECT * 
						  FROM Posts
						 WHERE ((PostCode1 + PostCode2) LIKE @search + '%')
						ORDER BY PostCode1, PostCode2";
                    break;
                case ZipCodeSearchMode.CodeNext:
                    // This is a string comparison on the joined code. TOP 1 in ascending order
                    // gives the single code that comes right after the search value.
                    sql = @"
						SELECT TOP 1 *
						  FROM Posts
						 WHERE ((PostCode1 + PostCode2) > @search)
						ORDER BY PostCode1, PostCode2 ASC";
                    break;
                case ZipCodeSearchMode.CodePrev:
                    // This mirrors CodeNext: sorting descending and taking TOP 1 gives the code
                    // that comes right before the search value.
                    sql = @"
						SELECT TOP 1 *
						  FROM Posts
						 WHERE ((PostCode1 + PostCode2) < @search)
						ORDER BY PostCode1 DESC, PostCode2 DESC";
                    break;
                case ZipCodeSearchMode.Address:
                    // The term may match anywhere in the joined prefecture, city and town text, so
                    // a city name alone is enough.
                    sql = @"
						SELECT * 
						  FROM Posts
						 WHERE ((PrefecturesName + CityName + TownName) LIKE '%' + @search + '%')	
						ORDER BY PostCode1, PostCode2";
                    break;
                default:
                    break;
            }

            try
            {
                using (SqlConnection conn = new SqlConnection(_connStr))
                {
                    // A new connection is always closed here, so this check always opens it.
                    if (conn.State != ConnectionState.Open)
                    {
                        conn.Open();
                    }

                    using (SqlCommand comm = new SqlCommand(sql, conn))
                    {
                        // The term is passed as a parameter, and the LIKE wildcards are added in
                        // SQL, so input characters are never spliced into the statement text.
                        comm.Parameters.AddWithValue("@search", serachStr);

                        SqlDataReader reader = comm.ExecuteReader();

                        // The list is cleared only after the query has executed. If an exception
                        // is thrown earlier, the old rows stay in place, and the callers then
                        // clear the list themselves.
                        listData.Items.Clear();
                        while (reader.Read())
                        {
                            ListViewItem item = new ListViewItem();
                            // TrimEnd(null) removes trailing white space from each column. The row
                            // key becomes "PostCode1-PostCode2", and OK returns this hyphenated
                            // form.
                            item.Text = reader["PostCode1"].ToString().TrimEnd(null) + "-" + reader["PostCode2"].ToString().TrimEnd(null);

                            // The checkbox is read on each row, so changing it means running the
                            // query again; checkPrefectures_CheckedChanged does this.
                            if (checkPrefectures.Checked)
                            {
                                item.SubItems.Add(reader["PrefecturesName"].ToString().TrimEnd(null) + reader["CityName"].ToString().TrimEnd(null) + reader["TownName"].ToString().TrimEnd(null));
                            }
                            else
                            {
                                item.SubItems.Add(reader["CityName"].ToString().TrimEnd(null) + reader["TownName"].ToString().TrimEnd(null));
                            }

                            listData.Items.Add(item);
                            // The result is true only when at least one row was read, so an empty
                            // result and a failure look the same to callers.
                            ret = true;
                        }
                    }
                }
            }
            catch
            {
                // Any exception, such as a connection failure, a bad SQL text or a missing column,
                // is reported as no rows, and the user sees the no-data message.
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 検索処理を行います
        /// </summary>
        /// <param name="mode">検索モード</param>
        private void Search(ZipCodeSearchMode mode)
        {
            string searchStr = string.Empty;
            string message = string.Empty;
            bool isNotData = false;

            if (SearchType)
            {
                searchStr = editZipCode.Text.Trim().Replace("-", string.Empty);

                int wk = 0;
                // A numeric code is rejected only when it parses to zero. For example, "0000000"
                // gives 0, and the no-data message appears without a query. Non-numeric text such
                // as "12a" skips this check and goes on to the query.
                if (int.TryParse(searchStr, out wk))
                {
                    isNotData = (wk == 0);
                    message = "該当データがありません。";
                }
                else
                {
                    // When TryParse fails on an empty string, the error is a missing code rather
                    // than a miss in the data.
                    isNotData = string.IsNullOrEmpty(searchStr);
                    message = "郵便番号が入力されていません。";
                }
            }
            else
            {
                // In address mode nothing except an empty term is checked before the query runs.
                searchStr = editAddress.Text.Trim();
                if (string.IsNullOrEmpty(searchStr))
                {
                    isNotData = true;
                    message = "都道府県名または市町村名が入力されていません。";
                }
            }

            if (isNotData)
            {
                // 該当データがありません
                MessageDialog.Information(message);

                // リストをクリア
                listData.Items.Clear();

                // On a rejected input, the box that is not in use is cleared and focus goes back
                // to the active box so the user can type again.
                if (SearchType)
                {
                    editAddress.Clear();
                    editZipCode.Focus();
                }
                else
                {
                    editZipCode.Clear();
                    editAddress.Focus();
                }

                return;
            }

            // For Next and Prev, searchStr is the code of the selected row that was copied into
            // editZipCode earlier. Each click therefore moves one code along, for example from
            // 1000001 to the next code found.
            if (!SetListData(searchStr, mode))
            {
                // 該当データがありません
                MessageDialog.Information("該当データがありません。");

                // リストをクリア
                listData.Items.Clear();

                if (SearchType)
                {
                    editAddress.Clear();
                    editZipCode.Focus();
                }
                else
                {
                    editZipCode.Clear();
                    editAddress.Focus();
                }

                return;
            }

            // 先頭行を選択
            listData.Items[0].Selected = true;
            // Focus moves into the list so that Enter, double-click and the arrow keys act on the
            // selected row.
            listData.Items[0].Focused = true;
            listData.Focus();
            listData.EnsureVisible(0);

            // This is written in both modes, but the address box is overwritten only in code mode,
            // which keeps the typed address term in place for another search.
            editZipCode.Text = listData.SelectedItems[0].Text.Trim();

            if (SearchType)
            {
                editAddress.Text = listData.SelectedItems[0].SubItems[1].Text.Trim();
            }
        }

        /// <summary>
        /// フォーム設定を読み込みます
        /// </summary>
        private void LoadFormProperty()
        {
            // A missing or unreadable settings file is expected to give null, which leaves the
            // defaults that were set before this call.
            FormProperty formProperty = new FormProperty();

            formProperty = (FormProperty)ObjectSerializer.XmlLoadData(_saveFolder, _fileName, typeof(FormProperty));
            if (formProperty != null)
            {
                // The saved position is applied as is. StartPosition is CenterParent, so this
                // assignment runs during Load to put the dialog back where it was.
                Location = formProperty.Location;

                checkPrefectures.Checked = formProperty.Prefectures;
            }
        }

        /// <summary>
        /// フォーム設定を保存します
        /// </summary>
        private void SaveFormProperty()
        {
            FormProperty formProperty = new FormProperty();
            formProperty.Location = Location;
            // The checkbox state is saved so that the next dialog opens with the same address
            // format.
            formProperty.Prefectures = checkPrefectures.Checked;

            // The folder comes from LocalApplicationData, so settings are kept per user.
            ObjectSerializer.XmlSaveData(_saveFolder, _fileName, formProperty);
        }

        #endregion privete method.

        #region event method.

        /// <summary>
        /// 作業用テキストボックスのフォーカス取得時に検索を行います
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editWork_Enter(object sender, EventArgs e)
        {
            // This runs each time the hidden box gains focus, which happens on Enter in the zip
            // box or when tabbing out of the address box. The query matches the current mode.
            if (SearchType)
            {
                Search(ZipCodeSearchMode.CodeNomal);
            }
            else
            {
                Search(ZipCodeSearchMode.Address);
            }
        }

        /// <summary>
        /// OKボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // With no selection, OK still closes the dialog, and ResultCode and ResultAdd keep
            // whatever values they held before.
            if (listData.SelectedItems.Count > 0)
            {
                _resultCode = listData.SelectedItems[0].Text.Trim();
                // SubItems[1] holds the address as it was listed, so whether the prefecture is
                // included depends on the checkbox when the query ran.
                _resultAdd = listData.SelectedItems[0].SubItems[1].Text.Trim();
            }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 次のデータ押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            // This steps one postal code forward from the one shown in editZipCode.
            Search(ZipCodeSearchMode.CodeNext);
        }

        /// <summary>
        /// 前のデータ押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPrev_Click(object sender, EventArgs e)
        {
            // This steps one postal code back from the one shown in editZipCode.
            Search(ZipCodeSearchMode.CodePrev);
        }

        /// <summary>
        /// 検索種類の切り替えイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSwitch_Click(object sender, EventArgs e)
        {
            // Goes through the property setter so that ChangeSearchType updates the controls and
            // clears the screen.
            SearchType = !SearchType;
        }

        /// <summary>
        /// 都道府県名の表示ON/OFF切り替え時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkPrefectures_CheckedChanged(object sender, EventArgs e)
        {
            // With no results on screen there is nothing to reformat, which also keeps the default
            // set in Load from running a query.
            if (listData.Items.Count == 0)
            {
                return;
            }

            if (SearchType)
            {
                // This reruns a prefix search on the current code. After Next or Prev, that prefix
                // is the full selected code, so the list shows only that code's rows again.
                SetListData(editZipCode.Text.Trim(), ZipCodeSearchMode.CodeNomal);
            }
            else
            {
                SetListData(editAddress.Text.Trim(), ZipCodeSearchMode.Address);
            }

            // The query may now return nothing or fail, so the first row is selected again only
            // when rows exist.
            if (listData.Items.Count > 0)
            {
                listData.Items[0].Selected = true;
                listData.Items[0].Focused = true;
                listData.Focus();
                listData.EnsureVisible(0);

                editZipCode.Text = listData.SelectedItems[0].Text.Trim();

                if (SearchType)
                {
                    editAddress.Text = listData.SelectedItems[0].SubItems[1].Text.Trim();
                }
            }
        }

        /// <summary>
        /// 選択されたアイテムが変更されたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the selection changes, an event can fire with nothing selected; it is skipped
            // so that the boxes keep their text.
            if (listData.SelectedItems.Count == 0)
            {
                return;
            }

            editZipCode.Text = listData.SelectedItems[0].Text.Trim();

            if (SearchType)
            {
                editAddress.Text = listData.SelectedItems[0].SubItems[1].Text.Trim();
            }
        }

        /// <summary>
        /// リストビューダブルクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listData_DoubleClick(object sender, EventArgs e)
        {
            // A double-click that leaves nothing selected is ignored and the dialog stays open.
            if (listData.SelectedItems.Count > 0)
            {
                _resultCode = listData.SelectedItems[0].Text.Trim();
                _resultAdd = listData.SelectedItems[0].SubItems[1].Text.Trim();

                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// リストビューキー押下イベント【enter】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listData_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This does the same as OK, but only when a row is selected, so Enter on an empty list
            // does nothing.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (listData.SelectedItems.Count > 0)
                {
                    _resultCode = listData.SelectedItems[0].Text.Trim();
                    _resultAdd = listData.SelectedItems[0].SubItems[1].Text.Trim();

                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// リストビューキー押下イベント【→】【←】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listData_KeyDown(object sender, KeyEventArgs e)
        {
            // In code mode the arrow keys act like the Next and Prev buttons. In address mode they
            // do nothing here, since those buttons are hidden.
            if (e.KeyCode == Keys.Right)
            {
                if (listData.SelectedItems.Count > 0 && SearchType)
                {
                    buttonNext.PerformClick();
                }
            }
            else if (e.KeyCode == Keys.Left)
            {
                if (listData.SelectedItems.Count > 0 && SearchType)
                {
                    buttonPrev.PerformClick();
                }
            }
        }

        /// <summary>
        /// 郵便番号入力時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editZipCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter does not search directly; it moves focus to editWork, whose Enter handler
            // performs the search.
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Only the zip code box starts a search this way. Another NorlanexZipCodeTextBox wired
                // to this handler is ignored.
                if (sender is NorlanexZipCodeTextBox && (sender as Control).Name == editZipCode.Name)
                {
                    // Enterダブルタップ回避
                    e.Handled = true;

                    // CanFocus is checked first so that a hidden or disabled editWork is never
                    // given focus and no search is started.
                    if (editWork.CanFocus)
                    {
                        editWork.Focus();
                    }
                }
            }
        }

        #endregion
    }
}
