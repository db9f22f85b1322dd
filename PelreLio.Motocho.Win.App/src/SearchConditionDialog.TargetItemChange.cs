/*
 * Handles a change in any search-item combo box of the condition dialog in three steps: it lays
 * out the value controls in that combo's row, then keeps the later rows of the same set
 * consistent, then enables or disables the row combos in order. The rows come in two sets of ten:
 * combos with plain names and combos whose names end in "Ex". Each change touches only the set of
 * the combo that raised it. For a chosen key, the row shows either a free-text box or a code box,
 * which is configured through MotochoWinApp.BugyoControlUtility or from lengths and item names in
 * MotochoWinApp.CorpOperationConfig and MotochoWinApp.GroupMasters. Clearing a row, or picking a
 * key that a later row already holds, can reset later rows to index 0, and a combo stays enabled
 * only while every earlier combo in its set has an index other than 0.
 */
using System;
using System.Windows.Forms;

using Norlanex.Extensions;
using Norlanex.Win.Controls;
using Norlanex.Win.Controls.Bases;
using Norlanex.Utilities;
using Norlanex.Types;
using Norlanex.Data;

using Norlanex.Bugyo;
using Norlanex.Bugyo.Types;
using Norlanex.Bugyo.Connection;
using Norlanex.Bugyo.Sales;
using Norlanex.Bugyo.Win.Forms;

