/*
 * Fills one extraction-item combo on the search-condition dialog with the items it may offer, and
 * validates a start/end pair of comparison values. CreateComboTargetItem clears the combo and adds
 * a "指定なし" entry with key -1. It then walks a fixed list of item keys in display order, choosing
 * the customer-side or supplier-side items by SearchMode and dropping items that
 * CorpOperationConfig switches off. Before each add it asks OtherComboBoxSameValueNotAlive whether
 * an earlier combo of the same family already selects that key, so one item cannot be picked
 * twice. CheckRangeError is independent of the combos and reports when a start/end pair is
 * rejected.
 */
using System;
using System.Windows.Forms;
using PelreLio.Motocho.Win.App.Common;
using Norlanex.Bugyo.Win.Forms;
using Norlanex.Win.Forms;
using Norlanex.Data;
using Norlanex.Win.Controls.Bases;
using Norlanex.Bugyo.Types;
#region using 派生

using Norlanex.Win.Controls;

#endregion

namespace PelreLio.Motocho.Win.App
{
    /// <summary>
    /// 抽出条件入力ダイアログ
    /// </summary>
    public partial class SearchConditionDialog : Form
    {
        #region メソッド

        /// <summary>
        /// 抽出項目比較値コンボの生成
        /// 比較値が範囲指定の場合はITEMマスターの参照はしない
        /// </summary>
        /// <param name="combo"></param>
        private void CreateComboTargetItem(object combo, bool DropDown = false)
        {
            // Anything other than an NorlanexComboBox is ignored. The list is only rebuilt for those
            // controls, and the flag is not touched in that case.
            if(combo is NorlanexComboBox) {
                // The creating flag is raised only for a drop-down rebuild, but the finally block
                // below lowers it after every rebuild, including ones with DropDown false.
                if(true == DropDown) {
                    // The flag is shared dialog state and stays true for the whole rebuild, until
                    // the finally block clears it.
                    _comboTargetItemCreating = true;
                }
                // The try/finally lowers the flag even if building the list throws, for example
                // when a configuration name array holds fewer entries than are read below.
                try {
                    // The current key is captured before Items.Clear, because clearing drops the
                    // selection; it is written back as SelectedKey once the new list is built.
                    int comboKeyVal = (combo as NorlanexComboBox).SelectedKey;
                    // The name is parsed into a number below; the name alone also identifies this
                    // combo to OtherComboBoxSameValueNotAlive.
                    string comboName = ((NorlanexComboBox) combo).Name;
                    // Stays 0 if the parse below fails, because int.TryParse writes 0 on failure.
                    int comboNo = 0;
                    // TrimStart removes any leading characters that occur in "comboBoxTargetItem",
                    // not the exact prefix, and TrimEnd removes trailing 'E' and 'x'. Digits are
                    // in neither set, so "comboBoxTargetItem3Ex" becomes "3" and
                    // "comboBoxTargetItem10" becomes "10".
                    int.TryParse(comboName.TrimStart("comboBoxTargetItem".ToCharArray()).TrimEnd("Ex".ToCharArray()), out comboNo);

                    // コンボボックスの項目を一旦クリア。
                    (combo as NorlanexComboBox).Items.Clear();
                    // 先頭にくるアイテムを作っておく。
                    (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(-1, "指定なし"));

                    // Slip number, key 1, is offered in both modes. It is the first real item
                    // after "指定なし", so it keeps index 1 unless an earlier combo already selects
                    // it.
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 1)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(1, "伝票No."));
                    }
                    // Sales-slip mode offers the customer and billing keys 11 to 15. Every other
                    // SlipKind falls to the else branch, which offers the supplier and payee keys
                    // 21 to 25 instead; the two key ranges never appear together.
                    if(SearchMode == SlipKind.SalesSlip) {
                        // 得意先コード’13/11/25 145884変数->項目変更対応
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 11)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(11, "得意先コード"));
                        }
                        // 得意先名１
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 12)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(12, "得意先名１"));
                        }
                        // 請求先コード
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 13)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(13, "請求先コード"));
                        }
                        // 請求先名１
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 14)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(14, "請求先名１"));
                        }
                        // 得意先担当者名
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 15)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(15, "得意先担当者名"));
                        }
                    }else {
                        // 仕入先コード
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 21)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(21, "仕入先コード"));
                        }
                        // 仕入先名1
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 22)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(22, "仕入先名１"));
                        }
                        // 支払先コード
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 23)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(23, "支払先コード"));
                        }
                        // 支払先名１
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 24)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(24, "支払先名１"));
                        }
                        // 仕入先担当者名
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 25)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(25, "仕入先担当者名"));
                        }
                    }
                    // 部門コード
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 31)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(31, "部門コード"));
                    }

                    // 担当者コード
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 33)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(33, "担当者コード"));
                    }

                    // '2007/09/18 No.2
                    // プロジェクトコード
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 34)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(34, MotochoWinApp.CorpOperationConfig.ProjectItemName + "コード"));
                    }
                    // Direct-ship name (42) and credit-company code (43) exist only in sales-slip
                    // mode; the supplier side has no counterpart here.
                    if(SearchMode == SlipKind.SalesSlip) {
                        // 2007/12/21 配送先名１ add
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 42)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(42, "直送先名１"));
                        }

                        //信販会社コード
                        if (OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 43))
                        {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(43, "信販会社コード"));
                        }
                    }
                    // 摘要
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 51)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(51, "摘要"));
                    }

                    // '2007/09/18 No.3
                    // 摘要２
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 52)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(52, "摘要２"));
                    }

                    // '2007/09/18 No.4
                    // 摘要３
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 53)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(53, "摘要３"));
                    }

                    // 商品コード
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 61)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(61, "商品コード"));
                    }

                    // 原紙／規格名
                    // 原紙／規格コードを使用しない場合は抽出対象外とする。
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 62) &&
                        MotochoWinApp.CorpOperationConfig.ConfigSubCode1 != GoodsCodeType.NoUse) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(62,
                            MotochoWinApp.CorpOperationConfig.SubCode1ItemName));
                    }

                    // 色／荷姿／kg
                    // 色／荷姿／kgコードを使用しない場合は抽出対象外とする。
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 63) &&
                        MotochoWinApp.CorpOperationConfig.ConfigSubCode2 != GoodsCodeType.NoUse) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(63,
                            MotochoWinApp.CorpOperationConfig.SubCode2ItemName));
                    }
                    // 商品名
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 67)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(67, "商品名"));
                    }
                    // 商品名2
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 68) &&
                        MotochoWinApp.CorpOperationConfig.ConfigUseGoodsName2 == DoOrNot.Do) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(68,
                            MotochoWinApp.CorpOperationConfig.GoodsName2ItemName));
                    }
                    // 商品名3
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 69) &&
                        MotochoWinApp.CorpOperationConfig.ConfigUseGoodsName3 == DoOrNot.Do) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(69,
                            MotochoWinApp.CorpOperationConfig.GoodsName3ItemName));
                    }

                    // 注文番号
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 81)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(81, "注文No."));
                    }
                    // Warehouse code, key 82, is added with only the duplicate check, with no
                    // configuration switch and no mode branch.
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 82)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(82, "倉庫コード"));
                    }
                    #region '13/10/16 145334 多言語化(仕入先任意１～４、得意先任意１～４は要望による追加)

                    // 備考
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 91)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(91, "備考"));
                    }

                    // 任意項目名称1～5
                    // （得意先任意１）
                    if(SearchMode == SlipKind.SalesSlip) {
                        // The five customer free-item keys are 1000 plus an index, and the labels
                        // come from CustomerDivisionItemName entries 0 to 4. Key 1003, for
                        // example, is labelled with entry 3. The supplier branch uses the same
                        // pattern with keys 2000 to 2004, as do the goods keys 3000 to 3004 below.
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 1000)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(1000,
                                MotochoWinApp.CorpOperationConfig.CustomerDivisionItemName[0]));
                        }
                        // （得意先任意２）
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 1001)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(1001,
                                MotochoWinApp.CorpOperationConfig.CustomerDivisionItemName[1]));
                        }
                        // （得意先任意３）
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 1002)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(1002,
                                MotochoWinApp.CorpOperationConfig.CustomerDivisionItemName[2]));
                        }
                        // （得意先任意４）
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 1003)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(1003,
                                MotochoWinApp.CorpOperationConfig.CustomerDivisionItemName[3]));
                        }
                        // （得意先任意５）
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 1004)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(1004,
                                MotochoWinApp.CorpOperationConfig.CustomerDivisionItemName[4]));
                        }
                    } else {
                        // （仕入先任意１）
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 2000)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(2000,
                                MotochoWinApp.CorpOperationConfig.SupplierDivisionItemName[0]));
                        }
                        // （仕入先任意２）
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 2001)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(2001,
                                MotochoWinApp.CorpOperationConfig.SupplierDivisionItemName[1]));
                        }
                        // （仕入先任意３）
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 2002)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(2002,
                                MotochoWinApp.CorpOperationConfig.SupplierDivisionItemName[2]));
                        }
                        // （仕入先任意４）
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 2003)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(2003,
                                MotochoWinApp.CorpOperationConfig.SupplierDivisionItemName[3]));
                        }
                        // （仕入先任意５）
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 2004)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(2004,
                                MotochoWinApp.CorpOperationConfig.SupplierDivisionItemName[4]));
                        }
                    }
                    // （商品任意１）
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 3000)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(3000,
                            MotochoWinApp.CorpOperationConfig.GoodsDivisionItemName[0]));
                    }
                    // （商品任意２）
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 3001)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(3001,
                            MotochoWinApp.CorpOperationConfig.GoodsDivisionItemName[1]));
                    }
                    // （商品任意３）
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 3002)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(3002,
                            MotochoWinApp.CorpOperationConfig.GoodsDivisionItemName[2]));
                    }
                    // （商品任意４）
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 3003)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(3003,
                            MotochoWinApp.CorpOperationConfig.GoodsDivisionItemName[3]));
                    }
                    // （商品任意５）
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 3004)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(3004,
                            MotochoWinApp.CorpOperationConfig.GoodsDivisionItemName[4]));
                    }
                    // （倉庫任意）
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 4000)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(4000,
                            MotochoWinApp.CorpOperationConfig.WarehouseDivisionItemName));
                    }
                    // （担当者任意）
                    if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 5000)) {
                        (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(5000,
                            MotochoWinApp.CorpOperationConfig.ChargePersonDivisionItemName));
                    }
                    #endregion //　'13/10/16 145334
                    // Group code is offered in both modes under the same label, but with a
                    // different key: 400 for sales slips and 500 otherwise. Code that reads the
                    // selected key can therefore tell which side was searched.
                    if(SearchMode == SlipKind.SalesSlip) {
                        #region 「伝票、見積、受注」用 PAC

                        // Key 400 is the sales-side group code.
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 400)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(400, "グループコード"));
                        }

                        #endregion
                    } else {
                        // Key 500 is the non-sales group code.
                        if(OtherComboBoxSameValueNotAlive(combo as NorlanexComboBox, 500)) {
                            (combo as NorlanexComboBox).Items.Add(new NorlanexComboValue(500, "グループコード"));
                        }
                    }
                    (combo as NorlanexComboBox).SelectedKey = comboKeyVal;
                }finally {
                    // Clears the creating flag whatever DropDown was and whether or not the
                    // rebuild threw, so a flag raised by a caller is also lowered here.
                    _comboTargetItemCreating = false;
                }
            }
        }

        /// <summary>
        /// 引数"compareValue"と等しい比較値がコンボに在るかを判定して、在る場合はfalseを返却する。
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="compareValue"></param>
        /// <returns></returns>
        private bool OtherComboBoxSameValueNotAlive(object combo, int compareValue) {
            // True means the key is free and may be offered. It stays true unless an earlier combo
            // of the same family has that key selected.
            bool result = true;
            // Stays empty when the argument is not an NorlanexComboBox; in that case the loop
            // never runs and the method returns true.
            string comboName = string.Empty;
            // Empty for plain combos, so the names searched are "comboBoxTargetItem1" to
            // "comboBoxTargetItem10". "Ex" combos get the suffix, so each family is checked only
            // against itself and a key used in a plain combo is still offered in an Ex combo.
            string exStr = string.Empty;

            // A non-combo argument skips the search and yields true, which means "offer the item".
            if(combo is NorlanexComboBox) {
                // The combo's own name serves two purposes: it chooses the family, and it marks
                // where the search in the loop below stops.
                comboName = (combo as NorlanexComboBox).Name;
                // 抽出項目比較値コンボが拡張(Ex)かを判定
                if(comboName.EndsWith("Ex")) {
                    // Only the exact trailing text "Ex" selects the extended family.
                    exStr = "Ex";
                }

                // 現状抽出項目比較値コンボは10個
                for(int i = 1; i <= 10; i++) {
                    // The names are built for indexes 1 to 10. The cast throws if a control found
                    // under that name is not an NorlanexComboBox. A missing control (null) is skipped.
                    NorlanexComboBox ctrl = 
                        (NorlanexComboBox) FindControlByFieldName(this, "comboBoxTargetItem" + i.ToString() + exStr.Trim());
                    // Missing names are skipped, so a dialog with fewer than ten combos in a
                    // family still works.
                    if(null != ctrl) {
                        // 抽出項目比較値コンボは先頭から検索して"combo"まで検索したら終了する。
                        if(ctrl.Name == comboName) {
                            // The search stops at the combo being rebuilt, so only combos before
                            // it are checked. When comboBoxTargetItem3 is rebuilt, combos 1 and 2
                            // are examined; a key chosen in combo 5 is still offered in combo 3,
                            // so earlier combos win.
                            break;
                        }

                        // 指定なしでは無い場合
                        if(ctrl.SelectedIndex > 0 && ctrl.SelectedKey == compareValue) {
                            // SelectedIndex 0 is the "指定なし" entry that is always added first, so a
                            // combo left unspecified never blocks a key. For example, if combo 1
                            // has key 61 selected at an index above 0, key 61 is withheld from
                            // combo 2.
                            result = false;
                            // One clash is enough, so the remaining combos are not examined.
                            break;
                        }
                    }
                }
            }

            // False means another combo already uses the key, and the caller then does not add
            // that item.
            return result;
        }

        /// <summary>
        /// （除く）で指定された比較値の範囲チェック
        /// 抽出項目比較値が"（除く）"の場合かつ範囲指定かつ開始比較値が終了比較値以上かつ終了比較値が「0」以外＝＞NGのチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckRangeError(int index, string startVal, string endVal) {
            // Only a positive index with both values non-empty is checked. A zero or negative
            // index, or an empty start or end, returns false, so no error is reported.
            if(index > 0 && !string.IsNullOrEmpty(startVal) && !string.IsNullOrEmpty(endVal)) {
                // An end value made only of zeros, such as "000", trims to an empty string. That
                // skips both checks, so a zero end is never treated as a range error.
                if(endVal.TrimStart(new char[] { '0' }).Length > 0) {
                    // string.CompareTo compares text using the current culture, not as numbers. A
                    // start of "9" and an end of "10" therefore compare as greater, and the method
                    // reports an error even though 9 < 10 numerically.
                    if(startVal.CompareTo(endVal) > 0) {
                        // True means the range is rejected: the start sorts after the end.
                        return true;
                    }
                    // 2007/08/09 品番の指定が0の場合、品番未登録のものが抽出されるため
                    if(startVal.TrimStart(new char[] { '0' }).Length == 0) {
                        // A start made only of zeros, such as "00", is rejected when the end is
                        // non-zero. The comment above gives the reason: a zero start would match
                        // records whose number is not registered.
                        return true;
                    }
                }
            }

            // Reached when no check fired, including when the end value is all zeros; false means
            // the pair is accepted.
            return false;
        }
        #endregion // メソッド

    }
}
