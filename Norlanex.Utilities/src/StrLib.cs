/*
 * Provides string helpers for Shift_JIS byte counts, byte-limited cutting and splitting, lenient
 * parsing of numbers and dates into nullable or default values, CSV field quoting, and character
 * filtering. The byte-based methods measure with Shift_JIS, so a half-width character counts as
 * one byte and a full-width character as two. The parsers trim their input and report a failure as
 * null or as the given default, with null input handled the same way.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Norlanex.Utilities
{
    /// <summary>
    /// 文字列に関するクラス
    /// </summary>
    public class StrLib
    {
        #region 文字列に関するメソッド

        #region GetByteCount

        /// <summary>
        /// 文字列をShift_JISでバイト変換した時のバイト数を返す。
        /// </summary>
        /// <param name="str">文字列</param>
        /// <returns>Shift_JISでバイト変換した時のバイト数</returns>
        public static int GetByteCount(string str)
        {
            // For example, "aあ" counts 3 bytes: one for the half-width letter and two for the
            // full-width one.
            return System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(str);
        }
        #endregion


        #region CutString

        /// <summary>
        /// 文字列を指定したバイト数で切り取る。<br/>
        /// 切り取った部分が2バイト文字だった場合は半角スペースに変換する。
        /// </summary>
        /// <param name="str">文字列</param>
        /// <param name="iKeta">バイト数</param>
        /// <returns>切り取った文字</returns>
        public static string CutString(string str, int iKeta)
        {
            //shift-jisでバイト配列に変換
            byte[] bytes = System.Text.Encoding.GetEncoding("Shift_JIS").GetBytes(str);

            //バイト数が指定バイト以上だったら
            if (bytes.Length > iKeta)
            {

                //2バイト文字かどうかのフラグ
                bool mb = false;
                // Bytes in 128–159 and 224–255 are treated as the first byte of a two-byte
                // character, and the byte after such a byte clears the flag. After the loop, mb is
                // therefore true only when the last kept byte starts a character whose second byte
                // would be cut off.
                for (int i = 0; i < iKeta; i++)
                {
                    if (mb)
                    {
                        mb = false;
                    }
                    else if ((bytes[i] >= 128 && bytes[i] <= 159) || (bytes[i] >= 224 && bytes[i] <= 255))
                    {
                        // Bytes outside those two ranges, including 160–223, count as whole
                        // one-byte characters and leave the flag false.
                        mb = true;
                    }
                }

                //2バイト文字だったら空白に変換する
                if (mb)
                {
                    // The half-kept lead byte becomes a space, so for "aあ" with iKeta 2 the result
                    // is "a " and its byte length stays iKeta.
                    bytes[iKeta - 1] = 32;
                }

                // Decoding exactly iKeta bytes means the result never exceeds the limit; with
                // "aあい" and iKeta 3 the loop clears the flag and returns "aあ".
                return System.Text.Encoding.GetEncoding("Shift_JIS").GetString(bytes, 0, iKeta);
            }

            // A string within the limit is returned as it was, without being re-encoded.
            return str;
        }
        #endregion


        #region SplitBytes

        /// <summary>
        /// 指定されたバイト数で文字列分割し、配列を返します。
        /// </summary>
        /// <param name="value">分割対象文字列</param>
        /// <param name="iKeta">1区切りのバイト数</param>
        /// <returns>文字列配列</returns>
        public static string[] SplitBytes(string value, int iKeta)
        {
            List<string> parts = new List<string>();
            StringBuilder tmp = new StringBuilder();
            // Builds each chunk one character at a time and re-measures the whole chunk in
            // Shift_JIS bytes after each append.
            for (int i = 0; i < value.Length; i++)
            {
                tmp.Append(value[i]);
                // The Length > 1 guard lets a single character wider than iKeta form a chunk of
                // its own instead of being removed and retried forever.
                if (tmp.Length > 1 && System.Text.Encoding.GetEncoding("Shift-Jis").GetByteCount(tmp.ToString()) > iKeta)
                {
                    tmp.Remove(tmp.Length - 1, 1);
                    // Stepping i back makes the removed character the first one of the next chunk.
                    // For "あいう" with iKeta 4, adding う gives 6 bytes, so "あい" is stored and う
                    // starts the next chunk.
                    i--;
                    parts.Add(tmp.ToString());
                    tmp.Remove(0, tmp.Length);
                }
            }
            // The last chunk is always added, so an empty input yields one empty string.
            parts.Add(tmp.ToString());
            return parts.ToArray();
        }
        #endregion


        #region ArrayToString

        /// <summary>
        /// 文字列を要素に含む配列を、文字列に変換します。
        /// </summary>
        /// <param name="value">文字列配列</param>
        /// <returns>文字列</returns>
        public static string ArrayToString(string[] value)
        {
            string ret = string.Empty;

            foreach (string item in value)
            {
                // The separator is added only once ret holds text, so leading empty items add
                // nothing: {"", "a"} gives "a", while {"a", "", "b"} gives "a", two CRLFs, then
                // "b".
                if (ret != string.Empty)
                {
                    ret += "\r\n";
                }
                ret += item;
            }

            return ret;
        }
        #endregion

        #region StringToByte

        /// <summary>
        /// 文字列（半角文字列）を1バイトの整数（byte）に変換します。
        /// 変換に失敗した場合は、nullを返します。
        /// </summary>
        /// <param name="value">数値を表す文字列</param>
        /// <returns>数値</returns>
        public static byte? StringToByte(string value)
        {
            if (value == null)
            {
                return null;
            }

            byte ret;
            // Surrounding spaces are trimmed, so " 12 " gives 12, while "256" is out of range and
            // gives null.
            if (byte.TryParse(value.Trim(), out ret) == true)
            {
                return ret;
            }

            return null;
        }

        /// <summary>
        /// 文字列（半角文字列）を1バイトの整数（byte）に変換します。
        /// 変換に失敗した場合は、defaubltを返します。
        /// </summary>
        /// <param name="value">数値を表す文字列</param>
        /// <param name="defaultValue">変換に失敗した場合に返す値</param>
        /// <returns>数値</returns>
        public static byte StringToByte(string value, byte defaultValue)
        {
            if (value == null)
            {
                return defaultValue;
            }

            byte ret;
            // "-1" and "300" both fall outside 0–255, so they return defaultValue.
            if(byte.TryParse(value.Trim(), out ret) == true)
            {
                return ret;
            }

            return defaultValue;
        }
        #endregion

        #region StringToInt

        /// <summary>
        /// 文字列（半角文字列）を4バイトの整数（int）に変換します。
        /// 変換に失敗した場合は、nullを返します。
        /// </summary>
        /// <param name="value">数値を表す文字列</param>
        /// <returns>数値</returns>
        public static int? StringToInt(string value)
        {
            if (value == null)
            {
                return null;
            }

            //カンマを削除
            value = value.Replace(",", "");

            // Commas were removed wherever they appear, so both "1,234" and "12,34" parse as 1234.
            int ret;
            if (int.TryParse(value.Trim(), out ret) == true)
            {
                return ret;
            }

            return null;
        }

        /// <summary>
        /// 文字列（半角文字列）を4バイトの整数（int）に変換します。
        /// 変換に失敗した場合は、defaubltを返します。
        /// </summary>
        /// <param name="value">数値を表す文字列</param>
        /// <param name="defaultValue">変換に失敗した場合に返す値</param>
        /// <returns>数値</returns>
        public static int StringToInt(string value, int defaultValue)
        {
            if (value == null)
            {
                return defaultValue;
            }


            //カンマを削除
            value = value.Replace(",", "");

            int ret;
            // As in the nullable version, the comma-stripped and trimmed text is parsed, and
            // overflow past the int range returns defaultValue.
            if (int.TryParse(value.Trim(), out ret) == true)
            {
                return ret;
            }

            return defaultValue;
        }
        #endregion

        #region StringToDouble

        /// <summary>
        /// 文字列（半角文字列）を倍精度浮動小数点型（double）に変換します。
        /// 変換に失敗した場合は、nullを返します。
        /// </summary>
        /// <param name="value">数値を表す文字列</param>
        /// <returns>数値</returns>
        public static double? StringToDouble(string value)
        {
            if (value == null)
            {
                return null;
            }

            double ret;
            // The text is parsed with the current culture after trimming.
            if (double.TryParse(value.Trim(), out ret) == true)
            {
                return ret;
            }

            return null;
        }

        /// <summary>
        /// 文字列（半角文字列）を倍精度浮動小数点型（double）に変換します。
        /// 変換に失敗した場合は、defaultを返します。
        /// </summary>
        /// <param name="value">数値を表す文字列</param>
        /// <param name="defaultValue">変換に失敗した場合に返す値</param>
        /// <returns>数値</returns>
        public static double StringToDouble(string value, double defaultValue)
        {
            if (value == null)
            {
                return defaultValue;
            }

            double ret;
            if (double.TryParse(value.Trim(), out ret) == true)
            {
                return ret;
            }

            return defaultValue;
        }
        #endregion

        #region StringToDateTime

        /// <summary>
        /// 文字列（半角文字列）を日付（DateTime）に変換します。
        /// 変換に失敗した場合は、nullを返します。
        /// </summary>
        /// <param name="date">日付</param>
        /// <param name="time">時間</param>
        public static DateTime? StringToDateTime(string date, string time)
        {
            // A null or blank date gives null whatever time holds.
            if (date == null || date.Trim() == String.Empty)
            {
                return null;
            }

            if (time == null)
            {
                time = String.Empty;
            }

            DateTime ret;
            // The space is kept only when time is not blank: date D with an empty time parses "D",
            // and with time T it parses "D T".
            if (DateTime.TryParse(date.Trim() + (" " + time.Trim()).TrimEnd(), out ret) == true)
            {
                return ret;
            }

            return null;
        }
        /// <summary>
        /// 文字列（半角文字列）を日付（DateTime）に変換します。
        /// 変換に失敗した場合は、defaultValueを返します。
        /// </summary>
        /// <param name="date">日付</param>
        /// <param name="time">時間</param>
        /// <param name="defaultValue">変換に失敗した場合に返す値</param>
        public static DateTime StringToDateTime(string date, string time, DateTime defaultValue)
        {
            if (date == null || date.Trim() == String.Empty)
            {
                return defaultValue;
            }

            if (time == null)
            {
                time = String.Empty;
            }

            DateTime ret;
            // The join rule is the same as in the nullable version, and defaultValue replaces null
            // on failure.
            if (DateTime.TryParse(date.Trim() + (" " + time.Trim()).TrimEnd(), out ret) == true)
            {
                return ret;
            }

            return defaultValue;
        }


        /// <summary>
        /// 文字列（半角文字列）を日付（DateTime）に変換します。
        /// 変換に失敗した場合は、nullを返します。
        /// </summary>
        /// <param name="date">日付</param>
        public static DateTime? StringToDateTime(string date)
        {
            // Passes an empty time, so only the trimmed date text is parsed.
            return StringToDateTime(date, String.Empty);
        }
        /// <summary>
        /// 文字列（半角文字列）を日付（DateTime）に変換します。
        /// 変換に失敗した場合は、defaultValueを返します。
        /// </summary>
        /// <param name="date">日付</param>
        /// <param name="defaultValue">変換に失敗した場合に返す値</param>
        public static DateTime StringToDateTime(string date, DateTime defaultValue)
        {
            // This is the date-only form that falls back to defaultValue.
            return StringToDateTime(date, String.Empty, defaultValue);
        }

        #endregion

        //text用にcsvフィールド値を変換して返す
        public static string CsvFieldCheck(string field)
        {
            //カンマかクォートを含んでいるか、改行を含んでいるか、前後に空白/tabがあったら
            if (field.IndexOf('"') > -1
                || field.IndexOf(',') > -1
                || field.IndexOf('\r') > -1
                || field.IndexOf('\n') > -1
                || field.StartsWith(" ")
                || field.StartsWith("\t")
                || field.EndsWith(" ")
                || field.EndsWith("\t"))
            {
                // field must not be null. Inner quotes are doubled before the whole field is
                // wrapped, so a"b becomes "a""b".
                if (field.IndexOf('"') > -1)
                {
                    //クォートを二つに増やす
                    field = field.Replace("\"", "\"\"");
                }

                //クォートで全体をくくる
                field = "\"" + field + "\"";

            }
            // Fields without a quote, comma, line break, or leading or trailing space or tab are
            // returned unchanged.
            return field;
        }


        /// <summary>
        /// 全角英数記号カタカナを除去する
        /// </summary>
        public static string RemoveMultiByteString(string value)
        {
            string ret = string.Empty;

            int count = StrLib.GetByteCount(value);
            // If the Shift_JIS byte count equals the character count, every character is
            // single-byte, and the input is returned without scanning.
            if (count == value.Length)
            {
                return value;
            }
            else
            {
                char chk;
                int cnt;

                foreach (char item in value)
                {
                    chk = item;
                    cnt = StrLib.GetByteCount(chk.ToString());

                    // Only characters that encode to one Shift_JIS byte are kept, so "Aあ1" becomes
                    // "A1", and half-width katakana is kept.
                    if (cnt == chk.ToString().Length)
                    {
                        ret += chk;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 文字列中の特定の文字の出現する回数を返す
        /// </summary>
        public static int GetCountChar(string value, string target)
        {
            // Measures how much shorter the string gets once every match is removed: "a,b,c" with
            // "," gives 2, and a multi-character target gives the match count times its length.
            return value.Length - value.Replace(target, string.Empty).Length;
        }

        /// <summary>
        /// 文字列中の特定の文字の出現する回数を返す
        /// </summary>
        public static int GetCountChar(string value, char target)
        {
            return GetCountChar(value, target.ToString());
        }

        public static bool IsHalfKatakana(string value)
        {
            // Every character must fall in the range ｦ to ﾟ, and the + means an empty string
            // returns false.
            return Regex.IsMatch(value, "^[ｦ-ﾟ]+$");
        }

        public static bool IsHalfKatakana(char value)
        {
            return IsHalfKatakana(value.ToString());
        }
        #endregion
    }
}
