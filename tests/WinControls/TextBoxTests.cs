/*
 * Checks the text boxes the way a user drives them. Each test adds a control to a shown form,
 * focuses it and sends key messages, or raises a protected handler through reflection. It then
 * moves the focus away and asserts the displayed text and the database-typed value. Keys pass
 * through PreProcessMessage and WndProc, so the controls' own key filters decide which characters
 * survive. Every focus change pumps the message loop, so enter and leave handling has finished
 * before each assertion.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Norlanex.Types;
using Norlanex.Win.Controls;
using Xunit;

namespace Norlanex.Tests.WinControls
{
    /// <summary>
    /// Joining the "WinForms" collection keeps this class from running in parallel with other form
    /// tests, since each test shows a form and moves focus.
    /// </summary>
    [Collection("WinForms")]
    public class TextBoxTests
    {
        [Fact]
        public void CodeBoxDropsLettersAndPadsForScreenAndDatabase()
        {
            using (ShownForm f = new ShownForm())
            {
                NorlanexCodeTextBox code = f.Add(new NorlanexCodeTextBox());
                code.CodeLength = 6;
                code.DBLength = 8;
                f.Enter(code);
                // The letter is refused while typing, leaving "123". On leave the text is padded
                // with zeros to CodeLength 6, giving "000123". AsDBString pads to DBLength 8,
                // giving "00000123".
                Keyboard.Type(code, "12a3");
                Assert.Equal("123", code.Text);
                f.Leave();
                Assert.Equal("000123", code.Text);
                Assert.Equal("00000123", code.AsDBString);
            }
        }

        [Fact]
        public void NumericBoxCutsDecimalsAndGroupsDigitsOnLeave()
        {
            using (ShownForm f = new ShownForm())
            {
                NorlanexNumericTextBox num = f.Add(new NorlanexNumericTextBox());
                num.DecimalDigits = 2;
                f.Enter(num);
                // A lone decimal point typed and then erased must leave the box empty before real
                // input starts.
                Keyboard.Type(num, ".");
                Keyboard.Press(num, Keys.Back);
                Assert.Equal("", num.Text);
                // With DecimalDigits 2, the third decimal 7 and the letter x are refused, so
                // "1234.567x" shows "1234.56". The grouping comma appears only after leave.
                Keyboard.Type(num, "1234.567x");
                Assert.Equal("1234.56", num.Text);
                f.Leave();
                Assert.Equal("1,234.56", num.Text);
                Assert.Equal(1234.56m, num.Value);
                Assert.Equal(1234.56m, num.AsDBDecimalValue);
            }
        }

        [Fact]
        public void NumericBoxGivesIntegerDbValueOfGroupedText()
        {
            using (ShownForm f = new ShownForm())
            {
                NorlanexNumericTextBox num = f.Add(new NorlanexNumericTextBox());
                // The form is shown without focusing the box, so the setter alone must format the
                // value with group separators and the getters must parse the grouped text back.
                f.Show();
                num.AsDBIntValue = 1234567;
                Assert.Equal("1,234,567", num.Text);
                Assert.Equal(1234567, num.AsDBIntValue);
                Assert.Equal(1234567, num.GetDefaultIntValue(-1));
                Assert.Equal(1234567L, num.GetDefaultLongValue(-1));
                Assert.Equal(1234567L, num.GetDefaultInt64Value(-1));
                num.AsDBIntValue = 1234;
                Assert.Equal((short)1234, num.GetDefaultShortValue(-1));
                // DBNull.Value set through AsDBIntValue reads back as DBNull.Value.
                num.AsDBIntValue = DBNull.Value;
                Assert.Equal(DBNull.Value, num.AsDBIntValue);
            }
        }

        [Fact]
        public void NumericBoxCutsTheIntegerDigitsOfAPasteOverTheLimit()
        {
            using (ShownForm f = new ShownForm())
            {
                NorlanexNumericTextBox num = f.Add(new NorlanexNumericTextBox());
                num.IntegralCount = 3;
                num.DecimalDigits = 2;
                f.Enter(num);
                // OnPaste is protected, so the clipboard is filled and the handler is invoked
                // through reflection.
                Clipboard.SetText("12345.67");
                typeof(NorlanexNumericTextBox).GetMethod("OnPaste", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(num, new object[] { EventArgs.Empty });
                // IntegralCount 3 cuts the pasted integer part 12345 to its first three digits,
                // 123, while the decimals .67 are kept.
                Assert.Equal("123.67", num.Text);
            }
        }

        [Fact]
        public void DateMaskedBoxTurnsTypedPartsIntoADbDate()
        {
            using (ShownForm f = new ShownForm())
            {
                NorlanexDateMaskedTextBox date = f.Add(new NorlanexDateMaskedTextBox());
                date.Date = null;
                f.Enter(date);
                Keyboard.Type(date, "2024");
                // Right moves the caret from the year part to the month part, and the later one
                // moves on to the day.
                Keyboard.Press(date, Keys.Right);
                Keyboard.Type(date, "3");
                Keyboard.Press(date, Keys.Right);
                Keyboard.Type(date, "15");
                f.Leave();
                // Month 3 is shown zero-padded as 03 in the masked display.
                Assert.Equal("2024年03月15日", ((MaskedTextBox)date).Text);
                Assert.Equal(new DateTime(2024, 3, 15), date.AsDBDate);
                Assert.False(date.IsNull);
            }
        }

        [Fact]
        public void DateMaskedBoxShowsAndReadsJapaneseEraYears()
        {
            using (ShownForm f = new ShownForm())
            {
                NorlanexDateMaskedTextBox date = f.Add(new NorlanexDateMaskedTextBox());
                date.Date = null;
                date.EraIndicate = EraIndicateType.JapaneseEra;
                date.EraFormat = EraFormatType.JapaneseFull;
                // 2019-05-01 is the first day of the Reiwa era, so the era year shows as 01.
                date.DateTimeValue = new DateTime(2019, 5, 1);
                Assert.Equal("令和 01年05月01日", ((MaskedTextBox)date).Text);

                date.Clear();
                f.Enter(date);
                date.ExitOnLastChar = true;
                // The six digits fill era year 04, month 03 and day 04 with no Right presses;
                // Reiwa 4 is 2022.
                Keyboard.Type(date, "040304");
                f.Leave();
                Assert.Equal(new DateTime(2022, 3, 4), date.AsDBDate);
            }
        }

        [Fact]
        public void DateMaskedBoxReadsAHalfTypedTwoDigitYearDate()
        {
            using (ShownForm f = new ShownForm())
            {
                NorlanexDateMaskedTextBox date = f.Add(new NorlanexDateMaskedTextBox());
                date.Date = null;
                date.EraFormat = EraFormatType.ChristianShort;
                date.ZeroSuppress = false;
                // With the two-digit window starting at 1950, a typed 24 reads as 2024 rather than
                // 1924.
                date.YYStartYear = 1950;
                f.Enter(date);
                Keyboard.Type(date, "24");
                Keyboard.Press(date, Keys.Right);
                Keyboard.Type(date, "3");
                Keyboard.Press(date, Keys.Right);
                Keyboard.Type(date, "5");
                // Read while the day is still half typed, so the mask is not yet complete.
                Assert.Equal(new DateTime(2024, 3, 5), date.AsDBDate);
            }
        }

        [Fact]
        public void DateBoxShowsYearMonthDayAndItsPickerSetsTheDate()
        {
            using (ShownForm f = new ShownForm())
            {
                NorlanexDateTextBox date = f.Add(new NorlanexDateTextBox());
                f.Show();
                date.DateTimeValue = new DateTime(2019, 5, 1);
                Assert.Equal(2019, date.Year);
                Assert.Equal(5, date.Month);
                Assert.Equal(1, date.Day);
                Assert.Equal(new DateTime(2019, 5, 1), date.AsDBDate);

                // A right click on a part of the date opens the calendar under the box.
                Control year = date.Controls.Find("_editYY", true)[0];
                f.Enter(year);
                MouseDown(year, MouseButtons.Right);
                // Single() also fails the test unless exactly one picker form is open.
                DatePicker picker = Application.OpenForms.OfType<DatePicker>().Single();
                MonthCalendar calendar = picker.Controls.OfType<MonthCalendar>().Single();
                Assert.Equal(new DateTime(2019, 5, 1), calendar.SelectionStart);
                calendar.SetDate(new DateTime(2020, 2, 29));
                // Return on the calendar must close and dispose the picker and write the leap day
                // 2020-02-29 back to the box.
                Keyboard.Press(calendar, Keys.Return);
                Assert.True(picker.IsDisposed);
                Assert.Equal(new DateTime(2020, 2, 29), date.DateTimeValue);
            }
        }

        /// <summary>
        /// OnMouseDown is protected, so it is invoked through reflection with one click at point
        /// (2, 2) and a wheel delta of 0.
        /// </summary>
        private static void MouseDown(Control c, MouseButtons button)
        {
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(button, 1, 2, 2, 0) });
            // Pumping messages lets anything the handler posted, such as a picker form opening,
            // happen before the caller looks for it.
            Application.DoEvents();
        }

        [Fact]
        public void TimeBoxTurnsTypedDigitsIntoATimeSpan()
        {
            using (ShownForm f = new ShownForm())
            {
                NorlanexTimeTextBox time = f.Add(new NorlanexTimeTextBox());
                f.Enter(time);
                // "1234" becomes 12:34, and TimeSecond is 12 × 3600 + 34 × 60 = 45240.
                Keyboard.Type(time, "1234");
                f.Leave();
                Assert.Equal("12:34", time.Text);
                Assert.Equal(new TimeSpan(12, 34, 0), time.TimeSpan);
                Assert.Equal(new TimeSpan(12, 34, 0), time.AsDBTime);
                Assert.Equal(45240L, time.TimeSecond);
            }
        }

        [Fact]
        public void PhoneAndZipBoxesKeepTheirHyphensInTheDbValue()
        {
            using (ShownForm f = new ShownForm())
            {
                NorlanexTelNoTextBox tel = f.Add(new NorlanexTelNoTextBox());
                tel.Mask = "000-0000-0000";
                NorlanexZipCodeTextBox zip = f.Add(new NorlanexZipCodeTextBox());
                // The zip box's text format drops literals, yet its AsDBString still holds
                // "100-0001", so the database value does not follow TextMaskFormat.
                zip.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                // Moving the zip box down keeps it from overlapping the phone box.
                zip.Top = 40;
                f.Enter(tel);
                Keyboard.Type(tel, "09012345678");
                // Focusing the zip box is also what makes the phone box leave.
                f.Enter(zip);
                Keyboard.Type(zip, "1000001");
                f.Leave();
                Assert.Equal("090-1234-5678", tel.AsDBString);
                Assert.Equal("100-0001", zip.AsDBString);
                zip.AsDBString = DBNull.Value;
                Assert.Equal(DBNull.Value, zip.AsDBString);
            }
        }
    }
}
