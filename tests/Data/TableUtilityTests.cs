using System.Collections.Generic;
using System.IO;
using System.Text;
using Norlanex.Data;
using Xunit;

namespace Norlanex.Tests.Data
{
    /// <summary>
    /// TableUtility (003) between the stand-in's two company databases and text files. Tables are
    /// read from company 1 and written only to scratch tables in company 2.
    /// </summary>
    [Collection(Database.Collection)]
    public class TableUtilityTests
    {
        private static readonly Encoding ShiftJis = Encoding.GetEncoding("Shift_JIS");

        private const string Customers = "SELECT * FROM tbCustomer ORDER BY CustomerID";

        [Fact]
        public void TablesCopyToTheOtherDatabaseReplacingItsRowsAndReportEachStep()
        {
            Database.CreateScratchTable("tbCustomerCopy", "*", "tbCustomer");
            Database.CreateScratchTable("tbSupplierCopy", "*", "tbSupplier");
            Database.Run(Database.Company2, "INSERT INTO tbCustomerCopy SELECT * FROM tbCustomer");
            try
            {
                TableUtility copy = new TableUtility(Database.Company1, Database.Company2, Providers.SqlServer, Providers.SqlServer);
                List<string> steps = new List<string>();
                copy.CopyTablesMethodStart += (s, e) => steps.Add("start " + e.CurrentCount + "/" + e.TotalCount);
                copy.CopyTableBegin += (s, e) => steps.Add("begin " + e.FromTableName + ">" + e.ToTableName + " " + e.CurrentCount + "/" + e.TotalCount);
                copy.CopyTableCompleted += (s, e) => steps.Add("done " + e.ToTableName);
                copy.CopyTableFailed += (s, e) => steps.Add("failed " + e.ErrorMessage);
                copy.CopyTablesMethodEnd += (s, e) => steps.Add("end " + e.Error);

                Assert.True(copy.CopyTableDatas(new Dictionary<string, string> { { "tbCustomer", "tbCustomerCopy" }, { "tbSupplier", "tbSupplierCopy" } }));

                Assert.Equal(new[] {
                    "start 0/2",
                    "begin tbCustomer>tbCustomerCopy 1/2", "done tbCustomerCopy",
                    "begin tbSupplier>tbSupplierCopy 2/2", "done tbSupplierCopy",
                    "end False" }, steps);
                Assert.Equal(Database.Rows(Database.Company1, Customers), Database.Rows(Database.Company2, "SELECT * FROM tbCustomerCopy ORDER BY CustomerID"));
                Assert.Equal(Database.Rows(Database.Company1, "SELECT * FROM tbSupplier ORDER BY SupplierID"), Database.Rows(Database.Company2, "SELECT * FROM tbSupplierCopy ORDER BY SupplierID"));
            }
            finally
            {
                Database.DropScratchTable("tbCustomerCopy");
                Database.DropScratchTable("tbSupplierCopy");
            }
        }

