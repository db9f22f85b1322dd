/*
 * Lets the user pick a supplier group from the in-memory dtSupplierGroup table, either by code or
 * by a name fragment, and hands the chosen row's ID, code and name back through read-only
 * properties. Load clears the screen, defaults the mode combo to code search and fills the
 * two-column list, and SearchChange swaps the visible editor whenever the mode changes. Enter in
 * an editor, or the search button, runs CodeValidate, which positions on the typed or nearest
 * code, or NameValidate, which refilters the list. Double-click, Enter in the list or OK then
 * calls ResultOK, which stores the selection and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Text;
using Norlanex.Utilities;
using Norlanex.Win.Controls;
using Norlanex.Win.Controls.Bases;


namespace PelreLio.Motocho.Win.App.SearchDialog
{
    /// <summary>
    /// 仕入先グループ検索ダイアログ
    /// </summary>
    public class SupplierGroupSearchDialog : BaseSearchDialog, SearchDialogInterface
    {
        #region プリビュート

        /// <summary>
        /// リストビューの検索区分
        /// </summary>
        private ListViewColumnSorter _lvwColumnCodeSorter;
        /// <summary>
        /// The code and name columns each get their own sorter, created once in the constructor, so
        /// each column remembers its own direction across clicks and across new searches.
        /// </summary>
        private ListViewColumnSorter _lvwColumnNameSorter;

        #endregion プリビュート

        #region パブリック

        /// <summary>
        /// 検索で選択したID
        /// </summary>
        public int SelectedID
        {
            // Stays -1, with empty code and name, until ResultOK copies a selected item; ResultOK
            // resets all three first, so no earlier pick is left behind.
            get { return _SelectedID; }
        }
        /// <summary>
        /// 検索で選択したコード
        /// </summary>
        public string SelectedCode
        {
            get { return _SelectedCode; }
        }
        /// <summary>
        /// 検索で選択した名称
        /// </summary>
        public string SelectedName
        {
            get { return _SelectedName; }
        }
        /// <summary>
        /// 検索で選択したエンティティ
        /// </summary>
        public object SelectedEntitiy
        {
            get
            {
                if (_SelectedID >= 0)
                {
                    return null;
                }

                return null;
            }
        }

        #endregion パブリック
        /// <summary>
        /// 検索で選択したID
        /// </summary>
        private int _SelectedID = -1;
        /// <summary>
        /// 検索で選択したコード
        /// </summary>
        private string _SelectedCode = string.Empty;
        /// <summary>
        /// 検索で選択した名称
        /// </summary>
        private string _SelectedName = string.Empty;
        /// <summary>
        ///Default constructor
        ///</summary>
        public SupplierGroupSearchDialog(MotochoAppContainer appContainer)
            : base(appContainer)
        {
            InitializeComponent();

            // The sorter objects outlive every SearchData call, which only detaches them from the
            // list, so the last direction chosen for a column is kept.
            this._lvwColumnCodeSorter = new ListViewColumnSorter();
            this._lvwColumnNameSorter = new ListViewColumnSorter();

            // The status strip is this editor's message target, as set in InitializeComponent, so
            // this prompt appears there.
            editCode.FocusMessage.InputMessage = "グループコードを入力して下さい。";
        }

        #region コントロールイベント

        /// <summary>
        /// フォームがロードされたとき
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        ///  <param name="e">イベントデータ</param>
        private void GroupSearchDialog_Load(object sender, EventArgs e)
        {
            // Load also runs in the designer, and skipping it there keeps the designer away from
            // the GroupMasters data.
            if (this.DesignMode == false)
            {
                ClearScreen();	//画面クリア

                // Both editors start with CausesValidation off; the Enter, Leave and KeyDown
                // handlers below switch it on and off as focus and keys change.
                editCode.CausesValidation = false;
                editName.CausesValidation = false;

                // SelectedKey is -1 when no item is chosen, so a fresh dialog defaults to code
                // search.
                if (comboSearch.SelectedKey == -1)
                {
                    comboSearch.SelectedKey = (int)SearchItems.Code;
                }

                // In code mode this lists every group, so the list is filled before the user types
                // anything.
                SearchData((SearchItems)comboSearch.SelectedKey);
            }
        }
        private void GroupSearchDialog_Shown(object sender, EventArgs e)
        {
            // Focus only takes effect once the form is visible, so the editor for the current mode
            // is focused here rather than in Load.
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

        #endregion コントロールイベント

        #region コントロールイベント

        /// <summary>
        /// 画面をクリアします
        /// </summary>
        public void ClearScreen()
        {
            // Only the two editors and two labels are reset; the list view keeps its items until
            // SearchData rebuilds them.
            editCode.Clear();
            editName.Clear();
            statusLabel.Text = string.Empty;
            labelDataCount.Text = string.Empty;
        }

        /// <summary>
        /// 指定した検索区分でデータを検索し、リストビューに表示します
        /// </summary>
        public int SearchData(SearchItems searchType)
        {
            // -1 means nothing was listed (no rows, an unknown mode, or a failure while filling);
            // the count label shows it as zero.
            int ret = -1;

            this.listViewResult.SuspendLayout();
            // The sorter is detached before refilling so items stay in table order; a column click
            // attaches one again.
            this.listViewResult.ListViewItemSorter = null;
            this.listViewResult.Items.Clear();

            DataRow[] selectRows = null;

            // Code mode takes every row, since positioning on a code is left to CodeValidate; name
            // mode keeps only rows whose SupplierGroupName contains the typed text.
            switch (searchType)
            {
                case SearchItems.Code:
                    selectRows = MotochoWinApp.GroupMasters.DataSet.dtSupplierGroup.Select();
                    break;

                case SearchItems.Name:
                    // The typed name is escaped so its characters match literally inside the
                    // '%...%' pattern; typing 50% gives LIKE '%50[%]%'.
                    selectRows = MotochoWinApp.GroupMasters.DataSet.dtSupplierGroup.Select("SupplierGroupName LIKE '%" + EscapeLikeValue(editName.Text) + "%'");
                    break;
                default:
                    break;
            }

            try
            {
                if (selectRows != null && selectRows.Length > 0)
                {
                    foreach (DataRow row in selectRows)
                    {
                        ListViewItem item = new ListViewItem();
                        // Columns are read by position: 0 is the integer ID kept in Tag for
                        // ResultOK, 1 the code, 2 the name shown in the second column. The code is
                        // converted to the editor's CodeLength (4 in the designer), so list text
                        // and editor text share one format, which CodeValidate's text search
                        // relies on.
                        string code = row[1].ToString();
                        code = NorlanexCodeConvert.DBFormat(code, editCode.CodeLength);
                        item.Text = code;
                        // The cast requires column 0 to hold an int; an exception anywhere in this
                        // loop is swallowed below and ret stays -1.
                        item.Tag = (int)row[0];
                        item.SubItems.Add(row[2].ToString());

                        this.listViewResult.Items.Add(item);
                    }
                    // ret is set only when at least one row was added, so an empty result keeps
                    // -1.
                    ret = this.listViewResult.Items.Count;
                }
            }
            catch { }

            // The #,0 format adds thousands separators: 1234 rows show as 1,234件, and -1 shows as
            // 0件.
            labelDataCount.Text = string.Format("{0:#,0}件", (ret >= 0 ? ret : 0));
            // An empty list is disabled; NameValidate and the search button's Down key check
            // Enabled before moving into it.
            listViewResult.Enabled = (ret > 0) ? true : false;

            this.listViewResult.ResumeLayout();

            return ret;
        }

        /// <summary>
        /// フィルタ式の LIKE 用に文字列をエスケープします
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            // In a DataTable filter, * and % are wildcards and brackets are the escape form, so
            // each of these four characters is wrapped in brackets, while a single quote would end
            // the string literal and is doubled instead. Example: O'Neil* becomes O''Neil[*].
            StringBuilder builder = new StringBuilder();
            foreach (char c in value)
            {
                switch (c)
                {
                    case '[':
                    case ']':
                    case '*':
                    case '%':
                        builder.Append('[').Append(c).Append(']');
                        break;
                    case '\'':
                        builder.Append("''");
                        break;
                    default:
                        builder.Append(c);
                        break;
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// 指定した検索区分で検索画面の項目を変更します
        /// </summary>
        private void SearchChange(SearchItems searchType)
        {
            // ClearScreen empties both editors, so switching mode never carries text from one kind
            // of search into the other.
            ClearScreen();

            switch (searchType)
            {
                case SearchItems.Code:
                    editCode.Visible = true;
                    editName.Visible = false;
                    this.labelNameText.Visible = false;

                    // Code mode relists every group at once; name mode keeps the previous list
                    // until a name is entered and NameValidate refilters it.
                    SearchData(searchType);
                    editCode.Focus();

                    break;

                case SearchItems.Name:
                    editName.Visible = true;
                    editCode.Visible = false;
                    this.labelNameText.Visible = true;

                    editName.Focus();
                    break;
                default:
                    break;
            }
            // The count label is recomputed from the list, because ClearScreen blanked it and name
            // mode does not call SearchData.
            int count = listViewResult.Items.Count;
            labelDataCount.Text = string.Format("{0:#,0}件", (count >= 0 ? count : 0));
        }
        /// <summary>
        /// テーブルのコードより、次に大きなコードをを返します。
        /// </summary>
        private string GetFirstCode(string whereCode)
        {
            // Groups are this program's own data (GroupMasters), so the nearest code is looked up there.
            return GroupMasters.GetNearestGroupCode(MotochoWinApp.GroupMasters.DataSet.dtSupplierGroup, "SupplierGroupCode", whereCode);
        }
        /// <summary>
        /// コードの検証
        /// </summary>
        private void CodeValidate()
        {
            // Works on the list as it stands and does not search again; in code mode the list
            // already holds every group from Load or SearchChange.
            if (listViewResult.Items.Count == 0)
            {
                #region 該当データなし

                if (comboSearch.SelectedKey == (int)SearchItems.Code)
                {
                    editCode.Focus();
                }
                else if (comboSearch.SelectedKey == (int)SearchItems.Name)
                {
                    editName.Focus();
                }

                #endregion
            }
            else
            {
                // An empty code selects the first row, so focus still lands in the list and Enter
                // there can confirm it.
                if (editCode.IsNull)
                {
                    #region 入力されていない
                    listViewResult.Items[0].Selected = true;
                    listViewResult.Items[0].Focused = true;
                    listViewResult.Select();

                    listViewResult.EnsureVisible(0);
                    #endregion
                }
                else
                {
                    ListViewItem item = null;

                    #region そのまま

                    string stringCode = this.editCode.Text;
                    // With isPrefixSearch false only item text that equals the typed code matches;
                    // subitem (name) text is not searched.
                    item = listViewResult.FindItemWithText(stringCode, false, 0, false);

                    if (item != null)
                    {
                        // TopItem scrolls the match to the top, and Select moves focus into the
                        // list so Enter there calls ResultOK.
                        listViewResult.TopItem = item;
                        listViewResult.Items[item.Index].Selected = true;
                        listViewResult.Items[item.Index].Focused = true;
                        listViewResult.Select();

                        listViewResult.EnsureVisible(item.Index);

                        editCode.Text = item.Text;
                        return;

                    }
                    #endregion

                    #region ブッキングあり

                    // When there is no exact match, the nearest code is looked up among the groups
                    // by its DB form. The result is reformatted to CodeLength so it can match the
                    // padded list text. If the lookup returns an empty string, no row matches and
                    // nothing is selected.
                    string stringFirstCode = this.GetFirstCode(this.editCode.AsDBString.ToString());

                    // This overload searches by prefix, so the formatted nearest code only has to
                    // start an item's text.
                    item = listViewResult.FindItemWithText(NorlanexCodeConvert.Format(stringFirstCode, editCode.CodeLength), false, 0);

                    if (item != null)
                    {
                        listViewResult.TopItem = item;
                        listViewResult.Items[item.Index].Selected = true;
                        listViewResult.Items[item.Index].Focused = true;
                        listViewResult.Select();

                        listViewResult.EnsureVisible(item.Index);

                        // The editor now shows the nearest listed code in list format rather than
                        // what was typed.
                        editCode.Text = item.Text;
                        return;
                    }
                    #endregion
                }
            }
        }
        /// <summary>
        /// 名称の検証
        /// </summary>
        private void NameValidate()
        {
            // Unlike CodeValidate, the list is rebuilt first, using the current mode and the name
            // typed so far.
            this.SearchData((SearchItems)comboSearch.SelectedKey);
            if (listViewResult.Items.Count == 0)
            {
                #region 該当なし

                if (comboSearch.SelectedKey == (int)SearchItems.Code)
                {
                    editCode.Focus();
                }
                else if (comboSearch.SelectedKey == (int)SearchItems.Name)
                {
                    editName.Focus();
                }

                #endregion
            }
            else
            {
                #region 該当有り

                // Focus moves to the first match so Enter in the list can confirm it straight
                // away.
                if (listViewResult.Enabled)
                {
                    listViewResult.Focus();
                    listViewResult.Items[0].Selected = true;
                    listViewResult.Items[0].Focused = true;
                    listViewResult.Select();
                    listViewResult.EnsureVisible(0);
                }

                #endregion
            }
        }
        /// <summary>
        /// 検索結果を反映し、画面を閉じます
        /// </summary>
        private void ResultOK()
        {
            // All three results are reset first, so an item without a Tag still closes with OK but
            // leaves ID -1 and empty code and name.
            _SelectedID = -1;
            _SelectedCode = string.Empty;
            _SelectedName = string.Empty;

            if (this.listViewResult.SelectedItems.Count != 0)
            {
                if (this.listViewResult.SelectedItems[0].Tag != null)
                {
                    _SelectedCode = this.listViewResult.SelectedItems[0].Text;
                    // Tag holds the int ID set by SearchData, and SubItems[1] is the name column.
                    _SelectedID = (int)this.listViewResult.SelectedItems[0].Tag;
                    _SelectedName = this.listViewResult.SelectedItems[0].SubItems[1].Text;
                }
                // Setting DialogResult on a modal form closes it, after which the caller reads the
                // Selected properties.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // With nothing selected the dialog stays open and only shows the base-class
                // message.
                MessageBox.Show(_OK_RESULT_MES_NON);
            }
        }

        /// <summary>
        /// 検索文字選択ComboBoxでのKeyDownイベントハンドラ
        /// </summary>
        private void comboSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the mode combo jumps to the editor for the chosen mode.
            if (e.KeyCode == Keys.Return)
            {
                if ((SearchItems)comboSearch.SelectedKey == SearchItems.Code)
                {
                    editCode.Focus();
                }
                else if ((SearchItems)comboSearch.SelectedKey == SearchItems.Name)
                {
                    this.editName.Focus();
                }
            }
        }
        /// <summary>
        /// 検索文字選択ComboBoxで選択項目が変更されたときに検索画面の状態を変更するイベントハンドラ
        /// </summary>
        private void comboSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SearchChange is skipped in the designer, where it would reach the group data.
            if (sender is NorlanexComboBox)
            {
                NorlanexComboBox combo = (NorlanexComboBox)sender;

                if (this.DesignMode == false)
                {
                    SearchChange((SearchItems)combo.SelectedKey);
                }
            }
        }
        /// <summary>
        /// 検索文字入力エディットでのKeyDownイベントハンドラ
        /// </summary>
        private void editCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter switches validation on before KeyPress calls Validate; Right and Down jump to
            // the search button.
            if (e.KeyCode == Keys.Return)
            {
                editCode.CausesValidation = true;
            }
            else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Down)
            {
                this.buttonSearch.Focus();
            }
        }
        /// <summary>
        /// 検索文字入力エディットでのKeyPressイベントハンドラ
        /// </summary>
        private void editCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress sees the carriage return after KeyDown has enabled validation, and Validate
            // then leads to the Validating handler and CodeValidate.
            if (e.KeyChar == '\r')
            {
                this.Focus();
                this.Validate();
            }
        }
        private void editCode_Enter(object sender, EventArgs e)
        {
            // CausesValidation is on while focus is in this editor; Leave switches it off again.
            this.editCode.CausesValidation = true;
        }
        private void editCode_Leave(object sender, EventArgs e)
        {
            this.editCode.CausesValidation = false;
        }
        /// <summary>
        /// 検索文字入力エディットでのValidatingイベントハンドラ
        /// </summary>
        private void editCode_Validating(object sender, CancelEventArgs e)
        {
            // e.Cancel is never set, so focus is never held in the editor; the handler only
            // positions the list.
            this.CodeValidate();
        }
        /// <summary>
        /// 検索文字入力エディットでのKeyDownイベントハンドラ
        /// </summary>
        private void editName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter switches validation on; Right and Down jump to the search button.
                editName.CausesValidation = true;
            }
            else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Down)
            {
                this.buttonSearch.Focus();
            }
        }
        /// <summary>
        /// 検索文字入力エディットでのKeyPressイベントハンドラ
        /// </summary>
        private void editName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Same Enter path as the code editor, ending in NameValidate.
                this.Focus();
                this.Validate();
            }
        }
        private void editName_Enter(object sender, EventArgs e)
        {
            // CausesValidation is on while focus is in this editor; Leave switches it off again.
            this.editName.CausesValidation = true;
        }
        private void editName_Leave(object sender, EventArgs e)
        {
            this.editName.CausesValidation = false;
        }
        /// <summary>
        /// 検索文字入力エディットでのValidatingイベントハンドラ
        /// </summary>
        private void editName_Validating(object sender, CancelEventArgs e)
        {
            // Runs NameValidate, which refilters the list; e.Cancel is never set.
            this.NameValidate();
        }

        private void listViewResult_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Column 0 is the code and column 1 the name; switching columns swaps which sorter is
            // attached instead of changing one sorter's column.
            if (e.Column == 0)
            {
                // コード列を選択
                listViewResult.ListViewItemSorter = this._lvwColumnCodeSorter;

                if (e.Column == this._lvwColumnCodeSorter.SortColumn)
                {
                    // 同じ場合は順序を反転
                    if (this._lvwColumnCodeSorter.Order == System.Windows.Forms.SortOrder.Ascending)
                        this._lvwColumnCodeSorter.Order = System.Windows.Forms.SortOrder.Descending;
                    else
                        this._lvwColumnCodeSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                }
                else
                {
                    // 違う場合は、
                    this._lvwColumnCodeSorter.SortColumn = e.Column;
                    // A click on a column its sorter does not yet hold starts descending; later
                    // clicks alternate, e.g. descending, ascending, descending.
                    this._lvwColumnCodeSorter.Order = System.Windows.Forms.SortOrder.Descending;
                }
            }
            else if (e.Column == 1)
            {
                // 名称列を選択
                listViewResult.ListViewItemSorter = this._lvwColumnNameSorter;

                if (e.Column == this._lvwColumnNameSorter.SortColumn)
                {
                    // 同じ場合は順序を反転
                    if (this._lvwColumnNameSorter.Order == System.Windows.Forms.SortOrder.Ascending)
                        this._lvwColumnNameSorter.Order = System.Windows.Forms.SortOrder.Descending;
                    else
                        this._lvwColumnNameSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                }
                else
                {
                    // 違う場合は、
                    this._lvwColumnNameSorter.SortColumn = e.Column;
                    this._lvwColumnNameSorter.Order = System.Windows.Forms.SortOrder.Descending;
                }
            }

            // Sort applies the sorter attached above, which stays attached until the next
            // SearchData detaches it.
            listViewResult.Sort();
        }
        /// <summary>
        /// 結果リストをダブルクリックしたときのイベントハンドラ
        /// </summary>
        private void listViewResult_DoubleClick(object sender, EventArgs e)
        {
            // Double-click confirms the selected row, the same as OK.
            this.ResultOK();
        }
        /// <summary>
        /// 結果リストでEnterを押したときのイベントハンドラ
        /// </summary>
        private void listViewResult_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the list confirms the selected row through ResultOK.
            if (e.KeyChar == '\r')
            {
                this.ResultOK();
            }
        }

        /// <summary>
        /// 検索ボタンでのClickイベントハンドラ
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // The button runs the same check as Enter in the editor of the current mode.
            switch ((SearchItems)comboSearch.SelectedKey)
            {
                case SearchItems.Code:
                    this.CodeValidate();
                    break;
                case SearchItems.Name:
                    this.NameValidate();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 検索ボタンでのPreviewKeyDownイベントハンドラ
        /// </summary>
        private void buttonSearch_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Left returns to the editor for the current mode.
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
                    default:
                        break;
                }
                // Marking the arrow key as an input key stops the default arrow-key focus
                // navigation, which would otherwise override the focus set here.
                e.IsInputKey = true;
            }
            else if (e.KeyCode == Keys.Right)
            {
                // Right only stays on the button; it is kept from moving focus.
                e.IsInputKey = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.comboSearch.Focus();
                e.IsInputKey = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                // Down enters the list only when it is enabled, selecting the first row if there
                // is one.
                if (listViewResult.Enabled)
                {
                    listViewResult.Focus();
                    if (listViewResult.Items.Count > 0)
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
        
        /// <summary>
        /// OKボタンでのClickイベントハンドラ
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // OK confirms the list's current selection; with none, ResultOK shows a message and
            // the dialog stays open.
            this.ResultOK();
        }

        #endregion コントロールイベント

        #region Visual Studio で生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Norlanex.Win.Controls.Bases.NorlanexComboValue abLECOMBOVALUE1 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
            Norlanex.Win.Controls.Bases.NorlanexComboValue abLECOMBOVALUE2 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
            this.labelNameText = new System.Windows.Forms.Label();
            this.columnCode = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.panelFooter.SuspendLayout();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSearch)).BeginInit();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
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
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            this.buttonSearch.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonSearch_PreviewKeyDown);
            // 
            // editCode
            // 
            this.editCode.CodeLength = 4;
            this.editCode.DBLength = 4;
            this.editCode.FocusMessage.MessageTargetControl = this.statusStrip;
            this.editCode.MaxLength = 4;
            this.editCode.Range.Max = 4;
            this.editCode.Size = new System.Drawing.Size(60, 20);
            this.editCode.Text = "1234";
            this.editCode.Enter += new System.EventHandler(this.editCode_Enter);
            this.editCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editCode_KeyDown);
            this.editCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editCode_KeyPress);
            this.editCode.Leave += new System.EventHandler(this.editCode_Leave);
            this.editCode.Validating += new System.ComponentModel.CancelEventHandler(this.editCode_Validating);
            // 
            // editName
            // 
            this.editName.FocusMessage.InputMessage = "グループ名を入力して下さい。";
            this.editName.FocusMessage.MessageTargetControl = this.statusStrip;
            this.editName.MaxLength = 20;
            this.editName.Size = new System.Drawing.Size(197, 20);
            this.editName.Enter += new System.EventHandler(this.editName_Enter);
            this.editName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.editCode_KeyDown);
            this.editName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.editName_KeyPress);
            this.editName.Leave += new System.EventHandler(this.editName_Leave);
            this.editName.Validating += new System.ComponentModel.CancelEventHandler(this.editName_Validating);
            // 
            // comboSearch
            // 
            this.comboSearch.FocusMessage.MessageTargetControl = this.statusStrip;
            abLECOMBOVALUE1.Key = 1;
            abLECOMBOVALUE1.Tag = null;
            abLECOMBOVALUE1.Value = "コード検索";
            abLECOMBOVALUE2.Key = 2;
            abLECOMBOVALUE2.Tag = null;
            abLECOMBOVALUE2.Value = "名称検索";
            this.comboSearch.Items.Add(abLECOMBOVALUE1);
            this.comboSearch.Items.Add(abLECOMBOVALUE2);
            this.comboSearch.Size = new System.Drawing.Size(101, 21);
            this.comboSearch.SelectedIndexChanged += new System.EventHandler(this.comboSearch_SelectedIndexChanged);
            this.comboSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboSearch_KeyDown);
            // 
            // listViewResult
            // 
            this.listViewResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCode,
            this.columnName});
            this.listViewResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewResult_ColumnClick);
            this.listViewResult.DoubleClick += new System.EventHandler(this.listViewResult_DoubleClick);
            this.listViewResult.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listViewResult_KeyPress);
            // 
            // labelNameText
            // 
            this.labelNameText.AutoSize = true;
            this.labelNameText.Location = new System.Drawing.Point(215, 49);
            this.labelNameText.Name = "labelNameText";
            this.labelNameText.Size = new System.Drawing.Size(49, 13);
            this.labelNameText.TabIndex = 7;
            this.labelNameText.Text = "を含む";
            // 
            // columnCode
            // 
            this.columnCode.Text = "コード";
            // 
            // columnName
            // 
            this.columnName.Text = "名称";
            this.columnName.Width = 240;
            // 
            // SupplierGroupSearchDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 521);
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.MinimumSize = new System.Drawing.Size(380, 408);
            this.Name = "SupplierGroupSearchDialog";
            this.Text = "仕入先グループ検索";
            this.Load += new System.EventHandler(this.GroupSearchDialog_Load);
            this.Shown += new System.EventHandler(this.GroupSearchDialog_Shown);
            this.panelFooter.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboSearch)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components are disposed only on an explicit Dispose; the base class
            // then releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 検索文字ラベル
        /// </summary>
        private System.Windows.Forms.Label labelNameText;
        /// <summary>
        /// リストビューのヘッダ
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnCode;
        private System.Windows.Forms.ColumnHeader columnName;
        #endregion Visual Studio で生成されたコード

    }
}
