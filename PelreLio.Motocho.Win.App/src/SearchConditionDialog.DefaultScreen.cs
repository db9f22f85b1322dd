/*
 * Fills the search-condition dialog's controls from saved pattern settings: SetDefaultScreen fills
 * the basic-conditions tab from _patternSetting, and SetDefaultScreenEx fills the exclusion tab
 * from _patternSettingEx. Both take a pattern key. A negative key clears the held settings, while
 * zero or more loads that pattern. After either path the controls are copied from
 * SelectedPatternSettings, so the clear or load has to run first. The two methods share
 * buttonPatternSetting, and each one changes it only while its own tab is selected. Each of the
 * ten target-item rows is set from its stored key, and its code range and string are filled only
 * when the combo ends up past index 0.
 */
using System.Windows.Forms;

namespace PelreLio.Motocho.Win.App
{
    /// <summary>
    /// 抽出条件設定画面クラス
    /// </summary>
    public partial class SearchConditionDialog : Form
    {
        #region 基本タブ

        /// <summary>
        /// 画面選択指定値によってデフォルト値を設定
        ///  初期化
        ///  -画面起動時
        ///  -何らかのパターンがロードされた時
        ///  -他フォームからコールされた時
        /// </summary>
        /// <param name="selectKey">パターンキー(-1:初期化する。0:システム設定条件を読み込む)</param>
        private void SetDefaultScreen(int selectKey)
        {
            // ◆画面の初期化
            if (selectKey < 0)
            {
                // パターン設定情報クラスをクリア
                _patternSetting.SelectedPatternSettings.Clear();
            }
            // ◆各パターン
            else
            {
                // 「新規パターン」は編集さえてられているので、パターン編集ボタンを有効・無効を切り替えない
                // [0:新規パターン] -> [初期化]以外の場合
                if (selectKey > 0)
                {
                    // タブ「基本条件」表示の場合は、パターン編集ボタンを有効化
                    if (tabControlSearchCondition.SelectedTab == tabPageBasic)
                    {
                        // Keys above zero name a stored pattern, so the pattern edit button is
                        // enabled. The check on the selected tab stops a basic-tab load from
                        // changing the button while the exclusion tab, which uses the same button,
                        // is in front.
                        buttonPatternSetting.Enabled = true;
                    }
                }
                else
                {
                    // タブ「基本条件」表示の場合は、パターン編集ボタンを無効化
                    if (tabControlSearchCondition.SelectedTab == tabPageBasic)
                    {
                        // Only key 0 can reach here, because negative keys take the clearing
                        // branch above. The button is disabled only when the basic tab is showing,
                        // and LoadPatternSettings is still called with 0 below.
                        buttonPatternSetting.Enabled = false;
                    }
                }
                // パターン設定情報をロード
                _patternSetting.LoadPatternSettings(selectKey);
            }

            // From here on, every control is read from SelectedPatternSettings whichever branch
            // ran, so after a negative key the controls show whatever Clear left in that object.
            comboBoxDateKind.SelectedKey = _patternSetting.SelectedPatternSettings.DateKind;
            dateStart.DateTimeValue = _patternSetting.SelectedPatternSettings.DateStart;
            dateEnd.DateTimeValue = _patternSetting.SelectedPatternSettings.DateEnd;

            // Slip division is applied by key in the same way as the date kind, with no check
            // against the dates above.
            comboBoxSlipDivision.SelectedKey = _patternSetting.SelectedPatternSettings.SlipDivision;

            // The eight detail-division flags map one to one onto the eight check boxes, in index
            // order 0 to 7, with no filtering or validation.
            checkBoxDetailDivision_0.Checked = _patternSetting.SelectedPatternSettings.DetailDivision_0;
            checkBoxDetailDivision_1.Checked = _patternSetting.SelectedPatternSettings.DetailDivision_1;
            checkBoxDetailDivision_2.Checked = _patternSetting.SelectedPatternSettings.DetailDivision_2;
            checkBoxDetailDivision_3.Checked = _patternSetting.SelectedPatternSettings.DetailDivision_3;
            checkBoxDetailDivision_4.Checked = _patternSetting.SelectedPatternSettings.DetailDivision_4;
            checkBoxDetailDivision_5.Checked = _patternSetting.SelectedPatternSettings.DetailDivision_5;
            checkBoxDetailDivision_6.Checked = _patternSetting.SelectedPatternSettings.DetailDivision_6;
            checkBoxDetailDivision_7.Checked = _patternSetting.SelectedPatternSettings.DetailDivision_7;

            // A stored target item of zero or less counts as unset and is mapped to key -1 for the
            // combo. For example, TargetItem1 = 0 or -5 gives SelectedKey = -1, while TargetItem1
            // = 3 gives SelectedKey = 3.
            if (_patternSetting.SelectedPatternSettings.TargetItem1 <= 0)
            {
                comboBoxTargetItem1.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem1.SelectedKey = _patternSetting.SelectedPatternSettings.TargetItem1;
            }

            // The branch uses the combo's SelectedIndex after the key was applied, not the stored
            // value. A stored key that leaves the combo at index 0 or below is therefore handled
            // the same way as an unset one.
            if (comboBoxTargetItem1.SelectedIndex <= 0)
            {
                // Forcing index 0 puts the row on its first entry. The start code, end code and
                // string controls of this row are not assigned in this case, so they keep whatever
                // they held before the call.
                comboBoxTargetItem1.SelectedIndex = 0;
            }
            else
            {
                // Only when the combo sits past index 0 are slot 1's start code, end code and
                // string value copied in, each through the control's AsDBString property.
                codeEditStart1.AsDBString = _patternSetting.SelectedPatternSettings.CodeStart1;
                codeEditEnd1.AsDBString = _patternSetting.SelectedPatternSettings.CodeEnd1;
                textBoxString1.AsDBString = _patternSetting.SelectedPatternSettings.StrValue1;
            }

            // Slots 2 to 10 repeat slot 1's two steps. First, a stored key of zero or less becomes
            // -1 on the combo. Second, the code range and string are written only if the combo's
            // SelectedIndex then ends above 0, otherwise the index is forced to 0.
            if (_patternSetting.SelectedPatternSettings.TargetItem2 <= 0)
            {
                comboBoxTargetItem2.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem2.SelectedKey = _patternSetting.SelectedPatternSettings.TargetItem2;
            }

            // As with slot 1, this check reads the combo's state after the key assignment just
            // above, so the two steps must stay in this order.
            if (comboBoxTargetItem2.SelectedIndex <= 0)
            {
                comboBoxTargetItem2.SelectedIndex = 0;
            }
            else
            {
                codeEditStart2.AsDBString = _patternSetting.SelectedPatternSettings.CodeStart2;
                codeEditEnd2.AsDBString = _patternSetting.SelectedPatternSettings.CodeEnd2;
                textBoxString2.AsDBString = _patternSetting.SelectedPatternSettings.StrValue2;
            }

            if (_patternSetting.SelectedPatternSettings.TargetItem3 <= 0)
            {
                comboBoxTargetItem3.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem3.SelectedKey = _patternSetting.SelectedPatternSettings.TargetItem3;
            }

            if (comboBoxTargetItem3.SelectedIndex <= 0)
            {
                comboBoxTargetItem3.SelectedIndex = 0;
            }
            else
            {
                codeEditStart3.AsDBString = _patternSetting.SelectedPatternSettings.CodeStart3;
                codeEditEnd3.AsDBString = _patternSetting.SelectedPatternSettings.CodeEnd3;
                textBoxString3.AsDBString = _patternSetting.SelectedPatternSettings.StrValue3;
            }

            if (_patternSetting.SelectedPatternSettings.TargetItem4 <= 0)
            {
                comboBoxTargetItem4.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem4.SelectedKey = _patternSetting.SelectedPatternSettings.TargetItem4;
            }

            if (comboBoxTargetItem4.SelectedIndex <= 0)
            {
                comboBoxTargetItem4.SelectedIndex = 0;
            }
            else
            {
                codeEditStart4.AsDBString = _patternSetting.SelectedPatternSettings.CodeStart4;
                codeEditEnd4.AsDBString = _patternSetting.SelectedPatternSettings.CodeEnd4;
                textBoxString4.AsDBString = _patternSetting.SelectedPatternSettings.StrValue4;
            }

            if (_patternSetting.SelectedPatternSettings.TargetItem5 <= 0)
            {
                comboBoxTargetItem5.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem5.SelectedKey = _patternSetting.SelectedPatternSettings.TargetItem5;
            }

            if (comboBoxTargetItem5.SelectedIndex <= 0)
            {
                comboBoxTargetItem5.SelectedIndex = 0;
            }
            else
            {
                codeEditStart5.AsDBString = _patternSetting.SelectedPatternSettings.CodeStart5;
                codeEditEnd5.AsDBString = _patternSetting.SelectedPatternSettings.CodeEnd5;
                textBoxString5.AsDBString = _patternSetting.SelectedPatternSettings.StrValue5;
            }

            // Slot 6 follows the same rule. Each slot reads only its own numbered fields
            // (TargetItem6, CodeStart6, CodeEnd6, StrValue6), so a slot can be changed without
            // affecting the others.
            if (_patternSetting.SelectedPatternSettings.TargetItem6 <= 0)
            {
                comboBoxTargetItem6.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem6.SelectedKey = _patternSetting.SelectedPatternSettings.TargetItem6;
            }

            if (comboBoxTargetItem6.SelectedIndex <= 0)
            {
                comboBoxTargetItem6.SelectedIndex = 0;
            }
            else
            {
                codeEditStart6.AsDBString = _patternSetting.SelectedPatternSettings.CodeStart6;
                codeEditEnd6.AsDBString = _patternSetting.SelectedPatternSettings.CodeEnd6;
                textBoxString6.AsDBString = _patternSetting.SelectedPatternSettings.StrValue6;
            }

            if (_patternSetting.SelectedPatternSettings.TargetItem7 <= 0)
            {
                comboBoxTargetItem7.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem7.SelectedKey = _patternSetting.SelectedPatternSettings.TargetItem7;
            }

            if (comboBoxTargetItem7.SelectedIndex <= 0)
            {
                comboBoxTargetItem7.SelectedIndex = 0;
            }
            else
            {
                codeEditStart7.AsDBString = _patternSetting.SelectedPatternSettings.CodeStart7;
                codeEditEnd7.AsDBString = _patternSetting.SelectedPatternSettings.CodeEnd7;
                textBoxString7.AsDBString = _patternSetting.SelectedPatternSettings.StrValue7;
            }

            if (_patternSetting.SelectedPatternSettings.TargetItem8 <= 0)
            {
                comboBoxTargetItem8.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem8.SelectedKey = _patternSetting.SelectedPatternSettings.TargetItem8;
            }

            if (comboBoxTargetItem8.SelectedIndex <= 0)
            {
                comboBoxTargetItem8.SelectedIndex = 0;
            }
            else
            {
                codeEditStart8.AsDBString = _patternSetting.SelectedPatternSettings.CodeStart8;
                codeEditEnd8.AsDBString = _patternSetting.SelectedPatternSettings.CodeEnd8;
                textBoxString8.AsDBString = _patternSetting.SelectedPatternSettings.StrValue8;
            }

            if (_patternSetting.SelectedPatternSettings.TargetItem9 <= 0)
            {
                comboBoxTargetItem9.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem9.SelectedKey = _patternSetting.SelectedPatternSettings.TargetItem9;
            }

            if (comboBoxTargetItem9.SelectedIndex <= 0)
            {
                // When slot 9 stays at index 0, its code and string controls are again left
                // untouched rather than cleared.
                comboBoxTargetItem9.SelectedIndex = 0;
               
            }
            else
            {
                codeEditStart9.AsDBString = _patternSetting.SelectedPatternSettings.CodeStart9;
                codeEditEnd9.AsDBString = _patternSetting.SelectedPatternSettings.CodeEnd9;
                textBoxString9.AsDBString = _patternSetting.SelectedPatternSettings.StrValue9;
            }

            // Slot 10 is the last target-item row on this tab, handled by the same zero-or-less to
            // -1 mapping.
            if (_patternSetting.SelectedPatternSettings.TargetItem10 <= 0)
            {
                comboBoxTargetItem10.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem10.SelectedKey = _patternSetting.SelectedPatternSettings.TargetItem10;
            }

            if (comboBoxTargetItem10.SelectedIndex <= 0)
            {
                // Index 0 is forced here too, leaving slot 10's code and string controls as they
                // were.
                comboBoxTargetItem10.SelectedIndex = 0;
               
            }
            else
            {
                codeEditStart10.AsDBString = _patternSetting.SelectedPatternSettings.CodeStart10;
                codeEditEnd10.AsDBString = _patternSetting.SelectedPatternSettings.CodeEnd10;
                textBoxString10.AsDBString = _patternSetting.SelectedPatternSettings.StrValue10;
            }
            
            // The unique flag exists only on the basic tab. The exclusion method has no
            // counterpart and sets the search method instead.
            checkBoxUnique.Checked = _patternSetting.SelectedPatternSettings.Unique;
        }

