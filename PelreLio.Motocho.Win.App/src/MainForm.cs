/*
 * Runs the main window for searching slip detail rows, where the grid switches between sales and
 * purchase modes, shows one of five display patterns, and lets Escape cancel a running background
 * search. The constructor applies saved settings and builds the database helper. Load clears the
 * screen, sets up the controls and restores the last mode, and Shown starts the first search. The
 * current mode and _beforeDisplayPattern together form the key under which the grid layout is
 * saved when the mode changes and when the form closes. Closing is refused while the search worker
 * is busy, and once it proceeds the mode and quick-search items are saved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Norlanex.Types;
using Norlanex.Data;
using Norlanex.Extensions;
using Norlanex.Utilities;
using Norlanex.Win.Forms;
using Norlanex.Win.Controls;
using Norlanex.Win.Controls.Bases;
using Norlanex.Bugyo.Sales.Data;
using Norlanex.Bugyo.Win.Forms;
using PelreLio.Motocho.Win.App.Common;
using PelreLio.Motocho.Win.App.Properties;


namespace PelreLio.Motocho.Win.App
{
	/// <summary>
	/// 売上・仕入伝票明細検索メイン画面
	/// </summary>
	public partial class MainForm : NorlanexBaseForm
	{
		// 各定数定義
		private const int _DIVIDER_WIDTH_NORMAL = 0;
		private const int _DIVIDER_WIDTH_FROZEN = 2;

		private bool _formClosingFlg;
		/// <summary>
		/// Display pattern whose grid layout is saved under the current mode when the mode changes
		/// or the form closes; 0 means there is nothing to save, so both save calls check that it
		/// is greater than 0.
		/// </summary>
		private int _beforeDisplayPattern;
		private CorpDatabaseUtilities corpDatabaseUtilities;
		/// <summary>
		/// Disposed in FormClosed if it exists and has not been disposed yet.
		/// </summary>
		private SearchConditionDialog _searchConditionDialog;
		private DataGridViewCellStyle _selectedCellStyle;
		private DataGridViewCell _beforeCell;
		private DataGridViewCellStyle _beforeCellStyle;
		private DataGridViewColumn _rightClickedColumn;

		#region コントロール

		private IContainer components;
		private MenuStrip miniToolStrip;
		private MenuStrip menuStrip;
		private ToolStripMenuItem menuFiles;
		private ToolStripMenuItem menuItemAlwaysOnTop;
		private ToolStripMenuItem menuItemFont;
		private ToolStripMenuItem menuItemQuit;
		private NorlanexPanel panelHeader;
		private Label labelFinancialYearEndTitle;
		private Label labelPeriodStartDateTitle;
		private Label labelPeriodStartDate;
		private Label labelFinancialYearEnd;
		private Label labelEntityName;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel statusLabelMessage;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private NorlanexButton buttonSearchMode;
		private ToolStripStatusLabel statusLabelFooter;
		private BackgroundWorker bwSearchData;
		private ToolStripMenuItem MenuItemRefleshData;
		private ToolStripMenuItem MenuItemSearchData;
		private ToolStripMenuItem MenuItemExportData;
		private ToolStripMenuItem MenuItemModeChange;
		private ToolStripProgressBar statusProgressBarSearching;
		private ToolStripComboBox comboBoxQuickSearch;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem menuItemSettings;
		private ToolStripMenuItem menuItemBugyoSetting;
		private ToolStripMenuItem menuItemSearchDatabase;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem menuItemVersion;
		private ToolStripMenuItem menuItemQuickSearchTitle;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem menuItemGroupMaster;
		private NorlanexPanel panelBusinessConnection;
		private NorlanexDataGridView gridResult;
		private Panel panelDetail;
		private Panel panelDisplayPattern;
		private RadioButton radioDisplayPattern5;
		private RadioButton radioDisplayPattern4;
		private RadioButton radioDisplayPattern3;
		private RadioButton radioDisplayPattern2;
		private RadioButton radioDisplayPattern1;
		private Button buttonPatternSetteing;
		private Label labelCustomerName2;
		private Label labelCustomerName1;
		private NorlanexPanel panelGoods;
		private Label labelGoodsName1;
		private ContextMenuStrip contextMenuGrid;
		private ToolStripMenuItem menuCopyGoodsCode1;
		private ToolStripMenuItem menuCopyGoodsName1;
		private ToolStripMenuItem menuCopyGoodsCode2;
		private ToolStripMenuItem menuCopyGoodsCode3;
		private ToolStripMenuItem menuCopyGoodsName2;
		private ToolStripMenuItem menuCopyGoodsName3;
		private ToolStripSeparator toolStripMenuItem1;
		private NorlanexButton buttonTest;
		private ToolStripMenuItem menuItemDisplaySetting;
		private ToolStripMenuItem menuItemHeaderDisplayBusinessConnection;
		private ToolStripMenuItem menuItemHeaderDisplayGoods;
		private ToolStripMenuItem menuItemGuide;
		private ToolStripStatusLabel statusLabelCellAddress;
		private ContextMenuStrip contextMenuColumnHeader;
		private ToolStripMenuItem menuItemFrozenColumn;
		private ToolStripStatusLabel statusLabelTotal;
		private ToolStripMenuItem menuItemInvisibleColumn;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem menuItemAlignCodeFigure;
		private DataGridViewTextBoxColumn ColumnDatabaseName;
		private DataGridViewTextBoxColumn ColumnSlipHeaderID;
		private DataGridViewTextBoxColumn ColumnSlipDetailID;
		private DataGridViewTextBoxColumn ColumnCustomerCode;
		private DataGridViewTextBoxColumn ColumnCustomerName1;
		private DataGridViewTextBoxColumn ColumnCustomerName2;
		private DataGridViewTextBoxColumn ColumnCustomerChargePersonName;
		private DataGridViewTextBoxColumn ColumnSalesDate;
		private DataGridViewTextBoxColumn ColumnDemandDate;
		private DataGridViewTextBoxColumn ColumnSlipNo;
		private DataGridViewTextBoxColumn ColumnGoodsCode1;
		private DataGridViewTextBoxColumn ColumnGoodsCode2;
		private DataGridViewTextBoxColumn ColumnGoodsCode3;
		private DataGridViewTextBoxColumn ColumnGoodsName1;
		private DataGridViewTextBoxColumn ColumnGoodsName2;
		private DataGridViewTextBoxColumn ColumnGoodsName3;
		private DataGridViewTextBoxColumn ColumnWarehouseCode;
		private DataGridViewTextBoxColumn ColumnWarehouseName;
		private DataGridViewTextBoxColumn ColumnOrderNo;
		private DataGridViewTextBoxColumn ColumnTheNoOfInclude1;
		private DataGridViewTextBoxColumn ColumnTheNoOfInclude2;
		private DataGridViewTextBoxColumn ColumnTheNoOfBox;
		private DataGridViewTextBoxColumn ColumnQuantity;
		private DataGridViewTextBoxColumn ColumnUnit;
		private DataGridViewTextBoxColumn ColumnUnitPrice;
		private DataGridViewTextBoxColumn ColumnSalesMoney;
		private DataGridViewTextBoxColumn ColumnOutsideTaxMoney;
		private DataGridViewTextBoxColumn ColumnConsumptionTaxMoney;
		private DataGridViewTextBoxColumn ColumnUnitCostPrice;
		private DataGridViewTextBoxColumn ColumnSalesCostPrice;
		private DataGridViewTextBoxColumn ColumnRemark;
		private DataGridViewTextBoxColumn ColumnChargePersonCode;
		private DataGridViewTextBoxColumn ColumnChargePersonName;
		private DataGridViewTextBoxColumn ColumnProjectCode;
		private DataGridViewTextBoxColumn ColumnProjectName;
		private DataGridViewTextBoxColumn ColumnDepartmentCode;
		private DataGridViewTextBoxColumn ColumnDepartmentName;
		private DataGridViewTextBoxColumn ColumnCreditCompanyCode;
		private DataGridViewTextBoxColumn ColumnCreditCompanyName;
		private DataGridViewTextBoxColumn ColumnSummary;
		private DataGridViewTextBoxColumn ColumnSummary2;
		private DataGridViewTextBoxColumn ColumnSummary3;
		private DataGridViewTextBoxColumn ColumnDestinationName1;
		private DataGridViewTextBoxColumn ColumnDestinationName2;
		private DataGridViewTextBoxColumn ColumnDestinationAbbreviation;
		private DataGridViewTextBoxColumn ColumnDestinationChargePerson;
		private DataGridViewTextBoxColumn ColumnDestinationHonorificTitle;
		private DataGridViewTextBoxColumn ColumnDestinationZipCode;
		private DataGridViewTextBoxColumn ColumnDestinationAddress1;
		private DataGridViewTextBoxColumn ColumnDestinationAddress2;
		private DataGridViewTextBoxColumn ColumnDestinationPhoneNo;
		private DataGridViewTextBoxColumn ColumnDestinationFaxNo;
		private ToolTip toolTipHint;
		private ToolStripMenuItem menuItemHelp;

		#endregion

		/// <summary>
		/// Starts as None, so the first real mode assigned in Load always counts as a change and
		/// runs the full setup in the setter.
		/// </summary>
		private SlipKind _searchMode = SlipKind.None;
		/// <summary>
		/// 画面の起動モード
		/// </summary>
		public SlipKind SearchMode {
			// Assigning the value the mode already has does nothing: no layout save, no grid clear
			// and no header change.
			get { return this._searchMode; }
			set {
				if (this._searchMode != value) {
					// This save runs before _searchMode is overwritten, so SearchMode still
					// returns the old mode and the layout goes under the old key. For example,
					// leaving SalesSlip with pattern 3 saves under this.Name + "_SalesSlip3",
					// because concatenation uses the enum member name.
					if (this._searchMode != SlipKind.None && this._beforeDisplayPattern > 0) {
						NorlanexControlSerialize.SaveGridProperties(this.gridResult, this.Name + "_" + SearchMode + this._beforeDisplayPattern);
					}

					// From here on SearchMode returns the new mode. Switching back to None stores
					// the value but skips all of the setup below.
					this._searchMode = value;

					if (this._searchMode != SlipKind.None) {
						int displayPattern = 0;
						// Rows from the previous mode are removed and the status labels cleared,
						// so no result from the other slip kind stays on screen.
						this.gridResult.Rows.Clear();
						this.clearStatusStrip();
						// Reset so that a later mode change, or the close handler, does not save
						// under a pattern that belonged to the previous mode.
						this._beforeDisplayPattern = 0;

						switch (this._searchMode) {
							// In sales mode the headers read as customer fields. The
							// credit-company, destination and cost columns take the back color of
							// the customer code column, so they match the ordinary columns. Their
							// Visible flag is not changed here.
							case SlipKind.SalesSlip:
								// ロゴの設定
								this.buttonSearchMode.Image = Resources.LogoSA;
								// 列名の変更
								this.gridResult.Columns[this.ColumnCustomerCode.Index].HeaderText              = "得意先コード";
								this.gridResult.Columns[this.ColumnCustomerName1.Index].HeaderText             = "得意先名１";
								this.gridResult.Columns[this.ColumnCustomerName2.Index].HeaderText             = "得意先名２";
								this.gridResult.Columns[this.ColumnCustomerChargePersonName.Index].HeaderText  = "得意先担当者";
								this.gridResult.Columns[this.ColumnSalesDate.Index].HeaderText                 = "売上日付";
								this.gridResult.Columns[this.ColumnDemandDate.Index].HeaderText                = "請求日付";
								this.gridResult.Columns[this.ColumnSalesMoney.Index].HeaderText                = "売上金額";
								// 列の色変更
								var backColor = this.gridResult.Columns[this.ColumnCustomerCode.Index].DefaultCellStyle.BackColor;
								this.gridResult.Columns[this.ColumnCreditCompanyCode.Index].DefaultCellStyle.BackColor       = backColor;
								this.gridResult.Columns[this.ColumnCreditCompanyName.Index].DefaultCellStyle.BackColor       = backColor;
								this.gridResult.Columns[this.ColumnDestinationName1.Index].DefaultCellStyle.BackColor        = backColor;
								this.gridResult.Columns[this.ColumnDestinationName2.Index].DefaultCellStyle.BackColor        = backColor;
								this.gridResult.Columns[this.ColumnDestinationAbbreviation.Index].DefaultCellStyle.BackColor = backColor;
								this.gridResult.Columns[this.ColumnDestinationChargePerson.Index].DefaultCellStyle.BackColor = backColor;
								this.gridResult.Columns[this.ColumnDestinationHonorificTitle.Index].DefaultCellStyle.BackColor = backColor;
								this.gridResult.Columns[this.ColumnDestinationZipCode.Index].DefaultCellStyle.BackColor       = backColor;
								this.gridResult.Columns[this.ColumnDestinationAddress1.Index].DefaultCellStyle.BackColor      = backColor;
								this.gridResult.Columns[this.ColumnDestinationAddress2.Index].DefaultCellStyle.BackColor      = backColor;
								this.gridResult.Columns[this.ColumnDestinationPhoneNo.Index].DefaultCellStyle.BackColor       = backColor;
								this.gridResult.Columns[this.ColumnDestinationFaxNo.Index].DefaultCellStyle.BackColor         = backColor;
								this.gridResult.Columns[this.ColumnUnitCostPrice.Index].DefaultCellStyle.BackColor            = backColor;
								this.gridResult.Columns[this.ColumnSalesCostPrice.Index].DefaultCellStyle.BackColor           = backColor;
								// GridViewの表示パターンを初期値に
								displayPattern = Settings.Default.LastDisplayPatternSalesSlip;

								break;

							// In purchase mode the same columns are relabelled as supplier fields.
							case SlipKind.BuySlip:
								// ロゴの設定
								this.buttonSearchMode.Image = Resources.LogoST;
								// 列名の変更
								this.gridResult.Columns[this.ColumnCustomerCode.Index].HeaderText              = "仕入先コード";
								this.gridResult.Columns[this.ColumnCustomerName1.Index].HeaderText             = "仕入先名１";
								this.gridResult.Columns[this.ColumnCustomerName2.Index].HeaderText             = "仕入先名２";
								this.gridResult.Columns[this.ColumnCustomerChargePersonName.Index].HeaderText  = "仕入先担当者";
								this.gridResult.Columns[this.ColumnSalesDate.Index].HeaderText                 = "仕入日付";
								this.gridResult.Columns[this.ColumnDemandDate.Index].HeaderText                = "精算日付";
								this.gridResult.Columns[this.ColumnSalesMoney.Index].HeaderText                = "仕入金額";
								// 列の色変更
								this.gridResult.Columns[this.ColumnCreditCompanyCode.Index].DefaultCellStyle.BackColor       = MotochoConsts.AlwaysHiddenCulumnBackColor;
								this.gridResult.Columns[this.ColumnCreditCompanyName.Index].DefaultCellStyle.BackColor       = MotochoConsts.AlwaysHiddenCulumnBackColor;
								this.gridResult.Columns[this.ColumnDestinationName1.Index].DefaultCellStyle.BackColor        = MotochoConsts.AlwaysHiddenCulumnBackColor;
								this.gridResult.Columns[this.ColumnDestinationName2.Index].DefaultCellStyle.BackColor        = MotochoConsts.AlwaysHiddenCulumnBackColor;
								this.gridResult.Columns[this.ColumnDestinationAbbreviation.Index].DefaultCellStyle.BackColor = MotochoConsts.AlwaysHiddenCulumnBackColor;
								this.gridResult.Columns[this.ColumnDestinationChargePerson.Index].DefaultCellStyle.BackColor = MotochoConsts.AlwaysHiddenCulumnBackColor;
								this.gridResult.Columns[this.ColumnDestinationHonorificTitle.Index].DefaultCellStyle.BackColor= MotochoConsts.AlwaysHiddenCulumnBackColor;
								this.gridResult.Columns[this.ColumnDestinationZipCode.Index].DefaultCellStyle.BackColor       = MotochoConsts.AlwaysHiddenCulumnBackColor;
								this.gridResult.Columns[this.ColumnDestinationAddress1.Index].DefaultCellStyle.BackColor      = MotochoConsts.AlwaysHiddenCulumnBackColor;
								this.gridResult.Columns[this.ColumnDestinationAddress2.Index].DefaultCellStyle.BackColor      = MotochoConsts.AlwaysHiddenCulumnBackColor;
								this.gridResult.Columns[this.ColumnDestinationPhoneNo.Index].DefaultCellStyle.BackColor       = MotochoConsts.AlwaysHiddenCulumnBackColor;
								this.gridResult.Columns[this.ColumnDestinationFaxNo.Index].DefaultCellStyle.BackColor         = MotochoConsts.AlwaysHiddenCulumnBackColor;
								this.gridResult.Columns[this.ColumnUnitCostPrice.Index].DefaultCellStyle.BackColor            = MotochoConsts.AlwaysHiddenCulumnBackColor;
								this.gridResult.Columns[this.ColumnSalesCostPrice.Index].DefaultCellStyle.BackColor           = MotochoConsts.AlwaysHiddenCulumnBackColor;
								// 列を隠す
								this.gridResult.Columns[this.ColumnCreditCompanyCode.Index].Visible             = false;
								this.gridResult.Columns[this.ColumnCreditCompanyName.Index].Visible             = false;
								this.gridResult.Columns[this.ColumnDestinationName1.Index].Visible              = false;
								this.gridResult.Columns[this.ColumnDestinationName2.Index].Visible              = false;
								this.gridResult.Columns[this.ColumnDestinationAbbreviation.Index].Visible       = false;
								this.gridResult.Columns[this.ColumnDestinationChargePerson.Index].Visible       = false;
								this.gridResult.Columns[this.ColumnDestinationHonorificTitle.Index].Visible     = false;
								this.gridResult.Columns[this.ColumnDestinationZipCode.Index].Visible            = false;
								this.gridResult.Columns[this.ColumnDestinationAddress1.Index].Visible           = false;
								this.gridResult.Columns[this.ColumnDestinationAddress2.Index].Visible           = false;
								this.gridResult.Columns[this.ColumnDestinationPhoneNo.Index].Visible            = false;
								this.gridResult.Columns[this.ColumnDestinationFaxNo.Index].Visible              = false;
								this.gridResult.Columns[this.ColumnUnitCostPrice.Index].Visible                 = false;
								this.gridResult.Columns[this.ColumnSalesCostPrice.Index].Visible                = false;

								// GridViewの表示パターンを初期値に
								displayPattern = Settings.Default.LastDisplayPatternBuySlip;

								break;
						}

						// A stored value of 0 means no pattern has been saved for this mode yet,
						// so it falls back to 1. Setting DisplayPattern checks the matching radio
						// button and applies the frozen-column settings. SetGridCulumnProperty is
						// then called again on the next line.
						if (displayPattern == 0) {
							displayPattern = 1;
						}
						// GridViewの表示パターンを初期値に
						this.DisplayPattern = displayPattern;

						// GridViewの固定列
						SetGridCulumnProperty();
					}
				}
			}
		}

		/// <summary>
		/// 条件保存用構造体
		/// </summary>
		public SearchConditionPatternSettings lastSearchCondition       { get; set; }
		public SearchConditionPatternSettings lastSearchConditionEx     { get; set; }

		/// <summary>
		/// 表示パターン
		/// </summary>
		private int DisplayPattern {
			// Reads the pattern from the radio buttons in order 1 to 5, so the last checked one
			// wins. If none is checked the result is 1.
			get {
				int ret = 1;
				if (this.radioDisplayPattern1.Checked) {
					ret = 1;
				}

				if (this.radioDisplayPattern2.Checked) {
					ret = 2;
				}

				if (this.radioDisplayPattern3.Checked) {
					ret = 3;
				}

				if (this.radioDisplayPattern4.Checked) {
					ret = 4;
				}

				if (this.radioDisplayPattern5.Checked) {
					ret = 5;
				}

				return ret;
			}

			// A value from 1 to 5 checks the matching radio button. Any other value leaves the
			// radios unchanged but still reapplies the frozen-column settings.
			set {
				int value2 = value;
				switch (value2) {
					case 1:
						this.radioDisplayPattern1.Checked = true;
						break;

					case 2:
						this.radioDisplayPattern2.Checked = true;
						break;

					case 3:
						this.radioDisplayPattern3.Checked = true;
						break;

					case 4:
						this.radioDisplayPattern4.Checked = true;
						break;

					case 5:
						this.radioDisplayPattern5.Checked = true;
						break;
				}

				// GridViewの固定列
				SetGridCulumnProperty();
			}
		}

		#region 初期処理

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MainForm()
		{
			// The designer fields must exist before anything below touches the menus or the grid.
			InitializeComponent();
			// Mono registers a menu shortcut (F5/F8/F11/F12) only when ShortcutKeys is set on an
			// item already laid out on its strip
			if (MonoHost.IsMono) {
				this.menuStrip.PerformLayout();
				foreach (ToolStripItem item in this.menuStrip.Items) {
					ToolStripMenuItem menuItem = item as ToolStripMenuItem;
					if (menuItem != null && menuItem.ShortcutKeys != Keys.None) {
						Keys keys = menuItem.ShortcutKeys;
						menuItem.ShortcutKeys = Keys.None;
						menuItem.ShortcutKeys = keys;
					}
				}
			}
			// The connection string comes from the application container; the helper built from it
			// is kept for the form's whole lifetime.
			var connectionString = MotochoWinApp.AppContainer.ResourceConnectionString;
			corpDatabaseUtilities = new CorpDatabaseUtilities(connectionString);
			// The saved font and the four saved menu check states are applied before the form is
			// first shown.
			fontSetting(Settings.Default.FontSetting);

			this.menuItemAlwaysOnTop.Checked = Settings.Default.AlwaysOnTop;
			this.menuItemHeaderDisplayBusinessConnection.Checked = Settings.Default.HeaderDisplayBusinessConnection;
			this.menuItemHeaderDisplayGoods.Checked = Settings.Default.HeaderDisplayGoods;
			this.menuItemAlignCodeFigure.Checked = Settings.Default.AlignCodeFigure;
			// テストボタン非表示
			this.buttonTest.Visible = false;
			// ヘッダ非表示
			this.panelBusinessConnection.Visible = false;
			this.panelGoods.Visible = false;
			// メニューの表示順調整
			var menuIndex = this.menuStrip.Items.IndexOf(this.menuFiles);
			// A separator goes after the file menu and another after the mode-change item. If an
			// item were not on the strip, IndexOf would return -1 and the separator would be
			// inserted at position 0.
			this.menuStrip.Items.Insert(menuIndex+1, new ToolStripSeparator());

			menuIndex = this.menuStrip.Items.IndexOf(this.MenuItemModeChange);
			this.menuStrip.Items.Insert(menuIndex + 1, new ToolStripSeparator());
			
			// キー操作設定
			this.KeyPreview = true;

			// 現在行用書式
			this._selectedCellStyle = this.gridResult.DefaultCellStyle.Clone();
			this._selectedCellStyle.SelectionBackColor = this.panelHeader.BackColor;

			// GridViewが自動で列を作らないようにする
			this.gridResult.AutoGenerateColumns = false;
		}

		/// <summary>
		/// フォームロード処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MainForm_Load(object sender, EventArgs e)
		{
			// 画面初期化
			this.clearScreen(this);

			// フォームのコントロールを設定
			this.settingFormControls();

			// 起動モードの取得
			this.SearchMode = (SlipKind)Settings.Default.LastSearchMode;
			if ( this.SearchMode == SlipKind.None ) {
				this.SearchMode = SlipKind.SalesSlip;
			}

			// Quick-search entries are loaded only after the mode is in place.
			this.QuickSearchItemsLoad();
		}

		/// <summary>
		/// フォーム表示時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MainForm_Shown(object sender, EventArgs e)
		{
			// Forces the window to paint before SearchData starts, so it is drawn before the first
			// search begins.
			this.Refresh();

			this.SearchData();
		}

		/// <summary>
		/// フォームクローズ前処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			switch (e.CloseReason)
			{
				case CloseReason.UserClosing:
					// Only a close started by the user is refused while the worker is busy. Task
					// Manager, shutdown and Application.Exit closes go ahead even during a search.
					if(this.bwSearchData.IsBusy) {
						e.Cancel = true;
					}
					break;

				case CloseReason.TaskManagerClosing:
				case CloseReason.WindowsShutDown:
				case CloseReason.ApplicationExitCall:
					break;

				default:
					break;
			}

			// Other FormClosing handlers may also have set Cancel, so the flag is raised only when
			// the close is really going ahead.
			if (e.Cancel == false)
			{
				this._formClosingFlg = true;
			}
		}

		/// <summary>
		/// フォームクローズ時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The dialog is kept between searches, so it must be disposed here; the IsDisposed
			// check avoids disposing it twice.
			if (this._searchConditionDialog != null && !this._searchConditionDialog.IsDisposed)
			{
				this._searchConditionDialog.Dispose();
			}

			// GridViewの表示状態を保存
			if (this._beforeDisplayPattern > 0) {
				NorlanexControlSerialize.SaveGridProperties(this.gridResult, this.Name + "_" + SearchMode + this._beforeDisplayPattern);
			}

			// 起動モードを保存
			Settings.Default.LastSearchMode = (int)SearchMode;
			// The settings are saved before QuickSearchItemsSave runs.
			Settings.Default.Save();

			// クイック検索
			this.QuickSearchItemsSave();
		}

		/// <summary>
		/// キー入力時のイベント（KeyPreviewがtrueになると、全てのキー入力で反応する）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MainForm_KeyDown(object sender, KeyEventArgs e)
		{
			// Escape only sends a cancel request. The worker stops only if its own code checks
			// CancellationPending, and CancelAsync throws InvalidOperationException when
			// WorkerSupportsCancellation is false.
			if (e.KeyCode == Keys.Escape && this.bwSearchData.IsBusy)
			{
				//BackgroundWorkerにキャンセル要求を送る
				this.bwSearchData.CancelAsync();

				//イベントハンドラでイベントを処理したよ、という印
				e.SuppressKeyPress = true;
			}
		}

		/// <summary>
		/// 画面の入力と画面に表示するデータを削除する
		/// </summary>
		/// <param name="control"></param>
		private void clearScreen(Control control)
		{
			// This clears the Norlanex controls across the whole form on every call, including the
			// recursive calls for child controls, so the work is repeated once for each container.
			NorlanexControlClass.ClearNorlanexContolsText(this);

			// ステータスバーを削除
			this.clearStatusStrip();

			// Walks the control tree depth-first: each container is handled by a recursive call,
			// and then the checks below run for the control itself.
			foreach (Control c in control.Controls)
			{
				// StatusStripをクリア
				if (c is StatusStrip)
				{
					// Status strips nested anywhere in the tree are cleared too, not only the
					// form's own statusStrip.
					var ss = c as StatusStrip;
					foreach (var item in ss.Items)
					{
						if (item is ToolStripStatusLabel)
						{
							(item as ToolStripStatusLabel).Text = string.Empty;
						}
					}
				}
				if (c.HasChildren) this.clearScreen(c);
				// The two title labels are matched by Name and keep their fixed text; every other
				// label is blanked, including the value labels beside those titles.
				if (c is Label && c.Name != this.labelFinancialYearEndTitle.Name && c.Name != this.labelPeriodStartDateTitle.Name)
				{
					(c as Label).Text = string.Empty;
				}
				if (c is TextBoxBase)
				{
					(c as TextBoxBase).Clear();
				}
				// The selection is cleared before the rows are removed. Rows.Clear throws on a
				// grid bound to a data source, so this step assumes the grid holds unbound rows.
				if (c is DataGridView)
				{
					(c as DataGridView).ClearSelection();
					(c as DataGridView).Rows.Clear();
				}
			}
		}

		#endregion

		#region その他処理

		/// <summary>
		/// ステータスバーをクリアする
		/// </summary>
		private void clearStatusStrip() {
			// Only status labels are blanked; the progress bar and any other strip items keep
			// their state.
			foreach ( var item in this.statusStrip.Items ) {
				if ( item is ToolStripStatusLabel ) {
					(item as ToolStripStatusLabel).Text = string.Empty;
				}
			}
		}
		#endregion

	}
}
