/*
 * Handles the OK button of a search-condition dialog. It reads ten basic rows and ten exclusion
 * rows, each with a target item, a code range and a text value. Rows whose range CheckRangeError
 * flags are listed in one confirmation. If the user accepts, those rows have their start and end
 * codes swapped. The dates, divisions, rows and options are then copied into _result and
 * _resultEx, and _resultEx.IsReady records whether any exclusion input was given. Unnamed
 * selection patterns may be saved, and the dialog closes with DialogResult.OK. Cancelling the
 * confirmation leaves the dialog open and both results unchanged.
 */
using System;
using System.Windows.Forms;

using System.Data.SqlTypes;

using Norlanex.Data;
using Norlanex.Extensions;
using Norlanex.Types;
using Norlanex.Utilities;
using Norlanex.Win.Controls;
using Norlanex.Win.Forms;
using Norlanex.Bugyo.Types;
using Norlanex.Bugyo.Win.Forms;

using PelreLio.Motocho.Win.App.Common;


namespace PelreLio.Motocho.Win.App
{
    public partial class SearchConditionDialog : Form
    {
        
        /// <summary>
        /// Runs in three phases in a fixed order: range validation with an optional swap, copying
        /// the screen into the result objects, and saving the pattern before closing. The swap has
        /// to finish before the copy, so the code ranges stored in _result and _resultEx are the
        /// swapped ones. Nothing is written to either result until validation passes or is
        /// accepted. An early return therefore leaves both results exactly as they were before the
        /// click.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Set to true as soon as any of the twenty rows fails CheckRangeError. It decides
            // whether the confirmation appears at all.
            bool rangeError = false;
            // Built only when rangeError is true. It groups the flagged row names under a basic
            // heading and an exclusion heading for the message.
            string comString = string.Empty;
            // Collects the combo text of each flagged basic row (rows 1 to 10). Each entry is
            // prefixed with a newline so the names appear one per line.
            string r_základní = string.Empty;
            // Collects the combo text of each flagged exclusion row (the Ex rows). Uses the same
            // newline-prefixed format as the basic list.
            string r_vyloučit = string.Empty;

