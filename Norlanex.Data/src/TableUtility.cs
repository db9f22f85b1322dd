/*
 * Copies table rows between two ADO.NET data sources obtained through DbProviderFactories. It can
 * also load a tab-delimited text file into a table, or export tables to tab-delimited files with a
 * Schema.ini. Each public copy method sets the progress counters, runs setNoCheckAllForeignKeys,
 * copies one table at a time through execCopyTableData, then runs setCheckAllForeignKeys.
 * execCopyTableData fills a source DataTable, empties the target, maps target columns to source
 * columns by name and passes the rows to postTableData, which shapes them to the target schema and
 * hands them to postDataToTable for a provider-specific insert. The shared _fromConnection and
 * _toConnection are opened on demand and closed by the helpers, and progress reaches callers
 * through the five events, which carry _currentCount and _totalCount.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Text;
using System.Text.RegularExpressions;

using Microsoft.VisualBasic.FileIO;

using Norlanex.Extensions;

namespace Norlanex.Data
{
    /// <summary>
    /// An instance holds one source and one target connection, the progress counters and the
    /// options. Every run on the same instance reads and writes these fields, so two runs on one
    /// instance at the same time would share connections and counters.
    /// </summary>
    public class TableUtility
    {
        #region private
        /// <summary>
        /// Kept after construction because the CSV export opens its own source connection from this
        /// string instead of using _fromConnection.
        /// </summary>
        private string _copyFromConnectionString = string.Empty;
        private string _copyToConnectionString = string.Empty;
        /// <summary>
        /// Every connection, command, data adapter and parameter in the class is created from one
        /// of these two factories, so commands always match the provider of the connection they run
        /// on.
        /// </summary>
        private DbProviderFactory _copyFromFactory;
        private DbProviderFactory _copyToFactory;
        /// <summary>
        /// Invariant provider names compared by exact string equality against getProviderName
        /// results to choose the SQL Server, ODBC and OleDb code paths. A name passed to the string
        /// constructor gets those paths only if it is spelled exactly as getProviderName returns
        /// it.
        /// </summary>
        private string _fromProviderName = string.Empty;
        private string _toProviderName = string.Empty;
        /// <summary>
        /// Created in the constructor but not opened there; helpers open them when their State is
        /// not Open and close them again after reading schemas or writing rows.
        /// </summary>
        private DbConnection _fromConnection;
        private DbConnection _toConnection;
        /// <summary>
        /// Folder prefix for text-file targets. It is filled once from _toConnection.Database on
        /// the first text-file target and kept for later tables. It is joined to the table name
        /// with no separator added.
        /// </summary>
        private string _csvFilePath = string.Empty;
        /// <summary>
        /// Defaults to true and is exposed through the SqlBulkCopy property; when true, SQL Server
        /// targets are written with SqlBulkCopy instead of one INSERT per row.
        /// </summary>
        private bool _sqlBulkCopy = true;
        /// <summary>
        /// 1-based position of the table being processed in the current run, passed in every event
        /// so handlers can show progress as current of total.
        /// </summary>
        private int _currentCount;
        /// <summary>
        /// Number of tables in the current run: 1 for single-table methods, otherwise the size of
        /// the table list.
        /// </summary>
        private int _totalCount;
        #endregion

        #region 初期化
        /// <summary>
        /// Takes provider invariant names as strings and resolves them through
        /// DbProviderFactories.GetFactory, which throws ArgumentException for a name that is not
        /// registered, so a bad name fails here before any copy starts.
        /// </summary>
        public TableUtility(string copyFromConnectionString, string copyToConnectionString, string copyFromFactory, string copyToFactory)
        {
            this._copyFromConnectionString = copyFromConnectionString;
            this._copyToConnectionString = copyToConnectionString;
            this._copyFromFactory = DbProviderFactories.GetFactory(copyFromFactory);
            this._copyToFactory = DbProviderFactories.GetFactory(copyToFactory);

            // Stored as given; these strings decide which provider-specific branches later methods
            // take.
            this._fromProviderName = copyFromFactory;
            this._toProviderName = copyToFactory;

            // コネクションの作成
            this._fromConnection = this._copyFromFactory.CreateConnection();
            // Only the connection string is set; nothing is opened until a method needs the
            // connection.
            this._fromConnection.ConnectionString = this._copyFromConnectionString;
            this._toConnection = this._copyToFactory.CreateConnection();
            this._toConnection.ConnectionString = this._copyToConnectionString;
        }

        /// <summary>
        /// Same as the string constructor, but the enum values are turned into invariant names by
        /// getProviderName. An enum value outside its switch maps to an empty string, which is then
        /// passed to GetFactory.
        /// </summary>
        public TableUtility(string copyFromConnectionString, string copyToConnectionString, Providers fromProvider, Providers toProvider)
        {
            this._copyFromConnectionString = copyFromConnectionString;
            this._copyToConnectionString = copyToConnectionString;
            this._copyFromFactory = DbProviderFactories.GetFactory(getProviderName(fromProvider));
            this._copyToFactory = DbProviderFactories.GetFactory(getProviderName(toProvider));

            this._fromProviderName = getProviderName(fromProvider);
            this._toProviderName = getProviderName(toProvider);

            // コネクションの作成
            this._fromConnection = this._copyFromFactory.CreateConnection();
            this._fromConnection.ConnectionString = this._copyFromConnectionString;
            this._toConnection = this._copyToFactory.CreateConnection();
            this._toConnection.ConnectionString = this._copyToConnectionString;
        }
        #endregion

        #region イベント

        /// <summary>
        /// Raised once at the start of a multi-table copy or CSV export, with the total table
        /// count.
        /// </summary>
        public event EventHandler<TableCopyEventArgs> CopyTablesMethodStart = null;

        /// <summary>
        /// Raised when a multi-table copy or export finishes, whether or not it succeeded. The
        /// error flag is the inverse of the method's result, and the message is empty on success.
        /// </summary>
        public event EventHandler<TableCopyEventArgs> CopyTablesMethodEnd = null;

        /// <summary>
        /// Raised before each table is read, with the source and target names and the current and
        /// total counts.
        /// </summary>
        public event EventHandler<TableCopyEventArgs> CopyTableBegin = null;

        /// <summary>
        /// Raised after a table has been written without an exception.
        /// </summary>
        public event EventHandler<TableCopyEventArgs> CopyTableCompleted = null;

        /// <summary>
        /// Raised for each table whose copy or export throws, with the exception message. The
        /// single-table methods also raise it, with empty table names, when an exception escapes
        /// constraint handling.
        /// </summary>
        public event EventHandler<TableCopyEventArgs> CopyTableFailed = null;

        #endregion
        
        /// <summary>
        /// テーブルコピー (フィールドは同名で上書きします)
        /// </summary>
        /// <param name="tableName">コピー元・コピー先テーブル名</param>
        /// <returns></returns>
        public bool CopyTableData(string tableName)
        {
            // Uses the same name for source and target, so the table must exist under that name on
            // both sides.
            return this.CopyTableData(tableName, tableName);
        }

        /// <summary>
        /// テーブルコピー (フィールドは同名で上書きします)
        /// </summary>
        /// <param name="fromTableName">コピー元テーブル名</param>
        /// <param name="toTableName">コピー先テーブル名</param>
        /// <returns></returns>
        public bool CopyTableData(string fromTableName, string toTableName)
        {
            // A single-table run reports itself as table 1 of 1.
            this._totalCount = 1;
            this._currentCount = 1;
            bool executeFlag = false;

            try
            {
                // Constraint checking is turned off on every target base table (SQL Server only)
                // so rows can be deleted and inserted regardless of foreign keys between tables.
                setNoCheckAllForeignKeys();

                // execCopyTableData catches its own exceptions and returns false, so a failed copy
                // still reaches the constraint re-enable below; the caller learns of the failure
                // from the return value and the CopyTableFailed event.
                executeFlag = execCopyTableData(fromTableName, toTableName);

                setCheckAllForeignKeys();
            }
            catch (Exception exp)
            {
                // Reached only when constraint handling throws; the event then has no table names
                // because the failure is not tied to the copy itself.
                executeFlag = false;
                if (this.CopyTableFailed != null)
                {
                    this.CopyTableFailed(this, new TableCopyEventArgs(string.Empty, string.Empty, this._currentCount, this._totalCount, true, exp.Message));
                }
            }

            return executeFlag;
        }

        /// <summary>
        /// 複数テーブルコピー (フィールドは同名で上書きします)
        /// </summary>
        /// <returns></returns>
        public bool CopyTableDatas()
        {
            // Copies every table whose name exists on both sides, using the same name for source
            // and target.
            bool executeFlag = false;
            string errorMessage = string.Empty;

             try
            {
                // Table names found as base tables in both databases, in source order, after
                // removing ExclusionTableNames.
                List<string> compareTableNames = this.compareTableNames();

                // The total count is the number of matched tables, so an empty intersection gives
                // a total of 0 and the loop copies nothing but still reports success.
                this._totalCount = compareTableNames.Count;

                if (this.CopyTablesMethodStart != null)
                {
                    this.CopyTablesMethodStart(this, new TableCopyEventArgs(string.Empty, string.Empty, this._currentCount, this._totalCount));
                }

                setNoCheckAllForeignKeys();
                int i = 1;

                foreach (string tableName in compareTableNames)
                {
                    this._currentCount = i++;

                    // The per-table result is not checked: failures are reported through
                    // CopyTableFailed, and executeFlag only shows whether the loop and the
                    // constraint handling finished without throwing.
                    execCopyTableData(tableName, tableName);
                }

                executeFlag = true;

                setCheckAllForeignKeys();
            }
            catch (Exception exp)
            {
                executeFlag = false;
                 errorMessage = exp.Message;
            }
            finally
            {
                if (this.CopyTablesMethodEnd != null)
                {
                    // Runs in finally, so handlers get the end event even when listing tables or
                    // constraint handling threw.
                    this.CopyTablesMethodEnd(this, new TableCopyEventArgs(string.Empty, string.Empty, this._currentCount, this._totalCount, (executeFlag ? false : true), errorMessage));
                }
            }

            return executeFlag;
        }

        /// <summary>
        /// コピーするテーブル名を配列で指定してテーブルコピー (フィールドは同名で上書きします)
        /// </summary>
        /// <param name="tableNames">2次元配列(0...fromTable,1...toTable)</param>
        /// <returns></returns>
        public bool CopyTableDatas(string[,] tableNames)
        {
            // Row i of the array is one pair: column 0 is the source table and column 1 the
            // target. For {{"A","B"},{"C","C"}}, table A is copied into B and C into C.
            // Dictionary.Add throws ArgumentException on a repeated source name, and this happens
            // before any copy starts.
            Dictionary<string,string> table = new Dictionary<string,string>();

            // GetLength(0) is the number of pairs, the first dimension of the array.
            for (int i = 0; i < tableNames.GetLength(0); i++)
            {
                table.Add(tableNames[i,0],tableNames[i,1]);
            }
            return this.CopyTableDatas(table);
        }
        /// <summary>
        /// コピーするテーブル名を配列で指定してテーブルコピー (フィールドは同名で上書きします)
        /// </summary>
        /// <param name="tableNames">Key...fromTable,Value...toTable</param>
        /// <returns></returns>
        public bool CopyTableDatas(Hashtable tableNames)
        {
            // Converts the Hashtable to a string dictionary; copies then run in the Hashtable's
            // enumeration order, which is not necessarily the order the entries were added.
            Dictionary<string, string> table = new Dictionary<string, string>();

            foreach (DictionaryEntry de in tableNames)
            {
                // Keys and values are turned into text with ToString, so non-string entries are
                // used by their string form.
                table.Add(de.Key.ToString() , de.Value.ToString());
            }

            return this.CopyTableDatas(table);
        }
        /// <summary>
        /// コピーするテーブル名を配列で指定してテーブルコピー (フィールドは同名で上書きします)
        /// </summary>
        /// <param name="tableNames">Key...fromTable,Value...toTable</param>
        /// <returns></returns>
        public bool CopyTableDatas(Dictionary<string, string> tableNames)
        {
            // Keys are source table names and values the target names; tables are copied in the
            // dictionary's enumeration order.
            bool executeFlag = false;
            string errorMessage = string.Empty;

            this._totalCount = tableNames.Count;
            // The start event reports 0 tables done; the loop then moves the counter to 1 for the
            // first table.
            this._currentCount = 0;

            if (this.CopyTablesMethodStart != null)
            {
                this.CopyTablesMethodStart(this, new TableCopyEventArgs(string.Empty, string.Empty, this._currentCount, this._totalCount));
            }

            try
            {
                setNoCheckAllForeignKeys();

                int i = 1;

                foreach (string tableName in tableNames.Keys)
                {
                    this._currentCount = i++;

                    // Each key's value is its target name; per-table failures are reported through
                    // events and do not stop the loop.
                    execCopyTableData(tableName, tableNames[tableName]);
                }

                setCheckAllForeignKeys();

                executeFlag = true;
            }
            catch (Exception exp)
            {
                executeFlag = false;
                errorMessage = exp.Message;
            }
            finally
            {
                if (this.CopyTablesMethodEnd != null)
                {
                    // The error flag is true whenever executeFlag is false, and errorMessage holds
                    // the exception text only when something outside the per-table copy threw.
                    this.CopyTablesMethodEnd(this, new TableCopyEventArgs(string.Empty, string.Empty, this._currentCount, this._totalCount, (executeFlag ? false : true), errorMessage));
                }
            }

            return executeFlag;
        }

        /// <summary>
        /// Loads the tab-delimited file named fromTableName in folder textFilePath into
        /// toTableName. fromTableName is also the source table whose schema defines the file's
        /// columns, so the file name must also be a valid source table name.
        /// </summary>
        public bool CopyFromCSVTableData(string fromTableName,string toTableName,string textFilePath)
        {
            this._totalCount = 1;
            this._currentCount = 1;
            bool executeFlag = false;

            try
            {
                // Trailing backslashes are removed because a single "\\" is added before the file
                // name later. For example "C:\\data\\" becomes "C:\\data", giving "C:\\data\\"
                // plus the name. A path made only of backslashes becomes empty and fails the check
                // below.
                textFilePath = textFilePath.TrimEnd(new char[] { '\\' });

                if (textFilePath.IsNullOrEmpty())
                {
                    // The exception is caught just below and reported through CopyTableFailed, so
                    // the method returns false instead of throwing.
                    throw new Exception("フォルダパスが指定されていません。");
                }

                setNoCheckAllForeignKeys();

                executeFlag = execCopyTableData(fromTableName, toTableName, true, textFilePath);

                setCheckAllForeignKeys();
            }
            catch (Exception exp)
            {
                executeFlag = false;
                if (this.CopyTableFailed != null)
                {
                    this.CopyTableFailed(this, new TableCopyEventArgs(string.Empty, string.Empty, this._currentCount, this._totalCount, true, exp.Message));
                }
            }

            return executeFlag;
        }

        public bool CopyToCSVTableDatas(string exportDirectoryPath)
        {
            // The one-argument form clears the export folder before writing, because
            // exportDirectoryInit defaults to true.
            return CopyToCSVTableDatas(exportDirectoryPath,true);
        }

        /// <summary>
        /// Exports every source base table not listed in ExclusionTableNames, each to a file named
        /// after the table.
        /// </summary>
        public bool CopyToCSVTableDatas(string exportDirectoryPath,bool exportDirectoryInit)
        {
            Dictionary<string, string> tableNameDic = new Dictionary<string, string>();
            bool ret = false;

            try
            {
                // getFromTableNames opens and closes _fromConnection just to read the table list;
                // the export itself uses a separate connection.
                foreach (string fromTableName in this.getFromTableNames())
                {
                    tableNameDic.Add(fromTableName, fromTableName);
                }

                // Each table maps to itself; the export later appends ".txt" because these names
                // have no extension.
                ret = this.CopyToCSVTableDatas(exportDirectoryPath, exportDirectoryInit, tableNameDic);
            }
            catch (Exception exp)
            {
                ret = false;
                if (this.CopyTablesMethodEnd != null)
                {
                    // Only listing the tables can throw here, and that happens before
                    // CopyTablesMethodStart. Handlers therefore get an end event without a start
                    // event, with the error flag set because ret is false.
                    this.CopyTablesMethodEnd(this, new TableCopyEventArgs(string.Empty, string.Empty, this._currentCount, this._totalCount, (ret ? false : true), exp.Message));
                }
            }

            return ret;
        }

        public bool CopyToCSVTableDatas(string exportDirectoryPath, bool exportDirectoryInit ,Dictionary<string, string> tableNames)
        {
            bool executeFlag = false;
            string errorMessage = string.Empty;

            try
            {
                // The export loop reports each table's failure through events and continues, so a
                // false result here means only that the run was cancelled.
                executeFlag = execCopyTableToCSV(exportDirectoryPath, exportDirectoryInit ,tableNames);
            }
            catch (Exception exp)
            {
                executeFlag = false;
                errorMessage = exp.Message;
            }
            finally
            {
                // A cancel seen by the export loop makes it return false, and the message is then
                // replaced with the cancellation text for the end event.
                if (this.CancelFlag)
                {
                    errorMessage = "処理がユーザーによりキャンセルされました。";
                }
                if (this.CopyTablesMethodEnd != null)
                {
                    this.CopyTablesMethodEnd(this, new TableCopyEventArgs(string.Empty, string.Empty, this._currentCount, this._totalCount, (executeFlag ? false : true), errorMessage));
                }
            }

            return executeFlag;
        }

        #region 共通メソッド
        /// <summary>
        /// ファクトリ列挙と各名称とのマッチング
        /// </summary>
        /// <param name="providers"></param>
        /// <returns></returns>
        private string getProviderName(Providers providers)
        {
            string returnValue = string.Empty;

            switch (providers)
            {
                case Providers.SqlServer:
                    returnValue = @"System.Data.SqlClient";
                    break;
                case Providers.SqlServerCompact:
                    returnValue = @"System.Data.SqlServerCe.3.5";
                    break;
                case Providers.SqlServerCompact4_0:
                    returnValue = @"System.Data.SqlServerCe.4.0";
                    break;
                case Providers.Odbc:
                    returnValue = @"System.Data.Odbc";
                    break;
                case Providers.OleDb:
                    returnValue = @"System.Data.OleDb";
                    break;
                case Providers.OracleClient:
                    returnValue = @"System.Data.OracleClient";
                    break;
                default:
                    break;
            }

            return returnValue;
        }
        #endregion

        #region テーブルコピー

        /// <summary>
        /// テーブルコピー
        /// </summary>
        /// <param name="fromTableName">コピー元テーブル名</param>
        /// <param name="toTableName">コピー先テーブル名</param>
        /// <returns></returns>
        private bool execCopyTableData(string fromTableName, string toTableName)
        {
            // Database-to-database form: the source rows come from SELECT * on the source table
            // rather than from a text file.
            return execCopyTableData(fromTableName,toTableName,false,string.Empty);
        }


        /// <summary>
        /// テーブルコピー
        /// </summary>
        /// <param name="fromTableName">コピー元テーブル名</param>
        /// <param name="toTableName">コピー先テーブル名</param>
        /// <returns></returns>
        private bool execCopyTableData(string fromTableName, string toTableName, bool copyFromTextFileFlag, string textFilePath)
        {
            bool ret = false;

            // An empty source or target name returns false without raising any event, so such a
            // table is skipped silently.
            if (fromTableName.IsNullOrEmpty() || toTableName.IsNullOrEmpty())
            {
                return ret;
            }

            try
            {
                if (this.CopyTableBegin != null)
                {
                    this.CopyTableBegin(this, new TableCopyEventArgs(fromTableName, toTableName, this._currentCount, this._totalCount));
                }

                // テンポラリにコピー元テーブルのデータを保存
                DataTable fromDataTable = new DataTable();
                // Keeps string comparisons inside the DataTable case-sensitive, matching the
                // case-sensitive column-name mapping below.
                fromDataTable.CaseSensitive = true;

                DbCommand fromCommand = this._copyFromFactory.CreateCommand();
                // The table name is placed into the SQL text as given, so any quoting or schema
                // prefix it needs must already be in the name.
                fromCommand.CommandText = "SELECT * FROM " + fromTableName;
                fromCommand.Connection = this._fromConnection;

                DbDataAdapter fromAdap = this._copyFromFactory.CreateDataAdapter();
                fromAdap.SelectCommand = fromCommand;

                if (copyFromTextFileFlag)
                {
                    // Only the schema is read: SchemaType.Source takes the column set, order and
                    // types of the source table without fetching rows. The file's fields are then
                    // matched to these columns by position.
                    fromAdap.FillSchema(fromDataTable, SchemaType.Source);

                    // The file is the folder plus the source table name, read as Shift-JIS, the
                    // same encoding the export writes.
                    using(TextFieldParser sr = new TextFieldParser(textFilePath + "\\" + fromTableName,Encoding.GetEncoding("Shift-JIS")))
                    {
                        sr.TrimWhiteSpace = false;
                        // Fields are tab-separated and spaces are kept. TextFieldParser treats
                        // quoted fields as quoted by default, which undoes the export's quoting of
                        // strings: "a""b" is read as a"b.
                        sr.Delimiters = new string[]{"\t"};

                        while (!sr.EndOfData)
                        {
                            // The field array is indexed by column position. A line with fewer
                            // fields than the table has columns throws IndexOutOfRangeException,
                            // which ends this table's copy through the catch below.
                            string[] textLine = sr.ReadFields();

                            DataRow fromDataRow = fromDataTable.NewRow();
                            // Each field is converted according to the column's DataType. Empty
                            // text becomes DBNull for every branch except String and the final
                            // catch-all, which pass the text to the string helper even when it is
                            // empty.
                            for (int i = 0; i < fromDataTable.Columns.Count; i++)
                            {
                                Type cType = fromDataTable.Columns[i].DataType;
                                if (cType == typeof(Byte) || cType == typeof(SByte))
                                {
                                    if (textLine[i].IsNullOrEmpty())
                                    {
                                        fromDataRow[i] = DBNull.Value;
                                    }
                                    else
                                    {
                                        // Byte and SByte columns share one helper; the DataRow
                                        // then stores its result in the column's own type.
                                        fromDataRow[i] = SqlLib.GetSqlDataRederFieldByteNull(textLine[i]);
                                    }
                                }
                                else if (cType == typeof(String))
                                {
                                    // String columns are not tested for empty text, so an empty
                                    // field goes to the helper rather than becoming DBNull
                                    // directly.
                                    fromDataRow[i] = SqlLib.GetSqlDataRederFieldString(textLine[i]);
                                }
                                else if (cType == typeof(Boolean))
                                {
                                    if (textLine[i].IsNullOrEmpty())
                                    {
                                        fromDataRow[i] = DBNull.Value;
                                    }
                                    else
                                    {
                                        fromDataRow[i] = SqlLib.GetSqlDataRederFieldBoolNull(textLine[i]);
                                    }
                                }
                                else if (cType == typeof(Char))
                                {
                                    if (textLine[i].IsNullOrEmpty())
                                    {
                                        fromDataRow[i] = DBNull.Value;
                                    }
                                    else
                                    {
                                        fromDataRow[i] = SqlLib.GetSqlDataRederFieldString(textLine[i]);
                                    }
                                }
                                else if (cType == typeof(DateTime))
                                {
                                    if (textLine[i].IsNullOrEmpty())
                                    {
                                        fromDataRow[i] = DBNull.Value;
                                    }
                                    else
                                    {
                                        fromDataRow[i] = SqlLib.GetSqlDataRederFieldDateTimeNull(textLine[i]);
                                    }
                                }
                                else if (cType == typeof(Decimal))
                                {
                                    if (textLine[i].IsNullOrEmpty())
                                    {
                                        fromDataRow[i] = DBNull.Value;
                                    }
                                    else
                                    {
                                        fromDataRow[i] = SqlLib.GetSqlDataRederFieldDecimalNull(textLine[i]);
                                    }
                                }
                                else if (cType == typeof(Double))
                                {
                                    if (textLine[i].IsNullOrEmpty())
                                    {
                                        fromDataRow[i] = DBNull.Value;
                                    }
                                    else
                                    {
                                        fromDataRow[i] = SqlLib.GetSqlDataRederFieldDoubleNull(textLine[i]);
                                    }
                                }
                                else if (cType == typeof(Int16) || cType == typeof(Int32) 
                                                             || cType == typeof(Int64) || cType == typeof(UInt16) 
                                                             || cType == typeof(UInt32) || cType == typeof(UInt64))
                                {
                                    if (textLine[i].IsNullOrEmpty())
                                    {
                                        fromDataRow[i] = DBNull.Value;
                                    }
                                    else
                                    {
                                        fromDataRow[i] = SqlLib.GetSqlDataRederFieldIntNull(textLine[i]);
                                    }
                                }
                                else if (cType == typeof(Single))
                                {
                                    if (textLine[i].IsNullOrEmpty())
                                    {
                                        fromDataRow[i] = DBNull.Value;
                                    }
                                    else
                                    {
                                        // Single columns use the same helper as Double columns;
                                        // the DataRow stores the result as the column's type.
                                        fromDataRow[i] = SqlLib.GetSqlDataRederFieldDoubleNull(textLine[i]);
                                    }
                                }
                                else if (cType == typeof(TimeSpan))
                                {
                                    if (textLine[i].IsNullOrEmpty())
                                    {
                                        fromDataRow[i] = DBNull.Value;
                                    }
                                    else
                                    {
                                        // The TimeSpan text is stored as it is.
                                        fromDataRow[i] = textLine[i];
                                    }
                                }
                                else if (cType == typeof(Byte[]))
                                {
                                    // The export writes "0x" and two hex digits per byte.
                                    fromDataRow[i] = textLine[i].IsNullOrEmpty() ? (object)DBNull.Value : SoapHexBinary.Parse(textLine[i].Substring(2)).Value;
                                }
                                else
                                {
                                    // Types not listed above, such as Guid, go through the string
                                    // helper and rely on the DataRow to convert the text to the
                                    // column type.
                                    fromDataRow[i] = SqlLib.GetSqlDataRederFieldString(textLine[i]);
                                }
                            }

                            // Every file line becomes one source row; a value the column cannot
                            // accept throws here and ends this table's copy.
                            fromDataTable.Rows.Add(fromDataRow);

                        }
                        sr.Dispose();
                    }
                }
                else
                {
                    // The adapter opens the source connection itself if it is closed and closes it
                    // again after filling.
                    fromAdap.Fill(fromDataTable);
                }

                // 1件ずつ移し替え
                DataColumnCollection clms = fromDataTable.Columns;

                // 列名リストの作成
                List<string> fieldNames = new List<string>();
                // Source column names in source column order; a name's index in this list is its
                // position in fromDataTable.
                foreach (System.Data.DataColumn clm in clms)
                {
                    fieldNames.Add(clm.ColumnName);
                }

                // The target table is read only to learn its column names and order; the rows
                // fetched here are not used afterwards.
                DataTable toDataTable = new DataTable();
                toDataTable.CaseSensitive = true;

                DbCommand toCommand = this._copyToFactory.CreateCommand();
                toCommand.CommandText = "SELECT * FROM " + toTableName;
                toCommand.Connection = this._toConnection;

                DbDataAdapter toAdap = this._copyToFactory.CreateDataAdapter();
                toAdap.SelectCommand = toCommand;

                toAdap.Fill(toDataTable);

                // データを一旦削除
                if (!toTableName.EndsWith(".txt") && !toTableName.EndsWith(".csv"))
                {
                    if (this._toConnection.State != ConnectionState.Open)
                    {
                        this._toConnection.Open();
                    }

                    DbCommand dbCmd = this._copyToFactory.CreateCommand();
                    dbCmd.CommandText = "DELETE FROM " + toTableName;
                    dbCmd.Connection = this._toConnection;
                    // Runs outside any transaction, so the target stays empty if a later step of
                    // this table's copy fails.
                    dbCmd.ExecuteNonQuery();

                    if (this._toConnection != null && this._toConnection.State == ConnectionState.Open)
                    {
                        this._toConnection.Close();
                    }
                }
                else
                {
                    if(this._csvFilePath.IsNullOrEmpty())
                    {
                        // Text-file targets take their folder from the target connection's
                        // Database value the first time; later tables reuse it.
                        this._csvFilePath = this._toConnection.Database;
                    }
                    string filePath = this._csvFilePath + toTableName;
                    // File.Create truncates an existing file to zero length and creates a missing
                    // one; the stream is closed at once so the insert step can open the file.
                    using (System.IO.FileStream fs = System.IO.File.Create(filePath))
                    {
                        fs.Close();
                    }
                }

                clms = toDataTable.Columns;
                List<string> toFieldNames = new List<string>();
                foreach (System.Data.DataColumn clm in clms)
                {
                    toFieldNames.Add(clm.ColumnName);
                }

                // For each target column, the position of the same-named source column, or -1 when
                // the source has none. For target [Id, Name, Note] and source [Name, Id] this
                // gives [1, 0, -1]. List.IndexOf compares names exactly, so "ID" does not match
                // "Id".
                List<int> fieldIndex = new List<int>();
                foreach (string name in toFieldNames)
                {
                    fieldIndex.Add(fieldNames.IndexOf(name));
                }

                // データを再度登録
                ret = postTableData(toTableName, toFieldNames, fieldIndex, fromDataTable, copyFromTextFileFlag);

                if (this.CopyTableCompleted != null)
                {
                    // Raised only when postTableData returned without throwing.
                    this.CopyTableCompleted(this, new TableCopyEventArgs(fromTableName, toTableName, this._currentCount, this._totalCount));
                }
            }
            catch(Exception exp)
            {
                ret = false;
                if (this.CopyTableFailed != null)
                {
                    // The exception stops only this table; multi-table callers keep going with the
                    // next one.
                    this.CopyTableFailed(this, new TableCopyEventArgs(fromTableName, toTableName, this._currentCount, this._totalCount, true, exp.Message));
                }
            }

            return ret;
        }

        /// <summary>
        /// テーブル名
        /// </summary>
        /// <returns></returns>
        private List<string> compareTableNames()
        {
            List<string> retTableNames = new List<string>();

            List<string> fromTableNames = this.getFromTableNames();
            List<string> toTableNames = this.getToTableNames();

            foreach (string tableName in fromTableNames)
            {
                if (toTableNames.IndexOf(tableName) >= 0)
                {
                    retTableNames.Add(tableName);
                }
            }

            // getToTableNames has already closed this connection; closing again leaves it in the
            // same Closed state.
            this._toConnection.Close();

            return retTableNames;
        }

        /// <summary>
        /// Lists source base tables from GetSchema("Tables"), reading each row by position: column
        /// 2 as the table name and column 3 as its type. This is the column order of SqlClient's
        /// Tables collection; comparing the type with "BASE TABLE" leaves out views.
        /// </summary>
        private List<string> getFromTableNames()
        {
            List<string> tableNames = new List<string>();

            if (this._fromConnection.State != ConnectionState.Open)
            {
                this._fromConnection.Open();
            }

            DataTable dt = this._fromConnection.GetSchema(@"Tables");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i].ItemArray[3].ToString().Equals("BASE TABLE"))
                {
                    // Names listed in ExclusionTableNames are left out; each compare is exact and
                    // case-sensitive, and a null or empty list excludes nothing.
                    if (this.ExclusionTableNames != null && this.ExclusionTableNames.Count >0)
                    {
                        bool existsFlag = false;

                        foreach (string exclusionTableName in this.ExclusionTableNames)
                        {
                            if (exclusionTableName == dt.Rows[i].ItemArray[2].ToString())
                            {
                                existsFlag = true;
                            }
                        }
                        
                        if (!existsFlag)
                        {
                            tableNames.Add(dt.Rows[i].ItemArray[2].ToString());
                        }
                        // Skips the unconditional add below, which is used only when there is no
                        // exclusion list.
                        continue;
                    }

                    tableNames.Add(dt.Rows[i].ItemArray[2].ToString());
                }
            } 

            // The connection is closed so later steps start from a known state; they open it again
            // when needed.
            this._fromConnection.Close();

            return tableNames;
        }

        /// <summary>
        /// Lists target base tables with the same positional reading of GetSchema("Tables") as the
        /// source side. No exclusions are applied here because compareTableNames already filters
        /// the source list.
        /// </summary>
        private List<string> getToTableNames()
        {
            List<string> retTableNames = new List<string>();

            if (this._toConnection.State != ConnectionState.Open)
            {
                this._toConnection.Open();
            }

            DataTable dt = this._toConnection.GetSchema(@"Tables");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i].ItemArray[3].ToString().Equals("BASE TABLE"))
                {
                    retTableNames.Add(dt.Rows[i].ItemArray[2].ToString());
                }
            }

            this._toConnection.Close();

            return retTableNames;
        }

        /// <summary>
        /// Builds a DataTable shaped like the target, creates one target row per source row by
        /// looking up source positions in fieldIndexs, and passes the table to postDataToTable.
        /// fieldNames holds the target column names and only its count is used. The finally block
        /// closes both shared connections whatever happens.
        /// </summary>
        private bool postTableData(string toTableName, List<string> fieldNames, List<int> fieldIndexs, DataTable copyFromDataTable, bool copyFromTextFileFlag)
        {
            bool ret = false;
            DataTable copyToDataTable = new DataTable();
            copyToDataTable.CaseSensitive = true;

            try
            {
                // The target connection is opened here and stays open through postDataToTable,
                // which runs its commands on it without opening it again.
                if (this._toConnection.State != ConnectionState.Open)
                {
                    this._toConnection.Open();
                }

                using (DbCommand dbCommand = this._copyToFactory.CreateCommand())
                {
                    dbCommand.CommandText = @"SELECT * FROM " + toTableName;
                    dbCommand.Connection = this._toConnection;

                    DbDataAdapter dataAdap = this._copyToFactory.CreateDataAdapter();
                    dataAdap.SelectCommand = dbCommand;

                    copyToDataTable.RemotingFormat = SerializationFormat.Xml;
                    // FillSchema with SchemaType.Source also brings keys, AllowDBNull and
                    // AutoIncrement flags. AutoIncrement later decides whether IDENTITY_INSERT is
                    // switched on.
                    dataAdap.FillSchema(copyToDataTable, SchemaType.Source);

                    //使用中のプロバイダがSqlServerの場合
                    DataTable schemaTable = new DataTable();

                    // For SQL Server targets, the table's INFORMATION_SCHEMA.COLUMNS rows are
                    // loaded so setNewColumnData can read COLUMN_DEFAULT. It reads row i of this
                    // table for target column i.
                    if (this._toProviderName == this.getProviderName(Providers.SqlServer))
                    {
                        using (DbCommand schemaCommand = this._copyToFactory.CreateCommand())
                        {
                            DbDataAdapter schemaAdap = this._copyToFactory.CreateDataAdapter();
                            // The table name is passed as a parameter here rather than joined into
                            // the SQL text.
                            schemaCommand.CommandText = @"SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE table_name = @table_name";
                            DbParameter tableNameParam = this._copyToFactory.CreateParameter();
                            tableNameParam.ParameterName = "@table_name";
                            tableNameParam.Value = toTableName;
                            schemaCommand.Parameters.Add(tableNameParam);
                            schemaCommand.Connection = this._toConnection;
                            schemaAdap.SelectCommand = schemaCommand;
                            schemaAdap.Fill(schemaTable);
                        }
                    }

                    foreach (DataRow fromRow in copyFromDataTable.Rows)
                    {
                        DataRow dataRow = copyToDataTable.NewRow();
                        //「,」区切りのテキストファイルの場合
                        if (copyFromTextFileFlag)
                        {
                            // File import into the target. Columns with a source match are copied,
                            // a TimeSpan value keeps only its time text, and columns with no
                            // source match get a default from setNewColumnData, except binary
                            // ones.
                            for (int i = 0; i < fieldNames.Count; i++)
                            {
                                if (dataRow.Table.Columns[i].DataType == System.Type.GetType("System.Byte[]"))
                                {
                                    // A binary column with no source match is left as NewRow
                                    // created it.
                                    if (fieldIndexs[i] != -1)
                                    {
                                        dataRow[i] = fromRow[fieldIndexs[i]];
                                    }
                                }
                                else if (dataRow.Table.Columns[i].DataType == typeof(TimeSpan))
                                {
                                    // A TimeSpan target column with a source match gets DBNull for
                                    // a null source value; otherwise it gets the text after the
                                    // first space.
                                    if (fieldIndexs[i] != -1)
                                    {
                                        if (fromRow[fieldIndexs[i]] != DBNull.Value && fromRow[fieldIndexs[i]] != null)
                                        {
                                            // The time text after a date, if any: "2020/01/01 12:34:56"
                                            // and "12:34:56" both give "12:34:56".
                                            string time = fromRow[fieldIndexs[i]].ToString();
                                            dataRow[i] = time.Substring(time.IndexOf(' ') + 1);
                                        }
                                        else
                                        {
                                            dataRow[i] = DBNull.Value;
                                        }
                                    }
                                }
                                 else
                                {
                                    if (fieldIndexs[i] != -1)
                                    {
                                        dataRow[i] = (object)fromRow[fieldIndexs[i]];
                                    }
                                    else
                                    {
                                        // Target columns the source lacks get a default from
                                        // setNewColumnData instead of staying as NewRow created
                                        // them.
                                        setNewColumnData(ref dataRow, ref copyToDataTable, ref schemaTable, i);
                                    }
                                }
                            }
                        }
                        //「,」区切りのテキストファイルの場合(Byte[]フィールドはDBNull.Value)
                        else if (toTableName.EndsWith(".txt") || toTableName.EndsWith(".csv"))
                        {
                            for (int i = 0; i < fieldNames.Count; i++)
                            {
                                if (dataRow.Table.Columns[i].DataType == System.Type.GetType("System.Byte[]"))
                                {
                                    if (fieldIndexs[i] != -1)
                                    {
                                        dataRow[i] = DBNull.Value;
                                    }
                                }
                                else if (fieldIndexs[i] != -1)
                                {
                                    dataRow[i] = (object)fromRow[fieldIndexs[i]];
                                }
                            }
                        }
                        else
                        {
                            // Database-to-database copy: matched columns take the source value and
                            // unmatched ones get a default from setNewColumnData.
                            for (int i = 0; i < fieldNames.Count; i++)
                            {
                                if (fieldIndexs[i] != -1)
                                {
                                    dataRow[i] = (object)fromRow[fieldIndexs[i]];
                                }
                                else
                                {
                                    setNewColumnData(ref dataRow, ref copyToDataTable, ref schemaTable, i);
                                }
                            }
                        }
                        // The table carries the schema from FillSchema, so a row that breaks a
                        // primary key or a non-null column throws here, before anything is written
                        // for this table.
                        copyToDataTable.Rows.Add(dataRow);
                    }

                    // All rows are built in memory first, so the whole table is held at once
                    // before the first insert.
                    this.postDataToTable(toTableName, copyToDataTable, dataAdap);
                }
                ret = true;
            }
            catch
            {
                // Rethrows unchanged so execCopyTableData reports the failure for this table; the
                // finally block still closes both connections.
                throw;
            }
            finally
            {
                // Both shared connections are closed after every table, so each table's copy
                // starts with closed connections.
                this._fromConnection.Close();
                this._toConnection.Close();
            }

            return ret;
        }
        /// <summary>
        /// データ登録
        /// </summary>
        /// <param name="toTableName"></param>
        /// <param name="copyToDataTable"></param>
        /// <param name="da"></param>
        private void postDataToTable(string toTableName, DataTable copyToDataTable, DbDataAdapter da)
        {

            //sqlite オンメモリ対応
            if (_toProviderName == this.getProviderName(Providers.Odbc))
            {
                // For ODBC targets one statement with a "?" marker per column, in the table's
                // column order, is run for each row; its parameters are cleared between rows.
                using (DbCommand sqlLiteCmd = _copyToFactory.CreateCommand())
                {
                    // The statement has no column list, so values bind by the target table's
                    // column order. For three columns it reads "INSERT INTO T VALUES (?,?,?)".
                    // Unlike the other paths, binary columns are included.
                    sqlLiteCmd.CommandText = "INSERT INTO " + toTableName + " VALUES (" + string.Join(",", Enumerable.Repeat("?", copyToDataTable.Columns.Count)) + ")";
                    sqlLiteCmd.Connection = this._toConnection;
                    foreach (DataRow dr in copyToDataTable.Rows)
                    {
                        foreach (object value in dr.ItemArray)
                        {
                            DbParameter param = _copyToFactory.CreateParameter();
                            param.Value = value;
                            sqlLiteCmd.Parameters.Add(param);
                        }
                        sqlLiteCmd.ExecuteNonQuery();
                        // Parameters are cleared after each row so the next row binds again from
                        // the first marker.
                        sqlLiteCmd.Parameters.Clear();
                    }
                }
            }
            else
            {
                // お試しで一括インサート
                if (this._toProviderName == this.getProviderName(Providers.OleDb))
                {
                    using (DbCommand dbCommand = this._copyToFactory.CreateCommand())
                    {
                        foreach (DataRow dr in copyToDataTable.Rows)
                        {
                            // The statement is rebuilt for every row. Array-typed columns such as
                            // byte[] are left out of both the column list and the values.
                            string query = "INSERT INTO " + toTableName + " (";

                            bool isExec = false;
                            // The loop runs from 1 and indexes with i - 1. The isExec flag puts a
                            // comma before every column except the first one kept.
                            for (int i = 1; i <= copyToDataTable.Columns.Count; i++)
                            {
                                if (!copyToDataTable.Columns[i - 1].DataType.IsArray)
                                {
                                    if (isExec)
                                    {
                                        query += ",";
                                    }
                                    query += copyToDataTable.Columns[i - 1].ColumnName;
                                    isExec = true;
                                }
                            }

                            isExec = false;
                            query += ") VALUES (";

                            for (int i = 1; i <= copyToDataTable.Columns.Count; i++)
                            {
                                if (!copyToDataTable.Columns[i - 1].DataType.IsArray)
                                {
                                    if (isExec)
                                    {
                                        query += ",";
                                    }
                                    query += "?";
                                    isExec = true;
                                    DbParameter param = this._copyToFactory.CreateParameter();
                                    // DateTime values are sent as text in the "yyyy-MM-dd
                                    // HH:mm:ss" pattern; other values are sent as they are, DBNull
                                    // included.
                                    if (dr[i - 1].GetType() == typeof(DateTime) && dr[i - 1] != DBNull.Value)
                                    {
                                        param.Value = ((DateTime)dr[i - 1]).ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    else
                                    {
                                        param.Value = (object)dr[i - 1];
                                    }
                                    string ClmName = copyToDataTable.Columns[i - 1].ColumnName;
                                    dbCommand.Parameters.Add(param);
                                }
                            }

                            query += ")";
                            dbCommand.CommandText = query;

                            dbCommand.Connection = this._toConnection;
                            dbCommand.ExecuteNonQuery();
                            // Cleared so the next row's positional parameters start empty.
                            dbCommand.Parameters.Clear();
                        }
                    }
                }
                else if (this._toProviderName == this.getProviderName(Providers.SqlServer) && this._sqlBulkCopy)
                {
                    // SqlBulkCopy opens its own connection from the target connection string
                    // rather than using _toConnection. KeepIdentity writes the source identity
                    // values instead of letting the server assign new ones.
                    using (SqlBulkCopy bulkCopy = new SqlBulkCopy(this._toConnection.ConnectionString, SqlBulkCopyOptions.KeepIdentity))
                    {
                        // Timeout is 600 seconds for the whole write of this table.
                        bulkCopy.BulkCopyTimeout = 600;
                        bulkCopy.DestinationTableName = toTableName;
                        // No column mappings are set, so columns are matched by position. This
                        // lines up because copyToDataTable was built from the target's own schema.
                        bulkCopy.WriteToServer(copyToDataTable);
                    }
                }
                else
                {
                    // For the SQL Server providers, IDENTITY_INSERT is switched on once when any
                    // column is AutoIncrement, so explicit identity values are accepted. The
                    // setting applies to the session, so the inserts below must run on this same
                    // open connection.
                    if (this._toProviderName == this.getProviderName(Providers.SqlServer)
                        || this._toProviderName == this.getProviderName(Providers.SqlServerCompact4_0)
                        || this._toProviderName == this.getProviderName(Providers.SqlServerCompact))
                    {

                        foreach (DataColumn col in copyToDataTable.Columns)
                        {
                            if (col.AutoIncrement)
                            {
                                using (DbCommand identityOnCommand = this._copyToFactory.CreateCommand())
                                {
                                    identityOnCommand.CommandText = "SET IDENTITY_INSERT " + toTableName + " ON";
                                    identityOnCommand.Connection = this._toConnection;
                                    identityOnCommand.ExecuteNonQuery();
                                    // Only one IDENTITY_INSERT ON per table is issued, however
                                    // many AutoIncrement columns there are.
                                    break;
                                }
                            }
                        }
                    }

                    using (DbCommand dbCommand = this._copyToFactory.CreateCommand())
                    {
                        foreach (DataRow dr in copyToDataTable.Rows)
                        {
                            // For columns Id and Name the statement becomes "INSERT INTO T
                            // (Id,Name) VALUES (@Id,@Name)". Array-typed columns are skipped in
                            // both lists.
                            string query = "INSERT INTO " + toTableName + " (";
                            bool isExec = false;
                            for (int i = 1; i <= copyToDataTable.Columns.Count; i++)
                            {
                                if (!copyToDataTable.Columns[i - 1].DataType.IsArray)
                                {
                                    if (isExec)
                                    {
                                        query += ",";
                                    }
                                    query += copyToDataTable.Columns[i - 1].ColumnName;
                                    isExec = true;
                                }
                            }

                            isExec = false;
                            query += ") VALUES (";

                            for (int i = 1; i <= copyToDataTable.Columns.Count; i++)
                            {
                                if (!copyToDataTable.Columns[i - 1].DataType.IsArray)
                                {
                                    if (isExec)
                                    {
                                        query += ",";
                                    }
                                    // Parameter names come from the column names, so a column name
                                    // the provider cannot accept as a parameter name makes this
                                    // insert fail.
                                    query = query + "@" + copyToDataTable.Columns[i - 1].ColumnName;
                                    isExec = true;
                                    DbParameter param = this._copyToFactory.CreateParameter();
                                    param.Value = dr[i - 1];
                                    param.ParameterName = "@" + copyToDataTable.Columns[i - 1].ColumnName;
                                    dbCommand.Parameters.Add(param);
                                }
                            }

                            query += ")";
                            dbCommand.CommandText = query;

                            dbCommand.Connection = this._toConnection;
                            dbCommand.ExecuteNonQuery();
                            // Cleared so the next row does not add a second parameter with the
                            // same name.
                            dbCommand.Parameters.Clear();
                        }
                    }

                    // Switches IDENTITY_INSERT back off after all rows; if an insert throws, this
                    // step is not reached.
                    if (this._toProviderName == this.getProviderName(Providers.SqlServer)
                        || this._toProviderName == this.getProviderName(Providers.SqlServerCompact4_0)
                        || this._toProviderName == this.getProviderName(Providers.SqlServerCompact))
                    {

                        foreach (DataColumn col in copyToDataTable.Columns)
                        {
                            if (col.AutoIncrement)
                            {
                                using (DbCommand identityOffCommand = this._copyToFactory.CreateCommand())
                                {
                                    identityOffCommand.CommandText = "SET IDENTITY_INSERT " + toTableName + " OFF";
                                    identityOffCommand.Connection = this._toConnection;
                                    identityOffCommand.ExecuteNonQuery();
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Frees the in-memory rows once they have been written.
            copyToDataTable.Rows.Clear();
        }

        /// <summary>
        /// Sets target column i when the source has no matching column. For SQL Server it parses
        /// the COLUMN_DEFAULT text loaded in postTableData; for other providers it takes the
        /// DataColumn's DefaultValue. A column without a default has a DBNull COLUMN_DEFAULT, whose
        /// ToString is an empty string.
        /// </summary>
        private void setNewColumnData(ref DataRow row,ref DataTable copyToDataTable, ref DataTable schemaTable, int i)
        {
            if (this._toProviderName == this.getProviderName(Providers.SqlServer))
            {
                string columnDefault = schemaTable.Rows[i]["COLUMN_DEFAULT"].ToString();
                Type colType = copyToDataTable.Columns[i].DataType;

                if (colType == typeof(string))
                {
                    // The loop keeps the content of the last N'...' match, so "(N'abc')" gives
                    // abc.
                    Regex rgx = new Regex("N'(?<value>.*?)'");
                    for (Match m = rgx.Match(columnDefault); m.Success; m = m.NextMatch())
                    {
                        columnDefault = m.Groups["value"].Value;
                    }
                    columnDefault = columnDefault.TrimStart(new char[]{'('});
                    columnDefault = columnDefault.TrimEnd(new char[]{')'});
                    // Text without N goes only through the trims: "('x')" becomes "'x')", then
                    // "'x'", then x.
                    columnDefault = columnDefault.Trim(new char[]{'\''});
                    row[i] = columnDefault;
                }
                else if (colType == typeof(bool))
                {
                    // Only "true" in any letter case or exactly "1" gives true; any other text,
                    // the empty string included, gives false.
                    if (columnDefault.ToLower().Equals("true") || columnDefault.Equals("1"))
                    {
                        row[i] = (bool)true;
                    }
                    else
                    {
                        row[i] = (bool)false;
                    }
                }
                else if (colType == typeof(TimeSpan))
                {
                    // The default text is split on ':' into hours, minutes and seconds, each
                    // passed through ToIntDef(0). Text with fewer than two colons throws
                    // IndexOutOfRangeException, which ends this table's copy.
                    string[] times = columnDefault.Split(':');
                    TimeSpan timeSpan = new TimeSpan(times[0].ToIntDef(0), times[1].ToIntDef(0), times[2].ToIntDef(0));
                    row[i] = timeSpan;
                }
                else if (colType == typeof(DateTime))
                {
                    // Every parenthesis is removed and the remaining text is assigned, leaving the
                    // conversion to DateTime to the DataRow.
                    columnDefault = columnDefault.Replace("(","").Replace(")","");
                    row[i] = columnDefault;
                }
                else if (colType == typeof(Guid))
                {
                    // The default is unwrapped from "('" and "')" before parsing; text that is not
                    // a GUID, including the empty text of a column without a default, makes the
                    // Guid constructor throw FormatException.
                    Guid gd = new Guid(columnDefault.Replace("('","").Replace("')",""));
                    row[i] = gd;
                }
                else if (colType == typeof(char))
                {
                    columnDefault = columnDefault.Replace("('", "").Replace("')", "");
                    row[i] = columnDefault;
                }
                else if (colType == typeof(byte[]))
                {
                    //どうしようもないので、なにもしない
                }
                else
                {
                    // Leading '(' and trailing ')' are trimmed, so "((0))" becomes 0, which the
                    // DataRow converts to the column type.
                    columnDefault = columnDefault.TrimStart(new char[] { '(' });
                    columnDefault = columnDefault.TrimEnd(new char[] { ')' });
                    row[i] = columnDefault;
                }                
            }
            else
            {
                row[i] = copyToDataTable.Columns[i].DefaultValue;
            }
        }

        /// <summary>
        /// Opens the target connection and leaves it open. For SQL Server targets it runs ALTER
        /// TABLE ... NOCHECK CONSTRAINT ALL on every base table, which disables both foreign key
        /// and check constraints. For other providers it reads the table list and does nothing
        /// else.
        /// </summary>
        private void setNoCheckAllForeignKeys()
        {
            if (this._toConnection.State != ConnectionState.Open)
            {
                this._toConnection.Open();
            }

            DataTable dt = this._toConnection.GetSchema(@"Tables");

            // Sqlserverの場合
            if (this._toProviderName == this.getProviderName(Providers.SqlServer))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i].ItemArray[3].ToString().Equals("BASE TABLE"))
                    {
                        using (DbCommand dbCommand = this._copyToFactory.CreateCommand())
                        {
                            // Table names come from column 2 of GetSchema("Tables") and are joined
                            // into the SQL text unquoted.
                            dbCommand.CommandText = "ALTER TABLE " + dt.Rows[i].ItemArray[2].ToString() + " NOCHECK CONSTRAINT ALL";
                            dbCommand.Connection = this._toConnection;
                            dbCommand.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of setNoCheckAllForeignKeys, running CHECK CONSTRAINT ALL on every SQL Server
        /// base table. Enabling constraints this way does not re-validate rows already copied.
        /// </summary>
        private void setCheckAllForeignKeys()
        {
            if (this._toConnection.State != ConnectionState.Open)
            {
                this._toConnection.Open();
            }

            DataTable dt = this._toConnection.GetSchema(@"Tables");

            // Sqlserverの場合
            if (this._toProviderName == this.getProviderName(Providers.SqlServer))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i].ItemArray[3].ToString().Equals("BASE TABLE"))
                    {
                        using (DbCommand dbCommand = this._copyToFactory.CreateCommand())
                        {
                            dbCommand.CommandText = "ALTER TABLE " + dt.Rows[i].ItemArray[2].ToString() + " CHECK CONSTRAINT ALL";
                            dbCommand.Connection = this._toConnection;
                            dbCommand.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        #endregion

        #region TableをCSVにコピー

        /// <summary>
        /// When false, SQL Server targets use the per-row INSERT path with IDENTITY_INSERT handling
        /// instead of SqlBulkCopy.
        /// </summary>
        public bool SqlBulkCopy
        {
            get { return this._sqlBulkCopy; }
            set { this._sqlBulkCopy = value; }
        }

        /// <summary>
        /// The export loop checks this before each table. Each export resets it to false at the
        /// start, so it only takes effect when set while an export runs, for example from an event
        /// handler.
        /// </summary>
        public bool CancelFlag = false;

        /// <summary>
        /// 除外テーブル名指定
        /// </summary>
        public List<string> ExclusionTableNames = null;

        /// <summary>
        /// CSVにテーブルをコピーする
        /// </summary>
        /// <param name="exportDirectoryPath"></param>
        /// <param name="exportDirectoryInit"></param>
        /// <param name="tableNames"></param>
        /// <returns></returns>
        private bool execCopyTableToCSV(string exportDirectoryPath, bool exportDirectoryInit ,Dictionary<string, string> tableNames)
        {
            bool ret = true;

            // Cleared here so a cancel left over from an earlier export does not stop this one.
            this.CancelFlag = false;

            this._currentCount = 1;
            this._totalCount = tableNames.Count;

            if (this.CopyTablesMethodStart != null)
            {
                this.CopyTablesMethodStart(this, new TableCopyEventArgs(string.Empty, string.Empty, this._currentCount, this._totalCount));
            }

            // エクスポート先フォルダ初期化
            if (exportDirectoryInit && System.IO.Directory.Exists(exportDirectoryPath))
            {
                // With exportDirectoryInit true, the whole folder is deleted recursively,
                // including files that came from anything other than this export.
                System.IO.Directory.Delete(exportDirectoryPath, true);
            }

            //schma作成用
            StringBuilder schemaText = new StringBuilder();
            string fromTableName = string.Empty;
            string toTableName = string.Empty;

            // Uses its own connection built from the stored source string, not the shared
            // _fromConnection; the using block disposes it when the export ends or is cancelled.
            using (DbConnection copyFromConnection = this._copyFromFactory.CreateConnection())
            {
                copyFromConnection.ConnectionString = this._copyFromConnectionString;

                //Schema情報記述
                schemaText.Append("[Information]\r\n");
                // Schema.ini begins with an [Information] section holding the source database name
                // and the export time as "yyyy/MM/dd HH:mm:ss" in local time.
                schemaText.Append("DatabaseName=" + copyFromConnection.Database + "\r\n");
                schemaText.Append("CreateDate=" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n");

                foreach (string tableName in tableNames.Keys)
                {
                    if (this.CancelFlag)
                    {
                        // Returning here skips writing Schema.ini, but the data files of tables
                        // already exported stay in the folder.
                        return false;
                    }

                    // Cleared so a failure before the target name is read does not report the
                    // previous table's file name.
                    toTableName = string.Empty;
                    try
                    {
                        fromTableName = tableName;
                        toTableName = tableNames[tableName];

                        //ファイル拡張子の確認

                        if (System.IO.Path.GetExtension(toTableName).Length == 0)
                        {
                            // A target name without an extension gets ".txt": "Orders" becomes
                            // "Orders.txt", while "Orders.csv" is kept as is.
                            toTableName += ".txt";
                        }

                        if (this.CopyTableBegin != null)
                        {
                            this.CopyTableBegin(this, new TableCopyEventArgs(fromTableName, toTableName, this._currentCount, this._totalCount));
                        }

                        // テンポラリにコピー元テーブルのデータを保存
                        DataTable fromDataTable = new DataTable();
                        fromDataTable.CaseSensitive = true;

                        if (copyFromConnection.State != ConnectionState.Open)
                        {
                            // Opened once and left open for the remaining tables of this export.
                            copyFromConnection.Open();
                        }

                        using (DbCommand fromCommand = this._copyFromFactory.CreateCommand())
                        {
                            fromCommand.CommandText = "SELECT * FROM " + fromTableName;
                            fromCommand.Connection = copyFromConnection;

                            using (DbDataAdapter fromAdap = this._copyFromFactory.CreateDataAdapter())
                            {
                                fromAdap.SelectCommand = fromCommand;
                                fromAdap.Fill(fromDataTable);
                            }
                        }



                        // ディレクトリが無かったら作る
                        if (!System.IO.Directory.Exists(exportDirectoryPath))
                        {
                            // The folder is created lazily before the first file, which also
                            // recreates it after the delete above.
                            System.IO.Directory.CreateDirectory(exportDirectoryPath);
                        }

                        // The file is the folder with trailing backslashes removed, plus "\\" and
                        // the target name. createDataFile either returns true or throws, so only
                        // files written without error get a Schema.ini section.
                        if (this.createDataFile(fromDataTable, exportDirectoryPath.TrimEnd(new char[] { '\\' }) + "\\" + toTableName))
                        {
                            schemaText = appendSchemaIniFileData(schemaText, fromDataTable, toTableName);
                        }

                        if (this.CopyTableCompleted != null)
                        {
                            this.CopyTableCompleted(this, new TableCopyEventArgs(fromTableName, toTableName, this._currentCount, this._totalCount));
                        }

                        //カウントアップ
                        this._currentCount++;
                    }
                    catch (Exception exp)
                    {
                        // A failed table does not advance _currentCount, so the next table is
                        // reported with the same index.
                        if (this.CopyTableFailed != null)
                        {
                            this.CopyTableFailed(this, new TableCopyEventArgs(fromTableName, toTableName, this._currentCount, this._totalCount, true, exp.Message));
                        }
                    }
                }

                //Schemaをファイルに書き込み
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(exportDirectoryPath.TrimEnd('\\') + "\\Schema.ini", false, System.Text.Encoding.GetEncoding("Shift-JIS")))
                {
                    // Schema.ini is written in Shift-JIS and replaces any existing file. It holds
                    // sections only for the tables exported without error.
                    sw.Write(schemaText.ToString());
                    sw.Close();
                }
            }

            // Reached only when no cancel was seen, so this is the export's success result.
            return ret;
        }

        /// <summary>
        /// Builds the whole file in memory and writes it in Shift-JIS, replacing any existing file.
        /// There is no header line: one CRLF-ended line per row, with fields separated by tabs. An
        /// empty table gives an empty file.
        /// </summary>
        private bool createDataFile(DataTable fromDataTable, string exportFileName)
        {
            bool ret = true;

            try
            {
                StringBuilder enteredText = new StringBuilder();

                // Empty, so the {1} slot in the formats below adds nothing and values other than
                // strings and chars are written unquoted.
                string StrDelimiterField = "";

                string strDelimiterData = "\t";

                //CSVファイルを作成してValue(データテーブルに空白がある場合は空白を入れる。)
                for (int i = 0; i < fromDataTable.Rows.Count; i++)
                {
                    for (int j = 0; j < fromDataTable.Columns.Count; j++)
                    {
                        object o = fromDataTable.Rows[i][j];
                        if (o is System.DBNull)
                        {
                            // A null value becomes an empty field: only the separator is written.
                            enteredText.Append(strDelimiterData);
                        }
                        else if (o is System.String || o is System.Char)
                        {
                            string s = o.ToString();
                            // Strings and chars are wrapped in double quotes, with inner quotes
                            // doubled: He said "hi" becomes "He said ""hi""". The import's
                            // TextFieldParser reverses this.
                            s = s.Replace("\"", "\"\"");
                            enteredText.AppendFormat("\"{0}\"", s);
                            enteredText.Append(strDelimiterData);
                        }
                        else if (o is System.Boolean)
                        {
                            string s = ((System.Boolean)o).ToString();
                            enteredText.AppendFormat("{1}{0}{1}", s, StrDelimiterField);
                            enteredText.Append(strDelimiterData);
                        }
                        else if (o is System.DateTime)
                        {
                            string fmt = "{1}{0:yyyy/MM/dd HH:mm:ss}{1}";
                            // DateTime values use the "yyyy/MM/dd HH:mm:ss" pattern.
                            enteredText.AppendFormat(fmt, o, StrDelimiterField);
                            enteredText.Append(strDelimiterData);
                        }
                        else if (o is System.Byte || o is System.SByte)
                        {
                            enteredText.AppendFormat("{1}{0}{1}", o, StrDelimiterField);
                            enteredText.Append(strDelimiterData);
                        }
                        else if (o is System.Byte[])
                        {
                            // Byte arrays are written as the "0x"-prefixed hex text from
                            // getRowVersionString, which the text import turns back into bytes.
                            enteredText.AppendFormat("{1}{0}{1}", getRowVersionString((byte[])o), StrDelimiterField);
                            enteredText.Append(@"	");
                        }
                        else
                        {
                            // Other values use their default text for the current culture.
                            enteredText.AppendFormat("{1}{0}{1}", o, StrDelimiterField);
                            enteredText.Append(strDelimiterData);
                        }
                    }
                    //最後についたデリミタを取る
                    enteredText.Remove(enteredText.Length - strDelimiterData.Length, strDelimiterData.Length);
                    enteredText.Append("\r\n");
                }

                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(exportFileName, false, System.Text.Encoding.GetEncoding("Shift-JIS")))
                {
                    sw.Write(enteredText.ToString());
                    sw.Close();
                }
            }
            catch (Exception exp)
            {
                ret = false;
                // Rethrows with only the message, so the caller's catch reports this table through
                // CopyTableFailed.
                throw new Exception(exp.Message);
            }

            return ret;
        }

        /// <summary>
        /// Appends one Schema.ini section for an exported file. It holds the file name,
        /// ColNameHeader=False and Format=TabDelimited to match createDataFile, then one ColN line
        /// per column. For Id (int) and Name (string) it adds "Col1=Id Integer" and "Col2=Name
        /// Text".
        /// </summary>
        private System.Text.StringBuilder appendSchemaIniFileData(System.Text.StringBuilder schemaText, DataTable fromDataTable,string toTableName)
        {
            schemaText.Append("[" + toTableName + "]\r\n");
            schemaText.Append("ColNameHeader=False\r\n");
            schemaText.Append("Format=TabDelimited\r\n");

            int cnt = 1;
            foreach (DataColumn dc in fromDataTable.Columns)
            {
                Type type = dc.DataType;
                schemaText.Append("Col" + cnt.ToString() + "=" + dc.ColumnName + " ");
                
                // Byte, SByte and Boolean columns are declared as Text, like strings.
                if(type == typeof(Byte) || type == typeof(SByte) || type == typeof(String) || type == typeof(Boolean))
                {
                    schemaText.Append("Text");
                }
                else if(type == typeof(Char))
                {
                    schemaText.Append("Char");
                }
                else if (type == typeof(DateTime) || type == typeof(System.TimeSpan))
                {
                    // TimeSpan columns are declared as DateTime.
                    schemaText.Append("DateTime");
                }
                else if(type == typeof(Decimal) || type == typeof(Double))
                {
                    schemaText.Append("Double");
                }
                else if(type == typeof(Int16) || type == typeof(Int32) || type == typeof(Int64) || type == typeof(UInt16) || type == typeof(UInt32) || type == typeof(UInt64))
                {
                    schemaText.Append("Integer");
                }
                else if(type == typeof(Single))
                {
                    schemaText.Append("Single");
                }
                else if(type.IsArray || type == typeof(System.Guid))
                {
                    // Array types such as byte[], and Guid columns, are declared as Memo. A type
                    // matching none of these branches gets its column name with no type word after
                    // it.
                    schemaText.Append("Memo");
                }

                schemaText.Append("\r\n");

                cnt++;
            }

            return schemaText;
        }



        /// <summary>
        /// RowVersionをStringへ変換
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>

        private string getRowVersionString(byte[] value)
        {
            // Writes "0x" followed by two lowercase hex digits per byte: {10, 255} gives 0x0aff,
            // and an empty array gives just 0x. PadLeft adds the leading zero that
            // Convert.ToString leaves off for values below 16.
            string ret = "0x";

            for (int i = 0; i <= value.Length - 1; i++)
            {
                ret = ret + System.Convert.ToString(value[i], 16).PadLeft(2, '0');
            }

            return ret;
        }

        #endregion
    }
}
