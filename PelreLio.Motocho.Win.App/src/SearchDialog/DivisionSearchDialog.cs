/*
 * Shows a modal picker over one division's category rows in tbSA_DivisionCategory. The
 * DivisionCodeKind passed to the constructor sets the title and code width, and its int value
 * becomes the DivisionID filter of every query. Load fills the list with all categories of that
 * division; in code mode a typed code only moves the selection to the exact or nearest code, while
 * name mode re-queries with a name filter. Return in an edit box leads through the Validating
 * handlers to CodeValidate or NameValidate, and the search button calls them directly.
 * Double-click, Return in the list or the OK button run ResultOK, which reads the chosen row back
 * from the database into SelectedID, SelectedCode and SelectedName before closing with OK.
 */
using System.Windows.Forms;
using Norlanex.Data;
using Norlanex.Utilities;
using Norlanex.Win.Controls;
using Norlanex.Bugyo.Sales.Data;

namespace PelreLio.Motocho.Win.App.SearchDialog
{
    /// <summary>
    /// editCode, editName, comboSearch, listViewResult, the count labels and the buttons used here
    /// are not declared in this class, so they come from BaseSearchDialog along with AppContainer
    /// and the no-selection message.
    /// </summary>
    public class DivisionSearchDialog : BaseSearchDialog
    {
        /// <summary>
        /// フィールド
        /// </summary>
        private CorpOperationConfig_SA _operationConfig;
        private Norlanex.Bugyo.Win.Forms.BugyoControlUtility _controlUtility;
        /// <summary>
        /// The default is replaced in the constructor. Its int value is sent as DivisionID by
        /// SearchData, GetFirstCode and ResultOK, so enum values and the DivisionID column must
        /// agree.
        /// </summary>
        private Common.DivisionCodeKind _DivisionCodeKind = Common.DivisionCodeKind.GoodsDivisionCode1;
        /// <summary>
        /// Each list column has its own sorter, so code and name keep separate sort directions. A
        /// direction survives list reloads because SearchData only clears the ListViewItemSorter
        /// reference, not the sorter objects.
        /// </summary>
        private ListViewColumnSorter _lvwColumnCodeSorter;
        private ListViewColumnSorter _lvwColumnNameSorter;
        /// <summary>
        /// These hold the results of ResultOK. They are reset to -1 and empty at the start of every
        /// ResultOK call and stay that way when the chosen row has no Tag or is no longer in the
        /// table.
        /// </summary>
        private int _SelectedID = -1;
        private string _SelectedCode = string.Empty;
        private string _SelectedName = string.Empty;

