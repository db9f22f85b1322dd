/*
 * Backs up a SQL Server database by exporting its tables as text files into a temporary folder and
 * packing that folder into an Open Packaging Conventions file. It restores by first creating the
 * target database, either from a server-side backup or through a stored procedure, then unpacking
 * the file into the folder and loading each table back from its text file. TableUtility does the
 * per-table copying in both directions, and its events are re-raised as this class's events using
 * DatabaseBackupEventArgs. Both operations share the temp folder, the counters, ErrorMessage and
 * CancelFlag. Failures come back as a false return, ErrorMessage and BackupExceptionOccurred
 * rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Reflection;
using Norlanex.Extensions;

namespace Norlanex.Data
{
    /// <summary>
    /// データベースバックアップユーティリティー
    /// </summary>
    public class DatabaseBackupUtility
    {
        #region フィールド

        /// <summary>
        /// The database that is exported or loaded; CreateNewDatabase also builds its master
        /// connection from this string.
        /// </summary>
        private string _companyConnectionString = string.Empty;
        /// <summary>
        /// Read only by the two-argument RestoreDatabase, to call the database-creating stored
        /// procedure.
        /// </summary>
        private string _resourseConnectionString = string.Empty;
        private string _tempFolderName = string.Empty;
        /// <summary>
        /// Advanced per loaded table during restore only; backup events take their counts from
        /// TableUtility instead.
        /// </summary>
        private int _currentCount = 0;
        private int _totalCount = 0;
        /// <summary>
        /// True only for the constructor that uses the default folder; otherwise deleteTempFolder
        /// removes nothing.
        /// </summary>
        private bool _tempFolderDeleteFlag = false;
        public string DatabaseFilePath = string.Empty;
        public string TemplateDataFilePath = string.Empty;
        public string ErrorMessage = string.Empty;
        /// <summary>
        /// Computed once per process. For an entry assembly named App it is
        /// &lt;LocalApplicationData&gt;\App\Temp. Changing it affects only instances built later
        /// with the two-argument constructor.
        /// </summary>
        public static string TempFolderName = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\" + Assembly.GetEntryAssembly().GetName().Name + "\\Temp";
        public Action SpecialTableBackupMethod;
        public Action CompanyInfoBackupMethod;
        /// <summary>
        /// Table names to skip, or null for none. getTableNames compares them with exact,
        /// case-sensitive equality, and backup hands the list to TableUtility.
        /// </summary>
        public List<string> ExclusionTableNames = null;
        public bool CancelFlag;

        #endregion

        #region イベント

        public event EventHandler<DatabaseBackupEventArgs> BackupBegin;
        public event EventHandler<DatabaseBackupEventArgs> BackupComplated;
        public event EventHandler<DatabaseBackupEventArgs> BackupExceptionOccurred;
        public event EventHandler<DatabaseBackupEventArgs> BackupComplateOneTable;

        #endregion

        #region コンストラクタ

        public DatabaseBackupUtility(string companyConnectionString, string resourseConnectionString)
        {
            _companyConnectionString = companyConnectionString;
            _resourseConnectionString = resourseConnectionString;
            _tempFolderName = TempFolderName;
            _tempFolderDeleteFlag = true;
        }

        public DatabaseBackupUtility(string companyConnectionString, string resourseConnectionString, string tempFolderName)
        {
            _companyConnectionString = companyConnectionString;
            _resourseConnectionString = resourseConnectionString;
            // A folder supplied by the caller is filled and read but never deleted, so files left
            // in it by earlier runs are packed into the next backup.
            _tempFolderName = tempFolderName;
            _tempFolderDeleteFlag = false;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// データバックアップメソッド
        /// </summary>
        /// <param name="backupFilePath">バックアップパス</param>
        /// <returns>正常終了のときTrue、異常終了のときFalse</returns>
        public bool BackupDatabase(string backupFilePath)
        {
            bool returnValue = true;
            // Cleared at the start of every backup; the restore loop is what checks it.
            CancelFlag = false;

            try
            {
                if (!Directory.Exists(_tempFolderName))
                {
                    Directory.CreateDirectory(_tempFolderName);
                }

                // Both hooks run before the table export and packaging, so any files they leave in
                // the temp folder are packed as well.
                if (SpecialTableBackupMethod != null)
                {
                    SpecialTableBackupMethod();
                }

                if (CompanyInfoBackupMethod != null)
                {
                    CompanyInfoBackupMethod();
                }

                // The source is the company database; no destination connection string is given,
                // because the destination is the folder passed to CopyToCSVTableDatas below.
                TableUtility tableUtility = new TableUtility(_companyConnectionString, string.Empty, Providers.SqlServer, Providers.Odbc);

                // TableUtility's start, end, failure and per-table events are forwarded by the
                // handlers at the end of this class.
                tableUtility.CopyTablesMethodStart += new EventHandler<TableCopyEventArgs>(TableUtility_CopyTableBegin);

                tableUtility.CopyTablesMethodEnd += new EventHandler<TableCopyEventArgs>(TableUtility_CopyCompleted);

                tableUtility.CopyTableFailed += new EventHandler<TableCopyEventArgs>(TableUtility_Error);

                tableUtility.CopyTableCompleted += new EventHandler<TableCopyEventArgs>(TableUtility_CopyTableCompleted);

                tableUtility.ExclusionTableNames = this.ExclusionTableNames;

                tableUtility.CopyToCSVTableDatas(_tempFolderName, false);

                // Example: D:\work\Temp gives the folder name Temp, which becomes the first
                // segment of every part name, such as /Temp/Orders.txt.
                string[] backupFilePathArray = _tempFolderName.Split('\\');
                string folderName = backupFilePathArray[backupFilePathArray.Length - 1];

                // FileMode.Create replaces any existing file at backupFilePath.
                using (Package package = Package.Open(backupFilePath, FileMode.Create))
                {
                    addPackage(package, _tempFolderName, folderName);
                    package.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = "バックアップ処理に失敗しました。" + Environment.NewLine + Environment.NewLine + ex.Message;
                // The folder is deleted here and again in finally; the second call finds nothing
                // to delete.
                deleteTempFolder();
                
                if (BackupExceptionOccurred != null)
                {
                    BackupExceptionOccurred(this, new DatabaseBackupEventArgs(string.Empty, _currentCount, _totalCount, ErrorMessage));
                }

                // returnValue is never set to false, so this return is the only path by which a
                // backup reports failure.
                return false;
            }
            finally
            {
                deleteTempFolder();
            }

            return returnValue;
        }

        /// <summary>
        /// データリストアメソッド
        /// </summary>
        /// <param name="restoreFilePath">リストアパス</param>
        /// <param name="serverName">サーバー名</param>
        /// <param name="dbName">RecordedDataTVデータベース名</param>
        /// <param name="tempDbPath">復元するmdfのパス</param>
        /// <param name="tempDbName">復元するmdfファイルの論理名</param>
        /// <returns>正常終了のときTrue、異常終了のときFalse</returns>
        public bool RestoreDatabase(string restoreFilePath, string serverName, string dbName, string tempDbPath, string tempDbName)
        {
            bool returnValue = true;

            try
            {
                // CreateNewDatabase only sets ErrorMessage and raises no event, so the event is
                // raised here with zero counts.
                if (!CreateNewDatabase(serverName, dbName, tempDbPath, tempDbName))
                {
                    if (BackupExceptionOccurred != null)
                    {
                        BackupExceptionOccurred(this, new DatabaseBackupEventArgs(string.Empty, 0, 0, ErrorMessage));
                    }

                    return false;
                }

                // The table list and the load target come from _companyConnectionString, not from
                // serverName and dbName, so that string must already refer to the database
                // restored above.
                returnValue = executeRestoreFromTextFiles(restoreFilePath);
            }
            catch (Exception ex)
            {
                ErrorMessage = "リストア処理に失敗しました。" + Environment.NewLine + Environment.NewLine + ex.Message;
                deleteTempFolder();

                if (BackupExceptionOccurred != null)
                {
                    BackupExceptionOccurred(this, new DatabaseBackupEventArgs(string.Empty, _currentCount, _totalCount, ErrorMessage));
                }

                return false;
            }
            finally
            {
                deleteTempFolder();
            }

            return returnValue;
        }

        public bool RestoreDatabase(string restoreFilePath, string dbName)
        {
            bool returnValue = true;

            try
            {
                // Here the database is created by the stored procedure CompanyDatabaseCreate on
                // the resource connection, instead of from a server-side backup file.
                using(SqlConnection connection = new SqlConnection(_resourseConnectionString))
                {
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }

                    using (SqlCommand sqlCommand = new SqlCommand("CompanyDatabaseCreate", connection))
                    {
                        sqlCommand.CommandType = CommandType.StoredProcedure;
                        sqlCommand.Parameters.AddWithValue("DatabaseName", dbName.ToSqlValue());
                        sqlCommand.ExecuteNonQuery();
                    }
                }

                // As in the other overload, loading uses _companyConnectionString, which must name
                // the database just created.
                returnValue = executeRestoreFromTextFiles(restoreFilePath);
            }
            catch (Exception ex)
            {
                ErrorMessage = "リストア処理に失敗しました。" + Environment.NewLine + Environment.NewLine + ex.Message;
                deleteTempFolder();

                if (BackupExceptionOccurred != null)
                {
                    BackupExceptionOccurred(this, new DatabaseBackupEventArgs(string.Empty, _currentCount, _totalCount, ErrorMessage));
                }

                return false;
            }
            finally
            {
                deleteTempFolder();
            }

            return returnValue;
        }

        /// <summary>
        /// 新規データベース作成メソッド
        /// </summary>
        /// <param name="serverName">サーバー名</param>
        /// <param name="dbName">RecordedDataTVデータベース名</param>
        /// <param name="tempDbPath">mdfパス</param>
        /// <param name="tempDbName">mdfの論理名</param>
        /// <returns>正常終了のときTrue、異常終了のときFalse</returns>
        public bool CreateNewDatabase(string serverName, string dbName, string tempDbPath, string tempDbName)
        {
            try
            {
                // Example: a company string for server A and catalog Co1, given serverName B,
                // becomes server B with catalog master, keeping the credentials and other keys.
                SqlConnectionStringBuilder masterBuilder = new SqlConnectionStringBuilder(_companyConnectionString);
                masterBuilder.DataSource = serverName;
                masterBuilder.InitialCatalog = "master";
                string masterConnectionString = masterBuilder.ConnectionString;
                using (SqlConnection connection = new SqlConnection(masterConnectionString))
                {
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }

                    // Sessions using dbName are ended first so REPLACE can overwrite the database.
                    // This connection is in master, so it is not one of them.
                    killUser(connection, dbName);

                    // The identifier form doubles ] for the bracketed name, and the literal form
                    // doubles ' for values inside quotes, including the file paths.
                    string dbIdentifier = toSqlIdentifier(dbName);
                    string dbLiteral = toSqlLiteral(dbName);
                    string tempDbLiteral = toSqlLiteral(tempDbName);
                    string tempDirLiteral = toSqlLiteral(Path.GetDirectoryName(tempDbPath));

                    string sql;

                    // Example: dbName Co1, tempDbName Tmpl and tempDbPath D:\sql\tmpl.bak give
                    // RESTORE DATABASE [Co1] FROM DISK = 'D:\sql\tmpl.bak' WITH MOVE 'Tmpl' TO
                    // 'D:\sql\Co1.mdf', MOVE 'Tmpl_log' TO 'D:\sql\Co1.ldf', REPLACE. The backup
                    // must contain logical files named Tmpl and Tmpl_log.
                    sql = "RESTORE DATABASE [" + dbIdentifier + "] FROM DISK = '" + toSqlLiteral(tempDbPath) + "'" + "\r\n";
                    sql += "WITH MOVE '" + tempDbLiteral + "' TO '" + tempDirLiteral + "\\" + dbLiteral + ".mdf'," + "\r\n";
                    sql += "MOVE '" + tempDbLiteral + "_log' TO '" + tempDirLiteral + "\\" + dbLiteral + ".ldf'," + "\r\n";
                    sql += "REPLACE";

                    using (SqlCommand command = new SqlCommand(sql, connection))
                    {
                        command.ExecuteNonQuery();
                    }

                    sql = string.Empty;
                    // Renames the logical files to dbName and dbName_log. Both statements go in
                    // one batch, which T-SQL accepts without a separator.
                    sql += "ALTER DATABASE [" + dbIdentifier + "] MODIFY FILE (NAME = '" + tempDbLiteral + "', NEWNAME = '" + dbLiteral + "')";
                    sql += "ALTER DATABASE [" + dbIdentifier + "] MODIFY FILE (NAME = '" + tempDbLiteral + "_log', NEWNAME = '" + dbLiteral + "_log')";

                    using (SqlCommand command = new SqlCommand(sql, connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }
            catch(Exception ex)
            {
                // Only the message is kept, and callers read it from ErrorMessage after a false
                // return.
                ErrorMessage = ex.Message;
                return false;
            }

            return true;
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 角括弧で囲む識別子用に文字列をエスケープするメソッド
        /// </summary>
        private static string toSqlIdentifier(string value)
        {
            // Example: a]b becomes a]]b, which reads back as a]b inside square brackets.
            return value == null ? null : value.Replace("]", "]]");
        }

        /// <summary>
        /// 文字列リテラル用に文字列をエスケープするメソッド
        /// </summary>
        private static string toSqlLiteral(string value)
        {
            // Example: it's becomes it''s inside single quotes.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// テーブル名を取得するメソッド
        /// </summary>
        /// <returns>テーブル名</returns>
        private List<string> getTableNames()
        {
            List<string> returnValue = new List<string>();

            try
            {
                using (SqlConnection connection = new SqlConnection(_companyConnectionString))
                {
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }

                    // In the SqlClient Tables schema collection, column index 2 is TABLE_NAME; the
                    // schema name is not kept.
                    DataTable dataTable = connection.GetSchema("Tables");
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        string tableName = dataTable.Rows[i].ItemArray[2].ToString();
                        if (ExclusionTableNames != null)
                        {
                            if (ExclusionTableNames.IndexOf(tableName) < 0)
                            {
                                returnValue.Add(tableName);
                            }
                        }
                        else
                        {
                            returnValue.Add(tableName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The rethrown exception keeps only the original message, not its type, stack
                // trace or inner exception.
                throw new Exception(ex.Message);
            }

            return returnValue;
        }

        /// <summary>
        /// テンポラリフォルダ削除メソッド
        /// </summary>
        private void deleteTempFolder()
        {
            // Deletes recursively, including the subfolders created while unpacking.
            if (_tempFolderDeleteFlag && Directory.Exists(_tempFolderName))
            {
                Directory.Delete(_tempFolderName, true);
            }
        }

        /// <summary>
        /// ユーザー削除メソッド
        /// </summary>
        /// <param name="connection">SqlConnectionオブジェクト</param>
        /// <param name="dbName">データベース名</param>
        private void killUser(SqlConnection connection, string dbName)
        {
            DataTable tableUser = new DataTable();
            // Lists the session ids (spid) connected to the database whose name matches @name,
            // using the sysprocesses and sysdatabases views in master.
            string sqlUser = "SELECT spid FROM master..sysprocesses,master..sysdatabases WHERE master..sysprocesses.dbid = master..sysdatabases.dbid AND name = @name";
            using (SqlCommand commandUser = new SqlCommand(sqlUser, connection))
            {
                // A null name is sent as an empty string, which matches no database, so no session
                // is killed.
                commandUser.Parameters.AddWithValue("@name", (object)dbName ?? string.Empty);
                SqlDataAdapter adapterUser = new SqlDataAdapter(commandUser);
                adapterUser.Fill(tableUser);
            }

            for (int i = 0; i <= tableUser.Rows.Count - 1; i++)
            {
                string kill = "KILL " + tableUser.Rows[i][0];
                SqlCommand killCmd = new SqlCommand(kill, connection);

                SqlDataAdapter dtK = new SqlDataAdapter(killCmd);
                DataTable dtbK = new DataTable();

                // Fill is used only to run the KILL statement; the empty result table is
                // discarded.
                dtK.Fill(dtbK);
                dtK.Dispose();
                killCmd.Dispose();
            }
        }

        /// <summary>
        /// テキストファイルからリストアするメソッド
        /// </summary>
        /// <param name="restoreFilePath">リストアパス</param>
        private bool executeRestoreFromTextFiles(string restoreFilePath)
        {
            bool returnValue = true;

            // Names are read from the target database, so only tables that already exist there are
            // loaded, and a text file with no matching table is ignored.
            List<string> tableNames = getTableNames();
            _totalCount = tableNames.Count;

            if (BackupBegin != null)
            {
                // At this point _currentCount still holds whatever an earlier run left, which is 0
                // on a new instance; it is set to 1 only after unpacking.
                BackupBegin(this, new DatabaseBackupEventArgs(string.Empty, _currentCount, tableNames.Count));
            }

            // This check comes after the table query and BackupBegin, so a missing path still
            // fires BackupBegin before the failure event.
            if (string.IsNullOrEmpty(restoreFilePath))
            {
                if (BackupExceptionOccurred != null)
                {
                    BackupExceptionOccurred(this, new DatabaseBackupEventArgs(string.Empty, 0, 0, "ファイルが指定されていません。"));
                }
                return false;
            }

            // Clears stale files from a temp folder this instance owns; a folder supplied by the
            // caller keeps its contents.
            deleteTempFolder();

            using (Package package = Package.Open(restoreFilePath, FileMode.Open, FileAccess.ReadWrite))
            {
                PackageRelationshipCollection relationships = package.GetRelationships();
                foreach (PackageRelationship relation in relationships)
                {
                    Uri targetUri = relation.TargetUri;
                    // Example: the target /Temp/sub/x.txt gives the directory \Temp\sub. The loop
                    // below drops the first segment, which is the folder name addPackage put in
                    // front, leaving \sub, so the file goes to <temp folder>\sub\x.txt. A
                    // top-level /Temp/Orders.txt lands directly in the temp folder.
                    string dirName = Path.GetDirectoryName(targetUri.OriginalString);
                    string[] dirNames = dirName.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
                    string toDirName = string.Empty;
                    for (int i = 1; i < dirNames.Length; i++)
                    {
                        toDirName += "\\";
                        toDirName += dirNames[i];
                    }

                    string fileName = Path.GetFileName(targetUri.OriginalString);
                    string filePath = _tempFolderName + toDirName + "\\" + fileName;
                    // An entry whose resolved directory or file path falls outside the temp folder
                    // is refused, and RestoreDatabase catches the InvalidDataException.
                    if (!isInsideFolder(_tempFolderName, _tempFolderName + toDirName) || !isInsideFolder(_tempFolderName, filePath))
                    {
                        throw new InvalidDataException("データが不正です。");
                    }

                    // For a top-level entry this recreates the temp folder itself, which
                    // deleteTempFolder may have removed.
                    if (!Directory.Exists(_tempFolderName + toDirName))
                    {
                        Directory.CreateDirectory(_tempFolderName + toDirName);
                    }

                    PackagePart part = package.GetPart(targetUri);
                    using (FileStream fileStream = File.Create(filePath))
                    {
                        CopyStream(part.GetStream(), fileStream);
                    }
                }
            }

            // Schema.ini must sit at the folder root, because the Text Driver reads column
            // definitions from it; without it the package is treated as invalid data.
            if (!File.Exists(_tempFolderName + "\\Schema.ini"))
            {
                ErrorMessage = "データが不正です。";
                deleteTempFolder();
                if (BackupExceptionOccurred != null)
                {
                    BackupExceptionOccurred(this, new DatabaseBackupEventArgs(string.Empty, _currentCount, _totalCount, ErrorMessage));
                }
                return false;
            }

            // The hooks run again here, after unpacking and before loading.
            if (SpecialTableBackupMethod != null)
            {
                SpecialTableBackupMethod();
            }

            if (CompanyInfoBackupMethod != null)
            {
                CompanyInfoBackupMethod();
            }

            // Dbq points the ODBC Text Driver at the unpacked folder, so each .txt file in it can
            // be read as a table.
            string odbcConnectionString = "Driver={Microsoft Text Driver (*.txt; *.csv)};Dbq=" + _tempFolderName + "\\;";
            TableUtility tableUtility = new TableUtility(odbcConnectionString, _companyConnectionString, Providers.Odbc, Providers.SqlServer);
            // Starting at 1 makes the first loaded table report 1, because the post-increment
            // below reports the value and then advances it. For example, three loaded tables
            // report 1, 2 and 3. Tables skipped for lack of a file do not advance the count, so
            // the last report can be below _totalCount.
            _currentCount = 1;

            // Only failures are forwarded during restore; per-table progress comes from the loop
            // below.
            tableUtility.CopyTableFailed += new EventHandler<TableCopyEventArgs>(TableUtility_Error);

            foreach (string tableName in tableNames)
            {
                // Checked before each table, so a cancel set while one table loads takes effect
                // before the next. The completion event then carries IsCanceled true, and the
                // method returns false.
                if (CancelFlag)
                {
                    if (BackupComplated != null)
                    {
                        BackupComplated(this, new DatabaseBackupEventArgs(true));
                    }
                    return false;
                }

                if (File.Exists(_tempFolderName + "\\" + tableName + ".txt"))
                {
                    if (tableUtility.CopyFromCSVTableData(tableName + ".txt", tableName, _tempFolderName))
                    {
                        if (BackupComplateOneTable != null)
                        {
                            BackupComplateOneTable(this, new DatabaseBackupEventArgs(tableName, _currentCount++, _totalCount));
                        }
                    }
                    else
                    {
                        // The first failed table stops the loop, and the remaining tables are not
                        // attempted.
                        ErrorMessage = "テーブルデータのリストア中にエラーが発生しました。";
                        deleteTempFolder();
                        if (BackupExceptionOccurred != null)
                        {
                            BackupExceptionOccurred(this, new DatabaseBackupEventArgs(tableName, _currentCount, _totalCount, ErrorMessage));
                        }
                        return false;
                    }
                }
            }

            if (BackupComplated != null)
            {
                // Normal completion is signalled with an empty name, zero counts and IsCanceled
                // false.
                BackupComplated(this, new DatabaseBackupEventArgs(string.Empty, 0, 0));
            }

            return returnValue;
        }

        private void TableUtility_Error(object sender, TableCopyEventArgs e)
        {
            if (BackupExceptionOccurred != null)
            {
                // Uses this class's counters rather than the counts in e, and backup never updates
                // those counters.
                BackupExceptionOccurred(this, new DatabaseBackupEventArgs(e.FromTableName, _currentCount, _totalCount, e.ErrorMessage));
            }
        }

        private void TableUtility_CopyTableBegin(object sender, TableCopyEventArgs e)
        {
            if (BackupBegin != null)
            {
                // Passes TableUtility's table name and counts through unchanged, as the two
                // handlers below do too.
                BackupBegin(this, new DatabaseBackupEventArgs(e.FromTableName, e.CurrentCount, e.TotalCount));
            }
        }

        private void TableUtility_CopyTableCompleted(object sender, TableCopyEventArgs e)
        {
            if (BackupComplateOneTable != null)
            {
                BackupComplateOneTable(this, new DatabaseBackupEventArgs(e.FromTableName, e.CurrentCount, e.TotalCount));
            }
        }

        private void TableUtility_CopyCompleted(object sender, TableCopyEventArgs e)
        {
            if (BackupComplated != null)
            {
                BackupComplated(this, new DatabaseBackupEventArgs(e.FromTableName, e.CurrentCount, e.TotalCount));
            }
        }

        private void addPackage(Package package, string resource, string folder)
        {
            // Files are packed first, then each subfolder recursively with its name appended to
            // folder, so the part names mirror the directory tree.
            string[] files = Directory.GetFiles(resource);
            for (int i = 0; i < files.Length; i++)
            {
                string[] resources = files[i].Split('\\');
                // Example: with folder Temp, D:\work\Temp\Orders.txt becomes part
                // /Temp/Orders.txt, and inside subfolder sub the folder becomes Temp\sub, giving
                // /Temp/sub/x.txt.
                string fileName = "\\" + resources[resources.Length - 1];
                string path = "\\" + folder + fileName;
                path = path.Replace('\\', '/');
                Uri uri = PackUriHelper.CreatePartUri(new Uri(path, UriKind.Relative));

                // Every part is typed text/plain. After the copy, a package-level relationship
                // whose id is the bare file name points to the part, and restore finds parts only
                // through those relationships.
                PackagePart packagPart = package.CreatePart(uri, "text/plain");

                using (FileStream targetStream = new FileStream(files[i], FileMode.Open, FileAccess.Read))
                {
                    CopyStream(targetStream, packagPart.GetStream());
                }

                package.CreateRelationship(new Uri(path, UriKind.Relative), TargetMode.Internal, resources[resources.Length - 1]);
            }

            string[] dirs = Directory.GetDirectories(resource);
            for (int i = 0; i < dirs.Length; i++)
            {
                string[] resources = dirs[i].Split('\\');
                string fileName = "\\" + resources[resources.Length - 1];
                addPackage(package, dirs[i], folder + fileName);
            }
        }

        private static bool isInsideFolder(string baseFolder, string path)
        {
            // The trailing backslash stops a sibling such as D:\work\Temp2 from passing as inside
            // D:\work\Temp. GetFullPath resolves .. segments first, and the comparison ignores
            // case.
            string basePath = Path.GetFullPath(baseFolder).TrimEnd('\\') + "\\";
            string fullPath = Path.GetFullPath(path).TrimEnd('\\') + "\\";
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        private static void CopyStream(Stream source, Stream target)
        {
            // Copies in 4096-byte chunks from the source's current position until Read returns 0;
            // neither stream is rewound, flushed or closed here.
            const int bufSize = 0x1000;
            byte[] buf = new byte[bufSize];
            int bytesRead = 0;
            while ((bytesRead = source.Read(buf, 0, bufSize)) > 0)
            {
                target.Write(buf, 0, bytesRead);
            }
        }

        #endregion
    }
}
