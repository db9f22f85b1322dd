/*
 * Keeps customer and supplier groups in a typed dataset stored as one XML file per database ID in
 * the user's local application data folder. Each group has a header row (ID, code, name) and
 * detail rows (group ID, member code). The constructor loads the file when it exists. Lookups read
 * the in-memory tables, and every Post and Delete method changes rows and then calls Save, which
 * rewrites the whole file. Group codes are normalized by DBFormat to width 4 and member codes to
 * width 13 before any comparison or store. Failing writes catch the exception, store its message
 * in LastErrorMessage and return -1 or false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using Norlanex.Utilities;
using Utilities = Norlanex.Utilities;

namespace PelreLio.Motocho.Win.App
{
    public class GroupMasters
    {
        private const string CONFIG_FILE_NAME_PREFIX = "GroupMasters";
        private const string CONFIG_FILE_NAME_EXTENTION = "dat";

        /// <summary>
        /// Set once by the constructor to "GroupMasters_" plus the lowercase database GUID and
        /// ".dat", so each selected database gets its own file.
        /// </summary>
        private string CONFIG_FILE_NAME = string.Empty;
        /// <summary>
        /// The local application data folder plus the entry assembly's name, passed through
        /// IncludeTrailingPathDelimiter because the file name is appended to it directly.
        /// </summary>
        private string _configFileDir;

        public string ConfigFileName
        {
            get { return CONFIG_FILE_NAME; }
        }

        public string ConfigFileDir
        {
            get { return _configFileDir; }
        }
        public string ConfigFullFileName
        {
            get { return _configFileDir + CONFIG_FILE_NAME; }
        }

        /// <summary>
        /// Filled from the file in the constructor and written back by Save. The setter is public,
        /// so Save persists whatever dataset is assigned at that moment.
        /// </summary>
        public dsMotocho DataSet { get; set; }

        /// <summary>
        /// GroupCodeプロパティの桁数を取得する（DB保管時の桁数）
        /// </summary>
        public byte GroupCodeDbLength
        {
            get
            {
                return 4;
            }
        }

        /// <summary>
        /// DetailCodeプロパティの桁数を取得する（DB保管時の桁数）
        /// </summary>
        public byte DetailCodeDbLength
        {
            get
            {
                return 13;
            }
        }

        /// <summary>
        /// Set only when a Post or Delete method catches an exception. A later success does not
        /// clear it, so read it just after a -1 or false return.
        /// </summary>
        public string LastErrorMessage { get; set; }

        /// <summary>
        /// When the file does not exist the dataset stays empty and no file is created until the
        /// first Save. An exception from ReadXml is not caught here and reaches the caller.
        /// </summary>
        public GroupMasters(Guid SelectedDatabaseID)
        {
            //データセットの生成
            DataSet = new dsMotocho();

            CONFIG_FILE_NAME = CONFIG_FILE_NAME_PREFIX + "_" + SelectedDatabaseID.ToString().ToLower() + "." + CONFIG_FILE_NAME_EXTENTION;

            _configFileDir =  Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + Assembly.GetEntryAssembly().GetName().Name;
            _configFileDir = PathLib.IncludeTrailingPathDelimiter(_configFileDir);

            if (File.Exists(_configFileDir + CONFIG_FILE_NAME))
            {
                DataSet.ReadXml(_configFileDir + CONFIG_FILE_NAME);
            }
        }

        /// <summary>
        /// Overwrites the same path the constructor reads, so each Post or Delete is persisted as
        /// soon as it completes.
        /// </summary>
        public void Save()
        {
            DataSet.WriteXml(_configFileDir + CONFIG_FILE_NAME);
        }
        public GroupHeader GetCustomerGroupHeaderByCode(string code)
        {
            GroupHeader val = null;
            // The code is formatted to the stored 4-character form before comparing. Returns null
            // when no group matches, otherwise a header built from the first matching row.
            DataRow[] dtRslt = DataSet.dtCustomerGroup.Select("CustomerGroupCode" + "=" + "'" + Utilities.NorlanexCodeConvert.DBFormat(code, GroupCodeDbLength) + "'");
            if (dtRslt.Length > 0)
            {
                val = new GroupHeader();
                val.GroupID = (int)dtRslt[0]["CustomerGroupID"];
                val.GroupCode = dtRslt[0]["CustomerGroupCode"].ToString();
                val.GroupName = dtRslt[0]["CustomerGroupName"].ToString();

            }
            return val;
        }
        /// <summary>
        /// Returns the code in groups nearest to code: the first at or above it, or the last below
        /// it when none lies above; an empty string when there are no groups.
        /// </summary>
        public static string GetNearestGroupCode(DataTable groups, string codeColumn, string code)
        {
            // Single quotes are doubled so the code can sit inside a quoted literal in the filter
            // expression. The code is not passed through DBFormat, so it compares as given. A null
            // code throws at Replace.
            string value = code.Replace("'", "''");
            // Example: with codes "0010" and "0020", code "0015" selects ">= '0015'" ascending and
            // returns "0020".
            DataRow[] rows = groups.Select(codeColumn + " >= '" + value + "'", codeColumn + " ASC");
            if (rows.Length == 0)
            {
                // Reached only when no code is at or above the given one. With the same codes,
                // "0030" finds nothing above, so this descending query returns "0020".
                rows = groups.Select(codeColumn + " <= '" + value + "'", codeColumn + " DESC");
            }
            // Both queries find nothing only when the table has no rows, and then the empty string
            // is returned.
            return rows.Length > 0 ? rows[0][codeColumn].ToString() : string.Empty;
        }
        public GroupHeader GetSupplierGroupHeaderByCode(string code)
        {
            GroupHeader val = null;
            // Same lookup as the customer version, against the supplier table and its column
            // names.
            DataRow[] dtRslt = DataSet.dtSupplierGroup.Select("SupplierGroupCode" + "=" + "'" + Utilities.NorlanexCodeConvert.DBFormat(code, GroupCodeDbLength) + "'");
            if (dtRslt.Length > 0)
            {
                val = new GroupHeader();
                val.GroupID = (int)dtRslt[0]["SupplierGroupID"];
                val.GroupCode = dtRslt[0]["SupplierGroupCode"].ToString();
                val.GroupName = dtRslt[0]["SupplierGroupName"].ToString();

            }
            return val;
        }

        public List<GroupDetail> GetCustomerGroupDetailByCustomerGroupID(int id)
        {
            List<GroupDetail> val = new List<GroupDetail>();

            // Collects every detail row with the given group ID. The returned list is empty, never
            // null, when none match.
            DataRow[] dtRslt = DataSet.dtCustomerGroupDetail.Select("CustomerGroupID" + "=" + id.ToString());
            if (dtRslt.Length > 0)
            {
                foreach (DataRow r in dtRslt)
                {
                    val.Add(new GroupDetail());

                    val[val.Count - 1].GroupID = (int)r["CustomerGroupID"];
                    val[val.Count - 1].DetailCode = r["CustomerCode"].ToString();
                }
            }
            return val;
        }
        public List<GroupDetail> GetSupplierGroupDetailBySupplierGroupID(int id)
        {
            List<GroupDetail> val = new List<GroupDetail>();

            // Supplier counterpart of the ID lookup, returning every supplier detail row of the
            // group.
            DataRow[] dtRslt = DataSet.dtSupplierGroupDetail.Select("SupplierGroupID" + "=" + id.ToString());
            if (dtRslt.Length > 0)
            {
                foreach (DataRow r in dtRslt)
                {
                    val.Add(new GroupDetail());

                    val[val.Count - 1].GroupID = (int)r["SupplierGroupID"];
                    val[val.Count - 1].DetailCode = r["SupplierCode"].ToString();
                }
            }
            return val;
        }

        public List<GroupDetail> GetCustomerGroupDetailByCustomerGroupCode(string startCode, string endCode)
        {
            List<GroupDetail> val = new List<GroupDetail>();

            string filter = string.Empty;
            // Either bound may be left out. When both are null or empty the filter stays empty,
            // Select returns every group, and all customer details are returned.
            if (!string.IsNullOrEmpty(startCode))
            {
                filter = "CustomerGroupCode" + ">=" + "'" + Utilities.NorlanexCodeConvert.DBFormat(startCode, GroupCodeDbLength) + "'";
            }
            if (!string.IsNullOrEmpty(endCode))
            {
                if (!string.IsNullOrEmpty(filter))
                {
                    filter += " AND ";
                }
                filter += "CustomerGroupCode" + "<=" + "'" + Utilities.NorlanexCodeConvert.DBFormat(endCode, GroupCodeDbLength) + "'";
            }

            DataRow[] dtRslt = DataSet.dtCustomerGroup.Select(filter);
            if (dtRslt.Length > 0)
            {
                foreach (DataRow r in dtRslt)
                {
                    // Details are reached through the dataset relation rather than a second query.
                    // A customer code that belongs to two groups in range is listed twice.
                    foreach (DataRow dr in r.GetChildRows("dtCustomerGroup_dtCustomerGroupDetail"))
                    {
                        val.Add(new GroupDetail());

                        val[val.Count - 1].GroupID = (int)dr["CustomerGroupID"];
                        val[val.Count - 1].DetailCode = dr["CustomerCode"].ToString();
                    }
                }
            }
            return val;
        }

        public int CustomerGroupHeaderPost(GroupHeader data)
        {
            int val = 0;
            try
            {
                // Null data or an empty code returns 0 without touching the dataset or the file.
                if (data != null && !string.IsNullOrEmpty(data.GroupCode))
                {
                    DataRow[] dtRslt = DataSet.dtCustomerGroup.Select("CustomerGroupCode" + "=" + "'" + Utilities.NorlanexCodeConvert.DBFormat(data.GroupCode, GroupCodeDbLength) + "'");
                    // A post acts as an upsert keyed by code: an existing group keeps its ID, gets
                    // its formatted code written back and its name replaced.
                    if (dtRslt.Length > 0)
                    {
                        dtRslt[0]["CustomerGroupCode"] = Utilities.NorlanexCodeConvert.DBFormat(data.GroupCode, GroupCodeDbLength);
                        dtRslt[0]["CustomerGroupName"] = data.GroupName;
                        val = (int)dtRslt[0]["CustomerGroupID"];
                    }
                    else
                    {
                        dsMotocho.dtCustomerGroupRow newRow = DataSet.dtCustomerGroup.NewdtCustomerGroupRow();

                        newRow.CustomerGroupCode = Utilities.NorlanexCodeConvert.DBFormat(data.GroupCode, GroupCodeDbLength);
                        newRow.CustomerGroupName = data.GroupName;

                        // The row is created from this instance's table but added through
                        // MotochoWinApp.GroupMasters. That is the same table only when this object
                        // is that shared instance.
                        MotochoWinApp.GroupMasters.DataSet.dtCustomerGroup.Rows.Add(newRow);
                    }

                    // If Save throws, the method returns -1 even though the row was already
                    // changed in memory.
                    this.Save();

                    //念のためここでも検索
                    dtRslt = DataSet.dtCustomerGroup.Select("CustomerGroupCode" + "=" + "'" + Utilities.NorlanexCodeConvert.DBFormat(data.GroupCode, GroupCodeDbLength) + "'");
                    // Re-reads the group by code after the add and Save, so a new group also
                    // returns the ID its row holds in this instance's table.
                    if (dtRslt.Length > 0)
                    {
                        val = (int)dtRslt[0]["CustomerGroupID"];
                    }
                }
            }
            catch (Exception e)
            {
                LastErrorMessage = e.Message;
                val = -1;
            }

            return val;
        }

        public bool CustomerGroupDetailPost(GroupDetail data)
        {
            bool val = false;
            try
            {
                // Null data or a GroupID of 0 or below returns false with nothing saved. The
                // existence of the header row is not checked.
                if (data != null && data.GroupID > 0)
                {
                    DataRow[] dtRslt = DataSet.dtCustomerGroupDetail.Select("CustomerGroupID" + "=" + data.GroupID.ToString()
                        + " AND " + "CustomerCode" + "=" + "'" + Utilities.NorlanexCodeConvert.DBFormat(data.DetailCode, DetailCodeDbLength) + "'");
                    // A group and code pair that is already present is left as it is and counts as
                    // success. The file is still rewritten below.
                    if (dtRslt.Length > 0)
                    {
                        val = true;
                    }
                    else
                    {
                        dsMotocho.dtCustomerGroupDetailRow newRow = DataSet.dtCustomerGroupDetail.NewdtCustomerGroupDetailRow();

                        newRow.CustomerGroupID = data.GroupID;
                        newRow.CustomerCode = Utilities.NorlanexCodeConvert.DBFormat(data.DetailCode, DetailCodeDbLength);

                        // Added through the shared MotochoWinApp.GroupMasters instance, as in the
                        // header post.
                        MotochoWinApp.GroupMasters.DataSet.dtCustomerGroupDetail.Rows.Add(newRow);
                    }

                    this.Save();

                    val = true;
                }
            }
            catch (Exception e)
            {
                LastErrorMessage = e.Message;
                val = false;
            }

            return val;
        }
        public int SupplierGroupHeaderPost(GroupHeader data)
        {
            int val = 0;
            try
            {
                // Mirrors CustomerGroupHeaderPost for the supplier tables: 0 for null data or an
                // empty code, -1 on exception, otherwise the group's ID.
                if (data != null && !string.IsNullOrEmpty(data.GroupCode))
                {
                    DataRow[] dtRslt = DataSet.dtSupplierGroup.Select("SupplierGroupCode" + "=" + "'" + Utilities.NorlanexCodeConvert.DBFormat(data.GroupCode, GroupCodeDbLength) + "'");
                    if (dtRslt.Length > 0)
                    {
                        dtRslt[0]["SupplierGroupCode"] = Utilities.NorlanexCodeConvert.DBFormat(data.GroupCode, GroupCodeDbLength);
                        dtRslt[0]["SupplierGroupName"] = data.GroupName;
                        val = (int)dtRslt[0]["SupplierGroupID"];
                    }
                    else
                    {
                        dsMotocho.dtSupplierGroupRow newRow = DataSet.dtSupplierGroup.NewdtSupplierGroupRow();

                        newRow.SupplierGroupCode = Utilities.NorlanexCodeConvert.DBFormat(data.GroupCode, GroupCodeDbLength);
                        newRow.SupplierGroupName = data.GroupName;

                        MotochoWinApp.GroupMasters.DataSet.dtSupplierGroup.Rows.Add(newRow);
                    }

                    this.Save();

                    //念のためここでも検索
                    dtRslt = DataSet.dtSupplierGroup.Select("SupplierGroupCode" + "=" + "'" + Utilities.NorlanexCodeConvert.DBFormat(data.GroupCode, GroupCodeDbLength) + "'");
                    if (dtRslt.Length > 0)
                    {
                        val = (int)dtRslt[0]["SupplierGroupID"];
                    }
                }
            }
            catch (Exception e)
            {
                LastErrorMessage = e.Message;
                val = -1;
            }
            return val;
        }
        public bool SupplierGroupDetailPost(GroupDetail data)
        {
            bool val = false;
            try
            {
                // Mirrors CustomerGroupDetailPost for suppliers, storing the supplier code
                // formatted to width 13.
                if (data != null && data.GroupID > 0)
                {
                    DataRow[] dtRslt = DataSet.dtSupplierGroupDetail.Select("SupplierGroupID" + "=" + data.GroupID.ToString()
                        + " AND " + "SupplierCode" + "=" + "'" + Utilities.NorlanexCodeConvert.DBFormat(data.DetailCode, DetailCodeDbLength) + "'");
                    if (dtRslt.Length > 0)
                    {
                        val = true;
                    }
                    else
                    {
                        dsMotocho.dtSupplierGroupDetailRow newRow = DataSet.dtSupplierGroupDetail.NewdtSupplierGroupDetailRow();

                        newRow.SupplierGroupID = data.GroupID;
                        newRow.SupplierCode = Utilities.NorlanexCodeConvert.DBFormat(data.DetailCode, DetailCodeDbLength);

                        MotochoWinApp.GroupMasters.DataSet.dtSupplierGroupDetail.Rows.Add(newRow);
                    }

                    this.Save();

                    val = true;
                }
            }
            catch (Exception e)
            {
                LastErrorMessage = e.Message;
                val = false;
            }

            return val;
        }

        public bool CustomerGroupHeaderDelete(GroupHeader data)
        {
            bool val = false;
            try
            {
                // Only null data or an empty code gives false. An unknown code leaves the tables
                // unchanged, still saves and returns true.
                if (data != null && !string.IsNullOrEmpty(data.GroupCode))
                {
                    DataRow[] dtRslt = DataSet.dtCustomerGroup.Select("CustomerGroupCode" + "=" + "'" + Utilities.NorlanexCodeConvert.DBFormat(data.GroupCode, GroupCodeDbLength) + "'");
                    if (dtRslt.Length > 0)
                    {
                        // The group's detail rows are removed before the header, so no detail row
                        // is left carrying the ID of a removed group.
                        DataRow[] dtGroupDetail = DataSet.dtCustomerGroupDetail.Select(
                            "CustomerGroupID" + "=" + dtRslt[0]["CustomerGroupID"].ToString());
                        if (dtGroupDetail.Length > 0)
                        {
                            foreach (var groupDetail in dtGroupDetail)
                            {
                                DataSet.dtCustomerGroupDetail.Rows.Remove(groupDetail);
                            }
                        }
                        DataSet.dtCustomerGroup.Rows.Remove(dtRslt[0]);
                    }

                    this.Save();

                    val = true;
                }
            }
            catch (Exception e)
            {
                LastErrorMessage = e.Message;
                val = false;
            }

            return val;
        }
        public bool SupplierGroupHeaderDelete(GroupHeader data)
        {
            bool val = false;
            try
            {
                // Mirrors CustomerGroupHeaderDelete: supplier details of the group are removed
                // first, then the header, then the file is saved.
                if (data != null && !string.IsNullOrEmpty(data.GroupCode))
                {
                    DataRow[] dtRslt = DataSet.dtSupplierGroup.Select("SupplierGroupCode" + "=" + "'" + Utilities.NorlanexCodeConvert.DBFormat(data.GroupCode, GroupCodeDbLength) + "'");
                    if (dtRslt.Length > 0)
                    {
                        DataRow[] dtGroupDetail = DataSet.dtSupplierGroupDetail.Select(
                            "SupplierGroupID" + "=" + dtRslt[0]["SupplierGroupID"].ToString());
                        if (dtGroupDetail.Length > 0)
                        {
                            foreach (var groupDetail in dtGroupDetail)
                            {
                                DataSet.dtSupplierGroupDetail.Rows.Remove(groupDetail);
                            }
                        }
                        DataSet.dtSupplierGroup.Rows.Remove(dtRslt[0]);
                    }

                    this.Save();

                    val = true;
                }
            }
            catch (Exception e)
            {
                LastErrorMessage = e.Message;
                val = false;
            }

            return val;
        }

        public bool CustomerGroupDetailDelete(GroupDetail data)
        {
            bool val = false;
            try
            {
                if (data != null && data.GroupID > 0)
                {
                    // Every row matching both the group ID and the formatted code is removed, so
                    // duplicate memberships go at once. No match still saves and returns true.
                    DataRow[] dtRslt = DataSet.dtCustomerGroupDetail.Select("CustomerGroupID" + "=" + data.GroupID.ToString()
                        + " AND " + "CustomerCode" + "=" + "'" + Utilities.NorlanexCodeConvert.DBFormat(data.DetailCode, DetailCodeDbLength) + "'");
                    if (dtRslt.Length > 0)
                    {
                        foreach (var groupDetail in dtRslt)
                        {
                            DataSet.dtCustomerGroupDetail.Rows.Remove(groupDetail);
                        }
                    }

                    this.Save();

                    val = true;
                }
            }
            catch (Exception e)
            {
                LastErrorMessage = e.Message;
                val = false;
            }

            return val;
        }
        public bool SupplierGroupDetailDelete(GroupDetail data)
        {
            bool val = false;
            try
            {
                // Supplier counterpart of the detail delete, with the same success rules.
                if (data != null && data.GroupID > 0)
                {
                    DataRow[] dtRslt = DataSet.dtSupplierGroupDetail.Select("SupplierGroupID" + "=" + data.GroupID.ToString()
                        + " AND " + "SupplierCode" + "=" + "'" + Utilities.NorlanexCodeConvert.DBFormat(data.DetailCode, DetailCodeDbLength) + "'");
                    if (dtRslt.Length > 0)
                    {
                        foreach (var groupDetail in dtRslt)
                        {
                            DataSet.dtSupplierGroupDetail.Rows.Remove(groupDetail);
                        }
                    }

                    this.Save();

                    val = true;
                }
            }
            catch (Exception e)
            {
                LastErrorMessage = e.Message;
                val = false;
            }

            return val;
        }

        /// <summary>
        /// 得意先グループコードの、開始から終了までの範囲で、得意先コードの配列を取得する
        /// </summary>
        /// <param name="StartGroupCode"></param>
        /// <param name="EndGroupCode"></param>
        /// <param name="TheNoOfCustomerCodeFigure"></param>
        /// <returns></returns>
        public string[] GetCustomerCodeListByGroupCodeRange(string StartGroupCode, string EndGroupCode, int TheNoOfCustomerCodeFigure)
        {
            List<string> val = new List<string>();
            // With both bounds empty the method returns an empty array without querying. By
            // contrast, GetCustomerGroupDetailByCustomerGroupCode returns every detail in that
            // case.
            if (!string.IsNullOrEmpty(StartGroupCode) || !string.IsNullOrEmpty(EndGroupCode))
            {
                string filter = string.Empty;
                if (!string.IsNullOrEmpty(StartGroupCode))
                {
                    filter = "CustomerGroupCode" + ">=" + "'" + Utilities.NorlanexCodeConvert.DBFormat(StartGroupCode, GroupCodeDbLength) + "'";
                }
                if (!string.IsNullOrEmpty(EndGroupCode))
                {
                    if (!string.IsNullOrEmpty(filter))
                    {
                        filter += " AND ";
                    }
                    filter += "CustomerGroupCode" + "<=" + "'" + Utilities.NorlanexCodeConvert.DBFormat(EndGroupCode, GroupCodeDbLength) + "'";
                }

                DataRow[] dtRslt = DataSet.dtCustomerGroup.Select(filter);
                if (dtRslt.Length > 0)
                {
                    foreach (DataRow r in dtRslt)
                    {
                        foreach (DataRow dr in r.GetChildRows("dtCustomerGroup_dtCustomerGroupDetail"))
                        {
                            // Each customer code is reformatted to the caller's width before
                            // de-duplication, so codes that are equal after formatting appear
                            // once. The order follows first appearance across groups in Select
                            // order.
                            string s = Utilities.NorlanexCodeConvert.DBFormat(dr["CustomerCode"].ToString(), TheNoOfCustomerCodeFigure);
                            if (!val.Contains(s))
                            {
                                val.Add(s);
                            }
                        }
                    }
                }
            }
            return val.ToArray();
        }

        /// <summary>
        /// 仕入先グループコードの、開始から終了までの範囲で、仕入先コードの配列を取得する
        /// </summary>
        /// <param name="StartGroupCode"></param>
        /// <param name="EndGroupCode"></param>
        /// <param name="TheNoOfSupplierCodeFigure"></param>
        /// <returns></returns>
        public string[] GetSupplierCodeListByGroupCodeRange(string StartGroupCode, string EndGroupCode, int TheNoOfSupplierCodeFigure)
        {
            List<string> val = new List<string>();
            // Supplier counterpart: the same range filter on supplier group codes, and supplier
            // codes reformatted to the caller's width and de-duplicated.
            if (!string.IsNullOrEmpty(StartGroupCode) || !string.IsNullOrEmpty(EndGroupCode))
            {
                string filter = string.Empty;
                if (!string.IsNullOrEmpty(StartGroupCode))
                {
                    filter = "SupplierGroupCode" + ">=" + "'" + Utilities.NorlanexCodeConvert.DBFormat(StartGroupCode, GroupCodeDbLength) + "'";
                }
                if (!string.IsNullOrEmpty(EndGroupCode))
                {
                    if (!string.IsNullOrEmpty(filter))
                    {
                        filter += " AND ";
                    }
                    filter += "SupplierGroupCode" + "<=" + "'" + Utilities.NorlanexCodeConvert.DBFormat(EndGroupCode, GroupCodeDbLength) + "'";
                }

                DataRow[] dtRslt = DataSet.dtSupplierGroup.Select(filter);
                if (dtRslt.Length > 0)
                {
                    foreach (DataRow r in dtRslt)
                    {
                        foreach (DataRow dr in r.GetChildRows("dtSupplierGroup_dtSupplierGroupDetail"))
                        {
                            string s = Utilities.NorlanexCodeConvert.DBFormat(dr["SupplierCode"].ToString(), TheNoOfSupplierCodeFigure);
                            if (!val.Contains(s))
                            {
                                val.Add(s);
                            }
                        }
                    }
                }
            }
            return val.ToArray();
        }
    }

    /// <summary>
    /// Carries one group's ID, code and name for both customer and supplier groups. Lookups fill
    /// all three, while Post and Delete read only GroupCode and GroupName.
    /// </summary>
    public class GroupHeader
    {
        public int GroupID { get; set; }

        public string GroupCode { get; set; }

        public string GroupName { get; set; }

        public GroupHeader()
        {
        }
    }

    /// <summary>
    /// One group membership: the group ID and a member code, which is a customer or supplier code
    /// depending on which method fills or reads it.
    /// </summary>
    public class GroupDetail
    {
        public int GroupID { get; set; }

        public string DetailCode { get; set; }

        public GroupDetail()
        {
        }
    }
}
