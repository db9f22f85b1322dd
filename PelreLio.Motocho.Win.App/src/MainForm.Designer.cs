using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Norlanex;
using Norlanex.Data;
using Norlanex.Types;
using Norlanex.Utilities;
using Norlanex.Win.Controls;
using Norlanex.Win.Forms;
using Norlanex.Bugyo.Types;
using Norlanex.Bugyo.Connection;
using Norlanex.Bugyo.Sales.Data;
using Norlanex.Bugyo.Win.Forms;
using Prop = PelreLio.Motocho.Win.App.Properties.Settings;

///--------------------------------------------------------
/// <summary>
///     元帳上手アプリケーションのメインフォーム </summary>
///--------------------------------------------------------
namespace PelreLio.Motocho.Win.App
{
	public partial class MainForm : NorlanexBaseForm
	{
		#region  デザイナによって生成されたコード 

		///--------------------------------------------------------
		/// <summary>
		///		デザイナ サポートに必要なメソッドです。このメソッド 
		///		の内容をコード エディタで変更しないでください。</summary>
		///--------------------------------------------------------
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.miniToolStrip = new System.Windows.Forms.MenuStrip();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAlwaysOnTop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemFont = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemBugyoSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSearchDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemGroupMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDisplaySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHeaderDisplayBusinessConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHeaderDisplayGoods = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemAlignCodeFigure = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemGuide = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRefleshData = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSearchData = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemExportData = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemModeChange = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemQuickSearchTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBoxQuickSearch = new System.Windows.Forms.ToolStripComboBox();
            this.menuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.panelHeader = new Norlanex.Win.Controls.NorlanexPanel();
            this.buttonTest = new Norlanex.Win.Controls.NorlanexButton();
            this.panelDisplayPattern = new System.Windows.Forms.Panel();
            this.buttonPatternSetteing = new System.Windows.Forms.Button();
            this.radioDisplayPattern5 = new System.Windows.Forms.RadioButton();
            this.radioDisplayPattern4 = new System.Windows.Forms.RadioButton();
            this.radioDisplayPattern3 = new System.Windows.Forms.RadioButton();
            this.radioDisplayPattern2 = new System.Windows.Forms.RadioButton();
            this.radioDisplayPattern1 = new System.Windows.Forms.RadioButton();
            this.buttonSearchMode = new Norlanex.Win.Controls.NorlanexButton();
            this.labelFinancialYearEndTitle = new System.Windows.Forms.Label();
            this.labelPeriodStartDateTitle = new System.Windows.Forms.Label();
            this.labelPeriodStartDate = new System.Windows.Forms.Label();
            this.labelFinancialYearEnd = new System.Windows.Forms.Label();
            this.labelEntityName = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabelFooter = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusProgressBarSearching = new System.Windows.Forms.ToolStripProgressBar();
            this.statusLabelMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelTotal = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelCellAddress = new System.Windows.Forms.ToolStripStatusLabel();
            this.bwSearchData = new System.ComponentModel.BackgroundWorker();
            this.panelBusinessConnection = new Norlanex.Win.Controls.NorlanexPanel();
            this.labelCustomerName2 = new System.Windows.Forms.Label();
            this.labelCustomerName1 = new System.Windows.Forms.Label();
            this.gridResult = new Norlanex.Win.Controls.NorlanexDataGridView();
            this.ColumnDatabaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSlipHeaderID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSlipDetailID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCustomerCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCustomerName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCustomerName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCustomerChargePersonName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSalesDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDemandDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSlipNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGoodsCode1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGoodsCode2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGoodsCode3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGoodsName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGoodsName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnGoodsName3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnWarehouseCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnWarehouseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTheNoOfInclude1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTheNoOfInclude2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTheNoOfBox = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUnitPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSalesMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOutsideTaxMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnConsumptionTaxMoney = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnUnitCostPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSalesCostPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnChargePersonCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnChargePersonName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnProjectCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDepartmentCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDepartmentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCreditCompanyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCreditCompanyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSummary = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSummary2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSummary3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDestinationName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDestinationName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDestinationAbbreviation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDestinationChargePerson = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDestinationHonorificTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDestinationZipCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDestinationAddress1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDestinationAddress2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDestinationPhoneNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnDestinationFaxNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuCopyGoodsCode1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCopyGoodsCode2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCopyGoodsCode3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuCopyGoodsName1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCopyGoodsName2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCopyGoodsName3 = new System.Windows.Forms.ToolStripMenuItem();
            this.panelDetail = new System.Windows.Forms.Panel();
            this.panelGoods = new Norlanex.Win.Controls.NorlanexPanel();
            this.labelGoodsName1 = new System.Windows.Forms.Label();
            this.contextMenuColumnHeader = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemFrozenColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemInvisibleColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipHint = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelDisplayPattern.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panelBusinessConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).BeginInit();
            this.contextMenuGrid.SuspendLayout();
            this.panelDetail.SuspendLayout();
            this.panelGoods.SuspendLayout();
            this.contextMenuColumnHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.miniToolStrip.Location = new System.Drawing.Point(202, 2);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(655, 24);
            this.miniToolStrip.TabIndex = 57;
            // 
            // menuStrip
            // 
            this.menuStrip.AutoSize = false;
            this.menuStrip.BackColor = System.Drawing.Color.White;
            this.menuStrip.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFiles,
            this.MenuItemRefleshData,
            this.MenuItemSearchData,
            this.MenuItemExportData,
            this.MenuItemModeChange,
            this.menuItemQuickSearchTitle,
            this.comboBoxQuickSearch,
            this.menuItemHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip.ShowItemToolTips = true;
            this.menuStrip.Size = new System.Drawing.Size(1006, 26);
            this.menuStrip.TabIndex = 0;
            // 
            // menuFiles
            // 
            this.menuFiles.BackColor = System.Drawing.Color.White;
            this.menuFiles.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemAlwaysOnTop,
            this.toolStripSeparator1,
            this.menuItemFont,
            this.toolStripSeparator3,
            this.menuItemSettings,
            this.menuItemDisplaySetting,
            this.toolStripSeparator4,
            this.menuItemGuide,
            this.menuItemVersion,
            this.toolStripSeparator2,
            this.menuItemQuit});
            this.menuFiles.ForeColor = System.Drawing.SystemColors.ControlText;
            this.menuFiles.Name = "menuFiles";
            this.menuFiles.Size = new System.Drawing.Size(56, 22);
            this.menuFiles.Text = "機能(&F)";
            // 
            // menuItemAlwaysOnTop
            // 
            this.menuItemAlwaysOnTop.Name = "menuItemAlwaysOnTop";
            this.menuItemAlwaysOnTop.Size = new System.Drawing.Size(167, 22);
            this.menuItemAlwaysOnTop.Text = "常に前面に表示(&T)";
            this.menuItemAlwaysOnTop.CheckedChanged += new System.EventHandler(this.menuItemAlwaysOnTop_CheckedChanged);
            this.menuItemAlwaysOnTop.Click += new System.EventHandler(this.menuItemAlwaysOnFront_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(164, 6);
            // 
            // menuItemFont
            // 
            this.menuItemFont.Image = global::PelreLio.Motocho.Win.App.Properties.Resources.Font;
            this.menuItemFont.Name = "menuItemFont";
            this.menuItemFont.Size = new System.Drawing.Size(167, 22);
            this.menuItemFont.Text = "フォントの指定(&F)";
            this.menuItemFont.Click += new System.EventHandler(this.menuItemFont_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(164, 6);
            // 
            // menuItemSettings
            // 
            this.menuItemSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemBugyoSetting,
            this.menuItemSearchDatabase,
            this.toolStripSeparator5,
            this.menuItemGroupMaster});
            this.menuItemSettings.Image = Properties.Resources.Hammer;
            this.menuItemSettings.Name = "menuItemSettings";
            this.menuItemSettings.Size = new System.Drawing.Size(167, 22);
            this.menuItemSettings.Text = "設定(&S)";
            // 
            // menuItemBugyoSetting
            // 
            this.menuItemBugyoSetting.Image = global::PelreLio.Motocho.Win.App.Properties.Resources.DataConnection;
            this.menuItemBugyoSetting.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.menuItemBugyoSetting.Name = "menuItemBugyoSetting";
            this.menuItemBugyoSetting.Size = new System.Drawing.Size(191, 22);
            this.menuItemBugyoSetting.Text = "奉行接続設定(&B)";
            this.menuItemBugyoSetting.Click += new System.EventHandler(this.menuItemBugyoSetting_Click);
            // 
            // menuItemSearchDatabase
            // 
            this.menuItemSearchDatabase.Image = global::PelreLio.Motocho.Win.App.Properties.Resources.Link;
            this.menuItemSearchDatabase.Name = "menuItemSearchDatabase";
            this.menuItemSearchDatabase.Size = new System.Drawing.Size(191, 22);
            this.menuItemSearchDatabase.Text = "検索データ領域設定(&D)";
            this.menuItemSearchDatabase.Click += new System.EventHandler(this.menuItemSearchDatabase_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(188, 6);
            // 
            // menuItemGroupMaster
            // 
            this.menuItemGroupMaster.Image = global::PelreLio.Motocho.Win.App.Properties.Resources.Group;
            this.menuItemGroupMaster.ImageTransparentColor = System.Drawing.Color.Olive;
            this.menuItemGroupMaster.Name = "menuItemGroupMaster";
            this.menuItemGroupMaster.Size = new System.Drawing.Size(191, 22);
            this.menuItemGroupMaster.Text = "グループ登録(&G)";
            this.menuItemGroupMaster.Click += new System.EventHandler(this.menuItemGroupMaster_Click);
            // 
            // menuItemDisplaySetting
            // 
            this.menuItemDisplaySetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemHeaderDisplayBusinessConnection,
            this.menuItemHeaderDisplayGoods,
            this.toolStripMenuItem2,
            this.menuItemAlignCodeFigure});
            this.menuItemDisplaySetting.Image = Properties.Resources.Grid;
            this.menuItemDisplaySetting.Name = "menuItemDisplaySetting";
            this.menuItemDisplaySetting.Size = new System.Drawing.Size(167, 22);
            this.menuItemDisplaySetting.Text = "表示設定(D)";
            // 
            // menuItemHeaderDisplayBusinessConnection
            // 
            this.menuItemHeaderDisplayBusinessConnection.Name = "menuItemHeaderDisplayBusinessConnection";
            this.menuItemHeaderDisplayBusinessConnection.Size = new System.Drawing.Size(277, 22);
            this.menuItemHeaderDisplayBusinessConnection.Text = "取引先をヘッダに表示する(C)";
            this.menuItemHeaderDisplayBusinessConnection.CheckedChanged += new System.EventHandler(this.menuItemHeaderDisplayBusinessConnection_CheckedChanged);
            this.menuItemHeaderDisplayBusinessConnection.Click += new System.EventHandler(this.menuItemHeaderDisplayBusinessConnection_Click);
            // 
            // menuItemHeaderDisplayGoods
            // 
            this.menuItemHeaderDisplayGoods.Name = "menuItemHeaderDisplayGoods";
            this.menuItemHeaderDisplayGoods.Size = new System.Drawing.Size(277, 22);
            this.menuItemHeaderDisplayGoods.Text = "商品をヘッダに表示する(G)";
            this.menuItemHeaderDisplayGoods.CheckedChanged += new System.EventHandler(this.menuItemHeaderDisplayGoods_CheckedChanged);
            this.menuItemHeaderDisplayGoods.Click += new System.EventHandler(this.menuItemHeaderDisplayGoods_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(274, 6);
            // 
            // menuItemAlignCodeFigure
            // 
            this.menuItemAlignCodeFigure.Name = "menuItemAlignCodeFigure";
            this.menuItemAlignCodeFigure.Size = new System.Drawing.Size(277, 22);
            this.menuItemAlignCodeFigure.Text = "会社領域ごとの設定情報を元に表示する";
            this.menuItemAlignCodeFigure.Click += new System.EventHandler(this.menuItemAlignCodeFigure_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(164, 6);
            // 
            // menuItemGuide
            // 
            this.menuItemGuide.Image = Properties.Resources.Help;
            this.menuItemGuide.Name = "menuItemGuide";
            this.menuItemGuide.Size = new System.Drawing.Size(167, 22);
            this.menuItemGuide.Text = "ガイド(H)";
            this.menuItemGuide.Click += new System.EventHandler(this.menuItemGuide_Click);
            // 
            // menuItemVersion
            // 
            this.menuItemVersion.Image = Properties.Resources.Information;
            this.menuItemVersion.Name = "menuItemVersion";
            this.menuItemVersion.Size = new System.Drawing.Size(167, 22);
            this.menuItemVersion.Text = "バージョン情報(&V)";
            this.menuItemVersion.Click += new System.EventHandler(this.menuItemVersion_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(164, 6);
            // 
            // menuItemQuit
            // 
            this.menuItemQuit.Image = global::PelreLio.Motocho.Win.App.Properties.Resources.Close;
            this.menuItemQuit.Name = "menuItemQuit";
            this.menuItemQuit.Size = new System.Drawing.Size(167, 22);
            this.menuItemQuit.Text = "終了(&Q)";
            this.menuItemQuit.Click += new System.EventHandler(this.menuItemQuit_Click);
            // 
            // MenuItemRefleshData
            // 
            this.MenuItemRefleshData.Image = Properties.Resources.Refresh;
            this.MenuItemRefleshData.Name = "MenuItemRefleshData";
            this.MenuItemRefleshData.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.MenuItemRefleshData.Size = new System.Drawing.Size(78, 22);
            this.MenuItemRefleshData.Text = "更新(F5)";
            this.MenuItemRefleshData.Click += new System.EventHandler(this.MenuItemRefleshData_Click);
            // 
            // MenuItemSearchData
            // 
            this.MenuItemSearchData.Image = global::PelreLio.Motocho.Win.App.Properties.Resources.Find;
            this.MenuItemSearchData.Name = "MenuItemSearchData";
            this.MenuItemSearchData.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.MenuItemSearchData.Size = new System.Drawing.Size(102, 22);
            this.MenuItemSearchData.Text = "詳細検索(F8)";
            this.MenuItemSearchData.Click += new System.EventHandler(this.MenuItemSearchData_Click);
            // 
            // MenuItemExportData
            // 
            this.MenuItemExportData.Image = global::PelreLio.Motocho.Win.App.Properties.Resources.Excel;
            this.MenuItemExportData.Name = "MenuItemExportData";
            this.MenuItemExportData.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.MenuItemExportData.Size = new System.Drawing.Size(84, 22);
            this.MenuItemExportData.Text = "転送(F11)";
            this.MenuItemExportData.Click += new System.EventHandler(this.MenuItemExportData_Click);
            // 
            // MenuItemModeChange
            // 
            this.MenuItemModeChange.Image = Properties.Resources.Change;
            this.MenuItemModeChange.Name = "MenuItemModeChange";
            this.MenuItemModeChange.ShortcutKeyDisplayString = "F12";
            this.MenuItemModeChange.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.MenuItemModeChange.Size = new System.Drawing.Size(108, 22);
            this.MenuItemModeChange.Text = "伝票切替(F12)";
            this.MenuItemModeChange.Click += new System.EventHandler(this.MenuItemModeChange_Click);
            // 
            // menuItemQuickSearchTitle
            // 
            this.menuItemQuickSearchTitle.Image = Properties.Resources.Event;
            this.menuItemQuickSearchTitle.Name = "menuItemQuickSearchTitle";
            this.menuItemQuickSearchTitle.Size = new System.Drawing.Size(96, 22);
            this.menuItemQuickSearchTitle.Text = "クイック検索";
            this.menuItemQuickSearchTitle.Click += new System.EventHandler(this.menuItemQuickSearchTitle_Click);
            // 
            // comboBoxQuickSearch
            // 
            this.comboBoxQuickSearch.AutoSize = false;
            this.comboBoxQuickSearch.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxQuickSearch.Name = "comboBoxQuickSearch";
            this.comboBoxQuickSearch.Size = new System.Drawing.Size(200, 20);
            this.comboBoxQuickSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxQuickSearch_KeyDown);
            this.comboBoxQuickSearch.Validating += new System.ComponentModel.CancelEventHandler(this.comboBoxQuickSearch_Validating);
            // 
            // menuItemHelp
            // 
            this.menuItemHelp.Image = global::PelreLio.Motocho.Win.App.Properties.Resources.Help;
            this.menuItemHelp.Name = "menuItemHelp";
            this.menuItemHelp.Size = new System.Drawing.Size(28, 22);
            this.menuItemHelp.Click += new System.EventHandler(this.menuItemGuide_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelHeader.BottomLineColor = System.Drawing.Color.Gray;
            this.panelHeader.BottomLineSize = 1;
            this.panelHeader.Controls.Add(this.buttonTest);
            this.panelHeader.Controls.Add(this.panelDisplayPattern);
            this.panelHeader.Controls.Add(this.buttonSearchMode);
            this.panelHeader.Controls.Add(this.labelFinancialYearEndTitle);
            this.panelHeader.Controls.Add(this.labelPeriodStartDateTitle);
            this.panelHeader.Controls.Add(this.labelPeriodStartDate);
            this.panelHeader.Controls.Add(this.labelFinancialYearEnd);
            this.panelHeader.Controls.Add(this.labelEntityName);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.GradientBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelHeader.GradientBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelHeader.GradientDirection = Norlanex.Win.Controls.NorlanexPanel.GradientDirectionMode.TopToBottom;
            this.panelHeader.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelHeader.HighLightMode = Norlanex.Win.Controls.NorlanexPanel.ButtonHighLightMode.Full;
            this.panelHeader.Location = new System.Drawing.Point(0, 26);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1006, 50);
            this.panelHeader.TabIndex = 1;
            // 
            // buttonTest
            // 
            this.buttonTest.Location = new System.Drawing.Point(713, 13);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new System.Drawing.Size(75, 23);
            this.buttonTest.TabIndex = 14;
            this.buttonTest.Text = "Test";
            this.buttonTest.UseVisualStyleBackColor = true;
            this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
            // 
            // panelDisplayPattern
            // 
            this.panelDisplayPattern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDisplayPattern.Controls.Add(this.buttonPatternSetteing);
            this.panelDisplayPattern.Controls.Add(this.radioDisplayPattern5);
            this.panelDisplayPattern.Controls.Add(this.radioDisplayPattern4);
            this.panelDisplayPattern.Controls.Add(this.radioDisplayPattern3);
            this.panelDisplayPattern.Controls.Add(this.radioDisplayPattern2);
            this.panelDisplayPattern.Controls.Add(this.radioDisplayPattern1);
            this.panelDisplayPattern.Location = new System.Drawing.Point(794, 6);
            this.panelDisplayPattern.Name = "panelDisplayPattern";
            this.panelDisplayPattern.Size = new System.Drawing.Size(200, 32);
            this.panelDisplayPattern.TabIndex = 13;
            // 
            // buttonPatternSetteing
            // 
            this.buttonPatternSetteing.BackColor = System.Drawing.Color.Gray;
            this.buttonPatternSetteing.FlatAppearance.BorderSize = 0;
            this.buttonPatternSetteing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPatternSetteing.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonPatternSetteing.ForeColor = System.Drawing.Color.White;
            this.buttonPatternSetteing.Location = new System.Drawing.Point(143, 8);
            this.buttonPatternSetteing.Name = "buttonPatternSetteing";
            this.buttonPatternSetteing.Size = new System.Drawing.Size(50, 20);
            this.buttonPatternSetteing.TabIndex = 6;
            this.buttonPatternSetteing.Text = "設定";
            this.buttonPatternSetteing.UseVisualStyleBackColor = false;
            this.buttonPatternSetteing.Click += new System.EventHandler(this.buttonPatternSetteing_Click);
            // 
            // radioDisplayPattern5
            // 
            this.radioDisplayPattern5.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioDisplayPattern5.BackColor = System.Drawing.Color.Gray;
            this.radioDisplayPattern5.FlatAppearance.BorderSize = 0;
            this.radioDisplayPattern5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioDisplayPattern5.ForeColor = System.Drawing.Color.White;
            this.radioDisplayPattern5.Location = new System.Drawing.Point(120, 8);
            this.radioDisplayPattern5.Margin = new System.Windows.Forms.Padding(0);
            this.radioDisplayPattern5.Name = "radioDisplayPattern5";
            this.radioDisplayPattern5.Size = new System.Drawing.Size(20, 20);
            this.radioDisplayPattern5.TabIndex = 5;
            this.radioDisplayPattern5.TabStop = true;
            this.radioDisplayPattern5.Text = "５";
            this.radioDisplayPattern5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioDisplayPattern5.UseVisualStyleBackColor = false;
            this.radioDisplayPattern5.CheckedChanged += new System.EventHandler(this.radioDisplayPattern_CheckedChanged);
            // 
            // radioDisplayPattern4
            // 
            this.radioDisplayPattern4.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioDisplayPattern4.BackColor = System.Drawing.Color.Gray;
            this.radioDisplayPattern4.FlatAppearance.BorderSize = 0;
            this.radioDisplayPattern4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioDisplayPattern4.ForeColor = System.Drawing.Color.White;
            this.radioDisplayPattern4.Location = new System.Drawing.Point(97, 8);
            this.radioDisplayPattern4.Margin = new System.Windows.Forms.Padding(0);
            this.radioDisplayPattern4.Name = "radioDisplayPattern4";
            this.radioDisplayPattern4.Size = new System.Drawing.Size(20, 20);
            this.radioDisplayPattern4.TabIndex = 4;
            this.radioDisplayPattern4.TabStop = true;
            this.radioDisplayPattern4.Text = "４";
            this.radioDisplayPattern4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioDisplayPattern4.UseVisualStyleBackColor = false;
            this.radioDisplayPattern4.CheckedChanged += new System.EventHandler(this.radioDisplayPattern_CheckedChanged);
            // 
            // radioDisplayPattern3
            // 
            this.radioDisplayPattern3.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioDisplayPattern3.BackColor = System.Drawing.Color.Gray;
            this.radioDisplayPattern3.FlatAppearance.BorderSize = 0;
            this.radioDisplayPattern3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioDisplayPattern3.ForeColor = System.Drawing.Color.White;
            this.radioDisplayPattern3.Location = new System.Drawing.Point(74, 8);
            this.radioDisplayPattern3.Margin = new System.Windows.Forms.Padding(0);
            this.radioDisplayPattern3.Name = "radioDisplayPattern3";
            this.radioDisplayPattern3.Size = new System.Drawing.Size(20, 20);
            this.radioDisplayPattern3.TabIndex = 3;
            this.radioDisplayPattern3.TabStop = true;
            this.radioDisplayPattern3.Text = "３";
            this.radioDisplayPattern3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioDisplayPattern3.UseVisualStyleBackColor = false;
            this.radioDisplayPattern3.CheckedChanged += new System.EventHandler(this.radioDisplayPattern_CheckedChanged);
            // 
            // radioDisplayPattern2
            // 
            this.radioDisplayPattern2.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioDisplayPattern2.BackColor = System.Drawing.Color.Gray;
            this.radioDisplayPattern2.FlatAppearance.BorderSize = 0;
            this.radioDisplayPattern2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioDisplayPattern2.ForeColor = System.Drawing.Color.White;
            this.radioDisplayPattern2.Location = new System.Drawing.Point(51, 8);
            this.radioDisplayPattern2.Margin = new System.Windows.Forms.Padding(0);
            this.radioDisplayPattern2.Name = "radioDisplayPattern2";
            this.radioDisplayPattern2.Size = new System.Drawing.Size(20, 20);
            this.radioDisplayPattern2.TabIndex = 2;
            this.radioDisplayPattern2.TabStop = true;
            this.radioDisplayPattern2.Text = "２";
            this.radioDisplayPattern2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioDisplayPattern2.UseVisualStyleBackColor = false;
            this.radioDisplayPattern2.CheckedChanged += new System.EventHandler(this.radioDisplayPattern_CheckedChanged);
            // 
            // radioDisplayPattern1
            // 
            this.radioDisplayPattern1.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioDisplayPattern1.BackColor = System.Drawing.Color.Gray;
            this.radioDisplayPattern1.FlatAppearance.BorderSize = 0;
            this.radioDisplayPattern1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioDisplayPattern1.ForeColor = System.Drawing.Color.White;
            this.radioDisplayPattern1.Location = new System.Drawing.Point(28, 8);
            this.radioDisplayPattern1.Margin = new System.Windows.Forms.Padding(0);
            this.radioDisplayPattern1.Name = "radioDisplayPattern1";
            this.radioDisplayPattern1.Size = new System.Drawing.Size(20, 20);
            this.radioDisplayPattern1.TabIndex = 1;
            this.radioDisplayPattern1.TabStop = true;
            this.radioDisplayPattern1.Text = "１";
            this.radioDisplayPattern1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioDisplayPattern1.UseVisualStyleBackColor = false;
            this.radioDisplayPattern1.CheckedChanged += new System.EventHandler(this.radioDisplayPattern_CheckedChanged);
            // 
            // buttonSearchMode
            // 
            this.buttonSearchMode.Font = new System.Drawing.Font("ＭＳ ゴシック", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonSearchMode.Image = Properties.Resources.LogoSA;
            this.buttonSearchMode.Location = new System.Drawing.Point(4, 4);
            this.buttonSearchMode.Name = "buttonSearchMode";
            this.buttonSearchMode.Size = new System.Drawing.Size(42, 42);
            this.buttonSearchMode.TabIndex = 11;
            this.buttonSearchMode.UseVisualStyleBackColor = true;
            this.buttonSearchMode.Click += new System.EventHandler(this.MenuItemModeChange_Click);
            // 
            // labelFinancialYearEndTitle
            // 
            this.labelFinancialYearEndTitle.AutoSize = true;
            this.labelFinancialYearEndTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelFinancialYearEndTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelFinancialYearEndTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(157)))), ((int)(((byte)(150)))));
            this.labelFinancialYearEndTitle.Location = new System.Drawing.Point(318, 28);
            this.labelFinancialYearEndTitle.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelFinancialYearEndTitle.Name = "labelFinancialYearEndTitle";
            this.labelFinancialYearEndTitle.Size = new System.Drawing.Size(55, 15);
            this.labelFinancialYearEndTitle.TabIndex = 9;
            this.labelFinancialYearEndTitle.Text = "会計期";
            // 
            // labelPeriodStartDateTitle
            // 
            this.labelPeriodStartDateTitle.AutoSize = true;
            this.labelPeriodStartDateTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelPeriodStartDateTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelPeriodStartDateTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(157)))), ((int)(((byte)(150)))));
            this.labelPeriodStartDateTitle.Location = new System.Drawing.Point(54, 28);
            this.labelPeriodStartDateTitle.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPeriodStartDateTitle.Name = "labelPeriodStartDateTitle";
            this.labelPeriodStartDateTitle.Size = new System.Drawing.Size(55, 15);
            this.labelPeriodStartDateTitle.TabIndex = 8;
            this.labelPeriodStartDateTitle.Text = "期首日";
            // 
            // labelPeriodStartDate
            // 
            this.labelPeriodStartDate.AutoSize = true;
            this.labelPeriodStartDate.BackColor = System.Drawing.Color.Transparent;
            this.labelPeriodStartDate.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelPeriodStartDate.ForeColor = System.Drawing.Color.White;
            this.labelPeriodStartDate.Location = new System.Drawing.Point(134, 28);
            this.labelPeriodStartDate.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPeriodStartDate.Name = "labelPeriodStartDate";
            this.labelPeriodStartDate.Size = new System.Drawing.Size(135, 15);
            this.labelPeriodStartDate.TabIndex = 6;
            this.labelPeriodStartDate.Text = "ＧＧyy年MM月dd日";
            // 
            // labelFinancialYearEnd
            // 
            this.labelFinancialYearEnd.AutoSize = true;
            this.labelFinancialYearEnd.BackColor = System.Drawing.Color.Transparent;
            this.labelFinancialYearEnd.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelFinancialYearEnd.ForeColor = System.Drawing.Color.White;
            this.labelFinancialYearEnd.Location = new System.Drawing.Point(392, 28);
            this.labelFinancialYearEnd.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelFinancialYearEnd.Name = "labelFinancialYearEnd";
            this.labelFinancialYearEnd.Size = new System.Drawing.Size(55, 15);
            this.labelFinancialYearEnd.TabIndex = 7;
            this.labelFinancialYearEnd.Text = "9999期";
            // 
            // labelEntityName
            // 
            this.labelEntityName.AutoSize = true;
            this.labelEntityName.BackColor = System.Drawing.Color.Transparent;
            this.labelEntityName.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelEntityName.ForeColor = System.Drawing.Color.White;
            this.labelEntityName.Location = new System.Drawing.Point(54, 9);
            this.labelEntityName.Name = "labelEntityName";
            this.labelEntityName.Size = new System.Drawing.Size(263, 16);
            this.labelEntityName.TabIndex = 0;
            this.labelEntityName.Text = "データ領域を選択してください。";
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.statusStrip.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabelFooter,
            this.statusProgressBarSearching,
            this.statusLabelMessage,
            this.statusLabelTotal,
            this.statusLabelCellAddress});
            this.statusStrip.Location = new System.Drawing.Point(0, 644);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip.Size = new System.Drawing.Size(1006, 22);
            this.statusStrip.TabIndex = 5;
            this.statusStrip.Text = "statusStrip1";
            // 
            // statusLabelFooter
            // 
            this.statusLabelFooter.ForeColor = System.Drawing.Color.White;
            this.statusLabelFooter.Name = "statusLabelFooter";
            this.statusLabelFooter.Size = new System.Drawing.Size(233, 17);
            this.statusLabelFooter.Text = "検索が終了しました。抽出件数：99,999件";
            this.statusLabelFooter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusProgressBarSearching
            // 
            this.statusProgressBarSearching.ForeColor = System.Drawing.Color.White;
            this.statusProgressBarSearching.Maximum = 10000;
            this.statusProgressBarSearching.Name = "statusProgressBarSearching";
            this.statusProgressBarSearching.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.statusProgressBarSearching.Size = new System.Drawing.Size(117, 17);
            this.statusProgressBarSearching.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.statusProgressBarSearching.Visible = false;
            // 
            // statusLabelMessage
            // 
            this.statusLabelMessage.ForeColor = System.Drawing.Color.White;
            this.statusLabelMessage.Name = "statusLabelMessage";
            this.statusLabelMessage.Size = new System.Drawing.Size(662, 17);
            this.statusLabelMessage.Spring = true;
            this.statusLabelMessage.Text = "選択行数：99,999";
            this.statusLabelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusLabelTotal
            // 
            this.statusLabelTotal.ForeColor = System.Drawing.Color.White;
            this.statusLabelTotal.Name = "statusLabelTotal";
            this.statusLabelTotal.Size = new System.Drawing.Size(59, 17);
            this.statusLabelTotal.Text = "1,000,000";
            this.statusLabelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // statusLabelCellAddress
            // 
            this.statusLabelCellAddress.ForeColor = System.Drawing.Color.White;
            this.statusLabelCellAddress.Name = "statusLabelCellAddress";
            this.statusLabelCellAddress.Size = new System.Drawing.Size(35, 17);
            this.statusLabelCellAddress.Text = "[0,0]";
            this.statusLabelCellAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bwSearchData
            // 
            this.bwSearchData.WorkerReportsProgress = true;
            this.bwSearchData.WorkerSupportsCancellation = true;
            this.bwSearchData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSearchData_DoWork);
            this.bwSearchData.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwSearchData_ProgressChanged);
            this.bwSearchData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSearchData_RunWorkerCompleted);
            // 
            // panelBusinessConnection
            // 
            this.panelBusinessConnection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelBusinessConnection.BottomLineColor = System.Drawing.Color.Gray;
            this.panelBusinessConnection.BottomLineSize = 1;
            this.panelBusinessConnection.Controls.Add(this.labelCustomerName2);
            this.panelBusinessConnection.Controls.Add(this.labelCustomerName1);
            this.panelBusinessConnection.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBusinessConnection.GradientBackColor = System.Drawing.Color.Empty;
            this.panelBusinessConnection.HighLightMode = Norlanex.Win.Controls.NorlanexPanel.ButtonHighLightMode.Full;
            this.panelBusinessConnection.Location = new System.Drawing.Point(0, 76);
            this.panelBusinessConnection.Name = "panelBusinessConnection";
            this.panelBusinessConnection.Size = new System.Drawing.Size(1006, 50);
            this.panelBusinessConnection.TabIndex = 2;
            // 
            // labelCustomerName2
            // 
            this.labelCustomerName2.AutoSize = true;
            this.labelCustomerName2.BackColor = System.Drawing.Color.Transparent;
            this.labelCustomerName2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelCustomerName2.ForeColor = System.Drawing.Color.White;
            this.labelCustomerName2.Location = new System.Drawing.Point(10, 29);
            this.labelCustomerName2.Name = "labelCustomerName2";
            this.labelCustomerName2.Size = new System.Drawing.Size(77, 13);
            this.labelCustomerName2.TabIndex = 2;
            this.labelCustomerName2.Text = "得意先名２";
            // 
            // labelCustomerName1
            // 
            this.labelCustomerName1.AutoSize = true;
            this.labelCustomerName1.BackColor = System.Drawing.Color.Transparent;
            this.labelCustomerName1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelCustomerName1.ForeColor = System.Drawing.Color.White;
            this.labelCustomerName1.Location = new System.Drawing.Point(10, 10);
            this.labelCustomerName1.Name = "labelCustomerName1";
            this.labelCustomerName1.Size = new System.Drawing.Size(77, 13);
            this.labelCustomerName1.TabIndex = 1;
            this.labelCustomerName1.Text = "得意先名１";
            // 
            // gridResult
            // 
            this.gridResult.AllowUserToAddRows = false;
            this.gridResult.AllowUserToDeleteRows = false;
            this.gridResult.AllowUserToOrderColumns = true;
            this.gridResult.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(236)))), ((int)(((byte)(222)))));
            this.gridResult.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridResult.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.gridResult.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(157)))), ((int)(((byte)(150)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ ゴシック", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridResult.ColumnHeadersHeight = 25;
            this.gridResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnDatabaseName,
            this.ColumnSlipHeaderID,
            this.ColumnSlipDetailID,
            this.ColumnCustomerCode,
            this.ColumnCustomerName1,
            this.ColumnCustomerName2,
            this.ColumnCustomerChargePersonName,
            this.ColumnSalesDate,
            this.ColumnDemandDate,
            this.ColumnSlipNo,
            this.ColumnGoodsCode1,
            this.ColumnGoodsCode2,
            this.ColumnGoodsCode3,
            this.ColumnGoodsName1,
            this.ColumnGoodsName2,
            this.ColumnGoodsName3,
            this.ColumnWarehouseCode,
            this.ColumnWarehouseName,
            this.ColumnOrderNo,
            this.ColumnTheNoOfInclude1,
            this.ColumnTheNoOfInclude2,
            this.ColumnTheNoOfBox,
            this.ColumnQuantity,
            this.ColumnUnit,
            this.ColumnUnitPrice,
            this.ColumnSalesMoney,
            this.ColumnOutsideTaxMoney,
            this.ColumnConsumptionTaxMoney,
            this.ColumnUnitCostPrice,
            this.ColumnSalesCostPrice,
            this.ColumnRemark,
            this.ColumnChargePersonCode,
            this.ColumnChargePersonName,
            this.ColumnProjectCode,
            this.ColumnProjectName,
            this.ColumnDepartmentCode,
            this.ColumnDepartmentName,
            this.ColumnCreditCompanyCode,
            this.ColumnCreditCompanyName,
            this.ColumnSummary,
            this.ColumnSummary2,
            this.ColumnSummary3,
            this.ColumnDestinationName1,
            this.ColumnDestinationName2,
            this.ColumnDestinationAbbreviation,
            this.ColumnDestinationChargePerson,
            this.ColumnDestinationHonorificTitle,
            this.ColumnDestinationZipCode,
            this.ColumnDestinationAddress1,
            this.ColumnDestinationAddress2,
            this.ColumnDestinationPhoneNo,
            this.ColumnDestinationFaxNo});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("ＭＳ ゴシック", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.RoyalBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridResult.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridResult.EnableHeadersVisualStyles = false;
            this.gridResult.EnterToTab = true;
            this.gridResult.GridColor = System.Drawing.Color.LightGray;
            this.gridResult.Location = new System.Drawing.Point(0, 0);
            this.gridResult.Name = "gridResult";
            this.gridResult.ReadOnly = true;
            this.gridResult.RowHeadersVisible = false;
            this.gridResult.RowTemplate.Height = 21;
            this.gridResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridResult.SerializeSetting.DisplayIndex = true;
            this.gridResult.Size = new System.Drawing.Size(1006, 488);
            this.gridResult.TabIndex = 60;
            this.gridResult.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridResult_CellMouseClick);
            this.gridResult.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridResult_CellMouseDoubleClick);
            this.gridResult.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridResult_ColumnHeaderMouseClick);
            this.gridResult.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridResult_ColumnHeaderMouseDoubleClick);
            this.gridResult.CurrentCellChanged += new System.EventHandler(this.gridResult_CurrentCellChanged);
            this.gridResult.SelectionChanged += new System.EventHandler(this.gridResult_SelectionChanged);
            // 
            // ColumnDatabaseName
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Transparent;
            this.ColumnDatabaseName.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColumnDatabaseName.HeaderText = "データベース名";
            this.ColumnDatabaseName.Name = "ColumnDatabaseName";
            this.ColumnDatabaseName.ReadOnly = true;
            this.ColumnDatabaseName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnDatabaseName.Visible = false;
            // 
            // ColumnSlipHeaderID
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Transparent;
            this.ColumnSlipHeaderID.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColumnSlipHeaderID.HeaderText = "ヘッダーID";
            this.ColumnSlipHeaderID.Name = "ColumnSlipHeaderID";
            this.ColumnSlipHeaderID.ReadOnly = true;
            this.ColumnSlipHeaderID.Visible = false;
            // 
            // ColumnSlipDetailID
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Transparent;
            this.ColumnSlipDetailID.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColumnSlipDetailID.HeaderText = "明細ID";
            this.ColumnSlipDetailID.Name = "ColumnSlipDetailID";
            this.ColumnSlipDetailID.ReadOnly = true;
            this.ColumnSlipDetailID.Visible = false;
            // 
            // ColumnCustomerCode
            // 
            this.ColumnCustomerCode.HeaderText = "得意先コード";
            this.ColumnCustomerCode.Name = "ColumnCustomerCode";
            this.ColumnCustomerCode.ReadOnly = true;
            // 
            // ColumnCustomerName1
            // 
            this.ColumnCustomerName1.HeaderText = "得意先名１";
            this.ColumnCustomerName1.Name = "ColumnCustomerName1";
            this.ColumnCustomerName1.ReadOnly = true;
            this.ColumnCustomerName1.Width = 200;
            // 
            // ColumnCustomerName2
            // 
            this.ColumnCustomerName2.HeaderText = "得意先名２";
            this.ColumnCustomerName2.Name = "ColumnCustomerName2";
            this.ColumnCustomerName2.ReadOnly = true;
            // 
            // ColumnCustomerChargePersonName
            // 
            this.ColumnCustomerChargePersonName.HeaderText = "得意先担当者";
            this.ColumnCustomerChargePersonName.Name = "ColumnCustomerChargePersonName";
            this.ColumnCustomerChargePersonName.ReadOnly = true;
            // 
            // ColumnSalesDate
            // 
            this.ColumnSalesDate.HeaderText = "売上日付";
            this.ColumnSalesDate.Name = "ColumnSalesDate";
            this.ColumnSalesDate.ReadOnly = true;
            this.ColumnSalesDate.Width = 116;
            // 
            // ColumnDemandDate
            // 
            this.ColumnDemandDate.HeaderText = "請求日付";
            this.ColumnDemandDate.Name = "ColumnDemandDate";
            this.ColumnDemandDate.ReadOnly = true;
            this.ColumnDemandDate.Width = 116;
            // 
            // ColumnSlipNo
            // 
            this.ColumnSlipNo.HeaderText = "伝票No.";
            this.ColumnSlipNo.Name = "ColumnSlipNo";
            this.ColumnSlipNo.ReadOnly = true;
            // 
            // ColumnGoodsCode1
            // 
            this.ColumnGoodsCode1.HeaderText = "商品コード";
            this.ColumnGoodsCode1.Name = "ColumnGoodsCode1";
            this.ColumnGoodsCode1.ReadOnly = true;
            // 
            // ColumnGoodsCode2
            // 
            this.ColumnGoodsCode2.HeaderText = "商品コード２";
            this.ColumnGoodsCode2.Name = "ColumnGoodsCode2";
            this.ColumnGoodsCode2.ReadOnly = true;
            // 
            // ColumnGoodsCode3
            // 
            this.ColumnGoodsCode3.HeaderText = "商品コード３";
            this.ColumnGoodsCode3.Name = "ColumnGoodsCode3";
            this.ColumnGoodsCode3.ReadOnly = true;
            // 
            // ColumnGoodsName1
            // 
            this.ColumnGoodsName1.HeaderText = "商品名";
            this.ColumnGoodsName1.Name = "ColumnGoodsName1";
            this.ColumnGoodsName1.ReadOnly = true;
            this.ColumnGoodsName1.Width = 260;
            // 
            // ColumnGoodsName2
            // 
            this.ColumnGoodsName2.HeaderText = "商品名２";
            this.ColumnGoodsName2.Name = "ColumnGoodsName2";
            this.ColumnGoodsName2.ReadOnly = true;
            // 
            // ColumnGoodsName3
            // 
            this.ColumnGoodsName3.HeaderText = "商品名３";
            this.ColumnGoodsName3.Name = "ColumnGoodsName3";
            this.ColumnGoodsName3.ReadOnly = true;
            // 
            // ColumnWarehouseCode
            // 
            this.ColumnWarehouseCode.HeaderText = "倉庫コード";
            this.ColumnWarehouseCode.Name = "ColumnWarehouseCode";
            this.ColumnWarehouseCode.ReadOnly = true;
            // 
            // ColumnWarehouseName
            // 
            this.ColumnWarehouseName.HeaderText = "倉庫名";
            this.ColumnWarehouseName.Name = "ColumnWarehouseName";
            this.ColumnWarehouseName.ReadOnly = true;
            // 
            // ColumnOrderNo
            // 
            this.ColumnOrderNo.HeaderText = "注文No.";
            this.ColumnOrderNo.Name = "ColumnOrderNo";
            this.ColumnOrderNo.ReadOnly = true;
            // 
            // ColumnTheNoOfInclude1
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.ColumnTheNoOfInclude1.DefaultCellStyle = dataGridViewCellStyle7;
            this.ColumnTheNoOfInclude1.HeaderText = "入数";
            this.ColumnTheNoOfInclude1.Name = "ColumnTheNoOfInclude1";
            this.ColumnTheNoOfInclude1.ReadOnly = true;
            // 
            // ColumnTheNoOfInclude2
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.ColumnTheNoOfInclude2.DefaultCellStyle = dataGridViewCellStyle8;
            this.ColumnTheNoOfInclude2.HeaderText = "入数２";
            this.ColumnTheNoOfInclude2.Name = "ColumnTheNoOfInclude2";
            this.ColumnTheNoOfInclude2.ReadOnly = true;
            // 
            // ColumnTheNoOfBox
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            this.ColumnTheNoOfBox.DefaultCellStyle = dataGridViewCellStyle9;
            this.ColumnTheNoOfBox.HeaderText = "箱数";
            this.ColumnTheNoOfBox.Name = "ColumnTheNoOfBox";
            this.ColumnTheNoOfBox.ReadOnly = true;
            // 
            // ColumnQuantity
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = null;
            this.ColumnQuantity.DefaultCellStyle = dataGridViewCellStyle10;
            this.ColumnQuantity.HeaderText = "数量";
            this.ColumnQuantity.Name = "ColumnQuantity";
            this.ColumnQuantity.ReadOnly = true;
            // 
            // ColumnUnit
            // 
            this.ColumnUnit.HeaderText = "単位";
            this.ColumnUnit.Name = "ColumnUnit";
            this.ColumnUnit.ReadOnly = true;
            this.ColumnUnit.Width = 40;
            // 
            // ColumnUnitPrice
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            dataGridViewCellStyle11.NullValue = null;
            this.ColumnUnitPrice.DefaultCellStyle = dataGridViewCellStyle11;
            this.ColumnUnitPrice.HeaderText = "単価";
            this.ColumnUnitPrice.Name = "ColumnUnitPrice";
            this.ColumnUnitPrice.ReadOnly = true;
            // 
            // ColumnSalesMoney
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N0";
            this.ColumnSalesMoney.DefaultCellStyle = dataGridViewCellStyle12;
            this.ColumnSalesMoney.HeaderText = "売上金額";
            this.ColumnSalesMoney.Name = "ColumnSalesMoney";
            this.ColumnSalesMoney.ReadOnly = true;
            // 
            // ColumnOutsideTaxMoney
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N0";
            dataGridViewCellStyle13.NullValue = null;
            this.ColumnOutsideTaxMoney.DefaultCellStyle = dataGridViewCellStyle13;
            this.ColumnOutsideTaxMoney.HeaderText = "税抜金額";
            this.ColumnOutsideTaxMoney.Name = "ColumnOutsideTaxMoney";
            this.ColumnOutsideTaxMoney.ReadOnly = true;
            // 
            // ColumnConsumptionTaxMoney
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N0";
            this.ColumnConsumptionTaxMoney.DefaultCellStyle = dataGridViewCellStyle14;
            this.ColumnConsumptionTaxMoney.HeaderText = "消費税";
            this.ColumnConsumptionTaxMoney.Name = "ColumnConsumptionTaxMoney";
            this.ColumnConsumptionTaxMoney.ReadOnly = true;
            // 
            // ColumnUnitCostPrice
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N2";
            this.ColumnUnitCostPrice.DefaultCellStyle = dataGridViewCellStyle15;
            this.ColumnUnitCostPrice.HeaderText = "単位原価";
            this.ColumnUnitCostPrice.Name = "ColumnUnitCostPrice";
            this.ColumnUnitCostPrice.ReadOnly = true;
            // 
            // ColumnSalesCostPrice
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "N0";
            this.ColumnSalesCostPrice.DefaultCellStyle = dataGridViewCellStyle16;
            this.ColumnSalesCostPrice.HeaderText = "原価";
            this.ColumnSalesCostPrice.Name = "ColumnSalesCostPrice";
            this.ColumnSalesCostPrice.ReadOnly = true;
            // 
            // ColumnRemark
            // 
            this.ColumnRemark.HeaderText = "備考";
            this.ColumnRemark.Name = "ColumnRemark";
            this.ColumnRemark.ReadOnly = true;
            // 
            // ColumnChargePersonCode
            // 
            this.ColumnChargePersonCode.HeaderText = "担当者コード";
            this.ColumnChargePersonCode.Name = "ColumnChargePersonCode";
            this.ColumnChargePersonCode.ReadOnly = true;
            // 
            // ColumnChargePersonName
            // 
            this.ColumnChargePersonName.HeaderText = "担当者名";
            this.ColumnChargePersonName.Name = "ColumnChargePersonName";
            this.ColumnChargePersonName.ReadOnly = true;
            // 
            // ColumnProjectCode
            // 
            this.ColumnProjectCode.HeaderText = "プロジェクトコード";
            this.ColumnProjectCode.Name = "ColumnProjectCode";
            this.ColumnProjectCode.ReadOnly = true;
            // 
            // ColumnProjectName
            // 
            this.ColumnProjectName.HeaderText = "プロジェクト名";
            this.ColumnProjectName.Name = "ColumnProjectName";
            this.ColumnProjectName.ReadOnly = true;
            // 
            // ColumnDepartmentCode
            // 
            this.ColumnDepartmentCode.HeaderText = "部門コード";
            this.ColumnDepartmentCode.Name = "ColumnDepartmentCode";
            this.ColumnDepartmentCode.ReadOnly = true;
            // 
            // ColumnDepartmentName
            // 
            this.ColumnDepartmentName.HeaderText = "部門名";
            this.ColumnDepartmentName.Name = "ColumnDepartmentName";
            this.ColumnDepartmentName.ReadOnly = true;
            // 
            // ColumnCreditCompanyCode
            // 
            this.ColumnCreditCompanyCode.HeaderText = "信販会社コード";
            this.ColumnCreditCompanyCode.Name = "ColumnCreditCompanyCode";
            this.ColumnCreditCompanyCode.ReadOnly = true;
            // 
            // ColumnCreditCompanyName
            // 
            this.ColumnCreditCompanyName.HeaderText = "信販会社名";
            this.ColumnCreditCompanyName.Name = "ColumnCreditCompanyName";
            this.ColumnCreditCompanyName.ReadOnly = true;
            // 
            // ColumnSummary
            // 
            this.ColumnSummary.HeaderText = "摘要";
            this.ColumnSummary.Name = "ColumnSummary";
            this.ColumnSummary.ReadOnly = true;
            // 
            // ColumnSummary2
            // 
            this.ColumnSummary2.HeaderText = "摘要２";
            this.ColumnSummary2.Name = "ColumnSummary2";
            this.ColumnSummary2.ReadOnly = true;
            // 
            // ColumnSummary3
            // 
            this.ColumnSummary3.HeaderText = "摘要３";
            this.ColumnSummary3.Name = "ColumnSummary3";
            this.ColumnSummary3.ReadOnly = true;
            // 
            // ColumnDestinationName1
            // 
            this.ColumnDestinationName1.HeaderText = "直送先名１";
            this.ColumnDestinationName1.Name = "ColumnDestinationName1";
            this.ColumnDestinationName1.ReadOnly = true;
            // 
            // ColumnDestinationName2
            // 
            this.ColumnDestinationName2.HeaderText = "直送先名２";
            this.ColumnDestinationName2.Name = "ColumnDestinationName2";
            this.ColumnDestinationName2.ReadOnly = true;
            // 
            // ColumnDestinationAbbreviation
            // 
            this.ColumnDestinationAbbreviation.HeaderText = "直送先略称";
            this.ColumnDestinationAbbreviation.Name = "ColumnDestinationAbbreviation";
            this.ColumnDestinationAbbreviation.ReadOnly = true;
            // 
            // ColumnDestinationChargePerson
            // 
            this.ColumnDestinationChargePerson.HeaderText = "直送先担当者";
            this.ColumnDestinationChargePerson.Name = "ColumnDestinationChargePerson";
            this.ColumnDestinationChargePerson.ReadOnly = true;
            // 
            // ColumnDestinationHonorificTitle
            // 
            this.ColumnDestinationHonorificTitle.HeaderText = "敬称";
            this.ColumnDestinationHonorificTitle.Name = "ColumnDestinationHonorificTitle";
            this.ColumnDestinationHonorificTitle.ReadOnly = true;
            // 
            // ColumnDestinationZipCode
            // 
            this.ColumnDestinationZipCode.HeaderText = "直送先郵便番号";
            this.ColumnDestinationZipCode.Name = "ColumnDestinationZipCode";
            this.ColumnDestinationZipCode.ReadOnly = true;
            // 
            // ColumnDestinationAddress1
            // 
            this.ColumnDestinationAddress1.HeaderText = "直送先住所１";
            this.ColumnDestinationAddress1.Name = "ColumnDestinationAddress1";
            this.ColumnDestinationAddress1.ReadOnly = true;
            // 
            // ColumnDestinationAddress2
            // 
            this.ColumnDestinationAddress2.HeaderText = "直送先住所２";
            this.ColumnDestinationAddress2.Name = "ColumnDestinationAddress2";
            this.ColumnDestinationAddress2.ReadOnly = true;
            // 
            // ColumnDestinationPhoneNo
            // 
            this.ColumnDestinationPhoneNo.HeaderText = "直送先電話番号";
            this.ColumnDestinationPhoneNo.Name = "ColumnDestinationPhoneNo";
            this.ColumnDestinationPhoneNo.ReadOnly = true;
            // 
            // ColumnDestinationFaxNo
            // 
            this.ColumnDestinationFaxNo.HeaderText = "直送先FAX番号";
            this.ColumnDestinationFaxNo.Name = "ColumnDestinationFaxNo";
            this.ColumnDestinationFaxNo.ReadOnly = true;
            // 
            // contextMenuGrid
            // 
            this.contextMenuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCopyGoodsCode1,
            this.menuCopyGoodsCode2,
            this.menuCopyGoodsCode3,
            this.toolStripMenuItem1,
            this.menuCopyGoodsName1,
            this.menuCopyGoodsName2,
            this.menuCopyGoodsName3});
            this.contextMenuGrid.Name = "gridContextMenu";
            this.contextMenuGrid.Size = new System.Drawing.Size(173, 142);
            // 
            // menuCopyGoodsCode1
            // 
            this.menuCopyGoodsCode1.Name = "menuCopyGoodsCode1";
            this.menuCopyGoodsCode1.Size = new System.Drawing.Size(172, 22);
            this.menuCopyGoodsCode1.Text = "商品コードをコピー";
            this.menuCopyGoodsCode1.Click += new System.EventHandler(this.menuCopyGoods_Click);
            // 
            // menuCopyGoodsCode2
            // 
            this.menuCopyGoodsCode2.Name = "menuCopyGoodsCode2";
            this.menuCopyGoodsCode2.Size = new System.Drawing.Size(172, 22);
            this.menuCopyGoodsCode2.Text = "商品コード２をコピー";
            this.menuCopyGoodsCode2.Click += new System.EventHandler(this.menuCopyGoods_Click);
            // 
            // menuCopyGoodsCode3
            // 
            this.menuCopyGoodsCode3.Name = "menuCopyGoodsCode3";
            this.menuCopyGoodsCode3.Size = new System.Drawing.Size(172, 22);
            this.menuCopyGoodsCode3.Text = "商品コード３をコピー";
            this.menuCopyGoodsCode3.Click += new System.EventHandler(this.menuCopyGoods_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(169, 6);
            // 
            // menuCopyGoodsName1
            // 
            this.menuCopyGoodsName1.Name = "menuCopyGoodsName1";
            this.menuCopyGoodsName1.Size = new System.Drawing.Size(172, 22);
            this.menuCopyGoodsName1.Text = "商品名をコピー";
            this.menuCopyGoodsName1.Click += new System.EventHandler(this.menuCopyGoods_Click);
            // 
            // menuCopyGoodsName2
            // 
            this.menuCopyGoodsName2.Name = "menuCopyGoodsName2";
            this.menuCopyGoodsName2.Size = new System.Drawing.Size(172, 22);
            this.menuCopyGoodsName2.Text = "商品名２をコピー";
            this.menuCopyGoodsName2.Click += new System.EventHandler(this.menuCopyGoods_Click);
            // 
            // menuCopyGoodsName3
            // 
            this.menuCopyGoodsName3.Name = "menuCopyGoodsName3";
            this.menuCopyGoodsName3.Size = new System.Drawing.Size(172, 22);
            this.menuCopyGoodsName3.Text = "商品名３をコピー";
            this.menuCopyGoodsName3.Click += new System.EventHandler(this.menuCopyGoods_Click);
            // 
            // panelDetail
            // 
            this.panelDetail.Controls.Add(this.gridResult);
            this.panelDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDetail.Location = new System.Drawing.Point(0, 156);
            this.panelDetail.Name = "panelDetail";
            this.panelDetail.Size = new System.Drawing.Size(1006, 488);
            this.panelDetail.TabIndex = 4;
            // 
            // panelGoods
            // 
            this.panelGoods.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelGoods.Controls.Add(this.labelGoodsName1);
            this.panelGoods.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGoods.GradientBackColor = System.Drawing.Color.Empty;
            this.panelGoods.HighLightMode = Norlanex.Win.Controls.NorlanexPanel.ButtonHighLightMode.Full;
            this.panelGoods.Location = new System.Drawing.Point(0, 126);
            this.panelGoods.Name = "panelGoods";
            this.panelGoods.Size = new System.Drawing.Size(1006, 30);
            this.panelGoods.TabIndex = 3;
            // 
            // labelGoodsName1
            // 
            this.labelGoodsName1.AutoSize = true;
            this.labelGoodsName1.BackColor = System.Drawing.Color.Transparent;
            this.labelGoodsName1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelGoodsName1.ForeColor = System.Drawing.Color.White;
            this.labelGoodsName1.Location = new System.Drawing.Point(10, 10);
            this.labelGoodsName1.Name = "labelGoodsName1";
            this.labelGoodsName1.Size = new System.Drawing.Size(63, 13);
            this.labelGoodsName1.TabIndex = 1;
            this.labelGoodsName1.Text = "商品名１";
            // 
            // contextMenuColumnHeader
            // 
            this.contextMenuColumnHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFrozenColumn,
            this.menuItemInvisibleColumn});
            this.contextMenuColumnHeader.Name = "contextMenuColumnHeader";
            this.contextMenuColumnHeader.Size = new System.Drawing.Size(160, 48);
            // 
            // menuItemFrozenColumn
            // 
            this.menuItemFrozenColumn.Name = "menuItemFrozenColumn";
            this.menuItemFrozenColumn.Size = new System.Drawing.Size(159, 22);
            this.menuItemFrozenColumn.Text = "列を固定する";
            this.menuItemFrozenColumn.CheckedChanged += new System.EventHandler(this.menuItemFrozenColumn_CheckedChanged);
            this.menuItemFrozenColumn.Click += new System.EventHandler(this.menuItemFrozenColumn_Click);
            // 
            // menuItemInvisibleColumn
            // 
            this.menuItemInvisibleColumn.Name = "menuItemInvisibleColumn";
            this.menuItemInvisibleColumn.Size = new System.Drawing.Size(159, 22);
            this.menuItemInvisibleColumn.Text = "列を非表示にする";
            this.menuItemInvisibleColumn.Click += new System.EventHandler(this.menuItemInvisibleColumn_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1006, 666);
            this.Controls.Add(this.panelDetail);
            this.Controls.Add(this.panelGoods);
            this.Controls.Add(this.panelBusinessConnection);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(495, 369);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StateSerializable = true;
            this.Text = "元帳上手";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelDisplayPattern.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelBusinessConnection.ResumeLayout(false);
            this.panelBusinessConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).EndInit();
            this.contextMenuGrid.ResumeLayout(false);
            this.panelDetail.ResumeLayout(false);
            this.panelGoods.ResumeLayout(false);
            this.panelGoods.PerformLayout();
            this.contextMenuColumnHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
