/*
 * Builds a search-condition form for sales or purchase slips. It has a basic set of target-item
 * rows, date and division choices, and a parallel exclusion set whose controls carry the Ex
 * suffix. Assigning SearchMode is the step that builds everything mode-specific: it creates one
 * pattern store per set, sets the form title and fills the date-kind, slip-division, target-item
 * and pattern combos. The Shown handler then restores the last chosen pattern indices from user
 * settings, and FormClosed writes them back, each keyed by mode, so SearchMode must be set before
 * the form is shown. Result and ResultEx are created empty in the constructor and exposed through
 * getter-only properties.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using Norlanex.Utilities;
using Norlanex.Extensions;
using Norlanex.Data;
using Norlanex.Win.Forms;
using Norlanex.Win.Controls;
using Norlanex.Win.Controls.Bases;

using Norlanex.Bugyo.Types;
using Norlanex.Bugyo.Connection;

using PelreLio.Motocho.Win.App.Common;
using PelreLio.Motocho.Win.App.Properties;

namespace PelreLio.Motocho.Win.App
{
    /// <summary>検索条件ダイアログ</summary>
    public partial class SearchConditionDialog : Form
    {
        /// <summary>
        /// Starts at default(SlipKind), so a dialog that is never given a mode skips all of the
        /// mode-specific population below.
        /// </summary>
        private SlipKind _searchMode;
        /// <summary>
        /// The setter works only on an actual change, so assigning the same mode again neither
        /// rebuilds the combos nor replaces the pattern stores.
        /// </summary>
        public SlipKind SearchMode
        {
            get { return _searchMode; }
            set
            {
                if (_searchMode != value)
                {
                    _searchMode = value;

                    // The second argument separates the basic store (false) from the exclusion
                    // store (true); both are replaced for the new mode before any control is
                    // touched.
                    _patternSetting = new SearchConditionPatterns(_searchMode, false);
                    _patternSettingEx = new SearchConditionPatterns(_searchMode, true);

                    // The stores above are replaced even for default(SlipKind), but no control is
                    // updated, so changing back to default leaves the previous mode's title,
                    // labels and combo items in place.
                    if (_searchMode != default(SlipKind))
                    {
                        // Only SalesSlip and BuySlip set a title and lists here; any other
                        // non-default kind skips the switch yet still gets the target-item and
                        // pattern combos built below.
                        switch (_searchMode)
                        {
                            case SlipKind.SalesSlip:
                                this.Text = "売上伝票 - 検索条件";
                                // Items are cleared first because the setter can run again for a
                                // different mode; without this, a switch from sales to purchase
                                // would append a second list after the first. Date-kind values are
                                // 0 and 1 in both modes, and only the captions differ.
                                comboBoxDateKind.Items.Clear();
                                comboBoxDateKind.Items.Add(new NorlanexComboValue(0, "売上日付"));
                                comboBoxDateKind.Items.Add(new NorlanexComboValue(1, "請求日付"));

                                comboBoxSlipDivision.Items.Clear();
                                // -1 is the all-range entry and is kept apart from the real
                                // division codes, which start at 0; sales uses codes 0 to 2.
                                comboBoxSlipDivision.Items.Add(new NorlanexComboValue(-1, "全範囲"));
                                comboBoxSlipDivision.Items.Add(new NorlanexComboValue(0, "掛売上"));
                                comboBoxSlipDivision.Items.Add(new NorlanexComboValue(1, "現金売上"));
                                comboBoxSlipDivision.Items.Add(new NorlanexComboValue(2, "クレジット"));

                                // Only detail-division checkboxes 0 and 3 are relabeled per mode;
                                // checkboxes 1, 2 and 4 to 7 keep whatever text the designer gave
                                // them.
                                groupBoxDetailDivision.Text = "売上区分";
                                checkBoxDetailDivision_0.Text = "売上";
                                checkBoxDetailDivision_3.Text = "雑売";

                                // The exclusion tab receives the same date-kind items and values
                                // as the basic tab, so a value read from either combo maps to the
                                // same date kind.
                                comboBoxDateKindEx.Items.Clear();
                                comboBoxDateKindEx.Items.Add(new NorlanexComboValue(0, "売上日付"));
                                comboBoxDateKindEx.Items.Add(new NorlanexComboValue(1, "請求日付"));

                                comboBoxSlipDivisionEx.Items.Clear();
                                comboBoxSlipDivisionEx.Items.Add(new NorlanexComboValue(-1, "全範囲"));
                                comboBoxSlipDivisionEx.Items.Add(new NorlanexComboValue(0, "掛売上"));
                                comboBoxSlipDivisionEx.Items.Add(new NorlanexComboValue(1, "現金売上"));
                                comboBoxSlipDivisionEx.Items.Add(new NorlanexComboValue(2, "クレジット"));
                                break;
                            case SlipKind.BuySlip:

                                // Purchase mode uses the same value scheme with one extra division
                                // code, 3, so the division combo has five entries here against
                                // four for sales.
                                this.Text = "仕入伝票 - 検索条件";
                                comboBoxDateKind.Items.Clear();
                                comboBoxDateKind.Items.Add(new NorlanexComboValue(0, "仕入日付"));
                                comboBoxDateKind.Items.Add(new NorlanexComboValue(1, "精算日付"));

                                comboBoxSlipDivision.Items.Clear();
                                comboBoxSlipDivision.Items.Add(new NorlanexComboValue(-1, "全範囲"));
                                comboBoxSlipDivision.Items.Add(new NorlanexComboValue(0, "掛仕入"));
                                comboBoxSlipDivision.Items.Add(new NorlanexComboValue(1, "現金仕入"));
                                comboBoxSlipDivision.Items.Add(new NorlanexComboValue(2, "未払買入"));
                                comboBoxSlipDivision.Items.Add(new NorlanexComboValue(3, "現金買入"));

                                groupBoxDetailDivision.Text = "仕入区分";
                                checkBoxDetailDivision_0.Text = "仕入";
                                checkBoxDetailDivision_3.Text = "雑仕";

                                comboBoxDateKindEx.Items.Clear();
                                comboBoxDateKindEx.Items.Add(new NorlanexComboValue(0, "仕入日付"));
                                comboBoxDateKindEx.Items.Add(new NorlanexComboValue(1, "精算日付"));

                                comboBoxSlipDivisionEx.Items.Clear();
                                comboBoxSlipDivisionEx.Items.Add(new NorlanexComboValue(-1, "全範囲"));
                                comboBoxSlipDivisionEx.Items.Add(new NorlanexComboValue(0, "掛仕入"));
                                comboBoxSlipDivisionEx.Items.Add(new NorlanexComboValue(1, "現金仕入"));
                                comboBoxSlipDivisionEx.Items.Add(new NorlanexComboValue(2, "未払買入"));
                                comboBoxSlipDivisionEx.Items.Add(new NorlanexComboValue(3, "現金買入"));
                                break;
                        }

                        // _searchMode is already assigned above, so anything CreateComboTargetItem
                        // reads from the mode sees the new value. Each of the ten basic rows is
                        // filled the same way, with false as the second argument.
                        CreateComboTargetItem(comboBoxTargetItem1, false);
                        CreateComboTargetItem(comboBoxTargetItem2, false);
                        CreateComboTargetItem(comboBoxTargetItem3, false);
                        CreateComboTargetItem(comboBoxTargetItem4, false);
                        CreateComboTargetItem(comboBoxTargetItem5, false);
                        CreateComboTargetItem(comboBoxTargetItem6, false);
                        CreateComboTargetItem(comboBoxTargetItem7, false);
                        CreateComboTargetItem(comboBoxTargetItem8, false);
                        CreateComboTargetItem(comboBoxTargetItem9, false);
                        CreateComboTargetItem(comboBoxTargetItem10, false);

                        // The combo is passed by ref to the store that was just created for the
                        // new mode, so its pattern list comes from the current _patternSetting and
                        // not from the previous store.
                        _patternSetting.comboBoxSelectPatternItemsCreate(ref comboBoxSelectPattern);

                        // The ten exclusion rows get the same treatment as the basic rows, also
                        // with false.
                        CreateComboTargetItem(comboBoxTargetItem1Ex, false);
                        CreateComboTargetItem(comboBoxTargetItem2Ex, false);
                        CreateComboTargetItem(comboBoxTargetItem3Ex, false);
                        CreateComboTargetItem(comboBoxTargetItem4Ex, false);
                        CreateComboTargetItem(comboBoxTargetItem5Ex, false);
                        CreateComboTargetItem(comboBoxTargetItem6Ex, false);
                        CreateComboTargetItem(comboBoxTargetItem7Ex, false);
                        CreateComboTargetItem(comboBoxTargetItem8Ex, false);
                        CreateComboTargetItem(comboBoxTargetItem9Ex, false);
                        CreateComboTargetItem(comboBoxTargetItem10Ex, false);

                        // Runs last so that the exclusion pattern list matches the freshly rebuilt
                        // _patternSettingEx.
                        _patternSettingEx.comboBoxSelectPatternItemsCreate(ref comboBoxSelectPatternEx);
                    }
                }
            }
        }

        private bool _comboTargetItemCreating;

        /// <summary>
        /// Replaced on each SearchMode change; it stays null until the first mode change.
        /// </summary>
        private SearchConditionPatterns _patternSetting;
        /// <summary>
        /// Allocated and cleared in the constructor, so Result is never null, even if SearchMode is
        /// never set or the dialog is cancelled.
        /// </summary>
        private SearchConditionPatternSettings _result;
        public SearchConditionPatternSettings Result
        {
            get { return _result; }
        }

        /// <summary>
        /// Exclusion counterpart of _patternSetting, built with true and bound to
        /// comboBoxSelectPatternEx.
        /// </summary>
        private SearchConditionPatterns _patternSettingEx;
        /// <summary>
        /// Exclusion counterpart of _result, likewise allocated and cleared in the constructor.
        /// </summary>
        private SearchConditionPatternSettings _resultEx;
        public SearchConditionPatternSettings ResultEx
        {
            get { return _resultEx; }
        }

        private IContainer components;
        /// <summary>
        /// The basic tab has ten rows, each made of a target-item combo, a start and an end code
        /// box separated by a wave-dash label, and a free-text box.
        /// </summary>
        private NorlanexTabControl tabControlSearchCondition;
        private TabPage tabPageBasic;
        private NorlanexComboBox comboBoxSelectPattern;
        private NorlanexLabel labelSelectPattern;
        private NorlanexComboBox comboBoxSlipDivision;
        private NorlanexLabel labelSlipDivision;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private Panel panel8;
        private Panel panel9;
        private Panel panel10;
        private NorlanexLabel labelWaveDash1;
        private NorlanexCodeTextBox codeEditEnd1;
        private NorlanexCodeTextBox codeEditStart1;
        private NorlanexComboBox comboBoxTargetItem1;
        private NorlanexLabel labelWaveDash2;
        private NorlanexCodeTextBox codeEditEnd2;
        private NorlanexCodeTextBox codeEditStart2;
        private NorlanexComboBox comboBoxTargetItem2;
        private NorlanexLabel labelWaveDash3;
        private NorlanexCodeTextBox codeEditEnd3;
        private NorlanexCodeTextBox codeEditStart3;
        private NorlanexComboBox comboBoxTargetItem3;
        private NorlanexLabel labelWaveDash4;
        private NorlanexCodeTextBox codeEditEnd4;
        private NorlanexCodeTextBox codeEditStart4;
        private NorlanexComboBox comboBoxTargetItem4;
        private NorlanexLabel labelWaveDash5;
        private NorlanexCodeTextBox codeEditEnd5;
        private NorlanexCodeTextBox codeEditStart5;
        private NorlanexComboBox comboBoxTargetItem5;
        private NorlanexLabel labelWaveDash6;
        private NorlanexCodeTextBox codeEditEnd6;
        private NorlanexCodeTextBox codeEditStart6;
        private NorlanexComboBox comboBoxTargetItem6;
        private NorlanexLabel labelWaveDash7;
        private NorlanexCodeTextBox codeEditEnd7;
        private NorlanexCodeTextBox codeEditStart7;
        private NorlanexComboBox comboBoxTargetItem7;
        private NorlanexLabel labelWaveDash8;
        private NorlanexCodeTextBox codeEditEnd8;
        private NorlanexCodeTextBox codeEditStart8;
        private NorlanexComboBox comboBoxTargetItem8;
        private NorlanexLabel labelWaveDash9;
        private NorlanexCodeTextBox codeEditEnd9;
        private NorlanexCodeTextBox codeEditStart9;
        private NorlanexComboBox comboBoxTargetItem9;
        private NorlanexLabel labelWaveDash10;
        private NorlanexCodeTextBox codeEditEnd10;
        private NorlanexCodeTextBox codeEditStart10;
        private NorlanexComboBox comboBoxTargetItem10;
        private NorlanexLabel norlanexLabel12;
        private NorlanexDateMaskedTextBox dateEnd;
        private NorlanexDateMaskedTextBox dateStart;
        private NorlanexComboBox comboBoxDateKind;
        private NorlanexTextBox textBoxString1;
        private NorlanexButton buttonOK;
        private NorlanexButton buttonCancel;
        private NorlanexButton buttonPatternSetting;
        private NorlanexTextBox textBoxString2;
        private NorlanexTextBox textBoxString3;
        private NorlanexTextBox textBoxString4;
        private NorlanexTextBox textBoxString5;
        private NorlanexTextBox textBoxString6;
        private NorlanexTextBox textBoxString7;
        private NorlanexTextBox textBoxString8;
        private NorlanexTextBox textBoxString9;
        private NorlanexTextBox textBoxString10;
        /// <summary>
        /// Shrunk to zero size at load, see SearchConditionDialog_Load.
        /// </summary>
        private NorlanexTextBox editLastControl;
        private NorlanexButton buttonPattern;
        private NorlanexGroupBox groupBoxDetailDivision;
        private NorlanexCheckBox checkBoxDetailDivision_7;
        private NorlanexCheckBox checkBoxDetailDivision_6;
        private NorlanexCheckBox checkBoxDetailDivision_5;
        private NorlanexCheckBox checkBoxDetailDivision_4;
        private NorlanexCheckBox checkBoxDetailDivision_3;
        private NorlanexCheckBox checkBoxDetailDivision_2;
        private NorlanexCheckBox checkBoxDetailDivision_1;
        private NorlanexCheckBox checkBoxDetailDivision_0;
        /// <summary>
        /// The exclusion tab repeats the basic row layout with Ex-suffixed names, but its separator
        /// labels are numbered norlanexLabel2 to norlanexLabel11 instead of labelWaveDashN.
        /// </summary>
        private TabPage tabPageExclusion;
        private NorlanexLabel norlanexLabel1;
        private NorlanexDateMaskedTextBox dateEndEx;
        private NorlanexDateMaskedTextBox dateStartEx;
        private NorlanexComboBox comboBoxDateKindEx;
        private FlowLayoutPanel flowLayoutPanel2;
        private Panel panel11;
        private NorlanexLabel norlanexLabel2;
        private NorlanexCodeTextBox codeEditEnd1Ex;
        private NorlanexCodeTextBox codeEditStart1Ex;
        private NorlanexComboBox comboBoxTargetItem1Ex;
        private NorlanexTextBox textBoxString1Ex;
        private Panel panel12;
        private NorlanexLabel norlanexLabel3;
        private NorlanexCodeTextBox codeEditEnd2Ex;
        private NorlanexCodeTextBox codeEditStart2Ex;
        private NorlanexComboBox comboBoxTargetItem2Ex;
        private NorlanexTextBox textBoxString2Ex;
        private Panel panel13;
        private NorlanexLabel norlanexLabel4;
        private NorlanexCodeTextBox codeEditEnd3Ex;
        private NorlanexCodeTextBox codeEditStart3Ex;
        private NorlanexComboBox comboBoxTargetItem3Ex;
        private NorlanexTextBox textBoxString3Ex;
        private Panel panel14;
        private NorlanexLabel norlanexLabel5;
        private NorlanexCodeTextBox codeEditEnd4Ex;
        private NorlanexCodeTextBox codeEditStart4Ex;
        private NorlanexComboBox comboBoxTargetItem4Ex;
        private NorlanexTextBox textBoxString4Ex;
        private Panel panel15;
        private NorlanexLabel norlanexLabel6;
        private NorlanexCodeTextBox codeEditEnd5Ex;
        private NorlanexCodeTextBox codeEditStart5Ex;
        private NorlanexComboBox comboBoxTargetItem5Ex;
        private NorlanexTextBox textBoxString5Ex;
        private Panel panel16;
        private NorlanexLabel norlanexLabel7;
        private NorlanexCodeTextBox codeEditEnd6Ex;
        private NorlanexCodeTextBox codeEditStart6Ex;
        private NorlanexComboBox comboBoxTargetItem6Ex;
        private NorlanexTextBox textBoxString6Ex;
        private Panel panel17;
        private NorlanexLabel norlanexLabel8;
        private NorlanexCodeTextBox codeEditEnd7Ex;
        private NorlanexCodeTextBox codeEditStart7Ex;
        private NorlanexComboBox comboBoxTargetItem7Ex;
        private NorlanexTextBox textBoxString7Ex;
        private Panel panel18;
        private NorlanexLabel norlanexLabel9;
        private NorlanexCodeTextBox codeEditEnd8Ex;
        private NorlanexCodeTextBox codeEditStart8Ex;
        private NorlanexComboBox comboBoxTargetItem8Ex;
        private NorlanexTextBox textBoxString8Ex;
        private Panel panel19;
        private NorlanexLabel norlanexLabel10;
        private NorlanexCodeTextBox codeEditEnd9Ex;
        private NorlanexCodeTextBox codeEditStart9Ex;
        private NorlanexComboBox comboBoxTargetItem9Ex;
        private NorlanexTextBox textBoxString9Ex;
        private Panel panel20;
        private NorlanexCodeTextBox codeEditEnd10Ex;
        private NorlanexLabel norlanexLabel11;
        private NorlanexCodeTextBox codeEditStart10Ex;
        private NorlanexComboBox comboBoxTargetItem10Ex;
        private NorlanexTextBox textBoxString10Ex;
        private NorlanexComboBox comboBoxSlipDivisionEx;
        private NorlanexLabel norlanexLabel13;
        private NorlanexComboBox comboBoxSelectPatternEx;
        private NorlanexLabel norlanexLabel14;
        private NorlanexButton buttonGuide;
        private NorlanexButton buttonClear;
        private NorlanexRadioGroup radioSearchMethod;
        private NorlanexCheckBox checkBoxUnique;

        /// <summary>
        /// InitializeComponent must run first so that the designer controls exist before
        /// SearchMode, which callers set after construction, fills them.
        /// </summary>
        public SearchConditionDialog()
        {
            InitializeComponent();

            // Both result objects are made here, independent of mode, so callers can read Result
            // and ResultEx at any time after construction.
            _result = new SearchConditionPatternSettings();
            _result.Clear();

            _resultEx = new SearchConditionPatternSettings();
            _resultEx.Clear();
        }

        private void SearchConditionDialog_Load(object sender, EventArgs e)
        {
            // Follows the app-wide always-on-top setting each time the form loads.
            this.TopMost = Settings.Default.AlwaysOnTop;

            // editLastControl is collapsed to zero size at the top-left corner, so it remains a
            // control on the form but shows no visible area.
            editLastControl.Size = new Size(0, 0);
            editLastControl.Location = new Point(0, 0);

            // The form itself is passed, so the shared utility can reach the date masked boxes on
            // both tabs after they have been created.
            MotochoWinApp.BugyoControlUtility.SetDateMaskedTextBoxProperty(this);
        }

        private void SearchConditionDialog_Shown(object sender, EventArgs e)
        {
            // Restoration runs in Shown, after SearchMode has filled the pattern combos, because a
            // saved index is only meaningful against those items. A mode other than sales or
            // purchase restores nothing.
            if (SearchMode == SlipKind.SalesSlip)
            {
                // A saved index that no longer fits falls back to the first entry. With a saved 5
                // and three patterns, 5 < 3 fails and index 0 is chosen, while a saved 2 would be
                // kept.
                if (Settings.Default.LastSelectPatternSalesSlip < comboBoxSelectPattern.Items.Count)
                    comboBoxSelectPattern.SelectedIndex = Settings.Default.LastSelectPatternSalesSlip;
                else
                    comboBoxSelectPattern.SelectedIndex = 0;

                // The exclusion selection is stored under its own setting, so the two tabs can
                // remember different patterns.
                if (Settings.Default.LastSelectExclusionPatternSalesSlip < comboBoxSelectPatternEx.Items.Count)
                    comboBoxSelectPatternEx.SelectedIndex = Settings.Default.LastSelectExclusionPatternSalesSlip;
                else
                    comboBoxSelectPatternEx.SelectedIndex = 0;
            }
            else if (SearchMode == SlipKind.BuySlip)
            {
                // Purchase slips use their own pair of settings, so a sales selection never leaks
                // into purchase mode or the other way round.
                if (Settings.Default.LastSelectPatternBuySlip < comboBoxSelectPattern.Items.Count)
                    comboBoxSelectPattern.SelectedIndex = Settings.Default.LastSelectPatternBuySlip;
                else
                    comboBoxSelectPattern.SelectedIndex = 0;

                if (Settings.Default.LastSelectExclusionPatternBuySlip < comboBoxSelectPatternEx.Items.Count)
                    comboBoxSelectPatternEx.SelectedIndex = Settings.Default.LastSelectExclusionPatternBuySlip;
                else
                    comboBoxSelectPatternEx.SelectedIndex = 0;
            }
            
            // Focus starts on the basic pattern combo, so the user can pick a pattern straight
            // away.
            comboBoxSelectPattern.Focus();
        }

        private void SearchConditionDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Indices are saved under keys that match the mode. A -1 (nothing selected) is stored
            // as it is, and on the next open -1 < Count passes, so SelectedIndex is set back to
            // -1.
            if (SearchMode == SlipKind.SalesSlip)
            {
                Settings.Default.LastSelectPatternSalesSlip = comboBoxSelectPattern.SelectedIndex;
                Settings.Default.LastSelectExclusionPatternSalesSlip = comboBoxSelectPatternEx.SelectedIndex;
            }
            else if (SearchMode == SlipKind.BuySlip)
            {
                Settings.Default.LastSelectPatternBuySlip = comboBoxSelectPattern.SelectedIndex;
                Settings.Default.LastSelectExclusionPatternBuySlip = comboBoxSelectPatternEx.SelectedIndex;
            }

            // Save runs on every close, including when no mode was set and nothing was assigned
            // above.
            Settings.Default.Save();
        }

        /// <summary> NorlanexComboBoxの場合音を止める。</summary>
        private void SearchConditionDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key is intercepted; every other key passes through untouched.
            if (e.KeyCode == Keys.Delete)
            {
                // Delete is marked handled only when a NorlanexComboBox is the active control, so
                // in text and code boxes it keeps its normal effect.
                if (ActiveControl is NorlanexComboBox)
                {
                    e.Handled = true;
                }
            }
        }

        private object FindControlByFieldName(Form frm, string name)
        {
            // GetType returns the runtime type, so the lookup uses the most derived class, and a
            // field declared only in a base class is not found.
            Type t = frm.GetType();
            // newで隠されたフィールドに対応するためDeclaredOnly
            FieldInfo field = t.GetField(
                name,
                BindingFlags.DeclaredOnly |
                    BindingFlags.Instance |
                    BindingFlags.NonPublic | BindingFlags.Public);
            // An unknown name yields null instead of an exception, so callers must check the
            // result before casting it.
            if (field == null)
                return null;
            // Returns the field's current value as object. For example, the name "codeEditStart3"
            // returns that code box read from frm, which still has to be cast to
            // NorlanexCodeTextBox.
            return field.GetValue(frm);
        }
    }
}
