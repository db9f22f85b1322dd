/*
 * Drives the program's settings and registration forms by calling their event handlers directly,
 * then reads back from disk what each form saved. Shared static state on MotochoWinApp is swapped
 * out for the length of one test and restored in finally blocks. This state includes the config
 * folder, connection settings, group masters, startup folder and serial fields. Restoring it keeps
 * the process-wide app container as each test found it for the next test in the WinForms
 * collection. Modal dialogs are answered in queue order by ModalDialogAnswers, and Pending
 * reaching zero shows that every queued answer was used.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Norlanex.Bugyo.Connection;
using Norlanex.Bugyo.Sales.Data;
using Norlanex.Types;
using Norlanex.Tests.Data;
using Norlanex.Utilities;
using Norlanex.Win.Controls;
using PelreLio.Motocho.Win.App;
using PelreLio.Motocho.Win.App.Common;
using Xunit;
using static Norlanex.Tests.App.SearchHost;

namespace Norlanex.Tests.App
{
    /// <summary>
    /// The settings and registration jobs of the program (機能 ▸ 設定, the guide, the version and
    /// the serial dialog), each run through its own form on the SQL Server stand-in.
    /// </summary>
    [Collection("WinForms")]
    public class SettingsJobsTests
    {
        /// <summary>Runs a job with the data-area settings in a folder of its own, then puts the program's back.</summary>
        private static void WithOwnDataAreaSettings(Action job)
        {
            // Runs first so that the folder and settings captured on the next lines are the set-up
            // state, not whatever a previous test left.
            AppSetup.Start();
            string folder = MotochoWinApp.AppContainer.ConfigFileFolder;
            // The settings object itself is kept as well as the folder, because jobs assign a new
            // ConnectDatabaseSetting that must not outlive them.
            ConnectDatabaseSettings before = MotochoWinApp.ConnectDatabaseSetting;
            // Settings the job saves and then reads back with a new ConnectDatabaseSettings land
            // in this empty folder, so they can only be what the job wrote.
            MotochoWinApp.AppContainer.ConfigFileFolder = TempFolder();
            try
            {
                job();
            }
            finally
            {
                // Restored in finally so that a failing assertion inside the job still puts the
                // shared state back.
                MotochoWinApp.AppContainer.ConfigFileFolder = folder;
                MotochoWinApp.ConnectDatabaseSetting = before;
            }
        }

        /// <summary>Runs a job with the group master of a new data area, then puts the program's back.</summary>
        private static void WithOwnGroupMasters(Action<Guid> job)
        {
            AppSetup.Start();
            GroupMasters before = MotochoWinApp.GroupMasters;
            // The folder the search dialog leaves at start-up.
            Directory.CreateDirectory(LocalDataFolder);
            // A fresh Guid gives a group-master file no other run shares, and the same id is
            // handed to the job so it can reopen the saved masters with new GroupMasters(area).
            Guid area = Guid.NewGuid();
            MotochoWinApp.GroupMasters = new GroupMasters(area);
            try
            {
                job(area);
            }
            finally
            {
                // The file of the test's GroupMasters is deleted before the previous instance is
                // put back; swapping these two lines would delete the program's own group-master
                // file instead.
                File.Delete(MotochoWinApp.GroupMasters.ConfigFullFileName);
                MotochoWinApp.GroupMasters = before;
            }
        }

        [Fact]
        public void ConnectionSettingsTestTheServerAndSaveTheChosenGrade()
        {
            // An empty folder, so the BugyoDatabaseConfig read back afterwards can only be what
            // this form wrote.
            string folder = TempFolder();
            // The flags Main and the menu hand over.
            using (BugyoConnectionSettingForm form = new BugyoConnectionSettingForm(folder, BugyoSeriesSelectionFlag.I8 | BugyoSeriesSelectionFlag.I10))
            {
                // The Shown handler fills the grade list, so the count can only be checked after
                // it runs; six is the count these two series flags give.
                Click(form, "BugyoConnectSettingForm_Shown");
                ComboBox grades = Get<ComboBox>(form, "comboProductGrade");
                Assert.Equal(6, grades.Items.Count);

                Get<ComboBox>(form, "comboServerName").Text = Database.DataSource;
                // The combo holds the GetTitle text of each grade, so the index is found by that
                // title; a missing title would give -1 and clear the selection.
                grades.SelectedIndex = grades.Items.IndexOf(BugyoGrade.STDN3.GetTitle());
                Click(form, "buttonExecute_Click");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            // A new config object on the same folder reads the saved file, and the grade comes
            // back as the enum's name.
            BugyoDatabaseConfig saved = new BugyoDatabaseConfig(folder);
            Assert.Equal(Database.DataSource, saved.DataSource);
            Assert.Equal("STDN3", saved.Grade);
            Assert.Equal(3, saved.Version);
        }

        [Fact]
        public void SearchAreasAddAnotherCompanyAreaWithItsPeriodAndSaveThem()
        {
            WithOwnDataAreaSettings(() =>
            {
                Guid main = MotochoWinApp.CorpDatabaseInfo.DatabaseID;
                // Fresh settings for the demo main area, so the period and the extra area checked
                // below come only from the clicks in this form.
                MotochoWinApp.ConnectDatabaseSetting = new ConnectDatabaseSettings(main);
                List<string> offered = new List<string>();
                using (ConnectDatabaseSettingForm form = new ConnectDatabaseSettingForm())
                using (ModalDialogAnswers answers = new ModalDialogAnswers(
                    ModalDialogAnswers.Fill<CorpDatabaseSelectForm>(picker =>
                    {
                        ListView list = Get<ListView>(picker, "listViewCorp");
                        // Records the text of sub-item 3 of each offered row, which the assertion
                        // below compares with the area name.
                        offered.AddRange(list.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
                        // The first offered row is picked; since only one is offered, that is the
                        // area asserted afterwards.
                        list.Items[0].Selected = true;
                        Click(picker, "buttonOK_Click");
                    }),
                    ModalDialogAnswers.Fill<ConnectSubDatabaseSettingForm>(period =>
                    {
                        Click(period, "buttonSetLastAccountingPeriod_Click");
                        Click(period, "buttonOK_Click");
                    })))
                {
                    Show(form);
                    // Sets the main area's search dates to its current term, which the saved
                    // SearchStartDate and SearchEndDate are compared with.
                    Click(form, "buttonSetThisAccountingPeriod_Click");
                    Click(form, "buttonAddSubDatabase_Click");
                    // Zero pending answers shows that the add button opened the picker and then
                    // the period dialog, in that order.
                    Assert.Equal(0, answers.Pending);
                    Click(form, "buttonOK_Click");
                }

                // The area in use is not offered again.
                Assert.Equal(new[] { "ZENVIVO1SC0002" }, offered.ToArray());
                ConnectDatabaseSettings saved = new ConnectDatabaseSettings(main);
                Assert.Equal(MotochoWinApp.CorpDatabaseInfo.PeriodStartDate, saved.SearchStartDate);
                Assert.Equal(MotochoWinApp.CorpDatabaseInfo.PeriodEndDate, saved.SearchEndDate);
                ConnectDatabaseSettingSubProperties sub = Assert.Single(saved.SubDatabaseID);
                // The saved extra area holds only its id, so its name is looked up in the resource
                // database to check which area was added.
                Assert.Equal("ZENVIVO1SC0002", new CorpDatabaseUtilities(MotochoWinApp.AppContainer.ResourceConnectionString).GetDatabaseName(sub.DatabaseID));
                // 前期 of an area whose term is 2024/01/01-2024/12/31.
                Assert.Equal(new DateTime(2023, 1, 1), sub.SearchStartDate);
                Assert.Equal(new DateTime(2023, 12, 31), sub.SearchEndDate);
            });
        }

        [Fact]
        public void TheOrderOfTheExtraAreasIsSavedAsTheSearchOrder()
        {
            WithOwnDataAreaSettings(() =>
            {
                // A settings file of another main area that searches both demo areas after it, and
                // between them an area the suite no longer has: it is not shown and OK drops it.
                Guid main = Guid.NewGuid();
                // The first two entries are the two demo areas; their list order sets what
                // areas[0] and areas[1] mean below.
                List<Guid> areas = new CorpDatabaseUtilities(MotochoWinApp.AppContainer.ResourceConnectionString).GetCorpDatabaseList().Select(c => c.DatabaseID).ToList();
                ConnectDatabaseSettings settings = new ConnectDatabaseSettings(main);
                // The middle id belongs to no area, so the file holds three entries of which the
                // form can show only two.
                foreach (Guid id in new[] { areas[0], Guid.NewGuid(), areas[1] })
                {
                    settings.SubDatabaseID.Add(new ConnectDatabaseSettingSubProperties { DatabaseID = id });
                }
                settings.Save();
                // Reloaded from the file just saved, so the form opens from what is on disk rather
                // than from the object built above.
                MotochoWinApp.ConnectDatabaseSetting = new ConnectDatabaseSettings(main);

                using (ConnectDatabaseSettingForm form = new ConnectDatabaseSettingForm())
                {
                    Show(form);
                    DataGridView grid = Get<DataGridView>(form, "gridSubDatabases");
                    // Two rows, not three: the unknown id is left out of the grid.
                    Assert.Equal(2, grid.Rows.Count);
                    // The grid may open with a row already selected, so the selection is cleared
                    // first and move-to-top acts on the second row alone.
                    grid.ClearSelection();
                    grid.Rows[1].Selected = true;
                    Click(form, "buttonMoveTop_Click");
                    Click(form, "buttonOK_Click");
                }

                // The moved area now comes first, and the unknown id is gone from the saved list
                // because OK writes only the rows shown.
                Assert.Equal(new[] { areas[1], areas[0] }, new ConnectDatabaseSettings(main).SubDatabaseID.Select(s => s.DatabaseID).ToArray());
            });
        }

        [Fact]
        public void GroupMasterRegistersACustomerGroupWithMembersNamedFromTheCompanyData()
        {
            WithOwnGroupMasters(area =>
            {
                // Two answers in order: the first confirms the group registration, the second
                // closes the duplicate-code message.
                using (GroupMasterForm form = new GroupMasterForm())
                using (ModalDialogAnswers answers = new ModalDialogAnswers(
                    ModalDialogAnswers.Press(DialogResult.OK),       // 登録します。よろしいですか？
                    ModalDialogAnswers.Press(DialogResult.OK)))      // 指定したコードはすでに登録されています。
                {
                    // Set before Show; SalesSlip makes this a customer group, which is why it is
                    // read back with GetCustomerGroupHeaderByCode.
                    form.Mode = SlipKind.SalesSlip;
                    Show(form);
                    NorlanexCodeTextBox groupCode = Get<NorlanexCodeTextBox>(form, "editGroupCode");
                    NorlanexTextBox groupName = Get<NorlanexTextBox>(form, "editGroupName");
                    NorlanexCodeTextBox member = Get<NorlanexCodeTextBox>(form, "editDetailCode");
                    ListView list = Get<ListView>(form, "listData");

                    // Code, then name, then on past the name: the group is registered.
                    groupCode.Focus();
                    groupCode.Text = "1";
                    groupName.Focus();
                    // DoEvents lets the focus-change handlers queued by Focus run before the next
                    // step, so each field's leave handling happens in the order typed.
                    Application.DoEvents();
                    groupName.Text = "East";
                    // Moving focus off the name box triggers registration, after which the form
                    // itself moves focus to the member code, as asserted next.
                    Get<NorlanexCodeTextBox>(form, "editHeaderCodeWork").Focus();
                    Application.DoEvents();
                    Assert.True(member.Focused);

                    // A member code, then on past it: its name comes from the company data and the member is registered.
                    member.Text = "1";
                    Get<NorlanexCodeTextBox>(form, "editDetailCodeWk").Focus();
                    Application.DoEvents();
                    // The member code "1" is shown padded to six digits as "000001", and its name
                    // comes from the company data, not from anything typed.
                    ListViewItem row = Assert.Single(list.Items.Cast<ListViewItem>());
                    Assert.Equal("000001", row.Text);
                    Assert.Equal("株式会社青葉電機", row.SubItems[1].Text);

                    // The same member again is refused.
                    member.Focus();
                    member.Text = "1";
                    Get<NorlanexCodeTextBox>(form, "editDetailCodeWk").Focus();
                    Application.DoEvents();
                    // Both queued answers are used, and Texts[1] is the text of the second message
                    // box, the duplicate refusal.
                    Assert.Equal(0, answers.Pending);
                    Assert.Equal("指定したコードはすでに登録されています。", answers.Texts[1]);
                    // The refused duplicate adds no second row.
                    Assert.Single(list.Items.Cast<ListViewItem>());

                    // 中止 (F10) from the empty member code goes back to a new group code.
                    Call(form, "functionButtons_F10ButtonClick", form, new NorlanexFunctionButtonClickEventArgs(1));
                    Application.DoEvents();
                    Assert.True(groupCode.Focused);
                    Assert.Empty(list.Items);
                }

                // A new GroupMasters on the same area id reads the saved file, so these checks see
                // what the form wrote, not the in-memory instance.
                GroupMasters saved = new GroupMasters(area);
                Assert.Equal("East", saved.GetCustomerGroupHeaderByCode("1").GroupName);
                // What search item 400 (グループコード 1-1) gives.
                Assert.Equal(new[] { "000001" }, saved.GetCustomerCodeListByGroupCodeRange("1", "1", MotochoWinApp.CorpOperationConfig.TheNoOfCustomerCodeFigure));
            });
        }

        [Fact]
        public void ASupplierGroupListsItsMembersWithSupplierNames()
        {
            WithOwnGroupMasters(area =>
            {
                // The group and its members are posted through the API before the form opens, so
                // the form only has to load them; the post of a code with no supplier still
                // succeeds.
                int id = MotochoWinApp.GroupMasters.SupplierGroupHeaderPost(new GroupHeader { GroupCode = "5", GroupName = "Makers" });
                Assert.True(MotochoWinApp.GroupMasters.SupplierGroupDetailPost(new GroupDetail { GroupID = id, DetailCode = "000101" }));
                Assert.True(MotochoWinApp.GroupMasters.SupplierGroupDetailPost(new GroupDetail { GroupID = id, DetailCode = "000999" }));   // no such supplier

                using (GroupMasterForm form = new GroupMasterForm())
                {
                    // BuySlip makes the form work on supplier groups, which matches the supplier
                    // posts above.
                    form.Mode = SlipKind.BuySlip;
                    Show(form);
                    NorlanexCodeTextBox groupCode = Get<NorlanexCodeTextBox>(form, "editGroupCode");
                    groupCode.Focus();
                    groupCode.Text = "5";
                    Get<NorlanexTextBox>(form, "editGroupName").Focus();
                    // Leaving the code box with an existing code loads that group's members into
                    // the list.
                    Application.DoEvents();

                    ListViewItem[] rows = Get<ListView>(form, "listData").Items.Cast<ListViewItem>().ToArray();
                    // Rows appear in the order the members were posted.
                    Assert.Equal(new[] { "000101", "000999" }, rows.Select(r => r.Text));
                    Assert.Equal("株式会社北斗物産", rows[0].SubItems[1].Text);
                    // The member with no supplier opens with empty names.
                    rows[1].Selected = true;
                    Assert.Equal("000999", Get<Control>(form, "editDetailCode").Text);
                    Assert.Equal("", Get<Control>(form, "editDetailName1").Text);
                }
            });
        }

        [Fact]
        public void PatternManagerAddsRenamesReordersAndDeletesPatternsAndSavesThemOnClose()
        {
            AppSetup.Start();
            string file = Path.Combine(LocalDataFolder, "PatternSettingsEx.config");
            // The pattern file is shared with the program, so its bytes are kept and written back
            // afterwards, or it is deleted if there was none.
            byte[] kept = File.Exists(file) ? File.ReadAllBytes(file) : null;
            try
            {
                int count;
                using (SearchConditionPatternsSettingForm form = new SearchConditionPatternsSettingForm(SlipKind.BuySlip, true))
                {
                    Show(form);
                    Click(form, "SearchConditionPatternsSettingForm_Shown");
                    ListView list = Get<ListView>(form, "listViewPatterns");
                    // Existing patterns fill indexes 0 to count-1, so new patterns start at index
                    // count.
                    count = list.Items.Count;
                    // Answers in order: the names for the two new patterns, the new name for the
                    // rename, then the delete confirmation.
                    using (ModalDialogAnswers answers = new ModalDialogAnswers(
                        ModalDialogAnswers.Fill<SearchConditionPatternNameInput>(d => { d.PatternName = "TestA"; d.DialogResult = DialogResult.OK; }),
                        ModalDialogAnswers.Fill<SearchConditionPatternNameInput>(d => { d.PatternName = "TestB"; d.DialogResult = DialogResult.OK; }),
                        ModalDialogAnswers.Fill<SearchConditionPatternNameInput>(d => { d.PatternName = "TestA2"; d.DialogResult = DialogResult.OK; }),
                        ModalDialogAnswers.Press(DialogResult.OK)))   // 削除します。よろしいですか？
                    {
                        Click(form, "buttonNew_Click");
                        Click(form, "buttonNew_Click");
                        // TestB, the last row, is selected: it cannot move down; TestA can.
                        Assert.False(Get<Button>(form, "buttonMoveDown").Enabled);
                        list.Items[count].Selected = true;
                        // DoEvents lets the selection-change handler update the move-down button
                        // before it is checked.
                        Application.DoEvents();
                        Assert.True(Get<Button>(form, "buttonMoveDown").Enabled);
                        // TestB now sits at index count with TestA below it. The rename reaches
                        // TestA, so the selection follows the moved row. TestB is then reselected
                        // and deleted, leaving TestA2 at index count.
                        Click(form, "buttonMoveDown_Click");
                        Click(form, "buttonUpdate_Click");
                        list.Items[count].Selected = true;
                        Click(form, "buttonDelete_Click");
                        Assert.Equal(0, answers.Pending);
                    }
                    Assert.Equal("TestA2", list.Items[count].Text);
                    // Closing the form is what writes the patterns to the file read back below.
                    form.Close();
                }

                SearchConditionPatterns saved = new SearchConditionPatterns(SlipKind.BuySlip, true);
                // Patterns are loaded by a 1-based number: the row at index count is pattern
                // count+1, and count+2 must fail because only one added pattern remains.
                Assert.True(saved.LoadPatternSettings(count + 1));
                Assert.Equal("TestA2", saved.SelectedPatternSettings.PatternName);
                Assert.False(saved.LoadPatternSettings(count + 2));
            }
            finally
            {
                if (kept != null)
                {
                    File.WriteAllBytes(file, kept);
                }
                else
                {
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void TheGuideShowsOneSectionOfTheGuideFileForEachScreen()
        {
            AppSetup.Start();
            string startup = MotochoWinApp.AppContainer.StartupFolder;
            // The program's own folder, where the guide file ships with it.
            MotochoWinApp.AppContainer.StartupFolder = PathLib.IncludeTrailingPathDelimiter(Path.GetDirectoryName(typeof(GuideDialog).Assembly.Location));
            try
            {
                // Each screen's section must be non-empty and free of the "[Index]=" markers, so
                // only that one section's body is shown.
                foreach (GuideIndex index in Enum.GetValues(typeof(GuideIndex)))
                {
                    using (GuideDialog dialog = new GuideDialog(index))
                    {
                        string text = Get<RichTextBox>(dialog, "editRtf").Text.Trim();
                        Assert.NotEqual(string.Empty, text);
                        Assert.DoesNotContain("[Index]=", text);
                    }
                }
            }
            finally
            {
                MotochoWinApp.AppContainer.StartupFolder = startup;
            }
        }

        [Fact]
        public void VersionInformationFromTheMenuShowsTheProgramsVersion()
        {
            Version version = typeof(VersionDialog).Assembly.GetName().Version;
            // An all-zero version would make the final comparison prove nothing about where the
            // label's text comes from.
            Assert.NotEqual(new Version(0, 0, 0, 0), version);
            string shown = null;
            using (MainForm main = NewMainForm(SlipKind.SalesSlip))
            using (ModalDialogAnswers answers = new ModalDialogAnswers(ModalDialogAnswers.Fill<VersionDialog>(d =>
            {
                shown = Get<Label>(d, "labelVersion").Text;
                d.DialogResult = DialogResult.OK;
            })))
            {
                // The menu handler opens the dialog modally; the queued answer reads the label and
                // closes the dialog by setting DialogResult.
                Click(main, "menuItemVersion_Click");
                Assert.Equal(0, answers.Pending);
            }
            Assert.Equal("バージョン " + version, shown);
        }

        [Fact]
        public void SerialDialogRefusesAnInvalidNumberAndStartsTheTrialWhenLeftEmpty()
        {
            AppSetup.Start();
            MotochoAppContainer app = MotochoWinApp.AppContainer;
            // Six fields are kept by position and put back by the same indexes in the finally
            // block.
            string[] kept = { app.SerialNumber, app.ConfigFileFolder, app.ConfigFileName, app.ConfigFullFileName, app.BugyoDBConfigFileName, app.BugyoDBConfigFullFileName };
            string folder = TempFolder();
            // Cleared so the dialog starts with no serial from the set-up.
            app.SerialNumber = null;
            // Every config path points into the temp folder, so whatever the dialog saves stays
            // out of the program's config folder.
            app.ConfigFileFolder = folder;
            app.ConfigFileName = "MotochoApp.Config";
            app.ConfigFullFileName = folder + "MotochoApp.Config";
            app.BugyoDBConfigFileName = "BugyoDB.Config";
            app.BugyoDBConfigFullFileName = folder + "BugyoDB.Config";
            try
            {
                using (SerialNoInputDialog dialog = new SerialNoInputDialog())
                using (ModalDialogAnswers answers = new ModalDialogAnswers(ModalDialogAnswers.Press(DialogResult.OK)))
                {
                    Show(dialog);
                    // One string goes into each of the five boxes, editSerialNo1 to editSerialNo5;
                    // this combination is refused.
                    string[] typed = { "1234", "5678", "ABCD", "1234", "ZZZZ" };
                    for (int i = 0; i < typed.Length; i++)
                    {
                        Get<NorlanexTextBox>(dialog, "editSerialNo" + (i + 1)).Text = typed[i];
                    }
                    Click(dialog, "buttonOk_Click");
                    // Exactly one message appears, the dialog stays open with DialogResult.None,
                    // and no config file is written.
                    Assert.Equal("製品登録番号が不正です。", Assert.Single(answers.Texts));
                    Assert.Equal(DialogResult.None, dialog.DialogResult);
                    Assert.False(File.Exists(app.ConfigFullFileName));

                    for (int i = 0; i < typed.Length; i++)
                    {
                        // All five boxes are emptied; an empty serial is taken as a request for
                        // the trial.
                        Get<NorlanexTextBox>(dialog, "editSerialNo" + (i + 1)).Clear();
                    }
                    Click(dialog, "buttonOk_Click");
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                    // The saved file is read back with the same serializer and name, and its
                    // serial must be the dialog's and a trial one.
                    MotochoAppConfigProperties saved = (MotochoAppConfigProperties)ObjectSerializer.XmlLoadData(folder, "MotochoApp.Config", typeof(MotochoAppConfigProperties));
                    Assert.Equal(dialog.SerialNo, saved.SerialNumber);
                    Assert.True(new NorlanexSerialNo(saved.SerialNumber).IsTrial);
                }
            }
            finally
            {
                app.SerialNumber = kept[0];
                app.ConfigFileFolder = kept[1];
                app.ConfigFileName = kept[2];
                app.ConfigFullFileName = kept[3];
                app.BugyoDBConfigFileName = kept[4];
                app.BugyoDBConfigFullFileName = kept[5];
            }
        }
    }
}
