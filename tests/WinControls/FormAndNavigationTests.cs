using System;
using System.IO;
using System.Windows.Forms;
using Norlanex.Types;
using Norlanex.Win.Controls;
using Norlanex.Win.Controls.Bases;
using Xunit;

namespace Norlanex.Tests.WinControls
{
    [Collection("WinForms")]
    public class FormAndNavigationTests
    {
        [Fact]
        public void FunctionKeyOnTheFormClicksTheButtonOfTheCurrentActionSet()
        {
            using (ShownForm f = new ShownForm())
            {
                NorlanexFunctionKeys keys = f.Add(new NorlanexFunctionKeys());
                keys.Dock = DockStyle.Bottom;
                NorlanexActions entry = new NorlanexActions();
                entry.F05.Text = "検索";
                keys.Actions.Add(entry);
                keys.ActionIndex = 0;
                NorlanexCodeTextBox code = f.Add(new NorlanexCodeTextBox());

                int f05 = -1;
                bool f06 = false;
                keys.F05ButtonClick += (s, e) => f05 = e.ActionIndex;
                keys.F06ButtonClick += (s, e) => f06 = true;
                f.Enter(code);
                Keyboard.Press(code, Keys.F5);
                // F6 has no caption in this action set, so it raises nothing.
                Keyboard.Press(code, Keys.F6);

                Assert.Equal("検索", keys.F05.Text);
                Assert.Equal(0, f05);
                Assert.False(f06);
            }
        }

        [Fact]
        public void EnterMovesTheFocusToTheControlTheFidMapNames()
        {
            using (ShownForm f = new ShownForm())
            {
                NorlanexCodeTextBox first = f.Add(new NorlanexCodeTextBox());
                NorlanexCodeTextBox second = f.Add(new NorlanexCodeTextBox());
                NorlanexNumericTextBox third = f.Add(new NorlanexNumericTextBox());
                second.Top = 30;
                third.Top = 60;
                first.Fid = 10;
                second.Fid = 20;
                third.Fid = 30;
                first.FidFocusMaps.Cr = 30;
                third.FidFocusMaps.Up = 20;

                f.Enter(first);
                Keyboard.Press(first, Keys.Return);
                Assert.True(third.Focused);
                Keyboard.Press(third, Keys.Up);
                Assert.True(second.Focused);
            }
        }

        [Fact]
        public void BaseFormSavesControlValuesOnClosingAndRestoresThemOnLoad()
        {
            // The settings code joins paths with "\\"; under Mono only MONO_IOMAP=all reads them back
            // (without it the load shows a modal "broken file" message and the test would hang).
            Assert.True(Type.GetType("Mono.Runtime") == null || Environment.GetEnvironmentVariable("MONO_IOMAP") == "all", "run the tests with MONO_IOMAP=all");
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string file = Path.Combine(dir, "FormSettings.config");
            try
            {
                using (ShownForm f = new ShownForm(StateForm(file)))
                {
                    f.Show();
                    ((NorlanexCodeTextBox)f.Form.Controls["editCode"]).AsDBString = "42";
                    ((NorlanexCheckBox)f.Form.Controls["checkAll"]).Checked = true;
                    f.Form.Close();
                }

                using (ShownForm f = new ShownForm(StateForm(file)))
                {
                    f.Show();
                    Assert.Equal("000042", f.Form.Controls["editCode"].Text);
                    Assert.True(((NorlanexCheckBox)f.Form.Controls["checkAll"]).Checked);
                }
            }
            finally
            {
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
        }

        private static NorlanexBaseForm StateForm(string configFile)
        {
            NorlanexBaseForm form = new NorlanexBaseForm();
            form.Name = "StateForm";
            form.ConfigFileName = configFile;
            NorlanexCodeTextBox code = new NorlanexCodeTextBox();
            code.Name = "editCode";
            code.CodeLength = 6;
            code.StateSerializable = true;
            NorlanexCheckBox check = new NorlanexCheckBox();
            check.Name = "checkAll";
            check.Top = 30;
            check.StateSerializable = true;
            form.Controls.Add(code);
            form.Controls.Add(check);
            return form;
        }

        [Fact]
        public void GridEditsCodeNumericAndDateCellsWithTheirOwnEditors()
        {
            using (ShownForm f = new ShownForm())
            {
                NorlanexDataGridView grid = f.Add(new NorlanexDataGridView());
                grid.Width = 600;
                NorlanexDataGridViewCodeTextBoxColumn code = new NorlanexDataGridViewCodeTextBoxColumn();
                code.CodeLength = 5;
                code.DBLength = 5;
                NorlanexDataGridViewNumericTextBoxColumn amount = new NorlanexDataGridViewNumericTextBoxColumn();
                NorlanexDataGridViewDateMaskedTextBoxColumn day = new NorlanexDataGridViewDateMaskedTextBoxColumn();
                day.ExitOnLastChar = true;
                grid.Columns.AddRange(new DataGridViewColumn[] { code, amount, day });
                grid.Rows.Add();
                f.Show();

                Edit(grid, 0, "42");
                Assert.IsType<NorlanexDataGridViewCodeTextBoxEditingControl>(grid.EditingControl);
                Assert.True(grid.EndEdit());
                Edit(grid, 1, "12345");
                Assert.IsType<NorlanexDataGridViewNumericTextBoxEditingControl>(grid.EditingControl);
                Assert.True(grid.EndEdit());
                Edit(grid, 2, "20240315");
                Assert.IsType<NorlanexDataGridViewDateMaskedTextBoxEditingControl>(grid.EditingControl);
                Assert.True(grid.EndEdit());

                Assert.Equal("00042", grid[0, 0].Value);
                Assert.Equal(12345m, grid[1, 0].Value);
                Assert.Equal("12,345", grid[1, 0].FormattedValue);
                Assert.Equal(new DateTime(2024, 3, 15), grid[2, 0].Value);
                Assert.Equal("2024年03月15日", grid[2, 0].FormattedValue);

                // The editor takes the column's settings before the cell's value.
                day.LiteralText = LiteralTextType.Short;
                grid.CurrentCell = grid[2, 0];
                Assert.True(grid.BeginEdit(true));
                Assert.Equal("2024/03/15", ((MaskedTextBox)grid.EditingControl).Text);
            }
        }

        private static void Edit(DataGridView grid, int column, string typed)
        {
            grid.Focus();
            grid.CurrentCell = grid[column, 0];
            Assert.True(grid.BeginEdit(true));
            Application.DoEvents();
            Keyboard.Type(grid.EditingControl, typed);
        }
    }
}
