using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Norlanex.Data;
using Norlanex.Win.Forms;
using Xunit;

namespace Norlanex.Tests.WinForms
{
    [Collection("WinForms")]
    public class ZipCodeSearchDialogTests
    {
        private static readonly string Connection = SqlLib.CreateConnectionString(
            Environment.GetEnvironmentVariable("STANDIN_DATASOURCE") ?? "127.0.0.1,14330", "NORLANEX.Post");

        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
            Application.DoEvents();
        }

        [Fact]
        public void CodeAndAddressSearchesPickAResultAndTheWindowSettingsAreKept()
        {
            // A first use: no window settings saved yet (the dialog builds this path itself).
            System.IO.File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Norlanex\Common\ZipCodeSearchDialog.xml");
            ZipCodeSearchDialog dialog = new ZipCodeSearchDialog(Connection);
            dialog.InputCode = "100";
            dialog.Show();
            Application.DoEvents();
            ListView list = Field<ListView>(dialog, "listData");
            Assert.Equal(new[] { "100-0001", "100-0005" }, new[] { list.Items[0].Text, list.Items[1].Text });
            Assert.Equal("東京都千代田区千代田", list.SelectedItems[0].SubItems[1].Text);

            Click(dialog, "buttonNext_Click");
            Assert.Equal("100-0005", list.SelectedItems[0].Text);
            Click(dialog, "buttonNext_Click");
            Assert.Equal("110-0005", list.SelectedItems[0].Text);
            Click(dialog, "buttonPrev_Click");
            Assert.Equal("100-0005", list.SelectedItems[0].Text);

            Click(dialog, "buttonSwitch_Click");
            Field<Control>(dialog, "editAddress").Text = "大阪";
            Click(dialog, "editWork_Enter");
            Assert.Equal("530-0001", list.SelectedItems[0].Text);
            Field<CheckBox>(dialog, "checkPrefectures").Checked = false;
            Application.DoEvents();
            Click(dialog, "buttonOk_Click");
            Assert.Equal("530-0001", dialog.ResultCode);
            Assert.Equal("大阪市北区梅田", dialog.ResultAdd);
            dialog.Location = new Point(40, 60);
            dialog.Close();

            ZipCodeSearchDialog again = new ZipCodeSearchDialog(Connection);
            again.Show();
            Application.DoEvents();
            Assert.Equal(new Point(40, 60), again.Location);
            Assert.False(Field<CheckBox>(again, "checkPrefectures").Checked);
            again.Close();
        }
    }
}
