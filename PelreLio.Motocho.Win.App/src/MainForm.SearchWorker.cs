/*
 * Runs as the DoWork handler of a BackgroundWorker and fills the result grid with sales or buy
 * slip detail lines taken from the main database and from every configured sub database. It first
 * builds one SQL SELECT from the last search conditions. That is either a quick text search, or a
 * full search with slip division, detail kinds, ten item conditions, an exclusion subquery and an
 * optional latest-line-per-goods filter. The same command text is then run against each database
 * in turn with that database's own date window as parameters. Each reader row becomes a
 * DataGridViewRow that is handed to the UI thread through ReportProgress, and cancellation is
 * checked before, during and after each database's read.
 */
#region Class Import
using Norlanex.Bugyo.Sales.Data;
using Norlanex.Bugyo.Types;
using Norlanex.Data;
using Norlanex.Extensions;
using PelreLio.Motocho.Win.App.Common;
using PelreLio.Motocho.Win.App.Properties;
using Norlanex.Utilities;
using Norlanex.Win.Controls;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
#endregion Class Import
namespace PelreLio.Motocho.Win.App
{
    #region Class Declaration
    public partial class MainForm : NorlanexBaseForm
    {
        #region　Buffer検索処理
        /// <summary>
        /// 対象データベースより処理対象の伝票明細情報を検索
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void bwSearchData_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The worker thread gets the ja-JP culture so that the DateTime and decimal parsing of
            // reader values below, and the grid number formats, follow Japanese conventions
            // whatever the machine's own culture is.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ja-JP", false);

            // The footer shows the searching status from the very start of the work, before any
            // query is built or any database is opened.
            this.statusLabelFooter.Text = "検索中";

