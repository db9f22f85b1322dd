/*
 * Gathers the search conditions typed into the dialog and opens a master lookup when a code box
 * asks for one. ScreenToSelectPatternSettings copies the basic tab's controls into _patternSetting
 * and the extended tab's controls into _patternSettingEx. It fills both holders on every call,
 * whichever tab is showing. buttonPatternSetting_Click runs that copy and then saves only the
 * holder that belongs to the active tab, under the pattern key picked in that tab's combo box.
 * Edit_SearchDialogBySpace reads the sending code box's UserData.Str1 to choose a master search
 * dialog, writes the chosen code back into the box and sends an Enter key so the box processes the
 * new value.
 */
using System;
using System.Windows.Forms;

using Norlanex.Types;
using Norlanex.Data;
using Norlanex.Utilities;
using Norlanex.Extensions;
using Norlanex.Bugyo.Types;
using Norlanex.Win.Forms;
using Norlanex.Win.Controls;
using Norlanex.Win.Controls.Bases;
using Norlanex.Bugyo.Win.Forms;
using PelreLio.Motocho.Win.App.Common;
using Norlanex.Bugyo.Sales.Data;

namespace PelreLio.Motocho.Win.App
{
    /// <summary>
    /// 抽出条件入力ダイアログ
    /// </summary>
    public partial class SearchConditionDialog : Form
    {
        /// <summary>
        /// 画面の値をパターン設定領域に転送
        /// </summary>
        private void ScreenToSelectPatternSettings()
        {

            // 抽出条件(基本)
            _patternSetting.SelectedPatternSettings.DateKind = comboBoxDateKind.SelectedKey;                    // 日付種別
            // The start and end dates are stored exactly as the two date controls report them, and
            // nothing here checks that the start comes before the end.
            _patternSetting.SelectedPatternSettings.DateStart = dateStart.DateTimeValue;                        // 日付From
            _patternSetting.SelectedPatternSettings.DateEnd = dateEnd.DateTimeValue;                            // 日付To
            _patternSetting.SelectedPatternSettings.SlipDivision = comboBoxSlipDivision.SelectedKey;            // 伝票区分
            // Only the eight detail-division check boxes, 0 to 7, exist on the basic tab, and each
            // maps to the flag with the same index.
            _patternSetting.SelectedPatternSettings.DetailDivision_0 = checkBoxDetailDivision_0.Checked;        // 明細区分 売上
            _patternSetting.SelectedPatternSettings.DetailDivision_1 = checkBoxDetailDivision_1.Checked;        // 明細区分 返品
            _patternSetting.SelectedPatternSettings.DetailDivision_2 = checkBoxDetailDivision_2.Checked;        // 明細区分 仕入
            _patternSetting.SelectedPatternSettings.DetailDivision_3 = checkBoxDetailDivision_3.Checked;        // 明細区分 返品仕入
            _patternSetting.SelectedPatternSettings.DetailDivision_4 = checkBoxDetailDivision_4.Checked;        // 明細区分 入金
            _patternSetting.SelectedPatternSettings.DetailDivision_5 = checkBoxDetailDivision_5.Checked;        // 明細区分 支払
            _patternSetting.SelectedPatternSettings.DetailDivision_6 = checkBoxDetailDivision_6.Checked;        // 明細区分 請求
            _patternSetting.SelectedPatternSettings.DetailDivision_7 = checkBoxDetailDivision_7.Checked;        // 明細区分 支払請求
            // Flags 8 and 9 are forced to false on every copy, so any saved pattern has them
            // cleared, whatever was stored for them before.
            _patternSetting.SelectedPatternSettings.DetailDivision_8 = false;                                   // 明細区分 受注
            _patternSetting.SelectedPatternSettings.DetailDivision_9 = false;                                   // 明細区分 発注
            _patternSetting.SelectedPatternSettings.TargetItem1 = comboBoxTargetItem1.SelectedKey;              // 対象項目1
            // Range codes are taken from the control's AsDBString and turned into a string with
            // ToString, not from its displayed Text, so the stored form follows what AsDBString
            // produces.
            _patternSetting.SelectedPatternSettings.CodeStart1 = codeEditStart1.AsDBString.ToString();          // 抽出開始コード1
            _patternSetting.SelectedPatternSettings.CodeEnd1 = codeEditEnd1.AsDBString.ToString();              // 抽出終了コード1
            // The partial-match value is the raw Text of the box and is stored even when empty.
            _patternSetting.SelectedPatternSettings.StrValue1 = textBoxString1.Text;                            // 部分一致1
            _patternSetting.SelectedPatternSettings.TargetItem2 = comboBoxTargetItem2.SelectedKey;              // 対象項目2
            _patternSetting.SelectedPatternSettings.CodeStart2 = codeEditStart2.AsDBString.ToString();          // 抽出開始コード2
            _patternSetting.SelectedPatternSettings.CodeEnd2 = codeEditEnd2.AsDBString.ToString();              // 抽出終了コード2
            _patternSetting.SelectedPatternSettings.StrValue2 = textBoxString2.Text;                            // 部分一致2
            _patternSetting.SelectedPatternSettings.TargetItem3 = comboBoxTargetItem3.SelectedKey;              // 対象項目3
            _patternSetting.SelectedPatternSettings.CodeStart3 = codeEditStart3.AsDBString.ToString();          // 抽出開始コード3
            _patternSetting.SelectedPatternSettings.CodeEnd3 = codeEditEnd3.AsDBString.ToString();              // 抽出終了コード3
            _patternSetting.SelectedPatternSettings.StrValue3 = textBoxString3.Text;                            // 部分一致3
            _patternSetting.SelectedPatternSettings.TargetItem4 = comboBoxTargetItem4.SelectedKey;              // 対象項目4
            _patternSetting.SelectedPatternSettings.CodeStart4 = codeEditStart4.AsDBString.ToString();          // 抽出開始コード4
            _patternSetting.SelectedPatternSettings.CodeEnd4 = codeEditEnd4.AsDBString.ToString();              // 抽出終了コード4
            _patternSetting.SelectedPatternSettings.StrValue4 = textBoxString4.Text;                            // 部分一致4
            _patternSetting.SelectedPatternSettings.TargetItem5 = comboBoxTargetItem5.SelectedKey;              // 対象項目5
            _patternSetting.SelectedPatternSettings.CodeStart5 = codeEditStart5.AsDBString.ToString();          // 抽出開始コード5
            _patternSetting.SelectedPatternSettings.CodeEnd5 = codeEditEnd5.AsDBString.ToString();              // 抽出終了コード5
            _patternSetting.SelectedPatternSettings.StrValue5 = textBoxString5.Text;                            // 部分一致5
            _patternSetting.SelectedPatternSettings.TargetItem6 = comboBoxTargetItem6.SelectedKey;              // 対象項目6
            _patternSetting.SelectedPatternSettings.CodeStart6 = codeEditStart6.AsDBString.ToString();          // 抽出開始コード6
            _patternSetting.SelectedPatternSettings.CodeEnd6 = codeEditEnd6.AsDBString.ToString();              // 抽出終了コード6
            _patternSetting.SelectedPatternSettings.StrValue6 = textBoxString6.Text;                            // 部分一致6
            _patternSetting.SelectedPatternSettings.TargetItem7 = comboBoxTargetItem7.SelectedKey;              // 対象項目7
            _patternSetting.SelectedPatternSettings.CodeStart7 = codeEditStart7.AsDBString.ToString();          // 抽出開始コード7
            _patternSetting.SelectedPatternSettings.CodeEnd7 = codeEditEnd7.AsDBString.ToString();              // 抽出終了コード7
            _patternSetting.SelectedPatternSettings.StrValue7 = textBoxString7.Text;                            // 部分一致7
            _patternSetting.SelectedPatternSettings.TargetItem8 = comboBoxTargetItem8.SelectedKey;              // 対象項目8
            _patternSetting.SelectedPatternSettings.CodeStart8 = codeEditStart8.AsDBString.ToString();          // 抽出開始コード8
            _patternSetting.SelectedPatternSettings.CodeEnd8 = codeEditEnd8.AsDBString.ToString();              // 抽出終了コード8
            _patternSetting.SelectedPatternSettings.StrValue8 = textBoxString8.Text;                            // 部分一致8
            _patternSetting.SelectedPatternSettings.TargetItem9 = comboBoxTargetItem9.SelectedKey;              // 対象項目9
            _patternSetting.SelectedPatternSettings.CodeStart9 = codeEditStart9.AsDBString.ToString();          // 抽出開始コード9
            _patternSetting.SelectedPatternSettings.CodeEnd9 = codeEditEnd9.AsDBString.ToString();              // 抽出終了コード9
            _patternSetting.SelectedPatternSettings.StrValue9 = textBoxString9.Text;                            // 部分一致9
            _patternSetting.SelectedPatternSettings.TargetItem10 = comboBoxTargetItem10.SelectedKey;            // 対象項目10
            _patternSetting.SelectedPatternSettings.CodeStart10 = codeEditStart10.AsDBString.ToString();        // 抽出開始コード10
            _patternSetting.SelectedPatternSettings.CodeEnd10 = codeEditEnd10.AsDBString.ToString();            // 抽出終了コード10
            _patternSetting.SelectedPatternSettings.StrValue10 = textBoxString10.Text;                          // 部分一致10
            // The duplicate-removal setting exists only in the basic holder; the extended block
            // below has no matching field.
            _patternSetting.SelectedPatternSettings.Unique = checkBoxUnique.Checked;                            // 重複削除


            // 抽出条件(拡張)
            _patternSettingEx.SelectedPatternSettings.DateKind = comboBoxDateKindEx.SelectedKey;                    // 日付種別
            // The extended block mirrors the basic one for dates, slip division and the ten
            // target-item rows, but it writes no detail-division flags and no duplicate-removal
            // setting.
            _patternSettingEx.SelectedPatternSettings.DateStart = dateStartEx.DateTimeValue;                        // 日付From
            _patternSettingEx.SelectedPatternSettings.DateEnd = dateEndEx.DateTimeValue;                            // 日付To
            _patternSettingEx.SelectedPatternSettings.SlipDivision = comboBoxSlipDivisionEx.SelectedKey;            // 伝票区分
            _patternSettingEx.SelectedPatternSettings.TargetItem1 = comboBoxTargetItem1Ex.SelectedKey;              // 対象項目1
            _patternSettingEx.SelectedPatternSettings.CodeStart1 = codeEditStart1Ex.AsDBString.ToString();          // 抽出開始コード1
            _patternSettingEx.SelectedPatternSettings.CodeEnd1 = codeEditEnd1Ex.AsDBString.ToString();              // 抽出終了コード1
            _patternSettingEx.SelectedPatternSettings.StrValue1 = textBoxString1Ex.Text;                            // 部分一致1
            _patternSettingEx.SelectedPatternSettings.TargetItem2 = comboBoxTargetItem2Ex.SelectedKey;              // 対象項目2
            _patternSettingEx.SelectedPatternSettings.CodeStart2 = codeEditStart2Ex.AsDBString.ToString();          // 抽出開始コード2
            _patternSettingEx.SelectedPatternSettings.CodeEnd2 = codeEditEnd2Ex.AsDBString.ToString();              // 抽出終了コード2
            _patternSettingEx.SelectedPatternSettings.StrValue2 = textBoxString2Ex.Text;                            // 部分一致2
            _patternSettingEx.SelectedPatternSettings.TargetItem3 = comboBoxTargetItem3Ex.SelectedKey;              // 対象項目3
            _patternSettingEx.SelectedPatternSettings.CodeStart3 = codeEditStart3Ex.AsDBString.ToString();          // 抽出開始コード3
            _patternSettingEx.SelectedPatternSettings.CodeEnd3 = codeEditEnd3Ex.AsDBString.ToString();              // 抽出終了コード3
            _patternSettingEx.SelectedPatternSettings.StrValue3 = textBoxString3Ex.Text;                            // 部分一致3
            _patternSettingEx.SelectedPatternSettings.TargetItem4 = comboBoxTargetItem4Ex.SelectedKey;              // 対象項目4
            _patternSettingEx.SelectedPatternSettings.CodeStart4 = codeEditStart4Ex.AsDBString.ToString();          // 抽出開始コード4
            _patternSettingEx.SelectedPatternSettings.CodeEnd4 = codeEditEnd4Ex.AsDBString.ToString();              // 抽出終了コード4
            _patternSettingEx.SelectedPatternSettings.StrValue4 = textBoxString4Ex.Text;                            // 部分一致4
            _patternSettingEx.SelectedPatternSettings.TargetItem5 = comboBoxTargetItem5Ex.SelectedKey;              // 対象項目5
            _patternSettingEx.SelectedPatternSettings.CodeStart5 = codeEditStart5Ex.AsDBString.ToString();          // 抽出開始コード5
            _patternSettingEx.SelectedPatternSettings.CodeEnd5 = codeEditEnd5Ex.AsDBString.ToString();              // 抽出終了コード5
            _patternSettingEx.SelectedPatternSettings.StrValue5 = textBoxString5Ex.Text;                            // 部分一致5
            _patternSettingEx.SelectedPatternSettings.TargetItem6 = comboBoxTargetItem6Ex.SelectedKey;              // 対象項目6
            _patternSettingEx.SelectedPatternSettings.CodeStart6 = codeEditStart6Ex.AsDBString.ToString();          // 抽出開始コード6
            _patternSettingEx.SelectedPatternSettings.CodeEnd6 = codeEditEnd6Ex.AsDBString.ToString();              // 抽出終了コード6
            _patternSettingEx.SelectedPatternSettings.StrValue6 = textBoxString6Ex.Text;                            // 部分一致6
            _patternSettingEx.SelectedPatternSettings.TargetItem7 = comboBoxTargetItem7Ex.SelectedKey;              // 対象項目7
            _patternSettingEx.SelectedPatternSettings.CodeStart7 = codeEditStart7Ex.AsDBString.ToString();          // 抽出開始コード7
            _patternSettingEx.SelectedPatternSettings.CodeEnd7 = codeEditEnd7Ex.AsDBString.ToString();              // 抽出終了コード7
            _patternSettingEx.SelectedPatternSettings.StrValue7 = textBoxString7Ex.Text;                            // 部分一致7
            _patternSettingEx.SelectedPatternSettings.TargetItem8 = comboBoxTargetItem8Ex.SelectedKey;              // 対象項目8
            _patternSettingEx.SelectedPatternSettings.CodeStart8 = codeEditStart8Ex.AsDBString.ToString();          // 抽出開始コード8
            _patternSettingEx.SelectedPatternSettings.CodeEnd8 = codeEditEnd8Ex.AsDBString.ToString();              // 抽出終了コード8
            _patternSettingEx.SelectedPatternSettings.StrValue8 = textBoxString8Ex.Text;                            // 部分一致8
            _patternSettingEx.SelectedPatternSettings.TargetItem9 = comboBoxTargetItem9Ex.SelectedKey;              // 対象項目9
            _patternSettingEx.SelectedPatternSettings.CodeStart9 = codeEditStart9Ex.AsDBString.ToString();          // 抽出開始コード9
            _patternSettingEx.SelectedPatternSettings.CodeEnd9 = codeEditEnd9Ex.AsDBString.ToString();              // 抽出終了コード9
            _patternSettingEx.SelectedPatternSettings.StrValue9 = textBoxString9Ex.Text;                            // 部分一致9
            _patternSettingEx.SelectedPatternSettings.TargetItem10 = comboBoxTargetItem10Ex.SelectedKey;            // 対象項目10
            _patternSettingEx.SelectedPatternSettings.CodeStart10 = codeEditStart10Ex.AsDBString.ToString();        // 抽出開始コード10
            _patternSettingEx.SelectedPatternSettings.CodeEnd10 = codeEditEnd10Ex.AsDBString.ToString();            // 抽出終了コード10
            _patternSettingEx.SelectedPatternSettings.StrValue10 = textBoxString10Ex.Text;                          // 部分一致10
            // The key of the selected radio item is cast straight to SearchMethod, and the cast
            // does not check that the key is a defined member of the enum.
            _patternSettingEx.SelectedPatternSettings.SearchMethod = (PelreLio.Motocho.Win.App.Common.SearchMethod)radioSearchMethod.SelectedKey;    // 検索方法

        }