        /// <summary>
        /// プロパティ
        /// </summary>
        public int SelectedID { get { return _SelectedID; } }
        /// <summary>
        /// Meaningful only after the dialog returns DialogResult.OK. The code is formatted to
        /// editCode.CodeLength by NorlanexCodeConvert.Format.
        /// </summary>
        public string SelectedCode { get { return _SelectedCode; } }
        public string SelectedName { get { return _SelectedName; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DivisionSearchDialog(MotochoAppContainer appContainer, CorpOperationConfig_SA operationConfig, Common.DivisionCodeKind divisionCodeKind) : base(appContainer)
        {
            // Must run before the switch below, which overwrites the designer's placeholder title
            // and the edit box's length and input message.
            InitializeComponent();

            // The configuration supplies the per-kind item names and digit counts used in the
            // switch.
            _operationConfig = operationConfig;
            _controlUtility = new Norlanex.Bugyo.Win.Forms.BugyoControlUtility(_operationConfig);
            _lvwColumnCodeSorter = new ListViewColumnSorter();
            _lvwColumnNameSorter = new ListViewColumnSorter();

            // 区分情報
            _DivisionCodeKind = divisionCodeKind;

            // Each numbered kind reads slot n-1 of the configured arrays. For example,
            // CustomerDivisionCode3 uses CustomerDivisionItemName[2] for the title "<name>検索" and
            // TheNoOfCustomerDivisionCodeFigure[2] as editCode.CodeLength. A kind not listed keeps
            // the designer title and the default length.
            switch (_DivisionCodeKind)
            {
                /*----------------*/
                /* 得意先区分編集 */
                /*----------------*/
                case Common.DivisionCodeKind.CustomerDivisionCode1:
                    this.Text = _operationConfig.CustomerDivisionItemName[0] + "検索";
                    // CodeLength also drives code formatting in SearchData, CodeValidate and
                    // ResultOK, so the list, the edit box and the returned code all share this
                    // width.
                    editCode.CodeLength = _operationConfig.TheNoOfCustomerDivisionCodeFigure[0];
                    editCode.FocusMessage.InputMessage = _operationConfig.CustomerDivisionItemName[0] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.CustomerDivisionCode2:
                    this.Text = _operationConfig.CustomerDivisionItemName[1] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfCustomerDivisionCodeFigure[1];
                    editCode.FocusMessage.InputMessage = _operationConfig.CustomerDivisionItemName[1] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.CustomerDivisionCode3:
                    this.Text = _operationConfig.CustomerDivisionItemName[2] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfCustomerDivisionCodeFigure[2];
                    editCode.FocusMessage.InputMessage = _operationConfig.CustomerDivisionItemName[2] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.CustomerDivisionCode4:
                    this.Text = _operationConfig.CustomerDivisionItemName[3] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfCustomerDivisionCodeFigure[3];
                    editCode.FocusMessage.InputMessage = _operationConfig.CustomerDivisionItemName[3] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.CustomerDivisionCode5:
                    this.Text = _operationConfig.CustomerDivisionItemName[4] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfCustomerDivisionCodeFigure[4];
                    editCode.FocusMessage.InputMessage = _operationConfig.CustomerDivisionItemName[4] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.CustomerDivisionCode6:
                    this.Text = _operationConfig.CustomerDivisionItemName[5] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfCustomerDivisionCodeFigure[5];
                    editCode.FocusMessage.InputMessage = _operationConfig.CustomerDivisionItemName[5] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.CustomerDivisionCode7:
                    this.Text = _operationConfig.CustomerDivisionItemName[6] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfCustomerDivisionCodeFigure[6];
                    editCode.FocusMessage.InputMessage = _operationConfig.CustomerDivisionItemName[6] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.CustomerDivisionCode8:
                    this.Text = _operationConfig.CustomerDivisionItemName[7] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfCustomerDivisionCodeFigure[7];
                    editCode.FocusMessage.InputMessage = _operationConfig.CustomerDivisionItemName[7] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.CustomerDivisionCode9:
                    this.Text = _operationConfig.CustomerDivisionItemName[8] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfCustomerDivisionCodeFigure[8];
                    editCode.FocusMessage.InputMessage = _operationConfig.CustomerDivisionItemName[8] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.CustomerDivisionCode10:
                    this.Text = _operationConfig.CustomerDivisionItemName[9] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfCustomerDivisionCodeFigure[9];
                    editCode.FocusMessage.InputMessage = _operationConfig.CustomerDivisionItemName[9] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;

                /*-------------------*/
                /* 仕入先区分コード編集 */
                /*-------------------*/
                case Common.DivisionCodeKind.SupplierDivisionCode1:
                    this.Text = _operationConfig.SupplierDivisionItemName[0] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfSupplierDivisionCodeFigure[0];
                    editCode.FocusMessage.InputMessage = _operationConfig.SupplierDivisionItemName[0] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.SupplierDivisionCode2:
                    this.Text = _operationConfig.SupplierDivisionItemName[1] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfSupplierDivisionCodeFigure[1];
                    editCode.FocusMessage.InputMessage = _operationConfig.SupplierDivisionItemName[1] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.SupplierDivisionCode3:
                    this.Text = _operationConfig.SupplierDivisionItemName[2] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfSupplierDivisionCodeFigure[2];
                    editCode.FocusMessage.InputMessage = _operationConfig.SupplierDivisionItemName[2] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.SupplierDivisionCode4:
                    this.Text = _operationConfig.SupplierDivisionItemName[3] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfSupplierDivisionCodeFigure[4 - 1];
                    editCode.FocusMessage.InputMessage = _operationConfig.SupplierDivisionItemName[3] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.SupplierDivisionCode5:
                    this.Text = _operationConfig.SupplierDivisionItemName[4] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfSupplierDivisionCodeFigure[5 - 1];
                    editCode.FocusMessage.InputMessage = _operationConfig.SupplierDivisionItemName[4] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.SupplierDivisionCode6:
                    this.Text = _operationConfig.SupplierDivisionItemName[5] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfSupplierDivisionCodeFigure[6 - 1];
                    editCode.FocusMessage.InputMessage = _operationConfig.SupplierDivisionItemName[5] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.SupplierDivisionCode7:
                    this.Text = _operationConfig.SupplierDivisionItemName[6] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfSupplierDivisionCodeFigure[7 - 1];
                    editCode.FocusMessage.InputMessage = _operationConfig.SupplierDivisionItemName[6] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.SupplierDivisionCode8:
                    this.Text = _operationConfig.SupplierDivisionItemName[7] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfSupplierDivisionCodeFigure[8 - 1];
                    editCode.FocusMessage.InputMessage = _operationConfig.SupplierDivisionItemName[7] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.SupplierDivisionCode9:
                    this.Text = _operationConfig.SupplierDivisionItemName[8] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfSupplierDivisionCodeFigure[9 - 1];
                    editCode.FocusMessage.InputMessage = _operationConfig.SupplierDivisionItemName[8] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.SupplierDivisionCode10:
                    this.Text = _operationConfig.SupplierDivisionItemName[9] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfSupplierDivisionCodeFigure[10 - 1];
                    editCode.FocusMessage.InputMessage = _operationConfig.SupplierDivisionItemName[9] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;

                /*---------------*/
                /* 品目区分コード編集 */
                /*---------------*/
                case Common.DivisionCodeKind.GoodsDivisionCode1:
                    this.Text = _operationConfig.GoodsDivisionItemName[0] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfGoodsDivisionCodeFigure[0];
                    editCode.FocusMessage.InputMessage = _operationConfig.GoodsDivisionItemName[0] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.GoodsDivisionCode2:
                    this.Text = _operationConfig.GoodsDivisionItemName[1] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfGoodsDivisionCodeFigure[1];
                    editCode.FocusMessage.InputMessage = _operationConfig.GoodsDivisionItemName[1] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.GoodsDivisionCode3:
                    this.Text = _operationConfig.GoodsDivisionItemName[2] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfGoodsDivisionCodeFigure[2];
                    editCode.FocusMessage.InputMessage = _operationConfig.GoodsDivisionItemName[2] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.GoodsDivisionCode4:
                    this.Text = _operationConfig.GoodsDivisionItemName[3] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfGoodsDivisionCodeFigure[4 - 1];
                    editCode.FocusMessage.InputMessage = _operationConfig.GoodsDivisionItemName[3] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.GoodsDivisionCode5:
                    this.Text = _operationConfig.GoodsDivisionItemName[4] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfGoodsDivisionCodeFigure[5 - 1];
                    editCode.FocusMessage.InputMessage = _operationConfig.GoodsDivisionItemName[4] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.GoodsDivisionCode6:
                    this.Text = _operationConfig.GoodsDivisionItemName[5] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfGoodsDivisionCodeFigure[6 - 1];
                    editCode.FocusMessage.InputMessage = _operationConfig.GoodsDivisionItemName[5] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.GoodsDivisionCode7:
                    this.Text = _operationConfig.GoodsDivisionItemName[6] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfGoodsDivisionCodeFigure[7 - 1];
                    editCode.FocusMessage.InputMessage = _operationConfig.GoodsDivisionItemName[6] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.GoodsDivisionCode8:
                    this.Text = _operationConfig.GoodsDivisionItemName[7] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfGoodsDivisionCodeFigure[8 - 1];
                    editCode.FocusMessage.InputMessage = _operationConfig.GoodsDivisionItemName[7] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.GoodsDivisionCode9:
                    this.Text = _operationConfig.GoodsDivisionItemName[8] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfGoodsDivisionCodeFigure[9 - 1];
                    editCode.FocusMessage.InputMessage = _operationConfig.GoodsDivisionItemName[8] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;
                case Common.DivisionCodeKind.GoodsDivisionCode10:
                    this.Text = _operationConfig.GoodsDivisionItemName[9] + "検索";
                    editCode.CodeLength = _operationConfig.TheNoOfGoodsDivisionCodeFigure[10 - 1];
                    editCode.FocusMessage.InputMessage = _operationConfig.GoodsDivisionItemName[9] + "コードを入力して下さい。[検索] => Spaceキー";
                    break;

                /*------------------*/
                /* 倉庫区分コード編集 */
                /*------------------*/
                case Common.DivisionCodeKind.WarehouseDivisionCode:
                    // Warehouse and charge-person kinds have a single configured name and width,
                    // so they read scalar properties instead of arrays.
                    editCode.CodeLength = _operationConfig.TheNoOfWarehouseDivisionCodeFigure;
                    editCode.FocusMessage.InputMessage = _operationConfig.WarehouseDivisionItemName + "コードを入力して下さい。[検索] => Spaceキー";
                    this.Text = _operationConfig.WarehouseDivisionItemName + "検索";
                    break;

                /*------------------*/
                /* 担当者区分コード編集 */
                /*------------------*/
                case Common.DivisionCodeKind.ChargePersonDivisionCode:
                    editCode.CodeLength = _operationConfig.TheNoOfChargePersonDivisionCodeFigure;
                    editCode.FocusMessage.InputMessage = _operationConfig.ChargePersonDivisionItemName + "コードを入力して下さい。[検索] => Spaceキー";
                    this.Text = _operationConfig.ChargePersonDivisionItemName + "検索";
                    break;
            }
        }

        /// <summary>
        /// サブルーチン
        /// </summary>
        private void DivisionSearchDialog_Load(object sender, System.EventArgs e)
        {
            // The DesignMode guard keeps the designer from clearing controls or opening a database
            // connection.
            if (this.DesignMode == false)
            {
                // 初期化
                ClearScreen();

                // Validation starts off. The Enter and Return-key handlers turn it on, so
                // Validating, and the search it triggers, is tied to the user working in a box.
                editCode.CausesValidation = false;
                editName.CausesValidation = false;

                // -1 means nothing is selected in the combo, so code search becomes the default
                // mode.
                if (comboSearch.SelectedKey == -1)
                {
                    comboSearch.SelectedKey = (int)SearchItems.Code;
                }

                // Fills the list before the form appears. In code mode this is every category of
                // the division, which CodeValidate later searches in memory.
                SearchData((SearchItems)comboSearch.SelectedKey);
            }
        }

        private void DivisionSearchDialog_Shown(object sender, System.EventArgs e)
        {
            // Focus is set here rather than in Load because the form is displayed by the time
            // Shown fires.
            switch ((SearchItems)comboSearch.SelectedKey)
            {
                case SearchItems.Code:
                    editCode.Focus();
                    break;

                case SearchItems.Name:
                    editName.Focus();
                    break;
            }
        }

        /// <summary>
        /// Only the inputs, status text and count are cleared; the list is left for the caller to
        /// reload or keep.
        /// </summary>
        public void ClearScreen()
        {
            editCode.Clear();
            editName.Clear();
            statusLabel.Text = string.Empty;

            // 件数
            this.labelDataCount.Text = string.Empty;
        }

        /// <summary>
        /// Rebuilds listViewResult and returns the row count. It returns -1 when opening the
        /// connection or reading fails; the list then stays empty and disabled.
        /// </summary>
        public int SearchData(SearchItems searchItem)
        {
            int stResult = -1;
            SqlSelectCommandBuilder sqlCommand = new SqlSelectCommandBuilder();

            listViewResult.SuspendLayout();
            // Removing the sorter before adding rows keeps the query order (CodeContext, then
            // CategoryCode). Otherwise each added item would be placed by the last clicked
            // column's sorter.
            listViewResult.ListViewItemSorter = null;
            listViewResult.Items.Clear();

            sqlCommand.Select = "SELECT CategoryID, CategoryCode, CategoryName";
            sqlCommand.From = "FROM tbSA_DivisionCategory";
            sqlCommand.OrderBy = "CodeContext ASC, CategoryCode ASC";
            // Code mode adds no code filter. The whole division is loaded, and CodeValidate jumps
            // to a code within it.
            sqlCommand.AddWhereAnd.Equal("DivisionID", (int)_DivisionCodeKind);

            switch (searchItem)
            {
                case SearchItems.Name:
                    // Only name mode narrows the query, matching CategoryName against the name box
                    // text through the builder's Like condition.
                    sqlCommand.AddWhereAnd.Like("CategoryName", editName.Text);
                    break;
            }

            try
            {
                // A connection is created per call from the container's connection string and
                // released by the using block, even when reading throws into the catch below.
                using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(AppContainer.CorpConnectionString))
                {
                    if (cn.State != System.Data.ConnectionState.Open)
                    {
                        cn.Open();
                    }
                    using (System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand(sqlCommand.ToSQL(), cn))
                    {
                        System.Data.SqlClient.SqlDataReader drSearch = cm.ExecuteReader();

                        while (drSearch.Read())
                        {
                            ListViewItem item = new ListViewItem();
                            // Reader columns follow the SELECT: 0 is CategoryID, 1 is
                            // CategoryCode, 2 is CategoryName.
                            string code = Norlanex.Data.SqlLib.GetSqlDataRederFieldString(drSearch[1]);

                            // 区分コードの編集
                            code = NorlanexCodeConvert.DBFormat(code, editCode.CodeLength);
                            // The DBFormat form of the code becomes the item text, so
                            // CodeValidate's text searches compare against this form. The
                            // CategoryID goes into Tag for ResultOK's lookup.
                            item.Text = code;
                            item.Tag = Norlanex.Data.SqlLib.GetSqlDataRederFieldInt(drSearch[0]);

                            item.SubItems.Add(Norlanex.Data.SqlLib.GetSqlDataRederFieldString(drSearch[2]));

                            listViewResult.Items.Add(item);
                        }
                    }
                    // Set only after all rows are read, so an exception leaves stResult at -1.
                    stResult = listViewResult.Items.Count;
                }
            }
            catch
            {
            }

            // 件数
            this.labelDataCount.Text = string.Format("{0:#,0}件", (stResult >= 0 ? stResult : 0));

            // The count label above shows -1 as 0 and groups thousands, so 1234 rows give
            // "1,234件". The list is enabled only when at least one row came back; NameValidate and
            // the Down-key handler check this before moving focus into it.
            listViewResult.Enabled = (stResult > 0);
            listViewResult.ResumeLayout();

            return stResult;
        }

        /// <summary>
        /// Switches the header between code input and name input and resets the boxes, status text
        /// and count.
        /// </summary>
        private void SearchChange(SearchItems searchItem)
        {
            int resultCount;

            ClearScreen();

            switch (searchItem)
            {
                case SearchItems.Code:
                    editCode.Visible = true;
                    editName.Visible = false;
                    labelNameText.Visible = false;
                    // Code mode reloads the full division list at once. Name mode waits for
                    // NameValidate, so until then the list still holds the previous results.
                    SearchData(searchItem);
                    editCode.Focus();
                    break;

                case SearchItems.Name:
                    editName.Visible = true;
                    editCode.Visible = false;
                    labelNameText.Visible = true;
                    // The "を含む" label is shown only beside the name box.
                    editName.Focus();
                    break;
            }

            // Recounts from whatever the list now holds, since ClearScreen emptied the label.
            resultCount = listViewResult.Items.Count;

            // 件数
            labelDataCount.Text = string.Format("{0:#,0}件", (resultCount >= 0 ? resultCount : 0));
        }

        /// <summary>
        /// Finds the code nearest to whereCode. It first takes the first row with CategoryCode
        /// &gt;= whereCode in CodeContext, CategoryCode order, and otherwise the highest
        /// CategoryCode &lt;= whereCode; it returns empty when neither exists or a database error
        /// occurs. With codes 001, 005 and 010 in one CodeContext, "003" gives "005", and "020"
        /// gives "010" from the fallback.
        /// </summary>
        private string GetFirstCode(string whereCode)
        {
            string code = string.Empty;

            SqlSelectCommandBuilder sqlCommand = new SqlSelectCommandBuilder();

            sqlCommand.Select = "SELECT TOP 1 CategoryID, CategoryCode, CategoryName";
            sqlCommand.From = "FROM tbSA_DivisionCategory";
            sqlCommand.OrderBy = "CodeContext ASC, CategoryCode ASC";
            // DivisionID is inlined from the enum's int value, while the user's code is bound
            // through the @pCode parameter.
            sqlCommand.Where = "CategoryCode >= @pCode AND DivisionID = " + (int)_DivisionCodeKind;
            try
            {
                using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(AppContainer.CorpConnectionString))
                {

                    if (cn.State != System.Data.ConnectionState.Open)
                    {
                        cn.Open();
                    }

                    using (System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand(sqlCommand.ToSQL(), cn))
                    {
                        cm.Parameters.AddWithValue("pCode", whereCode);
                        System.Data.SqlClient.SqlDataReader drSearch = cm.ExecuteReader();

                        // TOP 1 means the loop reads at most one row.
                        while (drSearch.Read())
                        {
                            code = Norlanex.Data.SqlLib.GetSqlDataRederFieldString(drSearch["CategoryCode"]);
                        }
                    }

                    // Closing here ends the first query's reader before the fallback command runs
                    // on the same connection object.
                    if (cn.State == System.Data.ConnectionState.Open)
                    {
                        cn.Close();
                    }

                    // 見つからない場合には、入力値以前のコードを探す
                    if (code == string.Empty)
                    {
                        if (cn.State != System.Data.ConnectionState.Open)
                        {
                            cn.Open();
                        }

                        // The fallback orders by CategoryCode DESC only, so TOP 1 picks the
                        // largest code not above the input.
                        sqlCommand.OrderBy = "CategoryCode DESC";
                        sqlCommand.Where = "CategoryCode <= @pCode AND DivisionID = " + (int)_DivisionCodeKind;

                        using (System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand(sqlCommand.ToSQL(), cn))
                        {
                            cm.Parameters.AddWithValue("pCode", whereCode);
                            System.Data.SqlClient.SqlDataReader drSearch = cm.ExecuteReader();

                            while (drSearch.Read())
                            {
                                code = Norlanex.Data.SqlLib.GetSqlDataRederFieldString(drSearch["CategoryCode"]);
                            }
                        }
                    }
                }
            }
            catch 
            {
            }

            return code;
        }

