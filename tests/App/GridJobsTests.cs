/*
 * Drives the main window's grid and display features end to end, calling its private handlers by
 * name through Call and reaching its controls through Get. Modal dialogs opened inside a
 * ModalDialogAnswers scope get the scripted answers. The constructor runs AppSetup.Start and
 * snapshots every user setting. It then saves a known starting state and deletes saved grid
 * layouts. Dispose writes the snapshot back and saves it, so the user settings are left as they
 * were. Several tests call Settings.Default.Reload between two forms, so a later check sees only
 * what the first form persisted.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Norlanex.Bugyo.Types;
using Norlanex.Win.Controls;
using PelreLio.Motocho.Win.App;
using PelreLio.Motocho.Win.App.Common;
using PelreLio.Motocho.Win.App.Properties;
using Xunit;
using static Norlanex.Tests.App.SearchHost;

namespace Norlanex.Tests.App
{
    /// <summary>
    /// The main window's result-grid and display jobs: mode switch, transfer, goods copy, display
    /// patterns and their dialog, freeze/hide, header strips, per-area codes, always on top, font
    /// and quit. Each test starts from designer layouts and puts the user settings back.
    /// </summary>
    [Collection("WinForms")]
    public class GridJobsTests : IDisposable
    {
        /// <summary>
        /// Setting name to value as it was before this test, for Dispose to put back.
        /// </summary>
        private readonly Dictionary<string, object> _settings = new Dictionary<string, object>();

        public GridJobsTests()
        {
            AppSetup.Start();
            // The snapshot is taken before any value below is changed; otherwise Dispose would
            // restore the test's own values.
            foreach (SettingsProperty p in Settings.Default.Properties)
            {
                _settings[p.Name] = Settings.Default[p.Name];
            }
            Settings.Default.LastSearchMode = (int)SlipKind.SalesSlip;
            Settings.Default.LastDisplayPatternSalesSlip = 1;
            Settings.Default.LastDisplayPatternBuySlip = 1;
            Settings.Default.HeaderDisplayBusinessConnection = false;
            Settings.Default.HeaderDisplayGoods = false;
            Settings.Default.AlwaysOnTop = false;
            Settings.Default.AlignCodeFigure = false;
            // The starting state is persisted, so a Reload later in a test falls back to these
            // values and not to a previous user's.
            Settings.Default.Save();
            // Grid layouts of earlier runs (MainForm_<mode><pattern>.Config) are removed.
            string folder = LocalDataFolder;
            // The folder may not exist yet on a first run; GetFiles would throw on a missing
            // folder.
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "MainForm_*.Config"))
                {
                    File.Delete(file);
                }
            }
        }

        public void Dispose()
        {
            // Every setting is restored, including those a test changed and saved, and the result
            // is saved so the next test class reads the original values from disk.
            foreach (KeyValuePair<string, object> item in _settings)
            {
                Settings.Default[item.Key] = item.Value;
            }
            Settings.Default.Save();
        }

        /// <summary>
        /// Looks the column up by the form's field name, not by the grid's column collection.
        /// </summary>
        private static DataGridViewColumn Column(MainForm main, string name)
        {
            return Get<DataGridViewColumn>(main, name);
        }

        private static string[] ShownColumns(DataGridView grid)
        {
            // Gives the visible columns in on-screen order: for A at display index 2, hidden B and
            // C at index 0, the result is { C, A }.
            return grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.Name).ToArray();
        }

        /// <summary>A right click in the middle of the given cell, as the X11 driver delivers it (button down, button up).</summary>
        private static void RightClick(DataGridView grid, int column, int row)
        {
            // The rectangle is relative to the grid; a row of -1 gives the column header cell.
            Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            // Packs the cell centre as lParam, with y in the high 16 bits and x in the low ones: a
            // cell at X 100, Y 40, 80 by 22 gives x 140, y 51, so (51 << 16) | 140.
            IntPtr at = (IntPtr)(((cell.Y + cell.Height / 2) << 16) | (cell.X + cell.Width / 2));
            // WndProc is protected, so it is reached through reflection; the message then takes
            // the grid's own mouse handling path, as a real click would.
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            // 0x204 is right-button down with wParam 2 marking the right button held; 0x205 is the
            // matching button up with no buttons held.
            wndProc.Invoke(grid, new object[] { Message.Create(grid.Handle, 0x204, (IntPtr)2, at) });
            wndProc.Invoke(grid, new object[] { Message.Create(grid.Handle, 0x205, IntPtr.Zero, at) });
            // Lets queued work such as showing a context menu run before the caller asserts.
            Application.DoEvents();
        }

        /// <summary>Esc as the X11 driver queues a key (Mono's internal XplatUI.PostMessage): it cancels a running drag.</summary>
        private static void PostEscape(Control to)
        {
            // XplatUI is internal, so it is found by name; the four-parameter PostMessage overload
            // is picked among its static methods.
            MethodInfo post = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI")
                .GetMethods(BindingFlags.Static | BindingFlags.NonPublic).First(m => m.Name == "PostMessage" && m.GetParameters().Length == 4);
            // The message parameter has a non-public enum type, so 0x100 (key down) is converted
            // with Enum.ToObject; 0x1B is the Escape key code.
            post.Invoke(null, new object[] { to.Handle, Enum.ToObject(post.GetParameters()[1].ParameterType, 0x100), (IntPtr)0x1B, IntPtr.Zero });
        }

        [Fact]
        public void F12SwitchesToPurchaseSlipsAndEachModeKeepsItsOwnLayout()
        {
            using (MainForm main = NewMainForm(SlipKind.SalesSlip))
            {
                DataGridView grid = Get<DataGridView>(main, "gridResult");
                // One F12 key-down message is reused for every press; PreProcessMessage returning
                // true means the form handled the key.
                Message key = Message.Create(grid.Handle, 0x100, (IntPtr)(int)Keys.F12, IntPtr.Zero);
                // Two presses go to purchase slips and back, so the width set next belongs to the
                // sales layout after a full round trip.
                Assert.True(grid.PreProcessMessage(ref key));
                Assert.True(grid.PreProcessMessage(ref key));
                Column(main, "ColumnCustomerName1").Width = 321;

                Assert.True(grid.PreProcessMessage(ref key));
                Assert.Equal(SlipKind.BuySlip, main.SearchMode);
                Assert.Equal("仕入先コード", Column(main, "ColumnCustomerCode").HeaderText);
                Assert.Equal("仕入金額", Column(main, "ColumnSalesMoney").HeaderText);
                Assert.False(Column(main, "ColumnDestinationName1").Visible);
                // 200 is the designer width: the purchase layout does not take over the 321 set in
                // sales mode.
                Assert.Equal(200, Column(main, "ColumnCustomerName1").Width);

                Assert.True(grid.PreProcessMessage(ref key));
                Assert.Equal(SlipKind.SalesSlip, main.SearchMode);
                Assert.Equal("得意先コード", Column(main, "ColumnCustomerCode").HeaderText);
                // The sales layout comes back with its own width after another switch.
                Assert.Equal(321, Column(main, "ColumnCustomerName1").Width);
            }
        }

        [Fact]
        public void TransferCopiesTheShownColumnsOfAllRowsAsText()
        {
            using (MainForm main = Searched(SlipKind.SalesSlip))
            {
                DataGridView grid = Get<DataGridView>(main, "gridResult");
                // A hidden column must be left out of the export.
                Column(main, "ColumnCustomerName2").Visible = false;
                // Only row 0 is selected, yet every row is expected in the output, so the export
                // does not follow the selection.
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                // The first answer fills the export dialog, choosing key 2 and pressing OK; the
                // second presses OK on the dialog that follows.
                using (new ModalDialogAnswers(
                    ModalDialogAnswers.Fill<ExportsDataDialog>(f =>
                    {
                        Get<NorlanexRadioGroup>(f, "radioGroupExportKind").SelectedKey = 2;
                        Get<Button>(f, "buttonOK").PerformClick();
                    }),
                    ModalDialogAnswers.Press(DialogResult.OK)))
                {
                    Call(main, "MenuItemExportData_Click", main, EventArgs.Empty);
                }

                // The clipboard text is split on CRLF into a header line and then one line per
                // row.
                string[] lines = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None);
                string[] shown = ShownColumns(grid);
                Assert.Equal(string.Join("\t", shown.Select(n => Column(main, n).HeaderText)), lines[0]);
                // With three rows there must be four pieces, so the text has no line break after
                // the last row.
                Assert.Equal(grid.Rows.Count + 1, lines.Length);
                Assert.Equal(Cell(main, grid.Rows[1], "ColumnSlipNo"), lines[2].Split('\t')[Array.IndexOf(shown, "ColumnSlipNo")]);
                Assert.DoesNotContain("ZENVIVO1SC0001", lines[1]);
            }
        }

        [Fact]
        public void RowMenuCopiesTheGoodsCodeAndNamesUnderTheCompanysLabels()
        {
            using (MainForm main = Searched(SlipKind.SalesSlip, true))
            {
                DataGridView grid = Get<DataGridView>(main, "gridResult");
                // The last row is used so that the selection moves off the first row.
                DataGridViewRow row = grid.Rows[grid.Rows.Count - 1];
                ContextMenuStrip menu = Get<ContextMenuStrip>(main, "contextMenuGrid");
                // The handler is called directly with a right click on column 3 of that row; it
                // must show the row menu and select the clicked row.
                Call(main, "gridResult_CellMouseClick", grid, new DataGridViewCellMouseEventArgs(3, row.Index, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)));
                Assert.True(menu.Visible);
                Assert.True(row.Selected);
                menu.Close();

                var config = MotochoWinApp.CorpOperationConfig;
                // The menu text is built from the company's configured goods name label.
                Assert.Equal(config.GoodsName2ItemName + "をコピー", Get<ToolStripMenuItem>(main, "menuCopyGoodsName2").Text);
                // The demo company uses sub-code 1 (stored 1): its copy item and column are offered under its name.
                Assert.True(menu.Items.Contains(Get<ToolStripMenuItem>(main, "menuCopyGoodsCode2")));
                Assert.Equal(config.SubCode1ItemName, Column(main, "ColumnGoodsCode2").HeaderText);
                Assert.True(Column(main, "ColumnGoodsCode2").Visible);
                // The other sub-code's copy item is not in the menu.
                Assert.False(menu.Items.Contains(Get<ToolStripMenuItem>(main, "menuCopyGoodsCode3")));

                // All copy items share this handler, which picks the column to copy from the
                // clicked item passed as sender.
                Call(main, "menuCopyGoods_Click", Get<ToolStripMenuItem>(main, "menuCopyGoodsCode1"), EventArgs.Empty);
                Assert.Equal(Cell(main, row, "ColumnGoodsCode1"), Clipboard.GetText());
                Call(main, "menuCopyGoods_Click", Get<ToolStripMenuItem>(main, "menuCopyGoodsName1"), EventArgs.Empty);
                Assert.Equal(Cell(main, row, "ColumnGoodsName1"), Clipboard.GetText());
                main.Close();
            }
        }

        [Fact]
        public void DisplayPatternsKeepTheirOwnColumnsAcrossSwitchesAndRuns()
        {
            using (MainForm main = NewMainForm(SlipKind.SalesSlip))
            {
                // Changes made after choosing pattern 3 belong to pattern 3 only.
                Get<RadioButton>(main, "radioDisplayPattern3").Checked = true;
                Column(main, "ColumnSlipNo").Visible = false;
                Column(main, "ColumnCustomerName1").Width = 150;

                Get<RadioButton>(main, "radioDisplayPattern1").Checked = true;
                // Pattern 1 still has its designer layout: the slip number column is visible and
                // the width is 200.
                Assert.True(Column(main, "ColumnSlipNo").Visible);
                Assert.Equal(200, Column(main, "ColumnCustomerName1").Width);

                Get<RadioButton>(main, "radioDisplayPattern3").Checked = true;
                Assert.False(Column(main, "ColumnSlipNo").Visible);
                Assert.Equal(150, Column(main, "ColumnCustomerName1").Width);
            }
            // Reload drops in-memory settings, so the next form sees only what the first one
            // persisted when it was disposed.
            Settings.Default.Reload();
            using (MainForm next = NewMainForm(SlipKind.SalesSlip))
            {
                Assert.True(Get<RadioButton>(next, "radioDisplayPattern3").Checked);
                Assert.False(Column(next, "ColumnSlipNo").Visible);
                Assert.Equal(150, Column(next, "ColumnCustomerName1").Width);
            }
        }

        [Fact]
        public void PatternDialogUnticksAndReordersColumnsAndOkKeepsThemInThePattern()
        {
            using (MainForm main = NewMainForm(SlipKind.SalesSlip))
            {
                DataGridView grid = Get<DataGridView>(main, "gridResult");
                // Pattern 1's designer order, used to check later that the dialog changed only
                // pattern 2.
                string[] designed = ShownColumns(grid);
                Get<RadioButton>(main, "radioDisplayPattern2").Checked = true;
                // Header texts are captured because the dialog's check boxes are matched by their
                // text.
                string name2 = Column(main, "ColumnCustomerName2").HeaderText;
                string name1 = Column(main, "ColumnCustomerName1").HeaderText;
                string goods = Column(main, "ColumnGoodsName1").HeaderText;
                using (new ModalDialogAnswers(ModalDialogAnswers.Fill<MainFormColumnSetting>(f =>
                {
                    NorlanexCheckBox[] boxes = Get<FlowLayoutPanel>(f, "flowLayoutPanelData").Controls.OfType<NorlanexCheckBox>().ToArray();
                    boxes.First(b => b.Text == name2).Checked = false;
                    // 商品名 dragged onto 得意先名１
                    Call(f, "control_DragDrop", boxes.First(b => b.Text == name1),
                        new DragEventArgs(new DataObject(boxes.First(b => b.Text == goods)), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                    Call(f, "buttonOK_Click", f, EventArgs.Empty);
                })))
                {
                    Call(main, "buttonPatternSetteing_Click", main, EventArgs.Empty);
                }

                string[] expected = ShownColumns(grid);
                Assert.DoesNotContain("ColumnCustomerName2", expected);
                // The dragged column lands just before the column it was dropped on.
                Assert.Equal(new[] { "ColumnCustomerCode", "ColumnGoodsName1", "ColumnCustomerName1" }, expected.Take(3));
                // The columns must still belong to the grid after the dialog has applied the
                // pattern.
                Assert.Same(grid, grid.Columns[0].HeaderCell.DataGridView);

                Get<RadioButton>(main, "radioDisplayPattern1").Checked = true;
                // Switching patterns shows pattern 1 unchanged, then pattern 2 with the dialog's
                // result.
                Assert.Equal(designed, ShownColumns(grid));
                Get<RadioButton>(main, "radioDisplayPattern2").Checked = true;
                Assert.Equal(expected, ShownColumns(grid));
            }
        }

        [Fact]
        public void PatternDialogsResetReachesTheGridOnlyOnOk()
        {
            using (MainForm main = NewMainForm(SlipKind.SalesSlip))
            {
                DataGridView grid = Get<DataGridView>(main, "gridResult");
                // Moves the goods column so that the layout differs from the designer order before
                // the dialog opens.
                Column(main, "ColumnGoodsName1").DisplayIndex = 3;
                string[] before = ShownColumns(grid);
                string name1 = Column(main, "ColumnCustomerName1").HeaderText;
                string goods = Column(main, "ColumnGoodsName1").HeaderText;
                // The first answer resets and then cancels; the second resets, drags and accepts.
                // The two handler calls below open the dialog once each.
                using (new ModalDialogAnswers(
                    ModalDialogAnswers.Fill<MainFormColumnSetting>(f =>
                    {
                        Get<Button>(f, "buttonReset").PerformClick();
                        Get<Button>(f, "buttonCancel").PerformClick();
                    }),
                    ModalDialogAnswers.Fill<MainFormColumnSetting>(f =>
                    {
                        Get<Button>(f, "buttonReset").PerformClick();
                        NorlanexCheckBox[] boxes = Get<FlowLayoutPanel>(f, "flowLayoutPanelData").Controls.OfType<NorlanexCheckBox>().ToArray();
                        // 商品名 dragged onto 得意先名１ after the reset
                        Call(f, "control_DragDrop", boxes.First(b => b.Text == name1),
                            new DragEventArgs(new DataObject(boxes.First(b => b.Text == goods)), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
                        Get<Button>(f, "buttonOK").PerformClick();
                    })))
                {
                    Call(main, "buttonPatternSetteing_Click", main, EventArgs.Empty);
                    // A reset followed by Cancel leaves the grid exactly as it was.
                    Assert.Equal(before, ShownColumns(grid));

                    Call(main, "buttonPatternSetteing_Click", main, EventArgs.Empty);
                }

                string[] reset = ShownColumns(grid);
                Assert.Equal(new[] { "ColumnCustomerCode", "ColumnGoodsName1", "ColumnCustomerName1", "ColumnCustomerName2" }, reset.Take(4));
                // Apart from the moved column, the shown order follows each column's Index, which
                // means the reset restored the designer order.
                Assert.Equal(reset.Where(n => n != "ColumnGoodsName1").OrderBy(n => Column(main, n).Index), reset.Where(n => n != "ColumnGoodsName1"));
            }
        }

        [Fact]
        public void PatternDialogsDragStartsNoSecondDragWhileItRuns()
        {
            // Set by the end timer; true means the inner mouse move was still running when the
            // drag was ended.
            bool nested = false;
            using (MainForm main = NewMainForm(SlipKind.SalesSlip))
            using (new ModalDialogAnswers(ModalDialogAnswers.Fill<MainFormColumnSetting>(f =>
            {
                NorlanexCheckBox box = Get<FlowLayoutPanel>(f, "flowLayoutPanelData").Controls.OfType<NorlanexCheckBox>().First();
                MouseEventArgs away = new MouseEventArgs(MouseButtons.Left, 0, 100, 100, 0);
                bool moveReturned = false;
                // While the drag runs, a mouse move of its own comes back to the box (as under Mono); Esc then ends the drag.
                Timer move = new Timer { Interval = 50 }, end = new Timer { Interval = 500 };
                // At 50 ms a second move comes in from inside the drag; it returns at once unless
                // the handler starts another drag, which would block.
                move.Tick += (s, e) => { move.Stop(); Call(f, "control_MouseMove", box, away); moveReturned = true; };
                // At 500 ms, if the inner move has not returned, a second drag is running and
                // nested becomes true; Escape then ends the drag.
                end.Tick += (s, e) => { end.Stop(); nested = !moveReturned; PostEscape(box); };
                Call(f, "control_MouseDown", box, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                move.Start();
                end.Start();
                // The move to (100, 100), far from the press at (5, 5), starts the drag; this call
                // returns only once the drag has ended.
                Call(f, "control_MouseMove", box, away);
                Get<Button>(f, "buttonCancel").PerformClick();
            })))
            {
                Call(main, "buttonPatternSetteing_Click", main, EventArgs.Empty);
            }
            Assert.False(nested);
        }

        [Fact]
        public void HeaderMenuFreezesUnfreezesAndHidesAColumn()
        {
            using (MainForm main = NewMainForm(SlipKind.SalesSlip))
            {
                DataGridView grid = Get<DataGridView>(main, "gridResult");
                ContextMenuStrip menu = Get<ContextMenuStrip>(main, "contextMenuColumnHeader");
                ToolStripMenuItem frozen = Get<ToolStripMenuItem>(main, "menuItemFrozenColumn");
                // A right click on a header (row -1) lets the form note the column; the menu is
                // closed at once so the test can go on.
                Action<string> rightClick = name =>
                {
                    Call(main, "gridResult_ColumnHeaderMouseClick", grid, new DataGridViewCellMouseEventArgs(Column(main, name).Index, -1, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)));
                    menu.Close();
                };
                DataGridViewColumn date = Column(main, "ColumnSalesDate");

                rightClick("ColumnSalesDate");
                Assert.False(frozen.Checked);
                Call(main, "menuItemFrozenColumn_Click", frozen, EventArgs.Empty);
                Assert.True(date.Frozen);
                // A frozen column gets a 2-pixel divider, and unfreezing sets it back to 0.
                Assert.Equal(2, date.DividerWidth);

                // The same item, reached from another column's header, shows as checked and undoes
                // the freeze.
                rightClick("ColumnSlipNo");
                Assert.True(frozen.Checked);
                Call(main, "menuItemFrozenColumn_Click", frozen, EventArgs.Empty);
                Assert.False(date.Frozen);
                Assert.Equal(0, date.DividerWidth);

                rightClick("ColumnSlipNo");
                Call(main, "menuItemInvisibleColumn_Click", main, EventArgs.Empty);
                Assert.False(Column(main, "ColumnSlipNo").Visible);
                // A round trip through pattern 2 shows that the hidden column stays hidden in
                // pattern 1.
                Get<RadioButton>(main, "radioDisplayPattern2").Checked = true;
                Get<RadioButton>(main, "radioDisplayPattern1").Checked = true;
                Assert.False(Column(main, "ColumnSlipNo").Visible);
            }
        }

        [Fact]
        public void RightClicksOpenTheMenusWithoutSortingOrNarrowingTheSelection()
        {
            using (MainForm main = Searched(SlipKind.SalesSlip, true))
            {
                DataGridView grid = Get<DataGridView>(main, "gridResult");
                // Row order is snapshotted as slip number plus amount, to detect any re-sort.
                string[] order = Rows(main).Select(r => Cell(main, r, "ColumnSlipNo") + Cell(main, r, "ColumnSalesMoney")).ToArray();
                ContextMenuStrip header = Get<ContextMenuStrip>(main, "contextMenuColumnHeader");
                // A right click on a header goes through the grid's real mouse path; it must open
                // the header menu without sorting by that column.
                RightClick(grid, Column(main, "ColumnSalesMoney").Index, -1);
                Assert.True(header.Visible);
                header.Close();
                Assert.Equal(order, Rows(main).Select(r => Cell(main, r, "ColumnSlipNo") + Cell(main, r, "ColumnSalesMoney")));

                // The row menu works on all selected rows: a right click on one of them keeps them.
                ContextMenuStrip menu = Get<ContextMenuStrip>(main, "contextMenuGrid");
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                grid.Rows[2].Selected = true;
                // A right click in row 2, which is already selected, must keep row 1 selected as
                // well.
                RightClick(grid, Column(main, "ColumnSlipNo").Index, 2);
                Assert.True(menu.Visible);
                menu.Close();
                Assert.Equal(new[] { 1, 2 }, grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i));
                main.Close();
            }
        }

        [Fact]
        public void HeaderStripsShowTheCurrentRowsCustomerAndGoodsOnceTheirColumnsAreHidden()
        {
            using (MainForm main = Searched(SlipKind.SalesSlip, true))
            {
                DataGridView grid = Get<DataGridView>(main, "gridResult");
                // The strips are checked with the customer and goods columns hidden, since the
                // test is about what the strips show then.
                Column(main, "ColumnCustomerName2").Visible = false;
                Column(main, "ColumnGoodsName1").Visible = false;
                Call(main, "menuItemHeaderDisplayBusinessConnection_Click", main, EventArgs.Empty);
                Call(main, "menuItemHeaderDisplayGoods_Click", main, EventArgs.Empty);
                Assert.True(Get<Panel>(main, "panelBusinessConnection").Visible);
                Assert.True(Get<Panel>(main, "panelGoods").Visible);

                DataGridViewRow row = grid.Rows[grid.Rows.Count - 1];
                // Moving the current cell to the last row must update the strips' labels.
                grid.CurrentCell = row.Cells[Column(main, "ColumnSlipNo").Index];
                Assert.Equal(Cell(main, row, "ColumnCustomerName1"), Get<Label>(main, "labelCustomerName1").Text);
                Assert.Equal(Cell(main, row, "ColumnGoodsName1"), Get<Label>(main, "labelGoodsName1").Text);
                main.Close();
            }
            Settings.Default.Reload();
            // Both strip settings were persisted by the handlers or by closing the form.
            Assert.True(Settings.Default.HeaderDisplayBusinessConnection && Settings.Default.HeaderDisplayGoods);
        }

        [Fact]
        public void AreaCodeFormatIsStoredAndTheNextSearchReadsEachAreasSettings()
        {
            // The shared sub-database list is kept so that the finally block can put it back for
            // other tests.
            ConnectDatabaseSettings settings = MotochoWinApp.ConnectDatabaseSetting;
            List<ConnectDatabaseSettingSubProperties> subs = settings.SubDatabaseID;
            using (MainForm main = NewMainForm(SlipKind.SalesSlip))
            {
                try
                {
                    // A single sub-database at index 1 for the search below.
                    settings.SubDatabaseID = new List<ConnectDatabaseSettingSubProperties> {
                        new ConnectDatabaseSettingSubProperties { DatabaseID = new Guid("c0f1d2e3-0000-4000-8000-000000000002"), Index = 1 } };
                    Call(main, "menuItemAlignCodeFigure_Click", main, EventArgs.Empty);
                    Assert.True(Get<ToolStripMenuItem>(main, "menuItemAlignCodeFigure").Checked);
                    Settings.Default.Reload();
                    Assert.True(Settings.Default.AlignCodeFigure);

                    main.lastSearchCondition.IsReady = true;
                    // Refresh returns the status text, which must start with the finished-search
                    // message.
                    Assert.StartsWith("検索が終了しました。", Refresh(main));
                    // Area 0002's customer code, padded to that area's 6 figures.
                    DataGridViewRow row = Rows(main).First(r => Cell(main, r, "ColumnDatabaseName") == "ZENVIVO1SC0002");
                    Assert.Equal("000001", Cell(main, row, "ColumnCustomerCode"));
                }
                finally
                {
                    // Runs even when an assert fails, so later tests see the original list.
                    settings.SubDatabaseID = subs;
                }
            }
        }

        [Fact]
        public void AlwaysOnTopIsAppliedAndKeptForTheNextRun()
        {
            using (MainForm main = NewMainForm(SlipKind.SalesSlip))
            {
                Call(main, "menuItemAlwaysOnFront_Click", main, EventArgs.Empty);
                Assert.True(main.TopMost);
            }
            // After Reload, the second form must read the saved setting and apply TopMost itself.
            Settings.Default.Reload();
            using (MainForm next = NewMainForm(SlipKind.SalesSlip))
            {
                Assert.True(Get<ToolStripMenuItem>(next, "menuItemAlwaysOnTop").Checked);
                Assert.True(next.TopMost);
            }
        }

        [Fact]
        public void FontDialogsChoiceGoesToTheGridAndIsSavedOnQuit()
        {
            // The dialog is accepted unchanged, so the 12-point font checked below can only come
            // from this setting.
            Settings.Default.FontSetting = new Font("DejaVu Sans", 12f);
            using (MainForm main = Searched(SlipKind.SalesSlip, true))
            {
                // The font dialog is answered by clicking its accept button.
                using (new ModalDialogAnswers(ModalDialogAnswers.Fill<Form>(f => ((Button)f.AcceptButton).PerformClick())))
                {
                    Call(main, "menuItemFont_Click", main, EventArgs.Empty);
                }
                DataGridView grid = Get<DataGridView>(main, "gridResult");
                Font cells = grid.DefaultCellStyle.Font;
                Assert.Equal(12f, cells.Size);
                Assert.Equal("DejaVu Sans", cells.FontFamily.Name);
                Assert.Equal("DejaVu Sans", Get<MenuStrip>(main, "menuStrip").Font.FontFamily.Name);
                // A line of the chosen font is taller than the row: the code and date cells still show their text.
                using (Bitmap shot = new Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(shot, new Rectangle(Point.Empty, grid.Size));
                    foreach (string name in new[] { "ColumnCustomerCode", "ColumnSalesDate" })
                    {
                        Rectangle cell = grid.GetCellDisplayRectangle(Column(main, name).Index, 1, false);
                        // Counts pixels darker than brightness 0.3 inside the cell, leaving out
                        // the last two pixel columns and rows; an 80 by 22 cell gives 78 × 20 =
                        // 1560 samples.
                        int dark = Enumerable.Range(cell.Left, cell.Width - 2)
                            .SelectMany(x => Enumerable.Range(cell.Top, cell.Height - 2), (x, y) => shot.GetPixel(x, y).GetBrightness())
                            .Count(b => b < 0.3f);
                        // More than 20 dark pixels means glyphs were drawn, so the text was not
                        // clipped away by the taller font.
                        Assert.True(dark > 20, name);
                    }
                }
                main.Close();
            }
            // The next form reads 12 only if closing the first form saved the font.
            Settings.Default.Reload();
            using (MainForm next = NewMainForm(SlipKind.SalesSlip))
            {
                Assert.Equal(12f, Get<DataGridView>(next, "gridResult").DefaultCellStyle.Font.Size);
            }
        }

        [Fact]
        public void QuitIsRefusedWhileASearchRunsThenSavesTheModeAndLayout()
        {
            // Changed in memory but not saved, so only the form's own save on quit can persist it.
            Settings.Default.LastSearchMode = (int)SlipKind.BuySlip;
            using (MainForm main = NewMainForm(SlipKind.BuySlip))
            {
                ShowMain(main);
                Column(main, "ColumnSlipNo").Visible = false;
                main.lastSearchCondition.IsReady = true;
                // Inside the callback a refresh runs and the close request is refused: the form
                // stays visible and is not disposed.
                Search(main, () =>
                {
                    Call(main, "RefleshData");
                    main.Close();
                    Assert.False(main.IsDisposed);
                    Assert.True(main.Visible);
                });
                // Once the search is over, Close goes through and disposes the form.
                main.Close();
                Assert.True(main.IsDisposed);
            }
            // Setting 0 and then reloading shows that BuySlip is read back from disk, which proves
            // the quit saved the mode.
            Settings.Default.LastSearchMode = 0;
            Settings.Default.Reload();
            Assert.Equal((int)SlipKind.BuySlip, Settings.Default.LastSearchMode);
            using (MainForm next = NewMainForm(SlipKind.BuySlip))
            {
                // The hidden column set before the quit is still hidden in the next form's
                // purchase layout.
                Assert.False(Column(next, "ColumnSlipNo").Visible);
            }
        }
    }
}