            #region SQL Query Build
            // A single command text is built once and then run unchanged against the main database
            // and every sub database in the loop further down.
            SqlSelectCommandBuilder q = new SqlSelectCommandBuilder();
            // SearchMode picks the table set. The sales branch reads tbSalesSlipHeader and
            // tbSalesSlipDetail, and the buy branch reads tbBuySlipHeader and tbBuySlipDetail.
            // Both branches alias them as [SlipHeader] and [SlipDetail], so the shared code
            // further down can name the same aliases whichever kind is searched.
            if (this.SearchMode == SlipKind.SalesSlip)
            {
                // The reader loop reads these columns back by name, so a column renamed or removed
                // here must also change there. The CASE takes the name typed on the slip itself
                // when CustomerID is 1, and otherwise the business connection master name. The
                // lines starting with "--" are SQL line comments because each ends in \r\n, so
                // those three detail columns are not selected at all.
                q.Select = "[SlipHeader].[SalesSlipHeaderID]\r\n"
                + "      ,[SlipHeader].[SlipDivision]\r\n"
                + "      ,[SlipHeader].[SalesDate]\r\n"
                + "      ,[SlipHeader].[DemandDate]\r\n"
                + "      ,[SlipHeader].[SlipNo]\r\n"
                + "      ,[SlipHeader].[CustomerID]\r\n\r\n"
                + "\t\t\t,[Customer].[CustomerCode]\r\n\r\n"

                + "      ,CASE [SlipHeader].[CustomerID] WHEN 1 THEN [SlipHeader].[CustomerName1] ELSE [bcCustomer].[BusinessConnectionName1] END AS [CustomerName1]\r\n"
                + "      ,CASE [SlipHeader].[CustomerID] WHEN 1 THEN [SlipHeader].[CustomerName2] ELSE [bcCustomer].[BusinessConnectionName2] END AS [CustomerName2]\r\n\r\n"

                + "      ,[SlipCustomerPerson].[CustomerChargePersonName]\r\n\r\n"
                + "      ,[SlipHeader].[DemandID]\r\n\r\n"

                + "      ,[SlipHeader].[DepartmentID]\r\n"
                + "\t\t\t,[Department].[DepartmentCode]\r\n"
                + "\t\t\t,[Department].[DepartmentName]\r\n\r\n"

                + "      ,[SlipHeader].[ChargePersonID]\r\n"
                + "\t\t\t,[Person].[ChargePersonCode]\r\n"
                + "\t\t\t,[Person].[ChargePersonName]\r\n\r\n"

                + "      ,[SlipHeader].[ProjectID]\r\n"
                + "\t\t\t,[Project].[ProjectCode]\r\n"
                + "\t\t\t,[Project].[ProjectName]\r\n\r\n"

                + "      ,[SlipHeader].[Summary]\r\n\r\n"
                + "      ,[SlipHeader].[NoticeTaxMoney]\r\n"
                + "      ,[SlipHeader].[SlipDestinationID]\r\n\r\n"

                + "      ,[SlipHeader].[FreePrintItem1]\r\n"
                + "      ,[SlipHeader].[FreePrintItem2]\r\n"
                + "      ,[SlipHeader].[FreePrintItem3]\r\n"
                + "      ,[SlipHeader].[FreePrintItem4]\r\n"
                + "      ,[SlipHeader].[FreePrintItem5]\r\n\r\n"

                + "      ,[SlipHeader].[TheNoOfDetailLine]\r\n"
                + "      ,[SlipHeader].[TheNoOfBreakdownLine]\r\n"
                + "      ,[SlipHeader].[CreatedProcess]\r\n\r\n"

                + "      ,[SlipHeader].[SlipFlag]\r\n"
                + "      ,[SlipHeader].[RowVersion]\r\n\r\n"

                + "      ,[SlipHeader].[LastRenewalUserID]\r\n"
                + "      ,[SlipHeader].[InsertDate]\r\n"
                + "      ,[SlipHeader].[InsertUser]\r\n"
                + "      ,[SlipHeader].[UpdateDate]\r\n"
                + "      ,[SlipHeader].[UpdateUser]\r\n\r\n"

                + "      ,[SlipHeader].[TotalSalesMoney]\r\n"
                + "      ,[SlipHeader].[TotalConsumptionTaxMoney]\r\n\r\n"

                + "      ,[SlipHeader].[Summary2]\r\n"
                + "      ,[SlipHeader].[Summary3]\r\n"
                + "      ,[SlipHeader].[CreditCompanyID]\r\n\r\n"
                + "\t\t\t,[Credit].[CreditCompanyCode]\r\n"
                + "\t\t\t,[Credit].[CreditCompanyName1]\r\n"
                + "\t\t\t,[Credit].[CreditCompanyName2]\r\n\r\n"

                + "      ,[SlipDetail].[SalesSlipDetailID]\r\n"
                + "      ,[SlipDetail].[DetailLineNo]\r\n"
                + "      ,[SlipDetail].[BreakdownLineNo]\r\n\r\n"

                + "      ,[SlipDetail].[WarehouseID]\r\n"
                + "\t\t\t,[Warehouse].[WarehouseCode]\r\n"
                + "\t\t\t,[Warehouse].[WarehouseName]\r\n\r\n"

                + "      --,[SlipDetail].[DepartmentID]\r\n"
                + "      --,[SlipDetail].[ProjectID]\r\n"
                + "      --,[SlipDetail].[ChargePersonID]\r\n\r\n"

                + "      ,[SlipDetail].[GoodsID]\r\n"
                + "      ,[SlipDetail].[DetailDivision]\r\n"
                + "      ,[SlipDetail].[DetailDivisionCategoryID]\r\n"
                + "      ,[SlipDetail].[RelationDivision]\r\n"
                + "      ,[SlipDetail].[SelectedGoodsCodeKind]\r\n\r\n"

                + "      ,[Goods].[GoodsCode]\r\n"
                + "\t\t\t,[Goods].[GoodsSubCode1]\r\n"
                + "\t\t\t,[Goods].[GoodsSubCode2]\r\n"
                + "\t\t\t,[Goods].[GoodsSubCode3]\r\n"
                + "\t\t\t,[Goods].[GoodsSubCode4]\r\n\r\n"

                + "      ,[SlipDetail].[GoodsName1]\r\n"
                + "      ,[SlipDetail].[GoodsName2]\r\n"
                + "      ,[SlipDetail].[GoodsName3]\r\n"
                + "      ,[SlipDetail].[GoodsName4]\r\n"
                + "      ,[SlipDetail].[GoodsName5]\r\n"
                + "      ,[SlipDetail].[GoodsName6]\r\n"
                + "      ,[SlipDetail].[OrderNo]\r\n\r\n"

                + "      ,[SlipDetail].[TheNoOfInclude1]\r\n"
                + "      ,[SlipDetail].[TheNoOfInclude2]\r\n"
                + "      ,[SlipDetail].[TheNoOfBox]\r\n"
                + "      ,[SlipDetail].[Quantity]\r\n"
                + "      ,[SlipDetail].[Unit]\r\n"
                + "      ,[SlipDetail].[UnitPrice]\r\n"
                + "      ,[SlipDetail].[UnitCostPrice]\r\n"
                + "      ,[SlipDetail].[SalesMoney]\r\n"
                + "      ,[SlipDetail].[SalesCostPrice]\r\n"
                + "      ,[SlipDetail].[SalesUnitPrice]\r\n"
                + "      ,[SlipDetail].[SalesPriceMoney]\r\n"
                + "      ,[SlipDetail].[ConsumptionTaxMoney]\r\n"
                + "      ,[SlipDetail].[CostConsumptionTaxMoney]\r\n"
                + "      ,[SlipDetail].[TaxationDivisionID]\r\n"
                + "      ,[SlipDetail].[TaxRatioDivisionID]\r\n"
                + "      \r\n"
                + "\t\t\t,[SlipDetail].[DeclareStatementCalcDivisionID]\r\n"
                + "      ,[SlipDetail].[InsideTaxDivision]\r\n"
                + "      ,[SlipDetail].[Remark]\r\n"
                + "      ,[SlipDetail].[DecimalTheNoOfInclude1]\r\n"
                + "      ,[SlipDetail].[DecimalTheNoOfInclude2]\r\n"
                + "      ,[SlipDetail].[DecimalTheNoOfBox]\r\n"
                + "      ,[SlipDetail].[DecimalQuantity]\r\n"
                + "      ,[SlipDetail].[DecimalUnitPrice]\r\n"
                + "      ,[SlipDetail].[TheNoOfStockDetailLine]\r\n"
                + "      ,[SlipDetail].[DetailBreakdownType]\r\n"
                + "      ,[SlipDetail].[SynchronizeProcess]\r\n"
                + "      ,[SlipDetail].[SynchronizeProcessSupplierID]\r\n"
                //確定に含まれていない項目
                + "      ,[SlipDetail].[PriceDivision]\r\n"
                + "      ,[SlipDetail].[PriceDivisionQuantity]\r\n"
                + "      ,[SlipDetail].[CostInsideTaxDivision]\r\n\r\n"

                + "\t\t\t,[Destination].[DestinationName1]\r\n"
                + "\t\t\t,[Destination].[DestinationName2]\r\n"
                + "\t\t\t,[Destination].[DestinationAbbreviation]\r\n"
                + "\t\t\t,[Destination].[DestinationChargePerson]\r\n"
                + "\t\t\t,[Destination].[DestinationHonorificTitle]\r\n"
                + "\t\t\t,[Destination].[DestinationZipCode]\r\n"
                + "\t\t\t,[Destination].[DestinationAddress1]\r\n"
                + "\t\t\t,[Destination].[DestinationAddress2]\r\n"
                + "\t\t\t,[Destination].[DestinationPhoneNo]\r\n"
                + "\t\t\t,[Destination].[DestinationFaxNo]\r\n"
                    ;

                // These INNER JOINs drop any detail line whose header, customer, department,
                // person, project, goods, warehouse or customer charge person row has no match.
                // The credit company and destination use LEFT OUTER JOINs, so slips without them
                // still appear, with NULL in those columns.
                q.From = "[dbo].[tbSalesSlipHeader] AS [SlipHeader]\r\n"
                + "INNER JOIN [dbo].[tbSalesSlipDetail] AS [SlipDetail] ON ([SlipHeader].[SalesSlipHeaderID] = [SlipDetail].[SalesSlipHeaderID])\r\n"
                + "INNER JOIN [dbo].[tbCustomer] AS [Customer] ON ([SlipHeader].[CustomerID] = [Customer].[CustomerID])\r\n"
                + "INNER JOIN [dbo].[tbBusinessConnection] AS [bcCustomer] ON ([Customer].[BusinessConnectionID] = [bcCustomer].[BusinessConnectionID])\r\n\r\n"

                //Buffer用
                + "INNER JOIN [dbo].[tbCustomer] AS [Demand] ON ([SlipHeader].[DemandID] = [Demand].[CustomerID])\r\n"
                + "INNER JOIN [dbo].[tbBusinessConnection] AS [bcDemand] ON ([Demand].[BusinessConnectionID] = [bcDemand].[BusinessConnectionID])\r\n\r\n"

                + "INNER JOIN [dbo].[tbDepartment] AS [Department] ON ([SlipHeader].[DepartmentID] = [Department].[DepartmentID])\r\n"
                + "INNER JOIN [dbo].[tbChargePerson] AS [Person] ON ([SlipHeader].[ChargePersonID] = [Person].[ChargePersonID])\r\n"
                + "INNER JOIN [dbo].[tbProject] AS [Project] ON ([SlipHeader].[ProjectID] = [Project].[ProjectID])\r\n\r\n"

                + "INNER JOIN [dbo].[tbGoods] AS [Goods] ON ([SlipDetail].[GoodsID] = [Goods].[GoodsID])\r\n"
                + "INNER JOIN [dbo].[tbWarehouse] AS [Warehouse] ON ([SlipDetail].[WarehouseID] = [Warehouse].[WarehouseID])\r\n"

                //Buffer用
                + "INNER JOIN [dbo].[tbSalesSlipCustomerChargePerson] AS [SlipCustomerPerson] ON ([SlipHeader].[SalesSlipHeaderID] = [SlipCustomerPerson].[SalesSlipHeaderID])\r\n\r\n"

                + "LEFT OUTER JOIN [dbo].[tbCreditCompany] AS [Credit] ON ([SlipHeader].[CreditCompanyID] = [Credit].[CreditCompanyID])\r\n"
                + "LEFT OUTER JOIN [dbo].[tbSalesSlipDestination] AS [Destination] ON ([SlipHeader].[SlipDestinationID] = [Destination].[SlipDestinationID])\r\n";

                //クイックサーチ
                if (this.lastSearchCondition.QuickSearch == true)
                {
                    // The quick search text is trimmed so that leading or trailing blanks typed by
                    // the user do not become part of every LIKE pattern.
                    string quickSearchString = this.lastSearchCondition.QuickSearchString.Trim();
                    // START here and END on the last LIKE wrap all these OR
                    // conditions in one pair of parentheses. This way the AND date range added
                    // after them applies to every alternative, not just to the last one.
                    q.AddWhereOr.Like("[SlipHeader].[SlipNo]", quickSearchString, ParenthesesType.START);
                    // Each Like between the START and END markers is ORed into the same group. The
                    // customer name is searched on the slip's own name columns and on the business
                    // connection master, so a slip matches whichever of the two holds the text.
                    q.AddWhereOr.Like("[SlipHeader].[CustomerName1]", quickSearchString);
                    q.AddWhereOr.Like("[SlipHeader].[CustomerName2]", quickSearchString);
                    q.AddWhereOr.Like("[bcCustomer].[BusinessConnectionName1]", quickSearchString);
                    q.AddWhereOr.Like("[bcCustomer].[BusinessConnectionName2]", quickSearchString);
                    // [bcDemand] is the business connection joined through DemandID, so the quick
                    // search also matches on the names of the customer that the slip is billed to.
                    q.AddWhereOr.Like("[bcDemand].[BusinessConnectionName1]", quickSearchString);

                    //Buffer用
                    q.AddWhereOr.Like("[bcDemand].[BusinessConnectionName2]", quickSearchString);
                    // The customer charge person name comes from the per-slip charge person table,
                    // which is joined with INNER JOIN.
                    q.AddWhereOr.Like("[SlipCustomerPerson].[CustomerChargePersonName]", quickSearchString);
                    // Only the first destination name is searched. Destination is a LEFT OUTER
                    // JOIN, so for slips without a destination this column is NULL and its LIKE is
                    // never true; such slips can only match through another column in the group.
                    q.AddWhereOr.Like("[Destination].[DestinationName1]", quickSearchString);

                    // The three summary columns come from the header, so a match here brings back
                    // every detail line of that slip that passes the other conditions.
                    q.AddWhereOr.Like("[SlipHeader].[Summary]", quickSearchString);
                    q.AddWhereOr.Like("[SlipHeader].[Summary2]", quickSearchString);
                    q.AddWhereOr.Like("[SlipHeader].[Summary3]", quickSearchString);
                    // Only the first three goods name columns are searched, although six are
                    // selected.
                    q.AddWhereOr.Like("[SlipDetail].[GoodsName1]", quickSearchString);
                    q.AddWhereOr.Like("[SlipDetail].[GoodsName2]", quickSearchString);
                    q.AddWhereOr.Like("[SlipDetail].[GoodsName3]", quickSearchString);
                    // Remark is the last alternative, and the END marker here closes the group
                    // that SlipNo opened.
                    q.AddWhereOr.Like("[SlipDetail].[Remark]", quickSearchString, ParenthesesType.END);

                    //期日指定
                    q.AddWhereAnd.Range("[SlipHeader].[SalesDate]", "@DateStart", "@DateEnd");
                }
                else
                {
                    //日付区分
                    if (this.lastSearchCondition.DateKind == 0)
                    {
                        // This Where refers to @DateStart and @DateEnd, which are filled per
                        // database from the connection settings. The user's own DateStart and
                        // DateEnd conditions below are ANDed on top, so a row must fall inside
                        // both ranges.
                        q.Where = "[SlipHeader].[SalesDate]>=@DateStart AND [SlipHeader].[SalesDate]<=@DateEnd";
                    }
                    else if (this.lastSearchCondition.DateKind == 1)
                    {
                        // DateKind 1 filters on DemandDate instead of SalesDate. For any other
                        // DateKind value Where is left unset, and the user date checks below also
                        // add nothing, so @DateStart and @DateEnd are then not used by the query
                        // at all.
                        q.Where = "[SlipHeader].[DemandDate]>=@DateStart AND [SlipHeader].[DemandDate]<=@DateEnd";
                    }
                    // A null user start date adds no lower bound beyond the per-database parameter
                    // range.
                    if (this.lastSearchCondition.DateStart != null)
                    {
                        // The user bound goes on the same column that DateKind chose for the
                        // parameter window, so the two ranges always constrain the same date.
                        if (this.lastSearchCondition.DateKind == 0)
                        {
                            // Together with the per-database @DateStart, the effective lower bound
                            // is the later of the two start dates.
                            q.AddWhereAnd.GreaterThanOrEqual("[SlipHeader].[SalesDate]", this.lastSearchCondition.DateStart);
                        }
                        else if (this.lastSearchCondition.DateKind == 1)
                        {
                            // The demand date start bound is used when DateKind is 1, matching the
                            // Where set above.
                            q.AddWhereAnd.GreaterThanOrEqual("[SlipHeader].[DemandDate]", this.lastSearchCondition.DateStart);
                        }
                    }
                    // A null user end date adds no upper bound beyond @DateEnd, so the window of
                    // each database decides alone.
                    if (this.lastSearchCondition.DateEnd != null)
                    {
                        if (this.lastSearchCondition.DateKind == 0)
                        {
                            // Together with @DateEnd, the effective upper bound is the earlier of
                            // the two end dates.
                            q.AddWhereAnd.LessThanOrEqual("[SlipHeader].[SalesDate]", this.lastSearchCondition.DateEnd);
                        }
                        else if (this.lastSearchCondition.DateKind == 1)
                        {
                            // The demand date end bound is used when DateKind is 1.
                            q.AddWhereAnd.LessThanOrEqual("[SlipHeader].[DemandDate]", this.lastSearchCondition.DateEnd);
                        }
                    }
                }
                // Rows come back newest sales date first, then newest header first. The Unique
                // filter further down keeps the first row it sees for each goods code, so this
                // order makes that first row the latest one within a database.
                q.OrderBy = "[SalesDate] DESC, [SalesSlipHeaderID] DESC, [DetailLineNo]";

            }
                //Common.SlipKindが仕入
            else if (this.SearchMode == SlipKind.BuySlip)
            {
                // The buy column list follows the sales one with buy names: BuyDate and
                // AdjustmentDate in place of SalesDate and DemandDate, and BuyMoney in place of
                // SalesMoney. The CASE picks the slip's own supplier name when SupplierID is 1. It
                // has no credit company, destination or cost columns, so the buy part of the
                // reader loop reads none of them.
                q.Select = "[SlipHeader].[BuySlipHeaderID]\r\n"
                + "      ,[SlipHeader].[SlipDivision]\r\n"
                + "      ,[SlipHeader].[BuyDate]\r\n"
                + "      ,[SlipHeader].[AdjustmentDate]\r\n"
                + "      ,[SlipHeader].[SlipNo]\r\n"
                + "      ,[SlipHeader].[SupplierID]\r\n\r\n"
                + "      ,[Supplier].[SupplierCode]\r\n\r\n"

                + "      ,CASE [SlipHeader].[SupplierID] WHEN 1 THEN [SlipHeader].[SupplierName1] ELSE [bcSupplier].[BusinessConnectionName1] END AS [SupplierName1]\r\n"
                + "      ,CASE [SlipHeader].[SupplierID] WHEN 1 THEN [SlipHeader].[SupplierName2] ELSE [bcSupplier].[BusinessConnectionName2] END AS [SupplierName2]\r\n\r\n"

                + "      ,[SlipSupplierPerson].[SupplierChargePersonName]\r\n\r\n"
                + "      ,[SlipHeader].[PayeeID]\r\n\r\n"
                + "      ,[SlipHeader].[DepartmentID]\r\n"
                + "      ,[Department].[DepartmentCode]\r\n"
                + "      ,[Department].[DepartmentName]\r\n\r\n"

                + "      ,[SlipHeader].[ChargePersonID]\r\n"
                + "      ,[Person].[ChargePersonCode]\r\n"
                + "      ,[Person].[ChargePersonName]\r\n\r\n"

                + "      ,[SlipHeader].[ProjectID]\r\n"
                + "      ,[Project].[ProjectCode]\r\n"
                + "      ,[Project].[ProjectName]\r\n\r\n"

                + "      ,[SlipHeader].[Summary]\r\n\r\n"
                + "      ,[SlipHeader].[NoticeTaxMoney]\r\n\r\n"

                + "      ,[SlipHeader].[FreePrintItem1]\r\n"
                + "      ,[SlipHeader].[FreePrintItem2]\r\n"
                + "      ,[SlipHeader].[FreePrintItem3]\r\n"
                + "      ,[SlipHeader].[FreePrintItem4]\r\n"
                + "      ,[SlipHeader].[FreePrintItem5]\r\n\r\n"

                + "      ,[SlipHeader].[TheNoOfDetailLine]\r\n"
                + "      ,[SlipHeader].[TheNoOfBreakdownLine]\r\n"
                + "      ,[SlipHeader].[CreatedProcess]\r\n\r\n"

                + "      ,[SlipHeader].[SlipFlag]\r\n"
                + "      ,[SlipHeader].[RowVersion]\r\n\r\n"

                + "      ,[SlipHeader].[LastRenewalUserID]\r\n"
                + "      ,[SlipHeader].[InsertDate]\r\n"
                + "      ,[SlipHeader].[InsertUser]\r\n"
                + "      ,[SlipHeader].[UpdateDate]\r\n"
                + "      ,[SlipHeader].[UpdateUser]\r\n\r\n"

                + "      ,[SlipHeader].[TotalBuyMoney]\r\n"
                + "      ,[SlipHeader].[TotalConsumptionTaxMoney]\r\n\r\n"

                + "      ,[SlipHeader].[Summary2]\r\n"
                + "      ,[SlipHeader].[Summary3]\r\n\r\n"

                + "      ,[SlipDetail].[BuySlipDetailID]\r\n"
                + "      ,[SlipDetail].[DetailLineNo]\r\n"
                + "      ,[SlipDetail].[BreakdownLineNo]\r\n\r\n"

                + "      ,[SlipDetail].[WarehouseID]\r\n"
                + "      ,[Warehouse].[WarehouseCode]\r\n"
                + "      ,[Warehouse].[WarehouseName]\r\n\r\n"

                + "      --,[SlipDetail].[DepartmentID]\r\n"
                + "      --,[SlipDetail].[ProjectID]\r\n"
                + "      --,[SlipDetail].[ChargePersonID]\r\n\r\n"

                + "      ,[SlipDetail].[GoodsID]\r\n"
                + "      ,[SlipDetail].[DetailDivision]\r\n"
                + "      ,[SlipDetail].[DetailDivisionCategoryID]\r\n"
                + "      ,[SlipDetail].[RelationDivision]\r\n"
                + "      ,[SlipDetail].[SelectedGoodsCodeKind]\r\n\r\n"

                + "      ,[Goods].[GoodsCode]\r\n"
                + "      ,[Goods].[GoodsSubCode1]\r\n"
                + "      ,[Goods].[GoodsSubCode2]\r\n"
                + "      ,[Goods].[GoodsSubCode3]\r\n"
                + "      ,[Goods].[GoodsSubCode4]\r\n\r\n"

                + "      ,[SlipDetail].[GoodsName1]\r\n"
                + "      ,[SlipDetail].[GoodsName2]\r\n"
                + "      ,[SlipDetail].[GoodsName3]\r\n"
                + "      ,[SlipDetail].[GoodsName4]\r\n"
                + "      ,[SlipDetail].[GoodsName5]\r\n"
                + "      ,[SlipDetail].[GoodsName6]\r\n"
                + "      ,[SlipDetail].[OrderNo]\r\n\r\n"

                + "      ,[SlipDetail].[TheNoOfInclude1]\r\n"
                + "      ,[SlipDetail].[TheNoOfInclude2]\r\n"
                + "      ,[SlipDetail].[TheNoOfBox]\r\n"
                + "      ,[SlipDetail].[Quantity]\r\n"
                + "      ,[SlipDetail].[Unit]\r\n"
                + "      ,[SlipDetail].[UnitPrice]\r\n"
                + "      ,[SlipDetail].[BuyMoney]\r\n"
                + "      ,[SlipDetail].[ConsumptionTaxMoney]\r\n"
                + "      ,[SlipDetail].[TaxationDivisionID]\r\n"
                + "      ,[SlipDetail].[TaxRatioDivisionID]\r\n"
                + "      \r\n"
                + "      ,[SlipDetail].[DeclareStatementCalcDivisionID]\r\n"
                + "      ,[SlipDetail].[InsideTaxDivision]\r\n"
                + "      ,[SlipDetail].[Remark]\r\n"
                + "      ,[SlipDetail].[DecimalTheNoOfInclude1]\r\n"
                + "      ,[SlipDetail].[DecimalTheNoOfInclude2]\r\n"
                + "      ,[SlipDetail].[DecimalTheNoOfBox]\r\n"
                + "      ,[SlipDetail].[DecimalQuantity]\r\n"
                + "      ,[SlipDetail].[DecimalUnitPrice]\r\n"
                + "      ,[SlipDetail].[TheNoOfStockDetailLine]\r\n"
                + "      ,[SlipDetail].[DetailBreakdownType]\r\n"
                //確定に含まれていない項目
                + "      ,[SlipDetail].[PriceDivision]\r\n"
                + "      ,[SlipDetail].[PriceDivisionQuantity]\r\n"
                ;

                // Like the sales query, these INNER JOINs exclude buy lines that have no matching
                // master rows or supplier charge person row.
                q.From = "[dbo].[tbBuySlipHeader] AS [SlipHeader]\r\n"
                + "INNER JOIN [dbo].[tbBuySlipDetail] AS [SlipDetail] ON ([SlipHeader].[BuySlipHeaderID] = [SlipDetail].[BuySlipHeaderID])\r\n"
                + "INNER JOIN [dbo].[tbSupplier] AS [Supplier] ON ([SlipHeader].[SupplierID] = [Supplier].[SupplierID])\r\n"
                + "INNER JOIN [dbo].[tbBusinessConnection] AS [bcSupplier] ON ([Supplier].[BusinessConnectionID] = [bcSupplier].[BusinessConnectionID])\r\n\r\n"

                //Buffer用
                + "INNER JOIN [dbo].[tbSupplier] AS [Payee] ON ([SlipHeader].[PayeeID] = [Payee].[SupplierID])\r\n"
                + "INNER JOIN [dbo].[tbBusinessConnection] AS [bcPayee] ON ([Payee].[BusinessConnectionID] = [bcPayee].[BusinessConnectionID])\r\n\r\n"

                + "INNER JOIN [dbo].[tbDepartment] AS [Department] ON ([SlipHeader].[DepartmentID] = [Department].[DepartmentID])\r\n"
                + "INNER JOIN [dbo].[tbChargePerson] AS [Person] ON ([SlipHeader].[ChargePersonID] = [Person].[ChargePersonID])\r\n"
                + "INNER JOIN [dbo].[tbProject] AS [Project] ON ([SlipHeader].[ProjectID] = [Project].[ProjectID])\r\n\r\n"

                + "INNER JOIN [dbo].[tbGoods] AS [Goods] ON ([SlipDetail].[GoodsID] = [Goods].[GoodsID])\r\n"
                + "INNER JOIN [dbo].[tbWarehouse] AS [Warehouse] ON ([SlipDetail].[WarehouseID] = [Warehouse].[WarehouseID])\r\n"
                //Buffer用
                + "INNER JOIN [dbo].[tbBuySlipSupplierChargePerson] AS [SlipSupplierPerson] ON ([SlipHeader].[BuySlipHeaderID] = [SlipSupplierPerson].[BuySlipHeaderID])\r\n";


                //クイックサーチ
                if (this.lastSearchCondition.QuickSearch == true)
                {
                    // The quick search text is trimmed before it is used in any LIKE.
                    string quickSearchString = this.lastSearchCondition.QuickSearchString.Trim();
                    // The START and END markers group the OR list in parentheses,
                    // so the BuyDate range below constrains every alternative.
                    q.AddWhereOr.Like("[SlipHeader].[SlipNo]", quickSearchString, ParenthesesType.START);
                    // The supplier name is searched on the slip's own columns and on the
                    // supplier's business connection, just as the customer names are in the sales
                    // search.
                    q.AddWhereOr.Like("[SlipHeader].[SupplierName1]", quickSearchString);
                    q.AddWhereOr.Like("[SlipHeader].[SupplierName2]", quickSearchString);
                    q.AddWhereOr.Like("[bcSupplier].[BusinessConnectionName1]", quickSearchString);
                    q.AddWhereOr.Like("[bcSupplier].[BusinessConnectionName2]", quickSearchString);
                    // [bcPayee] is the business connection joined through PayeeID, so the names of
                    // the payee also match.
                    q.AddWhereOr.Like("[bcPayee].[BusinessConnectionName1]", quickSearchString);

                    //Buffer用
                    q.AddWhereOr.Like("[bcPayee].[BusinessConnectionName2]", quickSearchString);
                    // The supplier charge person name comes from the per-slip supplier charge
                    // person table.
                    q.AddWhereOr.Like("[SlipSupplierPerson].[SupplierChargePersonName]", quickSearchString);

                    // The buy quick search has no destination column, because the buy From has no
                    // destination join.
                    q.AddWhereOr.Like("[SlipHeader].[Summary]", quickSearchString);
                    q.AddWhereOr.Like("[SlipHeader].[Summary2]", quickSearchString);
                    q.AddWhereOr.Like("[SlipHeader].[Summary3]", quickSearchString);
                    // As in the sales search, only goods names one to three are searched.
                    q.AddWhereOr.Like("[SlipDetail].[GoodsName1]", quickSearchString);
                    q.AddWhereOr.Like("[SlipDetail].[GoodsName2]", quickSearchString);
                    q.AddWhereOr.Like("[SlipDetail].[GoodsName3]", quickSearchString);
                    // Remark closes the OR group opened on SlipNo.
                    q.AddWhereOr.Like("[SlipDetail].[Remark]", quickSearchString, ParenthesesType.END);

                    //期日指定
                    q.AddWhereAnd.Range("[SlipHeader].[BuyDate]", "@DateStart", "@DateEnd");
                }
                else
                {
                    //日付区分
                    if (this.lastSearchCondition.DateKind == 0)
                    {
                        // Both ranges apply: @DateStart and @DateEnd carry the per-database
                        // window, and the user dates below narrow it further.
                        q.Where = "[SlipHeader].[BuyDate]>=@DateStart AND [SlipHeader].[BuyDate]<=@DateEnd";
                        // DateKind 0 filters the buy slips on BuyDate.
                        q.OrderBy = "[BuyDate]";
                    }
                    else if (this.lastSearchCondition.DateKind == 1)
                    {
                        // DateKind 1 filters on AdjustmentDate. Any other value leaves Where
                        // unset, as in the sales branch.
                        q.Where = "[SlipHeader].[AdjustmentDate]>=@DateStart AND [SlipHeader].[AdjustmentDate]<=@DateEnd";
                        q.OrderBy = "[AdjustmentDate]";
                    }
                    // The user start date narrows the window on the same column as the Where, so
                    // the later of the two starts applies.
                    if (this.lastSearchCondition.DateStart != null)
                    {
                        if (this.lastSearchCondition.DateKind == 0)
                        {
                            // BuyDate lower bound when DateKind is 0.
                            q.AddWhereAnd.GreaterThanOrEqual("[SlipHeader].[BuyDate]", this.lastSearchCondition.DateStart);
                        }
                        else if (this.lastSearchCondition.DateKind == 1)
                        {
                            // AdjustmentDate lower bound when DateKind is 1.
                            q.AddWhereAnd.GreaterThanOrEqual("[SlipHeader].[AdjustmentDate]", this.lastSearchCondition.DateStart);
                        }
                    }
                    // The user end date narrows the window from above, so the earlier of the two
                    // ends applies.
                    if (this.lastSearchCondition.DateEnd != null)
                    {
                        if (this.lastSearchCondition.DateKind == 0)
                        {
                            // BuyDate upper bound when DateKind is 0.
                            q.AddWhereAnd.LessThanOrEqual("[SlipHeader].[BuyDate]", this.lastSearchCondition.DateEnd);
                        }
                        else if (this.lastSearchCondition.DateKind == 1)
                        {
                            // AdjustmentDate upper bound when DateKind is 1.
                            q.AddWhereAnd.LessThanOrEqual("[SlipHeader].[AdjustmentDate]", this.lastSearchCondition.DateEnd);
                        }
                    }
                }
                // Newest BuyDate first, then newest header, so that the first row per goods code
                // is the latest one when Unique is on.
                q.OrderBy = "[BuyDate] DESC, [BuySlipHeaderID] DESC, [DetailLineNo]";

            }
            #endregion

