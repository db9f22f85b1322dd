/*
 * Supplies fixed SQL Server login values and builds database names from version numbers, partner
 * IDs and an optional customer identifier. Each name builder is a single String.Format call. The
 * overloads that take a customer identifier fall back to the overload without one when the
 * identifier is null or empty, so both forms share one naming pattern and differ only by the
 * inserted identifier segment. SqlLib reads the login and password properties when it builds
 * SQL-authentication connection strings.
 */
using System;

namespace Norlanex.Data
{
    /// <summary>
    /// ABLEのデータベースに関連する共通データを保持するクラスです。
    /// </summary>
    public class DbSettings
    {
        /// <summary>
        /// SQL Serverインスタンス名を表します。
        /// </summary>
        public static string NorlanexBaseInstance
        {
            get
            {
                // Returns a constant on every call; no configuration is read.
                return "ABLEAPP";
            }
        }

        /// <summary>
        /// ABLE管理者ログイン名を表します。
        /// </summary>
        public static string NorlanexAdminLogin
        {
            get
            {
                // SqlLib.CreateConnectionString fills this value into the User ID part of
                // SQL-authentication connection strings.
                return "NorlanexSaUser";
            }
        }
        /// <summary>
        /// ABLE管理者パスワードを表します。
        /// </summary>
        public static string NorlanexAdminPassword
        {
            get
            {
                // SqlLib.CreateConnectionString fills this value into the Password part of
                // SQL-authentication connection strings.
                return "<ADMIN_PASSWORD>";
            }
        }

        /// <summary>
        /// ABLE発注データベース名を取得します。
        /// </summary>
        public static string GetPostDB()
        {
            // Unlike the other name builders, this name is fixed and depends on no version or ID.
            string postDB = "NORLANEX.Post";
            return postDB;
        }

        /// <summary>
        /// NORLANEX Atras基本管理データベース名を取得します。
        /// </summary>
        /// <param name="version">バージョン番号</param>
        public static string GetAtrasResourceDB(int version)
        {
            // The version is inserted as plain decimal, so version 3 gives "ATRAS.V3.Resource".
            string atrasDB = String.Format("ATRAS.V{0}.Resource", version);
            return atrasDB;
        }

        /// <summary>
        /// NORLANEX Atras会社別管理データベース名を取得します。
        /// </summary>
        /// <param name="version">バージョン番号</param>
        /// <param name="id">取引先ID</param>
        public static string GetAtrasCompanyDB(int version, int id)
        {
            // The format {1:0000} pads the ID to at least four digits with leading zeros. Version
            // 3 and id 12 give "ATRAS.V3.C0012", an id of 12345 prints all five digits, and -5
            // prints as "-0005".
            string atrasDB = String.Format("ATRAS.V{0}.C{1:0000}", version, id);
            return atrasDB;
        }

        /// <summary>
        /// NORLANEX Atras基本管理データベース名を取得します。
        /// </summary>
        /// <param name="customerIdentity">顧客識別子</param>
        /// <param name="version">バージョン番号</param>
        public static string GetAtrasResourceDB(string customerIdentity, int version)
        {
            // A null or empty identifier delegates to the identifier-less overload, so no empty
            // segment such as "ATRAS..V3" is produced; a whitespace-only identifier is still
            // inserted as it is.
            if (string.IsNullOrEmpty(customerIdentity))
            {
                return GetAtrasResourceDB(version);
            }
            // Identifier "ABC" with version 3 gives "ATRAS.ABC.V3.Resource".
            string atrasDB = String.Format("ATRAS.{0}.V{1}.Resource", customerIdentity, version);
            return atrasDB;
        }

        /// <summary>
        /// NORLANEX Atras会社別管理データベース名を取得します。
        /// </summary>
        /// <param name="customerIdentity">顧客識別子</param>
        /// <param name="version">バージョン番号</param>
        /// <param name="id">取引先ID</param>
        public static string GetAtrasCompanyDB(string customerIdentity, int version, int id)
        {
            if (string.IsNullOrEmpty(customerIdentity))
            {
                return GetAtrasCompanyDB(version, id);
            }
            // Identifier "ABC", version 3 and id 7 give "ATRAS.ABC.V3.C0007", with the same
            // four-digit padding as the two-argument overload.
            string atrasDB = String.Format("ATRAS.{0}.V{1}.C{2:0000}", customerIdentity, version, id);
            return atrasDB;
        }

        /// <summary>
        /// NORLANEX HandyJaws基本管理データベース名を取得します。
        /// </summary>
        /// <param name="version">バージョン番号</param>
        public static string GetHandyJawsResourceDB(int version)
        {
            // This follows the same pattern as the other resource name: version 2 gives
            // "HandyJaws.V2.Resource".
            string hjDB = String.Format("HandyJaws.V{0}.Resource", version);
            return hjDB;
        }

        /// <summary>
        /// NORLANEX HandyJaws会社別管理データベース名を取得します。
        /// </summary>
        /// <param name="version">バージョン番号</param>
        /// <param name="id">取引先ID番号</param>
        public static string GetHandyJawsCompanyDB(int version, int id)
        {
            // The ID is padded to four digits, so version 2 and id 45 give "HandyJaws.V2.C0045".
            string hjDB = String.Format("HandyJaws.V{0}.C{1:0000}", version, id);
            return hjDB;
        }

        /// <summary>
        /// 奉行基本管理(リソース)データベース名を取得します。
        /// </summary>
        /// <param name="version">バージョン番号</param>
        /// <param name="isLanpack">ネットワーク版かどうか</param>
        public static string GetBugyoResourceDB(int version, bool isLanpack)
        {
            // The naming rule for this database lives entirely in
            // Norlanex.Types.BugyoGradeExtension, not in this class.
            return Norlanex.Types.BugyoGradeExtension.GetResourceDBName(version, isLanpack);
        }

        /// <summary>
        /// NORLANEX HandyJaws基本管理データベース名を取得します。
        /// </summary>
        /// <param name="customerIdentity">顧客識別子</param>
        /// <param name="version">バージョン番号</param>
        public static string GetHandyJawsResourceDB(string customerIdentity, int version)
        {
            // A null or empty identifier falls back to the version-only name, exactly as the
            // matching ATRAS overload does.
            if (string.IsNullOrEmpty(customerIdentity))
            {
                return GetHandyJawsResourceDB(version);
            }
            string hjDB = String.Format("HandyJaws.{0}.V{1}.Resource", customerIdentity, version);
            return hjDB;
        }

        /// <summary>
        /// NORLANEX HandyJaws会社別管理データベース名を取得します。
        /// </summary>
        /// <param name="customerIdentity">顧客識別子</param>
        /// <param name="version">バージョン番号</param>
        /// <param name="id">取引先ID番号</param>
        public static string GetHandyJawsCompanyDB(string customerIdentity, int version, int id)
        {
            if (string.IsNullOrEmpty(customerIdentity))
            {
                return GetHandyJawsCompanyDB(version, id);
            }
            // Identifier "ABC", version 2 and id 45 give "HandyJaws.ABC.V2.C0045".
            string hjDB = String.Format("HandyJaws.{0}.V{1}.C{2:0000}", customerIdentity, version, id);
            return hjDB;
        }
    }
}
