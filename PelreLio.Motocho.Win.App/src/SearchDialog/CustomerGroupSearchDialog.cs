/*
 * Implements a modal customer-group search dialog. It fills a two-column list view from the shared
 * dtCustomerGroup table, showing the formatted code and the name, with the integer ID kept in each
 * item's Tag. comboSearch switches between code mode and name mode: code mode lists every row and
 * then locates the typed code, while name mode filters rows with a LIKE "contains" match. Load
 * clears the screen, defaults to code mode and fills the list; Return, the Validating handlers and
 * the search button then route through CodeValidate or NameValidate. Double-click, Return on the
 * list and the OK button all end in ResultOK, which stores the selected ID, code and name and
 * closes the dialog with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using SortOrder = System.Windows.Forms.SortOrder;
using Norlanex.Win.Controls;
using Norlanex.Win.Controls.Bases;
using Norlanex.Utilities;
using PelreLio.Motocho.Win.App;

namespace PelreLio.Motocho.Win.App.SearchDialog
{
	/// <summary>
	/// グループ検索ダイアログクラスです。
	/// </summary>
	public class CustomerGroupSearchDialog : BaseSearchDialog, SearchDialogInterface
	{
		#region Fields

		/// <summary>
		/// -1 means nothing was chosen; ResultOK resets to this value before reading the selection,
		/// so an empty selection leaves -1 together with empty code and name strings.
		/// </summary>
		private int _SelectedID = -1;
		private string _SelectedCode = string.Empty;
		private string _SelectedName = string.Empty;

		/// <summary>
		/// One sorter per column lets each column keep its own direction; they are attached to
		/// listViewResult only on a column click, and SearchData detaches them again.
		/// </summary>
		private ListViewColumnSorter _lvwColumnCodeSorter = null;
		private ListViewColumnSorter _lvwColumnNameSorter = null;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelNameText;
		private System.Windows.Forms.ColumnHeader columnCode;
		private System.Windows.Forms.ColumnHeader columnName;
		#endregion

		#region Property

		/// <summary>
		/// 選択された項目のキー値プロパティ
		/// </summary>
		public int SelectedID
		{
			// Holds the value read from the selected item's Tag by ResultOK; otherwise -1.
			get { return this._SelectedID; }
		}

		/// <summary>
		/// 選択された項目のコードプロパティ
		/// </summary>
		public string SelectedCode
		{
			get { return this._SelectedCode; }
		}

		/// <summary>
		/// 選択された項目の名称プロパティ
		/// </summary>
		public string SelectedName
		{
			get { return this._SelectedName; }
		}

		/// <summary>
		/// 選択された項目のエンティティプロパティ
		/// </summary>
		public object SelectedEntitiy
		{
			get 
			{
				if (this._SelectedID < 0)
				{
					return null;
				}

				return null;
			}
		}

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="appContainer">アプリケーションのコンテナ</param>
		public CustomerGroupSearchDialog(MotochoAppContainer appContainer)
			: base(appContainer)
		{
			// Runs first so the designer settings on the inherited controls exist before the input
			// message for editCode is set below.
			InitializeComponent();

			#region Initialize
			this._lvwColumnCodeSorter = new ListViewColumnSorter();
			this._lvwColumnNameSorter = new ListViewColumnSorter();

			this.editCode.FocusMessage.InputMessage = "グループコードを入力して下さい。";
			#endregion

		}

		#region Private Method

		/// <summary>
		/// Load イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void GroupSearchDialog_Load(object sender, EventArgs e)
		{
			// Keeps the designer from clearing controls and querying MotochoWinApp.GroupMasters.
			if (!this.DesignMode)
			{
				//初期処理 

				this.ClearScreen();

				// Both boxes start with validation off; their Enter handlers and the Return key
				// switch it back on.
				this.editCode.CausesValidation = false;
				this.editName.CausesValidation = false;

				//初期表示
				//検索方法の初期化
				if (this.comboSearch.SelectedKey == -1)
				{
					// A SelectedKey of -1 means no combo item is selected, so code search becomes
					// the default mode before the first list fill.
					this.comboSearch.SelectedKey = (int)SearchItems.Code;
				}
				//リストの初期表示
				this.SearchData((SearchItems)this.comboSearch.SelectedKey);
			}
		}

		/// <summary>
		/// Shown イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void GroupSearchDialog_Shown(object sender, EventArgs e)
		{
			#region 初期フォーカス設定
			// Focus is given here rather than in Load because the controls only accept focus once
			// the form is visible.
			switch ((SearchItems)this.comboSearch.SelectedKey)
			{
				case SearchItems.Code:
					this.editCode.Focus();
					break;

				case SearchItems.Name:
					this.editName.Focus();
					break;

				default:
					break;
			}

			#endregion
		}

		/// <summary>
		/// 画面クリア
		/// </summary>
		public void ClearScreen()
		{
			// Clears only the inputs and labels, not the list; SearchChange relies on this when
			// switching to name mode.
			this.editCode.Clear();
			this.editName.Clear();

			this.statusLabel.Text = string.Empty;
			this.labelDataCount.Text = string.Empty;
		}

		#region 検索処理 public int SearchData(SearchItems)

		/// <summary>
		/// データ検索
		/// </summary>
		/// <param name="searchType">検索アイテム</param>
		public int SearchData(SearchItems searchType)
		{
			// Stays -1 when no row is found; the label then shows 0 and the list is disabled. For
			// example, 3 rows give DataCount 3, the label "3件" and an enabled list, while no rows
			// give the label "0件" and a disabled list.
			int DataCount = -1;

			this.listViewResult.SuspendLayout();
			// Removing the sorter keeps each Items.Add from re-sorting, so items appear in table
			// order until a column header is clicked again.
			this.listViewResult.ListViewItemSorter = null;

			this.listViewResult.Items.Clear();

			DataRow[] dr = null;
			
			switch (searchType)
			{
				case SearchItems.Code:
					// Code mode loads every row; narrowing is done later by CodeValidate, which
					// finds the typed code inside this full list.
					dr = MotochoWinApp.GroupMasters.DataSet.dtCustomerGroup.Select();
					break;

				case SearchItems.Name:
					// Contains-match on the name. The text is escaped so that quotes and wildcard
					// characters are matched literally; for example, typing 50% gives LIKE
					// '%50[%]%'.
					dr = MotochoWinApp.GroupMasters.DataSet.dtCustomerGroup.Select("CustomerGroupName LIKE '%" + EscapeLikeValue(this.editName.Text) + "%'");
					break;

				default:
					break;
			}

			#region リストへの読み込み
			try
			{
				// dr stays null for a search type other than Code or Name, which leaves the list
				// empty.
				if (dr != null && dr.Length > 0)
				{
					foreach (DataRow d in dr)
					{
						ListViewItem lvi = new ListViewItem();

						// Relies on the dtCustomerGroup column order: index 0 is the integer ID, 1
						// the code and 2 the name.
						string data = d[1].ToString();
						// Normalizes the code against editCode.CodeLength (4 in the designer), so
						// the list text has the form CodeValidate searches for.
						data = NorlanexCodeConvert.DBFormat(data, this.editCode.CodeLength);

						lvi.Text = data;
						// ResultOK later unboxes this Tag back to an int as the selected ID.
						lvi.Tag = (int)d[0];
						lvi.SubItems.Add(d[2].ToString());
						this.listViewResult.Items.Add(lvi);
					}

					DataCount = this.listViewResult.Items.Count;
				}
			}
			catch
			{
			}
			#endregion

			//件数表示
			this.labelDataCount.Text = string.Format("{0:#,0}件", (DataCount >= 0 ? DataCount : 0));
			// A disabled list tells NameValidate and the down-arrow handler not to move focus into
			// it.
			this.listViewResult.Enabled = (DataCount > 0 ? true : false);

			this.listViewResult.ResumeLayout();
			return DataCount;
		}

		/// <summary>
		/// LIKE 条件に埋め込む文字列をエスケープします。
		/// </summary>
		/// <param name="value">検索文字列</param>
		/// <returns>エスケープ後の文字列</returns>
		private static string EscapeLikeValue(string value)
		{
			// Escapes text for a DataColumn expression. A single quote is doubled to stay inside
			// the quoted literal, and * % [ ] are wrapped in brackets so they count as literal
			// characters; for example, A'B* becomes A''B[*]. A null value yields an empty string.
			StringBuilder sb = new StringBuilder();
			foreach (char c in value ?? string.Empty)
			{
				switch (c)
				{
					case '\'':
						sb.Append("''");
						break;

					case '*':
					case '%':
					case '[':
					case ']':
						sb.Append('[').Append(c).Append(']');
						break;

					default:
						sb.Append(c);
						break;
				}
			}
			return sb.ToString();
		}

		#endregion

		#region 検索方法変更イベント private void SearchChange(SearchItems)

		/// <summary>
		/// 検索方法の変更
		/// </summary>
		/// <param name="searchType">検索するアイテム</param>
		private void SearchChange(SearchItems searchType)
		{
			this.ClearScreen();

			switch (searchType)
			{
				case SearchItems.Code:
					this.editCode.Visible = true;

					this.editName.Visible = false;
					this.labelNameText.Visible = false;

					// Only code mode refreshes the list at once; name mode keeps the previous rows
					// until the user runs a name search.
					this.SearchData(searchType);
					this.editCode.Focus();
					break;

				case SearchItems.Name:
					this.editName.Visible = true;
					this.labelNameText.Visible = true;

					this.editCode.Visible = false;

					this.editName.Focus();
					break;

				default:
					break;
			}

			// The count label is rebuilt from whatever the list holds, because ClearScreen blanked
			// it.
			int count = this.listViewResult.Items.Count;
			this.labelDataCount.Text = string.Format("{0:#,0}件", (count >= 0 ? count : 0));
		}

		#endregion

		#region コード検索時の一致するコードが存在しない時の最初のコードを抜出 private string GetFirstCode(string)

		/// <summary>
		/// コード検索時の一致するコードが存在しない時の最初のコードを抜出します。
		/// </summary>
		/// <param name="whereCode">検索条件コード</param>
		/// <returns>最初のコード</returns>
		private string GetFirstCode(string whereCode)
		{
			// Groups are this program's own data (GroupMasters), so the nearest code is looked up there.
			return GroupMasters.GetNearestGroupCode(MotochoWinApp.GroupMasters.DataSet.dtCustomerGroup, "CustomerGroupCode", whereCode);
		}

		#endregion

		#endregion

		#region Validate系

		/// <summary>
		/// 入力されたコードもしくはリストから選択されたコードをチェックして該当個所を反映します。
		/// </summary>
		private void CodeValidate()
		{
			#region リストが空ならば
			// With nothing to select, focus goes back to the input box of the current mode.
			if (this.listViewResult.Items.Count == 0)
			{
				switch ((SearchItems)this.comboSearch.SelectedKey)
				{
					case SearchItems.Code:
						this.editCode.Focus();
						break;

					case SearchItems.Name:
						this.editName.Focus();
						break;

					default:
						break;
				}
				return;
			}
			#endregion

			#region 検索条件が空のとき
			// An empty code box simply selects and shows the first row.
			if (this.editCode.IsNull)
			{
				//リスト項目を選択しフォーカスを与える
				//ListView内のItem数1以上
				this.listViewResult.Items[0].Selected = true;
				this.listViewResult.Items[0].Focused = true;
				this.listViewResult.Select();
				this.listViewResult.EnsureVisible(0);
				return;
			}
			#endregion

			#region 検索条件が空でない場合

			ListViewItem lvi = null;

			string whereCode = this.editCode.Text;

			// Searches only the item text (the code column) from index 0, with prefix matching
			// turned off.
			lvi = this.listViewResult.FindItemWithText(whereCode, false, 0, false);

			if (lvi != null)
			{
				// TopItem scrolls the match to the top. Copying lvi.Text back puts the normalized
				// list form of the code into the edit box.
				this.listViewResult.TopItem = lvi;
				this.listViewResult.Items[lvi.Index].Selected = true;
				this.listViewResult.Items[lvi.Index].Focused = true;
				this.listViewResult.Select();
				this.listViewResult.EnsureVisible(lvi.Index);
				this.editCode.Text = lvi.Text;
			}
			else
			{
				// When there is no exact hit, GroupMasters supplies the nearest code to the input
				// in DB form; it is formatted to CodeLength before searching the list again. If
				// that also fails, the selection and the edit box are left unchanged.
				string toString = this.GetFirstCode(this.editCode.AsDBString.ToString());

				lvi = this.listViewResult.FindItemWithText(NorlanexCodeConvert.Format(toString, this.editCode.CodeLength), false, 0);
				if (lvi != null)
				{
					this.listViewResult.TopItem = lvi;
					this.listViewResult.Items[lvi.Index].Selected = true;
					this.listViewResult.Items[lvi.Index].Focused = true;
					this.listViewResult.Select();
					this.listViewResult.EnsureVisible(lvi.Index);
					this.editCode.Text = lvi.Text;
				}
			}
			#endregion
		}

		/// <summary>
		/// 入力されたコードもしくはリストから選択されたコードをチェックして該当個所を反映します。
		/// </summary>
		private void NameValidate()
		{
			#region 検索実行
			// The name query runs again on every validation, because the list only reflects the
			// name filter after SearchData runs.
			this.SearchData((SearchItems)this.comboSearch.SelectedKey);
			#endregion

			#region リストが空ならば
			if (this.listViewResult.Items.Count == 0)
			{
				switch ((SearchItems)this.comboSearch.SelectedKey)
				{
					case SearchItems.Code:
						this.editCode.Focus();
						break;

					case SearchItems.Name:
						this.editName.Focus();
						break;

					default:
						break;
				}
				return;
			}
			#endregion

			#region 検索条件が空でないか、又はデータがあるならば
			// Enabled is true only when SearchData found rows, so Items[0] exists here.
			if (this.listViewResult.Enabled)
			{
				//リスト項目を選択しフォーカスを与える
				//ListView内のItem数1以上
				this.listViewResult.Focus();
				this.listViewResult.Items[0].Selected = true;
				this.listViewResult.Items[0].Focused = true;
				this.listViewResult.Select();
				this.listViewResult.EnsureVisible(0);
			}
			#endregion
		}

		#endregion

		/// <summary>
		/// 結果セット
		/// </summary>
		private void ResultOK()
		{
			// The previous result is reset first, so a failed attempt never leaves stale values
			// behind.
			this._SelectedID = -1;
			this._SelectedCode = string.Empty;
			this._SelectedName = string.Empty;

			if (this.listViewResult.SelectedItems.Count == 0)
			{
				// The dialog stays open; the message text comes from the base class.
				MessageBox.Show(this._OK_RESULT_MES_NON);
			}
			else
			{
				// Every item built by SearchData has a Tag, so this branch normally fills all
				// three values.
				if (this.listViewResult.SelectedItems[0].Tag != null)
				{
					this._SelectedCode = this.listViewResult.SelectedItems[0].Text;
					this._SelectedID = (int)this.listViewResult.SelectedItems[0].Tag;
					this._SelectedName = this.listViewResult.SelectedItems[0].SubItems[1].Text;
				}
				
				// Setting DialogResult on a modal form closes it.
				this.DialogResult = DialogResult.OK;
			}
		}

		#region Events

		#region comboSearchイベント

		/// <summary>
		/// KeyDown イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void comboSearch_KeyDown(object sender, KeyEventArgs e)
		{
			#region Returnキー処理
			// Return on the combo box moves focus straight to the input box of the active mode.
			if (e.KeyCode == Keys.Return)
			{
				switch ((SearchItems)this.comboSearch.SelectedKey)
				{
					case SearchItems.Code:
						this.editCode.Focus();
						break;

					case SearchItems.Name:
						this.editName.Focus();
						break;

					default:
						break;
				}
			}
			#endregion
		}

		/// <summary>
		/// SelectedIndexChanged イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void comboSearch_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (sender is NorlanexComboBox)
			{
				NorlanexComboBox s = (NorlanexComboBox)sender;

				//初期処理中にSelectedIndexChangedイベントが発生するが、検索処理を阻止する。
				if (!this.DesignMode)
				{
					// 検索方法の変更処理を行います.
					this.SearchChange((SearchItems)s.SelectedKey);
				}
			}
		}

		#endregion

		#region editCodeイベント

		/// <summary>
		/// KeyDown イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void editCode_KeyDown(object sender, KeyEventArgs e)
		{
			#region Keys.Returnの場合 CausesValidationをtrueに
			// Re-enables validation so the Validate call in KeyPress raises Validating, which runs
			// CodeValidate.
			if (e.KeyCode == Keys.Return)
			{
				this.editCode.CausesValidation = true;
			}
			#endregion

			#region Keys.Right、Keys.Downの場合は検索ボタンへフォーカス
			else if (e.KeyCode == Keys.Right
					||e.KeyCode == Keys.Down)
			{
				// Right and Down move to the search button; its PreviewKeyDown handler then routes
				// the arrows onward.
				this.buttonSearch.Focus();
			}
			#endregion
		}

		/// <summary>
		/// KeyPress イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void editCode_KeyPress(object sender, KeyPressEventArgs e)
		{
			#region Validationイベントの発生
			if (e.KeyChar == (char)Keys.Return)
			{
				// The handler's region marks Focus plus Validate as the way Return raises
				// validation, which makes Return work as a search key.
				this.Focus();
				this.Validate();
			}
			#endregion
		}

		/// <summary>
		/// Enter イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void editCode_Enter(object sender, EventArgs e)
		{
			#region CausesValidationをtrueに
			// Validation is switched on each time focus enters the box.
			this.editCode.CausesValidation = true;
			#endregion
		}

		/// <summary>
		/// Leave イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void editCode_Leave(object sender, EventArgs e)
		{
			//ボタンのKeyがReturnの時に処理をしない様にfalse
			this.editCode.CausesValidation = false;
		}

		/// <summary>
		/// Validating イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void editCode_Validating(object sender, CancelEventArgs e)
		{
			// e.Cancel is never set, so focus is free to move on after the code lookup.
			CodeValidate();
		}

		#endregion

		#region editNameイベント

		/// <summary>
		/// KeyDown イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void editName_KeyDown(object sender, KeyEventArgs e)
		{
			#region Keys.Returnの場合 CausesValidationをtrueに
			if (e.KeyCode == Keys.Return)
			{
				// Same role as in editCode: Return enables validation so that NameValidate runs.
				this.editName.CausesValidation = true;
			}
			#endregion

			#region Keys.Right、Keys.Downの場合は検索ボタンへフォーカス
			else if (e.KeyCode == Keys.Right
					|| e.KeyCode == Keys.Down)
			{
				this.buttonSearch.Focus();
			}
			#endregion
		}

		/// <summary>
		/// KeyPress イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void editName_KeyPress(object sender, KeyPressEventArgs e)
		{
			#region Validationイベントの発生
			if (e.KeyChar == (char)Keys.Return)
			{
				this.Focus();
				// Raises validation on Return so NameValidate performs the search.
				this.Validate();
			}
			#endregion
		}

		/// <summary>
		/// Enter イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void editName_Enter(object sender, EventArgs e)
		{
			#region CausesValidationをtrueに
			// Validation is switched on each time focus enters the box.
			this.editName.CausesValidation = true;
			#endregion
		}

		/// <summary>
		/// Leave イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void editName_Leave(object sender, EventArgs e)
		{
			//ボタンのKeyがReturnの時に処理をしない様にfalse
			this.editName.CausesValidation = false;
		}

		/// <summary>
		/// Validating イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void editName_Validating(object sender, CancelEventArgs e)
		{
			// e.Cancel is never set; the name search runs and focus is free to move on.
			NameValidate();
		}

		#endregion

		#region listViewResultイベント

		/// <summary>
		/// ColumnClick イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void listViewResult_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// When the sorter's SortColumn is not yet this column, it is set and starts
			// descending; each later click on the same column flips between ascending and
			// descending.
			if (e.Column == 0)
			{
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
			{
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

			// Applies the sorter and order chosen above to the current items.
			this.listViewResult.Sort();
		}

		/// <summary>
		/// DoubleClick イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void listViewResult_DoubleClick(object sender, EventArgs e)
		{
			// With no selected item, ResultOK shows a message instead of closing.
			this.ResultOK();
		}

		/// <summary>
		/// KeyPress イベント
		/// </summary>
		/// <param name="sender">イベント発生元オブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void listViewResult_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Return)
			{
				// Return on the list confirms the highlighted item, the same as a double-click.
				this.ResultOK();
			}
		}

		#endregion

		#region buttonSearchボタンクリック処理

		/// <summary>
		/// buttonSearchボタンのClickイベント
		/// </summary>
		/// <param name="sender">イベントの発生したボタンオブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void buttonSearch_Click(object sender, EventArgs e)
		{
			// The search button runs the same validation as pressing Return in the active box.
			switch ((SearchItems)this.comboSearch.SelectedKey)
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
		/// buttonSearchボタンのPreviewKeyDownイベント
		/// </summary>
		/// <param name="sender">イベントの発生したボタンオブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void buttonSearch_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			#region 左キーが押された時
			if (e.KeyCode == Keys.Left)
			{
				switch ((SearchItems)this.comboSearch.SelectedKey)
				{
					case SearchItems.Code:
						this.editCode.Focus();
						break;

					case SearchItems.Name:
						this.editName.Focus();
						break;

					default:
						break;
				}

				// Marking the arrow as an input key stops the form's default arrow navigation from
				// overriding the focus set here.
				e.IsInputKey = true;
			}
			#endregion

			#region 右キーが押された時
			else if (e.KeyCode == Keys.Right)
			{
				// Right arrow is consumed so that focus stays on the button.
				e.IsInputKey = true;
			}
			#endregion

			#region 上キーが押された時
			else if (e.KeyCode == Keys.Up)
			{
				// Up arrow returns to the search-mode combo box.
				this.comboSearch.Focus();

				e.IsInputKey = true;
			}
			#endregion

			#region 下キーが押された時
			else if (e.KeyCode == Keys.Down)
			{
				if (this.listViewResult.Enabled)
				{
					//リスト項目を選択しフォーカスを与える
					//ListView内のItem数1以上
					this.listViewResult.Focus();
					// Guards Items[0], since an enabled list does not by itself prove that it
					// holds rows.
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
			#endregion
		}

		#endregion

		#region buttonOkボタンクリック処理

		/// <summary>
		/// buttonOkボタンのClickイベント
		/// </summary>
		/// <param name="sender">イベントの発生したボタンオブジェクト</param>
		/// <param name="e">添付のEventArgs</param>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			// Goes through the same path as a double-click or Return on the list.
			this.ResultOK();
		}

		#endregion
	
		#endregion Events

		#region Designer

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes designer-created components only on an explicit Dispose, then lets the base
			// form release its own controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			Norlanex.Win.Controls.Bases.NorlanexComboValue comboValueCode = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
			Norlanex.Win.Controls.Bases.NorlanexComboValue comboValueName = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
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
			comboValueCode.Key = 1;
			comboValueCode.Tag = null;
			comboValueCode.Value = "コード検索";
			comboValueName.Key = 2;
			comboValueName.Tag = null;
			comboValueName.Value = "名称検索";
			this.comboSearch.Items.Add(comboValueCode);
			this.comboSearch.Items.Add(comboValueName);
			this.comboSearch.Size = new System.Drawing.Size(101, 21);
			this.comboSearch.SelectedIndexChanged += new System.EventHandler(this.comboSearch_SelectedIndexChanged);
			this.comboSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboSearch_KeyDown);
			// 
			// labelDataEmptyMessage
			// 
			this.labelDataEmptyMessage.Size = new System.Drawing.Size(538, 33);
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
			// CustomerGroupSearchDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(584, 521);
			this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.MinimumSize = new System.Drawing.Size(380, 408);
			this.Name = "CustomerGroupSearchDialog";
			this.Text = "得意先グループ検索";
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

		#endregion

	}
}
