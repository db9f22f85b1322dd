/*
 * Ensures that a path string ends with the platform directory separator.
 */
using System;

namespace Norlanex.Utilities
{
    /// <summary>
    /// パスに関するクラス
    /// </summary>
    public class PathLib
    {
        /// <summary>
        /// pathの末尾に、パスの区切り文字を挿入します。<br/>
        /// 既に末尾に区切り文字がある場合は、パスをそのまま返します。
        /// pathが空だったら、空で返ります。
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns>変換後のパス</returns>
        public static string IncludeTrailingPathDelimiter(string path)
        {
            // Whitespace-only input also returns an empty string, while "C:\data" becomes
            // "C:\data\".
            if (path.TrimEnd().Length == 0)
            {
                return string.Empty;
            }

            if (path.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                return path;
            }

            return path + System.IO.Path.DirectorySeparatorChar;

        }
    }
}