namespace PelreLio.Motocho.Win.App
{
    public partial class SearchConditionDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// 検索項目コンボボックスのSelectedIndexChangedイベント
        /// </summary>
        private void comboBoxTargetItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every comboBoxTargetItem row, in both the standard and the "Ex" set, shares this
            // handler. Whatever raised the event must be an NorlanexComboBox, because sender is cast
            // to it throughout.
            if (sender is NorlanexComboBox)
            {
                // While _comboTargetItemCreating is true, the handler returns before doing
                // anything. Combos that are filled or changed with the flag set therefore get no
                // layout change, no cascade and no enabling pass.
                if (this._comboTargetItemCreating == true)
                {
                    return;
                }

                // Index 0 is the unselected entry. The row goes back to its idle layout, and the
                // cascade further down may reset later rows of the same set.
                if (((NorlanexComboBox)sender).SelectedIndex == 0)
                {
                    //未選択
                    Control ctrl = ((NorlanexComboBox)sender).Parent;
                    // Each condition row is expected to sit in its own Panel holding one combo,
                    // one NorlanexTextBox, one NorlanexLabel and one NorlanexCodeTextBox. If the parent is not
                    // a Panel, the value controls are left as they are, but the later-row cascade
                    // below still runs.
                    if (ctrl is Panel)
                    {
                        // In the idle layout the free-text box is emptied and hidden, the label is
                        // shown, and the code box stays visible but is emptied and disabled. This
                        // way no value typed for the previous key remains in either input.
                        foreach (Control c in ctrl.Controls)
                        {
                            //検索対象項目コンボボックスが未選択の場合、検索値Textboxを非表示にする
                            if (c is NorlanexTextBox)
                            {
                                ((NorlanexTextBox)c).Clear();
                                ((NorlanexTextBox)c).Visible = false;
                            }
                            if (c is NorlanexLabel)
                            {
                                ((NorlanexLabel)c).Visible = true;
                            }
                            if (c is NorlanexCodeTextBox)
                            {
                                ((NorlanexCodeTextBox)c).Visible = true;
                                ((NorlanexCodeTextBox)c).Clear();
                                // The code box stays disabled until a key that matches a code
                                // branch below turns it back on.
                                c.Enabled = false;
                            }
                        }
                    }
                }
                else
                {
                    //未選択以外
                    Control ctrl = ((NorlanexComboBox)sender).Parent;
                    // The same Panel rule as in the unselected path applies here. With any other
                    // parent, none of the value controls change for the new key, but the cascade
                    // and the enabling pass still run.
                    if (ctrl is Panel)
                    {
                        // Children are matched by type only, so every control of a given type in
                        // the Panel gets the same treatment for the selected key.
                        foreach (Control c in ctrl.Controls)
                        {
                            // These fourteen keys take a free-typed value. The text box is shown,
                            // and the label and code box are hidden. The text box keeps whatever
                            // it held, because only the unselected path clears it.
                            if (((NorlanexComboBox)sender).SelectedKey == 12 ||
                                ((NorlanexComboBox)sender).SelectedKey == 14 ||
                                ((NorlanexComboBox)sender).SelectedKey == 22 ||
                                ((NorlanexComboBox)sender).SelectedKey == 24 ||
                                ((NorlanexComboBox)sender).SelectedKey == 15 ||
                                ((NorlanexComboBox)sender).SelectedKey == 25 ||
                                ((NorlanexComboBox)sender).SelectedKey == 42 ||
                                ((NorlanexComboBox)sender).SelectedKey == 51 ||
                                ((NorlanexComboBox)sender).SelectedKey == 52 ||
                                ((NorlanexComboBox)sender).SelectedKey == 53 ||
                                ((NorlanexComboBox)sender).SelectedKey == 67 ||
                                ((NorlanexComboBox)sender).SelectedKey == 68 ||
                                ((NorlanexComboBox)sender).SelectedKey == 69 ||
                                ((NorlanexComboBox)sender).SelectedKey == 91 
                                    )
                            {
                                //通常テキスト
                                if (c is NorlanexTextBox)
                                {                                    
                                    c.Visible = true;
                                }
                                if (c is NorlanexLabel)
                                {
                                    c.Visible = false;                                    
                                }
                                // On this path the code box is only hidden; its contents and
                                // Enabled state are left as they were.
                                if(c is NorlanexCodeTextBox)
                                {
                                    c.Visible = false;
                                    
                                }
                            }
                            else
                            {
                                // Any other key is handled as a code entry. The text box is hidden
                                // and the label shown, and the code box is shown, emptied and then
                                // set up by the branch chain below. A key that matches no branch
                                // is sent back to index 0 by the final else.
                                if (c is NorlanexTextBox)
                                {
                                    c.Visible = false;                                                       
                                }
                                if (c is NorlanexLabel)
                                {
                                    c.Visible = true;
                                }
                                if (c is NorlanexCodeTextBox)
                                {   
                                    // dbLength is the DBLength given to every division branch:
                                    // keys 3000 to 3004, 1000 to 1004, 2000 to 2004, 4000 and
                                    // 5000. In those branches, key 3000+n reads index n of the
                                    // goods-division arrays, 1000+n reads the customer-division
                                    // arrays, and 2000+n reads the supplier-division arrays. For
                                    // example, key 3002 gets CodeLength
                                    // TheNoOfGoodsDivisionCodeFigure[2], DBLength 10, and a
                                    // message that starts with GoodsDivisionItemName[2]. Keys 400
                                    // and 500 instead take both lengths from
                                    // GroupMasters.GroupCodeDbLength.
                                    int dbLength = 10;
                                    // Clearing before the box is reconfigured keeps a code typed
                                    // for the previous key from being carried into a box with
                                    // another length or lookup.
                                    c.Visible = true;
                                    ((NorlanexCodeTextBox)c).Clear();

                                    #region -- ComboBoxKeyゼロ件より、Controlを取得して、属性を表示コードテキストに適用 --

                                    //伝票
                                    if (((NorlanexComboBox)sender).SelectedKey == 1 ||
                                        ((NorlanexComboBox)sender).SelectedKey == 2 ||
                                        ((NorlanexComboBox)sender).SelectedKey == 3 ||
                                        ((NorlanexComboBox)sender).SelectedKey == 4 ||
                                        ((NorlanexComboBox)sender).SelectedKey == 5)
                                    {
                                        // Keys 1 to 5 share one setup. Str1 is set to an empty
                                        // string here, while every other code branch stores a tag
                                        // name in it.
                                        MotochoWinApp.BugyoControlUtility.SetSlipNoTextBoxProperty((NorlanexCodeTextBox)c);
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "";
                                    }//得意先
                                    else if (((NorlanexComboBox)sender).SelectedKey == 11)
                                    {
                                        // Str1 records which kind of code the box now takes. It is
                                        // the only thing this branch sets on the box beyond what
                                        // the helper applies.
                                        MotochoWinApp.BugyoControlUtility.SetCustomerCodeTextBoxProperty((NorlanexCodeTextBox)c);
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Customer";
                                    }//請求先
                                    else if (((NorlanexComboBox)sender).SelectedKey == 13)
                                    {
                                        // Keys 11 and 13 use the same customer-code helper. Key 13
                                        // then overrides only the focus message, and it does so
                                        // after the helper call so that any message set by the
                                        // helper is replaced.
                                        MotochoWinApp.BugyoControlUtility.SetCustomerCodeTextBoxProperty((NorlanexCodeTextBox)c);
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = "請求先コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Demand";
                                    }//仕入先
                                    else if (((NorlanexComboBox)sender).SelectedKey == 21)
                                    {
                                        // Keys 21 and 23 follow the same pattern as 11 and 13: a
                                        // shared supplier-code helper, with key 23 overriding the
                                        // focus message afterwards.
                                        MotochoWinApp.BugyoControlUtility.SetSupplierCodeTextBoxProperty((NorlanexCodeTextBox)c);
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Supplier";
                                    }//支払先
                                    else if (((NorlanexComboBox)sender).SelectedKey == 23)
                                    {
                                        // The message override comes after the helper call for the
                                        // same reason as in the key 13 branch.
                                        MotochoWinApp.BugyoControlUtility.SetSupplierCodeTextBoxProperty((NorlanexCodeTextBox)c);
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = "支払先コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Payee";
                                    }//商品
                                    else if (((NorlanexComboBox)sender).SelectedKey == 61)
                                    {
                                        // Key 61 calls the goods helper without a GoodsCodeKind
                                        // argument, unlike keys 62 and 63 below.
                                        MotochoWinApp.BugyoControlUtility.SetGoodsCodeTextBoxProperty((NorlanexCodeTextBox)c);
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Goods";
                                    }//商品（商品2）
                                    else if (((NorlanexComboBox)sender).SelectedKey == 62)
                                    {
                                        // Key 62 uses GoodsCodeKind.SubCode1, and key 63 below uses
                                        // SubCode2. This makes the box take the matching goods
                                        // sub-code length.
                                        MotochoWinApp.BugyoControlUtility.SetGoodsCodeTextBoxProperty((NorlanexCodeTextBox)c, GoodsCodeKind.SubCode1);
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "GoodsSubCode1";
                                    }//商品（商品3）
                                    else if (((NorlanexComboBox)sender).SelectedKey == 63)
                                    {
                                        // The Str1 tags "GoodsSubCode1" and "GoodsSubCode2" are
                                        // what tell a key 62 box from a key 63 box once the helper
                                        // has run.
                                        MotochoWinApp.BugyoControlUtility.SetGoodsCodeTextBoxProperty((NorlanexCodeTextBox)c, GoodsCodeKind.SubCode2);
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "GoodsSubCode2";
                                    }//担当者
                                    else if (((NorlanexComboBox)sender).SelectedKey == 33)
                                    {
                                        // From this branch through key 43, each key maps to
                                        // exactly one helper call and one Str1 tag.
                                        MotochoWinApp.BugyoControlUtility.SetChargePersonCodeTextBoxProperty((NorlanexCodeTextBox)c);
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "ChargePerson";
                                    }//案件
                                    else if (((NorlanexComboBox)sender).SelectedKey == 34)
                                    {
                                        MotochoWinApp.BugyoControlUtility.SetProjectCodeTextBoxProperty((NorlanexCodeTextBox)c);
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Project";
                                    }//部門
                                    else if (((NorlanexComboBox)sender).SelectedKey == 31)
                                    {
                                        MotochoWinApp.BugyoControlUtility.SetDepartmentCodeTextBoxProperty((NorlanexCodeTextBox)c);
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Department";
                                    }//倉庫
                                    else if (((NorlanexComboBox)sender).SelectedKey == 82)
                                    {
                                        MotochoWinApp.BugyoControlUtility.SetWarehouseCodeTextBoxProperty((NorlanexCodeTextBox)c);
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Warehouse";
                                    }//クレジット会社
                                    else if (((NorlanexComboBox)sender).SelectedKey == 43)
                                    {
                                        // The division branches after this one set CodeLength,
                                        // DBLength and the message by hand instead of through a
                                        // helper. All of them store "Division" in Str1, so Int1
                                        // carries the key itself to tell the seventeen division
                                        // keys apart.
                                        MotochoWinApp.BugyoControlUtility.SetCreditCompanyCodeTextBoxProperty((NorlanexCodeTextBox)c);
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "CreditCompany";
                                    }//商品分類
                                    else if (((NorlanexComboBox)sender).SelectedKey == 3000)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = MotochoWinApp.CorpOperationConfig.TheNoOfGoodsDivisionCodeFigure[0];
                                        ((NorlanexCodeTextBox)c).DBLength = dbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = MotochoWinApp.CorpOperationConfig.GoodsDivisionItemName[0] + "コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Division";
                                        ((NorlanexCodeTextBox)c).UserData.Int1 = 3000;
                                    }
                                    else if (((NorlanexComboBox)sender).SelectedKey == 3001)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = MotochoWinApp.CorpOperationConfig.TheNoOfGoodsDivisionCodeFigure[1];
                                        ((NorlanexCodeTextBox)c).DBLength = dbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = MotochoWinApp.CorpOperationConfig.GoodsDivisionItemName[1] + "コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Division";
                                        ((NorlanexCodeTextBox)c).UserData.Int1 = 3001;
                                    }
                                    else if (((NorlanexComboBox)sender).SelectedKey == 3002)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = MotochoWinApp.CorpOperationConfig.TheNoOfGoodsDivisionCodeFigure[2];
                                        ((NorlanexCodeTextBox)c).DBLength = dbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = MotochoWinApp.CorpOperationConfig.GoodsDivisionItemName[2] + "コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Division";
                                        ((NorlanexCodeTextBox)c).UserData.Int1 = 3002;
                                    }
                                    else if (((NorlanexComboBox)sender).SelectedKey == 3003)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = MotochoWinApp.CorpOperationConfig.TheNoOfGoodsDivisionCodeFigure[3];
                                        ((NorlanexCodeTextBox)c).DBLength = dbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = MotochoWinApp.CorpOperationConfig.GoodsDivisionItemName[3] + "コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Division";
                                        ((NorlanexCodeTextBox)c).UserData.Int1 = 3003;
                                    }
                                    else if (((NorlanexComboBox)sender).SelectedKey == 3004)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = MotochoWinApp.CorpOperationConfig.TheNoOfGoodsDivisionCodeFigure[4];
                                        ((NorlanexCodeTextBox)c).DBLength = dbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = MotochoWinApp.CorpOperationConfig.GoodsDivisionItemName[4] + "コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Division";
                                        ((NorlanexCodeTextBox)c).UserData.Int1 = 3004;
                                    }
                                    //得意先分類
                                    else if (((NorlanexComboBox)sender).SelectedKey == 1000)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = MotochoWinApp.CorpOperationConfig.TheNoOfCustomerDivisionCodeFigure[0];
                                        ((NorlanexCodeTextBox)c).DBLength = dbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = MotochoWinApp.CorpOperationConfig.CustomerDivisionItemName[0] + "コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Division";
                                        ((NorlanexCodeTextBox)c).UserData.Int1 = 1000;
                                    }
                                    else if (((NorlanexComboBox)sender).SelectedKey == 1001)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = MotochoWinApp.CorpOperationConfig.TheNoOfCustomerDivisionCodeFigure[1];
                                        ((NorlanexCodeTextBox)c).DBLength = dbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = MotochoWinApp.CorpOperationConfig.CustomerDivisionItemName[1] + "コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Division";
                                        ((NorlanexCodeTextBox)c).UserData.Int1 = 1001;
                                    }
                                    else if (((NorlanexComboBox)sender).SelectedKey == 1002)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = MotochoWinApp.CorpOperationConfig.TheNoOfCustomerDivisionCodeFigure[2];
                                        ((NorlanexCodeTextBox)c).DBLength = dbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = MotochoWinApp.CorpOperationConfig.CustomerDivisionItemName[2] + "コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Division";
                                        ((NorlanexCodeTextBox)c).UserData.Int1 = 1002;
                                    }
                                    else if (((NorlanexComboBox)sender).SelectedKey == 1003)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = MotochoWinApp.CorpOperationConfig.TheNoOfCustomerDivisionCodeFigure[3];
                                        ((NorlanexCodeTextBox)c).DBLength = dbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = MotochoWinApp.CorpOperationConfig.CustomerDivisionItemName[3] + "コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Division";
                                        ((NorlanexCodeTextBox)c).UserData.Int1 = 1003;
                                    }
                                    else if (((NorlanexComboBox)sender).SelectedKey == 1004)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = MotochoWinApp.CorpOperationConfig.TheNoOfCustomerDivisionCodeFigure[4];
                                        ((NorlanexCodeTextBox)c).DBLength = dbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = MotochoWinApp.CorpOperationConfig.CustomerDivisionItemName[4] + "コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Division";
                                        ((NorlanexCodeTextBox)c).UserData.Int1 = 1004;
                                    }//仕入先分類
                                    else if (((NorlanexComboBox)sender).SelectedKey == 2000)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = MotochoWinApp.CorpOperationConfig.TheNoOfSupplierDivisionCodeFigure[0];
                                        ((NorlanexCodeTextBox)c).DBLength = dbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = MotochoWinApp.CorpOperationConfig.SupplierDivisionItemName[0] + "コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Division";
                                        ((NorlanexCodeTextBox)c).UserData.Int1 = 2000;
                                    }
                                    else if (((NorlanexComboBox)sender).SelectedKey == 2001)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = MotochoWinApp.CorpOperationConfig.TheNoOfSupplierDivisionCodeFigure[1];
                                        ((NorlanexCodeTextBox)c).DBLength = dbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = MotochoWinApp.CorpOperationConfig.SupplierDivisionItemName[1] + "コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Division";
                                        ((NorlanexCodeTextBox)c).UserData.Int1 = 2001;
                                    }
                                    else if (((NorlanexComboBox)sender).SelectedKey == 2002)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = MotochoWinApp.CorpOperationConfig.TheNoOfSupplierDivisionCodeFigure[2];
                                        ((NorlanexCodeTextBox)c).DBLength = dbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = MotochoWinApp.CorpOperationConfig.SupplierDivisionItemName[2] + "コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Division";
                                        ((NorlanexCodeTextBox)c).UserData.Int1 = 2002;
                                    }
                                    else if (((NorlanexComboBox)sender).SelectedKey == 2003)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = MotochoWinApp.CorpOperationConfig.TheNoOfSupplierDivisionCodeFigure[3];
                                        ((NorlanexCodeTextBox)c).DBLength = dbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = MotochoWinApp.CorpOperationConfig.SupplierDivisionItemName[3] + "コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Division";
                                        ((NorlanexCodeTextBox)c).UserData.Int1 = 2003;
                                    }
                                    else if (((NorlanexComboBox)sender).SelectedKey == 2004)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = MotochoWinApp.CorpOperationConfig.TheNoOfSupplierDivisionCodeFigure[4];
                                        ((NorlanexCodeTextBox)c).DBLength = dbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = MotochoWinApp.CorpOperationConfig.SupplierDivisionItemName[4] + "コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Division";
                                        ((NorlanexCodeTextBox)c).UserData.Int1 = 2004;
                                    }//倉庫分類
                                    else if (((NorlanexComboBox)sender).SelectedKey == 4000)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = MotochoWinApp.CorpOperationConfig.TheNoOfWarehouseDivisionCodeFigure;
                                        ((NorlanexCodeTextBox)c).DBLength = dbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = MotochoWinApp.CorpOperationConfig.WarehouseDivisionItemName + "コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Division";
                                        ((NorlanexCodeTextBox)c).UserData.Int1 = 4000;
                                    }
                                    //担当者分類
                                    else if (((NorlanexComboBox)sender).SelectedKey == 5000)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = MotochoWinApp.CorpOperationConfig.TheNoOfChargePersonDivisionCodeFigure;
                                        ((NorlanexCodeTextBox)c).DBLength = dbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = MotochoWinApp.CorpOperationConfig.ChargePersonDivisionItemName + "コードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "Division";
                                        ((NorlanexCodeTextBox)c).UserData.Int1 = 5000;
                                    }
                                    //得意先グループ
                                    else if (((NorlanexComboBox)sender).SelectedKey == 400)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = (int)MotochoWinApp.GroupMasters.GroupCodeDbLength;
                                        ((NorlanexCodeTextBox)c).DBLength = (int)MotochoWinApp.GroupMasters.GroupCodeDbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = "グループコードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "CustomerGroup";
                                    }
                                    //仕入先グループ
                                    else if (((NorlanexComboBox)sender).SelectedKey == 500)
                                    {
                                        ((NorlanexCodeTextBox)c).CodeLength = (int)MotochoWinApp.GroupMasters.GroupCodeDbLength;
                                        ((NorlanexCodeTextBox)c).DBLength = (int)MotochoWinApp.GroupMasters.GroupCodeDbLength;
                                        ((NorlanexCodeTextBox)c).FocusMessage.InputMessage = "グループコードを入力して下さい。[検索] => Spaceキー";
                                        ((NorlanexCodeTextBox)c).UserData.Str1 = "SupplierGroup";
                                    }
                                    else
                                    {
                                        ((NorlanexComboBox)sender).SelectedIndex = 0;
                                    }
                                    #endregion

                                    // For a key that matched no branch, the final else has already
                                    // set the combo to index 0, so this test fails and the code
                                    // box is not enabled. Every matched key keeps an index above 0
                                    // and enables the box.
                                    if (((NorlanexComboBox)sender).SelectedIndex > 0)
                                    {
                                        // This is the only place in the handler that turns a code
                                        // box back on after the unselected path disabled it.
                                        c.Enabled = true;
                                    }
                                }
                            }
                        }
                    }
                }

                // ConstUserData.Int2 is used as the row number of this combo. The name of the
                // following row's combo is built from it, so it has to match the number in the
                // combo's name.
                int itemNo = ((NorlanexComboBox)sender).ConstUserData.Int2;
                // Both values are read after the layout step. A key that fell through to the final
                // else has already been reset to index 0 there, so clearFollowing is true for it
                // as well.
                int selectedKey = ((NorlanexComboBox)sender).SelectedKey;
                bool clearFollowing = ((NorlanexComboBox)sender).SelectedIndex == 0;
                // isStandard and suffix send the cascade lookup and the enabling pass to the set
                // that the changed combo belongs to.
                bool isStandard = true;
                string suffix = string.Empty;
                // A name ending in "Ex" marks the second set of ten rows. Any other name counts as
                // the standard set.
                if (((Control)sender).Name.EndsWith("Ex"))
                {
                    suffix = "Ex";
                    isStandard = false;
                }
                // The cascade runs only when the next row's combo is found and has an index other
                // than 0. If that row is unselected, rows after it are not reset here, but the
                // enabling pass below disables them.
                object nextCombo = FindControlByFieldName(this, "comboBoxTargetItem" + (itemNo + 1).ToString() + suffix.Trim());
                if (nextCombo != null && ((NorlanexComboBox)nextCombo).SelectedIndex != 0)
                {
                    // Example: row 3 changes to key 11 while rows 4, 5 and 6 hold keys 12, 11 and
                    // 13. Row 4 differs and is kept. Row 5 repeats 11 and is reset, which sets
                    // clearFollowing, so row 6 and every later row with an index other than 0 are
                    // reset too. If row 3 had gone to index 0 instead, rows 4 to 10 would all be
                    // reset.
                    for (int i = itemNo + 1; i <= 10; i++)
                    {
                        // Each row from the next one up to row 10 is looked up by the same name
                        // pattern. A row whose combo is not found is skipped.
                        NorlanexComboBox combo = (NorlanexComboBox)FindControlByFieldName(this, "comboBoxTargetItem" + i.ToString() + suffix.Trim());
                        if (combo != null && combo.SelectedIndex != 0)
                        {
                            // A row at index -1, with no item selected at all, is also brought to
                            // index 0, whatever key the changed row holds.
                            if (clearFollowing || combo.SelectedIndex == -1)
                            {
                                combo.SelectedIndex = 0;
                            }
                            else if (combo.SelectedKey == selectedKey)
                            {
                                // From the first duplicate of the new key onward, every later row
                                // with an index other than 0 is reset, not just further
                                // duplicates.
                                combo.SelectedIndex = 0;
                                clearFollowing = true;
                            }
                        }
                    }
                }
                // enable turns false at the first combo in the set whose index is 0 and never
                // turns true again. So each combo from row 2 on is enabled only when every earlier
                // row has an index other than 0. Example: rows 1 and 2 are selected and row 3 is
                // at 0; then rows 2 and 3 are enabled and rows 4 to 10 are disabled. Row 1 is
                // never changed here.
                bool enable = true;
                if (isStandard)
                {
                    // Index -1 does not count as unselected in this chain, so a row at -1 does not
                    // disable the rows after it.
                    if (comboBoxTargetItem1.SelectedIndex == 0)
                    {
                        enable = false;
                    }
                    // Each combo's Enabled value is set from the rows before it, before that
                    // combo's own index is checked for the next row.
                    this.comboBoxTargetItem2.Enabled = enable;
                    if (comboBoxTargetItem2.SelectedIndex == 0)
                    {
                        enable = false;
                    }
                    this.comboBoxTargetItem3.Enabled = enable;
                    if (comboBoxTargetItem3.SelectedIndex == 0)
                    {
                        enable = false;
                    }
                    this.comboBoxTargetItem4.Enabled = enable;
                    if (comboBoxTargetItem4.SelectedIndex == 0)
                    {
                        enable = false;
                    }
                    this.comboBoxTargetItem5.Enabled = enable;
                    if (comboBoxTargetItem5.SelectedIndex == 0)
                    {
                        enable = false;
                    }
                    this.comboBoxTargetItem6.Enabled = enable;
                    if (comboBoxTargetItem6.SelectedIndex == 0)
                    {
                        enable = false;
                    }
                    this.comboBoxTargetItem7.Enabled = enable;
                    if (comboBoxTargetItem7.SelectedIndex == 0)
                    {
                        enable = false;
                    }
                    this.comboBoxTargetItem8.Enabled = enable;
                    if (comboBoxTargetItem8.SelectedIndex == 0)
                    {
                        enable = false;
                    }
                    this.comboBoxTargetItem9.Enabled = enable;
                    if (comboBoxTargetItem9.SelectedIndex == 0)
                    {
                        enable = false;
                    }
                    this.comboBoxTargetItem10.Enabled = enable;
                    // Returning here keeps the Ex pass from running when a standard-set combo
                    // changed.
                    return;
                }
                // The same enabling chain runs for the Ex set, starting from
                // comboBoxTargetItem1Ex. Here too, the first combo of the set is read but never
                // enabled or disabled.
                if (comboBoxTargetItem1Ex.SelectedIndex == 0)
                {
                    enable = false;
                }
                this.comboBoxTargetItem2Ex.Enabled = enable;
                if (comboBoxTargetItem2Ex.SelectedIndex == 0)
                {
                    enable = false;
                }
                this.comboBoxTargetItem3Ex.Enabled = enable;
                if (comboBoxTargetItem3Ex.SelectedIndex == 0)
                {
                    enable = false;
                }
                this.comboBoxTargetItem4Ex.Enabled = enable;
                if (comboBoxTargetItem4Ex.SelectedIndex == 0)
                {
                    enable = false;
                }
                this.comboBoxTargetItem5Ex.Enabled = enable;
                if (comboBoxTargetItem5Ex.SelectedIndex == 0)
                {
                    enable = false;
                }
                this.comboBoxTargetItem6Ex.Enabled = enable;
                if (comboBoxTargetItem6Ex.SelectedIndex == 0)
                {
                    enable = false;
                }
                this.comboBoxTargetItem7Ex.Enabled = enable;
                if (comboBoxTargetItem7Ex.SelectedIndex == 0)
                {
                    enable = false;
                }
                this.comboBoxTargetItem8Ex.Enabled = enable;
                if (comboBoxTargetItem8Ex.SelectedIndex == 0)
                {
                    enable = false;
                }
                this.comboBoxTargetItem9Ex.Enabled = enable;
                if (comboBoxTargetItem9Ex.SelectedIndex == 0)
                {
                    enable = false;
                }
                // comboBoxTargetItem10Ex is the last combo of the set, so its own index is not
                // checked.
                this.comboBoxTargetItem10Ex.Enabled = enable;
            }
        }
    }
}