        /// <summary>
        /// Moves the list selection to the code typed into editCode without re-querying. It runs
        /// from editCode's Validating and from the search button in code mode.
        /// </summary>
        private void CodeValidate()
        {
            // 区分コードリストは初期化のみを行うため、入力チェック無しでＯＫ。
            if (listViewResult.Items.Count == 0)
            {
                // With an empty list there is nothing to select, so focus returns to the input box
                // of the current mode.
                if (comboSearch.SelectedKey == (int)SearchItems.Code)
                {
                    editCode.Focus();
                    return;
                }
                else if (comboSearch.SelectedKey == (int)SearchItems.Name)
                {
                    editName.Focus();
                    return;
                }
                return;
            }

            // 入力が無い場合は最初のコードを設定
            if (editCode.IsNull == true)
            {
                // A blank code box selects the first row, which is the lowest code in query order
                // unless a column sort has been applied.
                this.listViewResult.Items[0].Selected = true;
                this.listViewResult.Items[0].Focused = true;
                this.listViewResult.Select();
                this.listViewResult.EnsureVisible(0);

                return;
            }

            ListViewItem item = null;
            string tempCode;

            tempCode = editCode.Text;

            // 入力値を完全一致で探す
            item = this.listViewResult.FindItemWithText(tempCode, false, 0, false);

            // Exact, case-insensitive match on the item text (the isPrefixSearch argument is
            // false), which holds the DBFormat form of the code.
            if (item != null)
            {
                // TopItem scrolls the match to the top of the list. Copying item.Text back puts
                // the listed form of the code into the box.
                this.listViewResult.TopItem = item;

                this.listViewResult.Items[item.Index].Selected = true;
                this.listViewResult.Items[item.Index].Focused = true;
                this.listViewResult.Select();
                this.listViewResult.EnsureVisible(item.Index);

                editCode.Text = item.Text;

                return;
            }

            // 見つからない場合には、入力値以降（無ければ以前）の最も近いコードを探す
            item = this.listViewResult.FindItemWithText(NorlanexCodeConvert.Format(GetFirstCode(editCode.AsDBString.ToString()), editCode.CodeLength), false, 0);

            // The nearest code from GetFirstCode is formatted to CodeLength and searched with the
            // three-argument overload, which does a prefix match. If nothing matches, the
            // selection and the box stay as they were.
            if (item != null)
            {
                this.listViewResult.TopItem = item;

                this.listViewResult.Items[item.Index].Selected = true;
                this.listViewResult.Items[item.Index].Focused = true;
                this.listViewResult.Select();
                this.listViewResult.EnsureVisible(item.Index);

                editCode.Text = item.Text;
            }
        }