        #endregion

        #region 除外タブ

        /// <summary>
        /// 画面選択指定値によってデフォルト値を設定
        ///  初期化
        ///  -画面起動時
        ///  -何らかのパターンがロードされた時
        ///  -他フォームからコールされた時
        /// </summary>
        /// <param name="selectKey">パターンキー(-1:初期化する。0:システム設定条件を読み込む)</param>
        private void SetDefaultScreenEx(int selectKey)
        {
            // ◆画面の初期化
            if (selectKey < 0)
            {
                // パターン設定情報クラスをクリア
                _patternSettingEx.SelectedPatternSettings.Clear();
            }
            // ◆各パターン
            else
            {
                // 「新規パターン」は編集さえてられているので、パターン編集ボタンを有効・無効を切り替えない
                // [0:新規パターン] -> [初期化]以外の場合
                if (selectKey > 0)
                {
                    // タブ「除外条件」表示の場合は、パターン編集ボタンを有効化
                    if (tabControlSearchCondition.SelectedTab == tabPageExclusion)
                    {
                        // Same rule as on the basic tab, but tied to tabPageExclusion, so the
                        // shared button reflects whichever tab is in front when a pattern is
                        // loaded.
                        buttonPatternSetting.Enabled = true;
                    }
                }
                else
                {
                    // タブ「除外条件」表示の場合は、パターン編集ボタンを無効化
                    if (tabControlSearchCondition.SelectedTab == tabPageExclusion)
                    {
                        // Key 0 on the exclusion side disables the button only while the exclusion
                        // tab is showing. A load for this tab while the basic tab is in front
                        // leaves the button as it was.
                        buttonPatternSetting.Enabled = false;
                    }
                }
                // パターン設定情報をロード
                _patternSettingEx.LoadPatternSettings(selectKey);
            }

            // The exclusion tab reads _patternSettingEx, a settings object separate from the basic
            // tab's. Loading or clearing a pattern here leaves the basic-tab controls and their
            // settings untouched.
            comboBoxDateKindEx.SelectedKey = _patternSettingEx.SelectedPatternSettings.DateKind;
            dateStartEx.DateTimeValue = _patternSettingEx.SelectedPatternSettings.DateStart;
            dateEndEx.DateTimeValue = _patternSettingEx.SelectedPatternSettings.DateEnd;

            // This tab has no detail-division check boxes, so the target-item rows follow directly
            // after the slip division.
            comboBoxSlipDivisionEx.SelectedKey = _patternSettingEx.SelectedPatternSettings.SlipDivision;
            
            // Rows 1 to 10 use the same two-step rule as on the basic tab. A stored key of zero or
            // less becomes -1, then the code range and string are written only if the combo's
            // SelectedIndex ends above 0.
            if (_patternSettingEx.SelectedPatternSettings.TargetItem1 <= 0)
            {
                comboBoxTargetItem1Ex.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem1Ex.SelectedKey = _patternSettingEx.SelectedPatternSettings.TargetItem1;
            }

            if (comboBoxTargetItem1Ex.SelectedIndex <= 0)
            {
                // As on the basic tab, the row's code and string controls keep their earlier
                // contents when the combo stays at index 0.
                comboBoxTargetItem1Ex.SelectedIndex = 0;
            }
            else
            {
                // Slot 1's start code, end code and string value come from the exclusion settings
                // object, not the basic one, even though the field names match.
                codeEditStart1Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeStart1;
                codeEditEnd1Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeEnd1;
                textBoxString1Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.StrValue1;
            }

            if (_patternSettingEx.SelectedPatternSettings.TargetItem2 <= 0)
            {
                comboBoxTargetItem2Ex.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem2Ex.SelectedKey = _patternSettingEx.SelectedPatternSettings.TargetItem2;
            }

            if (comboBoxTargetItem2Ex.SelectedIndex <= 0)
            {
                comboBoxTargetItem2Ex.SelectedIndex = 0;
            }
            else
            {
                codeEditStart2Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeStart2;
                codeEditEnd2Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeEnd2;
                textBoxString2Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.StrValue2;
            }

            if (_patternSettingEx.SelectedPatternSettings.TargetItem3 <= 0)
            {
                comboBoxTargetItem3Ex.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem3Ex.SelectedKey = _patternSettingEx.SelectedPatternSettings.TargetItem3;
            }

            if (comboBoxTargetItem3Ex.SelectedIndex <= 0)
            {
                comboBoxTargetItem3Ex.SelectedIndex = 0;
            }
            else
            {
                codeEditStart3Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeStart3;
                codeEditEnd3Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeEnd3;
                textBoxString3Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.StrValue3;
            }

            if (_patternSettingEx.SelectedPatternSettings.TargetItem4 <= 0)
            {
                comboBoxTargetItem4Ex.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem4Ex.SelectedKey = _patternSettingEx.SelectedPatternSettings.TargetItem4;
            }

            if (comboBoxTargetItem4Ex.SelectedIndex <= 0)
            {
                comboBoxTargetItem4Ex.SelectedIndex = 0;
            }
            else
            {
                codeEditStart4Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeStart4;
                codeEditEnd4Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeEnd4;
                textBoxString4Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.StrValue4;
            }

            if (_patternSettingEx.SelectedPatternSettings.TargetItem5 <= 0)
            {
                comboBoxTargetItem5Ex.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem5Ex.SelectedKey = _patternSettingEx.SelectedPatternSettings.TargetItem5;
            }

            if (comboBoxTargetItem5Ex.SelectedIndex <= 0)
            {
                comboBoxTargetItem5Ex.SelectedIndex = 0;
            }
            else
            {
                codeEditStart5Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeStart5;
                codeEditEnd5Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeEnd5;
                textBoxString5Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.StrValue5;
            }

            // Slot 6 on the exclusion tab is filled the same way, reading only its own numbered
            // fields from _patternSettingEx.
            if (_patternSettingEx.SelectedPatternSettings.TargetItem6 <= 0)
            {
                comboBoxTargetItem6Ex.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem6Ex.SelectedKey = _patternSettingEx.SelectedPatternSettings.TargetItem6;
            }

            if (comboBoxTargetItem6Ex.SelectedIndex <= 0)
            {
                comboBoxTargetItem6Ex.SelectedIndex = 0;
            }
            else
            {
                codeEditStart6Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeStart6;
                codeEditEnd6Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeEnd6;
                textBoxString6Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.StrValue6;
            }

            if (_patternSettingEx.SelectedPatternSettings.TargetItem7 <= 0)
            {
                comboBoxTargetItem7Ex.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem7Ex.SelectedKey = _patternSettingEx.SelectedPatternSettings.TargetItem7;
            }

            if (comboBoxTargetItem7Ex.SelectedIndex <= 0)
            {
                comboBoxTargetItem7Ex.SelectedIndex = 0;
            }
            else
            {
                codeEditStart7Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeStart7;
                codeEditEnd7Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeEnd7;
                textBoxString7Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.StrValue7;
            }

            if (_patternSettingEx.SelectedPatternSettings.TargetItem8 <= 0)
            {
                comboBoxTargetItem8Ex.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem8Ex.SelectedKey = _patternSettingEx.SelectedPatternSettings.TargetItem8;
            }

            if (comboBoxTargetItem8Ex.SelectedIndex <= 0)
            {
                comboBoxTargetItem8Ex.SelectedIndex = 0;
            }
            else
            {
                codeEditStart8Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeStart8;
                codeEditEnd8Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeEnd8;
                textBoxString8Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.StrValue8;
            }

            if (_patternSettingEx.SelectedPatternSettings.TargetItem9 <= 0)
            {
                comboBoxTargetItem9Ex.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem9Ex.SelectedKey = _patternSettingEx.SelectedPatternSettings.TargetItem9;
            }

            if (comboBoxTargetItem9Ex.SelectedIndex <= 0)
            {
                comboBoxTargetItem9Ex.SelectedIndex = 0;
                
            }
            else
            {
                codeEditStart9Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeStart9;
                codeEditEnd9Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeEnd9;
                textBoxString9Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.StrValue9;
            }

            // Slot 10 is the last exclusion row; the search-method radio group is set only after
            // all ten rows.
            if (_patternSettingEx.SelectedPatternSettings.TargetItem10 <= 0)
            {
                comboBoxTargetItem10Ex.SelectedKey = -1;
            }
            else
            {
                comboBoxTargetItem10Ex.SelectedKey = _patternSettingEx.SelectedPatternSettings.TargetItem10;
            }

            if (comboBoxTargetItem10Ex.SelectedIndex <= 0)
            {
                comboBoxTargetItem10Ex.SelectedIndex = 0;
                
            }
            else
            {
                codeEditStart10Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeStart10;
                codeEditEnd10Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.CodeEnd10;
                textBoxString10Ex.AsDBString = _patternSettingEx.SelectedPatternSettings.StrValue10;
            }

            // SearchMethod is cast to int for the comparison, so the underlying numeric value 0
            // triggers the substitution, whatever member name it carries.
            if ((int)_patternSettingEx.SelectedPatternSettings.SearchMethod == 0)
            {
                // A stored 0 is replaced with key 1 before it reaches the radio group. For
                // example, a stored 0 shows key 1 and a stored 2 shows key 2.
                radioSearchMethod.SelectedKey = 1; // デフォルト値を画面と区別
            }
            else
            {
                // Any non-zero value, including a negative one, is passed through unchanged as the
                // radio group's key.
                radioSearchMethod.SelectedKey = (int)_patternSettingEx.SelectedPatternSettings.SearchMethod;
            }
        }

            #endregion
    }
}
