using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Norlanex.Utilities
{
    /// <summary>
    /// Class for reading and writing from and to traditional INI files found in any Windows directory.
    /// </summary>
    /// <example>
    /// <code>
    /// IniFiles ini = new IniFiles(@"C:\Sample.ini");
    /// ini.WriteString("Sample", "Name", "Bob");
    /// </code>
    /// Output:
    /// <code>
    /// [Sample]
    /// Name=Bob
    /// </code>
    /// </example>
    public class IniFiles : IDisposable
    {
        #region 初期設定

        //重複するDisposeを防止
        private bool _disposed = false;
        //ファイル名を格納する変数
        private string _fileName;

        /// <summary>
        /// オブジェクトを破棄する。
        /// </summary>
        public void Dispose()
        {
            // Only the first call clears the file name. A second call finds _disposed set and does
            // nothing. After disposal, every instance method passes a null file name on to the
            // static methods, and WriteString then returns false at its parameter check.
            if (!_disposed)
            {
                this._fileName = null;
                //ファイナライズ呼び出しを抑止する
                System.GC.SuppressFinalize(this);
                _disposed = true;
            }
        }

        /// <summary>
        /// ファイル名を取得または設定する。
        /// </summary>
        public string FileName
        {
            get
            {
                return this._fileName;
            }
            set
            {
                // The setter accepts any value, including null or a relative path. Nothing is
                // checked until a read or write uses it.
                _fileName = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="fileName">INIファイルのフルパス</param>
        public IniFiles(string fileName)
        {
            this.FileName = fileName;
        }

        #endregion

        #region classメソッド

        /// <summary>
        /// INIファイルから文字列を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>取得した文字列</returns>
        public static string ReadString(string section, string key, string defaultValue, string fileName)
        {
            // The result starts as defaultValue and is replaced only by a non-empty string from
            // the file. So a key written as "Name=" reads back as defaultValue, not as an empty
            // string.
            string returnValue = defaultValue;

            try
            {
                // The builder's capacity of 1024 is passed as the buffer size, which bounds the
                // length of a value that can be read back.
                StringBuilder sb = new StringBuilder(1024);
                IniFileHandler.GetPrivateProfileString(section,
                                                    key,
                                                    defaultValue,
                                                    sb,
                                                    (uint)sb.Capacity,
                                                    fileName);
                if (sb.Length > 0)
                {
                    returnValue = sb.ToString();
                }
            }
            catch
            {
                // Unlike the other readers, a failure here gives null instead of defaultValue.
                // Callers must handle null even when they passed a non-null default.
                returnValue = null;
            }

            return returnValue;
        }

        /// <summary>
        /// INIファイルから整数を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>取得した整数</returns>
        public static int ReadInteger(string section, string key, int defaultValue, string fileName)
        {
            int returnValue = defaultValue;

            try
            {
                // GetPrivateProfileInt parses the number itself. This path has no
                // culture-dependent parsing, unlike the float, double, decimal, bool and date
                // readers.
                uint defValue = IniFileHandler.GetPrivateProfileInt(section,
                                                                    key,
                                                                    defaultValue,
                                                                    fileName);
                // The unsigned result is cast to int. In an unchecked context, values above
                // int.MaxValue wrap to negative numbers instead of throwing.
                returnValue = (int)defValue;
            }
            catch
            {
                returnValue = defaultValue;
            }

            return returnValue;
        }

        /// <summary>
        /// INIファイルから単精度浮動小数点数を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>取得した単精度浮動小数点数</returns>
        public static float ReadFloat(string section, string key, float defaultValue, string fileName)
        {
            float returnValue = defaultValue;

            try
            {
                // The default is turned into text with the current culture and parsed back with
                // the same culture, so it survives the round trip. A value written under another
                // culture's decimal separator can parse to a different number, or fail and fall
                // back to defaultValue.
                string iniValue = ReadString(section, key, defaultValue.ToString(), fileName);
                // A non-numeric entry such as "abc" throws here and is caught below, giving
                // defaultValue.
                returnValue = Convert.ToSingle(iniValue);
            }
            catch
            {
                returnValue = defaultValue;
            }

            return returnValue;
        }

        /// <summary>
        /// INIファイルから倍精度浮動小数点数を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>取得した倍精度浮動小数点数</returns>
        public static double ReadDouble(string section, string key, double defaultValue, string fileName)
        {
            double returnValue = defaultValue;

            try
            {
                // The same culture rule as ReadFloat applies: formatting and parsing both use the
                // current culture.
                string iniValue = ReadString(section, key, defaultValue.ToString(), fileName);
                returnValue = Convert.ToDouble(iniValue);
            }
            catch
            {
                returnValue = defaultValue;
            }

            return returnValue;
        }

        /// <summary>
        /// INIファイルから10進数（128ビット）を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>取得した10進数</returns>
        public static decimal ReadDecimal(string section, string key, decimal defaultValue, string fileName)
        {
            decimal returnValue = defaultValue;

            try
            {
                string iniValue = ReadString(section, key, defaultValue.ToString(), fileName);
                // Formatting and parsing both use the current culture, as in ReadFloat.
                returnValue = Convert.ToDecimal(iniValue);
            }
            catch
            {
                returnValue = defaultValue;
            }

            return returnValue;
        }

        /// <summary>
        /// INIファイルから真偽値を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>取得した真偽値</returns>
        public static bool ReadBool(string section, string key, bool defaultValue, string fileName)
        {
            bool returnValue = defaultValue;

            try
            {
                // Convert.ToBoolean accepts only "True" or "False", ignoring case and surrounding
                // white space. Entries such as "1" or "yes" throw and give defaultValue.
                string iniValue = ReadString(section, key, defaultValue.ToString(), fileName);
                returnValue = Convert.ToBoolean(iniValue);
            }
            catch
            {
                returnValue = defaultValue;
            }

            return returnValue;
        }

        /// <summary>
        /// INIファイルから日付と時刻の値を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>取得した日付と時刻の値</returns>
        public static DateTime ReadDateTime(string section, string key, DateTime defaultValue, string fileName)
        {
            DateTime returnValue = defaultValue;

            try
            {
                // The date is formatted and parsed with the current culture. A file written under
                // another culture's date order can read back as a different date, or fail and give
                // defaultValue.
                string iniValue = ReadString(section, key, defaultValue.ToString(), fileName);
                returnValue = Convert.ToDateTime(iniValue);
            }
            catch
            {
                returnValue = defaultValue;
            }

            return returnValue;
        }

        //こちらもまとめておこう。

        /// <summary>
        /// INIファイルから文字列を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>取得した文字列</returns>
        public static string ReadValue(string section, string key, string defaultValue, string fileName)
        {
            // These ReadValue overloads only forward. The compiler picks one from the static type
            // of defaultValue.
            return ReadString(section, key, defaultValue, fileName);
        }

        /// <summary>
        /// INIファイルから整数を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>取得した整数</returns>
        public static int ReadValue(string section, string key, int defaultValue, string fileName)
        {
            // A literal default chooses the path: 0 reads through GetPrivateProfileInt, 0.0
            // through ReadDouble, 0m through ReadDecimal and 0f through ReadFloat.
            return ReadInteger(section, key, defaultValue, fileName);
        }

        /// <summary>
        /// INIファイルから単精度浮動小数点数を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>取得した単精度浮動小数点数</returns>
        public static float ReadValue(string section, string key, float defaultValue, string fileName)
        {
            return ReadFloat(section, key, defaultValue, fileName);
        }

        /// <summary>
        /// INIファイルから倍精度浮動小数点数を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>取得した倍精度浮動小数点数</returns>
        public static double ReadValue(string section, string key, double defaultValue, string fileName)
        {
            return ReadDouble(section, key, defaultValue, fileName);
        }

        /// <summary>
        /// INIファイルから10進数（128ビット）を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>取得した10進数</returns>
        public static decimal ReadValue(string section, string key, decimal defaultValue, string fileName)
        {
            return ReadDecimal(section, key, defaultValue, fileName);
        }

        /// <summary>
        /// INIファイルから真偽値を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>取得した真偽値</returns>
        public static bool ReadValue(string section, string key, bool defaultValue, string fileName)
        {
            return ReadBool(section, key, defaultValue, fileName);
        }

        /// <summary>
        /// INIファイルから日付と時刻の値を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>取得した日付と時刻の値</returns>
        public static DateTime ReadValue(string section, string key, DateTime defaultValue, string fileName)
        {
            return ReadDateTime(section, key, defaultValue, fileName);
        }

        /// <summary>
        /// 文字列をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む文字列</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>処理結果を表す true / false</returns>
        public static bool WriteString(string section, string key, string value, string fileName)
        {
            bool retCode = true;

            try
            {
                //パラメータのチェック
                if (string.IsNullOrEmpty(section) == true
                    || string.IsNullOrEmpty(key) == true
                    || string.IsNullOrEmpty(fileName) == true
                    || value == null)
                {
                    // A null value is refused here along with empty names, so removing a key must
                    // go through DeleteKey, which hands null to the profile API directly. An empty
                    // string value is allowed and writes "key=".
                    retCode = false;
                    return retCode;
                }

                //ディレクトリの存在チェック
                if (CheckDir(fileName))
                {
                    //WritePrivateProfileStringの戻り値が0だったら失敗
                    if (IniFileHandler.WritePrivateProfileString(section, key, value, fileName) == 0)
                    {
                        // After the directory step, only a zero return from
                        // WritePrivateProfileString is treated as failure.
                        retCode = false;
                    }
                }
            }
            catch
            {
                // Exceptions rethrown by CheckDir end up here and make the write return false. One
                // example is a bare file name such as "a.ini", whose directory part is empty.
                retCode = false;
            }

            return retCode;
        }

        /// <summary>
        /// 整数をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む整数</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>処理結果を表す true / false</returns>
        public static bool WriteInteger(string section, string key, int value, string fileName)
        {
            // The number is written with the current culture's formatting and read back through
            // GetPrivateProfileInt.
            return WriteString(section, key, value.ToString(), fileName);
        }

        /// <summary>
        /// 単精度浮動小数点数をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む単精度浮動小数点数</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>処理結果を表す true / false</returns>
        public static bool WriteFloat(string section, string key, float value, string fileName)
        {
            // The value is written with the current culture, matching what ReadFloat parses on the
            // same machine. Moving the file between cultures can change the decimal separator the
            // readers expect.
            return WriteString(section, key, value.ToString(), fileName);
        }

        /// <summary>
        /// 倍精度浮動小数点数をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む倍精度浮動小数点数</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>処理結果を表す true / false</returns>
        public static bool WriteDouble(string section, string key, double value, string fileName)
        {
            return WriteString(section, key, value.ToString(), fileName);

        }

        /// <summary>
        /// 10進数（128ビット）をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む10進数</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>処理結果を表す true / false</returns>
        public static bool WriteDecimal(string section, string key, decimal value, string fileName)
        {
            // The value is written with the current culture, which ReadDecimal parses back on the
            // same machine.
            return WriteString(section, key, value.ToString(), fileName);
        }

        /// <summary>
        /// 真偽値をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む真偽値</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>処理結果を表す true / false</returns>
        public static bool WriteBool(string section, string key, bool value, string fileName)
        {
            // bool.ToString gives "True" or "False", the forms ReadBool accepts.
            return WriteString(section, key, value.ToString(), fileName);
        }

        /// <summary>
        /// 日付と時刻の値をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む日付と時刻の値</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>処理結果を表す true / false</returns>
        public static bool WriteDateTime(string section, string key, DateTime value, string fileName)
        {
            // DateTime.ToString uses the current culture's general format, which drops fractional
            // seconds. A value read back by ReadDateTime can therefore differ below one second.
            return WriteString(section, key, value.ToString(), fileName);
        }

        //こちらもまとめておこう。


        /// <summary>
        /// 文字列をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む文字列</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>処理結果を表す true / false</returns>
        public static bool WriteValue(string section, string key, string value, string fileName)
        {
            // As with ReadValue, the overload follows the static type of value, so an int literal
            // writes through WriteInteger.
            return WriteString(section, key, value, fileName);
        }

        /// <summary>
        /// 整数をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む文字列</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>処理結果を表す true / false</returns>
        public static bool WriteValue(string section, string key, int value, string fileName)
        {
            return WriteInteger(section, key, value, fileName);
        }

        /// <summary>
        /// 単精度浮動小数点数をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む文字列</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>処理結果を表す true / false</returns>
        public static bool WriteValue(string section, string key, float value, string fileName)
        {
            return WriteFloat(section, key, value, fileName);
        }

        /// <summary>
        /// 倍精度浮動小数点数をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む文字列</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>処理結果を表す true / false</returns>
        public static bool WriteValue(string section, string key, double value, string fileName)
        {
            return WriteDouble(section, key, value, fileName);

        }

        /// <summary>
        /// 10進数（128ビット）をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む文字列</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>処理結果を表す true / false</returns>
        public static bool WriteValue(string section, string key, decimal value, string fileName)
        {
            return WriteDecimal(section, key, value, fileName);
        }

        /// <summary>
        /// 真偽値をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む文字列</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>処理結果を表す true / false</returns>
        public static bool WriteValue(string section, string key, bool value, string fileName)
        {
            return WriteBool(section, key, value, fileName);
        }

        /// <summary>
        /// 日付と時刻の値をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む文字列</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>処理結果を表す true / false</returns>
        public static bool WriteValue(string section, string key, DateTime value, string fileName)
        {
            return WriteDateTime(section, key, value, fileName);
        }

        /// <summary>
        /// INIファイルからセクション名の一覧を取得する。
        /// </summary>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>セクション名の一覧（例外時は null）</returns>
        public static List<string> GetSections(string fileName)
        {
            List<string> sections = new List<string>();
            try
            {
                // With a null section, the profile API fills the buffer with every section name,
                // each ended by a NUL. It stops at 1024 bytes, so names beyond that are not
                // returned.
                byte[] readByte = new byte[1024];
                // The returned length counts the bytes written, so only that part of the buffer is
                // decoded.
                uint readLength = IniFileHandler.GetPrivateProfileStringByByteArray(null, null, null, readByte, (uint)readByte.Length, fileName);

                // The bytes are decoded with Encoding.Default. Non-ASCII names come out right only
                // when that encoding matches the one the bytes were written in.
                string getString = System.Text.Encoding.Default.GetString(readByte, 0, (int)readLength);
                // Trimming and splitting on NUL turn "A\0B\0" into ["A", "B"]. A file with no
                // sections gives an empty list, not null.
                String[] iniFields = getString.Trim('\0').Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string s in iniFields)
                {
                    sections.Add(s);
                }
            }
            catch
            {
                // Only an exception yields null. Callers iterating the result must check for it.
                sections = null;
            }
            return sections;
        }

        /// <summary>
        /// INIファイルからキー名の一覧を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>キー名の一覧（例外時は null）</returns>
        public static List<string> GetKeys(string section, string fileName)
        {
            List<string> keys = new List<string>();
            try
            {
                // The layout is the same as in GetSections, but with a section and a null key the
                // buffer receives that section's key names, again bounded by 1024 bytes.
                byte[] readByte = new byte[1024];
                uint readLength = IniFileHandler.GetPrivateProfileStringByByteArray(section, null, null, readByte, (uint)readByte.Length, fileName);

                string getString = System.Text.Encoding.Default.GetString(readByte, 0, (int)readLength);
                // A missing section gives an empty list.
                String[] iniFields = getString.Trim('\0').Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string s in iniFields)
                {
                    keys.Add(s);
                }
            }
            catch
            {
                keys = null;
            }
            return keys;
        }

        /// <summary>
        /// INIファイルからキー名＝値の一覧を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>キー名＝値の一覧（例外時は null）</returns>
        public static Dictionary<string, string> GetKeyValuePairs(string section, string fileName)
        {
            Dictionary<string, string> keyValuePairs = new Dictionary<string, string>();
            try
            {
                // GetPrivateProfileSection returns "key=value" entries separated by NULs, so the
                // 2048-byte buffer bounds the whole section, names and values together.
                byte[] readByte = new byte[2048];
                int readLength = IniFileHandler.GetPrivateProfileSection(section, readByte, (uint)readByte.Length, fileName);

                string getString = System.Text.Encoding.Default.GetString(readByte, 0, readLength);
                String[] iniFields = getString.Trim('\0').Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);

                String[] keyValues;
                foreach (string s in iniFields)
                {
                    // Splitting at the first '=' only keeps any '=' inside values: "Path=a=b"
                    // gives key "Path" and value "a=b".
                    keyValues = s.Split(new char[] { '=' }, 2);
                    // Entries without any '=' are skipped.
                    if (keyValues.Length == 2)
                    {
                        // The indexer overwrites, so a duplicated key keeps its last value instead
                        // of throwing. Keys compare case-sensitively here, unlike in KeyExists.
                        keyValuePairs[keyValues[0]] = keyValues[1];
                    }
                }
            }
            catch
            {
                keyValuePairs = null;
            }
            return keyValuePairs;
        }

        /// <summary>
        /// INIファイルからキーを削除する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー名</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>処理結果を表す true / false</returns>
        public static bool DeleteKey(string section, string key, string fileName)
        {
            bool retCode = true;

            try
            {
                // Passing null as the value makes WritePrivateProfileString delete the key. This
                // path skips WriteString's parameter checks and does not create the directory.
                if (IniFileHandler.WritePrivateProfileString(section, key, null, fileName) == 0)
                {
                    retCode = false;
                }

            }
            catch
            {
                retCode = false;
            }

            return retCode;
        }

        /// <summary>
        /// INIファイルからセクションを削除する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>処理結果を表す true / false</returns>
        public static bool DeleteSection(string section, string fileName)
        {
            bool retCode = true;

            try
            {
                // A null key and a null value make WritePrivateProfileString remove the whole
                // section with all its keys.
                if (IniFileHandler.WritePrivateProfileString(section, null, null, fileName) == 0)
                {
                    retCode = false;
                }

            }
            catch
            {
                retCode = false;
            }
            return retCode;
        }

        /// <summary>
        /// INIファイルにキーが存在するかどうかを返す。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー名</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>キーが存在するかどうか（例外時は false）</returns>
        public static bool KeyExists(string section, string key, string fileName)
        {
            bool retCode = false;

            try
            {
                // Existence is judged from GetKeys, so it shares the 1024-byte limit: a key whose
                // name lies past that point reports false. A null list makes the foreach throw,
                // and the catch turns that into false.
                List<string> keys = GetKeys(section, fileName);
                foreach (string eachKey in keys)
                {
                    // Names compare ignoring case through the current culture's ToLower, so "name"
                    // matches "Name". A null key throws and also gives false.
                    if (eachKey.ToLower() == key.ToLower())
                    {
                        retCode = true;
                        break;
                    }
                }
            }
            catch
            {
                retCode = false;
            }
            return retCode;
        }

        /// <summary>
        /// INIファイルにセクションが存在するかどうかを返す。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>セクションが存在するかどうか（例外時は false）</returns>
        public static bool SectionExists(string section, string fileName)
        {
            bool retCode = false;

            try
            {
                // Existence is judged from GetSections and shares its 1024-byte limit. A null list
                // or a null section throws and gives false.
                List<string> sections = GetSections(fileName);
                foreach (string eachSection in sections)
                {
                    if (eachSection.ToLower() == section.ToLower())
                    {
                        retCode = true;
                        break;
                    }
                }
            }
            catch
            {
                retCode = false;
            }
            return retCode;
        }

        /// <summary>
        /// INIファイルを空にする。
        /// </summary>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>処理結果を表す true / false</returns>
        public static bool Clear(string fileName)
        {
            bool retCode = true;

            try
            {
                // FileMode.Truncate needs an existing file, so a missing file throws and the
                // method returns false instead of creating one. Opening and closing is enough to
                // cut the file to zero bytes.
                using (FileStream iniFile = new FileStream(fileName, FileMode.Truncate, FileAccess.Write))
                {
                }
            }
            catch
            {
                retCode = false;
            }

            return retCode;
        }

        #endregion

        #region インスタンスメソッド

        /// <summary>
        /// INIファイルから文字列を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <returns>取得した文字列</returns>
        public string ReadString(string section, string key, string defaultValue)
        {
            // The instance methods all pass the stored _fileName, which is null after Dispose.
            return ReadString(section, key, defaultValue, this._fileName);
        }

        /// <summary>
        /// INIファイルから整数を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <returns>取得した整数</returns>
        public int ReadInteger(string section, string key, int defaultValue)
        {
            return ReadInteger(section, key, defaultValue, this._fileName);
        }

        /// <summary>
        /// INIファイルから単精度浮動小数点数を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <returns>取得した単精度浮動小数点数</returns>
        public float ReadFloat(string section, string key, float defaultValue)
        {
            return ReadFloat(section, key, defaultValue, this._fileName);
        }

        /// <summary>
        /// INIファイルから倍精度浮動小数点数を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <returns>取得した倍精度浮動小数点数</returns>
        public double ReadDouble(string section, string key, double defaultValue)
        {
            return ReadDouble(section, key, defaultValue, this._fileName);
        }

        /// <summary>
        /// INIファイルから10進数（128ビット）を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <returns>取得した10進数</returns>
        public decimal ReadDecimal(string section, string key, decimal defaultValue)
        {
            return ReadDecimal(section, key, defaultValue, this._fileName);
        }

        /// <summary>
        /// INIファイルから真偽値を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <returns>取得した真偽値</returns>
        public bool ReadBool(string section, string key, bool defaultValue)
        {
            return ReadBool(section, key, defaultValue, this._fileName);
        }

        /// <summary>
        /// INIファイルから日付と時刻の値を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <returns>取得した日付と時刻の値</returns>
        public DateTime ReadDateTime(string section, string key, DateTime defaultValue)
        {
            return ReadDateTime(section, key, defaultValue, this._fileName);
        }

        /// <summary>
        /// INIファイルから文字列を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <returns>取得した文字列</returns>
        public string ReadValue(string section, string key, string defaultValue)
        {
            return ReadString(section, key, defaultValue, this._fileName);
        }

        /// <summary>
        /// INIファイルから整数を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <returns>取得した整数</returns>
        public int ReadValue(string section, string key, int defaultValue)
        {
            return ReadInteger(section, key, defaultValue, this._fileName);
        }

        /// <summary>
        /// INIファイルから単精度浮動小数点数を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <returns>取得した単精度浮動小数点数</returns>
        public float ReadValue(string section, string key, float defaultValue)
        {
            return ReadFloat(section, key, defaultValue, this._fileName);
        }

        /// <summary>
        /// INIファイルから倍精度浮動小数点数を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <returns>取得した倍精度浮動小数点数</returns>
        public double ReadValue(string section, string key, double defaultValue)
        {
            return ReadDouble(section, key, defaultValue, this._fileName);
        }

        /// <summary>
        /// INIファイルから10進数（128ビット）を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <returns>取得した10進数</returns>
        public decimal ReadValue(string section, string key, decimal defaultValue)
        {
            return ReadDecimal(section, key, defaultValue, this._fileName);
        }

        /// <summary>
        /// INIファイルから真偽値を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <returns>取得した真偽値</returns>
        public bool ReadValue(string section, string key, bool defaultValue)
        {
            return ReadBool(section, key, defaultValue, this._fileName);
        }

        /// <summary>
        /// INIファイルから日付と時刻の値を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="defaultValue">既定値</param>
        /// <returns>取得した日付と時刻の値</returns>
        public DateTime ReadValue(string section, string key, DateTime defaultValue)
        {
            return ReadDateTime(section, key, defaultValue, this._fileName);
        }

        /// <summary>
        /// 文字列をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む文字列</param>
        /// <returns>処理結果を表す true / false</returns>
        public bool WriteString(string section, string key, string value)
        {
            return WriteString(section, key, value, this._fileName);
        }

        /// <summary>
        /// 整数をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む整数</param>
        /// <returns>処理結果を表す true / false</returns>
        public bool WriteInteger(string section, string key, int value)
        {
            return WriteInteger(section, key, value, this._fileName);
        }

        /// <summary>
        /// 単精度浮動小数点数をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む単精度浮動小数点数</param>
        /// <returns>処理結果を表す true / false</returns>
        public bool WriteFloat(string section, string key, float value)
        {
            return WriteFloat(section, key, value, this._fileName);
        }

        /// <summary>
        /// 倍精度浮動小数点数をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む倍精度浮動小数点数</param>
        /// <returns>処理結果を表す true / false</returns>
        public bool WriteDouble(string section, string key, double value)
        {
            return WriteDouble(section, key, value, this._fileName);
        }

        /// <summary>
        /// 10進数（128ビット）をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む10進数</param>
        /// <returns>処理結果を表す true / false</returns>
        public bool WriteDecimal(string section, string key, decimal value)
        {
            return WriteDecimal(section, key, value, this._fileName);
        }

        /// <summary>
        /// 真偽値をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む真偽値</param>
        /// <returns>処理結果を表す true / false</returns>
        public bool WriteBool(string section, string key, bool value)
        {
            return WriteBool(section, key, value, this._fileName);
        }

        /// <summary>
        /// 日付と時刻の値をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む日付と時刻の値</param>
        /// <returns>処理結果を表す true / false</returns>
        public bool WriteDateTime(string section, string key, DateTime value)
        {
            return WriteDateTime(section, key, value, this._fileName);
        }

        /// <summary>
        /// 文字列をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む文字列</param>
        /// <returns>処理結果を表す true / false</returns>
        public bool WriteValue(string section, string key, string value)
        {
            return WriteString(section, key, value);
        }
        /// <summary>
        /// 整数をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む文字列</param>
        /// <returns>処理結果を表す true / false</returns>
        public bool WriteValue(string section, string key, int value)
        {
            return WriteInteger(section, key, value);
        }
        /// <summary>
        /// 単精度浮動小数点数をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む文字列</param>
        /// <returns>処理結果を表す true / false</returns>
        public bool WriteValue(string section, string key, float value)
        {
            return WriteFloat(section, key, value);
        }
        /// <summary>
        /// 倍精度浮動小数点数をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む文字列</param>
        /// <returns>処理結果を表す true / false</returns>
        public bool WriteValue(string section, string key, double value)
        {
            return WriteDouble(section, key, value);
        }
        /// <summary>
        /// 10進数（128ビット）をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む文字列</param>
        /// <returns>処理結果を表す true / false</returns>
        public bool WriteValue(string section, string key, decimal value)
        {
            return WriteDecimal(section, key, value);
        }
        /// <summary>
        /// 真偽値をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む文字列</param>
        /// <returns>処理結果を表す true / false</returns>
        public bool WriteValue(string section, string key, bool value)
        {
            return WriteBool(section, key, value);
        }
        /// <summary>
        /// 日付と時刻の値をINIファイルに書き込む。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー</param>
        /// <param name="value">書き込む文字列</param>
        /// <returns>処理結果を表す true / false</returns>
        public bool WriteValue(string section, string key, DateTime value)
        {
            return WriteDateTime(section, key, value);
        }

        /// <summary>
        /// INIファイルからセクション名の一覧を取得する。
        /// </summary>
        /// <returns>セクション名の一覧（例外時は null）</returns>
        public List<string> GetSections()
        {
            return GetSections(this._fileName);
        }

        /// <summary>
        /// INIファイルからキー名の一覧を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <returns>キー名の一覧（例外時は null）</returns>
        public List<string> GetKeys(string section)
        {
            return GetKeys(section, this._fileName);
        }

        /// <summary>
        /// INIファイルからキー名＝値の一覧を取得する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <returns>キー名＝値の一覧（例外時は null）</returns>
        public Dictionary<string, string> GetKeyValuePairs(string section)
        {
            return GetKeyValuePairs(section, this._fileName);
        }

        /// <summary>
        /// INIファイルからキーを削除する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー名</param>
        /// <returns>処理結果を表す true / false</returns>
        public bool DeleteKey(string section, string key)
        {
            return DeleteKey(section, key, this._fileName);
        }

        /// <summary>
        /// INIファイルからセクションを削除する。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <returns>処理結果を表す true / false</returns>
        public bool DeleteSection(string section)
        {
            return DeleteSection(section, this._fileName);
        }

        /// <summary>
        /// INIファイルにキーが存在するかどうかを返す。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="key">キー名</param>
        /// <returns>キーが存在するかどうか（例外時は false）</returns>
        public bool KeyExists(string section, string key)
        {
            return KeyExists(section, key, this._fileName);
        }

        /// <summary>
        /// INIファイルにセクションが存在するかどうかを返す。
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <returns>セクションが存在するかどうか（例外時は false）</returns>
        public bool SectionExists(string section)
        {
            return SectionExists(section, this._fileName);
        }

        /// <summary>
        /// INIファイルを空にする。
        /// </summary>
        /// <returns>処理結果を表す true / false</returns>
        public bool Clear()
        {
            return Clear(this._fileName);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// ディレクトリの存在チェックを行い、
        /// 存在していなかったら作成する。
        /// </summary>
        /// <param name="fileName">INIファイルのフルパス</param>
        /// <returns>処理結果を表す true / false</returns>
        private static bool CheckDir(string fileName)
        {
            // Returns true only when the directory already exists or was just created. Errors go
            // back to the caller, and WriteString catches them.
            bool retCode = false;

            try
            {
                //指定されたパスのディレクトリ情報
                String dirName = System.IO.Path.GetDirectoryName(fileName);

                //存在しなかったら作る
                if (!System.IO.Directory.Exists(dirName))
                {
                    // CreateDirectory also builds every missing parent, so a deep path works in
                    // one call.
                    System.IO.DirectoryInfo dir = System.IO.Directory.CreateDirectory(dirName);
                    if (dir != null)
                    {
                        retCode = true;
                    }
                }
                else
                {
                    retCode = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return retCode;
        }

        #endregion
    }
}