            // Each row passes its selected item index and its start and end codes as strings. A
            // true result marks the row as an error. For example, if rows 2 and 5 fail, r_základní
            // becomes "\n" + item2 text + "\n" + item5 text.
            if (CheckRangeError(comboBoxTargetItem1.SelectedIndex, codeEditStart1.AsDBString.ToString(), codeEditEnd1.AsDBString.ToString()))
            {
                rangeError = true;
                r_základní += "\n" + comboBoxTargetItem1.Text;
            }
            if (CheckRangeError(comboBoxTargetItem2.SelectedIndex, codeEditStart2.AsDBString.ToString(), codeEditEnd2.AsDBString.ToString()))
            {
                rangeError = true;
                r_základní += "\n" + comboBoxTargetItem2.Text;
            }
            if (CheckRangeError(comboBoxTargetItem3.SelectedIndex, codeEditStart3.AsDBString.ToString(), codeEditEnd3.AsDBString.ToString()))
            {
                rangeError = true;
                r_základní += "\n" + comboBoxTargetItem3.Text;
            }
            if (CheckRangeError(comboBoxTargetItem4.SelectedIndex, codeEditStart4.AsDBString.ToString(), codeEditEnd4.AsDBString.ToString()))
            {
                rangeError = true;
                r_základní += "\n" + comboBoxTargetItem4.Text;
            }
            if (CheckRangeError(comboBoxTargetItem5.SelectedIndex, codeEditStart5.AsDBString.ToString(), codeEditEnd5.AsDBString.ToString()))
            {
                rangeError = true;
                r_základní += "\n" + comboBoxTargetItem5.Text;
            }
            if (CheckRangeError(comboBoxTargetItem6.SelectedIndex, codeEditStart6.AsDBString.ToString(), codeEditEnd6.AsDBString.ToString()))
            {
                rangeError = true;
                r_základní += "\n" + comboBoxTargetItem6.Text;
            }
            if (CheckRangeError(comboBoxTargetItem7.SelectedIndex, codeEditStart7.AsDBString.ToString(), codeEditEnd7.AsDBString.ToString()))
            {
                rangeError = true;
                r_základní += "\n" + comboBoxTargetItem7.Text;
            }
            if (CheckRangeError(comboBoxTargetItem8.SelectedIndex, codeEditStart8.AsDBString.ToString(), codeEditEnd8.AsDBString.ToString()))
            {
                rangeError = true;
                r_základní += "\n" + comboBoxTargetItem8.Text;
            }
            if (CheckRangeError(comboBoxTargetItem9.SelectedIndex, codeEditStart9.AsDBString.ToString(), codeEditEnd9.AsDBString.ToString()))
            {
                rangeError = true;
                r_základní += "\n" + comboBoxTargetItem9.Text;
            }
            if (CheckRangeError(comboBoxTargetItem10.SelectedIndex, codeEditStart10.AsDBString.ToString(), codeEditEnd10.AsDBString.ToString()))
            {
                rangeError = true;
                r_základní += "\n" + comboBoxTargetItem10.Text;
            }
            // The ten exclusion rows are checked in the same way, but their names go into the
            // separate exclusion list so the message can show them under their own heading.
            if (CheckRangeError(comboBoxTargetItem1Ex.SelectedIndex, codeEditStart1Ex.AsDBString.ToString(), codeEditEnd1Ex.AsDBString.ToString()))
            {
                rangeError = true;
                r_vyloučit += "\n" + comboBoxTargetItem1Ex.Text;
            }
            if (CheckRangeError(comboBoxTargetItem2Ex.SelectedIndex, codeEditStart2Ex.AsDBString.ToString(), codeEditEnd2Ex.AsDBString.ToString()))
            {
                rangeError = true;
                r_vyloučit += "\n" + comboBoxTargetItem2Ex.Text;
            }
            if (CheckRangeError(comboBoxTargetItem3Ex.SelectedIndex, codeEditStart3Ex.AsDBString.ToString(), codeEditEnd3Ex.AsDBString.ToString()))
            {
                rangeError = true;
                r_vyloučit += "\n" + comboBoxTargetItem3Ex.Text;
            }
            if (CheckRangeError(comboBoxTargetItem4Ex.SelectedIndex, codeEditStart4Ex.AsDBString.ToString(), codeEditEnd4Ex.AsDBString.ToString()))
            {
                rangeError = true;
                r_vyloučit += "\n" + comboBoxTargetItem4Ex.Text;
            }
            if (CheckRangeError(comboBoxTargetItem5Ex.SelectedIndex, codeEditStart5Ex.AsDBString.ToString(), codeEditEnd5Ex.AsDBString.ToString()))
            {
                rangeError = true;
                r_vyloučit += "\n" + comboBoxTargetItem5Ex.Text;
            }
            if (CheckRangeError(comboBoxTargetItem6Ex.SelectedIndex, codeEditStart6Ex.AsDBString.ToString(), codeEditEnd6Ex.AsDBString.ToString()))
            {
                rangeError = true;
                r_vyloučit += "\n" + comboBoxTargetItem6Ex.Text;
            }
            if (CheckRangeError(comboBoxTargetItem7Ex.SelectedIndex, codeEditStart7Ex.AsDBString.ToString(), codeEditEnd7Ex.AsDBString.ToString()))
            {
                rangeError = true;
                r_vyloučit += "\n" + comboBoxTargetItem7Ex.Text;
            }
            if (CheckRangeError(comboBoxTargetItem8Ex.SelectedIndex, codeEditStart8Ex.AsDBString.ToString(), codeEditEnd8Ex.AsDBString.ToString()))
            {
                rangeError = true;
                r_vyloučit += "\n" + comboBoxTargetItem8Ex.Text;
            }
            if (CheckRangeError(comboBoxTargetItem9Ex.SelectedIndex, codeEditStart9Ex.AsDBString.ToString(), codeEditEnd9Ex.AsDBString.ToString()))
            {
                rangeError = true;
                r_vyloučit += "\n" + comboBoxTargetItem9Ex.Text;
            }
            if (CheckRangeError(comboBoxTargetItem10Ex.SelectedIndex, codeEditStart10Ex.AsDBString.ToString(), codeEditEnd10Ex.AsDBString.ToString()))
            {
                rangeError = true;
                r_vyloučit += "\n" + comboBoxTargetItem10Ex.Text;
            }

