/*
 * Formats the Norlanex date types from a custom pattern string in which runs of letters stand for
 * date and time fields, including the Japanese era name and era year. GetFormat returns this
 * instance when asked for one of the three Norlanex types and passes every other type to the
 * current culture. Format stores the value in _w and runs the pattern through a fixed chain of
 * Replace steps. Each step rewrites its own letter runs from _w, and MakeFormatedData supplies the
 * padded forms. ReplaceEscape then strips the backslash from escaped letters. Each step works on
 * the previous step's output, so the order of the chain decides which letters are still live when
 * a step runs.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Norlanex.Utilities
{
    /// <summary>
    /// フォーマット機能を拡張したDateTimeFormatInfoクラスです。
    /// NorlanexFullDate、NorlanexDateTime、NorlanexDateを日本語の和暦表記をもって拡張フォーマットすることが可能です。
    /// フォーマット解析は、CustomFormatted Stringに準拠しています。
    /// </summary>
    public class NorlanexDateTimeFormatInfo : IFormatProvider
    {
        /// <summary>
        /// 一時メンバ
        /// </summary>
        private NorlanexFullDateTime _w;

        /// <summary>
        /// シャローコピーを作成します
        /// </summary>
        /// <returns>作成したオブジェクト</returns>
        public object Clone()
        {
            // MemberwiseClone returns an object of this instance's own runtime type, which is
            // always a NorlanexDateTimeFormatInfo, so the as-cast never yields null. The copy
            // starts with the same _w field value as the original.
            return this.MemberwiseClone() as NorlanexDateTimeFormatInfo;
        }

        /// <summary>
        /// フォーマットタイプを取得します
        /// </summary>
        /// <param name="formatType">タイプ</param>
        /// <returns>オブジェクト</returns>
        public object GetFormat(Type formatType)
        {
            //拡張フォーマットする場合
            if (formatType == typeof(NorlanexFullDateTime) || formatType == typeof(NorlanexDateTime) || formatType == typeof(NorlanexDate))
            {
                // Returning this for the three Norlanex types makes String.Format route them to Format
                // below; everything else is left to the current culture.
                return this;
            }
            else
            {
                // Any other requested type, such as number or date format info, is answered by the
                // culture current at call time, not by a culture captured when this instance was
                // made.
                return CultureInfo.CurrentCulture.GetFormat(formatType);
            }
        }

        /// <summary>
        /// フォーマットを適用した文字列を取得します
        /// </summary>
        /// <param name="format">フォーマット形式</param>
        /// <param name="arg">日時データ</param>
        /// <param name="formatProvider">プロバイダ</param>
        /// <returns>フォーマットを適用した文字列</returns>
        /// <remarks>未実装は、k,iです</remarks>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {

            // The type test is exact, so a subclass of one of the three types falls to the else
            // branch. A null arg throws NullReferenceException here, before either branch runs.
            if (arg.GetType() == typeof(NorlanexFullDateTime) || arg.GetType() == typeof(NorlanexDateTime) || arg.GetType() == typeof(NorlanexDate))
            {
                // The Replace helpers take no value argument and read only _w, so _w must be set
                // before the chain below runs.
                _w = (NorlanexFullDateTime)arg;

                // The chain order matters. Month runs before ReplaceAmPm, so the M in an inserted
                // PM is never taken for a month. ReplaceEra runs last among the field steps, so
                // the era names it inserts are not rescanned by the numeric steps. ReplaceEscape
                // must come after all of them, because until then the backslash is what keeps an
                // escaped letter from being replaced.
                string result = format;
                result = this.ReplaceKan(result);
                result = this.ReplaceShi(result);
                result = this.ReplaceYear(result);
                result = this.ReplaceJapaneseYear(result);
                result = this.ReplaceMonth(result);
                result = this.ReplaceWeek(result);
                result = this.ReplaceDay(result);
                result = this.ReplaceAmPm(result);
                result = this.ReplaceHour(result);
                result = this.ReplaceMinute(result);
                result = this.ReplaceSecond(result);
                result = this.ReplaceMillisecond(result);
                result = this.ReplaceEra(result);
                result = this.ReplaceEscape(result);

                // Characters that are not token letters, such as Japanese text like 年 or
                // separators like / and :, pass through every step unchanged.
                return result;
            }
            else
            {
                // Non-Norlanex values that support format strings keep the caller's format and
                // provider.
                IFormattable formattableArg = arg as IFormattable;
                // Values that support format strings, such as DateTime or int, get the same format
                // string and provider. A pattern meant for Norlanex types is then read by that
                // type's own rules.
                if (formattableArg != null)
                {
                    return formattableArg.ToString(format, formatProvider);
                }
                else
                {
                    // Without IFormattable the format string is ignored and plain ToString is
                    // used.
                    return arg.ToString();
                }
            }
        }

        /// <summary>
        /// 生成した文字列を取得します
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="len">長さ</param>
        /// <param name="space">スペース</param>
        /// <param name="zero">ゼロ</param>
        /// <param name="normal">ノーマル</param>
        private void MakeFormatedData(int value, int len, out string space, out string zero, out string normal)
        {
            // int.MinValue marks a field with no value. In that case space and zero both become
            // len blanks and normal is empty, so the padded forms keep their column width.
            space = new string(' ', len);
            zero = new string(' ', len);
            normal = string.Empty;
            if (value != int.MinValue)
            {
                // Example with len 2 and value 7: space is " 7", zero is "07" and normal is "7".
                // PadLeft never shortens, so 2024 with len 2 stays "2024" in every form.
                space = value.ToString().PadLeft(len, ' ');
                zero = value.ToString().PadLeft(len, '0');
                normal = value.ToString();
            }
        }

        /// <summary>
        /// 西暦年の置換を実行します
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <returns>置換済みの文字列</returns>
        private string ReplaceYear(string target)
        {
            string result = target;
            string space, zero, normal;
            
            // Upper-case Y uses the full year padded to 4: year 987 gives YYY " 987", YY "0987"
            // and Y "987".
            MakeFormatedData(_w.Year, 4, out space, out zero, out normal);

            // Each pattern skips a letter preceded by a backslash and any letter followed by the
            // same letter or a backslash. The check only looks ahead, so runs are handled longest
            // first; running the single-Y pattern first would replace the last letter of YY and
            // leave a stray Y behind.
            string pattern = @"(?<!\\)(?<!\\Y{1,}])YYY(?![Y\\])";
            // Regex.Replace already replaces every non-overlapping match in one pass; the loop
            // repeats the pass until the pattern no longer matches anywhere in the text.
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, space);
            }

            pattern = @"(?<!\\)(?<!\\Y{1,}])YY(?![Y\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, zero);
            }

            pattern = @"(?<!\\)(?<!\\Y{1,}])Y(?![Y\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, normal);
            }


            // Lower-case y takes the last two digits of the year. 2024 is formatted as "2024" and
            // Substring(2) gives "24". For 2005 it gives "05", which is parsed to 5, so yy yields
            // "05", yyy " 5" and y "5".
            if(_w.Year != int.MinValue)
            {
                MakeFormatedData(int.Parse(_w.Year.ToString("0000").Substring(2)), 2, out space, out zero, out normal);
            }
            else
            {
                // A year with no value skips the digit slicing and goes straight to
                // MakeFormatedData, so the y forms come out blank.
                MakeFormatedData(_w.Year, 2, out space, out zero, out normal);
            }

            pattern = @"(?<!\\)(?<!\\y{1,}])yyy(?![y\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, space);
            }

            pattern = @"(?<!\\)(?<!\\y{1,}])yy(?![y\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, zero);
            }

            pattern = @"(?<!\\)(?<!\\y{1,}])y(?![y\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, normal);
            }

            return result;
        }

        /// <summary>
        /// 和暦年の置換を実行します
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <returns>置換済みの文字列</returns>
        private string ReplaceJapaneseYear(string target)
        {
            string result = target;
            string space, zero, normal;
            
            //和暦年１桁対応
            MakeFormatedData(_w.JapaneseYear, 2, out space, out zero, out normal);

            // Era years use width 2: era year 5 gives eee " 5", ee "05" and e "5". A missing era
            // year gives blanks as in the other steps.
            string pattern = @"(?<!\\)(?<!\\e{1,}])eee(?![e\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, space);
            }

            pattern = @"(?<!\\)(?<!\\e{1,}])ee(?![e\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, zero);
            }

            pattern = @"(?<!\\)(?<!\\e{1,}])e(?![e\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, normal);
            }

            return result;
        }

        /// <summary>
        /// 月の置換を実行します
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <returns>置換済みの文字列</returns>
        private string ReplaceMonth(string target)
        {
            string result = target;
            string space, zero, normal;
            
            // Month always yields digits, and MMM is the blank-padded form, not a month name:
            // month 3 gives MMM " 3", MM "03" and M "3".
            MakeFormatedData(_w.Month, 2, out space, out zero, out normal);

            string pattern = @"(?<!\\)(?<!\\M{1,}])MMM(?![M\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, space);
            }

            pattern = @"(?<!\\)(?<!\\M{1,}])MM(?![M\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, zero);
            }

            pattern = @"(?<!\\)(?<!\\M{1,}])M(?![M\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, normal);
            }

            return result;
        }

        /// <summary>
        /// 週の置換を実行します
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <returns>置換済みの文字列</returns>
        private string ReplaceWeek(string target)
        {
            string result = target;

            // Only runs of four and three w are tokens. wwww becomes DayName and www becomes
            // ShortestDayName, while a single w or ww stays as literal text.
            string pattern = @"(?<!\\)(?<!\\w{1,}])wwww(?![w\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, _w.DayName);
            }

            pattern = @"(?<!\\)(?<!\\w{1,}])www(?![w\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, _w.ShortestDayName);
            }

            return result;
        }

        /// <summary>
        /// 日の置換を実行します
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <returns>置換済みの文字列</returns>
        private string ReplaceDay(string target)
        {
            string result = target;
            string space, zero, normal;
           
            // Day of month uses width 2: day 9 gives ddd " 9", dd "09" and d "9".
            MakeFormatedData(_w.Day, 2, out space, out zero, out normal);

            string pattern = @"(?<!\\)(?<!\\d{1,}])ddd(?![d\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, space);
            }

            pattern = @"(?<!\\)(?<!\\d{1,}])dd(?![d\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, zero);
            }

            pattern = @"(?<!\\)(?<!\\d{1,}])d(?![d\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, normal);
            }

            return result;
        }

        /// <summary>
        /// 午前/午後文字列の置換を実行します
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <returns>置換済みの文字列</returns>
        private string ReplaceAmPm(string target)
        {
            string result = target;

            string pattern;

            // The designator comes from the invariant culture, not the current one, and hours 0 to
            // 11 count as morning. A single t keeps only the first character, giving A or P.
            string ampm = (_w.Hour < 12) ? 
                DateTimeFormatInfo.InvariantInfo.AMDesignator : DateTimeFormatInfo.InvariantInfo.PMDesignator;

            pattern = @"(?<!\\)(?<!\\t{1,}])tt(?![t\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, ampm);
            }

            pattern = @"(?<!\\)(?<!\\t{1,}])t(?![t\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, ampm.Substring(0, 1));
            }

            return result;
        }

        /// <summary>
        /// 時の置換を実行します
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <returns>置換済みの文字列</returns>
        private string ReplaceHour(string target)
        {
            string result = target;
            string space, zero, normal;
            
            // Upper-case H prints the hour as stored, padded to width 2.
            MakeFormatedData(_w.Hour, 2, out space, out zero, out normal);

            string pattern = @"(?<!\\)(?<!\\H{1,}])HHH(?![H\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, space);
            }

            pattern = @"(?<!\\)(?<!\\H{1,}])HH(?![H\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, zero);
            }

            pattern = @"(?<!\\)(?<!\\H{1,}])H(?![H\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, normal);
            }

            //小文字ｈの場合、0～12の範囲で返します
            int value = (_w.Hour > 12) ? _w.Hour - 12 : _w.Hour;
            // Lower-case h subtracts 12 only above 12: 15 gives 3, 12 stays 12 and 0 stays 0. A
            // missing hour is int.MinValue, which is not above 12, so it reaches MakeFormatedData
            // unchanged and the h forms come out blank.
            MakeFormatedData(value, 2, out space, out zero, out normal);

            pattern = @"(?<!\\)(?<!\\h{1,}])hhh(?![h\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, space);
            }

            pattern = @"(?<!\\)(?<!\\h{1,}])hh(?![h\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, zero);
            }

            pattern = @"(?<!\\)(?<!\\h{1,}])h(?![h\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, normal);
            }

            return result;
        }

        /// <summary>
        /// 分の置換を実行します
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <returns>置換済みの文字列</returns>
        private string ReplaceMinute(string target)
        {
            string result = target;
            string space, zero, normal;
            
            // Minutes use the lower-case m; upper-case M was already used up by ReplaceMonth
            // earlier in the chain.
            MakeFormatedData(_w.Minute, 2, out space, out zero, out normal);

            string pattern = @"(?<!\\)(?<!\\m{1,}])mmm(?![m\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, space);
            }

            pattern = @"(?<!\\)(?<!\\m{1,}])mm(?![m\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, zero);
            }

            pattern = @"(?<!\\)(?<!\\m{1,}])m(?![m\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, normal);
            }

            return result;
        }

        /// <summary>
        /// 秒の置換を実行します
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <returns>置換済みの文字列</returns>
        private string ReplaceSecond(string target)
        {
            string result = target;
            string space, zero, normal;
            
            // Lower-case s is seconds; upper-case S is left for milliseconds in the next step.
            MakeFormatedData(_w.Second, 2, out space, out zero, out normal);

            string pattern = @"(?<!\\)(?<!\\s{1,}])sss(?![s\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, space);
            }

            pattern = @"(?<!\\)(?<!\\s{1,}])ss(?![s\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, zero);
            }

            pattern = @"(?<!\\)(?<!\\s{1,}])s(?![s\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, normal);
            }

            return result;
        }

        /// <summary>
        /// ミリ秒の置換を実行します
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <returns>置換済みの文字列</returns>
        private string ReplaceMillisecond(string target)
        {
            string result = target;
            string space, zero, normal;
            
            // Milliseconds use width 3, so SS gives the zero-padded three-digit form: 5 ms gives
            // SSS "  5", SS "005" and S "5".
            MakeFormatedData(_w.Millisecond, 3, out space, out zero, out normal);

            string pattern = @"(?<!\\)(?<!\\S{1,}])SSS(?![S\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, space);
            }

            pattern = @"(?<!\\)(?<!\\S{1,}])SS(?![S\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, zero);
            }

            pattern = @"(?<!\\)(?<!\\S{1,}])S(?![S\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, normal);
            }

            return result;
        }

        /// <summary>
        /// 元号の置換を実行します
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <returns>置換済みの文字列</returns>
        private string ReplaceEra(string target)
        {
            string result = target;

            // ggg, gg and g insert the era's full name, short name and initial, handled longest
            // first for the same lookahead reason as the numeric steps. Upper-case G is separate
            // and inserts JapaneseEraIndex as a number.
            string pattern = @"(?<!\\)(?<!\\g{1,}])ggg(?![g\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, _w.JapaneseEraName);
            }

            pattern = @"(?<!\\)(?<!\\g{1,}])gg(?![g\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, _w.JapaneseEraShortName);
            }

            pattern = @"(?<!\\)(?<!\\g{1,}])g(?![g\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, _w.JapaneseEraInitial);
            }

            pattern = @"(?<!\\)(?<!\\G{1,}])G(?![G\\])";
            while (Regex.IsMatch(result, pattern))
            {
                result = Regex.Replace(result, pattern, _w.JapaneseEraIndex.ToString());
            }

            return result;
        }

        /// <summary>
        /// 漢字表記（％k）の置換を実行します
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <returns>置換済みの文字列</returns>
        /// <remarks>未実装です</remarks>
        private string ReplaceKan(string target)
        {
            string result = target;
            
            return result;
        }

        /// <summary>
        /// 新旧区別（％ｉ）の置換を実行します
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <returns>置換済みの文字列</returns>
        /// <remarks>未実装です</remarks>
        private string ReplaceShi(string target)
        {
            string result = target;


            return result;
        }

        /// <summary>
        /// エスケープ（\に続く文字の取り扱いは正規表現に準ずる）の置換を実行します
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <returns>置換済みの文字列</returns>
        private string ReplaceEscape(string target)
        {
            string result = target;

            // Each line removes the backslash in front of one token letter, so \Y in the pattern
            // prints a literal Y. Letters not listed here, such as i, keep their backslash in the
            // output.
            result = Regex.Replace(result, @"\\g", "g");
            result = Regex.Replace(result, @"\\G", "G");
            result = Regex.Replace(result, @"\\y", "y");
            result = Regex.Replace(result, @"\\Y", "Y");
            result = Regex.Replace(result, @"\\M", "M");
            result = Regex.Replace(result, @"\\d", "d");
            result = Regex.Replace(result, @"\\w", "w");
            result = Regex.Replace(result, @"\\t", "t");
            result = Regex.Replace(result, @"\\H", "H");
            result = Regex.Replace(result, @"\\h", "h");
            result = Regex.Replace(result, @"\\m", "m");
            result = Regex.Replace(result, @"\\s", "s");
            result = Regex.Replace(result, @"\\S", "S");
            result = Regex.Replace(result, @"\\k", "k");
            result = Regex.Replace(result, @"\\e", "e");
            
            return result;
        }
    }
}