            #region Quick Search以外の場合
            // Slip division, detail kind, item conditions, exclusions and the Unique option are
            // applied only in the normal search. Quick search uses only the text and the date
            // range.
            if (this.lastSearchCondition.QuickSearch == false)
            {
                //伝票区分
                if (this.lastSearchCondition.SlipDivision >= 0)
                {
                    // A negative SlipDivision means every division is accepted, so no condition is
                    // added.
                    q.AddWhereAnd.Equal("SlipDivision", this.lastSearchCondition.SlipDivision);
                }

                //品種
                object[] objValue;
                // Each of the eight slots matches one detail kind from 0 to 7. The slot for a kind
                // whose box is unchecked stays null.
                objValue = new object[8];
                // Each checked box puts its own kind number into its own slot. For example,
                // checking kinds 0 and 3 only gives 0 and 3 in slots 0 and 3, with null in the
                // other six.
                if (this.lastSearchCondition.DetailDivision_0 == true)
                {
                    // Slot 0 holds kind 0 when its box is checked.
                    objValue[0] = 0;
                }
                if (this.lastSearchCondition.DetailDivision_1 == true)
                {
                    objValue[1] = 1;
                }
                if (this.lastSearchCondition.DetailDivision_2 == true)
                {
                    objValue[2] = 2;
                }
                if (this.lastSearchCondition.DetailDivision_3 == true)
                {
                    objValue[3] = 3;
                }
                if (this.lastSearchCondition.DetailDivision_4 == true)
                {
                    objValue[4] = 4;
                }
                if (this.lastSearchCondition.DetailDivision_5 == true)
                {
                    objValue[5] = 5;
                }
                if (this.lastSearchCondition.DetailDivision_6 == true)
                {
                    objValue[6] = 6;
                }
                if (this.lastSearchCondition.DetailDivision_7 == true)
                {
                    objValue[7] = 7;
                }
                // The whole eight slot array is passed, null slots included, so the condition is
                // built from the same array shape whatever boxes are checked. With every box
                // unchecked all eight slots are null.
                q.AddWhereAnd.In("[SlipDetail].[DetailDivision]", objValue);

                //SearchCondition
                CreateCommand(this.lastSearchCondition.TargetItem1, this.lastSearchCondition.CodeStart1, this.lastSearchCondition.CodeEnd1, this.lastSearchCondition.StrValue1, ref q);
                // Each of the ten condition rows is ANDed into the main query by CreateCommand.
                CreateCommand(this.lastSearchCondition.TargetItem2, this.lastSearchCondition.CodeStart2, this.lastSearchCondition.CodeEnd2, this.lastSearchCondition.StrValue2, ref q);
                // The builder is passed by ref, so CreateCommand adds to, and may replace, the
                // same q that is run later. The call order is the order in which the ten condition
                // rows are added.
                CreateCommand(this.lastSearchCondition.TargetItem3, this.lastSearchCondition.CodeStart3, this.lastSearchCondition.CodeEnd3, this.lastSearchCondition.StrValue3, ref q);
                // Conditions for row 4 are ANDed the same way as the rows before it.
                CreateCommand(this.lastSearchCondition.TargetItem4, this.lastSearchCondition.CodeStart4, this.lastSearchCondition.CodeEnd4, this.lastSearchCondition.StrValue4, ref q);
                // Row 5 of the search conditions.
                CreateCommand(this.lastSearchCondition.TargetItem5, this.lastSearchCondition.CodeStart5, this.lastSearchCondition.CodeEnd5, this.lastSearchCondition.StrValue5, ref q);
                // Row 6 of the search conditions.
                CreateCommand(this.lastSearchCondition.TargetItem6, this.lastSearchCondition.CodeStart6, this.lastSearchCondition.CodeEnd6, this.lastSearchCondition.StrValue6, ref q);
                // Row 7 of the search conditions.
                CreateCommand(this.lastSearchCondition.TargetItem7, this.lastSearchCondition.CodeStart7, this.lastSearchCondition.CodeEnd7, this.lastSearchCondition.StrValue7, ref q);
                // Row 8 of the search conditions.
                CreateCommand(this.lastSearchCondition.TargetItem8, this.lastSearchCondition.CodeStart8, this.lastSearchCondition.CodeEnd8, this.lastSearchCondition.StrValue8, ref q);
                // Row 9 of the search conditions.
                CreateCommand(this.lastSearchCondition.TargetItem9, this.lastSearchCondition.CodeStart9, this.lastSearchCondition.CodeEnd9, this.lastSearchCondition.StrValue9, ref q);
                // Row 10 is the last one. No search method is passed for the main query, unlike
                // the exclusion calls below.
                CreateCommand(this.lastSearchCondition.TargetItem10, this.lastSearchCondition.CodeStart10, this.lastSearchCondition.CodeEnd10, this.lastSearchCondition.StrValue10, ref q);

                //ExValue
                if (this.lastSearchConditionEx.IsReady == true)
                {
                    // This separate query selects the detail IDs that match the extra conditions.
                    // Those IDs are then removed from the main result with NOT IN.
                    SqlSelectCommandBuilder qEx = new SqlSelectCommandBuilder();
                    // The exclusion query uses the same table set as the main query, so the IDs it
                    // returns are of the same kind as the main detail IDs.
                    if (this.SearchMode == SlipKind.SalesSlip)
                    {
                        // Only the detail ID is selected, because the result is used as the list
                        // of a NOT IN and must have exactly one column.
                        qEx.Select = "[SlipDetail].[SalesSlipDetailID]";
                        // The joins repeat the main sales From with the same aliases, so extra
                        // conditions built by CreateCommand can name the same columns as the main
                        // conditions do.
                        qEx.From = "[dbo].[tbSalesSlipHeader] AS [SlipHeader]\r\n"
                        + "INNER JOIN [dbo].[tbSalesSlipDetail] AS [SlipDetail] ON ([SlipHeader].[SalesSlipHeaderID] = [SlipDetail].[SalesSlipHeaderID])\r\n"
                        + "INNER JOIN [dbo].[tbCustomer] AS [Customer] ON ([SlipHeader].[CustomerID] = [Customer].[CustomerID])\r\n"
                        + "INNER JOIN [dbo].[tbBusinessConnection] AS [bcCustomer] ON ([Customer].[BusinessConnectionID] = [bcCustomer].[BusinessConnectionID])\r\n\r\n"

                        + "INNER JOIN [dbo].[tbCustomer] AS [Demand] ON ([SlipHeader].[DemandID] = [Demand].[CustomerID])\r\n"
                        + "INNER JOIN [dbo].[tbBusinessConnection] AS [bcDemand] ON ([Demand].[BusinessConnectionID] = [bcDemand].[BusinessConnectionID])\r\n\r\n"
                        
                        + "INNER JOIN [dbo].[tbDepartment] AS [Department] ON ([SlipHeader].[DepartmentID] = [Department].[DepartmentID])\r\n"
                        + "INNER JOIN [dbo].[tbChargePerson] AS [Person] ON ([SlipHeader].[ChargePersonID] = [Person].[ChargePersonID])\r\n"
                        + "INNER JOIN [dbo].[tbProject] AS [Project] ON ([SlipHeader].[ProjectID] = [Project].[ProjectID])\r\n\r\n"
                        
                        + "INNER JOIN [dbo].[tbGoods] AS [Goods] ON ([SlipDetail].[GoodsID] = [Goods].[GoodsID])\r\n"
                        + "INNER JOIN [dbo].[tbWarehouse] AS [Warehouse] ON ([SlipDetail].[WarehouseID] = [Warehouse].[WarehouseID])\r\n\r\n"
                        + "INNER JOIN [dbo].[tbSalesSlipCustomerChargePerson] AS [SlipCustomerPerson] ON ([SlipHeader].[SalesSlipHeaderID] = [SlipCustomerPerson].[SalesSlipHeaderID])\r\n\r\n"

                        + "LEFT OUTER JOIN [dbo].[tbCreditCompany] AS [Credit] ON ([SlipHeader].[CreditCompanyID] = [Credit].[CreditCompanyID])\r\n"
                        + "LEFT OUTER JOIN [dbo].[tbSalesSlipDestination] AS [Destination] ON ([SlipHeader].[SlipDestinationID] = [Destination].[SlipDestinationID])\r\n";

                        //期日指定
                        if (this.lastSearchConditionEx.DateStart != null || this.lastSearchConditionEx.DateEnd != null)
                        {
                            // The date conditions are kept together in parentheses so that, when
                            // SearchMethod is OR, the conditions added after them cannot split the
                            // date range.
                            qEx.AddParenthesesStart();
                        }
                        //日付区分
                        if (this.lastSearchConditionEx.DateStart != null)
                        {
                            // The extra conditions carry their own DateKind, so the exclusion can
                            // test a different date column from the main search.
                            if (this.lastSearchConditionEx.DateKind == 0)
                            {
                                // Lower bound on SalesDate for the exclusion.
                                qEx.AddWhereAnd.GreaterThanOrEqual("[SlipHeader].[SalesDate]", this.lastSearchConditionEx.DateStart);
                            }
                            else if (this.lastSearchConditionEx.DateKind == 1)
                            {
                                // Lower bound on DemandDate for the exclusion.
                                qEx.AddWhereAnd.GreaterThanOrEqual("[SlipHeader].[DemandDate]", this.lastSearchConditionEx.DateStart);
                            }
                        }
                        // Upper bound, added inside the same parentheses as the lower one.
                        if (this.lastSearchConditionEx.DateEnd != null)
                        {
                            if (this.lastSearchConditionEx.DateKind == 0)
                            {
                                // Upper bound on SalesDate for the exclusion.
                                qEx.AddWhereAnd.LessThanOrEqual("[SlipHeader].[SalesDate]", this.lastSearchConditionEx.DateEnd);
                            }
                            else if (this.lastSearchConditionEx.DateKind == 1)
                            {
                                // Upper bound on DemandDate for the exclusion.
                                qEx.AddWhereAnd.LessThanOrEqual("[SlipHeader].[DemandDate]", this.lastSearchConditionEx.DateEnd);
                            }
                        }
                        // This test is the same as the one that opened the parentheses, so a start
                        // always has its matching end. When both dates are null, neither is added.
                        if (this.lastSearchConditionEx.DateStart != null || this.lastSearchConditionEx.DateEnd != null)
                        {
                            // Closes the date group before the slip division and the item
                            // conditions are added.
                            qEx.AddParenthesesEnd();
                        }
                    }
                    else
                    {
                        // The buy exclusion returns BuySlipDetailID, which is matched against the
                        // main query's buy detail IDs.
                        qEx.Select = "[SlipDetail].[BuySlipDetailID]";
                        // These joins repeat the main buy From, with no credit or destination
                        // tables.
                        qEx.From = "[dbo].[tbBuySlipHeader] AS [SlipHeader]\r\n"
                                + "INNER JOIN [dbo].[tbBuySlipDetail] AS [SlipDetail] ON ([SlipHeader].[BuySlipHeaderID] = [SlipDetail].[BuySlipHeaderID])\r\n"
                                + "INNER JOIN [dbo].[tbSupplier] AS [Supplier] ON ([SlipHeader].[SupplierID] = [Supplier].[SupplierID])\r\n"
                                + "INNER JOIN [dbo].[tbBusinessConnection] AS [bcSupplier] ON ([Supplier].[BusinessConnectionID] = [bcSupplier].[BusinessConnectionID])\r\n\r\n"

                                + "INNER JOIN [dbo].[tbSupplier] AS [Payee] ON ([SlipHeader].[PayeeID] = [Payee].[SupplierID])\r\n"
                                + "INNER JOIN [dbo].[tbBusinessConnection] AS [bcPayee] ON ([Payee].[BusinessConnectionID] = [bcPayee].[BusinessConnectionID])\r\n\r\n"

                                + "INNER JOIN [dbo].[tbDepartment] AS [Department] ON ([SlipHeader].[DepartmentID] = [Department].[DepartmentID])\r\n"
                                + "INNER JOIN [dbo].[tbChargePerson] AS [Person] ON ([SlipHeader].[ChargePersonID] = [Person].[ChargePersonID])\r\n"
                                + "INNER JOIN [dbo].[tbProject] AS [Project] ON ([SlipHeader].[ProjectID] = [Project].[ProjectID])\r\n\r\n"

                                + "INNER JOIN [dbo].[tbGoods] AS [Goods] ON ([SlipDetail].[GoodsID] = [Goods].[GoodsID])\r\n"
                                + "INNER JOIN [dbo].[tbWarehouse] AS [Warehouse] ON ([SlipDetail].[WarehouseID] = [Warehouse].[WarehouseID])\r\n"
                                + "INNER JOIN [dbo].[tbBuySlipSupplierChargePerson] AS [SlipSupplierPerson] ON ([SlipHeader].[BuySlipHeaderID] = [SlipSupplierPerson].[BuySlipHeaderID])\r\n";

                        //期日指定
                        if (this.lastSearchConditionEx.DateStart != null || this.lastSearchConditionEx.DateEnd != null)
                        {
                            // The buy date conditions are grouped in parentheses for the same
                            // reason as the sales branch: an OR search method must not break the
                            // range apart.
                            qEx.AddParenthesesStart();
                        }
                        //日付区分
                        if (this.lastSearchConditionEx.DateStart != null)
                        {
                            // BuyDate or AdjustmentDate is chosen by the extra conditions'
                            // DateKind, which is separate from the main one.
                            if (this.lastSearchConditionEx.DateKind == 0)
                            {
                                // Lower bound on BuyDate for the exclusion.
                                qEx.AddWhereAnd.GreaterThanOrEqual("[SlipHeader].[BuyDate]", this.lastSearchConditionEx.DateStart);
                            }
                            else if (this.lastSearchConditionEx.DateKind == 1)
                            {
                                // Lower bound on AdjustmentDate for the exclusion.
                                qEx.AddWhereAnd.GreaterThanOrEqual("[SlipHeader].[AdjustmentDate]", this.lastSearchConditionEx.DateStart);
                            }
                        }
                        // Upper bound inside the same date group.
                        if (this.lastSearchConditionEx.DateEnd != null)
                        {
                            if (this.lastSearchConditionEx.DateKind == 0)
                            {
                                // Upper bound on BuyDate for the exclusion.
                                qEx.AddWhereAnd.LessThanOrEqual("[SlipHeader].[BuyDate]", this.lastSearchConditionEx.DateEnd);
                            }
                            else if (this.lastSearchConditionEx.DateKind == 1)
                            {
                                // Upper bound on AdjustmentDate for the exclusion.
                                qEx.AddWhereAnd.LessThanOrEqual("[SlipHeader].[AdjustmentDate]", this.lastSearchConditionEx.DateEnd);
                            }
                        }
                        // Same test as the opening one, so the parentheses stay balanced.
                        if (this.lastSearchConditionEx.DateStart != null || this.lastSearchConditionEx.DateEnd != null)
                        {
                            // Closes the buy date group.
                            qEx.AddParenthesesEnd();
                        }
                    }

                    //伝票区分
                    if (this.lastSearchConditionEx.SlipDivision >= 0)
                    {
                        // With the AND method every extra condition must hold for a line to be
                        // excluded. With OR, any single one is enough.
                        if (this.lastSearchConditionEx.SearchMethod == SearchMethod.AND)
                        {
                            // With AND, a line is excluded only if it also has this slip division.
                            qEx.AddWhereAnd.Equal("SlipDivision", this.lastSearchConditionEx.SlipDivision);
                        }
                        else
                        {
                            // With OR, a line in this slip division is excluded even when no other
                            // extra condition matches it.
                            qEx.AddWhereOr.Equal("SlipDivision", this.lastSearchConditionEx.SlipDivision);
                        }
                    }

                    //SearchCondition
                    this.CreateCommand(this.lastSearchConditionEx.TargetItem1, this.lastSearchConditionEx.CodeStart1, this.lastSearchConditionEx.CodeEnd1, this.lastSearchConditionEx.StrValue1, ref qEx, this.lastSearchConditionEx.SearchMethod);
                    // Every extra row passes the SearchMethod, so all ten rows join with the same
                    // AND or OR.
                    this.CreateCommand(this.lastSearchConditionEx.TargetItem2, this.lastSearchConditionEx.CodeStart2, this.lastSearchConditionEx.CodeEnd2, this.lastSearchConditionEx.StrValue2, ref qEx, this.lastSearchConditionEx.SearchMethod);
                    // Extra condition row 3.
                    this.CreateCommand(this.lastSearchConditionEx.TargetItem3, this.lastSearchConditionEx.CodeStart3, this.lastSearchConditionEx.CodeEnd3, this.lastSearchConditionEx.StrValue3, ref qEx, this.lastSearchConditionEx.SearchMethod);
                    // Extra condition row 4.
                    this.CreateCommand(this.lastSearchConditionEx.TargetItem4, this.lastSearchConditionEx.CodeStart4, this.lastSearchConditionEx.CodeEnd4, this.lastSearchConditionEx.StrValue4, ref qEx, this.lastSearchConditionEx.SearchMethod);
                    // Extra condition row 5.
                    this.CreateCommand(this.lastSearchConditionEx.TargetItem5, this.lastSearchConditionEx.CodeStart5, this.lastSearchConditionEx.CodeEnd5, this.lastSearchConditionEx.StrValue5, ref qEx, this.lastSearchConditionEx.SearchMethod);
                    // Extra condition row 6.
                    this.CreateCommand(this.lastSearchConditionEx.TargetItem6, this.lastSearchConditionEx.CodeStart6, this.lastSearchConditionEx.CodeEnd6, this.lastSearchConditionEx.StrValue6, ref qEx, this.lastSearchConditionEx.SearchMethod);
                    // Extra condition row 7.
                    this.CreateCommand(this.lastSearchConditionEx.TargetItem7, this.lastSearchConditionEx.CodeStart7, this.lastSearchConditionEx.CodeEnd7, this.lastSearchConditionEx.StrValue7, ref qEx, this.lastSearchConditionEx.SearchMethod);
                    // Extra condition row 8.
                    this.CreateCommand(this.lastSearchConditionEx.TargetItem8, this.lastSearchConditionEx.CodeStart8, this.lastSearchConditionEx.CodeEnd8, this.lastSearchConditionEx.StrValue8, ref qEx, this.lastSearchConditionEx.SearchMethod);
                    // Extra condition row 9.
                    this.CreateCommand(this.lastSearchConditionEx.TargetItem9, this.lastSearchConditionEx.CodeStart9, this.lastSearchConditionEx.CodeEnd9, this.lastSearchConditionEx.StrValue9, ref qEx, this.lastSearchConditionEx.SearchMethod);
                    // Extra condition row 10. After this the exclusion query is complete and is
                    // turned into text below.
                    this.CreateCommand(this.lastSearchConditionEx.TargetItem10, this.lastSearchConditionEx.CodeStart10, this.lastSearchConditionEx.CodeEnd10, this.lastSearchConditionEx.StrValue10, ref qEx, this.lastSearchConditionEx.SearchMethod);

                    // The NOT IN exclusion is appended in its own parentheses after the existing
                    // Where. This relies on q.Where already holding the date condition set by
                    // DateKind.
                    q.Where += " AND (";
                    // The ID column must match the kind of ID that the exclusion query selects.
                    if (this.SearchMode == SlipKind.SalesSlip)
                    {
                        // The column text ends in " NOT", so the generated clause reads "ID NOT IN
                        // (subquery)". Matching lines are therefore removed, not selected.
                        q.AddWhereAnd.In("[SlipDetail].[SalesSlipDetailID] NOT", qEx.ToSQL());
                    }
                    else
                    {
                        // For buy slips, lines whose BuySlipDetailID is returned by the exclusion
                        // query are removed.
                        q.AddWhereAnd.In("[SlipDetail].[BuySlipDetailID] NOT", qEx.ToSQL());
                    }
                    // Closes the parenthesis that was opened with " AND (", so the exclusion stays
                    // one unit ANDed to the earlier Where.
                    q.Where += ")";
                }

                //前回売上/仕入
                if (this.lastSearchCondition.Unique == true)
                {
                    // 前回明細別単価表示内容開始
                    SqlSelectCommandBuilder subQuery = new SqlSelectCommandBuilder();
                    // SlipKindStr is spliced into the column names below, for example "Sales"
                    // becomes [SalesDate] and [SalesSlipDetailID], so the same subquery text
                    // serves both slip kinds.
                    string SlipKindStr;

                    // 伝票の種類毎の値の置換
                    if (this.SearchMode == SlipKind.SalesSlip)
                    {
                        // "Sales" gives the column names SalesDate and SalesSlipDetailID.
                        SlipKindStr = "Sales";
                    }
                    else
                    {
                        // "Buy" gives BuyDate and BuySlipDetailID.
                        SlipKindStr = "Buy";
                    }

                    // サブクエリー作成
                    subQuery.Distinct = true;
                    // For each goods code this picks the latest line. The date is converted with
                    // style 121 into a 23 character string, and str() pads the detail ID to 10
                    // characters. MAX over the joined string therefore orders by date first and
                    // then by ID. For example, ID 42 becomes eight spaces followed by "42", so on
                    // the same date it loses to ID 100. SUBSTRING 1 to 23 gives the date back, and
                    // 24 for 10 characters gives the ID back.
                    subQuery.Select = "[Goods].[GoodsCode]"
                        + "\r\n\t, CONVERT(datetime, SUBSTRING(MAX(CONVERT(varchar, [H].[" + SlipKindStr + "Date], 121)+str([D].[" + SlipKindStr + "SlipDetailID])),1,23)) AS " + SlipKindStr + "Date"
                        + "\r\n\t, CONVERT(int, SUBSTRING(MAX(CONVERT(varchar, [H].[" + SlipKindStr + "Date], 121)+str([D].[" + SlipKindStr + "SlipDetailID])),24,10)) AS " + SlipKindStr + "SlipDetailID";

                    // The subquery reuses the outer FROM and WHERE, with the aliases renamed to
                    // [H] and [D] so they do not clash with the outer [SlipHeader] and
                    // [SlipDetail].
                    subQuery.From = q.From;
                    // The renaming is a plain text replace, so every alias use in the ON clauses
                    // is renamed too, and the joins inside the subquery stay consistent.
                    subQuery.From = subQuery.From.Replace("[SlipHeader]", "[H]").Replace("[SlipDetail]", "[D]");

                    // Where is copied before it is cleared on the next lines. In the other order,
                    // the subquery would get an empty filter and pick the latest line among all
                    // slips.
                    subQuery.Where = q.Where;
                    // The outer Where is emptied because all filtering, including the date
                    // parameters and the NOT IN exclusion, now happens inside the subquery. The
                    // outer query only keeps the detail lines that the subquery picked.
                    q.Where = string.Empty;
                    // The copied Where is renamed to [H] and [D] so that it refers to the
                    // subquery's own tables.
                    subQuery.Where = subQuery.Where.Replace("[SlipHeader]", "[H]").Replace("[SlipDetail]", "[D]");

                    // Grouping by goods code, together with the MAX above, gives one row per goods
                    // code, carrying the date and detail ID of its latest line.
                    subQuery.GroupBy = "[Goods].[GoodsCode]";

                    // The join on detail ID leaves at most one line per goods code in each
                    // database.
                    q.From += " INNER JOIN (" + subQuery.ToSQL() + ") AS [DistinctSlip]"
                        + " ON [SlipDetail].[" + SlipKindStr + "SlipDetailID] = [DistinctSlip].[" + SlipKindStr + "SlipDetailID]";

                    // 前回明細別単価表示内容終了
                }
            }
            #endregion