        /// <summary>
        /// Re-runs SearchData for the current mode, so in name mode the name filter is applied now.
        /// It then moves focus into the results.
        /// </summary>
        private void NameValidate()
        {
            // 区分コードリストは初期化のみを行うため、入力チェック無しでＯＫ。

            SearchData((SearchItems)comboSearch.SelectedKey);

            if (listViewResult.Items.Count == 0)
            {
                // No rows: focus goes back to the input box so the user can change the search.
                if (comboSearch.SelectedKey == (int)SearchItems.Code)
                {
                    editCode.Focus();
                    return;
                }
                else if (comboSearch.SelectedKey == (int)SearchItems.Name)
                {
                    editName.Focus();
                    return;
                }
            }

            // Enabled is true only when SearchData found rows, so Items[0] exists here. Focus
            // moves to the list with the first row selected, ready for Return or double-click.
            if (listViewResult.Enabled)
            {
                this.listViewResult.Focus();

                this.listViewResult.Items[0].Selected = true;
                this.listViewResult.Items[0].Focused = true;
                this.listViewResult.Select();
                this.listViewResult.EnsureVisible(0);
            }
        }

        /// <summary>
        /// Confirms the selected row by re-reading it by CategoryID and DivisionID, so the returned
        /// code, ID and name come from the table. It then sets DialogResult.OK, which closes the
        /// modal dialog.
        /// </summary>
        private void ResultOK()
        {
            _SelectedID = -1;
            _SelectedCode = string.Empty;
            _SelectedName = string.Empty;

            if (listViewResult.SelectedItems.Count != 0)
            {
                // A row without Tag skips the lookup but still closes with OK and the reset
                // values.
                if (listViewResult.SelectedItems[0].Tag != null)
                {
                    SqlSelectCommandBuilder sqlCommand = new SqlSelectCommandBuilder();

                    sqlCommand.Select = "SELECT CategoryID, CategoryCode, CategoryName";
                    sqlCommand.From = "FROM tbSA_DivisionCategory";
                    sqlCommand.OrderBy = "CodeContext ASC, CategoryCode ASC";
                    sqlCommand.AddWhereAnd.Equal("DivisionID", (int)_DivisionCodeKind);
                    // CategoryID is the Tag that SearchData stored on each item.
                    sqlCommand.AddWhereAnd.Equal("CategoryID", listViewResult.SelectedItems[0].Tag);
                    try
                    {
                        using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(AppContainer.CorpConnectionString))
                        {
                            if (cn.State != System.Data.ConnectionState.Open)
                            {
                                cn.Open();
                            }
                            using (System.Data.SqlClient.SqlCommand cm = new System.Data.SqlClient.SqlCommand(sqlCommand.ToSQL(), cn))
                            {
                                System.Data.SqlClient.SqlDataReader drSearch = cm.ExecuteReader();

                                // If the row was removed after the list loaded, this reads nothing
                                // and the dialog still closes with OK and the reset values.
                                while (drSearch.Read())
                                {
                                    string code = Norlanex.Data.SqlLib.GetSqlDataRederFieldString(drSearch[1]);

                                    // Empty codes are left as they are; others are formatted to
                                    // CodeLength with Format, not the DBFormat used for the list
                                    // text.
                                    if (!string.IsNullOrEmpty(code))
                                    {
                                        // 区分コードの編集
                                        code = NorlanexCodeConvert.Format(code, editCode.CodeLength);
                                    }

                                    _SelectedCode = code;
                                    _SelectedID = Norlanex.Data.SqlLib.GetSqlDataRederFieldInt(drSearch[0]);
                                    _SelectedName = Norlanex.Data.SqlLib.GetSqlDataRederFieldString(drSearch[2]);
                                }
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // On a database error the message is shown, and return skips the OK
                        // result, leaving the dialog open.
                        MessageBox.Show(ex.Message);
                        return;
                    }
                }

                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // Without a selection, the base dialog's message is shown and the dialog stays
                // open.
                MessageBox.Show(_OK_RESULT_MES_NON);
            }
        }

        /// <summary>
        /// イベントハンドラ
        /// </summary>
        private void comboSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Return in the combo moves on to the input box of the chosen mode.
            if (e.KeyCode == Keys.Return)
            {
                switch ((SearchItems)comboSearch.SelectedKey)
                {
                    case SearchItems.Code:
                        editCode.Focus();
                        break;

                    case SearchItems.Name:
                        editName.Focus();
                        break;
                }
            }
        }