        [Fact]
        public void RowByRowCopyFillsATargetColumnTheSourceLacksWithItsDefault()
        {
            Database.CreateScratchTable("tbCustomerCopy", "CustomerID, CustomerCode", "tbCustomer");
            Database.Run(Database.Company2, "ALTER TABLE tbCustomerCopy ADD Memo varchar(20) DEFAULT N'未設定'");
            try
            {
                TableUtility copy = new TableUtility(Database.Company1, Database.Company2, Providers.SqlServer, Providers.SqlServer);
                copy.SqlBulkCopy = false;

                Assert.True(copy.CopyTableData("tbCustomer", "tbCustomerCopy"));

                Assert.Equal(new[] { "1|000000|未設定", "2|000001|未設定", "3|000002|未設定", "4|ABC01|未設定" },
                    Database.Rows(Database.Company2, "SELECT * FROM tbCustomerCopy ORDER BY CustomerID"));
            }
            finally
            {
                Database.DropScratchTable("tbCustomerCopy");
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DecimalsAndNullIntegersCopyInBulkAndRowByRow(bool bulk)
        {
            const string Columns = "SalesSlipHeaderID, TotalSalesMoney, CreditCompanyID";
            Database.CreateScratchTable("tbSalesSlipHeaderCopy", Columns, "tbSalesSlipHeader");
            try
            {
                TableUtility copy = new TableUtility(Database.Company1, Database.Company2, Providers.SqlServer, Providers.SqlServer);
                copy.SqlBulkCopy = bulk;

                Assert.True(copy.CopyTableData("tbSalesSlipHeader", "tbSalesSlipHeaderCopy"));

                Assert.Equal(new[] { "1|33000|", "2|5000|1", "3|20000|" },
                    Database.Rows(Database.Company2, "SELECT " + Columns + " FROM tbSalesSlipHeaderCopy ORDER BY SalesSlipHeaderID"));
            }
            finally
            {
                Database.DropScratchTable("tbSalesSlipHeaderCopy");
            }
        }

        [Fact]
        public void ExportWritesATabFilePerTableAndASchemaLeavingOutExcludedTables()
        {
            string folder = Database.NewFolder();
            try
            {
                TableUtility export = new TableUtility(Database.Company1, Database.Company2, Providers.SqlServer, Providers.SqlServer);
                export.ExclusionTableNames = new List<string> { "tbSalesSlipDetail" };

                Assert.True(export.CopyToCSVTableDatas(folder));

                Assert.True(File.Exists(Path.Combine(folder, "tbSalesSlipHeader.txt")));
                Assert.False(File.Exists(Path.Combine(folder, "tbSalesSlipDetail.txt")));
                Assert.Contains("2\t\"000001\"\t\"青葉電機\"\t2\t1\t0", File.ReadAllLines(Path.Combine(folder, "tbCustomer.txt"), ShiftJis));
                string schema = File.ReadAllText(Path.Combine(folder, "Schema.ini"), ShiftJis);
                Assert.Contains("DatabaseName=ZENVIVO1SC0001\r\n", schema);
                Assert.Contains("[tbCustomer.txt]\r\nColNameHeader=False\r\nFormat=TabDelimited\r\nCol1=CustomerID Integer\r\nCol2=CustomerCode Text\r\n", schema);
                Assert.DoesNotContain("[tbSalesSlipDetail.txt]", schema);
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AnExportedTableImportsBackIntoTheOtherDatabase()
        {
            string folder = Database.NewFolder();
            Database.CreateScratchTable("tbCustomerCopy", "*", "tbCustomer");
            try
            {
                TableUtility export = new TableUtility(Database.Company1, Database.Company2, Providers.SqlServer, Providers.SqlServer);
                Assert.True(export.CopyToCSVTableDatas(folder, true, new Dictionary<string, string> { { "tbCustomer", "tbCustomer.txt" } }));
                // The import reads the file named exactly after the source table, whose columns give the field types.
                File.Move(Path.Combine(folder, "tbCustomer.txt"), Path.Combine(folder, "tbCustomer"));

                TableUtility import = new TableUtility(Database.Company1, Database.Company2, Providers.SqlServer, Providers.SqlServer);
                Assert.True(import.CopyFromCSVTableData("tbCustomer", "tbCustomerCopy", folder));

                Assert.Equal(Database.Rows(Database.Company1, Customers), Database.Rows(Database.Company2, "SELECT * FROM tbCustomerCopy ORDER BY CustomerID"));
            }
            finally
            {
                Database.DropScratchTable("tbCustomerCopy");
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ImportReadsBackRealAndBinaryColumnsAsExported()
        {
            string folder = Database.NewFolder();
            Database.Run(Database.Company2, "DROP TABLE IF EXISTS tbRatioCopy; SELECT 1 AS RatioID, CAST(1.5 AS real) AS Ratio, RowVersion INTO tbRatioCopy FROM tbBuySlipHeader WHERE BuySlipHeaderID = 1");
            try
            {
                TableUtility table = new TableUtility(Database.Company2, Database.Company2, Providers.SqlServer, Providers.SqlServer);
                Assert.True(table.CopyToCSVTableDatas(folder, true, new Dictionary<string, string> { { "tbRatioCopy", "tbRatioCopy.txt" } }));
                File.Move(Path.Combine(folder, "tbRatioCopy.txt"), Path.Combine(folder, "tbRatioCopy"));

                Assert.True(table.CopyFromCSVTableData("tbRatioCopy", "tbRatioCopy", folder));

                Assert.Equal(new[] { "1|1.5|00-00-00-00-00-00-04-01" }, Database.Rows(Database.Company2, "SELECT * FROM tbRatioCopy"));
            }
            finally
            {
                Database.DropScratchTable("tbRatioCopy");
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void CancellingFromAnEventStopsTheExportBeforeTheNextTableWithoutASchema()
        {
            string folder = Database.NewFolder();
            try
            {
                TableUtility export = new TableUtility(Database.Company1, Database.Company2, Providers.SqlServer, Providers.SqlServer);
                export.CopyTableCompleted += (s, e) => export.CancelFlag = true;
                string endMessage = null;
                export.CopyTablesMethodEnd += (s, e) => endMessage = e.ErrorMessage;

                Assert.False(export.CopyToCSVTableDatas(folder, true, new Dictionary<string, string> { { "tbCustomer", "tbCustomer" }, { "tbSupplier", "tbSupplier" } }));

                Assert.True(File.Exists(Path.Combine(folder, "tbCustomer.txt")));
                Assert.False(File.Exists(Path.Combine(folder, "tbSupplier.txt")));
                Assert.False(File.Exists(Path.Combine(folder, "Schema.ini")));
                Assert.Equal("処理がユーザーによりキャンセルされました。", endMessage);
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }
    }
}
