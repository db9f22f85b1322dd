/*
 * Static helpers for SQL Server access cover several jobs: building connection strings from format
 * templates, testing a connection, reading the server clock, finding columns by name, and
 * converting raw field values to typed results. The static constructor fills the two templates
 * before any member runs. CreateConnectionString appends caller options to a template and fills in
 * the server and database, plus, for SQL authentication, the login and password from DbSettings.
 * The GetSqlDataRederField methods turn null and DBNull.Value into a default such as 0, false, an
 * empty string, MinValue or null. SetSqlCommandParameterNull goes the other way, turning null and
 * empty strings into DBNull.Value for command parameters.
 */
using System;
using System.Security.Cryptography;
using System.Data;
using System.Data.SqlClient;

namespace Norlanex.Data
{
    public static class SqlLib
    {
        /// <summary>
        /// Runs once before the first use of SqlLib, so both template fields are set before
        /// CreateConnectionString reads them.
        /// </summary>
        static SqlLib()
        {
            //---------------
            // 接続文字列源
            //---------------
            baseConnStrSqlAuth =
                "Data Source={0};" +
                "Initial Catalog={1};" +
                "Persist Security Info=True;" +
                "User ID={2};" +
                "Password={3};";

            // This template has only the {0} server and {1} database placeholders; credentials
            // come from the Windows identity of the process.
            baseConnStrWinAuth =
                "Data Source={0};" +
                "Initial Catalog={1};" +
                "Integrated Security=SSPI;";  // Windows認証
        }

        /// <summary>
        /// 指定の列の値がDBNullかどうかチェック
        /// </summary>
        static public bool IsDBNull(this IDataReader r, string columnName)
        {
            // The column is looked up by name through the indexer, so an unknown name fails in the
            // reader rather than returning false.
            return r[columnName] == System.DBNull.Value;
        }

        static public bool HasColumn(this IDataRecord r, string columnName)
        {
            // This is a linear scan using ordinal, case-sensitive equality, so "id" does not match
            // a column named "ID".
            for (int i = 0; i < r.FieldCount; i++)
            {
                if (r.GetName(i).Equals(columnName))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// IDataRecordオブジェクトから指定の名称を持つフィールドの値を取得する
        /// </summary>
        /// <param name="r">IDataRecordオブジェクト</param>
        /// <param name="fieldName">フィールド名</param>
        static public object FindColumn(this IDataRecord r, string fieldName)
        {
            // The value stays null when no field matches, so null means the column is absent,
            // while a column holding SQL NULL returns DBNull.Value; when names repeat, the first
            // match wins.
            object val = null;
            
            for (int i = 0; i < r.FieldCount; i++)
            {
                if (r.GetName(i).Equals(fieldName))
                {
                    val = r[i];
                    break;
                }
            }

            return val;
        }

        /// <summary>
        /// ConnectionStringを生成
        /// </summary>
        static public string CreateConnectionString(
            string dataSource, string databaseName, bool windowsAuth, string options)
        {
            // Options are appended before formatting, so they are parsed as format text too:
            // literal braces in options must be doubled, and any {n} in them is filled from the
            // arguments.
            if (windowsAuth)
            {
                return String.Format(
                    baseConnStrWinAuth + options,
                    dataSource, databaseName);
            }
            else
            {
                // Server "srv" and database "NORLANEX.Post" produce "Data Source=srv;Initial
                // Catalog=NORLANEX.Post;Persist Security Info=True;User ID=" followed by the
                // DbSettings login, the password, and then the options.
                return String.Format(
                    baseConnStrSqlAuth + options,
                    dataSource, databaseName,
                    DbSettings.NorlanexAdminLogin, DbSettings.NorlanexAdminPassword);
            }
        }
        static public string CreateConnectionString(
            string dataSource, string databaseName, bool windowsAuth)
        {
            // Same as the four-argument form with no extra options.
            return CreateConnectionString(dataSource, databaseName, windowsAuth, String.Empty);
        }
        static public string CreateConnectionString(
            string dataSource, string databaseName, string options)
        {
            // Always uses SQL authentication, with the DbSettings login and password.
            return CreateConnectionString(dataSource, databaseName, false, options);
        }
        static public string CreateConnectionString(
            string dataSource, string databaseName)
        {
            // Always uses SQL authentication with no options.
            return CreateConnectionString(dataSource, databaseName, false);
        }

        /// <summary>
        /// 指定の接続文字列を使ってデータベースに接続出来るかチェック
        /// </summary>
        static public bool ConnectCheck(string connStr)
        {
            // Any failure to open is reported only as false; the exception is discarded, so its
            // reason does not reach the caller.
            bool result = true;
            try
            {
                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    conn.Open();
                    conn.Close();
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Performs the same case-sensitive scan as the HasColumn extension, but takes a
        /// SqlDataReader and is called as a plain static method.
        /// </summary>
        static public bool HasColumn(SqlDataReader reader, string fieldName)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i).Equals(fieldName))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// SqlDataReaderオブジェクトから指定の名称を持つフィールドの値を取得する
        /// </summary>
        /// <param name="reader">SqlDataReaderオブジェクト</param>
        /// <param name="fieldName">フィールド名</param>
        static public object FindField(SqlDataReader reader, string fieldName)
        {
            // Null means no field has that name; for duplicate names the first one wins.
            object val = null;

            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i).Equals(fieldName))
                {
                    val = reader[i];
                    break;
                }
            }

