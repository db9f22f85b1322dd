/*
 * Shows a modal list of the rows of tbSA_DivisionCategory that belong to one division kind, and
 * reports the ID, code and name of the row the user confirms. The kind passed to the constructor
 * sets the form title and becomes the DivisionID filter of every query. SearchData fills the list
 * with all codes of the kind, or in name mode only rows whose name matches the name box; in code
 * mode the code box does not filter the query, and CodeValidate instead moves the selection to the
 * typed code or to a nearby code that GetFirstCode finds. ResultOK reads the selected row again by
 * the CategoryID kept in its Tag, fills the Selected properties and closes the dialog with OK.
 * Callers should read the properties only after an OK result.
 */
namespace PelreLio.Motocho.Win.App.SearchDialog
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Norlanex.Bugyo.Types;
	using Norlanex.Bugyo.Sales.Data;
	using Norlanex.Bugyo.Win.Forms;

	/// <summary>
	/// 商品区分検索ダイアログ
	/// </summary>
	public class GoodsDivisionSearchDialog : BaseSearchDialog
	{
		#region フィールド

		/// <summary>
		/// 拠点運用設定
		/// </summary>
		private CorpOperationConfig_SA _operationConfig;

		/// <summary>
		/// 企業コントロールユーティリティ
		/// </summary>
		private BugyoControlUtility _controlUtility;

		/// <summary>
		/// 商品区分コード
		/// </summary>
		private GoodsDivisionCodeKind _goodsDivisionCodeKind = GoodsDivisionCodeKind.GoodsDivision1;

		/// <summary>
		/// コードListViewのソート用
		/// </summary>
		private ListViewColumnSorter _lvwColumnCodeSorter;

		/// <summary>
		/// 名称ListViewのソート用
		/// </summary>
		private ListViewColumnSorter _lvwColumnNameSorter;

		/// <summary>
		/// 選択行のID
		/// </summary>
		private Int32 _SelectedID = -1;

		/// <summary>
		/// 選択行のコード
		/// </summary>
		private string _SelectedCode = string.Empty;

		/// <summary>
		/// 選択行の名称
		/// </summary>
		private string _SelectedName = string.Empty;

		#endregion
		#region プロパティ

		/// <summary>
		/// 選択行のID
		/// </summary>
		public Int32 SelectedID
		{
			// Stays -1 until ResultOK reads a row; ResultOK sets it back to -1 before each lookup.
			get { return _SelectedID; }
		}

		/// <summary>
		/// 選択行のコード
		/// </summary>
		public string SelectedCode
		{
			// Empty until ResultOK reads a row; a non-empty code is formatted to
			// editCode.CodeLength.
			get { return _SelectedCode; }
		}

		/// <summary>
		/// 選択行の名称
		/// </summary>
		public string SelectedName
		{
			// Empty until ResultOK reads a row, and empty again if the row is no longer found.
			get { return _SelectedName; }
		}

		#endregion
		#region 初期化

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="appContainer">企業接続情報</param>
		public GoodsDivisionSearchDialog(MotochoAppContainer appContainer ,CorpOperationConfig_SA operationConfig, GoodsDivisionCodeKind goodsDivisionCodeKind) : base(appContainer)
		{
			// Must run first, because the lines below use editCode and replace the designer title.
			this.InitializeComponent();

			// 拠点運用設定
			_operationConfig = operationConfig;
			// 企業コントロールユーティリティを生成
			_controlUtility = new BugyoControlUtility(_operationConfig);

			// Each list column gets its own sorter, so each column keeps its own sort order
			// between clicks.
			_lvwColumnCodeSorter = new ListViewColumnSorter();
			_lvwColumnNameSorter = new ListViewColumnSorter();

			// SearchData, GetFirstCode and ResultOK cast this value to an integer and use it as
			// DivisionID, so the enum's numeric values must match the DivisionID values stored in
			// the table.
			_goodsDivisionCodeKind = goodsDivisionCodeKind;
			// テキストボックスの設定
			_controlUtility.SetGoodsDivisionCodeTextBoxProperty(this.editCode, _goodsDivisionCodeKind);

			// フォームのタイトルを変更する
			switch (_goodsDivisionCodeKind)
			{
				case GoodsDivisionCodeKind.GoodsDivision1:
					// Item names are indexed in enum order: GoodsDivision1 uses entry 0, and so on.
					// Any other kind keeps the designer title "商品区分検索".
					this.Text = _operationConfig.GoodsDivisionItemName[0] + "検索";
					break;
				case GoodsDivisionCodeKind.GoodsDivision2:
					this.Text = _operationConfig.GoodsDivisionItemName[1] + "検索";
					break;
				case GoodsDivisionCodeKind.GoodsDivision3:
					this.Text = _operationConfig.GoodsDivisionItemName[2] + "検索";
					break;
				case GoodsDivisionCodeKind.GoodsDivision4:
					this.Text = _operationConfig.GoodsDivisionItemName[3] + "検索";
					break;
				case GoodsDivisionCodeKind.GoodsDivision5:
					this.Text = _operationConfig.GoodsDivisionItemName[4] + "検索";
					break;
				case GoodsDivisionCodeKind.GoodsDivision6:
					this.Text = _operationConfig.GoodsDivisionItemName[5] + "検索";
					break;
				case GoodsDivisionCodeKind.GoodsDivision7:
					this.Text = _operationConfig.GoodsDivisionItemName[6] + "検索";
					break;
				case GoodsDivisionCodeKind.GoodsDivision8:
					this.Text = _operationConfig.GoodsDivisionItemName[7] + "検索";
					break;
				case GoodsDivisionCodeKind.GoodsDivision9:
					this.Text = _operationConfig.GoodsDivisionItemName[8] + "検索";
					break;
				case GoodsDivisionCodeKind.GoodsDivision10:
					this.Text = _operationConfig.GoodsDivisionItemName[9] + "検索";
					break;
			}
		}

		#endregion
		#region ロード完了時

		/// <summary>
		/// ロード完了時
		/// </summary>
		private void GoodsDivisionSearchDialog_Load(object sender, EventArgs e)
		{
			// Keeps the designer from opening a database connection.
			if (this.DesignMode == false)
			{
				this.ClearScreen();
				// Both boxes start with validation off; their Enter handlers turn it back on when
				// they receive focus.
				this.editCode.CausesValidation = false;
				this.editName.CausesValidation = false;

				// A key of -1 means no search item is chosen yet, so code search becomes the
				// default.
				if (this.comboSearch.SelectedKey == -1)
				{
					this.comboSearch.SelectedKey = (Int32)SearchItems.Code;
				}
				// Fills the list when the dialog opens; in code mode the query has no text filter,
				// so every category of the kind is listed.
				this.SearchData((SearchItems)this.comboSearch.SelectedKey);
			}
		}

		/// <summary>
		/// フォーム初期表示終了後処理
		/// </summary>
		private void GoodsDivisionSearchDialog_Shown(object sender, EventArgs e)
		{
			// Shown runs after Load, so the box that matches the chosen search item is already
			// visible and can take focus.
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
		#region 商品一覧取得

		/// <summary>
		/// 画面情報のクリア
		/// </summary>
		public void ClearScreen()
		{
			// The list itself is not cleared here; SearchData empties it before refilling.
			this.editCode.Clear();
			this.editName.Clear();
			this.statusLabel.Text = string.Empty;
			this.labelDataCount.Text = string.Empty;
		}

		/// <summary>
		/// データ検索
		/// </summary>
		/// <param name="searchItem">検索条件</param>
		/// <returns>検索件数</returns>
		public int SearchData(SearchItems searchItem)
		{
			// Stays -1 if the query throws, which the lines below show as "0件" and treat as an
			// empty result.
			Int32 count = -1;

			listViewResult.SuspendLayout();

			// リストビューの設定
			listViewResult.ListViewItemSorter = null;
			// With the sorter removed, rows keep the order of the SQL ORDER BY; a column click
			// sets a sorter again.
			listViewResult.Items.Clear();

			#region SQL生成

			Norlanex.Data.SqlSelectCommandBuilder builder = new Norlanex.Data.SqlSelectCommandBuilder();

			builder.Select = "SELECT CategoryID, CategoryCode, CategoryName";
			builder.From = "FROM tbSA_DivisionCategory";
			// Rows are ordered by CodeContext first and only then by CategoryCode.
			builder.OrderBy = "CodeContext ASC, CategoryCode ASC";
			// This is the only filter in code mode; the text of editCode is not part of the query.
			builder.AddWhereAnd.Equal("DivisionID", (Int32)_goodsDivisionCodeKind);

			switch (searchItem)
			{
				// In name mode the text of editName is passed to the builder's Like filter; the
				// "を含む" label is shown next to that box in this mode.
				case SearchItems.Name:
					// 名称検索
					builder.AddWhereAnd.Like("CategoryName", this.editName.Text);
					break;
			}

			#endregion

			try
			{
				#region データ取得

				// Each search opens its own connection, and the using block disposes of it.
				using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(this.AppContainer.CorpConnectionString))
				{
					if (sqlConnection.State != System.Data.ConnectionState.Open)
					{
						sqlConnection.Open();
					}

					using (System.Data.SqlClient.SqlCommand sqlCmdGet = new System.Data.SqlClient.SqlCommand(builder.ToSQL(), sqlConnection))
					{
						System.Data.SqlClient.SqlDataReader dr = sqlCmdGet.ExecuteReader();

						while (dr.Read())
						{
							System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();

							// Column indexes follow the SELECT list: 0 is CategoryID, 1 is
							// CategoryCode and 2 is CategoryName.
							string code = Norlanex.Data.SqlLib.GetSqlDataRederFieldString(dr[1]);
							// Converted with the code box's CodeLength, so the list text can be
							// matched against the box text in CodeValidate.
							code = Norlanex.Utilities.NorlanexCodeConvert.DBFormat(code, this.editCode.CodeLength);
							item.Text = code;
							// The Tag keeps the CategoryID, which ResultOK uses to read the row
							// again.
							item.Tag = Norlanex.Data.SqlLib.GetSqlDataRederFieldInt(dr[0]);

							item.SubItems.Add(Norlanex.Data.SqlLib.GetSqlDataRederFieldString(dr[2]));

							this.listViewResult.Items.Add(item);
						}
					}
				}

				// Set only after every row has been read; if an exception is thrown earlier, count
				// stays -1.
				count = listViewResult.Items.Count;

				#endregion
			}
			catch
			{}

			// For example, 1234 rows show as "1,234件", and a failed query (-1) shows as "0件".
			this.labelDataCount.Text = string.Format("{0:#,0}件", (count >= 0 ? count : 0));

			// NameValidate and the Down key on the search button check Enabled before moving focus
			// into the list.
			this.listViewResult.Enabled = (count > 0);

			listViewResult.ResumeLayout();

			// Returns the row count, or -1 if the query failed; callers in this form ignore the
			// value.
			return count;
		}

		/// <summary>
		/// 検索条件の変更時のリセット
		/// </summary>
		/// <param name="searchItem">検索条件</param>
		private void SearchChange(SearchItems searchItem)
		{
			// The input boxes and labels are cleared, but the rows from the previous search stay
			// in the list.
			this.ClearScreen();

			switch (searchItem)
			{
				case SearchItems.Code:
					this.editCode.Visible = true;
					this.editName.Visible = false;
					this.labelNameText.Visible = false;
					// Code mode reloads the full list right away; name mode waits until editName
					// is validated.
					this.SearchData(searchItem);
					this.editCode.Focus();
					break;
				case SearchItems.Name:
					this.editName.Visible = true;
					this.editCode.Visible = false;
					this.labelNameText.Visible = true;
					this.editName.Focus();
					break;
			}

			// In name mode this counts the rows left from the previous search, because no new
			// search has run yet.
			int count = listViewResult.Items.Count;
			this.labelDataCount.Text = string.Format("{0:#,0}件", (count >= 0 ? count : 0));
		}

		#endregion
		#region データ入力チェック

		/// <summary>
		/// 開始コードの次のコードを取得
		/// </summary>
		/// <param name="whereCode">開始コード</param>
		private string GetFirstCode(string whereCode)
		{
			// Stays empty when neither query finds a code or when a query throws.
			string nextCode = string.Empty;

			#region SQL生成

			Norlanex.Data.SqlSelectCommandBuilder builder = new Norlanex.Data.SqlSelectCommandBuilder();

			// TOP 1 takes only the first row in CodeContext, CategoryCode order among the codes
			// that meet the condition.
			builder.Select = "SELECT TOP 1 CategoryID, CategoryCode, CategoryName";
			builder.From = "FROM tbSA_DivisionCategory";
			builder.OrderBy = "CodeContext ASC, CategoryCode ASC";
			// The typed code is bound to @pCode below; the kind is added to the SQL text as an
			// integer.
			builder.Where = "CategoryCode >= @pCode AND DivisionID = " + (int)_goodsDivisionCodeKind;

			#endregion

			try
			{
				#region 開始コードからの次のコードを取得

				using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(this.AppContainer.CorpConnectionString))
				{
					if (sqlConnection.State != System.Data.ConnectionState.Open)
					{
						sqlConnection.Open();
					}

					using (System.Data.SqlClient.SqlCommand sqlCmdGet = new System.Data.SqlClient.SqlCommand(builder.ToSQL(), sqlConnection))
					{
						sqlCmdGet.Parameters.AddWithValue("pCode", whereCode);

						System.Data.SqlClient.SqlDataReader dr = sqlCmdGet.ExecuteReader();

						// TOP 1 limits the result to at most one row.
						while (dr.Read())
						{
							nextCode = Norlanex.Data.SqlLib.GetSqlDataRederFieldString(dr["CategoryCode"]);
						}
					}

					// Closing the connection also ends the first reader, which would otherwise
					// keep the connection busy for the second command.
					if (sqlConnection.State == System.Data.ConnectionState.Open)
					{
						sqlConnection.Close();
					}

					// Fallback for input above every stored code. For example, with codes 001 to
					// 009 and input 010, the first query returns nothing and the second query,
					// sorted DESC, returns 009.
					if (nextCode == string.Empty)
					{
						if (sqlConnection.State != System.Data.ConnectionState.Open)
						{
							sqlConnection.Open();
						}

						// The same builder is reused: SELECT still has TOP 1, and only ORDER BY
						// and WHERE are replaced.
						builder.OrderBy = "CategoryCode DESC";
						builder.Where = "CategoryCode <= @pCode AND DivisionID = " + (int)_goodsDivisionCodeKind;
						
						using (System.Data.SqlClient.SqlCommand sqlCmdGet = new System.Data.SqlClient.SqlCommand(builder.ToSQL(), sqlConnection))
						{
							sqlCmdGet.Parameters.AddWithValue("pCode", whereCode);

							System.Data.SqlClient.SqlDataReader dr = sqlCmdGet.ExecuteReader();

							while (dr.Read())
							{
								nextCode = Norlanex.Data.SqlLib.GetSqlDataRederFieldString(dr["CategoryCode"]);
							}
						}
					}
				}

				#endregion
			}
			catch
			{}

			// Returns the raw stored code; CodeValidate formats it before searching the list.
			return nextCode;
		}

		/// <summary>
		/// コードのチェック
		/// </summary>
		private void CodeValidate()
		{
			// 取得データがない場合
			if (this.listViewResult.Items.Count == 0)
			{
				// チェック処理を抜ける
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
			// 入力項目がない場合
			if (this.editCode.IsNull == true)
			{
				// リストの先頭を選択して、チェック処理を抜ける
				this.listViewResult.Items[0].Selected = true;
				this.listViewResult.Items[0].Focused = true;
				this.listViewResult.Select();
				this.listViewResult.EnsureVisible(0);
				return;
			}

			// In code mode the list is not filtered, so the typed code is located in the list
			// rather than queried.
			System.Windows.Forms.ListViewItem item = null;
			string where = this.editCode.Text;

			// Searches the code column only, not sub-items, starting at row 0, with prefix
			// matching turned off.
			item = this.listViewResult.FindItemWithText(where, false, 0, false);
			if (item != null)
			{
				#region コードの位置にフォーカスを移動

				// TopItem scrolls the match to the top of the view before it is selected and
				// focused.
				this.listViewResult.TopItem = item;
				this.listViewResult.Items[item.Index].Selected = true;
				this.listViewResult.Items[item.Index].Focused = true;
				this.listViewResult.Select();
				this.listViewResult.EnsureVisible(item.Index);
				// The box takes the list's form of the code.
				this.editCode.Text = item.Text;

				#endregion
			}
			else
			{
				#region 入力値が検索結果の先頭コードより小さい場合はリストの先頭を表示する。

				// The box's database form of the value is used so that it compares with the stored
				// codes.
				string firstCode = GetFirstCode(this.editCode.AsDBString.ToString());

				// This three-argument overload matches by prefix; if nothing matches, the
				// selection and the box text stay as they are.
				item = this.listViewResult.FindItemWithText(Norlanex.Utilities.NorlanexCodeConvert.Format(firstCode, this.editCode.CodeLength), false, 0);

				#endregion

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

		/// <summary>
		/// 名称のチェック
		/// </summary>
		private void NameValidate()
		{
			// コンボボックスの値で再検索
			this.SearchData((SearchItems)this.comboSearch.SelectedKey);

			// 取得データがない場合
			if (this.listViewResult.Items.Count == 0)
			{
				// チェック処理を抜ける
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

			// リストの先頭を選択する
			if (this.listViewResult.Enabled == true)
			{
				// Enabled is true only when the last search returned rows, so Items[0] exists
				// here.
				this.listViewResult.Focus();
				this.listViewResult.Items[0].Selected = true;
				this.listViewResult.Items[0].Focused = true;
				this.listViewResult.Select();
				this.listViewResult.EnsureVisible(0);
			}
		}

		/// <summary>
		/// 選択結果の出力　及び　終了処理
		/// </summary>
		private void ResultOK()
		{
			// Reset first, so a failed or empty lookup leaves -1 and empty strings.
			_SelectedID = -1;
			_SelectedCode = string.Empty;
			_SelectedName = string.Empty;

			// With no selected row, a message is shown and the dialog stays open.
			if (this.listViewResult.SelectedItems.Count != 0)
			{
				// A row without a Tag skips the lookup but still closes with OK and the reset
				// values.
				if (this.listViewResult.SelectedItems[0].Tag != null)
				{
					#region 現在の行のＩＤを出力
					#region SQL文の生成

					Norlanex.Data.SqlSelectCommandBuilder builder = new Norlanex.Data.SqlSelectCommandBuilder();

					builder.Select = "SELECT CategoryID, CategoryCode, CategoryName";
					builder.From = "FROM tbSA_DivisionCategory";
					builder.OrderBy = "CodeContext ASC, CategoryCode ASC";
					builder.AddWhereAnd.Equal("DivisionID", (Int32)_goodsDivisionCodeKind);
					// The selected row is read from the database again by its CategoryID, so the
					// returned values come from the table rather than from the list text.
					builder.AddWhereAnd.Equal("CategoryID", this.listViewResult.SelectedItems[0].Tag);

					#endregion
					#endregion

					try
					{
						using (System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(this.AppContainer.CorpConnectionString))
						{
							if (sqlConnection.State != System.Data.ConnectionState.Open)
							{
								sqlConnection.Open();
							}

							using (System.Data.SqlClient.SqlCommand sqlCmdGet = new System.Data.SqlClient.SqlCommand(builder.ToSQL(), sqlConnection))
							{
								System.Data.SqlClient.SqlDataReader dr = sqlCmdGet.ExecuteReader();

								while (dr.Read())
								{
									string code = Norlanex.Data.SqlLib.GetSqlDataRederFieldString(dr[1]);
									// Only a non-empty code is formatted; an empty code stays
									// empty.
									if (string.IsNullOrEmpty(code) == false)
									{
										code = Norlanex.Utilities.NorlanexCodeConvert.Format(code, this.editCode.CodeLength);
									}

									// If the row has been removed in the meantime, the loop never
									// runs, the reset values remain, and OK is still set.
									_SelectedCode = code;
									_SelectedID = Norlanex.Data.SqlLib.GetSqlDataRederFieldInt(dr[0]);
									_SelectedName = Norlanex.Data.SqlLib.GetSqlDataRederFieldString(dr[2]);
								}
							}
						}
					}
					catch (Exception ex)
					{
						// On an error the method returns before setting DialogResult, so the
						// dialog stays open.
						MessageBox.Show(ex.Message);
						return;
					}
				}

				// Setting DialogResult closes a dialog that was shown with ShowDialog.
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show(_OK_RESULT_MES_NON);
			}
		}

		#endregion
		#region イベント処理
		#region [検索コンボボックス] ／ KeyDown

		/// <summary>
		/// 検索コンボボックス KeyDown処理
		/// </summary>
		private void comboSearch_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the combo box moves focus to the box of the chosen search item.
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
		}
		/// <summary>
		/// 検索コンボボックス SelectedIndexChanged
		/// </summary>
		private void comboSearch_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (sender is Norlanex.Win.Controls.NorlanexComboBox)
			{
				Norlanex.Win.Controls.NorlanexComboBox combo = (Norlanex.Win.Controls.NorlanexComboBox)sender;

				if (this.DesignMode == false)
				{
					// SearchChange shows the box that matches the new search item and, in code
					// mode, reloads the list.
					this.SearchChange((SearchItems)combo.SelectedKey);
				}
			}
		}

		#endregion

		#region [コード] ／ KeyDown

		/// <summary>
		/// コードテキストボックス KeyDown処理
		/// </summary>
		private void editCode_KeyDown(object sender, KeyEventArgs e)
		{
			// The designer attaches this handler to the KeyDown of both editCode and editName.
			if (e.KeyCode == Keys.Return)
			{
				// Enter turns validation on; the KeyPress handler then calls Validate.
				this.editCode.CausesValidation = true;
			}
			else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Down)
			{
				// Right and Down jump to the search button.
				this.buttonSearch.Focus();
			}
		}
		/// <summary>
		/// コードテキストボックス KeyPress処理
		/// </summary>
		private void editCode_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// Validate is called so that validation of the box is raised, and its Validating
				// handler runs the search.
				this.Focus();
				this.Validate();
			}
		}
		/// <summary>
		/// コードテキストボックス Enter処理
		/// </summary>
		private void editCode_Enter(object sender, EventArgs e)
		{
			// Validation is on while the box has focus and off after it leaves.
			this.editCode.CausesValidation = true;
		}
		/// <summary>
		/// コードテキストボックス Leave処理
		/// </summary>
		private void editCode_Leave(object sender, EventArgs e)
		{
			this.editCode.CausesValidation = false;
		}
		/// <summary>
		/// コードテキストボックス Validatiング
		/// </summary>
		private void editCode_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancel is never set, so validation never keeps focus in the box.
			this.CodeValidate();
		}

		#endregion

		#region [名称] ／ KeyDown

		/// <summary>
		/// 名称 KeyDown処理
		/// </summary>
		private void editName_KeyDown(object sender, KeyEventArgs e)
		{
			// Not attached in InitializeComponent, which wires editName's KeyDown to
			// editCode_KeyDown.
			if (e.KeyCode == Keys.Return)
			{
				this.editName.CausesValidation = true;
			}
			else if (e.KeyCode == Keys.Right || e.KeyCode == Keys.Down)
			{
					this.buttonSearch.Focus();
			}
		}
		/// <summary>
		/// 名称 KeyPress処理
		/// </summary>
		private void editName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The designer attaches this handler to the KeyPress of both editCode and editName.
			if (e.KeyChar == '\r')
			{
				this.Focus();
				this.Validate();
			}
		}
		/// <summary>
		/// 名称 Enter処理
		/// </summary>
		private void editName_Enter(object sender, EventArgs e)
		{
			this.editName.CausesValidation = true;
			if ((SearchItems)this.comboSearch.SelectedKey == SearchItems.Name)
			{
				// The IME switches to Hiragana only in name mode.
				this.editName.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			}
		}
		/// <summary>
		/// 名称 Leave処理
		/// </summary>
		private void editName_Leave(object sender, EventArgs e)
		{
			this.editName.CausesValidation = false;
		}
		/// <summary>
		/// 名称 Validatiング
		/// </summary>
		private void editName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Each validation of the name box runs the query again with the current text.
			this.NameValidate();
		}

		#endregion

		#region [一覧] ／ ColumnClick, DoubleClick, KeyPress

		/// <summary>
		/// 一覧 ColumnClick
		/// </summary>
		private void listViewResult_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Column 0 is the code and column 1 is the name; a click on any other column only
			// re-sorts with the current sorter.
			int cNum = e.Column;

			if (cNum == 0)
			{
				this.listViewResult.ListViewItemSorter = this._lvwColumnCodeSorter;

				// Clicking the column the sorter already holds toggles between ascending and
				// descending.
				if (e.Column == this._lvwColumnCodeSorter.SortColumn)
				{
					// 同じ列目をクリックした場合は、ソート順を切り替える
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
					// 前と違うセルをクリックした場合は、降順にする
					this._lvwColumnCodeSorter.SortColumn = e.Column;
					// When the sorter holds a different column, it takes the clicked one and
					// starts in descending order.
					this._lvwColumnCodeSorter.Order = SortOrder.Descending;
				}
			}
			else if (cNum == 1)
			{
				this.listViewResult.ListViewItemSorter = this._lvwColumnNameSorter;

				if (e.Column == this._lvwColumnNameSorter.SortColumn)
				{
					// 同じ列目をクリックした場合は、ソート順を切り替える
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
					// 前と違うセルをクリックした場合は、降順にする
					this._lvwColumnNameSorter.SortColumn = e.Column;
					this._lvwColumnNameSorter.Order = SortOrder.Descending;
				}
			}

			// SearchData removes the sorter, so a new search goes back to SQL order until a column
			// is clicked again.
			this.listViewResult.Sort();

		}
		/// <summary>
		/// 一覧 DoubleClick
		/// </summary>
		private void listViewResult_DoubleClick(object sender, EventArgs e)
		{
			// A double-click and Enter in the list both confirm the selected row.
			this.ResultOK();
		}
		/// <summary>
		/// 一覧 KeyPress
		/// </summary>
		private void listViewResult_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.ResultOK();
			}
		}

		#endregion
		#region [検索] ／ Click, PreviewKeyDown

		/// <summary>
		/// 検索 Click
		/// </summary>
		private void buttonSearch_Click(object sender, EventArgs e)
		{
			// The search button runs the same check that validating the active box runs.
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
		/// 検索 PreviewKeyDown
		/// </summary>
		private void buttonSearch_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Setting IsInputKey marks the arrow key as input for the button, so it is not treated
			// as a focus-navigation key.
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
				e.IsInputKey = true;
			}
			else if (e.KeyCode == Keys.Right)
			{
				// Right stays on the button.
				e.IsInputKey = true;
			}
			else if (e.KeyCode == Keys.Up)
			{
				this.comboSearch.Focus();
				e.IsInputKey = true;
			}
			else if (e.KeyCode == Keys.Down)
			{
				// The list is enabled only after a search returned rows; Count is still checked
				// before row 0 is selected.
				if (this.listViewResult.Enabled == true)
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
		#region 決定　／　Click

		/// <summary>
		/// 決定 Click処理
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			// Does the same as Enter or a double-click in the list.
			this.ResultOK();
		}

		#endregion
		#endregion



		/// <summary>
		/// IDisposable.Dispose の実装 (廃棄処理中に使用するリソースを解放します。)
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			#region 検索条件コンボボックス生成
			Norlanex.Win.Controls.Bases.NorlanexComboValue combo1 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();
			Norlanex.Win.Controls.Bases.NorlanexComboValue combo2 = new Norlanex.Win.Controls.Bases.NorlanexComboValue();

			#endregion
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
			this.labelDataCount.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.None;
			this.labelDataCount.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.labelDataCount.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.None;
			// 
			// labelDataCountTitle
			// 
			this.labelDataCountTitle.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.None;
			this.labelDataCountTitle.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.labelDataCountTitle.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.None;
			// 
			// editCode
			// 
			this.editCode.FocusControlType = Norlanex.Win.Controls.NorlanexFocusControlType.None;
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
			this.editName.FocusControlType = Norlanex.Win.Controls.NorlanexFocusControlType.None;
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

			#region 検索条件コンボボックス生成
			combo1.Key = (int)(SearchItems.Code);
			combo1.Tag = null;
			combo1.Value = "コード検索";

			combo2.Key = (int)(SearchItems.Name);
			combo2.Tag = null;
			combo2.Value = "名称検索";
			this.comboSearch.Items.Add(combo1);
			this.comboSearch.Items.Add(combo2);

			#endregion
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
			this.labelDataEmptyMessage.BorderStyle = Norlanex.Win.Controls.NorlanexBorderStyle.None;
			this.labelDataEmptyMessage.GradientDesignMode = Norlanex.Win.Controls.DesignModeProperties.NorlanexGradient;
			this.labelDataEmptyMessage.GradientMode = Norlanex.Win.Controls.NorlanexGradientMode.None;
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
			// GoodsDivisionSearchDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(584, 520);
			this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			this.Name = "GoodsDivisionSearchDialog";
			this.Text = "商品区分検索";
			this.Load += new System.EventHandler(this.GoodsDivisionSearchDialog_Load);
			this.Shown += new System.EventHandler(this.GoodsDivisionSearchDialog_Shown);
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
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Shows "を含む" next to the name box; it is visible only in name mode.
		/// </summary>
		private System.Windows.Forms.Label labelNameText;
		/// <summary>
		/// Code column, 100 pixels wide; the column clicked here uses _lvwColumnCodeSorter.
		/// </summary>
		private System.Windows.Forms.ColumnHeader columnHeader1;
		/// <summary>
		/// Name column, 300 pixels wide; the column clicked here uses _lvwColumnNameSorter.
		/// </summary>
		private System.Windows.Forms.ColumnHeader columnHeader2;
	}
}