            // Skipped when every row passes. In that case control goes straight to filling the
            // results, with no prompt.
            if (rangeError)
            {
                // Trim removes the leading newlines, so a heading is added only when at least one
                // flagged row has non-blank combo text. A list holding just "\n" from a row with
                // empty text is trimmed to length 0, and its heading is left out.
                if (r_základní.Trim().Length > 0)
                {
                    comString += "\n<基本条件>" + r_základní;
                } 
                if (r_vyloučit.Trim().Length > 0)
                {
                    comString += "\n<除外条件>" + r_vyloučit;
                } 

                // The message tells the user that the end value is smaller than the start value
                // for the listed items. It asks whether to swap start and end and continue. Only
                // OK goes on to the swap; any other result takes the else branch.
                if (MessageDialog.ConfirmOkCancel("以下の項目で、終了の値が開始の値よりも小さくなっています。\n開始と終了の値を入れ替えて処理を続行します。よろしいですか？\n" + comString) == DialogResult.OK)
                {
                    // Each row is checked again rather than remembered from the first pass, and
                    // only rows that still fail are swapped. Nothing changes the controls between
                    // the two passes, so the same rows are affected.
                    if (CheckRangeError(comboBoxTargetItem1.SelectedIndex, codeEditStart1.AsDBString.ToString(), codeEditEnd1.AsDBString.ToString()))
                    {
                        // The start value is saved as a string before start is overwritten.
                        // Without it, start and end would both end up holding the old end value.
                        // End then gets the saved string, which completes the exchange.
                        var x = codeEditStart1.AsDBString.ToString();
                        codeEditStart1.AsDBString = codeEditEnd1.AsDBString;
                        codeEditEnd1.AsDBString = x;
                    }
                    if (CheckRangeError(comboBoxTargetItem2.SelectedIndex, codeEditStart2.AsDBString.ToString(), codeEditEnd2.AsDBString.ToString()))
                    {
                        var x = codeEditStart2.AsDBString.ToString();
                        codeEditStart2.AsDBString = codeEditEnd2.AsDBString;
                        codeEditEnd2.AsDBString = x;
                    }
                    if (CheckRangeError(comboBoxTargetItem3.SelectedIndex, codeEditStart3.AsDBString.ToString(), codeEditEnd3.AsDBString.ToString()))
                    {
                        var x = codeEditStart3.AsDBString.ToString();
                        codeEditStart3.AsDBString = codeEditEnd3.AsDBString;
                        codeEditEnd3.AsDBString = x;
                    }
                    if (CheckRangeError(comboBoxTargetItem4.SelectedIndex, codeEditStart4.AsDBString.ToString(), codeEditEnd4.AsDBString.ToString()))
                    {
                        var x = codeEditStart4.AsDBString.ToString();
                        codeEditStart4.AsDBString = codeEditEnd4.AsDBString;
                        codeEditEnd4.AsDBString = x;
                    }
                    if (CheckRangeError(comboBoxTargetItem5.SelectedIndex, codeEditStart5.AsDBString.ToString(), codeEditEnd5.AsDBString.ToString()))
                    {
                        var x = codeEditStart5.AsDBString.ToString();
                        codeEditStart5.AsDBString = codeEditEnd5.AsDBString;
                        codeEditEnd5.AsDBString = x;
                    }
                    if (CheckRangeError(comboBoxTargetItem6.SelectedIndex, codeEditStart6.AsDBString.ToString(), codeEditEnd6.AsDBString.ToString()))
                    {
                        var x = codeEditStart6.AsDBString.ToString();
                        codeEditStart6.AsDBString = codeEditEnd6.AsDBString;
                        codeEditEnd6.AsDBString = x;
                    }
                    if (CheckRangeError(comboBoxTargetItem7.SelectedIndex, codeEditStart7.AsDBString.ToString(), codeEditEnd7.AsDBString.ToString()))
                    {
                        var x = codeEditStart7.AsDBString.ToString();
                        codeEditStart7.AsDBString = codeEditEnd7.AsDBString;
                        codeEditEnd7.AsDBString = x;
                    }
                    if (CheckRangeError(comboBoxTargetItem8.SelectedIndex, codeEditStart8.AsDBString.ToString(), codeEditEnd8.AsDBString.ToString()))
                    {
                        var x = codeEditStart8.AsDBString.ToString();
                        codeEditStart8.AsDBString = codeEditEnd8.AsDBString;
                        codeEditEnd8.AsDBString = x;
                    }
                    if (CheckRangeError(comboBoxTargetItem9.SelectedIndex, codeEditStart9.AsDBString.ToString(), codeEditEnd9.AsDBString.ToString()))
                    {
                        var x = codeEditStart9.AsDBString.ToString();
                        codeEditStart9.AsDBString = codeEditEnd9.AsDBString;
                        codeEditEnd9.AsDBString = x;
                    }
                    if (CheckRangeError(comboBoxTargetItem10.SelectedIndex, codeEditStart10.AsDBString.ToString(), codeEditEnd10.AsDBString.ToString()))
                    {
                        var x = codeEditStart10.AsDBString.ToString();
                        codeEditStart10.AsDBString = codeEditEnd10.AsDBString;
                        codeEditEnd10.AsDBString = x;
                    }
                    // The exclusion rows are swapped under the same rule, so the accepted swap
                    // applies to both groups alike.
                    if (CheckRangeError(comboBoxTargetItem1Ex.SelectedIndex, codeEditStart1Ex.AsDBString.ToString(), codeEditEnd1Ex.AsDBString.ToString()))
                    {
                        var x = codeEditStart1Ex.AsDBString.ToString();
                        codeEditStart1Ex.AsDBString = codeEditEnd1Ex.AsDBString;
                        codeEditEnd1Ex.AsDBString = x;
                    }
                    if (CheckRangeError(comboBoxTargetItem2Ex.SelectedIndex, codeEditStart2Ex.AsDBString.ToString(), codeEditEnd2Ex.AsDBString.ToString()))
                    {
                        var x = codeEditStart2Ex.AsDBString.ToString();
                        codeEditStart2Ex.AsDBString = codeEditEnd2Ex.AsDBString;
                        codeEditEnd2Ex.AsDBString = x;
                    }
                    if (CheckRangeError(comboBoxTargetItem3Ex.SelectedIndex, codeEditStart3Ex.AsDBString.ToString(), codeEditEnd3Ex.AsDBString.ToString()))
                    {
                        var x = codeEditStart3Ex.AsDBString.ToString();
                        codeEditStart3Ex.AsDBString = codeEditEnd3Ex.AsDBString;
                        codeEditEnd3Ex.AsDBString = x;
                    }
                    if (CheckRangeError(comboBoxTargetItem4Ex.SelectedIndex, codeEditStart4Ex.AsDBString.ToString(), codeEditEnd4Ex.AsDBString.ToString()))
                    {
                        var x = codeEditStart4Ex.AsDBString.ToString();
                        codeEditStart4Ex.AsDBString = codeEditEnd4Ex.AsDBString;
                        codeEditEnd4Ex.AsDBString = x;
                    }
                    if (CheckRangeError(comboBoxTargetItem5Ex.SelectedIndex, codeEditStart5Ex.AsDBString.ToString(), codeEditEnd5Ex.AsDBString.ToString()))
                    {
                        var x = codeEditStart5Ex.AsDBString.ToString();
                        codeEditStart5Ex.AsDBString = codeEditEnd5Ex.AsDBString;
                        codeEditEnd5Ex.AsDBString = x;
                    }
                    if (CheckRangeError(comboBoxTargetItem6Ex.SelectedIndex, codeEditStart6Ex.AsDBString.ToString(), codeEditEnd6Ex.AsDBString.ToString()))
                    {
                        var x = codeEditStart6Ex.AsDBString.ToString();
                        codeEditStart6Ex.AsDBString = codeEditEnd6Ex.AsDBString;
                        codeEditEnd6Ex.AsDBString = x;
                    }
                    if (CheckRangeError(comboBoxTargetItem7Ex.SelectedIndex, codeEditStart7Ex.AsDBString.ToString(), codeEditEnd7Ex.AsDBString.ToString()))
                    {
                        var x = codeEditStart7Ex.AsDBString.ToString();
                        codeEditStart7Ex.AsDBString = codeEditEnd7Ex.AsDBString;
                        codeEditEnd7Ex.AsDBString = x;
                    }
                    if (CheckRangeError(comboBoxTargetItem8Ex.SelectedIndex, codeEditStart8Ex.AsDBString.ToString(), codeEditEnd8Ex.AsDBString.ToString()))
                    {
                        var x = codeEditStart8Ex.AsDBString.ToString();
                        codeEditStart8Ex.AsDBString = codeEditEnd8Ex.AsDBString;
                        codeEditEnd8Ex.AsDBString = x;
                    }
                    if (CheckRangeError(comboBoxTargetItem9Ex.SelectedIndex, codeEditStart9Ex.AsDBString.ToString(), codeEditEnd9Ex.AsDBString.ToString()))
                    {
                        var x = codeEditStart9Ex.AsDBString.ToString();
                        codeEditStart9Ex.AsDBString = codeEditEnd9Ex.AsDBString;
                        codeEditEnd9Ex.AsDBString = x;
                    }
                    if (CheckRangeError(comboBoxTargetItem10Ex.SelectedIndex, codeEditStart10Ex.AsDBString.ToString(), codeEditEnd10Ex.AsDBString.ToString()))
                    {
                        var x = codeEditStart10Ex.AsDBString.ToString();
                        codeEditStart10Ex.AsDBString = codeEditEnd10Ex.AsDBString;
                        codeEditEnd10Ex.AsDBString = x;
                    }

                }
                else
                {
                    // On cancel the handler stops here. DialogResult is not set and Close is not
                    // called, so the dialog stays open for the user to correct the ranges.
                    return;
                }
            }

