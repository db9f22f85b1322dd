using System.Linq;
using System.Windows.Forms;
using Norlanex.Bugyo.Win.Forms.SearchDialogs;
using Norlanex.Tests.BugyoSalesData;
using Xunit;

namespace Norlanex.Tests.BugyoWinForms
{
    /// <summary>
    /// Needs the SQL Server stand-in with its demo company databases
    /// (stubs/SqlServerStandIn/start.sh) and an X display (Xvfb).
    /// </summary>
    public class SearchDialogTests
    {
        [Fact]
        public void ClosingDateDialogListsEveryCategoryByCodeWhenShown()
        {
            using (SearchClosingDateDivisionCategoryDialog dialog = new SearchClosingDateDivisionCategoryDialog(StandIn.Corp("ZENVIVO1SC0001")))
            {
                dialog.Show();
                Application.DoEvents();

                ListView list = dialog.Controls.Find("searchListView", true).Cast<ListView>().Single(l => l.Items.Count > 0);
                Assert.Equal(new[] { "20", "31" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
                Assert.Equal(new[] { "20日締", "末締" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
                Assert.Equal(-1, dialog.SelectedData_ID);
            }
        }
    }
}