        private void comboSearch_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The type check guards the cast to NorlanexComboBox, and the DesignMode guard keeps
            // the designer from running SearchChange.
            if (sender is NorlanexComboBox)
            {
                NorlanexComboBox combo = (NorlanexComboBox)sender;

                if (this.DesignMode == false)
                {
                    this.SearchChange((SearchItems)combo.SelectedKey);
                }
            }
        }

        /// <summary>
        /// InitializeComponent wires this handler to the KeyDown of both edit boxes. In either box,
        /// Return turns on validation, and Right or Down jumps to the search button.
        /// </summary>
        private void editCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Validation must be on before the KeyPress handler calls Validate for the same
                // Return key.
                editCode.CausesValidation = true;
            }
            else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Down)
            {
                buttonSearch.Focus();
            }
        }

        private void editCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.Focus();
                this.Validate();
            }
        }

        /// <summary>
        /// Turning CausesValidation on when the box is entered and off when it is left pairs with
        /// the false set in Load.
        /// </summary>
        private void editCode_Enter(object sender, System.EventArgs e)
        {
            editCode.CausesValidation = true;
        }

        private void editCode_Leave(object sender, System.EventArgs e)
        {
            editCode.CausesValidation = false;
        }

        /// <summary>
        /// e.Cancel is never set, so validation never holds focus in the box; it only moves the
        /// list selection.
        /// </summary>
        private void editCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CodeValidate();
        }

        private void editName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                editName.CausesValidation = true;
            }
            else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Down)
            {
                buttonSearch.Focus();
            }
        }

        /// <summary>
        /// Handles KeyPress for both edit boxes. On Return, focus moves to the form and Validate
        /// raises the box's Validating event, which runs CodeValidate or NameValidate.
        /// </summary>
        private void editName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.Focus();
                this.Validate();
            }
        }

        private void editName_Enter(object sender, System.EventArgs e)
        {
            editName.CausesValidation = true;

            // The IME switches to Hiragana only in name mode; the code box's IME is not changed
            // here.
            if ((SearchItems)comboSearch.SelectedKey == SearchItems.Name)
            {
                editName.ImeMode = ImeMode.Hiragana;
            }
        }

        private void editName_Leave(object sender, System.EventArgs e)
        {
            editName.CausesValidation = false;
        }

        private void editName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The same NameValidate runs from the search button in name mode.
            NameValidate();
        }

        /// <summary>
        /// Columns 0 and 1 each use their own sorter. If the sorter's SortColumn already equals the
        /// clicked column, its order flips; otherwise the column is set and the order becomes
        /// descending. For example, two clicks on the code column give descending, then ascending.
        /// </summary>
        private void listViewResult_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            if (e.Column == 0)
            {
                // コードキー
                this.listViewResult.ListViewItemSorter = _lvwColumnCodeSorter;

                // クリックした列が現在の並べ替えの列である場合
                if (e.Column == _lvwColumnCodeSorter.SortColumn)
                {
                    // 並べ替え順序を反転する
                    if (_lvwColumnCodeSorter.Order == SortOrder.Ascending)
                    {
                        _lvwColumnCodeSorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        _lvwColumnCodeSorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    // クリックした列が現在の並べ替えの列でない場合は、
                    // その列を降順の並べ替えの列に設定する。
                    _lvwColumnCodeSorter.SortColumn = e.Column;
                    _lvwColumnCodeSorter.Order = System.Windows.Forms.SortOrder.Descending;
                }
            }
                // クリックされた列が名称の場合
            else if (e.Column == 1)
            {
                // 名称キー
                this.listViewResult.ListViewItemSorter = _lvwColumnNameSorter;

                // クリックした列が現在の並べ替えの列である場合
                if (e.Column == _lvwColumnNameSorter.SortColumn)
                {
                    // 並べ替え順序を反転する
                    if (_lvwColumnNameSorter.Order == SortOrder.Ascending)
                    {
                        _lvwColumnNameSorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        _lvwColumnNameSorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    // クリックした列が現在の並べ替えの列でない場合は、
                    // その列を降順の並べ替えの列に設定する。
                    _lvwColumnNameSorter.SortColumn = e.Column;
                    _lvwColumnNameSorter.Order = System.Windows.Forms.SortOrder.Descending;
                }
            }

            // ListViewをソートする
            this.listViewResult.Sort();
        }

        /// <summary>
        /// Double-clicking, pressing Return in the list and clicking OK all confirm through
        /// ResultOK.
        /// </summary>
        private void listViewResult_DoubleClick(object sender, System.EventArgs e)
        {
            ResultOK();
        }

        private void listViewResult_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ResultOK();
            }
        }

        /// <summary>
        /// The search button does the same as Return in the edit box of the current mode.
        /// </summary>
        private void buttonSearch_Click(object sender, System.EventArgs e)
        {
            switch ((SearchItems)comboSearch.SelectedKey)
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
        /// Setting IsInputKey to true lets the arrow keys reach the button as input instead of
        /// driving the form's own focus navigation, so focus is moved here by hand. Left returns to
        /// the edit box and Up goes to the combo; Right only marks the key, so focus stays on the
        /// button.
        /// </summary>
        private void buttonSearch_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                switch ((SearchItems)comboSearch.SelectedKey)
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
                // Down enters the list only when the last search found rows, and it selects the
                // first row.
                if (listViewResult.Enabled)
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

        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            ResultOK();
        }

        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit Dispose, then lets the base dialog
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the "を含む" label and the code and name columns to the inherited layout and wires
        /// events to the handlers above. editCode and editName share editCode_KeyDown and
        /// editName_KeyPress. Combo keys 1 and 2 are the values the handlers cast to SearchItems.
        /// </summary>
        private void InitializeComponent()
        {
            Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue1 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
            Norlanex.Win.Controls.Bases.NorlanexComboValue norlanexComboValue2 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
            this.labelNameText = new System.Windows.Forms.Label();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panelFooter.SuspendLayout();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editName)).BeginInit();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFooter
            // 
            this.panelFooter.Location = new System.Drawing.Point(0, 462);
            // 
            // buttonOk
            // 
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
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
            this.editCode.FocusMessage.MessageTargetControl = this.statusStrip;
            this.editCode.Range.Max = 13;
            this.editCode.Enter += new System.EventHandler(this.editCode_Enter);
            this.editCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editCode_KeyDown);
            this.editCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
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
            norlanexComboValue1.Key = 1;
            norlanexComboValue1.Tag = null;
            norlanexComboValue1.Value = "コード検索";
            norlanexComboValue2.Key = 2;
            norlanexComboValue2.Tag = null;
            norlanexComboValue2.Value = "名称検索";
            this.comboSearch.Items.Add(norlanexComboValue1);
            this.comboSearch.Items.Add(norlanexComboValue2);
            this.comboSearch.Size = new System.Drawing.Size(101, 21);
            this.comboSearch.SelectedIndexChanged += new System.EventHandler(this.comboSearch_SelectedIndexChanged);
            this.comboSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboSearch_KeyDown);
            // 
            // panelMain
            // 
            this.panelMain.Size = new System.Drawing.Size(584, 384);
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
            this.columnHeader2});
            this.listViewResult.Size = new System.Drawing.Size(560, 367);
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
            this.labelNameText.TabIndex = 8;
            this.labelNameText.Text = "を含む";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "コード";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "名称";
            this.columnHeader2.Width = 300;
            // 
            // DivisionSearchDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 520);
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.Name = "DivisionSearchDialog";
            this.Text = "●●区分検索";
            this.Load += new System.EventHandler(this.DivisionSearchDialog_Load);
            this.Shown += new System.EventHandler(this.DivisionSearchDialog_Shown);
            this.panelFooter.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editName)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Only these three controls are created by this class; the rest of the form is inherited.
        /// </summary>
        private System.Windows.Forms.Label labelNameText;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
    }
}