            // From here on, validation has passed or the swap was accepted. _result receives the
            // basic conditions, starting with the search mode and the chosen date kind.
            _result.SlipKind = this.SearchMode;
            _result.DateKind = comboBoxDateKind.SelectedKey;
            // An empty start date becomes SqlDateTime.MinValue, the earliest value a SQL Server
            // datetime accepts. The lower bound therefore never excludes a row.
            if (dateStart.IsNull)
            {
                _result.DateStart = SqlDateTime.MinValue.Value;
            }
            else
            {
                _result.DateStart = dateStart.DateTimeValue.Value;
            }
            // An empty end date becomes SqlDateTime.MaxValue, the latest SQL datetime value. With
            // both boxes empty, the date range covers the whole datetime span.
            if (dateEnd.IsNull)
            {
                _result.DateEnd = SqlDateTime.MaxValue.Value;
            }
            else
            {
                _result.DateEnd = dateEnd.DateTimeValue.Value;
            }
            // The slip division is stored as the combo's key rather than its index, and it is
            // copied whatever is selected.
            _result.SlipDivision = comboBoxSlipDivision.SelectedKey;
            // The eight detail-division checkboxes map one-to-one onto DetailDivision_0 through
            // DetailDivision_7. Each is copied as a plain boolean.
            _result.DetailDivision_0 = checkBoxDetailDivision_0.Checked;
            _result.DetailDivision_1 = checkBoxDetailDivision_1.Checked;
            _result.DetailDivision_2 = checkBoxDetailDivision_2.Checked;
            _result.DetailDivision_3 = checkBoxDetailDivision_3.Checked;
            _result.DetailDivision_4 = checkBoxDetailDivision_4.Checked;
            _result.DetailDivision_5 = checkBoxDetailDivision_5.Checked;
            _result.DetailDivision_6 = checkBoxDetailDivision_6.Checked;
            _result.DetailDivision_7 = checkBoxDetailDivision_7.Checked;