            return val;
        }

        static public DateTime? GetDateTime(string connStr)
        {
            // The time comes from the server via GETDATE(), not from the local clock. Any failure,
            // such as a bad string or an unreachable server, gives null.
            DateTime? srvdate = null;
            try
            {
                using (SqlConnection conn = new SqlConnection(connStr))
                {
                    using (SqlCommand command = new SqlCommand("SELECT GETDATE()", conn))
                    {
                        conn.Open();
                        SqlDataReader reader = command.ExecuteReader();
                        // If the query returns no row, the result stays null.
                        if (reader.Read())
                        {
                            srvdate = reader.GetDateTime(0);
                        }
                        reader.Close();
                    }
                    conn.Close();
                }
            }
            catch (Exception)
            {
                srvdate = null;
            }

            return srvdate;
        }

        static public DateTime GetDateTimeDef(string connStr, DateTime defaultValue)
        {
            // An unreachable server gives null here, so defaultValue is returned.
            DateTime? srvdate = SqlLib.GetDateTime(connStr);

            if (!srvdate.HasValue)
                srvdate = (DateTime?)defaultValue;

            return (DateTime)srvdate;
        }
        /// <summary>
        /// Each non-nullable converter returns its type's zero for null or DBNull.Value and
        /// otherwise uses Convert, which throws for values it cannot convert, such as a non-numeric
        /// string.
        /// </summary>
        public static bool GetSqlDataRederFieldBool(object field)
        {
            bool result = false;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    // Convert.ToBoolean accepts a bit value as bool, numbers (nonzero gives true),
                    // and the strings "True" or "False".
                    result = Convert.ToBoolean(field);
                }
            }

            return result;
        }
        /// <summary>
        /// In each nullable variant both null and DBNull.Value give null, so callers can tell an
        /// absent value from the zero value.
        /// </summary>
        public static bool? GetSqlDataRederFieldBoolNull(object field)
        {
            // Nullクリア
            bool? result = null;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    result = Convert.ToBoolean(field);
                }
            }

            return result;
        }
        public static byte GetSqlDataRederFieldByte(object field)
        {
            byte result = 0;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    // Convert.ToByte throws OverflowException outside 0 to 255, so a value of 300
                    // throws.
                    result = Convert.ToByte(field);
                }
            }

            return result;
        }
        public static byte? GetSqlDataRederFieldByteNull(object field)
        {
            // Nullクリア
            byte? result = null;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    result = Convert.ToByte(field);
                }
            }

            return result;
        }
        public static short GetSqlDataRederFieldShort(object field)
        {
            short result = 0;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    // Values outside -32768 to 32767 throw OverflowException.
                    result = Convert.ToInt16(field);
                }
            }

            return result;
        }
        public static short? GetSqlDataRederFieldShortNull(object field)
        {
            // Nullクリア
            short? result = null;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    result = Convert.ToInt16(field);
                }
            }

            return result;
        }
        public static int GetSqlDataRederFieldInt(object field)
        {
            int result = 0;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    // Convert.ToInt32 rounds fractional values to the nearest even number, so 2.5
                    // gives 2 and 3.5 gives 4.
                    result = Convert.ToInt32(field);
                }
            }

            return result;
        }
        public static int? GetSqlDataRederFieldIntNull(object field)
        {
            // Nullクリア
            int? result = null;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    result = Convert.ToInt32(field);
                }
            }

            return result;
        }
        public static long GetSqlDataRederFieldLong(object field)
        {
            long result = 0;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    // The same rounding applies here: 2.5 gives 2.
                    result = Convert.ToInt64(field);
                }
            }

            return result;
        }
        public static long? GetSqlDataRederFieldLongNull(object field)
        {
            // Nullクリア
            long? result = null;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    result = Convert.ToInt64(field);
                }
            }

            return result;
        }
        public static double GetSqlDataRederFieldDouble(object field)
        {
            double result = 0;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    // A decimal field is converted with possible loss of precision beyond what a
                    // double can hold.
                    result = Convert.ToDouble(field);
                }
            }

            return result;
        }
        public static double? GetSqlDataRederFieldDoubleNull(object field)
        {
            // Nullクリア
            double? result = null;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    result = Convert.ToDouble(field);
                }
            }

            return result;
        }
        public static decimal GetSqlDataRederFieldDecimal(object field)
        {
            decimal result = 0;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    // Convert.ToDecimal keeps the exact value for SQL decimal and money fields.
                    result = Convert.ToDecimal(field);
                }
            }

            return result;
        }
        public static decimal? GetSqlDataRederFieldDecimalNull(object field)
        {
            // Nullクリア
            decimal? result = null;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    result = Convert.ToDecimal(field);
                }
            }

            return result;
        }
        public static string GetSqlDataRederFieldString(object field)
        {
            // An absent value gives an empty string, never null, so callers cannot tell NULL from
            // empty text.
            string result = string.Empty;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    result = Convert.ToString(field);
                }
            }

            return result;
        }
        public static DateTime GetSqlDataRederFieldDateTime(object field)
        {
            // An absent value gives DateTime.MinValue, and callers must compare against it because
            // there is no null.
            DateTime result = DateTime.MinValue;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    result = Convert.ToDateTime(field);
                }
            }

            return result;
        }
        public static DateTime? GetSqlDataRederFieldDateTimeNull(object field)
        {
            // Nullクリア
            DateTime? result = null;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    result = Convert.ToDateTime(field);
                }
            }

            return result;
        }
        public static TimeSpan GetSqlDataRederFieldTime(object field)
        {
            // TimeSpan.MinValue marks an absent value. The direct cast requires the boxed value to
            // be exactly a TimeSpan, as SQL time columns return, and any other type throws
            // InvalidCastException.
            TimeSpan result = TimeSpan.MinValue;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    result = (TimeSpan)field;
                }
            }

            return result;
        }
        public static TimeSpan? GetSqlDataRederFieldTimeNull(object field)
        {
            // Nullクリア
            TimeSpan? result = null;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    // Unboxing a boxed TimeSpan into TimeSpan? succeeds; other boxed types throw.
                    result = (TimeSpan?)field;
                }
            }

            return result;
        }
        public static Guid GetSqlDataRederFieldGuid(object field)
        {
            Guid result = Guid.Empty;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    // An absent value gives Guid.Empty; the cast needs a boxed Guid, as
                    // uniqueidentifier columns return.
                    result = (Guid)field;
                }
            }

            return result;
        }
        public static byte[] GetSqlDataRederFieldByteArray(object field)
        {
            byte[] result = null;

            if (field != null)
            {
                if (field != DBNull.Value)
                {
                    // The cast returns the field's own array reference, and null stands for an
                    // absent value.
                    result = (byte[])field;
                }
            }

            return result;
        }

        /// <summary>
        /// Prepares a value for a command parameter: null and empty strings become DBNull.Value and
        /// are stored as SQL NULL. All other values pass through unchanged, including whitespace
        /// strings and zeros.
        /// </summary>
        public static object SetSqlCommandParameterNull(object data)
        {
            object result = DBNull.Value;

            if (data != null)
            {
                // This is an exact type check, so only System.String values get the empty-string
                // rule.
                if (data.GetType() == typeof(string))
                {
                    string value = Convert.ToString(data);

                    if (string.IsNullOrEmpty(value))
                    {
                        result = DBNull.Value;
                    }
                    else
                    {
                        result = data;
                    }
                }
                else
                {
                    result = data;
                }
            }
            return result;
        }

        //---------------
        // 共通フィールド
        //---------------
        static private string baseConnStrSqlAuth;
        /// <summary>
        /// This field and baseConnStrSqlAuth are written only by the static constructor and read by
        /// CreateConnectionString.
        /// </summary>
        static private string baseConnStrWinAuth;
    }
}
