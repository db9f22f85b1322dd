/*
 * A modal pick list that loads ID, code and name rows from one SQL Server table; a subclass sets
 * the table, column names and code lengths before the form loads. The combo box picks code search
 * (index 0) or name search (index 1). SearchAction calls SearchData to fill the list from
 * MakeSQL's query, then selects the exact code match, the first item sorting after the typed code,
 * or the first row. OkAction copies the chosen row into the SelectedData properties and closes the
 * form with OK. _lastSearcheExecuteType records the last query's search type so repeated code
 * searches reuse the loaded full list.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;

using Norlanex.Win.Controls;
using Norlanex.Utilities;
using Norlanex.Types;
using Norlanex.Win.Forms;


namespace Norlanex.Bugyo.Win.Forms.SearchDialogs.Bases
{
    public partial class SearchDialogSimple : Form
    {
        #region プロパティ

        #region SQL関連プロパティ

        /// <summary>
        /// 接続文字列を取得、設定
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// ID列の列名を取得、設定
        /// </summary>
        public string Column_ID { get; set; }

        /// <summary>
        /// コード列の列名を取得、設定
        /// </summary>
        public string Column_Code { get; set; }

        /// <summary>
        /// 名称列の列名を取得、設定
        /// </summary>
        public string Column_Name { get; set; }

        /// <summary>
        /// 検索対象のテーブル名を取得、設定
        /// </summary>
        public string Table { get; set; }

        #endregion

        #region DB／コード桁数関連プロパティ

        /// <summary>
        /// コードテキストボックスのDB桁数を取得、設定
        /// </summary>
        public int CodeInternalLength
        {
            // Stored on the code text box, so it can only be set after InitializeComponent, which
            // both constructors call first.
            get { return this.codeTextBox.DBLength; }
            set { this.codeTextBox.DBLength = value; }
        }

        /// <summary>
        /// コードテキストボックスのコード桁数を取得、設定
        /// </summary>
        public int CodeExternalLength
        {
            // This length also sets the width used to format codes in the list, the code matched
            // in SearchAction, and the length at which typing in the code box searches by itself.
            get { return this.codeTextBox.CodeLength; }
            set { this.codeTextBox.CodeLength = value; }

        }

        #endregion

        #region OKクリック時の選択データ関連プロパティ

        /// <summary>
        /// 選択されたIDを取得する
        /// </summary>
        public int SelectedData_ID { get { return _selectedData_ID; } }

        /// <summary>
        /// 選択されたコードを取得する
        /// </summary>
        public string SelectedData_Code { get { return _selectedData_Code; } }

        /// <summary>
        /// 選択された名称を取得する
        /// </summary>
        public string SelectedData_Name { get { return _selectedData_Name; } }

        #endregion

        #endregion

        #region メンバ変数

        /// <summary>
        /// 最後に検索を実行した時の検索方法
        /// </summary>
        private int _lastSearcheExecuteType = -1;

        /// <summary>
        /// 選択されたID
        /// </summary>
        private int _selectedData_ID = -1;

        /// <summary>
        /// 選択されたコード
        /// </summary>
        private string _selectedData_Code = string.Empty;

        /// <summary>
        /// 選択された名称
        /// </summary>
        private string _selectedData_Name = string.Empty;

        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SearchDialogSimple()
        {
            // ConnectionString stays null here and should be set before the form is shown, because
            // Shown already triggers the first query.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="connectionString">接続文字列</param>
        public SearchDialogSimple( string connectionString )
        {
            InitializeComponent();
            this.ConnectionString = connectionString;
        }

        #endregion


        #region フォームコントロールイベント

        /// <summary>
        /// フォームロード時のイベントです。
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント データを格納している EventArgs</param>
        private void SearchDialogSimple_Load( object sender, EventArgs e )
        {
            // デザイン時は実行しない
            if ( this.DesignMode ) { return; }

            // Each load starts with empty inputs, an empty list and the selection reset to ID -1
            // with empty code and name; a caller reads these if the user cancels.
            this.ClearScreen();

            // Both panels share one position and searchType_SelectedIndexChanged shows only one at
            // a time, so the name panel's designer location is overridden here.
            this.nameSearchPanel.Location = this.codeSearchPanel.Location;
        }

        /// <summary>
        /// フォームが初めて表示された時に発生するイベントです。
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント データを格納している EventArgs</param>
        private void SearchDialogSimple_Shown( object sender, EventArgs e )
        {
            // デザイン時は実行しない
            if ( this.DesignMode ) { return; }

            // On first show nothing is selected, so setting index 0 raises SelectedIndexChanged,
            // which runs the first query because no search has run yet (-1).
            if ( this.searchType.SelectedIndex == -1 )
            {
                this.searchType.SelectedIndex = 0;
            }

            // Focus goes to the input of the active search type so the user can type at once.
            if ( this.searchType.SelectedIndex == 0 )
            {
                this.codeTextBox.Focus();
            }
            else if ( this.searchType.SelectedIndex == 1 )
            {
                this.nameTextBox.Focus();
            }

        }

        #endregion


        #region 検索関連コントロールのイベント

        /// <summary>
        /// 検索方法が選択された時に発生
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント データを格納している EventArgs</param>
        private void searchType_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Switching type shows only its panel, clears the other text box and drops the list
            // selection; dropping a selection also empties the code box and label through
            // searchListView_SelectedIndexChanged.
            if ( ( ( ComboBox )sender ).SelectedIndex == 0 )
            {
                this.codeSearchPanel.Visible = true;
                this.nameSearchPanel.Visible = false;
                this.nameTextBox.Clear();
                this.searchListView.SelectedItems.Clear();
            }
            else if ( ( ( ComboBox )sender ).SelectedIndex == 1 )
            {
                this.codeSearchPanel.Visible = false;
                this.nameSearchPanel.Visible = true;
                this.codeTextBox.Clear();
                this.searchListView.SelectedItems.Clear();
            }

            // The query reruns unless the last one was a code search. Example: after the initial
            // code load, switching to name search keeps the full list without a query. Switching
            // back from a name search queries again and restores every row.
            if ( _lastSearcheExecuteType != 0 )
            {
                this.SearchData();
            }
        }

        /// <summary>
        /// リスト内のアイテムが選択された時に発生
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント データを格納している EventArgs</param>
        private void searchListView_SelectedIndexChanged( object sender, EventArgs e )
        {
            // A selected row puts its displayed code into the code box and its name into the
            // label; no selection empties both.
            if ( ( ( ListView )sender ).SelectedItems.Count > 0 )
            {
                this.codeTextBox.AsDBString = ( ( ListView )sender ).SelectedItems[0].SubItems[0].Text;
                this.selectedInfoLabel.Text = ( ( ListView )sender ).SelectedItems[0].SubItems[1].Text;
            }
            else
            {
                this.codeTextBox.Clear();
                this.selectedInfoLabel.Text = string.Empty;
            }

        }

        #endregion


        #region ボタンコントロールのイベント

        /// <summary>
        /// 検索ボタンが押下された時に発生
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント データを格納している EventArgs</param>
        private void searchButton_Click( object sender, EventArgs e )
        {
            SearchAction();
        }

        /// <summary>
        /// OKボタンが押下された時に発生
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント データを格納している EventArgs</param>
        private void okButton_Click( object sender, EventArgs e )
        {
            OkAction();
        }

        #endregion


        #region テキストボックスのイベント

        /// <summary>
        /// コードテキストボックスでキーが押下された時に発生
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント データを格納している EventArgs</param>
        private void keywordTextBox_KeyPress( object sender, KeyPressEventArgs e )
        {
            // Key code 13 is Enter. Any other key also searches when the box already holds
            // CodeExternalLength characters, for example two in the closing-date dialog.
            if ( ( int )e.KeyChar == 13 )   // Enterキー押下時
            {
                SearchAction();
            }
            else if ( this.codeTextBox.Text.Length == this.CodeExternalLength )   // コードの桁数が上限に達した場合
            {
                SearchAction();
            }
        }

        /// <summary>
        /// 名称テキストボックスでキーが押下された時に発生
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント データを格納している EventArgs</param>
        private void nameTextBox_KeyPress( object sender, KeyPressEventArgs e )
        {
            // The name box searches only on Enter.
            if ( ( int )e.KeyChar == 13 )   // Enterキー押下時
            {
                SearchAction();
            }
        }

        #endregion


        #region リストビューのイベント

        /// <summary>
        /// 検索結果リストでキーが押下された時に発生
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント データを格納している EventArgs</param>
        private void searchListView_KeyPress( object sender, KeyPressEventArgs e )
        {
            // Enter here, double-click and the OK button all confirm through OkAction.
            if ( ( int )e.KeyChar == 13 )   // Enterキー押下時
            {
                this.OkAction();
            }
        }

        /// <summary>
        /// ダブルクリックされた時に発生します。
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント データを格納している System.EventArgs</param>
        private void searchListView_DoubleClick( object sender, EventArgs e )
        {
            this.OkAction();
        }

        #endregion

        
        #region メソッド

        /// <summary>
        /// 共通で使用するスクリーンの消去
        /// </summary>
        private void ClearScreen()
        {
            this.codeTextBox.Clear();
            this.nameTextBox.Clear();
            this.selectedInfoLabel.Text = string.Empty;
            this.searchListView.Items.Clear();
            // -1 and empty strings mark that nothing has been confirmed yet.
            _selectedData_ID = -1;
            _selectedData_Code = string.Empty;
            _selectedData_Name = string.Empty;
        }

        /// <summary>
        /// 選択された検索方法によりSELECT文を作成する
        /// </summary>
        /// <returns>SQL</returns>
        private string MakeSQL()
        {
            // Name search is used only with index 1 and a name that is not blank after trimming
            // trailing spaces. Otherwise, for code search or a blank name, every row is selected;
            // both queries sort by code.
            string sql = string.Empty;

            if ( this.searchType.SelectedIndex == 1 &&  // 検索区分が名称
                 this.nameTextBox.Text.TrimEnd() != string.Empty )
            {
                // 名称検索時
                sql = @"
					SELECT {0} as id
						  ,{1} as code
						  ,{2} as name
					  FROM {3}
					 WHERE {4} LIKE '%' + @name + '%'
					 ORDER BY code
				";
                // The placeholders take the configured table and column names, and {4} is the name
                // column again; the typed name itself arrives as the @name parameter.
                sql = string.Format(
                         sql
                        ,this.Column_ID
                        ,this.Column_Code
                        ,this.Column_Name
                        ,this.Table
                        ,this.Column_Name
                     );
            }
            else
            {
                // コード検索時
                sql = @"
					SELECT {0} as id
						  ,{1} as code
						  ,{2} as name
					  FROM {3}
					 ORDER BY code
				";
                // With no WHERE clause, code search always loads every row, and SearchAction finds
                // the typed code in the list.
                sql = string.Format(
                         sql
                        , this.Column_ID
                        , this.Column_Code
                        , this.Column_Name
                        , this.Table
                     );

            }
            return sql;
        }

        /// <summary>
        /// 指定の接続文字列を用いて検索を行う
        /// </summary>
        /// <returns>True：Selectの結果が0件以上である場合、
        ///          False：Selectの結果が0件である場合</returns>
        private bool SearchData()
        {
            bool flg = false;

            // This is recorded before the query runs, so a failed query still counts as the last
            // search type.
            this._lastSearcheExecuteType = this.searchType.SelectedIndex;

            SqlCommand sqlCm = new SqlCommand();
            sqlCm.Connection = new SqlConnection( this.ConnectionString );
            sqlCm.CommandText = this.MakeSQL();
            // @name is added for both queries; only the name query refers to it.
            sqlCm.Parameters.AddWithValue( "@name", this.nameTextBox.Text.TrimEnd() );
            SqlDataReader dr = null;

            try
            {
                this.searchListView.BeginUpdate();

                // The list is cleared before the connection opens, so a failed query leaves it
                // empty.
                this.searchListView.Items.Clear();

                sqlCm.Connection.Open();
                dr = sqlCm.ExecuteReader();

                // The return value is true only when at least one row came back; an exception is
                // shown to the user and returns false.
                if ( dr.HasRows )
                {
                    while ( dr.Read() )
                    {
                        // The item text is the code formatted to CodeExternalLength. The id column
                        // must come back as an int for the cast on the next line.
                        ListViewItem item = new ListViewItem( NorlanexCodeConvert.Format( dr[1].ToString(), this.CodeExternalLength ) );
                        // Tag holds the raw code rather than the formatted display text, e.g. ID 5
                        // and code "1" give "5\t1"; OkAction splits it back apart.
                        item.Tag = ( ( int )dr[0] ).ToString() + "\t" + dr[1].ToString();
                        // Sub-item 1 holds the name that the selection handler and OkAction read.
                        item.SubItems.Add( dr[2].ToString() );
                        this.searchListView.Items.Add( item );
                    }
                    flg = true;
                }
                else
                {
                    flg = false;
                }
            }
            catch ( Exception ex )
            {
                // flg stays false, so after this error message SearchAction also shows its no-data
                // message.
                MessageDialog.Error( ex.Message );
            }
            finally
            {
                // EndUpdate pairs with BeginUpdate whether or not the query succeeded.
                this.searchListView.EndUpdate();

                if ( dr != null )
                {
                    dr.Close();
                    dr.Dispose();
                }

                // The connection is closed and the command disposed on both success and failure.
                sqlCm.Connection.Close();
                sqlCm.Dispose();
            }

            return flg;
        }

        /// <summary>
        /// 検索処理を実行する
        /// </summary>
        private void SearchAction()
        {
            // This starts true so that, when the query is skipped, the rows already loaded are
            // searched.
            bool execFlg = true;

            // The database is queried unless the last query was a code search and code search is
            // still chosen; repeated code entries reuse the full list loaded earlier.
            if ( _lastSearcheExecuteType != 0 ||
                 this.searchType.SelectedIndex == 1 )
            {
                execFlg = this.SearchData();
            }

            if ( execFlg )   // 検索結果が0件ではない
            {
                if ( this.searchListView.Items.Count > 0 )
                {
                    // With a typed code, the code is formatted to CodeExternalLength with
                    // CodePaddingType.Zero, then matched exactly against item text only, starting
                    // at item 0.
                    if ( this.searchType.SelectedIndex == 0 &&  // コード検索時
                            this.codeTextBox.Text.Length != 0 )
                    {
                        // コードが完全一致のデータから検索
                        ListViewItem item = this.searchListView.FindItemWithText(
                                                  NorlanexCodeConvert.Format( this.codeTextBox.Text, this.CodeExternalLength, CodePaddingType.Zero ),
                                                  false, 0, false
                                            );
                        // Selecting, focusing and scrolling the match to the top, then activating
                        // the list, lets Enter confirm it at once.
                        if ( item != null )   // 見つかった
                        {
                            item.Selected = true;
                            item.Focused = true;
                            this.searchListView.TopItem = item;
                            this.searchListView.Select();
                        }
                        else
                        { // 見つからなかった

                            // 検索文字と最も近い文字を探す
                            int ret;
                            // Otherwise the first item that sorts after the typed code under
                            // culture-sensitive string.Compare is taken. Because rows come ordered
                            // by code, listed codes 01, 05, 09 and typed 03 give 05. A code past
                            // the last row leaves item null and selects nothing.
                            foreach ( ListViewItem tmpItem in this.searchListView.Items )
                            {
                                ret = string.Compare(
                                            NorlanexCodeConvert.Format( this.codeTextBox.Text, this.CodeExternalLength, CodePaddingType.Zero ),
                                            tmpItem.Text
                                      );

                                if ( ret < 0 )  // 検索文字 と 検索文字と最も近い文字 の順番が 「検索文字→検索文字に最も近い文字」 の中で検索文字が先頭の場合
                                {
                                    item = tmpItem;
                                    break;
                                }
                            }

                            if ( item != null )
                            {
                                item.Selected = true;
                                item.Focused = true;
                                this.searchListView.TopItem = item;
                                this.searchListView.Select();
                            }

                        }
                    }
                    else
                    {
                        // 全て検索時
                        this.searchListView.Items[0].Selected = true;
                        // For name search or an empty code box, the first row is selected and
                        // focused; TopItem is left as it is.
                        this.searchListView.Items[0].Focused = true;
                        this.searchListView.Select();
                    }
                }
            }
            else    // 検索結果が0件
            {
                // This is reached on zero rows and also after a query error.
                MessageDialog.Information( "対象となるデータが有りません。" );

                // フォーカス移動
                if ( this.searchType.SelectedIndex == 0 )
                {
                    this.codeTextBox.Focus();
                }
                else if ( this.searchType.SelectedIndex == 1 )
                {
                    this.nameTextBox.Focus();
                }
            }

        }

        /// <summary>
        /// 選択されたデータを確定する
        /// </summary>
        private void OkAction()
        {
            // With no row selected, only a message is shown; the dialog stays open and the stored
            // selection is unchanged.
            if ( this.searchListView.SelectedItems.Count > 0 )
            {
                // For a Tag of "5\t1" this gives ID 5 and code "1"; int.Parse expects the ID that
                // SearchData wrote.
                string[] supplierArr = ( ( string )this.searchListView.SelectedItems[0].Tag ).Split( '\t' );

                _selectedData_ID = int.Parse( supplierArr[0] );
                _selectedData_Code = supplierArr[1];
                _selectedData_Name = this.searchListView.SelectedItems[0].SubItems[1].Text;

                // Setting DialogResult on a form shown with ShowDialog closes it, and ShowDialog
                // returns OK.
                this.DialogResult = DialogResult.OK;

            }
            else
            {
                MessageDialog.Information( "データが選択されていません。" );
            }
        }

        #endregion

    }
}