            // For each of the ten basic rows, the item key, the start and end codes (already
            // swapped if needed) and the free text are copied. Empty codes are copied as they
            // stand.
            _result.TargetItem1 = comboBoxTargetItem1.SelectedKey;
            _result.CodeStart1 = codeEditStart1.AsDBString.ToString();
            _result.CodeEnd1 = codeEditEnd1.AsDBString.ToString();
            _result.StrValue1 = textBoxString1.Text;
            _result.TargetItem2 = comboBoxTargetItem2.SelectedKey;
            _result.CodeStart2 = codeEditStart2.AsDBString.ToString();
            _result.CodeEnd2 = codeEditEnd2.AsDBString.ToString();
            _result.StrValue2 = textBoxString2.Text;
            _result.TargetItem3 = comboBoxTargetItem3.SelectedKey;
            _result.CodeStart3 = codeEditStart3.AsDBString.ToString();
            _result.CodeEnd3 = codeEditEnd3.AsDBString.ToString();
            _result.StrValue3 = textBoxString3.Text;
            _result.TargetItem4 = comboBoxTargetItem4.SelectedKey;
            _result.CodeStart4 = codeEditStart4.AsDBString.ToString();
            _result.CodeEnd4 = codeEditEnd4.AsDBString.ToString();
            _result.StrValue4 = textBoxString4.Text;
            _result.TargetItem5 = comboBoxTargetItem5.SelectedKey;
            _result.CodeStart5 = codeEditStart5.AsDBString.ToString();
            _result.CodeEnd5 = codeEditEnd5.AsDBString.ToString();
            _result.StrValue5 = textBoxString5.Text;
            _result.TargetItem6 = comboBoxTargetItem6.SelectedKey;
            _result.CodeStart6 = codeEditStart6.AsDBString.ToString();
            _result.CodeEnd6 = codeEditEnd6.AsDBString.ToString();
            _result.StrValue6 = textBoxString6.Text;
            _result.TargetItem7 = comboBoxTargetItem7.SelectedKey;
            _result.CodeStart7 = codeEditStart7.AsDBString.ToString();
            _result.CodeEnd7 = codeEditEnd7.AsDBString.ToString();
            _result.StrValue7 = textBoxString7.Text;
            _result.TargetItem8 = comboBoxTargetItem8.SelectedKey;
            _result.CodeStart8 = codeEditStart8.AsDBString.ToString();
            _result.CodeEnd8 = codeEditEnd8.AsDBString.ToString();
            _result.StrValue8 = textBoxString8.Text;
            _result.TargetItem9 = comboBoxTargetItem9.SelectedKey;
            _result.CodeStart9 = codeEditStart9.AsDBString.ToString();
            _result.CodeEnd9 = codeEditEnd9.AsDBString.ToString();
            _result.StrValue9 = textBoxString9.Text;
            _result.TargetItem10 = comboBoxTargetItem10.SelectedKey;
            _result.CodeStart10 = codeEditStart10.AsDBString.ToString();
            _result.CodeEnd10 = codeEditEnd10.AsDBString.ToString();
            _result.StrValue10 = textBoxString10.Text;
            // The unique option is copied from its checkbox. IsReady is then set to true without
            // any test, so the basic result counts as ready whenever this point is reached.
            _result.Unique = checkBoxUnique.Checked;
            _result.IsReady = true;