        /// <summary>
        /// 余剰フレームを隠す処理で使われるイベント
        /// </summary>
        private void editLastControl_Enter(object sender, EventArgs e)
        {
            // 決定ボタンにフォーカス
            this.buttonOK.Focus();
        }

        /// <summary>
        /// 容量オーバーのコード入力項目のスペースを押した場合に発生させる検索ダイアログ
        /// </summary>
        private void Edit_SearchDialogBySpace(object sender, SearchDialogEventArgs e)
        {
            // This handler can be wired to controls of other types; anything that is not an
            // NorlanexCodeTextBox is ignored, since the lookup below needs its UserData and
            // AsDBString.
            if (!(sender is NorlanexCodeTextBox))
                return;

            // strCode stays null unless a lookup dialog closes with OK, and null is what stops the
            // write-back at the end of the handler.
            string strCode = null;
            // The cast cannot throw, because the type check above has already returned for any
            // other sender.
            NorlanexCodeTextBox aceSender = (NorlanexCodeTextBox)sender;

            // UserData.Str1 picks the master, compared with ==, which is ordinal and
            // case-sensitive, so the tag must match these literals exactly.
            if (aceSender.UserData.Str1 == "Goods")
            {
                // 商品マスタ検索ダイアログ
                using (PelreLio.Motocho.Win.App.SearchDialog.GoodsSearchDialog _dialog
                    = new PelreLio.Motocho.Win.App.SearchDialog.GoodsSearchDialog(
                        MotochoWinApp.AppContainer,
                        MotochoWinApp.CorpOperationConfig,
                        GoodsCodeKind.GoodsCode))
                {
                    // Only an OK result takes the selected code; Cancel or closing the dialog
                    // leaves strCode null and the box unchanged.
                    if (_dialog.ShowDialog() == DialogResult.OK)
                    {
                        strCode = _dialog.SelectedCode;
                    }
                }
            }
            else if (aceSender.UserData.Str1 == "GoodsSubCode1")
            {
                // 商品マスタ検索ダイアログ
                using (PelreLio.Motocho.Win.App.SearchDialog.GoodsSearchDialog _dialog
                    = new PelreLio.Motocho.Win.App.SearchDialog.GoodsSearchDialog(
                        MotochoWinApp.AppContainer,
                        MotochoWinApp.CorpOperationConfig,
                        GoodsCodeKind.SubCode1))
                {
                    // This uses the same goods dialog as the "Goods" branch, but with SubCode1 as
                    // the code kind, so the code returned is of that kind.
                    if (_dialog.ShowDialog() == DialogResult.OK)
                    {
                        strCode = _dialog.SelectedCode;
                    }
                }
            }
            else if (aceSender.UserData.Str1 == "GoodsSubCode2")
            {
                // 商品マスタ検索ダイアログ
                using (PelreLio.Motocho.Win.App.SearchDialog.GoodsSearchDialog _dialog
                    = new PelreLio.Motocho.Win.App.SearchDialog.GoodsSearchDialog(
                        MotochoWinApp.AppContainer,
                        MotochoWinApp.CorpOperationConfig,
                        GoodsCodeKind.SubCode2))
                {
                    // This is the same goods dialog again, with SubCode2 as the code kind.
                    if (_dialog.ShowDialog() == DialogResult.OK)
                    {
                        strCode = _dialog.SelectedCode;
                    }
                }
            }
            else if (aceSender.UserData.Str1 == "Customer")
            {
                // 顧客マスタ検索ダイアログ
                using (PelreLio.Motocho.Win.App.SearchDialog.CustomerSearchDialog _dialog
                    = new PelreLio.Motocho.Win.App.SearchDialog.CustomerSearchDialog(
                        MotochoWinApp.AppContainer))
                {
                    // The "Customer" and "Demand" tags open the same customer dialog, and differ
                    // only in this flag: false here, true in the next branch.
                    _dialog.DemandOnly = false;
                    if (_dialog.ShowDialog() == DialogResult.OK)
                    {
                        strCode = _dialog.SelectedCode;
                    }
                }
            }
            else if (aceSender.UserData.Str1 == "Demand")
            {
                // 顧客マスタ検索ダイアログ
                using (PelreLio.Motocho.Win.App.SearchDialog.CustomerSearchDialog _dialog
                    = new PelreLio.Motocho.Win.App.SearchDialog.CustomerSearchDialog(
                        MotochoWinApp.AppContainer))
                {
                    // With DemandOnly true, this branch differs from the "Customer" branch only by
                    // this flag value.
                    _dialog.DemandOnly = true;
                    if (_dialog.ShowDialog() == DialogResult.OK)
                    {
                        strCode = _dialog.SelectedCode;
                    }
                }
            }
            else if (aceSender.UserData.Str1 == "Supplier")
            {
                // 仕入先マスタ検索ダイアログ
                using (PelreLio.Motocho.Win.App.SearchDialog.SupplierSearchDialog _dialog
                    = new PelreLio.Motocho.Win.App.SearchDialog.SupplierSearchDialog(
                        MotochoWinApp.AppContainer))
                {
                    // The "Supplier" and "Payee" tags share the supplier dialog and differ only in
                    // PayeeOnly, false here and true in the next branch.
                    _dialog.PayeeOnly = false;
                    if (_dialog.ShowDialog() == DialogResult.OK)
                    {
                        strCode = _dialog.SelectedCode;
                    }
                }
            }
            else if (aceSender.UserData.Str1 == "Payee")
            {
                // 仕入先マスタ検索ダイアログ
                using (PelreLio.Motocho.Win.App.SearchDialog.SupplierSearchDialog _dialog
                    = new PelreLio.Motocho.Win.App.SearchDialog.SupplierSearchDialog(
                        MotochoWinApp.AppContainer))
                {
                    // PayeeOnly is set to true, and that flag is the only difference between this
                    // branch and the "Supplier" branch.
                    _dialog.PayeeOnly = true;
                    if (_dialog.ShowDialog() == DialogResult.OK)
                    {
                        strCode = _dialog.SelectedCode;
                    }
                }
            }
            else if (aceSender.UserData.Str1 == "ChargePerson")
            {
                // 担当者マスタ検索ダイアログ
                using (PelreLio.Motocho.Win.App.SearchDialog.ChargePersonSearchDialog _dialog
                    = new PelreLio.Motocho.Win.App.SearchDialog.ChargePersonSearchDialog(
                        MotochoWinApp.AppContainer))
                {
                    // Unlike the goods and division dialogs, this dialog is built from the
                    // application container alone.
                    if (_dialog.ShowDialog() == DialogResult.OK)
                    {
                        strCode = _dialog.SelectedCode;
                    }
                }
            }
            else if (aceSender.UserData.Str1 == "Project")
            {
                // プロジェクトマスタ検索ダイアログ
                using (PelreLio.Motocho.Win.App.SearchDialog.ProjectSearchDialog _dialog
                    = new PelreLio.Motocho.Win.App.SearchDialog.ProjectSearchDialog(
                        MotochoWinApp.AppContainer))
                {
                    // Only an OK result yields a code.
                    if (_dialog.ShowDialog() == DialogResult.OK)
                    {
                        strCode = _dialog.SelectedCode;
                    }
                }
            }
            else if (aceSender.UserData.Str1 == "Department")
            {
                // 部門マスタ検索ダイアログ
                using (PelreLio.Motocho.Win.App.SearchDialog.DepartmentSearchDialog _dialog
                    = new PelreLio.Motocho.Win.App.SearchDialog.DepartmentSearchDialog(
                        MotochoWinApp.AppContainer))
                {
                    // As in the other branches, the selected code is read only on OK and the
                    // dialog is disposed by the using block.
                    if (_dialog.ShowDialog() == DialogResult.OK)
                    {
                        strCode = _dialog.SelectedCode;
                    }
                }
            }
            else if (aceSender.UserData.Str1 == "Warehouse")
            {
                // 倉庫マスタ検索ダイアログ
                using (PelreLio.Motocho.Win.App.SearchDialog.WarehouseSearchDialog _dialog
                    = new PelreLio.Motocho.Win.App.SearchDialog.WarehouseSearchDialog(
                        MotochoWinApp.AppContainer))
                {
                    // Only an OK result yields a code.
                    if (_dialog.ShowDialog() == DialogResult.OK)
                    {
                        strCode = _dialog.SelectedCode;
                    }
                }
            }
            else if (aceSender.UserData.Str1 == "CreditCompany")
            {
                // カード会社マスタ検索ダイアログ
                using (PelreLio.Motocho.Win.App.SearchDialog.CreditCompanySearchDialog _dialog
                    = new PelreLio.Motocho.Win.App.SearchDialog.CreditCompanySearchDialog(
                        MotochoWinApp.AppContainer))
                {
                    // Only an OK result yields a code.
                    if (_dialog.ShowDialog() == DialogResult.OK)
                    {
                        strCode = _dialog.SelectedCode;
                    }
                }
            }
            else if (aceSender.UserData.Str1 == "Division")
            {
                // The code kind comes from UserData.Int1, formatted as a string and parsed by
                // Enum.Parse. A numeric string such as "2" parses to the enum value 2 even if no
                // member is defined for it, so the number is not checked here.
                DivisionCodeKind codeKind
                    = (DivisionCodeKind)Enum.Parse(
                        typeof(DivisionCodeKind),
                        aceSender.UserData.Int1.ToString());
                // The division dialog, like the goods dialog, also takes CorpOperationConfig, and
                // it uses the parsed code kind to choose which division codes to list.
                using (PelreLio.Motocho.Win.App.SearchDialog.DivisionSearchDialog _dialog
                    = new PelreLio.Motocho.Win.App.SearchDialog.DivisionSearchDialog(
                        MotochoWinApp.AppContainer,
                        MotochoWinApp.CorpOperationConfig,
                        codeKind))
                {
                    if (_dialog.ShowDialog() == DialogResult.OK)
                    {
                        strCode = _dialog.SelectedCode;
                    }
                }
            }
            else if (aceSender.UserData.Str1 == "CustomerGroup")
            {
                // 得意先グループマスタ
                using (PelreLio.Motocho.Win.App.SearchDialog.CustomerGroupSearchDialog _dialog
                    = new PelreLio.Motocho.Win.App.SearchDialog.CustomerGroupSearchDialog(
                        MotochoWinApp.AppContainer))
                {
                    // Only an OK result yields a code.
                    if (_dialog.ShowDialog() == DialogResult.OK)
                    {
                        strCode = _dialog.SelectedCode;
                    }
                }
            }
            else if (aceSender.UserData.Str1 == "SupplierGroup")
            {
                // 仕入先グループマスタ
                using (PelreLio.Motocho.Win.App.SearchDialog.SupplierGroupSearchDialog _dialog
                    = new PelreLio.Motocho.Win.App.SearchDialog.SupplierGroupSearchDialog(
                        MotochoWinApp.AppContainer))
                {
                    // Only an OK result yields a code.
                    if (_dialog.ShowDialog() == DialogResult.OK)
                    {
                        strCode = _dialog.SelectedCode;
                    }
                }
            }
            else
            {
                // An unknown Str1 tag leaves at once, with no dialog shown, no value written and
                // no key sent.
                return;
            }

            // Only null is skipped, so any non-null code returned by a dialog, even an empty one,
            // is written into the box.
            if (strCode != null)
            {
                // The code is assigned through AsDBString before Enter is sent, so that the box's
                // own Enter handling works on the new value.
                aceSender.AsDBString = strCode;
                // SendWait posts Enter to whichever control has focus and blocks until it has been
                // processed, so the box's Enter handling finishes before the handler returns.
                SendKeys.SendWait("{ENTER}");
            }

        }


