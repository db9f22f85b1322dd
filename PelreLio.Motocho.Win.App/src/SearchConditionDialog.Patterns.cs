/*
 * Event handlers for the search condition dialog: a guide button, two pattern combo boxes (basic
 * and extended tab) whose selection sets the screen from the selected key, and a pattern button.
 * The pattern button opens the pattern settings form for the current tab. It rebuilds that tab's
 * combo items only when the form returns OK, then sets the selection again so the screen matches
 * the list.
 */
using Norlanex.Data;
using PelreLio.Motocho.Win.App.Common;
using System;
using System.Linq;
using System.Windows.Forms;

namespace PelreLio.Motocho.Win.App
{
    /// <summary>
    /// 条件指定ダイアログ
    /// </summary>
    public partial class SearchConditionDialog : Form
    {

        #region イベント

        private void buttonGuide_Click(object sender, EventArgs e)
        {
            AppLib.ShowGuideDialog(GuideIndex.SearchCondition);
        }

        private void comboBoxSelectPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on each change of the basic tab selection, including the reselection done in
            // buttonPattern_Click.
            SetDefaultScreen(comboBoxSelectPattern.SelectedKey);
        }

        private void comboBoxSelectPatternEx_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetDefaultScreenEx(comboBoxSelectPatternEx.SelectedKey);
        }

        /// <summary>
        /// 抽出パターンのボタンをクリック
        /// </summary>
        private void buttonPattern_Click(object sender, EventArgs e)
        {
            if (tabControlSearchCondition.SelectedTab == tabPageBasic)
            {
                // ベースタブ
                int itemsCount = comboBoxSelectPattern.Items.Count;
                // The count and index are read before the form opens so the list can be compared
                // afterwards.
                int selectedIndex = comboBoxSelectPattern.SelectedIndex;
                // false opens the settings for the basic tab patterns; the extended tab passes
                // true.
                using (SearchConditionPatternsSettingForm f = new SearchConditionPatternsSettingForm(SearchMode, false))
                {
                    if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        _patternSetting.comboBoxSelectPatternItemsCreate(ref comboBoxSelectPattern);
                    }
                    f.Dispose();
                }
                // Clearing to -1 first makes the next assignment a change of index even when the
                // same index is restored, so the selection change handler runs again.
                comboBoxSelectPattern.SelectedIndex = -1;
                // A changed count selects the last item, e.g. 4 items becoming 5 selects index 4;
                // with an unchanged count, such as after Cancel, index 2 of 5 stays 2.
                if (itemsCount != comboBoxSelectPattern.Items.Count)
                {
                    comboBoxSelectPattern.SelectedIndex = comboBoxSelectPattern.Items.Count - 1;
                }
                else
                {
                    if (selectedIndex < comboBoxSelectPattern.Items.Count)
                    {
                        comboBoxSelectPattern.SelectedIndex = selectedIndex;
                    }
                    else
                    {
                        comboBoxSelectPattern.SelectedIndex = comboBoxSelectPattern.Items.Count - 1;
                    }
                }
            }
            else
            {
                // 拡張タブ
                {
                    int itemsCount = comboBoxSelectPatternEx.Items.Count;
                    int selectedIndex = comboBoxSelectPatternEx.SelectedIndex;
                    using (SearchConditionPatternsSettingForm f = new SearchConditionPatternsSettingForm(SearchMode, true))
                    {
                        if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            _patternSettingEx.comboBoxSelectPatternItemsCreate(ref comboBoxSelectPatternEx);
                        }
                        f.Dispose();
                    }
                    comboBoxSelectPatternEx.SelectedIndex = -1;
                    if (itemsCount != comboBoxSelectPatternEx.Items.Count)
                    {
                        comboBoxSelectPatternEx.SelectedIndex = comboBoxSelectPatternEx.Items.Count - 1;
                    }
                    else
                    {
                        if (selectedIndex < comboBoxSelectPatternEx.Items.Count)
                        {
                            comboBoxSelectPatternEx.SelectedIndex = selectedIndex;
                        }
                        else
                        {
                            // The basic tab falls back to the last item here, but this tab falls
                            // back to the first.
                            comboBoxSelectPatternEx.SelectedIndex = 0;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