            // IsReady starts out false and becomes true only when some exclusion input is present.
            // The checks below set it, and none of them clears it, so any single one is enough.
            _resultEx.IsReady = false;
            _resultEx.SlipKind = this.SearchMode;
            _resultEx.DateKind = comboBoxDateKindEx.SelectedKey;
            // A filled exclusion date both sets the value and marks the result ready. When a date
            // box is empty, the matching DateStart or DateEnd property is not assigned here and
            // keeps whatever value it held.
            if (!dateStartEx.IsNull)
            {
                _resultEx.DateStart = dateStartEx.DateTimeValue.Value;
                _resultEx.IsReady = true;
            }
            if (!dateEndEx.IsNull)
            {
                _resultEx.DateEnd = dateEndEx.DateTimeValue.Value;
                _resultEx.IsReady = true;
            }
            _resultEx.SlipDivision = comboBoxSlipDivisionEx.SelectedKey;
            // Index 0 of the exclusion slip-division combo does not count as a condition; only a
            // later entry marks the result ready. The key is stored either way.
            if (comboBoxSlipDivisionEx.SelectedIndex > 0)
            {
                _resultEx.IsReady = true;
            }

            // All ten exclusion rows are always copied. Whether a row counts toward IsReady is
            // decided separately below.
            _resultEx.TargetItem1 = comboBoxTargetItem1Ex.SelectedKey;
            _resultEx.CodeStart1 = codeEditStart1Ex.AsDBString.ToString();
            _resultEx.CodeEnd1 = codeEditEnd1Ex.AsDBString.ToString();
            _resultEx.StrValue1 = textBoxString1Ex.Text;
            // A row counts only when its item index is above 0 and at least one of start code, end
            // code or text is non-null. For example, index 2 with only an end code marks the
            // result ready, while index 0 with filled codes does not.
            if (comboBoxTargetItem1Ex.SelectedIndex > 0)
            {
                if (!codeEditStart1Ex.IsNull || !codeEditEnd1Ex.IsNull || !textBoxString1Ex.IsNull)
                {
                    _resultEx.IsReady = true;
                }
            }
            _resultEx.TargetItem2 = comboBoxTargetItem2Ex.SelectedKey;
            _resultEx.CodeStart2 = codeEditStart2Ex.AsDBString.ToString();
            _resultEx.CodeEnd2 = codeEditEnd2Ex.AsDBString.ToString();
            _resultEx.StrValue2 = textBoxString2Ex.Text;
            if (comboBoxTargetItem2Ex.SelectedIndex > 0)
            {
                if (!codeEditStart2Ex.IsNull || !codeEditEnd2Ex.IsNull || !textBoxString2Ex.IsNull)
                {
                    _resultEx.IsReady = true;
                }
            }
            _resultEx.TargetItem3 = comboBoxTargetItem3Ex.SelectedKey;
            _resultEx.CodeStart3 = codeEditStart3Ex.AsDBString.ToString();
            _resultEx.CodeEnd3 = codeEditEnd3Ex.AsDBString.ToString();
            _resultEx.StrValue3 = textBoxString3Ex.Text;
            if (comboBoxTargetItem3Ex.SelectedIndex > 0)
            {
                if (!codeEditStart3Ex.IsNull || !codeEditEnd3Ex.IsNull || !textBoxString3Ex.IsNull)
                {
                    _resultEx.IsReady = true;
                }
            }
            _resultEx.TargetItem4 = comboBoxTargetItem4Ex.SelectedKey;
            _resultEx.CodeStart4 = codeEditStart4Ex.AsDBString.ToString();
            _resultEx.CodeEnd4 = codeEditEnd4Ex.AsDBString.ToString();
            _resultEx.StrValue4 = textBoxString4Ex.Text;
            if (comboBoxTargetItem4Ex.SelectedIndex > 0)
            {
                if (!codeEditStart4Ex.IsNull || !codeEditEnd4Ex.IsNull || !textBoxString4Ex.IsNull)
                {
                    _resultEx.IsReady = true;
                }
            }
            _resultEx.TargetItem5 = comboBoxTargetItem5Ex.SelectedKey;
            _resultEx.CodeStart5 = codeEditStart5Ex.AsDBString.ToString();
            _resultEx.CodeEnd5 = codeEditEnd5Ex.AsDBString.ToString();
            _resultEx.StrValue5 = textBoxString5Ex.Text;
            if (comboBoxTargetItem5Ex.SelectedIndex > 0)
            {
                if (!codeEditStart5Ex.IsNull || !codeEditEnd5Ex.IsNull || !textBoxString5Ex.IsNull)
                {
                    _resultEx.IsReady = true;
                }
            }
            _resultEx.TargetItem6 = comboBoxTargetItem6Ex.SelectedKey;
            _resultEx.CodeStart6 = codeEditStart6Ex.AsDBString.ToString();
            _resultEx.CodeEnd6 = codeEditEnd6Ex.AsDBString.ToString();
            _resultEx.StrValue6 = textBoxString6Ex.Text;
            if (comboBoxTargetItem6Ex.SelectedIndex > 0)
            {
                if (!codeEditStart6Ex.IsNull || !codeEditEnd6Ex.IsNull || !textBoxString6Ex.IsNull)
                {
                    _resultEx.IsReady = true;
                }
            }
            _resultEx.TargetItem7 = comboBoxTargetItem7Ex.SelectedKey;
            _resultEx.CodeStart7 = codeEditStart7Ex.AsDBString.ToString();
            _resultEx.CodeEnd7 = codeEditEnd7Ex.AsDBString.ToString();
            _resultEx.StrValue7 = textBoxString7Ex.Text;
            if (comboBoxTargetItem7Ex.SelectedIndex > 0)
            {
                if (!codeEditStart7Ex.IsNull || !codeEditEnd7Ex.IsNull || !textBoxString7Ex.IsNull)
                {
                    _resultEx.IsReady = true;
                }
            }
            _resultEx.TargetItem8 = comboBoxTargetItem8Ex.SelectedKey;
            _resultEx.CodeStart8 = codeEditStart8Ex.AsDBString.ToString();
            _resultEx.CodeEnd8 = codeEditEnd8Ex.AsDBString.ToString();
            _resultEx.StrValue8 = textBoxString8Ex.Text;
            if (comboBoxTargetItem8Ex.SelectedIndex > 0)
            {
                if (!codeEditStart8Ex.IsNull || !codeEditEnd8Ex.IsNull || !textBoxString8Ex.IsNull)
                {
                    _resultEx.IsReady = true;
                }
            }
            _resultEx.TargetItem9 = comboBoxTargetItem9Ex.SelectedKey;
            _resultEx.CodeStart9 = codeEditStart9Ex.AsDBString.ToString();
            _resultEx.CodeEnd9 = codeEditEnd9Ex.AsDBString.ToString();
            _resultEx.StrValue9 = textBoxString9Ex.Text;
            if (comboBoxTargetItem9Ex.SelectedIndex > 0)
            {
                if (!codeEditStart9Ex.IsNull || !codeEditEnd9Ex.IsNull || !textBoxString9Ex.IsNull)
                {
                    _resultEx.IsReady = true;
                }
            }
            _resultEx.TargetItem10 = comboBoxTargetItem10Ex.SelectedKey;
            _resultEx.CodeStart10 = codeEditStart10Ex.AsDBString.ToString();
            _resultEx.CodeEnd10 = codeEditEnd10Ex.AsDBString.ToString();
            _resultEx.StrValue10 = textBoxString10Ex.Text;
            if (comboBoxTargetItem10Ex.SelectedIndex > 0)
            {
                if (!codeEditStart10Ex.IsNull || !codeEditEnd10Ex.IsNull || !textBoxString10Ex.IsNull)
                {
                    _resultEx.IsReady = true;
                }
            }
            // The selected key of the radio group is cast straight to the SearchMethod enum, so it
            // must match one of that enum's values.
            _resultEx.SearchMethod = (SearchMethod)radioSearchMethod.SelectedKey;

            // When the first entry of the basic pattern combo is selected, the current screen is
            // captured into the pattern settings. The pattern is renamed "指定なし" and saved under
            // that combo's key.
            if (comboBoxSelectPattern.SelectedIndex == 0)
            {
                ScreenToSelectPatternSettings();
                _patternSetting.SelectedPatternSettings.PatternName = "指定なし";
                _patternSetting.SavePatternSettings(comboBoxSelectPattern.SelectedKey);
            }
            // The exclusion pattern combo uses the same rule: index 0 captures the screen, names
            // the pattern "指定なし" and saves it through _patternSettingEx under the exclusion
            // combo's key.
            if (comboBoxSelectPatternEx.SelectedIndex == 0)
            {
                ScreenToSelectPatternSettings();
                _patternSettingEx.SelectedPatternSettings.PatternName = "指定なし";
                _patternSettingEx.SavePatternSettings(comboBoxSelectPatternEx.SelectedKey);
            }
            // DialogResult is set to OK before Close, so the caller can tell a confirmed search
            // from a dismissed dialog and read _result and _resultEx.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
    }
}
