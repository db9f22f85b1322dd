/*
 * Shows one sales slip read-only in a window. The Load handler fits the fixed layout and column
 * titles to the company settings. SetSlipData reads the slip header and its detail lines from SQL
 * Server and fills the labels. It builds one row per detail line by copying the template row
 * panelDetailBase and its template cells through AddLabelControl and ControlPropertiesCopy, adds
 * the rows to the flow list, then removes the template. Each cell shares label_MouseClick, which
 * uses the _beforePanel field to move a highlight between rows, and the form's wheel handler
 * scrolls the list one row height at a time.
 */
using Norlanex.Bugyo.Sales.Data;
using Norlanex.Bugyo.Types;
using Norlanex.Bugyo.Win.Forms;
using Norlanex.Data;
using Norlanex.Extensions;
using PelreLio.Motocho.Win.App.Properties;
using Norlanex.Utilities;
using Norlanex.Win.Controls;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace PelreLio.Motocho.Win.App.SlipViewer
{
	/// <summary>
	/// The layout of every detail row comes from panelDetailBase and its child labels built in
	/// InitializeComponent. Moving, resizing or recolouring one of those template labels in the
	/// designer changes that cell in every row SetSlipData creates.
	/// </summary>
	public class SalesSlipViewer : NorlanexBaseForm
	{
		/// <summary>
		/// The row panel that label_MouseClick highlighted last. It is null until the first left
		/// click on a cell. On the next click it is restored to white before the new row is
		/// highlighted. Only label_MouseClick reads or writes it.
		/// </summary>
		private NorlanexPanel _beforePanel;

		private IContainer components;

		private NorlanexLabel norlanexLabel1;

		private NorlanexLabel labelSalesDate;

		private NorlanexLabel norlanexLabel3;

		private NorlanexLabel labelDemandDate;

		private NorlanexLabel labelSlipNo;

		private NorlanexLabel norlanexLabel6;

		private NorlanexLabel norlanexLabel7;

		private NorlanexLabel norlanexLabel8;

		private NorlanexLabel norlanexLabel9;

		private NorlanexLabel norlanexLabel10;

		private NorlanexLabel labelTitleProject;

		private NorlanexLabel labelCustomerCode;

		private NorlanexLabel labelSlipDivisionName;

		private NorlanexLabel labelCustomerName1;

		private NorlanexLabel labelCustomerName2;

		private NorlanexLabel labelCustomerChargePersonName;

		private NorlanexLabel labelDepartmentCode;

		private NorlanexLabel labelDepartmentName;

		private NorlanexLabel labelChargePersonName;

		private NorlanexLabel labelChargePersonCode;

		private NorlanexLabel labelProjectName;

		private NorlanexLabel labelProjectCode;

		private NorlanexLabel labelSummaryTitle;

		private NorlanexLabel norlanexLabel24;

		private NorlanexLabel norlanexLabel25;

		private NorlanexLabel norlanexLabel26;

		private NorlanexLabel labelDestinationName1;

		private NorlanexLabel labelDestinationName2;

		private NorlanexLabel labelSummary;

		private NorlanexLabel labelSummaryCode;

		private NorlanexLabel labelSummary2;

		private NorlanexLabel labelSummaryCode2;

		private NorlanexLabel labelSummary3;

		private NorlanexLabel labelSummaryCode3;

		private NorlanexLabel labelCreditCompanyName;

		private NorlanexLabel labelCreditCompanyCode;

		private NorlanexLabel norlanexLabel37;

		private NorlanexLabel labelNoticeTaxMoneyName;

		private NorlanexLabel labelClosingDateDivisionCategoryName;

		private NorlanexLabel norlanexLabel42;

		private NorlanexLabel norlanexLabel43;

		private NorlanexLabel norlanexLabel44;

		private NorlanexLabel labelTitleGoodsName;

		private NorlanexLabel norlanexLabel46;

		/// <summary>
		/// The scrolling list of detail rows. It flows top-down without wrapping, so each row panel
		/// that is added sits under the previous one. At design time it holds only the template
		/// row.
		/// </summary>
		private FlowLayoutPanel flowLayoutPanelDateil;

		/// <summary>
		/// The template row. Its margin, size, colours and border are copied to each new row panel,
		/// and its child labels are the per-cell templates passed to AddLabelControl. Its height is
		/// also the step used by the mouse-wheel handler.
		/// </summary>
		private NorlanexPanel panelDetailBase;

		/// <summary>
		/// Template for the middle count cell. Depending on configuration and PriceDivision, it
		/// shows the second inner count, the box count or a blue price-division tag.
		/// </summary>
		private NorlanexLabel labelTheNoOfInclude2;

		private NorlanexLabel labelWarehouseCode;

		private NorlanexLabel labelGoodsName2;

		private NorlanexLabel labelGoodsName1;

		private NorlanexLabel labelGoodsCode;

		private NorlanexLabel labelDetailDivision;

		private NorlanexLabel labelDetailLineNo;

		private NorlanexLabel labelTitleGoodsName2;

		private NorlanexLabel norlanexLabel48;

		private NorlanexLabel norlanexLabel49;

		private NorlanexLabel norlanexLabel50;

		private NorlanexLabel norlanexLabel52;

		private NorlanexLabel norlanexLabel53;

		private NorlanexLabel norlanexLabel54;

		private NorlanexLabel labelTitleConsumptionTaxMoney;

		private NorlanexLabel labelTitleSalesMoney;

		private NorlanexLabel norlanexLabel57;

		private NorlanexLabel labelTitleRemark;

		private NorlanexLabel labelGoodsName3;

		private NorlanexLabel labelOrderNo;

		private NorlanexLabel labelTheNoOfInclude1;

		private NorlanexLabel labelTaxRatio;

		private NorlanexLabel labelConsumptionTaxMoney;

		private NorlanexLabel labelSalesCostPrice;

		private NorlanexLabel labelSalesMoney;

		private NorlanexLabel norlanexLabel14;

		private NorlanexLabel labelUnitCostPrice;

		private NorlanexLabel labelUnitPrice;

		private NorlanexLabel labelUnit;

		/// <summary>
		/// Template for the separate box-count cell. SetSlipData fills a copy of it only when
		/// ConfigUseTheNoOfInclude2 is Do, or puts a price-division tag there in that same
		/// configuration.
		/// </summary>
		private NorlanexLabel labelTheNoOfBox;

		private NorlanexLabel labelQuantity;

		private NorlanexButton buttonClose;

		private NorlanexLabel labelInsideTaxDivisionName;

		private System.Windows.Forms.Panel panel1;

		private System.Windows.Forms.Panel panel2;

		private NorlanexLabel labelRemark;

		private NorlanexLabel norlanexLabel2;

		private NorlanexLabel norlanexLabel13;

		private NorlanexLabel norlanexLabel12;

		/// <summary>
		/// One of the column titles that Load rewrites. It is blanked when the second inner count
		/// is not used, because the box count then appears under the middle title.
		/// </summary>
		private NorlanexLabel labelTitleTheNoOfBox;

		private NorlanexLabel labelTitleTheNoOfInclude2;

		private NorlanexLabel labelTotalSalesMoney;

		private NorlanexLabel norlanexLabel17;

		private NorlanexLabel labelTotalConsumptionTaxMoney;

		private NorlanexLabel norlanexLabel15;

		private NorlanexLabel labelInsideTaxTotalSalesMoney;

		private NorlanexLabel norlanexLabel4;

		private NorlanexLabel labelTitleGoodsName3;

		/// <summary>
		/// Holds the column titles and the detail list. Load moves it up to sit under the visible
		/// summary lines and changes its height by the space those lines free or take.
		/// </summary>
		private System.Windows.Forms.Panel panelDetail;

		private NorlanexFormModeLabel norlanexFormModeLabel1;

		/// <summary>
		/// Builds the controls and hooks the form-level wheel event. Load runs when the form is
		/// first shown. SetSlipData runs whenever the caller invokes it, and the caller must check
		/// its result.
		/// </summary>
		public SalesSlipViewer()
		{
			InitializeComponent();
			// The wheel event is taken on the form, not on the list, so the handler itself tests
			// whether the pointer is over the list before scrolling.
			MouseWheel += new MouseEventHandler(SalesSlipViewer_MouseWheel);
		}

		/// <summary>
		/// Applies per-company display settings to the fixed layout: window width, the project
		/// title, how many summary lines show, and which optional column titles are shown. These
		/// settings come from the cached MotochoWinApp.CorpOperationConfig. SetSlipData may instead
		/// use settings reloaded from the slip's own database.
		/// </summary>
		private void SalesSlipViewer_Load(object sender, EventArgs e)
		{
			// Reads the user's AlwaysOnTop setting each time the form loads.
			base.TopMost = Settings.Default.AlwaysOnTop;
			// On screens at least as wide as the maximum, the window is fixed at its full width.
			// On narrower screens it starts at the minimum width.
			if (Screen.FromControl(this).Bounds.Width >= base.MaximumSize.Width)
			{
				// The designer maximum width is 1118. On a 1920-wide screen the minimum becomes
				// 1118 by 444, so the width can no longer change. On a 1024-wide screen the form
				// opens 1024 wide.
				MinimumSize = new Size(base.MaximumSize.Width, base.MinimumSize.Height);
			}
			else
			{
				base.Size = new Size(base.MinimumSize.Width, base.Height);
			}
			// The project title shows the company's configured item name instead of the designer
			// text.
			labelTitleProject.Text = MotochoWinApp.CorpOperationConfig.ProjectItemName;
			// With 0 the title height becomes 0 and the detail area gains 63. With 4 the title
			// grows to 84 and the detail area shrinks by 21, because the arithmetic below is not
			// bounded.
			int configSummaryCountOfSalesSlip = MotochoWinApp.CorpOperationConfig.ConfigSummaryCountOfSalesSlip;
			// Each summary line is 21 px. The detail area starts under the summary block and grows
			// by whatever the 63 px of three lines no longer uses: with 1 line, height 21, so the
			// area gains 42.
			int height = 21 * configSummaryCountOfSalesSlip;
			// The summary title is stretched to cover only the visible summary rows. In the
			// designer those rows sit 21 px apart, starting at 168.
			labelSummaryTitle.Height = height;
			if (configSummaryCountOfSalesSlip < 3)
			{
				labelSummaryCode3.Visible = false;
				labelSummary3.Visible = false;
			}
			if (configSummaryCountOfSalesSlip < 2)
			{
				labelSummaryCode2.Visible = false;
				labelSummary2.Visible = false;
			}
			// The title's top is 169 in the designer, so one line puts the detail area at 190 and
			// three lines at 232.
			panelDetail.Location = new Point(panelDetail.Location.X, labelSummaryTitle.Location.Y + labelSummaryTitle.Height);
			panelDetail.Height = panelDetail.Height + (63 - height);
			if (MotochoWinApp.CorpOperationConfig.ConfigUseGoodsName2 == DoOrNot.Do)
			{
				// The column titles are cut to fit their header cells: 23 characters for goods
				// name 2 and 15 for goods name 3.
				labelTitleGoodsName2.Text = StrLib.CutString(MotochoWinApp.CorpOperationConfig.GoodsName2ItemName, 23);
			}
			else
			{
				// An empty title leaves the header cell blank. SetSlipData still adds a goods name
				// 2 cell to every row, with empty text when its own settings say the name is not
				// used.
				labelTitleGoodsName2.Text = string.Empty;
			}
			if (MotochoWinApp.CorpOperationConfig.ConfigUseGoodsName3 == DoOrNot.Do)
			{
				// For example, a configured item name of 30 characters is cut to its first 15
				// before it is shown.
				labelTitleGoodsName3.Text = StrLib.CutString(MotochoWinApp.CorpOperationConfig.GoodsName3ItemName, 15);
			}
			else
			{
				// As with goods name 2, the row cells for this column are still created, either
				// empty or filled, by SetSlipData.
				labelTitleGoodsName3.Text = string.Empty;
			}
			// Without the second inner count, its title cell is reused for the box count, so the
			// box title is blanked to avoid showing it twice.
			if (MotochoWinApp.CorpOperationConfig.ConfigUseTheNoOfInclude2 != DoOrNot.Do)
			{
				// This overrides the designer text 入数２. It matches the box count that SetSlipData
				// puts in the middle cell when PriceDivision is 0.
				labelTitleTheNoOfInclude2.Text = "箱数";
				labelTitleTheNoOfBox.Text = string.Empty;
			}
			if (MotochoWinApp.CorpOperationConfig.ConfigUseDetailRemarkOfSalesSlip == DoOrNot.Do)
			{
				// The remark cell itself is filled in every row whatever this setting is. Only the
				// title depends on it.
				labelTitleRemark.Text = "備考";
			}
			else
			{
				labelTitleRemark.Text = string.Empty;
			}
		}

		private void SalesSlipViewer_MouseWheel(object sender, MouseEventArgs e)
		{
			// The wheel scrolls by one row height (the template panel's height) and is clamped to
			// the scroll range. It acts only while the pointer is over the detail list and a
			// vertical scrollbar is shown.
			if (!flowLayoutPanelDateil.VerticalScroll.Visible)
			{
				return;
			}
			// Control.MousePosition is in screen coordinates, so it is converted to the list's
			// client space before the hit test.
			Point mousePosition = Control.MousePosition;
			Point point = flowLayoutPanelDateil.PointToClient(mousePosition);
			if (flowLayoutPanelDateil.ClientRectangle.Contains(point))
			{
				int value = 0;
				// A positive Delta scrolls up. For example, with a row height of 64 and Value 100,
				// one step up gives 36, and the next gives -28, which is clamped to Minimum. A
				// step down adds 64 and is clamped to Maximum.
				if (e.Delta > 0)
				{
					value = flowLayoutPanelDateil.VerticalScroll.Value - panelDetailBase.Size.Height;
					if (value < flowLayoutPanelDateil.VerticalScroll.Minimum)
					{
						value = flowLayoutPanelDateil.VerticalScroll.Minimum;
					}
				}
				else
				{
					value = flowLayoutPanelDateil.VerticalScroll.Value + panelDetailBase.Size.Height;
					if (value > flowLayoutPanelDateil.VerticalScroll.Maximum)
					{
						value = flowLayoutPanelDateil.VerticalScroll.Maximum;
					}
				}
				// AutoScrollPosition takes a positive offset even though reading it returns a
				// negative value.
				flowLayoutPanelDateil.AutoScrollPosition = new Point(0, value);
			}
		}

		/// <summary>
		/// Adds a label to the row panel, styled from the template, and hooks the click that
		/// highlights the row. The label is added before copying so that Dock and Location apply
		/// inside the row panel.
		/// </summary>
		private NorlanexLabel AddLabelControl(string text, NorlanexPanel tergetPanel, NorlanexLabel templeteLabel)
		{
			// Each call makes a fresh label. The caller keeps the returned label only when it must
			// recolour it after the template colours are applied.
			NorlanexLabel norlanexLabel = new NorlanexLabel();
			tergetPanel.Controls.Add(norlanexLabel);
			ControlPropertiesCopy(norlanexLabel, templeteLabel);
			norlanexLabel.Text = text;
			// Every cell gets the same handler, so a left click anywhere in a row highlights that
			// whole row.
			norlanexLabel.MouseClick += new MouseEventHandler(label_MouseClick);
			return norlanexLabel;
		}

		/// <summary>
		/// Copies a fixed set of layout and appearance properties from a template. Text, event
		/// handlers and child controls are not copied, so a row panel copied from panelDetailBase
		/// starts with no cells until AddLabelControl adds them.
		/// </summary>
		private void ControlPropertiesCopy(Control newControl, Control baseControl)
		{
			// Copies layout and look only when both controls are the same runtime type; otherwise
			// nothing is copied.
			if (newControl.GetType() == baseControl.GetType())
			{
				newControl.Margin = baseControl.Margin;
				newControl.Padding = baseControl.Padding;
				newControl.Location = baseControl.Location;
				newControl.Font = baseControl.Font;
				newControl.Size = baseControl.Size;
				newControl.Dock = baseControl.Dock;
				newControl.BackColor = baseControl.BackColor;
				newControl.ForeColor = baseControl.ForeColor;
				// The casts on baseControl hold because the type check above has already made both
				// controls the same runtime type.
				if (newControl is NorlanexPanel)
				{
					((NorlanexPanel)newControl).BorderStyle = ((NorlanexPanel)baseControl).BorderStyle;
				}
				if (newControl is NorlanexLabel)
				{
					((NorlanexLabel)newControl).BorderStyle = ((NorlanexLabel)baseControl).BorderStyle;
					((NorlanexLabel)newControl).BorderColor = ((NorlanexLabel)baseControl).BorderColor;
					((NorlanexLabel)newControl).GradientMode = ((NorlanexLabel)baseControl).GradientMode;
					// The gradient design mode is copied only when a gradient is set.
					if (((NorlanexLabel)newControl).GradientMode != NorlanexGradientMode.None)
					{
						((NorlanexLabel)newControl).GradientDesignMode = ((NorlanexLabel)baseControl).GradientDesignMode;
					}
					((NorlanexLabel)newControl).TextAlign = ((NorlanexLabel)baseControl).TextAlign;
					((NorlanexLabel)newControl).BackColor = ((NorlanexLabel)baseControl).BackColor;
				}
			}
		}

		/// <summary>
		/// Loads the slip with the given header ID from the named company database, then fills the
		/// header labels, one row per detail line, and the three totals. Rows are appended, not
		/// replaced. On any exception it returns false, and labels or rows filled before the
		/// failure stay on screen.
		/// </summary>
		public bool SetSlipData(string databaseName, int headerID)
		{
			// insideTaxDivision keeps the header's NoticeTaxMoney value and is read again for every
			// detail row and for the totals, so it must be set before the detail loop runs.
			// insideTaxTotalMoney adds up the tax of tax-exclusive lines for the grand total.
			int insideTaxDivision = 0;
			// The two totals come from the header row, not from summing the detail rows. Only
			// insideTaxTotalMoney is built from the lines.
			decimal totalSalesMoney = 0m;
			decimal totalConsumptionTaxMoney = 0m;
			decimal insideTaxTotalMoney = 0m;
			int intValue = 0;
			bool result;
			try
			{
				// The header query is built from Select, From and Where parts and turned into text
				// by ToSQL. The header ID goes in as a parameter, not into the SQL text.
				SqlSelectCommandBuilder sqlSelectCommandBuilder = new SqlSelectCommandBuilder();
				// CustomerID 1 takes the names stored on the slip itself; any other customer takes
				// the names from the business connection record.
				sqlSelectCommandBuilder.Select = "[SlipHeader].[SalesSlipHeaderID]\r\n      ,[SlipHeader].[SlipDivision]\r\n      ,[SlipHeader].[SalesDate]\r\n      ,[SlipHeader].[DemandDate]\r\n      ,[SlipHeader].[SlipNo]\r\n      ,[SlipHeader].[CustomerID]\r\n\r\n\t\t\t,[Customer].[CustomerCode]\r\n\r\n      ,CASE [SlipHeader].[CustomerID] WHEN 1 THEN [SlipHeader].[CustomerName1] ELSE [bcCustomer].[BusinessConnectionName1] END AS [CustomerName1]\r\n      ,CASE [SlipHeader].[CustomerID] WHEN 1 THEN [SlipHeader].[CustomerName2] ELSE [bcCustomer].[BusinessConnectionName2] END AS [CustomerName2]\r\n\t\t\t,[SlipCustomerPerson].[CustomerChargePersonName]\r\n\r\n      ,[SlipHeader].[DemandID]\r\n\r\n      ,[SlipHeader].[DepartmentID]\r\n\t\t\t,[Department].[DepartmentCode]\r\n\t\t\t,[Department].[DepartmentName]\r\n\r\n      ,[SlipHeader].[ChargePersonID]\r\n\t\t\t,[Person].[ChargePersonCode]\r\n\t\t\t,[Person].[ChargePersonName]\r\n\r\n      ,[SlipHeader].[ProjectID]\r\n\t\t\t,[Project].[ProjectCode]\r\n\t\t\t,[Project].[ProjectName]\r\n\r\n      ,[SlipHeader].[Summary]\r\n\r\n      ,[SlipHeader].[NoticeTaxMoney]\r\n      ,[SlipHeader].[SlipDestinationID]\r\n\r\n      ,[SlipHeader].[FreePrintItem1]\r\n      ,[SlipHeader].[FreePrintItem2]\r\n      ,[SlipHeader].[FreePrintItem3]\r\n      ,[SlipHeader].[FreePrintItem4]\r\n      ,[SlipHeader].[FreePrintItem5]\r\n\r\n      ,[SlipHeader].[TheNoOfDetailLine]\r\n      ,[SlipHeader].[TheNoOfBreakdownLine]\r\n      ,[SlipHeader].[CreatedProcess]\r\n\r\n      ,[SlipHeader].[SlipFlag]\r\n      ,[SlipHeader].[RowVersion]\r\n\r\n      ,[SlipHeader].[LastRenewalUserID]\r\n      ,[SlipHeader].[InsertDate]\r\n      ,[SlipHeader].[InsertUser]\r\n      ,[SlipHeader].[UpdateDate]\r\n      ,[SlipHeader].[UpdateUser]\r\n\r\n      ,[SlipHeader].[TotalSalesMoney]\r\n      ,[SlipHeader].[TotalConsumptionTaxMoney]\r\n\r\n      ,[SlipHeader].[Summary2]\r\n      ,[SlipHeader].[Summary3]\r\n      ,[SlipHeader].[CreditCompanyID]\r\n\r\n\t\t\t,[Credit].[CreditCompanyCode]\r\n\t\t\t,[Credit].[CreditCompanyName1]\r\n\t\t\t,[Credit].[CreditCompanyName2]\r\n\r\n\t\t\t,[Destination].[DestinationName1]\r\n\t\t\t,[Destination].[DestinationName2]\r\n\r\n\t\t\t,[DemandInfo].[InsideTaxDivisionConfig]\r\n\r\n      ,[ClosingDateDivisionCategory].[ClosingDateDivisionCategoryCode]\r\n      ,[ClosingDateDivisionCategory].[ClosingDateDivisionCategoryName]\r\n";
				// The header query joins tbSalesSlipDetail with an inner join, so a slip without
				// any detail line yields no header row and SetSlipData returns false. The join
				// also repeats the header once per detail line; only the first row is read.
				sqlSelectCommandBuilder.From = "[dbo].[tbSalesSlipHeader] AS [SlipHeader]\r\nINNER JOIN [dbo].[tbSalesSlipDetail] AS [SlipDetail] ON ([SlipHeader].[SalesSlipHeaderID] = [SlipDetail].[SalesSlipHeaderID])\r\nINNER JOIN [dbo].[tbCustomer] AS [Customer] ON ([SlipHeader].[CustomerID] = [Customer].[CustomerID])\r\nINNER JOIN [dbo].[tbBusinessConnection] AS [bcCustomer] ON ([Customer].[BusinessConnectionID] = [bcCustomer].[BusinessConnectionID])\r\n\r\nINNER JOIN [dbo].[tbCustomer] AS [Demand] ON ([SlipHeader].[DemandID] = [Demand].[CustomerID])\r\nINNER JOIN [dbo].[tbBusinessConnection] AS [bcDemand] ON ([Demand].[BusinessConnectionID] = [bcDemand].[BusinessConnectionID])\r\nINNER JOIN [dbo].[tbDemandInfo] AS [DemandInfo] ON ([DemandInfo].[DemandID] = [Demand].[CustomerID])\r\nINNER JOIN [dbo].[tbDemandClosingDateDivisionCategory] AS [ClosingDateDivisionCategory] ON ([ClosingDateDivisionCategory].[ClosingDateDivisionCategoryID] = [DemandInfo].[ClosingDateDivisionID])\r\n\r\nINNER JOIN [dbo].[tbDepartment] AS [Department] ON ([SlipHeader].[DepartmentID] = [Department].[DepartmentID])\r\nINNER JOIN [dbo].[tbChargePerson] AS [Person] ON ([SlipHeader].[ChargePersonID] = [Person].[ChargePersonID])\r\nINNER JOIN [dbo].[tbProject] AS [Project] ON ([SlipHeader].[ProjectID] = [Project].[ProjectID])\r\n\r\nLEFT OUTER JOIN [dbo].[tbCreditCompany] AS [Credit] ON ([SlipHeader].[CreditCompanyID] = [Credit].[CreditCompanyID])\r\nLEFT OUTER JOIN [dbo].[tbSalesSlipDestination] AS [Destination] ON ([SlipHeader].[SlipDestinationID] = [Destination].[SlipDestinationID])\r\nLEFT OUTER JOIN [dbo].[tbSalesSlipCustomerChargePerson] AS [SlipCustomerPerson] ON ([SlipHeader].[SalesSlipHeaderID] = [SlipCustomerPerson].[SalesSlipHeaderID])\r\n";
				// @HeaderID is bound below on both the header and the detail command.
				sqlSelectCommandBuilder.Where = "[SlipHeader].[SalesSlipHeaderID] = @HeaderID";
				// The connection string is looked up by database name, so the same form can show
				// slips from different company databases.
				string corpConnectionString = MotochoWinApp.AppContainer.BugyoDBConfig.GetCorpConnectionString(databaseName);
				// By default the codes are padded with the cached settings; when AlignCodeFigure
				// is set, the settings are reloaded from the chosen database so code widths match
				// that company.
				CorpOperationConfig_SA corpOperationConfig_SA = MotochoWinApp.CorpOperationConfig;
				if (Settings.Default.AlignCodeFigure)
				{
					corpOperationConfig_SA = new CorpOperationConfig_SA(corpConnectionString);
				}
				using (SqlConnection sqlConnection = new SqlConnection(corpConnectionString))
				{
					using (SqlCommand sqlCommand = new SqlCommand(sqlSelectCommandBuilder.ToSQL(), sqlConnection))
					{
						sqlCommand.Parameters.Clear();
						// AddWithValue infers the parameter type from the int headerID.
						sqlCommand.Parameters.AddWithValue("@HeaderID", headerID);
						sqlConnection.Open();
						// The reader is never disposed on the exception path; only the using
						// blocks release the command and connection. A missing header row throws
						// here so the catch below returns false and no detail rows are loaded.
						SqlDataReader reader = sqlCommand.ExecuteReader();
						if (reader.HasRows && reader.Read())
						{
							// SlipDivision values outside 0 to 2 leave the label with its designer
							// text and colour.
							int.TryParse(reader["SlipDivision"].ToString(), out intValue);
							switch (intValue)
							{
							case 0:
								labelSlipDivisionName.Text = "掛売上";
								labelSlipDivisionName.BackColor = Color.Yellow;
								break;
							case 1:
								labelSlipDivisionName.Text = "現金売上";
								labelSlipDivisionName.BackColor = Color.Lime;
								break;
							case 2:
								labelSlipDivisionName.Text = "クレジット";
								labelSlipDivisionName.BackColor = Color.Aqua;
								break;
							}
							DateTime dateTime;
							// On a failed parse, TryParse sets dateTime to DateTime.MinValue, and
							// that value is still converted and formatted. A NULL column reaches
							// this as an empty string and takes that path.
							DateTime.TryParse(reader["SalesDate"].ToString(), out dateTime);
							labelSalesDate.Text = ((NorlanexFullDateTime)(NorlanexDate)dateTime).ToString(MotochoWinApp.AppContainer.LongDateFormatJP);
							DateTime.TryParse(reader["DemandDate"].ToString(), out dateTime);
							labelDemandDate.Text = ((NorlanexFullDateTime)(NorlanexDate)dateTime).ToString(MotochoWinApp.AppContainer.LongDateFormatJP);
							// NorlanexCodeConvert.Format gets the raw code plus a digit count and
							// padding type from corpOperationConfig_SA. Whether the settings are
							// cached or reloaded therefore decides how wide the code is shown.
							labelSlipNo.Text = NorlanexCodeConvert.Format(reader["SlipNo"].ToString(), corpOperationConfig_SA.TheNoOfSlipsNumberFigure, corpOperationConfig_SA.PaddingTypeOfSlipNo);
							labelCustomerCode.Text = NorlanexCodeConvert.Format(reader["CustomerCode"].ToString(), corpOperationConfig_SA.TheNoOfCustomerCodeFigure, corpOperationConfig_SA.PaddingTypeOfCustomerCode);
							labelCustomerName1.Text = reader["CustomerName1"].ToString();
							labelCustomerName2.Text = reader["CustomerName2"].ToString();
							// This column comes from a left join. A slip without that row gives
							// DBNull, whose ToString is an empty string, so the label is blank.
							labelCustomerChargePersonName.Text = reader["CustomerChargePersonName"].ToString();
							// A NoticeTaxMoney value that parses but is outside 0 to 6 leaves the
							// label unchanged; a value that does not parse clears it and leaves
							// insideTaxDivision at 0.
							if (int.TryParse(reader["NoticeTaxMoney"].ToString(), out insideTaxDivision))
							{
								switch (insideTaxDivision)
								{
								case 0:
									labelNoticeTaxMoneyName.Text = "伝票単位";
									break;
								case 1:
									labelNoticeTaxMoneyName.Text = "請求書単位";
									break;
								case 2:
									labelNoticeTaxMoneyName.Text = "免税";
									break;
								case 3:
									labelNoticeTaxMoneyName.Text = "無税";
									break;
								case 4:
									labelNoticeTaxMoneyName.Text = "明細単位";
									break;
								case 5:
									labelNoticeTaxMoneyName.Text = "明細請求書単位";
									break;
								case 6:
									labelNoticeTaxMoneyName.Text = "明細伝票単位";
									break;
								}
							}
							else
							{
								labelNoticeTaxMoneyName.Text = string.Empty;
							}
							labelClosingDateDivisionCategoryName.Text = reader["ClosingDateDivisionCategoryName"].ToString();
							// intValue is reused here as scratch; it is parsed again before each
							// later use.
							if (int.TryParse(reader["InsideTaxDivisionConfig"].ToString(), out intValue))
							{
								switch (intValue)
								{
								case 1:
									labelClosingDateDivisionCategoryName.Text += "　税抜";
									break;
								case 2:
									labelClosingDateDivisionCategoryName.Text += "　税込";
									break;
								}
							}
							// The credit company code is padded to the fixed
							// MaxCodeLength.CreditCompanyCode width, not to a configured digit
							// count. A slip without a credit company gets empty text from the left
							// join.
							labelCreditCompanyCode.Text = NorlanexCodeConvert.Format(reader["CreditCompanyCode"].ToString(), MaxCodeLength.CreditCompanyCode, corpOperationConfig_SA.PaddingTypeOfCreditCompanyCode);
							labelCreditCompanyName.Text = reader["CreditCompanyName1"].ToString();
							// The destination names also come from a left join and are blank when
							// the slip has no destination.
							labelDestinationName1.Text = reader["DestinationName1"].ToString();
							labelDestinationName2.Text = reader["DestinationName2"].ToString();
							// A code that is empty or made only of zeros counts as unset, so the
							// code and name labels keep their blank designer text.
							if (reader["ChargePersonCode"].ToString().TrimStart(new char[]
							{
								'0'
							}).Trim().Length > 0)
							{
								// For example, "000" trims to nothing, so both labels stay blank.
								// "0012" trims to "12", passes the test, and is formatted from the
								// full "0012".
								labelChargePersonCode.Text = NorlanexCodeConvert.Format(reader["ChargePersonCode"].ToString(), corpOperationConfig_SA.TheNoOfChargePersonCodeFigure, corpOperationConfig_SA.PaddingTypeOfChargePersonCode);
								labelChargePersonName.Text = reader["ChargePersonName"].ToString();
							}
							if (reader["DepartmentCode"].ToString().TrimStart(new char[]
							{
								'0'
							}).Trim().Length > 0)
							{
								labelDepartmentCode.Text = NorlanexCodeConvert.Format(reader["DepartmentCode"].ToString(), corpOperationConfig_SA.TheNoOfDepartmentCodeFigure, corpOperationConfig_SA.PaddingTypeOfDepartmentCode);
								labelDepartmentName.Text = reader["DepartmentName"].ToString();
							}
							if (reader["ProjectCode"].ToString().TrimStart(new char[]
							{
								'0'
							}).Trim().Length > 0)
							{
								labelProjectCode.Text = NorlanexCodeConvert.Format(reader["ProjectCode"].ToString(), corpOperationConfig_SA.TheNoOfProjectCodeFigure, corpOperationConfig_SA.PaddingTypeOfProjectCode);
								labelProjectName.Text = reader["ProjectName"].ToString();
							}
							labelSummary.Text = reader["Summary"].ToString();
							labelSummary2.Text = reader["Summary2"].ToString();
							labelSummary3.Text = reader["Summary3"].ToString();
							// A failed parse leaves the total at 0, because TryParse writes 0 on
							// failure.
							decimal.TryParse(reader["TotalSalesMoney"].ToString(), out totalSalesMoney);
							decimal.TryParse(reader["TotalConsumptionTaxMoney"].ToString(), out totalConsumptionTaxMoney);
						}
						else
						{
							// Any failure, including a header ID with no matching row, makes
							// SetSlipData return false; the caller must check the result rather
							// than expect an exception.
							throw new Exception();
						}
						reader.Close();
						sqlConnection.Close();
					}
				}
				// The detail query opens a second connection only after the header connection has
				// been closed, so at most one connection is open at a time.
				SqlConnection sqlConnection2 = new SqlConnection(corpConnectionString);
				// This try/finally does the work of a using block for sqlConnection2. It disposes
				// the connection even when a row throws partway through the loop.
				try
				{
					// Because of the inner joins to goods, warehouse and tax ratio, a detail line
					// missing any of those rows is not returned and gets no row on screen.
					using (SqlCommand sqlCommand = new SqlCommand("SELECT \r\n       [SlipDetail].[SalesSlipDetailID]\r\n      ,[SlipDetail].[DetailLineNo]\r\n      ,[SlipDetail].[BreakdownLineNo]\r\n\r\n      ,[SlipDetail].[WarehouseID]\r\n\t\t\t,[Warehouse].[WarehouseCode]\r\n\t\t\t,[Warehouse].[WarehouseName]\r\n\r\n      ,[SlipDetail].[GoodsID]\r\n      ,[SlipDetail].[DetailDivision]\r\n      ,[SlipDetail].[DetailDivisionCategoryID]\r\n      ,[SlipDetail].[RelationDivision]\r\n      ,[SlipDetail].[SelectedGoodsCodeKind]\r\n\r\n      ,[Goods].[GoodsCode]\r\n\t\t\t,[Goods].[GoodsSubCode1]\r\n\t\t\t,[Goods].[GoodsSubCode2]\r\n\t\t\t,[Goods].[GoodsSubCode3]\r\n\t\t\t,[Goods].[GoodsSubCode4]\r\n\r\n      ,[SlipDetail].[GoodsName1]\r\n      ,[SlipDetail].[GoodsName2]\r\n      ,[SlipDetail].[GoodsName3]\r\n      ,[SlipDetail].[GoodsName4]\r\n      ,[SlipDetail].[GoodsName5]\r\n      ,[SlipDetail].[GoodsName6]\r\n      ,[SlipDetail].[OrderNo]\r\n\r\n      ,[SlipDetail].[TheNoOfInclude1]\r\n      ,[SlipDetail].[TheNoOfInclude2]\r\n      ,[SlipDetail].[TheNoOfBox]\r\n      ,[SlipDetail].[Quantity]\r\n      ,[SlipDetail].[Unit]\r\n      ,[SlipDetail].[UnitPrice]\r\n      ,[SlipDetail].[UnitCostPrice]\r\n      ,[SlipDetail].[SalesMoney]\r\n      ,[SlipDetail].[SalesCostPrice]\r\n      ,[SlipDetail].[SalesUnitPrice]\r\n      ,[SlipDetail].[SalesPriceMoney]\r\n      ,[SlipDetail].[ConsumptionTaxMoney]\r\n      ,[SlipDetail].[CostConsumptionTaxMoney]\r\n      ,[SlipDetail].[TaxationDivisionID]\r\n      ,[SlipDetail].[TaxRatioDivisionID]\r\n      \r\n\t\t\t,[SlipDetail].[DeclareStatementCalcDivisionID]\r\n      ,[SlipDetail].[InsideTaxDivision]\r\n      ,[SlipDetail].[Remark]\r\n      ,[SlipDetail].[DecimalTheNoOfInclude1]\r\n      ,[SlipDetail].[DecimalTheNoOfInclude2]\r\n      ,[SlipDetail].[DecimalTheNoOfBox]\r\n      ,[SlipDetail].[DecimalQuantity]\r\n      ,[SlipDetail].[DecimalUnitPrice]\r\n      ,[SlipDetail].[TheNoOfStockDetailLine]\r\n      ,[SlipDetail].[DetailBreakdownType]\r\n      ,[SlipDetail].[SynchronizeProcess]\r\n      ,[SlipDetail].[SynchronizeProcessSupplierID]\r\n      ,[SlipDetail].[PriceDivision]\r\n      ,[SlipDetail].[PriceDivisionQuantity]\r\n      ,[SlipDetail].[CostInsideTaxDivision]\r\n\r\n\t\t\t,[TaxRatioDiv].[TaxRatio]\r\n\r\nFROM [dbo].[tbSalesSlipDetail] AS [SlipDetail]\r\nINNER JOIN [dbo].[tbGoods] AS [Goods] ON ([SlipDetail].[GoodsID] = [Goods].[GoodsID])\r\nINNER JOIN [dbo].[tbWarehouse] AS [Warehouse] ON ([SlipDetail].[WarehouseID] = [Warehouse].[WarehouseID])\r\nINNER JOIN [dbo].[tbTaxRatioDivision] AS [TaxRatioDiv] ON ([SlipDetail].[TaxRatioDivisionID] = [TaxRatioDiv].[TaxRatioDivisionID])\r\n\r\nWHERE [SlipDetail].[SalesSlipHeaderID] = @HeaderID\r\nORDER BY [SlipDetail].[DetailLineNo]", sqlConnection2))
					{
						sqlCommand.Parameters.Clear();
						sqlCommand.Parameters.AddWithValue("@HeaderID", headerID);
						sqlConnection2.Open();
						SqlDataReader reader = sqlCommand.ExecuteReader();
						// With no detail rows nothing is appended. Once the template is removed
						// below, the list is empty.
						if (reader.HasRows)
						{
							while (reader.Read())
							{
								// detailDivision is reset for each row and read several times
								// below: for the red division cell, the money column for division
								// 7, the tax-class cell below 6, and the blank tax cell for 7.
								int detailDivision = 0;
								int lineNo = 0;
								int.TryParse(reader["DetailLineNo"].ToString(), out lineNo);
								// DetailLineNo is zero-based in the table; the screen shows it
								// plus one, so stored 0 appears as line 1.
								string lineNoText = (lineNo + 1).ToString();
								// The row panel is added to the list only after all of its cells
								// are in place.
								NorlanexPanel tergetPanel = new NorlanexPanel();
								// Each row is a fresh panel that copies the template
								// panelDetailBase. Every cell is cloned from the matching template
								// label, so the template's position and size decide where the cell
								// appears.
								ControlPropertiesCopy(tergetPanel, panelDetailBase);
								AddLabelControl(lineNoText, tergetPanel, labelDetailLineNo);
								int.TryParse(reader["DetailDivision"].ToString(), out detailDivision);
								// The division is shown as its raw number, so the cell reads 0, 1,
								// 7 and so on.
								NorlanexLabel label = AddLabelControl(detailDivision.ToString(), tergetPanel, labelDetailDivision);
								// Detail divisions 1 and 2 are shown in red.
								if (detailDivision == 1 || detailDivision == 2)
								{
									label.ForeColor = Color.Red;
								}
								// The direct cast to byte throws if SelectedGoodsCodeKind is NULL
								// or of another type; the outer catch then returns false. The kind
								// picks which goods code is shown: 0 the main code, 1 to 4
								// sub-codes 1 to 4, and any other value adds no code cell.
								byte b = (byte)reader["SelectedGoodsCodeKind"];
								// For example, kind 3 fails the first three tests and shows
								// GoodsSubCode3 padded to TheNoOfSubCode3CodeFigure. Sub-codes
								// pass only a digit count, with no padding type, unlike the main
								// goods code.
								if (b != 0)
								{
									if (b != 1)
									{
										if (b != 2)
										{
											if (b != 3)
											{
												if (b == 4)
												{
													AddLabelControl(NorlanexCodeConvert.Format(reader["GoodsSubCode4"].ToString(), corpOperationConfig_SA.TheNoOfSubCode4CodeFigure), tergetPanel, labelGoodsCode);
												}
											}
											else
											{
												AddLabelControl(NorlanexCodeConvert.Format(reader["GoodsSubCode3"].ToString(), corpOperationConfig_SA.TheNoOfSubCode3CodeFigure), tergetPanel, labelGoodsCode);
											}
										}
										else
										{
											AddLabelControl(NorlanexCodeConvert.Format(reader["GoodsSubCode2"].ToString(), corpOperationConfig_SA.TheNoOfSubCode2CodeFigure), tergetPanel, labelGoodsCode);
										}
									}
									else
									{
										AddLabelControl(NorlanexCodeConvert.Format(reader["GoodsSubCode1"].ToString(), corpOperationConfig_SA.TheNoOfSubCode1CodeFigure), tergetPanel, labelGoodsCode);
									}
								}
								else
								{
									AddLabelControl(NorlanexCodeConvert.Format(reader["GoodsCode"].ToString(), corpOperationConfig_SA.TheNoOfGoodsCodeFigure, corpOperationConfig_SA.PaddingTypeOfGoodsCode), tergetPanel, labelGoodsCode);
								}
								// Goods name 1 is always shown. Names 2 and 3 show only when the
								// matching setting is Do; otherwise an empty cell keeps the row
								// layout complete.
								AddLabelControl(reader["GoodsName1"].ToString(), tergetPanel, labelGoodsName1);
								if (corpOperationConfig_SA.ConfigUseGoodsName2 == DoOrNot.Do)
								{
									AddLabelControl(reader["GoodsName2"].ToString(), tergetPanel, labelGoodsName2);
								}
								else
								{
									AddLabelControl(string.Empty, tergetPanel, labelGoodsName2);
								}
								if (corpOperationConfig_SA.ConfigUseGoodsName3 == DoOrNot.Do)
								{
									AddLabelControl(reader["GoodsName3"].ToString(), tergetPanel, labelGoodsName3);
								}
								else
								{
									AddLabelControl(string.Empty, tergetPanel, labelGoodsName3);
								}
								AddLabelControl(reader["OrderNo"].ToString(), tergetPanel, labelOrderNo);
								// The same all-zeros test as the header codes: a warehouse code of
								// "000" gives an empty cell.
								if (reader["WarehouseCode"].ToString().TrimStart(new char[]
								{
									'0'
								}).Trim().Length > 0)
								{
									AddLabelControl(NorlanexCodeConvert.Format(reader["WarehouseCode"].ToString(), corpOperationConfig_SA.TheNoOfWarehouseCodeFigure, corpOperationConfig_SA.PaddingTypeOfWarehouseCode), tergetPanel, labelWarehouseCode);
								}
								else
								{
									AddLabelControl(string.Empty, tergetPanel, labelWarehouseCode);
								}
								decimal decimalValue;
								// Each count is formatted with its own decimal-places value read
								// from the matching Decimal column. If that column fails to parse,
								// intValue becomes 0.
								if (decimal.TryParse(reader["TheNoOfInclude1"].ToString(), out decimalValue))
								{
									int.TryParse(reader["DecimalTheNoOfInclude1"].ToString(), out intValue);
									AddLabelControl(decimalValue.ToString(intValue, true, false), tergetPanel, labelTheNoOfInclude1);
								}
								else
								{
									AddLabelControl(string.Empty, tergetPanel, labelTheNoOfInclude1);
								}
								// The middle column depends on the config. With TheNoOfInclude2 in
								// use it shows that count. Otherwise it shows the box count when
								// PriceDivision is 0, or a blue "単価区分n" tag where n is
								// PriceDivision plus 1 (PriceDivision 2 gives "単価区分3").
								if (corpOperationConfig_SA.ConfigUseTheNoOfInclude2 == DoOrNot.Do)
								{
									if (decimal.TryParse(reader["TheNoOfInclude2"].ToString(), out decimalValue))
									{
										int.TryParse(reader["DecimalTheNoOfInclude2"].ToString(), out intValue);
										AddLabelControl(decimalValue.ToString(intValue, true, false), tergetPanel, labelTheNoOfInclude2);
									}
									else
									{
										AddLabelControl(string.Empty, tergetPanel, labelTheNoOfInclude2);
									}
								}
								else if (int.TryParse(reader["PriceDivision"].ToString(), out intValue))
								{
									if (intValue == 0)
									{
										if (decimal.TryParse(reader["TheNoOfBox"].ToString(), out decimalValue))
										{
											int.TryParse(reader["DecimalTheNoOfBox"].ToString(), out intValue);
											AddLabelControl(decimalValue.ToString(intValue, true, false), tergetPanel, labelTheNoOfInclude2);
										}
										else
										{
											AddLabelControl(string.Empty, tergetPanel, labelTheNoOfInclude2);
										}
									}
									else
									{
										label = AddLabelControl("単価区分" + (intValue + 1).ToString(), tergetPanel, labelTheNoOfInclude2);
										// The colours are set after AddLabelControl so they
										// override the template's white background.
										// label_MouseClick then leaves this blue cell unchanged.
										label.BackColor = Color.Blue;
										label.ForeColor = Color.White;
									}
								}
								else
								{
									AddLabelControl(string.Empty, tergetPanel, labelTheNoOfInclude2);
								}
								// With PriceDivision 0 the quantity comes from Quantity. Any other
								// value takes PriceDivisionQuantity instead, still rounded by
								// DecimalQuantity. Negative quantities are red.
								if (int.TryParse(reader["PriceDivision"].ToString(), out intValue))
								{
									if (intValue == 0)
									{
										// With the second inner count in use, the box count moves
										// to its own cell here. Without it, the box count was
										// already placed in the middle cell above.
										if (corpOperationConfig_SA.ConfigUseTheNoOfInclude2 == DoOrNot.Do)
										{
											if (decimal.TryParse(reader["TheNoOfBox"].ToString(), out decimalValue))
											{
												int.TryParse(reader["DecimalTheNoOfBox"].ToString(), out intValue);
												AddLabelControl(decimalValue.ToString(intValue, true, false), tergetPanel, labelTheNoOfBox);
											}
											else
											{
												AddLabelControl(string.Empty, tergetPanel, labelTheNoOfBox);
											}
										}
										if (decimal.TryParse(reader["Quantity"].ToString(), out decimalValue))
										{
											int.TryParse(reader["DecimalQuantity"].ToString(), out intValue);
											// Only negative values turn red. Zero and positive
											// values keep the template's text colour.
											label = AddLabelControl(decimalValue.ToString(intValue, true, false), tergetPanel, labelQuantity);
											if (decimalValue < 0m)
											{
												label.ForeColor = Color.Red;
											}
										}
										else
										{
											AddLabelControl(string.Empty, tergetPanel, labelQuantity);
										}
									}
									else
									{
										if (corpOperationConfig_SA.ConfigUseTheNoOfInclude2 == DoOrNot.Do)
										{
											// This is the same tag as on the middle-column path.
											// Here it goes in the box cell, because the middle
											// cell holds the second inner count.
											label = AddLabelControl("単価区分" + (intValue + 1).ToString(), tergetPanel, labelTheNoOfBox);
											label.BackColor = Color.Blue;
											label.ForeColor = Color.White;
										}
										if (decimal.TryParse(reader["PriceDivisionQuantity"].ToString(), out decimalValue))
										{
											int.TryParse(reader["DecimalQuantity"].ToString(), out intValue);
											label = AddLabelControl(decimalValue.ToString(intValue, true, false), tergetPanel, labelQuantity);
											if (decimalValue < 0m)
											{
												label.ForeColor = Color.Red;
											}
										}
										else
										{
											AddLabelControl(string.Empty, tergetPanel, labelQuantity);
										}
									}
								}
								else
								{
									// An unparsable PriceDivision gives an empty quantity cell and
									// no box cell.
									AddLabelControl(string.Empty, tergetPanel, labelQuantity);
								}
								AddLabelControl(reader["Unit"].ToString(), tergetPanel, labelUnit);
								// Unit cost and unit price share the DecimalUnitPrice precision. A
								// value that does not parse adds no cell, so that slot stays
								// empty.
								if (decimal.TryParse(reader["UnitCostPrice"].ToString(), out decimalValue))
								{
									int.TryParse(reader["DecimalUnitPrice"].ToString(), out intValue);
									AddLabelControl(decimalValue.ToString(intValue, true, false), tergetPanel, labelUnitCostPrice);
								}
								if (decimal.TryParse(reader["UnitPrice"].ToString(), out decimalValue))
								{
									int.TryParse(reader["DecimalUnitPrice"].ToString(), out intValue);
									AddLabelControl(decimalValue.ToString(intValue, true, false), tergetPanel, labelUnitPrice);
								}
								// money and consumptionTaxMoney are reused. They first hold the
								// cost and the cost tax, then the sales amount and its tax, and
								// money finally holds the tax ratio.
								decimal money = 0m;
								decimal consumptionTaxMoney = 0m;
								decimal.TryParse(reader["SalesCostPrice"].ToString(), out money);
								decimal.TryParse(reader["CostConsumptionTaxMoney"].ToString(), out consumptionTaxMoney);
								// CostInsideTaxDivision 1 shows the cost as stored and 2 adds the
								// cost tax. Any other parsed value shows 0, for example cost 1000
								// and tax 100 give 1000, 1100 or 0.
								if (int.TryParse(reader["CostInsideTaxDivision"].ToString(), out intValue))
								{
									if (intValue == 1)
									{
										decimalValue = money;
									}
									else if (intValue == 2)
									{
										decimalValue = money + consumptionTaxMoney;
									}
									else
									{
										decimalValue = 0m;
									}
									// Cost is printed with 0 decimal places whatever
									// DecimalUnitPrice holds, and it turns red when negative.
									label = AddLabelControl(decimalValue.ToString(0, true, false), tergetPanel, labelSalesCostPrice);
									if (decimalValue < 0m)
									{
										label.ForeColor = Color.Red;
									}
								}
								else
								{
									AddLabelControl(string.Empty, tergetPanel, labelSalesCostPrice);
								}
								// Failed parses set both values to 0, so a missing amount counts
								// as 0 in the cell and in insideTaxTotalMoney.
								decimal.TryParse(reader["SalesMoney"].ToString(), out money);
								decimal.TryParse(reader["ConsumptionTaxMoney"].ToString(), out consumptionTaxMoney);
								// Detail division 7 shows only its tax amount in the money column.
								// Otherwise InsideTaxDivision 1 shows the net amount and adds its
								// tax to insideTaxTotalMoney, 2 shows amount plus tax, and anything
								// else shows 0.
								if (int.TryParse(reader["InsideTaxDivision"].ToString(), out intValue))
								{
									if (detailDivision == 7)
									{
										decimalValue = consumptionTaxMoney;
									}
									else if (intValue == 1)
									{
										decimalValue = money;
										// For example, a line of 5000 with tax 500 shows 5000, and
										// the running total grows by 500. Division 7 lines never
										// reach this branch because the division 7 test comes
										// first.
										insideTaxTotalMoney = insideTaxTotalMoney + consumptionTaxMoney;
									}
									else if (intValue == 2)
									{
										decimalValue = money + consumptionTaxMoney;
									}
									else
									{
										decimalValue = 0m;
									}
									label = AddLabelControl(decimalValue.ToString(0, true, false), tergetPanel, labelSalesMoney);
									if (decimalValue < 0m)
									{
										label.ForeColor = Color.Red;
									}
								}
								else
								{
									AddLabelControl(string.Empty, tergetPanel, labelSalesMoney);
								}
								// The tax-class label appears only for detail divisions below 6.
								// For taxable lines (TaxationDivisionID 2) it reads 税込 in red when
								// InsideTaxDivision is "2", and 税抜 in blue otherwise.
								if (detailDivision < 6 && int.TryParse(reader["TaxationDivisionID"].ToString(), out intValue))
								{
									// TaxationDivisionID values other than 1 to 4 add no tax-class
									// cell.
									if (intValue == 1)
									{
										label = AddLabelControl("不課税", tergetPanel, labelInsideTaxDivisionName);
									}
									else if (intValue == 2)
									{
										// The raw column text is compared, so only the text "2"
										// picks the tax-included label.
										if (reader["InsideTaxDivision"].ToString() == "2")
										{
											label = AddLabelControl("税込", tergetPanel, labelInsideTaxDivisionName);
											label.ForeColor = Color.Red;
										}
										else
										{
											label = AddLabelControl("税抜", tergetPanel, labelInsideTaxDivisionName);
											label.ForeColor = Color.Blue;
										}
									}
									else if (intValue == 3)
									{
										label = AddLabelControl("非課税", tergetPanel, labelInsideTaxDivisionName);
									}
									else if (intValue == 4)
									{
										label = AddLabelControl("免税", tergetPanel, labelInsideTaxDivisionName);
									}
								}
								// A tax ratio of 0 or an unparsable one adds no cell. The format
								// "#.0" prints 10 as "10.0" but 0.5 as ".5".
								decimal.TryParse(reader["TaxRatio"].ToString(), out money);
								if (money != 0m)
								{
									label = AddLabelControl(money.ToString("#.0") + "%", tergetPanel, labelTaxRatio);
								}
								// The per-line tax is blank for division 7 lines and when the
								// header's NoticeTaxMoney is 0 or 6. Its red colour follows the
								// money column (decimalValue), not the tax value.
								if (detailDivision == 7 || insideTaxDivision == 0 || insideTaxDivision == 6)
								{
									AddLabelControl(string.Empty, tergetPanel, labelConsumptionTaxMoney);
								}
								else
								{
									// The tax is printed with no decimal places.
									label = AddLabelControl(consumptionTaxMoney.ToString(0, true, false), tergetPanel, labelConsumptionTaxMoney);
									if (decimalValue < 0m)
									{
										label.ForeColor = Color.Red;
									}
								}
								// The remark cell is added whether or not Load showed the remark
								// title.
								AddLabelControl(reader["Remark"].ToString(), tergetPanel, labelRemark);
								// Rows are appended in DetailLineNo order because the query sorts
								// on it, and the flow panel stacks them top to bottom.
								flowLayoutPanelDateil.Controls.Add(tergetPanel);
							}
						}
					}
				}
				finally
				{
					// Disposing the detail connection here also ends the reader that is still open
					// on it.
					if (sqlConnection2 != null)
					{
						((IDisposable)sqlConnection2).Dispose();
					}
				}
				// The "#,##0" pattern groups thousands with no decimals. For example, 1234567
				// prints as 1,234,567 and -1234567 as -1,234,567.
				labelTotalSalesMoney.Text = totalSalesMoney.ToString("#,##0");
				labelTotalConsumptionTaxMoney.Text = totalConsumptionTaxMoney.ToString("#,##0");
				// With NoticeTaxMoney 1 or 5 the tax of tax-exclusive lines is taken out of the
				// grand total. For example, net 10000, tax total 1000 and insideTaxTotalMoney 800
				// give 10200; otherwise 11000.
				if (insideTaxDivision == 1 || insideTaxDivision == 5)
				{
					labelInsideTaxTotalSalesMoney.Text = (totalSalesMoney + totalConsumptionTaxMoney - insideTaxTotalMoney).ToString("#,##0");
				}
				else
				{
					labelInsideTaxTotalSalesMoney.Text = (totalSalesMoney + totalConsumptionTaxMoney).ToString("#,##0");
				}
				// The template row is removed only after all clones are made, since
				// ControlPropertiesCopy reads from it. On failure the template stays visible.
				flowLayoutPanelDateil.Controls.Remove(panelDetailBase);
				// Reached only after every row and all three totals are filled.
				result = true;
			}
			catch (Exception)
			{
				// Every exception ends here. That includes the bare exception for a missing header
				// row, a failed cast of SelectedGoodsCodeKind, and any SQL error. The caller sees
				// only false.
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Escape also closes the form, because InitializeComponent makes this button the
		/// CancelButton with DialogResult.Cancel.
		/// </summary>
		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// A single left click on any cell highlights its whole row and clears the previous one.
		/// Only cells whose colour is white or the highlight colour switch, so cells coloured for
		/// meaning (red, blue, Lime and so on) keep their colour.
		/// </summary>
		private void label_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			if (e.Clicks != 1)
			{
				return;
			}
			// These type and parent tests guard the casts below. Cells created by AddLabelControl
			// are labels whose parent is a row panel.
			if (!(sender is NorlanexLabel))
			{
				return;
			}
			if (!((sender as Control).Parent is NorlanexPanel))
			{
				return;
			}
			NorlanexLabel norlanexLabel = sender as NorlanexLabel;
			NorlanexPanel norlanexLabel2 = (NorlanexPanel)norlanexLabel.Parent;
			// The highlight colour. The earlier row is restored by matching this exact colour, so
			// a cell that already had this colour would also be reset to white.
			Color color = Color.FromArgb(223, 231, 241);
			// Clicking the same row twice first clears the highlight and then applies it again, so
			// the row stays highlighted.
			if (_beforePanel != null)
			{
				// The row is reset to white, which is the template row's colour and so the colour
				// every row panel starts with.
				_beforePanel.BackColor = Color.White;
				foreach (Control control in _beforePanel.Controls)
				{
					if (control is NorlanexLabel)
					{
						if ((control as NorlanexLabel).BackColor == color)
						{
							(control as NorlanexLabel).BackColor = Color.White;
						}
					}
				}
			}
			_beforePanel = norlanexLabel2;
			// The panel colour is set first so the loop below can copy it to the row's white
			// cells.
			norlanexLabel2.BackColor = color;
			foreach (Control control in norlanexLabel2.Controls)
			{
				if (control is NorlanexLabel)
				{
					// For example, a 税抜 cell has blue text on a white background, so its
					// background changes. A 単価区分 tag has a blue background, so it does not change.
					if ((control as NorlanexLabel).BackColor == Color.White)
					{
						(control as NorlanexLabel).BackColor = norlanexLabel2.BackColor;
					}
				}
			}
		}

		/// <summary>
		/// The container is disposed only when disposing is true and it exists. The base form then
		/// disposes its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the fixed layout. panel2 fills the form with the header labels and panelDetail,
		/// and panel1 docks at the bottom with the totals and the close button. Template cells in
		/// panelDetailBase carry placeholder text that the copies in each row replace. This method
		/// also wires Load and the close button's Click, and sets the width range that Load relies
		/// on.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SalesSlipViewer));
			norlanexLabel1 = new NorlanexLabel();
			labelSalesDate = new NorlanexLabel();
			norlanexLabel3 = new NorlanexLabel();
			labelDemandDate = new NorlanexLabel();
			labelSlipNo = new NorlanexLabel();
			norlanexLabel6 = new NorlanexLabel();
			norlanexLabel7 = new NorlanexLabel();
			norlanexLabel8 = new NorlanexLabel();
			norlanexLabel9 = new NorlanexLabel();
			norlanexLabel10 = new NorlanexLabel();
			labelTitleProject = new NorlanexLabel();
			labelCustomerCode = new NorlanexLabel();
			labelSlipDivisionName = new NorlanexLabel();
			labelCustomerName1 = new NorlanexLabel();
			labelCustomerName2 = new NorlanexLabel();
			labelCustomerChargePersonName = new NorlanexLabel();
			labelDepartmentCode = new NorlanexLabel();
			labelDepartmentName = new NorlanexLabel();
			labelChargePersonName = new NorlanexLabel();
			labelChargePersonCode = new NorlanexLabel();
			labelProjectName = new NorlanexLabel();
			labelProjectCode = new NorlanexLabel();
			labelSummaryTitle = new NorlanexLabel();
			norlanexLabel24 = new NorlanexLabel();
			norlanexLabel25 = new NorlanexLabel();
			norlanexLabel26 = new NorlanexLabel();
			labelDestinationName1 = new NorlanexLabel();
			labelDestinationName2 = new NorlanexLabel();
			labelSummary = new NorlanexLabel();
			labelSummaryCode = new NorlanexLabel();
			labelSummary2 = new NorlanexLabel();
			labelSummaryCode2 = new NorlanexLabel();
			labelSummary3 = new NorlanexLabel();
			labelSummaryCode3 = new NorlanexLabel();
			labelCreditCompanyName = new NorlanexLabel();
			labelCreditCompanyCode = new NorlanexLabel();
			norlanexLabel37 = new NorlanexLabel();
			labelNoticeTaxMoneyName = new NorlanexLabel();
			labelClosingDateDivisionCategoryName = new NorlanexLabel();
			norlanexLabel42 = new NorlanexLabel();
			norlanexLabel43 = new NorlanexLabel();
			norlanexLabel44 = new NorlanexLabel();
			labelTitleGoodsName = new NorlanexLabel();
			norlanexLabel46 = new NorlanexLabel();
			flowLayoutPanelDateil = new FlowLayoutPanel();
			panelDetailBase = new NorlanexPanel();
			labelRemark = new NorlanexLabel();
			labelInsideTaxDivisionName = new NorlanexLabel();
			labelTaxRatio = new NorlanexLabel();
			labelConsumptionTaxMoney = new NorlanexLabel();
			labelSalesCostPrice = new NorlanexLabel();
			labelSalesMoney = new NorlanexLabel();
			norlanexLabel14 = new NorlanexLabel();
			labelUnitCostPrice = new NorlanexLabel();
			labelUnitPrice = new NorlanexLabel();
			labelUnit = new NorlanexLabel();
			labelTheNoOfBox = new NorlanexLabel();
			labelQuantity = new NorlanexLabel();
			labelTheNoOfInclude1 = new NorlanexLabel();
			labelOrderNo = new NorlanexLabel();
			labelGoodsName3 = new NorlanexLabel();
			labelTheNoOfInclude2 = new NorlanexLabel();
			labelWarehouseCode = new NorlanexLabel();
			labelGoodsName2 = new NorlanexLabel();
			labelGoodsName1 = new NorlanexLabel();
			labelGoodsCode = new NorlanexLabel();
			labelDetailDivision = new NorlanexLabel();
			labelDetailLineNo = new NorlanexLabel();
			labelTitleGoodsName2 = new NorlanexLabel();
			norlanexLabel48 = new NorlanexLabel();
			norlanexLabel49 = new NorlanexLabel();
			norlanexLabel50 = new NorlanexLabel();
			norlanexLabel52 = new NorlanexLabel();
			norlanexLabel53 = new NorlanexLabel();
			norlanexLabel54 = new NorlanexLabel();
			labelTitleConsumptionTaxMoney = new NorlanexLabel();
			labelTitleSalesMoney = new NorlanexLabel();
			norlanexLabel57 = new NorlanexLabel();
			labelTitleRemark = new NorlanexLabel();
			buttonClose = new NorlanexButton();
			panel1 = new System.Windows.Forms.Panel();
			labelTotalSalesMoney = new NorlanexLabel();
			norlanexLabel17 = new NorlanexLabel();
			labelTotalConsumptionTaxMoney = new NorlanexLabel();
			norlanexLabel15 = new NorlanexLabel();
			labelInsideTaxTotalSalesMoney = new NorlanexLabel();
			norlanexLabel4 = new NorlanexLabel();
			panel2 = new System.Windows.Forms.Panel();
			norlanexFormModeLabel1 = new NorlanexFormModeLabel();
			panelDetail = new System.Windows.Forms.Panel();
			norlanexLabel13 = new NorlanexLabel();
			norlanexLabel12 = new NorlanexLabel();
			labelTitleTheNoOfBox = new NorlanexLabel();
			labelTitleTheNoOfInclude2 = new NorlanexLabel();
			norlanexLabel2 = new NorlanexLabel();
			labelTitleGoodsName3 = new NorlanexLabel();
			flowLayoutPanelDateil.SuspendLayout();
			panelDetailBase.SuspendLayout();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			panelDetail.SuspendLayout();
			SuspendLayout();
			norlanexLabel1.BorderColor = SystemColors.ControlDark;
			norlanexLabel1.ForeColor = Color.White;
			norlanexLabel1.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel1.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel1.Location = new Point(0, 22);
			norlanexLabel1.Name = "norlanexLabel1";
			norlanexLabel1.Size = new Size(94, 21);
			norlanexLabel1.TabIndex = 0;
			norlanexLabel1.Text = "売上日付";
			norlanexLabel1.TextAlign = ContentAlignment.MiddleCenter;
			labelSalesDate.BackColor = Color.White;
			labelSalesDate.BorderColor = SystemColors.ControlDark;
			labelSalesDate.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelSalesDate.Location = new Point(94, 21);
			labelSalesDate.Name = "labelSalesDate";
			labelSalesDate.Size = new Size(134, 22);
			labelSalesDate.TabIndex = 1;
			labelSalesDate.Text = "○○yy年MM月dd日";
			labelSalesDate.TextAlign = ContentAlignment.MiddleLeft;
			norlanexLabel3.BorderColor = SystemColors.ControlDark;
			norlanexLabel3.ForeColor = Color.White;
			norlanexLabel3.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel3.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel3.Location = new Point(228, 22);
			norlanexLabel3.Name = "norlanexLabel3";
			norlanexLabel3.Size = new Size(94, 21);
			norlanexLabel3.TabIndex = 2;
			norlanexLabel3.Text = "請求日付";
			norlanexLabel3.TextAlign = ContentAlignment.MiddleCenter;
			labelDemandDate.AutoEllipsis = true;
			labelDemandDate.BackColor = Color.White;
			labelDemandDate.BorderColor = SystemColors.ControlDark;
			labelDemandDate.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelDemandDate.Location = new Point(322, 21);
			labelDemandDate.Name = "labelDemandDate";
			labelDemandDate.Size = new Size(134, 22);
			labelDemandDate.TabIndex = 3;
			labelDemandDate.Text = "○○yy年MM月dd日";
			labelDemandDate.TextAlign = ContentAlignment.MiddleLeft;
			labelSlipNo.AutoEllipsis = true;
			labelSlipNo.BackColor = Color.White;
			labelSlipNo.BorderColor = SystemColors.ControlDark;
			labelSlipNo.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelSlipNo.Location = new Point(550, 21);
			labelSlipNo.Name = "labelSlipNo";
			labelSlipNo.Size = new Size(134, 22);
			labelSlipNo.TabIndex = 5;
			labelSlipNo.Text = "99999999999";
			labelSlipNo.TextAlign = ContentAlignment.MiddleLeft;
			norlanexLabel6.BorderColor = SystemColors.ControlDark;
			norlanexLabel6.ForeColor = Color.White;
			norlanexLabel6.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel6.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel6.Location = new Point(456, 22);
			norlanexLabel6.Name = "norlanexLabel6";
			norlanexLabel6.Size = new Size(94, 21);
			norlanexLabel6.TabIndex = 4;
			norlanexLabel6.Text = "伝票No.";
			norlanexLabel6.TextAlign = ContentAlignment.MiddleCenter;
			norlanexLabel7.BorderColor = SystemColors.ControlDark;
			norlanexLabel7.ForeColor = Color.White;
			norlanexLabel7.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel7.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel7.Location = new Point(0, 43);
			norlanexLabel7.Name = "norlanexLabel7";
			norlanexLabel7.Size = new Size(94, 42);
			norlanexLabel7.TabIndex = 6;
			norlanexLabel7.Text = "得意先";
			norlanexLabel7.TextAlign = ContentAlignment.MiddleCenter;
			norlanexLabel8.BorderColor = SystemColors.ControlDark;
			norlanexLabel8.ForeColor = Color.White;
			norlanexLabel8.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel8.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel8.Location = new Point(0, 85);
			norlanexLabel8.Name = "norlanexLabel8";
			norlanexLabel8.Size = new Size(94, 21);
			norlanexLabel8.TabIndex = 7;
			norlanexLabel8.Text = "得意先担当者";
			norlanexLabel8.TextAlign = ContentAlignment.MiddleCenter;
			norlanexLabel9.BorderColor = SystemColors.ControlDark;
			norlanexLabel9.ForeColor = Color.White;
			norlanexLabel9.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel9.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel9.Location = new Point(0, 106);
			norlanexLabel9.Name = "norlanexLabel9";
			norlanexLabel9.Size = new Size(94, 21);
			norlanexLabel9.TabIndex = 8;
			norlanexLabel9.Text = "部門";
			norlanexLabel9.TextAlign = ContentAlignment.MiddleCenter;
			norlanexLabel10.BorderColor = SystemColors.ControlDark;
			norlanexLabel10.ForeColor = Color.White;
			norlanexLabel10.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel10.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel10.Location = new Point(0, 127);
			norlanexLabel10.Name = "norlanexLabel10";
			norlanexLabel10.Size = new Size(94, 21);
			norlanexLabel10.TabIndex = 9;
			norlanexLabel10.Text = "担当者";
			norlanexLabel10.TextAlign = ContentAlignment.MiddleCenter;
			labelTitleProject.BorderColor = SystemColors.ControlDark;
			labelTitleProject.ForeColor = Color.White;
			labelTitleProject.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			labelTitleProject.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			labelTitleProject.Location = new Point(0, 148);
			labelTitleProject.Name = "labelTitleProject";
			labelTitleProject.Size = new Size(94, 21);
			labelTitleProject.TabIndex = 10;
			labelTitleProject.Text = "プロジェクト";
			labelTitleProject.TextAlign = ContentAlignment.MiddleCenter;
			labelCustomerCode.BackColor = Color.White;
			labelCustomerCode.BorderColor = SystemColors.ControlDark;
			labelCustomerCode.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelCustomerCode.Location = new Point(94, 42);
			labelCustomerCode.Name = "labelCustomerCode";
			labelCustomerCode.Size = new Size(229, 22);
			labelCustomerCode.TabIndex = 11;
			labelCustomerCode.TextAlign = ContentAlignment.MiddleLeft;
			labelSlipDivisionName.BackColor = Color.Aqua;
			labelSlipDivisionName.BorderColor = SystemColors.ControlDark;
			labelSlipDivisionName.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelSlipDivisionName.Location = new Point(94, 0);
			labelSlipDivisionName.Name = "labelSlipDivisionName";
			labelSlipDivisionName.Size = new Size(229, 22);
			labelSlipDivisionName.TabIndex = 12;
			labelSlipDivisionName.Text = "クレジット";
			labelSlipDivisionName.TextAlign = ContentAlignment.MiddleLeft;
			labelCustomerName1.BackColor = Color.White;
			labelCustomerName1.BorderColor = SystemColors.ControlDark;
			labelCustomerName1.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelCustomerName1.Location = new Point(94, 63);
			labelCustomerName1.Name = "labelCustomerName1";
			labelCustomerName1.Size = new Size(461, 22);
			labelCustomerName1.TabIndex = 13;
			labelCustomerName1.TextAlign = ContentAlignment.MiddleLeft;
			labelCustomerName2.BackColor = Color.White;
			labelCustomerName2.BorderColor = SystemColors.ControlDark;
			labelCustomerName2.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelCustomerName2.Location = new Point(554, 63);
			labelCustomerName2.Name = "labelCustomerName2";
			labelCustomerName2.Size = new Size(526, 22);
			labelCustomerName2.TabIndex = 14;
			labelCustomerName2.TextAlign = ContentAlignment.MiddleLeft;
			labelCustomerChargePersonName.BackColor = Color.White;
			labelCustomerChargePersonName.BorderColor = SystemColors.ControlDark;
			labelCustomerChargePersonName.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelCustomerChargePersonName.Location = new Point(94, 84);
			labelCustomerChargePersonName.Name = "labelCustomerChargePersonName";
			labelCustomerChargePersonName.Size = new Size(461, 22);
			labelCustomerChargePersonName.TabIndex = 15;
			labelCustomerChargePersonName.TextAlign = ContentAlignment.MiddleLeft;
			labelDepartmentCode.BackColor = Color.White;
			labelDepartmentCode.BorderColor = SystemColors.ControlDark;
			labelDepartmentCode.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelDepartmentCode.Location = new Point(94, 105);
			labelDepartmentCode.Name = "labelDepartmentCode";
			labelDepartmentCode.Size = new Size(163, 22);
			labelDepartmentCode.TabIndex = 16;
			labelDepartmentCode.TextAlign = ContentAlignment.MiddleLeft;
			labelDepartmentName.BackColor = Color.White;
			labelDepartmentName.BorderColor = SystemColors.ControlDark;
			labelDepartmentName.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelDepartmentName.Location = new Point(256, 105);
			labelDepartmentName.Name = "labelDepartmentName";
			labelDepartmentName.Size = new Size(299, 22);
			labelDepartmentName.TabIndex = 17;
			labelDepartmentName.TextAlign = ContentAlignment.MiddleLeft;
			labelChargePersonName.BackColor = Color.White;
			labelChargePersonName.BorderColor = SystemColors.ControlDark;
			labelChargePersonName.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelChargePersonName.Location = new Point(256, 126);
			labelChargePersonName.Name = "labelChargePersonName";
			labelChargePersonName.Size = new Size(299, 22);
			labelChargePersonName.TabIndex = 19;
			labelChargePersonName.TextAlign = ContentAlignment.MiddleLeft;
			labelChargePersonCode.BackColor = Color.White;
			labelChargePersonCode.BorderColor = SystemColors.ControlDark;
			labelChargePersonCode.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelChargePersonCode.Location = new Point(94, 126);
			labelChargePersonCode.Name = "labelChargePersonCode";
			labelChargePersonCode.Size = new Size(163, 22);
			labelChargePersonCode.TabIndex = 18;
			labelChargePersonCode.TextAlign = ContentAlignment.MiddleLeft;
			labelProjectName.BackColor = Color.White;
			labelProjectName.BorderColor = SystemColors.ControlDark;
			labelProjectName.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelProjectName.Location = new Point(256, 147);
			labelProjectName.Name = "labelProjectName";
			labelProjectName.Size = new Size(299, 22);
			labelProjectName.TabIndex = 21;
			labelProjectName.TextAlign = ContentAlignment.MiddleLeft;
			labelProjectCode.BackColor = Color.White;
			labelProjectCode.BorderColor = SystemColors.ControlDark;
			labelProjectCode.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelProjectCode.Location = new Point(94, 147);
			labelProjectCode.Name = "labelProjectCode";
			labelProjectCode.Size = new Size(163, 22);
			labelProjectCode.TabIndex = 20;
			labelProjectCode.TextAlign = ContentAlignment.MiddleLeft;
			labelSummaryTitle.BorderColor = SystemColors.ControlDark;
			labelSummaryTitle.ForeColor = Color.White;
			labelSummaryTitle.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			labelSummaryTitle.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			labelSummaryTitle.Location = new Point(0, 169);
			labelSummaryTitle.Name = "labelSummaryTitle";
			labelSummaryTitle.Size = new Size(94, 21);
			labelSummaryTitle.TabIndex = 22;
			labelSummaryTitle.Text = "摘要";
			labelSummaryTitle.TextAlign = ContentAlignment.MiddleCenter;
			norlanexLabel24.BackColor = Color.White;
			norlanexLabel24.BorderColor = SystemColors.ControlDark;
			norlanexLabel24.BorderStyle = NorlanexBorderStyle.FixedSingle;
			norlanexLabel24.Location = new Point(554, 84);
			norlanexLabel24.Name = "norlanexLabel24";
			norlanexLabel24.Size = new Size(526, 22);
			norlanexLabel24.TabIndex = 23;
			norlanexLabel24.TextAlign = ContentAlignment.MiddleLeft;
			norlanexLabel25.BorderColor = SystemColors.ControlDark;
			norlanexLabel25.ForeColor = Color.White;
			norlanexLabel25.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel25.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel25.Location = new Point(555, 148);
			norlanexLabel25.Name = "norlanexLabel25";
			norlanexLabel25.Size = new Size(94, 21);
			norlanexLabel25.TabIndex = 25;
			norlanexLabel25.Text = "信販会社";
			norlanexLabel25.TextAlign = ContentAlignment.MiddleCenter;
			norlanexLabel26.BorderColor = SystemColors.ControlDark;
			norlanexLabel26.ForeColor = Color.White;
			norlanexLabel26.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel26.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel26.Location = new Point(555, 106);
			norlanexLabel26.Name = "norlanexLabel26";
			norlanexLabel26.Size = new Size(94, 42);
			norlanexLabel26.TabIndex = 24;
			norlanexLabel26.Text = "直送先";
			norlanexLabel26.TextAlign = ContentAlignment.MiddleCenter;
			labelDestinationName1.BackColor = Color.White;
			labelDestinationName1.BorderColor = SystemColors.ControlDark;
			labelDestinationName1.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelDestinationName1.Location = new Point(649, 105);
			labelDestinationName1.Name = "labelDestinationName1";
			labelDestinationName1.Size = new Size(431, 22);
			labelDestinationName1.TabIndex = 26;
			labelDestinationName1.TextAlign = ContentAlignment.MiddleLeft;
			labelDestinationName2.BackColor = Color.White;
			labelDestinationName2.BorderColor = SystemColors.ControlDark;
			labelDestinationName2.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelDestinationName2.Location = new Point(649, 126);
			labelDestinationName2.Name = "labelDestinationName2";
			labelDestinationName2.Size = new Size(431, 22);
			labelDestinationName2.TabIndex = 27;
			labelDestinationName2.TextAlign = ContentAlignment.MiddleLeft;
			labelSummary.BackColor = Color.White;
			labelSummary.BorderColor = SystemColors.ControlDark;
			labelSummary.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelSummary.Location = new Point(256, 168);
			labelSummary.Name = "labelSummary";
			labelSummary.Size = new Size(824, 22);
			labelSummary.TabIndex = 29;
			labelSummary.TextAlign = ContentAlignment.MiddleLeft;
			labelSummaryCode.BackColor = Color.White;
			labelSummaryCode.BorderColor = SystemColors.ControlDark;
			labelSummaryCode.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelSummaryCode.Location = new Point(94, 168);
			labelSummaryCode.Name = "labelSummaryCode";
			labelSummaryCode.Size = new Size(163, 22);
			labelSummaryCode.TabIndex = 28;
			labelSummaryCode.TextAlign = ContentAlignment.MiddleLeft;
			labelSummary2.BackColor = Color.White;
			labelSummary2.BorderColor = SystemColors.ControlDark;
			labelSummary2.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelSummary2.Location = new Point(256, 189);
			labelSummary2.Name = "labelSummary2";
			labelSummary2.Size = new Size(824, 22);
			labelSummary2.TabIndex = 31;
			labelSummary2.TextAlign = ContentAlignment.MiddleLeft;
			labelSummaryCode2.BackColor = Color.White;
			labelSummaryCode2.BorderColor = SystemColors.ControlDark;
			labelSummaryCode2.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelSummaryCode2.Location = new Point(94, 189);
			labelSummaryCode2.Name = "labelSummaryCode2";
			labelSummaryCode2.Size = new Size(163, 22);
			labelSummaryCode2.TabIndex = 30;
			labelSummaryCode2.TextAlign = ContentAlignment.MiddleLeft;
			labelSummary3.BackColor = Color.White;
			labelSummary3.BorderColor = SystemColors.ControlDark;
			labelSummary3.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelSummary3.Location = new Point(256, 210);
			labelSummary3.Name = "labelSummary3";
			labelSummary3.Size = new Size(824, 22);
			labelSummary3.TabIndex = 33;
			labelSummary3.TextAlign = ContentAlignment.MiddleLeft;
			labelSummaryCode3.BackColor = Color.White;
			labelSummaryCode3.BorderColor = SystemColors.ControlDark;
			labelSummaryCode3.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelSummaryCode3.Location = new Point(94, 210);
			labelSummaryCode3.Name = "labelSummaryCode3";
			labelSummaryCode3.Size = new Size(163, 22);
			labelSummaryCode3.TabIndex = 32;
			labelSummaryCode3.TextAlign = ContentAlignment.MiddleLeft;
			labelCreditCompanyName.BackColor = Color.White;
			labelCreditCompanyName.BorderColor = SystemColors.ControlDark;
			labelCreditCompanyName.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelCreditCompanyName.Location = new Point(696, 147);
			labelCreditCompanyName.Name = "labelCreditCompanyName";
			labelCreditCompanyName.Size = new Size(384, 22);
			labelCreditCompanyName.TabIndex = 35;
			labelCreditCompanyName.TextAlign = ContentAlignment.MiddleLeft;
			labelCreditCompanyCode.BackColor = Color.White;
			labelCreditCompanyCode.BorderColor = SystemColors.ControlDark;
			labelCreditCompanyCode.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelCreditCompanyCode.Location = new Point(649, 147);
			labelCreditCompanyCode.Name = "labelCreditCompanyCode";
			labelCreditCompanyCode.Size = new Size(48, 22);
			labelCreditCompanyCode.TabIndex = 34;
			labelCreditCompanyCode.TextAlign = ContentAlignment.MiddleLeft;
			norlanexLabel37.BackColor = Color.White;
			norlanexLabel37.BorderColor = SystemColors.ControlDark;
			norlanexLabel37.BorderStyle = NorlanexBorderStyle.FixedSingle;
			norlanexLabel37.Location = new Point(94, 0);
			norlanexLabel37.Name = "norlanexLabel37";
			norlanexLabel37.Size = new Size(986, 22);
			norlanexLabel37.TabIndex = 36;
			norlanexLabel37.TextAlign = ContentAlignment.MiddleLeft;
			labelNoticeTaxMoneyName.AutoEllipsis = true;
			labelNoticeTaxMoneyName.BackColor = Color.White;
			labelNoticeTaxMoneyName.BorderColor = SystemColors.ControlDark;
			labelNoticeTaxMoneyName.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelNoticeTaxMoneyName.ForeColor = Color.Green;
			labelNoticeTaxMoneyName.Location = new Point(322, 42);
			labelNoticeTaxMoneyName.Name = "labelNoticeTaxMoneyName";
			labelNoticeTaxMoneyName.Size = new Size(112, 22);
			labelNoticeTaxMoneyName.TabIndex = 37;
			labelNoticeTaxMoneyName.TextAlign = ContentAlignment.MiddleLeft;
			labelClosingDateDivisionCategoryName.AutoEllipsis = true;
			labelClosingDateDivisionCategoryName.BackColor = Color.White;
			labelClosingDateDivisionCategoryName.BorderColor = SystemColors.ControlDark;
			labelClosingDateDivisionCategoryName.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelClosingDateDivisionCategoryName.ForeColor = Color.Green;
			labelClosingDateDivisionCategoryName.Location = new Point(433, 42);
			labelClosingDateDivisionCategoryName.Name = "labelClosingDateDivisionCategoryName";
			labelClosingDateDivisionCategoryName.Size = new Size(187, 22);
			labelClosingDateDivisionCategoryName.TabIndex = 38;
			labelClosingDateDivisionCategoryName.TextAlign = ContentAlignment.MiddleLeft;
			norlanexLabel42.AutoEllipsis = true;
			norlanexLabel42.BackColor = Color.White;
			norlanexLabel42.BorderColor = SystemColors.ControlDark;
			norlanexLabel42.BorderStyle = NorlanexBorderStyle.FixedSingle;
			norlanexLabel42.Location = new Point(619, 42);
			norlanexLabel42.Name = "norlanexLabel42";
			norlanexLabel42.Size = new Size(461, 22);
			norlanexLabel42.TabIndex = 41;
			norlanexLabel42.TextAlign = ContentAlignment.MiddleLeft;
			norlanexLabel43.AutoEllipsis = true;
			norlanexLabel43.BackColor = Color.White;
			norlanexLabel43.BorderColor = SystemColors.ControlDark;
			norlanexLabel43.BorderStyle = NorlanexBorderStyle.FixedSingle;
			norlanexLabel43.Location = new Point(683, 21);
			norlanexLabel43.Name = "norlanexLabel43";
			norlanexLabel43.Size = new Size(397, 22);
			norlanexLabel43.TabIndex = 42;
			norlanexLabel43.TextAlign = ContentAlignment.MiddleLeft;
			norlanexLabel44.BorderColor = SystemColors.ControlDark;
			norlanexLabel44.ForeColor = Color.White;
			norlanexLabel44.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel44.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel44.Location = new Point(0, 0);
			norlanexLabel44.Name = "norlanexLabel44";
			norlanexLabel44.Size = new Size(23, 63);
			norlanexLabel44.TabIndex = 43;
			norlanexLabel44.Text = "行";
			norlanexLabel44.TextAlign = ContentAlignment.MiddleCenter;
			labelTitleGoodsName.BorderColor = SystemColors.ControlDark;
			labelTitleGoodsName.ForeColor = Color.White;
			labelTitleGoodsName.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			labelTitleGoodsName.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			labelTitleGoodsName.Location = new Point(48, 0);
			labelTitleGoodsName.Name = "labelTitleGoodsName";
			labelTitleGoodsName.Padding = new System.Windows.Forms.Padding(0, 0, 0, 12);
			labelTitleGoodsName.Size = new Size(228, 63);
			labelTitleGoodsName.TabIndex = 44;
			labelTitleGoodsName.Text = "商品名";
			labelTitleGoodsName.TextAlign = ContentAlignment.BottomCenter;
			norlanexLabel46.BorderColor = SystemColors.ControlDark;
			norlanexLabel46.ForeColor = Color.White;
			norlanexLabel46.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel46.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel46.Location = new Point(24, 0);
			norlanexLabel46.Name = "norlanexLabel46";
			norlanexLabel46.Size = new Size(23, 63);
			norlanexLabel46.TabIndex = 45;
			norlanexLabel46.Text = "区";
			norlanexLabel46.TextAlign = ContentAlignment.MiddleCenter;
			flowLayoutPanelDateil.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom);
			flowLayoutPanelDateil.AutoScroll = true;
			flowLayoutPanelDateil.BorderStyle = BorderStyle.FixedSingle;
			flowLayoutPanelDateil.Controls.Add(panelDetailBase);
			flowLayoutPanelDateil.FlowDirection = FlowDirection.TopDown;
			flowLayoutPanelDateil.Location = new Point(-1, 63);
			flowLayoutPanelDateil.Margin = new System.Windows.Forms.Padding(0);
			flowLayoutPanelDateil.Name = "flowLayoutPanelDateil";
			flowLayoutPanelDateil.Size = new Size(1099, 220);
			flowLayoutPanelDateil.TabIndex = 46;
			flowLayoutPanelDateil.WrapContents = false;
			panelDetailBase.BackColor = Color.White;
			panelDetailBase.BorderStyle = BorderStyle.FixedSingle;
			panelDetailBase.Controls.Add(labelRemark);
			panelDetailBase.Controls.Add(labelInsideTaxDivisionName);
			panelDetailBase.Controls.Add(labelTaxRatio);
			panelDetailBase.Controls.Add(labelConsumptionTaxMoney);
			panelDetailBase.Controls.Add(labelSalesCostPrice);
			panelDetailBase.Controls.Add(labelSalesMoney);
			panelDetailBase.Controls.Add(norlanexLabel14);
			panelDetailBase.Controls.Add(labelUnitCostPrice);
			panelDetailBase.Controls.Add(labelUnitPrice);
			panelDetailBase.Controls.Add(labelUnit);
			panelDetailBase.Controls.Add(labelTheNoOfBox);
			panelDetailBase.Controls.Add(labelQuantity);
			panelDetailBase.Controls.Add(labelTheNoOfInclude1);
			panelDetailBase.Controls.Add(labelOrderNo);
			panelDetailBase.Controls.Add(labelGoodsName3);
			panelDetailBase.Controls.Add(labelTheNoOfInclude2);
			panelDetailBase.Controls.Add(labelWarehouseCode);
			panelDetailBase.Controls.Add(labelGoodsName2);
			panelDetailBase.Controls.Add(labelGoodsName1);
			panelDetailBase.Controls.Add(labelGoodsCode);
			panelDetailBase.Controls.Add(labelDetailDivision);
			panelDetailBase.Controls.Add(labelDetailLineNo);
			panelDetailBase.GradientBackColor = SystemColors.Control;
			panelDetailBase.HighLightMode = NorlanexPanel.ButtonHighLightMode.Full;
			panelDetailBase.Location = new Point(0, 0);
			panelDetailBase.Margin = new System.Windows.Forms.Padding(0);
			panelDetailBase.Name = "panelDetailBase";
			panelDetailBase.Size = new Size(1080, 64);
			panelDetailBase.TabIndex = 48;
			labelRemark.BackColor = Color.White;
			labelRemark.BorderColor = SystemColors.ControlDark;
			labelRemark.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelRemark.Location = new Point(992, 20);
			labelRemark.Name = "labelRemark";
			labelRemark.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
			labelRemark.Size = new Size(87, 43);
			labelRemark.TabIndex = 65;
			labelRemark.Text = "あいうえおかきくけこさしすせそたちつてと";
			labelInsideTaxDivisionName.BackColor = Color.White;
			labelInsideTaxDivisionName.BorderColor = SystemColors.ControlDark;
			labelInsideTaxDivisionName.Location = new Point(874, 22);
			labelInsideTaxDivisionName.Name = "labelInsideTaxDivisionName";
			labelInsideTaxDivisionName.Size = new Size(59, 20);
			labelInsideTaxDivisionName.TabIndex = 64;
			labelInsideTaxDivisionName.Text = "税抜";
			labelInsideTaxDivisionName.TextAlign = ContentAlignment.MiddleLeft;
			labelTaxRatio.BackColor = Color.White;
			labelTaxRatio.BorderColor = SystemColors.ControlDark;
			labelTaxRatio.Location = new Point(929, 22);
			labelTaxRatio.Name = "labelTaxRatio";
			labelTaxRatio.Size = new Size(47, 20);
			labelTaxRatio.TabIndex = 63;
			labelTaxRatio.Text = "10.0%";
			labelTaxRatio.TextAlign = ContentAlignment.MiddleRight;
			labelConsumptionTaxMoney.BackColor = Color.White;
			labelConsumptionTaxMoney.BorderColor = SystemColors.ControlDark;
			labelConsumptionTaxMoney.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelConsumptionTaxMoney.Location = new Point(868, 20);
			labelConsumptionTaxMoney.Name = "labelConsumptionTaxMoney";
			labelConsumptionTaxMoney.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			labelConsumptionTaxMoney.Size = new Size(125, 43);
			labelConsumptionTaxMoney.TabIndex = 62;
			labelConsumptionTaxMoney.Text = "-999,999,999,999";
			labelConsumptionTaxMoney.TextAlign = ContentAlignment.BottomRight;
			labelSalesCostPrice.BackColor = Color.White;
			labelSalesCostPrice.BorderColor = SystemColors.ControlDark;
			labelSalesCostPrice.Location = new Point(745, 22);
			labelSalesCostPrice.Name = "labelSalesCostPrice";
			labelSalesCostPrice.Size = new Size(123, 20);
			labelSalesCostPrice.TabIndex = 61;
			labelSalesCostPrice.Text = "9999";
			labelSalesCostPrice.TextAlign = ContentAlignment.MiddleRight;
			labelSalesMoney.BackColor = Color.White;
			labelSalesMoney.BorderColor = SystemColors.ControlDark;
			labelSalesMoney.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelSalesMoney.Location = new Point(744, 20);
			labelSalesMoney.Name = "labelSalesMoney";
			labelSalesMoney.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			labelSalesMoney.Size = new Size(125, 43);
			labelSalesMoney.TabIndex = 60;
			labelSalesMoney.Text = "-999,999,999,999";
			labelSalesMoney.TextAlign = ContentAlignment.BottomRight;
			norlanexLabel14.BackColor = Color.White;
			norlanexLabel14.BorderColor = SystemColors.ControlDark;
			norlanexLabel14.BorderStyle = NorlanexBorderStyle.FixedSingle;
			norlanexLabel14.Location = new Point(744, -1);
			norlanexLabel14.Name = "norlanexLabel14";
			norlanexLabel14.Size = new Size(335, 22);
			norlanexLabel14.TabIndex = 59;
			norlanexLabel14.TextAlign = ContentAlignment.MiddleLeft;
			labelUnitCostPrice.BackColor = Color.White;
			labelUnitCostPrice.BorderColor = SystemColors.ControlDark;
			labelUnitCostPrice.Location = new Point(623, 22);
			labelUnitCostPrice.Name = "labelUnitCostPrice";
			labelUnitCostPrice.Size = new Size(121, 20);
			labelUnitCostPrice.TabIndex = 58;
			labelUnitCostPrice.Text = "9999";
			labelUnitCostPrice.TextAlign = ContentAlignment.MiddleRight;
			labelUnitPrice.BackColor = Color.White;
			labelUnitPrice.BorderColor = SystemColors.ControlDark;
			labelUnitPrice.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelUnitPrice.Location = new Point(620, 20);
			labelUnitPrice.Name = "labelUnitPrice";
			labelUnitPrice.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			labelUnitPrice.Size = new Size(125, 43);
			labelUnitPrice.TabIndex = 57;
			labelUnitPrice.Text = "999,999,999.999";
			labelUnitPrice.TextAlign = ContentAlignment.BottomRight;
			labelUnit.BackColor = Color.White;
			labelUnit.BorderColor = SystemColors.ControlDark;
			labelUnit.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelUnit.Location = new Point(566, 20);
			labelUnit.Name = "labelUnit";
			labelUnit.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			labelUnit.Size = new Size(55, 43);
			labelUnit.TabIndex = 56;
			labelUnit.Text = "XXXXXX";
			labelUnit.TextAlign = ContentAlignment.BottomLeft;
			labelTheNoOfBox.BackColor = Color.White;
			labelTheNoOfBox.BorderColor = SystemColors.ControlDark;
			labelTheNoOfBox.Location = new Point(447, 21);
			labelTheNoOfBox.Name = "labelTheNoOfBox";
			labelTheNoOfBox.Size = new Size(119, 20);
			labelTheNoOfBox.TabIndex = 55;
			labelTheNoOfBox.Text = "9999";
			labelTheNoOfBox.TextAlign = ContentAlignment.MiddleRight;
			labelQuantity.BackColor = Color.White;
			labelQuantity.BorderColor = SystemColors.ControlDark;
			labelQuantity.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelQuantity.Location = new Point(446, 20);
			labelQuantity.Name = "labelQuantity";
			labelQuantity.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			labelQuantity.Size = new Size(121, 43);
			labelQuantity.TabIndex = 54;
			labelQuantity.Text = "-999,999,999.999";
			labelQuantity.TextAlign = ContentAlignment.BottomRight;
			labelTheNoOfInclude1.BackColor = Color.White;
			labelTheNoOfInclude1.BorderColor = SystemColors.ControlDark;
			labelTheNoOfInclude1.Location = new Point(361, 21);
			labelTheNoOfInclude1.Name = "labelTheNoOfInclude1";
			labelTheNoOfInclude1.Size = new Size(85, 20);
			labelTheNoOfInclude1.TabIndex = 53;
			labelTheNoOfInclude1.Text = "9999";
			labelTheNoOfInclude1.TextAlign = ContentAlignment.MiddleRight;
			labelOrderNo.BackColor = Color.White;
			labelOrderNo.BorderColor = SystemColors.ControlDark;
			labelOrderNo.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelOrderNo.Location = new Point(566, -1);
			labelOrderNo.Name = "labelOrderNo";
			labelOrderNo.Size = new Size(179, 22);
			labelOrderNo.TabIndex = 52;
			labelOrderNo.TextAlign = ContentAlignment.MiddleLeft;
			labelGoodsName3.BackColor = Color.Transparent;
			labelGoodsName3.BorderColor = SystemColors.ControlDark;
			labelGoodsName3.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelGoodsName3.Location = new Point(446, -1);
			labelGoodsName3.Name = "labelGoodsName3";
			labelGoodsName3.Size = new Size(121, 22);
			labelGoodsName3.TabIndex = 51;
			labelGoodsName3.TextAlign = ContentAlignment.MiddleLeft;
			labelTheNoOfInclude2.BackColor = Color.White;
			labelTheNoOfInclude2.BorderColor = SystemColors.ControlDark;
			labelTheNoOfInclude2.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelTheNoOfInclude2.Location = new Point(360, 20);
			labelTheNoOfInclude2.Name = "labelTheNoOfInclude2";
			labelTheNoOfInclude2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			labelTheNoOfInclude2.Size = new Size(87, 43);
			labelTheNoOfInclude2.TabIndex = 50;
			labelTheNoOfInclude2.Text = "-9,999.9999";
			labelTheNoOfInclude2.TextAlign = ContentAlignment.BottomRight;
			labelWarehouseCode.BackColor = Color.White;
			labelWarehouseCode.BorderColor = Color.Silver;
			labelWarehouseCode.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelWarehouseCode.Location = new Point(275, 20);
			labelWarehouseCode.Name = "labelWarehouseCode";
			labelWarehouseCode.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			labelWarehouseCode.Size = new Size(86, 43);
			labelWarehouseCode.TabIndex = 49;
			labelWarehouseCode.Text = "9999";
			labelGoodsName2.BackColor = Color.White;
			labelGoodsName2.BorderColor = SystemColors.ControlDark;
			labelGoodsName2.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelGoodsName2.Location = new Point(275, -1);
			labelGoodsName2.Name = "labelGoodsName2";
			labelGoodsName2.Size = new Size(172, 22);
			labelGoodsName2.TabIndex = 48;
			labelGoodsName2.Text = "XXXXXXXXXXXXXXXXXXXX";
			labelGoodsName2.TextAlign = ContentAlignment.MiddleLeft;
			labelGoodsName1.BackColor = Color.White;
			labelGoodsName1.BorderColor = Color.Empty;
			labelGoodsName1.ForeColor = SystemColors.ControlText;
			labelGoodsName1.Location = new Point(52, 26);
			labelGoodsName1.Name = "labelGoodsName1";
			labelGoodsName1.Size = new Size(217, 30);
			labelGoodsName1.TabIndex = 47;
			labelGoodsName1.Text = "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX";
			labelGoodsCode.BackColor = Color.White;
			labelGoodsCode.BorderColor = Color.WhiteSmoke;
			labelGoodsCode.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelGoodsCode.Location = new Point(52, -1);
			labelGoodsCode.Name = "labelGoodsCode";
			labelGoodsCode.Size = new Size(217, 22);
			labelGoodsCode.TabIndex = 46;
			labelGoodsCode.Text = "XXXXXXXXXXXXXXXXXXXX";
			labelGoodsCode.TextAlign = ContentAlignment.MiddleLeft;
			labelDetailDivision.BackColor = Color.White;
			labelDetailDivision.BorderColor = SystemColors.ControlDark;
			labelDetailDivision.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelDetailDivision.Location = new Point(22, -1);
			labelDetailDivision.Name = "labelDetailDivision";
			labelDetailDivision.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			labelDetailDivision.Size = new Size(24, 64);
			labelDetailDivision.TabIndex = 45;
			labelDetailDivision.Text = "0";
			labelDetailDivision.TextAlign = ContentAlignment.TopCenter;
			labelDetailLineNo.BorderColor = SystemColors.ControlDark;
			labelDetailLineNo.ForeColor = Color.White;
			labelDetailLineNo.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			labelDetailLineNo.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			labelDetailLineNo.Location = new Point(-1, -1);
			labelDetailLineNo.Name = "labelDetailLineNo";
			labelDetailLineNo.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			labelDetailLineNo.Size = new Size(23, 63);
			labelDetailLineNo.TabIndex = 44;
			labelDetailLineNo.Text = "0";
			labelDetailLineNo.TextAlign = ContentAlignment.TopCenter;
			labelTitleGoodsName2.BorderColor = SystemColors.ControlDark;
			labelTitleGoodsName2.ForeColor = Color.White;
			labelTitleGoodsName2.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			labelTitleGoodsName2.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			labelTitleGoodsName2.Location = new Point(277, 0);
			labelTitleGoodsName2.Name = "labelTitleGoodsName2";
			labelTitleGoodsName2.Size = new Size(171, 21);
			labelTitleGoodsName2.TabIndex = 47;
			labelTitleGoodsName2.Text = "商品名２";
			labelTitleGoodsName2.TextAlign = ContentAlignment.MiddleCenter;
			norlanexLabel48.BorderColor = SystemColors.ControlDark;
			norlanexLabel48.ForeColor = Color.White;
			norlanexLabel48.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel48.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel48.Location = new Point(277, 21);
			norlanexLabel48.Name = "norlanexLabel48";
			norlanexLabel48.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			norlanexLabel48.Size = new Size(85, 42);
			norlanexLabel48.TabIndex = 48;
			norlanexLabel48.Text = "倉庫コード";
			norlanexLabel48.TextAlign = ContentAlignment.TopCenter;
			norlanexLabel49.BorderColor = SystemColors.ControlDark;
			norlanexLabel49.ForeColor = Color.White;
			norlanexLabel49.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel49.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel49.Location = new Point(363, 21);
			norlanexLabel49.Name = "norlanexLabel49";
			norlanexLabel49.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			norlanexLabel49.Size = new Size(85, 42);
			norlanexLabel49.TabIndex = 49;
			norlanexLabel49.Text = "入数１";
			norlanexLabel49.TextAlign = ContentAlignment.TopCenter;
			norlanexLabel50.BorderColor = SystemColors.ControlDark;
			norlanexLabel50.ForeColor = Color.White;
			norlanexLabel50.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel50.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel50.Location = new Point(449, 21);
			norlanexLabel50.Name = "norlanexLabel50";
			norlanexLabel50.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			norlanexLabel50.Size = new Size(118, 42);
			norlanexLabel50.TabIndex = 51;
			norlanexLabel50.Text = "数量";
			norlanexLabel50.TextAlign = ContentAlignment.BottomCenter;
			norlanexLabel52.BorderColor = SystemColors.ControlDark;
			norlanexLabel52.ForeColor = Color.White;
			norlanexLabel52.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel52.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel52.Location = new Point(623, 21);
			norlanexLabel52.Name = "norlanexLabel52";
			norlanexLabel52.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			norlanexLabel52.Size = new Size(122, 42);
			norlanexLabel52.TabIndex = 54;
			norlanexLabel52.Text = "単価";
			norlanexLabel52.TextAlign = ContentAlignment.BottomCenter;
			norlanexLabel53.BorderColor = SystemColors.ControlDark;
			norlanexLabel53.ForeColor = Color.White;
			norlanexLabel53.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel53.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel53.Location = new Point(568, 21);
			norlanexLabel53.Name = "norlanexLabel53";
			norlanexLabel53.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			norlanexLabel53.Size = new Size(54, 42);
			norlanexLabel53.TabIndex = 53;
			norlanexLabel53.Text = "単位";
			norlanexLabel53.TextAlign = ContentAlignment.BottomCenter;
			norlanexLabel54.BorderColor = SystemColors.ControlDark;
			norlanexLabel54.ForeColor = Color.White;
			norlanexLabel54.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel54.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel54.Location = new Point(568, 0);
			norlanexLabel54.Name = "norlanexLabel54";
			norlanexLabel54.Size = new Size(177, 21);
			norlanexLabel54.TabIndex = 52;
			norlanexLabel54.Text = "注文No.";
			norlanexLabel54.TextAlign = ContentAlignment.MiddleCenter;
			labelTitleConsumptionTaxMoney.BorderColor = SystemColors.ControlDark;
			labelTitleConsumptionTaxMoney.ForeColor = Color.White;
			labelTitleConsumptionTaxMoney.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			labelTitleConsumptionTaxMoney.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			labelTitleConsumptionTaxMoney.Location = new Point(870, 21);
			labelTitleConsumptionTaxMoney.Name = "labelTitleConsumptionTaxMoney";
			labelTitleConsumptionTaxMoney.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			labelTitleConsumptionTaxMoney.Size = new Size(123, 42);
			labelTitleConsumptionTaxMoney.TabIndex = 57;
			labelTitleConsumptionTaxMoney.Text = "消費税";
			labelTitleConsumptionTaxMoney.TextAlign = ContentAlignment.BottomCenter;
			labelTitleSalesMoney.BorderColor = SystemColors.ControlDark;
			labelTitleSalesMoney.ForeColor = Color.White;
			labelTitleSalesMoney.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			labelTitleSalesMoney.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			labelTitleSalesMoney.Location = new Point(746, 21);
			labelTitleSalesMoney.Name = "labelTitleSalesMoney";
			labelTitleSalesMoney.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			labelTitleSalesMoney.Size = new Size(123, 42);
			labelTitleSalesMoney.TabIndex = 56;
			labelTitleSalesMoney.Text = "金額";
			labelTitleSalesMoney.TextAlign = ContentAlignment.BottomCenter;
			norlanexLabel57.BorderColor = SystemColors.ControlDark;
			norlanexLabel57.ForeColor = Color.White;
			norlanexLabel57.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel57.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel57.Location = new Point(746, 0);
			norlanexLabel57.Name = "norlanexLabel57";
			norlanexLabel57.Size = new Size(334, 21);
			norlanexLabel57.TabIndex = 55;
			norlanexLabel57.TextAlign = ContentAlignment.MiddleCenter;
			labelTitleRemark.BorderColor = SystemColors.ControlDark;
			labelTitleRemark.ForeColor = Color.White;
			labelTitleRemark.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			labelTitleRemark.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			labelTitleRemark.Location = new Point(994, 21);
			labelTitleRemark.Name = "labelTitleRemark";
			labelTitleRemark.Size = new Size(86, 42);
			labelTitleRemark.TabIndex = 58;
			labelTitleRemark.Text = "備考";
			labelTitleRemark.TextAlign = ContentAlignment.MiddleCenter;
			buttonClose.Anchor = (AnchorStyles.Right | AnchorStyles.Bottom);
			buttonClose.DialogResult = DialogResult.Cancel;
			buttonClose.Location = new Point(995, 7);
			buttonClose.Name = "buttonClose";
			buttonClose.Size = new Size(95, 27);
			buttonClose.TabIndex = 0;
			buttonClose.Text = "閉じる";
			buttonClose.UseVisualStyleBackColor = true;
			buttonClose.Click += new EventHandler(buttonClose_Click);
			panel1.Controls.Add(labelTotalSalesMoney);
			panel1.Controls.Add(norlanexLabel17);
			panel1.Controls.Add(labelTotalConsumptionTaxMoney);
			panel1.Controls.Add(norlanexLabel15);
			panel1.Controls.Add(labelInsideTaxTotalSalesMoney);
			panel1.Controls.Add(norlanexLabel4);
			panel1.Controls.Add(buttonClose);
			panel1.Dock = DockStyle.Bottom;
			panel1.Location = new Point(0, 518);
			panel1.Name = "panel1";
			panel1.Size = new Size(1102, 43);
			panel1.TabIndex = 0;
			labelTotalSalesMoney.BackColor = Color.White;
			labelTotalSalesMoney.BorderColor = SystemColors.ControlDark;
			labelTotalSalesMoney.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelTotalSalesMoney.Location = new Point(314, 10);
			labelTotalSalesMoney.Name = "labelTotalSalesMoney";
			labelTotalSalesMoney.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			labelTotalSalesMoney.Size = new Size(125, 21);
			labelTotalSalesMoney.TabIndex = 2;
			labelTotalSalesMoney.Text = "-999,999,999,999";
			labelTotalSalesMoney.TextAlign = ContentAlignment.BottomRight;
			norlanexLabel17.BorderColor = SystemColors.ControlDark;
			norlanexLabel17.ForeColor = Color.White;
			norlanexLabel17.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel17.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel17.Location = new Point(229, 10);
			norlanexLabel17.Name = "norlanexLabel17";
			norlanexLabel17.Size = new Size(86, 21);
			norlanexLabel17.TabIndex = 1;
			norlanexLabel17.Text = "税抜金額";
			norlanexLabel17.TextAlign = ContentAlignment.MiddleCenter;
			labelTotalConsumptionTaxMoney.BackColor = Color.White;
			labelTotalConsumptionTaxMoney.BorderColor = SystemColors.ControlDark;
			labelTotalConsumptionTaxMoney.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelTotalConsumptionTaxMoney.Location = new Point(530, 10);
			labelTotalConsumptionTaxMoney.Name = "labelTotalConsumptionTaxMoney";
			labelTotalConsumptionTaxMoney.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			labelTotalConsumptionTaxMoney.Size = new Size(125, 21);
			labelTotalConsumptionTaxMoney.TabIndex = 4;
			labelTotalConsumptionTaxMoney.Text = "-999,999,999,999";
			labelTotalConsumptionTaxMoney.TextAlign = ContentAlignment.BottomRight;
			norlanexLabel15.BorderColor = SystemColors.ControlDark;
			norlanexLabel15.ForeColor = Color.White;
			norlanexLabel15.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel15.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel15.Location = new Point(445, 10);
			norlanexLabel15.Name = "norlanexLabel15";
			norlanexLabel15.Size = new Size(86, 21);
			norlanexLabel15.TabIndex = 3;
			norlanexLabel15.Text = "消費税合計";
			norlanexLabel15.TextAlign = ContentAlignment.MiddleCenter;
			labelInsideTaxTotalSalesMoney.BackColor = Color.White;
			labelInsideTaxTotalSalesMoney.BorderColor = SystemColors.ControlDark;
			labelInsideTaxTotalSalesMoney.BorderStyle = NorlanexBorderStyle.FixedSingle;
			labelInsideTaxTotalSalesMoney.Location = new Point(746, 10);
			labelInsideTaxTotalSalesMoney.Name = "labelInsideTaxTotalSalesMoney";
			labelInsideTaxTotalSalesMoney.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			labelInsideTaxTotalSalesMoney.Size = new Size(125, 21);
			labelInsideTaxTotalSalesMoney.TabIndex = 6;
			labelInsideTaxTotalSalesMoney.Text = "-999,999,999,999";
			labelInsideTaxTotalSalesMoney.TextAlign = ContentAlignment.BottomRight;
			norlanexLabel4.BorderColor = SystemColors.ControlDark;
			norlanexLabel4.ForeColor = Color.White;
			norlanexLabel4.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel4.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel4.Location = new Point(661, 10);
			norlanexLabel4.Name = "norlanexLabel4";
			norlanexLabel4.Size = new Size(86, 21);
			norlanexLabel4.TabIndex = 5;
			norlanexLabel4.Text = "合計";
			norlanexLabel4.TextAlign = ContentAlignment.MiddleCenter;
			panel2.AutoScroll = true;
			panel2.BorderStyle = BorderStyle.FixedSingle;
			panel2.Controls.Add(norlanexFormModeLabel1);
			panel2.Controls.Add(panelDetail);
			panel2.Controls.Add(norlanexLabel43);
			panel2.Controls.Add(norlanexLabel42);
			panel2.Controls.Add(labelClosingDateDivisionCategoryName);
			panel2.Controls.Add(labelNoticeTaxMoneyName);
			panel2.Controls.Add(labelCreditCompanyName);
			panel2.Controls.Add(labelCreditCompanyCode);
			panel2.Controls.Add(labelSummary3);
			panel2.Controls.Add(labelSummaryCode3);
			panel2.Controls.Add(labelSummary2);
			panel2.Controls.Add(labelSummaryCode2);
			panel2.Controls.Add(labelSummary);
			panel2.Controls.Add(labelSummaryCode);
			panel2.Controls.Add(labelDestinationName2);
			panel2.Controls.Add(labelDestinationName1);
			panel2.Controls.Add(norlanexLabel25);
			panel2.Controls.Add(norlanexLabel26);
			panel2.Controls.Add(norlanexLabel24);
			panel2.Controls.Add(labelSummaryTitle);
			panel2.Controls.Add(labelProjectName);
			panel2.Controls.Add(labelProjectCode);
			panel2.Controls.Add(labelChargePersonName);
			panel2.Controls.Add(labelChargePersonCode);
			panel2.Controls.Add(labelDepartmentName);
			panel2.Controls.Add(labelDepartmentCode);
			panel2.Controls.Add(labelCustomerChargePersonName);
			panel2.Controls.Add(labelCustomerName2);
			panel2.Controls.Add(labelCustomerName1);
			panel2.Controls.Add(labelSlipDivisionName);
			panel2.Controls.Add(labelCustomerCode);
			panel2.Controls.Add(labelTitleProject);
			panel2.Controls.Add(norlanexLabel10);
			panel2.Controls.Add(norlanexLabel9);
			panel2.Controls.Add(norlanexLabel8);
			panel2.Controls.Add(norlanexLabel7);
			panel2.Controls.Add(labelSlipNo);
			panel2.Controls.Add(norlanexLabel6);
			panel2.Controls.Add(labelDemandDate);
			panel2.Controls.Add(norlanexLabel3);
			panel2.Controls.Add(labelSalesDate);
			panel2.Controls.Add(norlanexLabel1);
			panel2.Controls.Add(norlanexLabel37);
			panel2.Dock = DockStyle.Fill;
			panel2.Location = new Point(0, 0);
			panel2.Name = "panel2";
			panel2.Size = new Size(1102, 518);
			panel2.TabIndex = 1;
			norlanexFormModeLabel1.Curvature = 0;
			norlanexFormModeLabel1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			norlanexFormModeLabel1.Location = new Point(0, 0);
			norlanexFormModeLabel1.Mode = NorlanexFormMode.View;
			norlanexFormModeLabel1.Name = "norlanexFormModeLabel1";
			norlanexFormModeLabel1.Size = new Size(94, 21);
			norlanexFormModeLabel1.TabIndex = 67;
			panelDetail.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom);
			panelDetail.Controls.Add(norlanexLabel13);
			panelDetail.Controls.Add(norlanexLabel12);
			panelDetail.Controls.Add(labelTitleTheNoOfBox);
			panelDetail.Controls.Add(labelTitleTheNoOfInclude2);
			panelDetail.Controls.Add(norlanexLabel2);
			panelDetail.Controls.Add(labelTitleRemark);
			panelDetail.Controls.Add(labelTitleConsumptionTaxMoney);
			panelDetail.Controls.Add(labelTitleSalesMoney);
			panelDetail.Controls.Add(norlanexLabel57);
			panelDetail.Controls.Add(norlanexLabel52);
			panelDetail.Controls.Add(norlanexLabel53);
			panelDetail.Controls.Add(norlanexLabel54);
			panelDetail.Controls.Add(norlanexLabel50);
			panelDetail.Controls.Add(norlanexLabel49);
			panelDetail.Controls.Add(norlanexLabel48);
			panelDetail.Controls.Add(labelTitleGoodsName2);
			panelDetail.Controls.Add(flowLayoutPanelDateil);
			panelDetail.Controls.Add(norlanexLabel46);
			panelDetail.Controls.Add(labelTitleGoodsName);
			panelDetail.Controls.Add(norlanexLabel44);
			panelDetail.Controls.Add(labelTitleGoodsName3);
			panelDetail.Location = new Point(0, 233);
			panelDetail.Name = "panelDetail";
			panelDetail.Size = new Size(1100, 283);
			panelDetail.TabIndex = 66;
			norlanexLabel13.BackColor = Color.DimGray;
			norlanexLabel13.BorderColor = Color.Empty;
			norlanexLabel13.ForeColor = Color.White;
			norlanexLabel13.Location = new Point(754, 25);
			norlanexLabel13.Name = "norlanexLabel13";
			norlanexLabel13.Size = new Size(108, 13);
			norlanexLabel13.TabIndex = 64;
			norlanexLabel13.Text = "原価";
			norlanexLabel13.TextAlign = ContentAlignment.MiddleCenter;
			norlanexLabel12.BackColor = Color.DimGray;
			norlanexLabel12.BorderColor = Color.Empty;
			norlanexLabel12.ForeColor = Color.White;
			norlanexLabel12.Location = new Point(629, 25);
			norlanexLabel12.Name = "norlanexLabel12";
			norlanexLabel12.Size = new Size(108, 13);
			norlanexLabel12.TabIndex = 63;
			norlanexLabel12.Text = "単位原価";
			norlanexLabel12.TextAlign = ContentAlignment.MiddleCenter;
			labelTitleTheNoOfBox.BackColor = Color.DimGray;
			labelTitleTheNoOfBox.BorderColor = Color.Empty;
			labelTitleTheNoOfBox.ForeColor = Color.White;
			labelTitleTheNoOfBox.Location = new Point(454, 25);
			labelTitleTheNoOfBox.Name = "labelTitleTheNoOfBox";
			labelTitleTheNoOfBox.Size = new Size(108, 13);
			labelTitleTheNoOfBox.TabIndex = 62;
			labelTitleTheNoOfBox.Text = "箱数";
			labelTitleTheNoOfBox.TextAlign = ContentAlignment.MiddleCenter;
			labelTitleTheNoOfInclude2.BackColor = Color.DimGray;
			labelTitleTheNoOfInclude2.BorderColor = Color.Empty;
			labelTitleTheNoOfInclude2.ForeColor = Color.White;
			labelTitleTheNoOfInclude2.Location = new Point(367, 46);
			labelTitleTheNoOfInclude2.Name = "labelTitleTheNoOfInclude2";
			labelTitleTheNoOfInclude2.Size = new Size(77, 13);
			labelTitleTheNoOfInclude2.TabIndex = 61;
			labelTitleTheNoOfInclude2.Text = "入数２";
			labelTitleTheNoOfInclude2.TextAlign = ContentAlignment.MiddleCenter;
			norlanexLabel2.BorderColor = Color.WhiteSmoke;
			norlanexLabel2.BorderStyle = NorlanexBorderStyle.DashDot;
			norlanexLabel2.BorderWidth = 1;
			norlanexLabel2.ForeColor = Color.White;
			norlanexLabel2.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			norlanexLabel2.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			norlanexLabel2.Location = new Point(53, 0);
			norlanexLabel2.Name = "norlanexLabel2";
			norlanexLabel2.Size = new Size(217, 22);
			norlanexLabel2.TabIndex = 59;
			norlanexLabel2.Text = "商品コード";
			norlanexLabel2.TextAlign = ContentAlignment.MiddleCenter;
			labelTitleGoodsName3.BorderColor = SystemColors.ControlDark;
			labelTitleGoodsName3.ForeColor = Color.White;
			labelTitleGoodsName3.GradientDesignMode = DesignModeProperties.NorlanexGradient;
			labelTitleGoodsName3.GradientMode = NorlanexGradientMode.ForwardDiagonal;
			labelTitleGoodsName3.Location = new Point(449, 0);
			labelTitleGoodsName3.Name = "labelTitleGoodsName3";
			labelTitleGoodsName3.Size = new Size(118, 21);
			labelTitleGoodsName3.TabIndex = 65;
			labelTitleGoodsName3.Text = "商品名３";
			labelTitleGoodsName3.TextAlign = ContentAlignment.MiddleCenter;
			base.AutoScaleDimensions = new SizeF(7f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = buttonClose;
			base.ClientSize = new Size(1102, 561);
			base.Controls.Add(panel2);
			base.Controls.Add(panel1);
			Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			MaximumSize = new Size(1118, 999999);
			MinimumSize = new Size(1024, 444);
			base.Name = "SalesSlipViewer";
			base.StartPosition = FormStartPosition.CenterParent;
			base.StateSerializable = true;
			Text = "売上伝票 - 参照表示";
			base.Load += new EventHandler(SalesSlipViewer_Load);
			flowLayoutPanelDateil.ResumeLayout(false);
			panelDetailBase.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel2.ResumeLayout(false);
			panelDetail.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