            // This list holds goods codes already shown, across all databases, when Unique is on.
            // A code first seen in an earlier database hides the same code from later databases.
            List<string> CheckedItemList = new List<string>();

            #region SQL Start
            // Index 0 is the main database and indexes 1 to Count map to SubDatabaseID[i - 1], so
            // the upper bound is inclusive.
            for (int i = 0; i <= MotochoWinApp.ConnectDatabaseSetting.SubDatabaseID.Count; i++)
            {
                #region Cancel Process
                // The first cancellation check runs before each database is touched, so a cancel
                // between databases stops before the next connection is made.
                if (bwSearchData.CancellationPending)
                {
                    // Setting Cancel and returning leaves e.Result unset.
                    e.Cancel = true;
                    return;
                }
                // A progress report with a null row is sent before each database. Rows are sent
                // later through the same call, each with its row as the state.
                bwSearchData.ReportProgress(0, null);
                #endregion

                #region Database set
                // These four values come either from the main connection setting or from one sub
                // database entry. Together they decide which database is read and which window
                // fills @DateStart and @DateEnd.
                Guid databaseID;
                string databaseName;
                DateTime? searchStartDate;
                DateTime? searchEndDate;
                // Pass 0 reads the main database.
                if (i == 0)
                {
                    // The main database's ID and search window come straight from the connection
                    // setting.
                    databaseID = MotochoWinApp.ConnectDatabaseSetting.DatabaseID;
                    searchStartDate = MotochoWinApp.ConnectDatabaseSetting.SearchStartDate;
                    searchEndDate = MotochoWinApp.ConnectDatabaseSetting.SearchEndDate;
                }
                else
                {
                    // For i from 1, entry i - 1 of the sub database list is used. For example,
                    // with two sub databases, i = 2 reads SubDatabaseID[1].
                    databaseID = MotochoWinApp.ConnectDatabaseSetting.SubDatabaseID[i - 1].DatabaseID;
                    searchStartDate = MotochoWinApp.ConnectDatabaseSetting.SubDatabaseID[i - 1].SearchStartDate;
                    searchEndDate = MotochoWinApp.ConnectDatabaseSetting.SubDatabaseID[i - 1].SearchEndDate;
                }
                // The database name is looked up once per database and written into every grid row
                // from that database.
                databaseName = this.corpDatabaseUtilities.GetDatabaseName(databaseID);
                // The connection string is built from the database name, so each pass connects to
                // a different company database.
                string con = MotochoWinApp.AppContainer.BugyoDBConfig.GetCorpConnectionString(databaseName);

                // By default, code widths and padding come from the shared operation config.
                CorpOperationConfig_SA corpOperationConfig = MotochoWinApp.CorpOperationConfig;
                // When AlignCodeFigure is set, the code widths and padding are read from each
                // database's own settings instead of the shared configuration.
                if (Settings.Default.AlignCodeFigure == true)
                {
                    // Built from this database's connection string on every pass, so each
                    // database's codes are formatted with that database's own widths.
                    corpOperationConfig = new CorpOperationConfig_SA(con);
                }

                // The connection is disposed in the finally block below, so this also happens on
                // cancel, on an empty result and on errors.
                SqlConnection conn = new SqlConnection(con);
                #endregion

                #region Execute SQL
                try
                {
                    // q is not changed inside the loop, so each database gets the same command
                    // text, and only the parameter values differ.
                    using (SqlCommand cmd = new SqlCommand(q.ToSQL(), conn))
                    {
                        cmd.Parameters.Clear();
                        // The start of this database's window is used when it has one.
                        if (searchStartDate != null)
                        {
                            // Only the date part is passed, so the end day is included in full for
                            // stored values without a time of day.
                            cmd.Parameters.AddWithValue("@DateStart", ((DateTime)searchStartDate).Date);
                        }
                        else
                        {
                            // A missing start date becomes the smallest SQL datetime, which leaves
                            // the range open at that end.
                            cmd.Parameters.AddWithValue("@DateStart", SqlDateTime.MinValue);
                        }
                        // The end of this database's window is used when it has one.
                        if (searchEndDate != null)
                        {
                            // As with the start, only the date part is passed.
                            cmd.Parameters.AddWithValue("@DateEnd", ((DateTime)searchEndDate).Date);
                        }
                        else
                        {
                            // A missing end date becomes the largest SQL datetime, which leaves
                            // the range open at the top.
                            cmd.Parameters.AddWithValue("@DateEnd", SqlDateTime.MaxValue);
                        }
                        // A cancel seen after the parameters are set stops before the connection
                        // is opened.
                        if (bwSearchData.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        #region Exec >> Add List
                        // The connection is opened only now, after the last pre-query cancel
                        // check.
                        conn.Open();
                        // ExecuteReader runs the whole query against this database. A failure here
                        // is not caught, so it leaves the method after the finally block has run.
                        SqlDataReader reader = cmd.ExecuteReader();
                        // A cancel that came in while the query ran is acted on before any row is
                        // read.
                        if (bwSearchData.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }

                        // A database with no matching lines is skipped. The finally block still
                        // disposes its connection.
                        if (reader.HasRows == false)
                        {
                            continue;
                        }
                        // Each row is handled in its own try, so an exception on one row skips
                        // only that row and the loop goes on with the next one.
                        while (reader.Read())
                        {
                            // The empty catch further down drops the row quietly. Its grid row is
                            // never reported, and for Unique searches its goods code may already
                            // be recorded.
                            try
                            {
                                #region Clear in UniqueItem
                                // Goods codes are compared after formatting, so codes that differ
                                // only in padding count as the same goods. An empty code is never
                                // recorded, so lines without one are never removed as duplicates.
                                if (this.lastSearchCondition.Unique == true)
                                {
                                    // The code is formatted with this database's goods code width
                                    // and padding. With AlignCodeFigure, codes from databases with
                                    // different settings are brought to one form before they are
                                    // compared.
                                    string newGoodsCode = NorlanexCodeConvert.Format(reader["GoodsCode"].ToString(), corpOperationConfig.TheNoOfGoodsCodeFigure, corpOperationConfig.PaddingTypeOfGoodsCode);
                                    // Only non-empty formatted codes take part in the duplicate
                                    // check.
                                    if (newGoodsCode.IsNullOrEmpty() == false)
                                    {
                                        // string.Equals is an ordinal, case-sensitive comparison,
                                        // and FindIndex walks the whole list, so the check takes
                                        // longer as more distinct codes are collected.
                                        if (CheckedItemList.FindIndex(delegate(string s) { return s.Equals(newGoodsCode); }) >= 0)
                                        {
                                            // Later rows with a code already seen are skipped.
                                            // Because rows arrive newest first, the row that is
                                            // kept is the latest one.
                                            continue;
                                        }
                                        // The code is recorded only after the duplicate check, so
                                        // the first row seen for each code is kept and later ones
                                        // are skipped.
                                        CheckedItemList.Add(newGoodsCode);
                                    }
                                }
                                #endregion

                                #region Add Grid Row
                                // CreateCells builds one cell for each column of gridResult, so
                                // the Column*.Index values below address the right cells.
                                DataGridViewRow row = new DataGridViewRow();
                                row.CreateCells(this.gridResult);
                                // The database name lets rows from different databases be told
                                // apart in one grid.
                                row.Cells[this.ColumnDatabaseName.Index].Value = databaseName.ToString();

                                #region Visibleでないフィールド

                                // Sales rows fill the customer, date, money, cost, credit company
                                // and destination cells. Buy rows fill the shared columns in the
                                // branch below.
                                if (SearchMode == SlipKind.SalesSlip)
                                {
                                    // The header and detail IDs go into the hidden columns, next
                                    // to the database name.
                                    row.Cells[this.ColumnSlipHeaderID.Index].Value = reader["SalesSlipHeaderID"];
                                    row.Cells[this.ColumnSlipDetailID.Index].Value = reader["SalesSlipDetailID"];

                                    // The customer code is padded to this database's customer code
                                    // width.
                                    row.Cells[this.ColumnCustomerCode.Index].Value = NorlanexCodeConvert.Format(reader["CustomerCode"].ToString(), corpOperationConfig.TheNoOfCustomerCodeFigure, corpOperationConfig.PaddingTypeOfCustomerCode);
                                    // These names come from the CASE columns, so a slip for
                                    // customer 1 shows the name typed on the slip.
                                    row.Cells[this.ColumnCustomerName1.Index].Value = reader["CustomerName1"];
                                    row.Cells[this.ColumnCustomerName2.Index].Value = reader["CustomerName2"];
                                    row.Cells[this.ColumnCustomerChargePersonName.Index].Value = reader["CustomerChargePersonName"];

                                    // Dates are parsed from text, which relies on the ja-JP
                                    // culture set at the start of the method.
                                    DateTime dateTime;
                                    DateTime.TryParse(reader["SalesDate"].ToString(), out dateTime);
                                    // If the date cannot be parsed, dateTime is left at
                                    // DateTime.MinValue and is still formatted into the cell.
                                    row.Cells[this.ColumnSalesDate.Index].Value = ((NorlanexFullDateTime)(NorlanexDate)dateTime).ToString(MotochoWinApp.AppContainer.LongDateFormatJP);
                                    // The same variable is reused. On a failed parse, TryParse
                                    // sets it to DateTime.MinValue, so the earlier SalesDate value
                                    // is never carried into this cell.
                                    DateTime.TryParse(reader["DemandDate"].ToString(), out dateTime);
                                    row.Cells[this.ColumnDemandDate.Index].Value = ((NorlanexFullDateTime)(NorlanexDate)dateTime).ToString(MotochoWinApp.AppContainer.LongDateFormatJP);

                                    // Both amounts start at 0, and a failed parse also sets them
                                    // to 0, so the totals below add 0 for a value that cannot be
                                    // read.
                                    decimal outsideTaxMoney = 0, consumptionTaxMoney = 0;
                                    // SalesMoney is the line amount without tax and goes to the
                                    // outside tax column.
                                    if (decimal.TryParse(reader["SalesMoney"].ToString(), out outsideTaxMoney) == true)
                                    {
                                        // A zero amount leaves the cell empty instead of showing
                                        // 0, and a negative amount is shown in red.
                                        if (outsideTaxMoney != 0)
                                        {
                                            row.Cells[this.ColumnOutsideTaxMoney.Index].Value = outsideTaxMoney;
                                        }
                                        if (outsideTaxMoney < 0)
                                        {
                                            row.Cells[this.ColumnOutsideTaxMoney.Index].Style.ForeColor = Color.Red;
                                        }
                                    }
                                    // The line's consumption tax goes to its own column, with the
                                    // same empty-on-zero and red-on-negative rules.
                                    if (decimal.TryParse(reader["ConsumptionTaxMoney"].ToString(), out consumptionTaxMoney) == true)
                                    {
                                        if (consumptionTaxMoney != 0)
                                        {
                                            row.Cells[this.ColumnConsumptionTaxMoney.Index].Value = consumptionTaxMoney;
                                        }
                                        if (consumptionTaxMoney < 0)
                                        {
                                            row.Cells[this.ColumnConsumptionTaxMoney.Index].Style.ForeColor = Color.Red;
                                        }
                                    }
                                    // The inside tax division decides how the displayed line total
                                    // is built from the two amounts above. If it cannot be parsed,
                                    // the total cell stays empty.
                                    int insideTaxClass = 0;
                                    if (int.TryParse(reader["InsideTaxDivision"].ToString(), out insideTaxClass))
                                    {
                                        // The total starts at 0, so a division that is neither Non
                                        // nor InsideTax leaves the cell empty.
                                        decimal salesMoney = 0;
                                        // Without inside tax, the money shown is the amount
                                        // outside tax. With inside tax, it is that amount plus the
                                        // consumption tax, for example 1000 + 80 = 1080. Any other
                                        // division leaves 0, so the cell stays empty.
                                        if (insideTaxClass == (int)SalesSlipInsideTaxDivision.Non)
                                        {
                                            // Without inside tax, the total is the amount outside
                                            // tax alone.
                                            salesMoney = outsideTaxMoney;
                                        }
                                        else if (insideTaxClass == (int)SalesSlipInsideTaxDivision.InsideTax)
                                        {
                                            // With inside tax, the total adds the tax to the
                                            // amount outside tax.
                                            salesMoney = outsideTaxMoney + consumptionTaxMoney;
                                        }
                                        // A zero total leaves the cell empty, as with the other
                                        // amounts.
                                        if (salesMoney != 0)
                                        {
                                            row.Cells[this.ColumnSalesMoney.Index].Value = salesMoney;
                                        }
                                        // A negative total is shown in red.
                                        if (salesMoney < 0)
                                        {
                                            row.Cells[this.ColumnSalesMoney.Index].Style.ForeColor = Color.Red;
                                        }
                                    }

                                    // The cost unit price is shown with the decimal places stored
                                    // for the unit price.
                                    decimal unitCostPrice = 0;
                                    if (decimal.TryParse(reader["UnitCostPrice"].ToString(), out unitCostPrice) == true)
                                    {
                                        int digit = 0;
                                        // A failed parse leaves digit at 0, which gives the format
                                        // "N0".
                                        int.TryParse(reader["DecimalUnitPrice"].ToString(), out digit);
                                        // For example, DecimalUnitPrice 2 gives "N2", so 1234.5 is
                                        // shown as 1,234.50.
                                        row.Cells[this.ColumnUnitCostPrice.Index].Style.Format = "N" + digit.ToString();
                                        // The format is set even when the value is 0, and then the
                                        // cell stays empty.
                                        if (unitCostPrice != 0)
                                        {
                                            row.Cells[this.ColumnUnitCostPrice.Index].Value = unitCostPrice;
                                        }
                                    }

                                    // If parsing fails, the cost amounts stay at 0.
                                    decimal costSalesMoney1 = 0, costSalesMoney2 = 0;
                                    // The cost amount outside tax, or 0 when it cannot be parsed.
                                    decimal.TryParse(reader["SalesCostPrice"].ToString(), out costSalesMoney1);
                                    // The tax on the cost amount, or 0 when it cannot be parsed.
                                    decimal.TryParse(reader["CostConsumptionTaxMoney"].ToString(), out costSalesMoney2);
                                    int insideTaxClass2 = 0;
                                    // If CostInsideTaxDivision cannot be parsed, the cost total
                                    // cell stays empty.
                                    if (int.TryParse(reader["CostInsideTaxDivision"].ToString(), out insideTaxClass2))
                                    {
                                        // Starts at 0, so a division other than Non or InsideTax
                                        // leaves the cell empty.
                                        decimal costSalesMoney = 0;
                                        // The cost total follows the same inside tax rule as the
                                        // sales money, but uses CostInsideTaxDivision.
                                        if (insideTaxClass2 == (int)SalesSlipInsideTaxDivision.Non)
                                        {
                                            // Without inside tax, the cost total is the cost
                                            // amount alone.
                                            costSalesMoney = costSalesMoney1;
                                        }
                                        else if (insideTaxClass2 == (int)SalesSlipInsideTaxDivision.InsideTax)
                                        {
                                            // With inside tax, the cost tax is added. For example,
                                            // 500 + 40 gives 540.
                                            costSalesMoney = costSalesMoney1 + costSalesMoney2;
                                        }
                                        // A zero cost total leaves the cell empty.
                                        if (costSalesMoney != 0)
                                        {
                                            row.Cells[this.ColumnSalesCostPrice.Index].Value = costSalesMoney;
                                        }
                                        // A negative cost total is shown in red.
                                        if (costSalesMoney < 0)
                                        {
                                            row.Cells[this.ColumnSalesCostPrice.Index].Style.ForeColor = Color.Red;
                                        }
                                    }

                                    // 追加分

                                    row.Cells[this.ColumnCreditCompanyCode.Index].Value = NorlanexCodeConvert.Format(reader["CreditCompanyCode"].ToString(), (int)MaxCodeLength.CreditCompanyCode, corpOperationConfig.PaddingTypeOfCreditCompanyCode);
                                    // The credit company columns come from a LEFT OUTER JOIN, so
                                    // for slips without one they are DBNull. ToString() of DBNull
                                    // is the empty string. The code width here is the fixed
                                    // MaxCodeLength value, not a figure from the operation config.
                                    row.Cells[this.ColumnCreditCompanyName.Index].Value = reader["CreditCompanyName1"];
                                    // The destination columns are also from a LEFT OUTER JOIN and
                                    // are stored as read, so they may be DBNull.Value for slips
                                    // without a destination.
                                    row.Cells[this.ColumnDestinationName1.Index].Value = reader["DestinationName1"];
                                    row.Cells[this.ColumnDestinationName2.Index].Value = reader["DestinationName2"];
                                    row.Cells[this.ColumnDestinationAbbreviation.Index].Value = reader["DestinationAbbreviation"];
                                    row.Cells[this.ColumnDestinationChargePerson.Index].Value = reader["DestinationChargePerson"];
                                    row.Cells[this.ColumnDestinationHonorificTitle.Index].Value = reader["DestinationHonorificTitle"];
                                    row.Cells[this.ColumnDestinationZipCode.Index].Value = reader["DestinationZipCode"];
                                    row.Cells[this.ColumnDestinationAddress1.Index].Value = reader["DestinationAddress1"];
                                    row.Cells[this.ColumnDestinationAddress2.Index].Value = reader["DestinationAddress2"];
                                    row.Cells[this.ColumnDestinationPhoneNo.Index].Value = reader["DestinationPhoneNo"];
                                    row.Cells[this.ColumnDestinationFaxNo.Index].Value = reader["DestinationFaxNo"];

                                }
                                else if (SearchMode == SlipKind.BuySlip)
                                {
                                    // The buy IDs go into the same hidden ID columns as the sales
                                    // IDs.
                                    row.Cells[this.ColumnSlipHeaderID.Index].Value = reader["BuySlipHeaderID"];
                                    row.Cells[this.ColumnSlipDetailID.Index].Value = reader["BuySlipDetailID"];

                                    // Supplier data goes into the same customer columns, so the
                                    // grid layout is shared by both slip kinds.
                                    row.Cells[this.ColumnCustomerCode.Index].Value = NorlanexCodeConvert.Format(reader["SupplierCode"].ToString(), corpOperationConfig.TheNoOfSupplierCodeFigure, corpOperationConfig.PaddingTypeOfSupplierCode);
                                    // These names come from the buy CASE columns, so supplier 1
                                    // shows the name typed on the slip.
                                    row.Cells[this.ColumnCustomerName1.Index].Value = reader["SupplierName1"];
                                    row.Cells[this.ColumnCustomerName2.Index].Value = reader["SupplierName2"];
                                    // The supplier charge person fills the customer charge person
                                    // column.
                                    row.Cells[this.ColumnCustomerChargePersonName.Index].Value = reader["SupplierChargePersonName"];

                                    // Buy dates go to the sales date and demand date columns, as
                                    // the customer columns do.
                                    DateTime dateTime;
                                    // BuyDate is shown in the sales date column.
                                    DateTime.TryParse(reader["BuyDate"].ToString(), out dateTime);
                                    row.Cells[this.ColumnSalesDate.Index].Value = ((NorlanexFullDateTime)(NorlanexDate)dateTime).ToString(MotochoWinApp.AppContainer.LongDateFormatJP);
                                    // AdjustmentDate is shown in the demand date column. A failed
                                    // parse gives DateTime.MinValue.
                                    DateTime.TryParse(reader["AdjustmentDate"].ToString(), out dateTime);
                                    row.Cells[this.ColumnDemandDate.Index].Value = ((NorlanexFullDateTime)(NorlanexDate)dateTime).ToString(MotochoWinApp.AppContainer.LongDateFormatJP);

                                    // Both amounts default to 0 for the total below.
                                    decimal outsideTaxMoney = 0, consumptionTaxMoney = 0;
                                    // BuyMoney is the line amount without tax and goes to the
                                    // outside tax column.
                                    if (decimal.TryParse(reader["BuyMoney"].ToString(), out outsideTaxMoney) == true)
                                    {
                                        // A zero amount leaves the cell empty.
                                        if (outsideTaxMoney != 0)
                                        {
                                            row.Cells[this.ColumnOutsideTaxMoney.Index].Value = outsideTaxMoney;
                                        }
                                        // A negative amount is shown in red.
                                        if (outsideTaxMoney < 0)
                                        {
                                            row.Cells[this.ColumnOutsideTaxMoney.Index].Style.ForeColor = Color.Red;
                                        }
                                    }
                                    // The buy line's tax goes to the same tax column as for sales.
                                    if (decimal.TryParse(reader["ConsumptionTaxMoney"].ToString(), out consumptionTaxMoney) == true)
                                    {
                                        if (consumptionTaxMoney != 0)
                                        {
                                            row.Cells[this.ColumnConsumptionTaxMoney.Index].Value = consumptionTaxMoney;
                                        }
                                        if (consumptionTaxMoney < 0)
                                        {
                                            row.Cells[this.ColumnConsumptionTaxMoney.Index].Style.ForeColor = Color.Red;
                                        }
                                    }
                                    // If the division cannot be parsed, the total cell stays
                                    // empty.
                                    int insideTaxClass = 0;
                                    if (int.TryParse(reader["InsideTaxDivision"].ToString(), out insideTaxClass))
                                    {
                                        // The buy line total follows the inside tax rule: BuyMoney
                                        // alone, or BuyMoney plus tax. Any other division leaves
                                        // it empty.
                                        decimal SalesMoney = 0;
                                        // The buy enum is used here, not the sales one.
                                        if (insideTaxClass == (int)BuySlipInsideTaxDivision.Non)
                                        {
                                            // Without inside tax, the total is BuyMoney alone.
                                            SalesMoney = outsideTaxMoney;
                                        }
                                        else if (insideTaxClass == (int)BuySlipInsideTaxDivision.InsideTax)
                                        {
                                            // With inside tax, the total is BuyMoney plus its tax.
                                            SalesMoney = outsideTaxMoney + consumptionTaxMoney;
                                        }
                                        // A zero total leaves the cell empty.
                                        if (SalesMoney != 0)
                                        {
                                            row.Cells[this.ColumnSalesMoney.Index].Value = SalesMoney;
                                        }
                                        // A negative total is shown in red.
                                        if (SalesMoney < 0)
                                        {
                                            row.Cells[this.ColumnSalesMoney.Index].Style.ForeColor = Color.Red;
                                        }
                                    }
                                }

                                // The slip number is padded to this database's slip number width
                                // for both slip kinds.
                                row.Cells[this.ColumnSlipNo.Index].Value = NorlanexCodeConvert.Format(reader["SlipNo"].ToString(), corpOperationConfig.TheNoOfSlipsNumberFigure, corpOperationConfig.PaddingTypeOfSlipNo);

                                // This cast throws if the column is not a byte. The catch below
                                // then drops the whole row without any message.
                                byte selectedGoodsCodeKind = (byte)reader["SelectedGoodsCodeKind"];
                                #endregion
                                
                                #region 可視フィールド
                                // The goods code is formatted with the same call as in the Unique
                                // check, so the shown code is the same string that was compared.
                                row.Cells[this.ColumnGoodsCode1.Index].Value = NorlanexCodeConvert.Format(reader["GoodsCode"].ToString(), corpOperationConfig.TheNoOfGoodsCodeFigure, corpOperationConfig.PaddingTypeOfGoodsCode);
                                // The sub codes get only a width, with no padding type.
                                // GoodsSubCode3 and GoodsSubCode4 are selected but not shown.
                                row.Cells[this.ColumnGoodsCode2.Index].Value = NorlanexCodeConvert.Format(reader["GoodsSubCode1"].ToString(), corpOperationConfig.TheNoOfSubCode1CodeFigure);
                                // Sub code 2 goes to the third goods code column.
                                row.Cells[this.ColumnGoodsCode3.Index].Value = NorlanexCodeConvert.Format(reader["GoodsSubCode2"].ToString(), corpOperationConfig.TheNoOfSubCode2CodeFigure);
                                // Only goods names one to three are shown.
                                row.Cells[this.ColumnGoodsName1.Index].Value = reader["GoodsName1"];
                                row.Cells[this.ColumnGoodsName2.Index].Value = reader["GoodsName2"];
                                row.Cells[this.ColumnGoodsName3.Index].Value = reader["GoodsName3"];

                                // A code that is blank or made only of zeros, such as "000",
                                // counts as having no warehouse, so the code and name cells stay
                                // empty.
                                if (reader["WarehouseCode"].ToString().TrimStart('0').Trim().Length > 0)
                                {
                                    // Code and name are filled together only when the code has a
                                    // non-zero digit or other non-zero character.
                                    row.Cells[this.ColumnWarehouseCode.Index].Value = NorlanexCodeConvert.Format(reader["WarehouseCode"].ToString(), corpOperationConfig.TheNoOfWarehouseCodeFigure, corpOperationConfig.PaddingTypeOfWarehouseCode);
                                    row.Cells[this.ColumnWarehouseName.Index].Value = reader["WarehouseName"];
                                }

                                // The order number is stored as read.
                                row.Cells[this.ColumnOrderNo.Index].Value = reader["OrderNo"];

                                // quantity is shared by several cells below and is reset to 0
                                // before each parse.
                                decimal quantity = 0;
                                // The first include count uses its own stored decimal places.
                                if (decimal.TryParse(reader["TheNoOfInclude1"].ToString(), out quantity) == true)
                                {
                                    int digit = 0;
                                    int.TryParse(reader["DecimalTheNoOfInclude1"].ToString(), out digit);
                                    // A failed parse of the decimal places gives "N0".
                                    row.Cells[this.ColumnTheNoOfInclude1.Index].Style.Format = "N" + digit.ToString();
                                    // The format is set even for 0, and then the cell stays empty.
                                    if (quantity != 0)
                                    {
                                        row.Cells[this.ColumnTheNoOfInclude1.Index].Value = quantity;
                                    }
                                }

                                // Reset before the next parse so it does not depend on the
                                // previous value.
                                quantity = 0;
                                // The second include count uses DecimalTheNoOfInclude2 for its
                                // format.
                                if (decimal.TryParse(reader["TheNoOfInclude2"].ToString(), out quantity) == true)
                                {
                                    int digit = 0;
                                    int.TryParse(reader["DecimalTheNoOfInclude2"].ToString(), out digit);
                                    // For example, a stored 1 gives "N1", so 12 shows as 12.0.
                                    row.Cells[this.ColumnTheNoOfInclude2.Index].Style.Format = "N" + digit.ToString();
                                    if (quantity != 0)
                                    {
                                        row.Cells[this.ColumnTheNoOfInclude2.Index].Value = quantity;
                                    }
                                }

                                // If PriceDivision cannot be parsed, for example when it is NULL,
                                // neither the box cell nor the quantity cell is filled.
                                int priceDivision = 0;
                                if (int.TryParse(reader["PriceDivision"].ToString(), out priceDivision))
                                {
                                    // PriceDivision 0 shows boxes and quantity. Any other value
                                    // shows a price division label instead of the box count, and
                                    // takes the quantity from PriceDivisionQuantity.
                                    if (priceDivision == 0)
                                    {
                                        // The box count uses its own decimal places and is red
                                        // when negative.
                                        if (decimal.TryParse(reader["TheNoOfBox"].ToString(), out quantity) == true)
                                        {
                                            int digit = 0;
                                            // A failed parse gives 0 decimal places.
                                            int.TryParse(reader["DecimalTheNoOfBox"].ToString(), out digit);
                                            row.Cells[this.ColumnTheNoOfBox.Index].Style.Format = "N" + digit.ToString();
                                            if (quantity != 0)
                                            {
                                                row.Cells[this.ColumnTheNoOfBox.Index].Value = quantity;
                                            }
                                            // Box counts below zero are shown in red.
                                            if (quantity < 0)
                                            {
                                                row.Cells[this.ColumnTheNoOfBox.Index].Style.ForeColor = Color.Red;
                                            }
                                        }
                                        // Quantity reuses the same variable, now set by this
                                        // parse.
                                        if (decimal.TryParse(reader["Quantity"].ToString(), out quantity) == true)
                                        {
                                            int digit = 0;
                                            // DecimalQuantity sets the decimal places for the
                                            // quantity cell.
                                            int.TryParse(reader["DecimalQuantity"].ToString(), out digit);
                                            row.Cells[this.ColumnQuantity.Index].Style.Format = "N" + digit.ToString();
                                            if (quantity != 0)
                                            {
                                                row.Cells[this.ColumnQuantity.Index].Value = quantity;
                                            }
                                            // Quantity below zero is shown in red.
                                            if (quantity < 0)
                                            {
                                                row.Cells[this.ColumnQuantity.Index].Style.ForeColor = Color.Red;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The label number is one higher than the stored value, so
                                        // PriceDivision 1 is shown with the number 2.
                                        row.Cells[this.ColumnTheNoOfBox.Index].Value = "単価区分" + (priceDivision + 1).ToString();
                                        // The price division quantity is shown in the normal
                                        // quantity column, with the quantity's decimal places.
                                        if (decimal.TryParse(reader["PriceDivisionQuantity"].ToString(), out quantity) == true)
                                        {
                                            int digit = 0;
                                            // The same DecimalQuantity setting is used as in the
                                            // PriceDivision 0 case.
                                            int.TryParse(reader["DecimalQuantity"].ToString(), out digit);
                                            row.Cells[this.ColumnQuantity.Index].Style.Format = "N" + digit.ToString();
                                            if (quantity != 0)
                                            {
                                                row.Cells[this.ColumnQuantity.Index].Value = quantity;
                                            }
                                            // A negative price division quantity is shown in red.
                                            if (quantity < 0)
                                            {
                                                row.Cells[this.ColumnQuantity.Index].Style.ForeColor = Color.Red;
                                            }
                                        }
                                    }
                                }

                                // The unit is stored as read.
                                row.Cells[this.ColumnUnit.Index].Value = reader["Unit"];
                                decimal unitPrice = 0;
                                // The unit price uses DecimalUnitPrice, the same digits as the
                                // sales cost unit price above.
                                if (decimal.TryParse(reader["UnitPrice"].ToString(), out unitPrice) == true)
                                {
                                    int digit = 0;
                                    // A failed parse of the digits gives "N0".
                                    int.TryParse(reader["DecimalUnitPrice"].ToString(), out digit);
                                    row.Cells[this.ColumnUnitPrice.Index].Style.Format = "N" + digit.ToString();
                                    // A zero unit price leaves the cell empty after its format is
                                    // set.
                                    if (unitPrice != 0)
                                    {
                                        row.Cells[this.ColumnUnitPrice.Index].Value = unitPrice;
                                    }
                                }

                                // Person, project and department codes made only of zeros or
                                // blanks are treated as unset, and both the code and the name are
                                // left empty.
                                if (reader["ChargePersonCode"].ToString().TrimStart('0').Trim().Length > 0)
                                {
                                    // Padded to this database's charge person code width, with the
                                    // name filled next to it.
                                    row.Cells[this.ColumnChargePersonCode.Index].Value = NorlanexCodeConvert.Format(reader["ChargePersonCode"].ToString(), corpOperationConfig.TheNoOfChargePersonCodeFigure, corpOperationConfig.PaddingTypeOfChargePersonCode);
                                    row.Cells[this.ColumnChargePersonName.Index].Value = reader["ChargePersonName"];
                                }
                                // Same rule for the project code: all zeros or blanks means unset.
                                if (reader["ProjectCode"].ToString().TrimStart('0').Trim().Length > 0)
                                {
                                    // Padded to this database's project code width.
                                    row.Cells[this.ColumnProjectCode.Index].Value = NorlanexCodeConvert.Format(reader["ProjectCode"].ToString(), corpOperationConfig.TheNoOfProjectCodeFigure, corpOperationConfig.PaddingTypeOfProjectCode);
                                    row.Cells[this.ColumnProjectName.Index].Value = reader["ProjectName"];
                                }
                                // Same rule for the department code.
                                if (reader["DepartmentCode"].ToString().TrimStart('0').Trim().Length > 0)
                                {
                                    // Padded to this database's department code width.
                                    row.Cells[this.ColumnDepartmentCode.Index].Value = NorlanexCodeConvert.Format(reader["DepartmentCode"].ToString(), corpOperationConfig.TheNoOfDepartmentCodeFigure, corpOperationConfig.PaddingTypeOfDepartmentCode);
                                    row.Cells[this.ColumnDepartmentName.Index].Value = reader["DepartmentName"];
                                }
                                // The remark and the three summaries are stored as read, so they
                                // may be DBNull.Value.
                                row.Cells[this.ColumnRemark.Index].Value = reader["Remark"];

                                // The header summaries repeat on every detail line of the same
                                // slip.
                                row.Cells[this.ColumnSummary.Index].Value = reader["Summary"];
                                row.Cells[this.ColumnSummary2.Index].Value = reader["Summary2"];
                                row.Cells[this.ColumnSummary3.Index].Value = reader["Summary3"];
                                #endregion

                                // The row is handed to the UI thread through ReportProgress
                                // instead of being added to the grid from this worker thread.
                                bwSearchData.ReportProgress(0, row);
                                #endregion

                                // Cancellation is also checked after each row, so a long result
                                // can be stopped partway through.
                                if (bwSearchData.CancellationPending)
                                {
                                    // The return runs the finally block, which disposes the
                                    // connection, and e.Result stays unset.
                                    e.Cancel = true;
                                    return;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        #endregion
                    }
                }
                finally
                {
                    // Disposing the connection also closes the reader's connection before the next
                    // database is opened.
                    conn.Dispose();
                }
                #endregion
            }
            #endregion

            // The result is set to true only when every database was read without being cancelled.
            e.Result = true;
        }
        #endregion
    }
    #endregion
}
