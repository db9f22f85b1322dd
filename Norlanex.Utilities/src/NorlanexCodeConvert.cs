using System;
using System.Text;
using System.Text.RegularExpressions;

#region using .NET lib
using Norlanex.Types;
#endregion

namespace Norlanex.Utilities
{
    /// <summary>
    /// コード変換クラス
    /// </summary>
    public static class NorlanexCodeConvert
    {
        /// <summary>
        /// Core formatter behind every overload. Digit-only input is treated as a number (leading
        /// zeros dropped, overflow cut from the left); anything else is cut by Shift_JIS byte count
        /// from the right. Null comes back as null, and blank or whitespace-only input as an empty
        /// string, both before the length check.
        /// </summary>
        public static string Format(string value, int length, CodePaddingType paddingType, bool tailSpace)
        {
            if (value == null)
            {
                return value;
            }

            if (value.TrimEnd() == string.Empty)
            {
                return string.Empty;
            }

            // Reached only for non-blank input, so a negative length on a null or blank value does
            // not throw.
            if (0 > length)
            {
                throw new InvalidOperationException("桁指定の引数に負の値が指定されました。");
            }

            // Trimming both ends before the digit test lets " 12 " count as digits only.
            value = value.Trim();

            int length2 = value.Length;

            // 数字のみの場合
            if (Regex.Matches(value, "[^0-9]").Count == 0)
            {
                // Leading zeros are dropped first so that padding and overflow work on the
                // significant digits: "0012" with length 2 gives "12", not a cut of "0012".
                value = value.TrimStart('0');

                // All-zero input such as "000" would become empty after the trim, so it is kept as
                // a single "0".
                if (value.TrimEnd() == string.Empty)
                {
                    value = "0";
                }

                length2 = value.Length;

                // Overflow keeps the rightmost digits: "12345" with length 3 gives "345". Length 0
                // with a non-empty value always gives an empty string here.
                if (length2 > length) //あふれたら「　aaaaa　→　aaaaa」で結果は「aaaaa」
                {
                    // Any padding type other than LeftZero or LeftSpace leaves a short value
                    // unpadded.
                    value = value.Substring(length2 - length);
                }
                else if (paddingType == CodePaddingType.Zero) //無駄な0削った残りに0補完する場合
                {
                    value = value.PadLeft(length, '0');
                }
                else if (paddingType == CodePaddingType.Space) //スペースで補完する場合
                {
                    value = value.PadLeft(length, ' ');
                }
            }
            // 数字以外を含む場合
            else
            {
                // The limit is in Shift_JIS bytes, so a full-width character uses two of the
                // length units. Code page 932 must be available to the runtime.
                byte[] bytes = Encoding.GetEncoding("Shift_JIS").GetBytes(value);

                if (bytes.Length > length)
                {
                    // A cut can split a two-byte character. The decoder then replaces the dangling
                    // lead byte rather than dropping it, so the result may end in a replacement
                    // character.
                    value = Encoding.GetEncoding("Shift_JIS").GetString(bytes, 0, length);
                    // Removes any NUL characters that come from the decode.
                    value = value.Replace("\0", "");
                }

                // PadRight counts characters, not bytes, so full-width text can end up longer in
                // bytes than length after padding.
                if (tailSpace)
                {
                    value = value.PadRight(length, ' ');
                }
            }
            return value;
        }

        /// <summary>
        /// コード変換
        /// </summary>
        /// <remarks>
        /// 主にWebService間で送信するコード型の文字列に最低の桁数を保障するときに使用する。
        /// <example>
        /// 数字のみパターン
        /// 引数　： 12, 4, LeftZero
        /// 戻り値： 0012
        /// 引数　： 0012, 2, LeftZero
        /// 戻り値： 12
        /// 概説　： 無駄な0を消し、切り捨ては左を優先する。格納できる場合は左へのゼロ補完。
        /// 
        /// 行政区コードなど数字だが文字列型で、row指定が5で長さが6のものは左端の0だけが消え、右端の0は消えずに5桁になる。
        /// 
        /// 数字と文字パターン
        /// 引数　： ア100ウ0エ, 7
        /// 戻り値： ア100ウ
        /// 概説　： バイト数が基準で切り捨ては右を優先する。無駄なスペース削除？
        /// 
        /// バイト数基準と文字数基準
        /// 
        /// 　井上　　　：井の上部スペース　６桁
        /// 　　　井上　：井の中部スペース　６桁
        /// 　　　　井上：井の下部スペース　６桁
        /// 　　　　　井：井の１上部スペース　６桁
        /// 　　　　　　：漢字スペース　６桁
        /// 　　　　　　：全角スペース　３桁
        /// 　　　　　　：半角スペース　３桁
        /// 　　　　　ア：全角カタカナア　３桁
        /// 　　　　　ｱ　：半角カタカナア　３桁
        /// 
        /// UP : 何もしない。
        /// L0 : 先頭からスペースを削除して残りを0補完する。
        /// LSP: 先頭からスペースを削除して残りを先頭に指定文字で補う。
        /// </example>
        /// </remarks>
        /// <param name="value">変換するオブジェクト（数値、C#的に整数値文字列だったらそれも可）</param>
        /// <param name="length">桁数</param>
        /// <param name="paddingType">オーバーした時のオプション</param>
        /// <returns></returns>
        public static string Format(string value, int length, CodePaddingType paddingType)
        {
            // Non-digit values are not space-padded on the right here; only DBFormat turns that
            // on.
            return Format(value, length, paddingType, false);
        }

        /// <summary>
        /// コード変換
        /// </summary>
        /// <param name="value">変換するオブジェクト（数値、C#的に整数値文字列だったらそれも可）</param>
        /// <param name="length">桁数</param>
        /// <returns></returns>
        public static string Format(string value, int length)
        {
            return Format(value, length, CodePaddingType.Zero, false);
        }

        /// <summary>
        /// DBキー検索用コード変換
        /// </summary>
        /// <param name="value">変換するオブジェクト（数値、C#的に整数値文字列だったらそれも可）</param>
        /// <param name="length">桁数</param>
        /// <returns></returns>
        public static string DBFormat(string value, int length)
        {
            // Key lookup pads non-digit codes with trailing spaces to the full width, so they
            // compare equal to fixed-width columns padded with spaces.
            return Format(value, length, CodePaddingType.Zero, true);
        }

        /// <summary>
        /// 手打ちでゼロから入力されたコード値のゼロコードを抑制する
        /// </summary>
        /// <param name="value">手打ちでコード値</param>
        /// <returns>ゼロコードを抑制されたコード値</returns>
        public static string ZeroCodeSuppress(string value)
        {
            // Null, empty, blank and all-zero input all count as no code: "000" and "0 " give an
            // empty string. Only trailing zeros and spaces are tested, so "0A0" passes through.
            if (value == null || value == string.Empty || value.TrimEnd().TrimEnd('0') == string.Empty)
            {
                return string.Empty;
            }

            // Leading spaces and zeros are kept; only trailing whitespace is removed.
            return value.TrimEnd();
        }
    }
}