        /// <summary>
        /// パターン設定ボタンクリックイベント
        /// </summary>
        private void buttonPatternSetting_Click(object sender, EventArgs e)
        {
            // The active tab decides which holder gets saved, even though the copy below fills
            // both holders.
            if (this.tabControlSearchCondition.SelectedTab == this.tabPageBasic)
            {
                // Index 0 is handled as "no pattern chosen": the handler returns before copying or
                // saving anything.
                if (this.comboBoxSelectPattern.SelectedIndex == 0)
                {
                    // Nothing is saved, and neither holder is changed.
                    return;
                }
                // The copy must run before saving so that the holder has the current screen values
                // and not those from the last load or save.
                ScreenToSelectPatternSettings();
                // The pattern is saved under the combo box's SelectedKey, not its index.
                this._patternSetting.SavePatternSettings(this.comboBoxSelectPattern.SelectedKey);
            }
            else
            {
                // The extended tab has its own pattern combo, and here too index 0 means no
                // pattern.
                if (this.comboBoxSelectPatternEx.SelectedIndex == 0)
                {
                    // Nothing is saved, and neither holder is changed.
                    return;
                }
                // Both holders are refreshed here as well, but only the extended one is saved
                // below.
                ScreenToSelectPatternSettings();
                // The extended holder is saved under the key chosen in the extended combo.
                this._patternSettingEx.SavePatternSettings(this.comboBoxSelectPatternEx.SelectedKey);
            }
        }

        /// <summary>
        /// 抽出条件クリアボタンクリックイベント
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {

            // Clearing affects only the tab that is showing; the other tab keeps its values.
            if (this.tabControlSearchCondition.SelectedTab == this.tabPageBasic)
            {
                // The screen is reset to its defaults first, and the dates are cleared after that,
                // so they end up empty even if the reset filled them in.
                this.SetDefaultScreen(-1);
                //抽出日付FROM
                this.dateStart.Clear();
                //抽出日付TO
                this.dateEnd.Clear();
            }
            else
            {
                // The extended tab is reset through its own default routine, then its two dates
                // are cleared in the same order as on the basic tab.
                this.SetDefaultScreenEx(-1);
                //抽出日付FROM
                this.dateStartEx.Clear();
                //抽出日付TO
                this.dateEndEx.Clear();
            }
        }

        /// <summary>
        /// Opening the drop-down does nothing extra; the target-item list is built when the combo
        /// gains focus instead.
        /// </summary>
        private void comboBoxTargetItem_DropDown(object sender, EventArgs e)
        {
        }

        private void comboBoxTargetItem_Enter(object sender, EventArgs e)
        {
            // The target-item list for the focused combo is built each time it gains focus, so it
            // is ready before the user opens it.
            CreateComboTargetItem(sender, true);
        }
    }
}
