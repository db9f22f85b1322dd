/*
 * Wraps one OLE DB connection, for example to a Jet .mdb file when built from a file name and
 * password, together with an optional current transaction and a stored query text. Callers build
 * it from a full connection string or from a file name, call Connect, and then run readers,
 * DataTable queries or non-queries. Every execute method binds its command to the current
 * connection and transaction, so work done between BeginTransaction and CommitTransaction or
 * RollbackTransaction joins that transaction. Close releases the transaction and an open
 * connection, and both Dispose and the finalizer end up calling Close; after Dispose, Connect and
 * Close throw ObjectDisposedException.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Norlanex.Data
{
    /// <summary>
    /// Accessデータベース操作クラス
    /// </summary>
    public class AccessDB : IDisposable
    {
        #region プロパティ

        /// <summary>
        /// プロバイダ
        /// </summary>
        public string Provider
        {
            get
            {
                return _provider;
            }
            set
            {
                // Setting this after construction does not change the connection string, because
                // the two-argument constructor has already built it from the default value.
                _provider = value;
            }
        }

        /// <summary>
        /// OleDbConnection
        /// </summary>
        public OleDbConnection Connection
        {
            get
            {
                // Null until the first Connect, and set back to null only when Close closes an
                // open connection.
                return _connection;
            }
        }

        /// <summary>
        /// OleDbTransaction
        /// </summary>
        public OleDbTransaction Transaction
        {
            get
            {
                // Null outside a transaction. The execute methods pass it to each command as it
                // is, so null means the command runs with no transaction.
                return _transaction;
            }
        }

        /// <summary>
        /// 実行するクエリをセットする
        /// </summary>
        public string QuearyString
        {
            get
            {
                return _quearyString;
            }
            set
            {
                // The overloads that take no command text run this value, which starts as an empty
                // string.
                _quearyString = value;
            }
        }
        #endregion

        #region 内部変数

        /// <summary>
        /// OleDbConnection
        /// </summary>
        private OleDbConnection _connection;

        /// <summary>
        /// OleDbTransaction
        /// </summary>
        private OleDbTransaction _transaction;

        /// <summary>
        /// 接続文字列
        /// </summary>
        private string _connectionString;

        /// <summary>
        /// 実行するクエリ
        /// </summary>
        private string _quearyString = string.Empty;

        /// <summary>
        /// プロバイダ
        /// </summary>
        private string _provider = "Microsoft.Jet.OLEDB.4.0";

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 接続文字列を指定してインスタンスを初期化
        /// </summary>
        /// <param name="connectionString">接続文字列</param>
        public AccessDB(string connectionString)
        {
            InitializeDisposeFinalizePattern();

            // Stored as given; nothing is checked until Connect assigns it to the connection.
            _connectionString = connectionString;
        }

        /// <summary>
        /// プロバイダ（Microsoft.Jet.OLEDB.4.0）のデータベースファイル（.mdb）を利用して初期化
        /// </summary>
        /// <param name="dbFileName">データベースファイル（.mdb）のパスを含んだファイル名</param>
        /// <param name="dbPassword">データベースのパスワード</param>
        public AccessDB(string dbFileName, string dbPassword)
        {
            InitializeDisposeFinalizePattern();

            // Example: file C:\data\a.mdb with an empty password gives
            // Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\data\a.mdb.
            this._connectionString = "Provider=" + this._provider;
            this._connectionString += ";Data Source=" + dbFileName;
            // Only an exactly empty password leaves out the password key; a null password is not
            // equal to string.Empty, so the key is appended with no value.
            if (dbPassword != string.Empty)
            {
                this._connectionString += ";Jet OLEDB:Database Password=" + dbPassword;
            }
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 接続する
        /// </summary>
        /// <returns>成功の場合True、失敗の場合False</returns>
        public bool Connect()
        {
            ThrowExceptionIfDisposed();

            try
            {
                // The connection object is reused by later Connect calls whenever Close left it in
                // place, and only Close sets it back to null.
                if (_connection == null)
                {
                    _connection = new OleDbConnection();
                }
                // Reassigned on every call. Assigning a connection string to a connection that is
                // already open throws, and the catch below turns that into false.
                _connection.ConnectionString = _connectionString;

                _connection.Open();

                return true;
            }
            catch
            {
                // Any failure, such as a bad connection string or a missing file, becomes false
                // and the exception is discarded.
                return false;
            }
        }

        /// <summary>
        /// 切断する
        /// </summary>
        public void Close()
        {
            ThrowExceptionIfDisposed();

            // The transaction is disposed without a commit, so its pending work is not committed
            // here.
            if (_transaction != null)
            {
                _transaction.Dispose();
                _transaction = null;
            }
            if (_connection != null)
            {
                // A connection that is not Open is neither closed nor cleared, so the next Connect
                // reuses the same object.
                if (_connection.State == ConnectionState.Open)
                {
                    _connection.Close();
                    _connection.Dispose();
                    _connection = null;
                }
            }
        }

        /// <summary>
        /// SELECT文を実行して結果を返す
        /// </summary>
        /// <param name="cmdText">SELECT文</param>
        /// <returns>クエリの結果を表すOleDbDataReaderオブジェクト</returns>
        public OleDbDataReader ExecuteReader(string cmdText)
        {
            // The command is disposed when the method returns, but the reader is handed to the
            // caller, who owns it and must close it.
            using (OleDbCommand oleDbCommand = new OleDbCommand(cmdText, _connection, _transaction))
            {
                return oleDbCommand.ExecuteReader();
            }
        }

        /// <summary>
        /// OleDbCommandを指定してSELECT文を実行して結果を返す
        /// </summary>
        /// <param name="dbCommand">OleDbCommand</param>
        /// <returns>クエリの結果を表すOleDbDataReaderオブジェクト</returns>
        public OleDbDataReader ExecuteReader(OleDbCommand dbCommand)
        {
            // Replaces whatever connection and transaction the caller's command had, so the
            // command always runs on this instance's connection and current transaction.
            dbCommand.Connection = _connection;
            dbCommand.Transaction = _transaction;
            return dbCommand.ExecuteReader();
        }

        /// <summary>
        /// SELECT文を実行して結果を返す
        /// </summary>
        /// <param name="cmdText">SELECT文</param>
        /// <param name="sqlParameter">パラメータ</param>
        /// <returns>クエリの結果を表すOleDbDataReaderオブジェクト</returns>
        public OleDbDataReader ExecuteReader(string cmdText, OleDbParameter sqlParameter)
        {
            using (OleDbCommand oleDbCommand = new OleDbCommand(cmdText, _connection, _transaction))
            {
                // A null parameter runs the text without any parameters.
                if (sqlParameter != null)
                {
                    oleDbCommand.Parameters.Add(sqlParameter);
                }
                return oleDbCommand.ExecuteReader();
            }
        }

        /// <summary>
        /// SELECT文を実行して結果を返す
        /// </summary>
        /// <param name="cmdText">SELECT文</param>
        /// <param name="sqlParameters">パラメータリスト</param>
        /// <returns>クエリの結果を表すOleDbDataReaderオブジェクト</returns>
        public OleDbDataReader ExecuteReader(string cmdText, OleDbParameter[] sqlParameters)
        {
            using (OleDbCommand oleDbCommand = new OleDbCommand(cmdText, _connection, _transaction))
            {
                // A null array means no parameters. Parameters are added in array order, which
                // matters because OLE DB binds ? placeholders by position.
                if (sqlParameters != null)
                {
                    for (int i = 0; i < sqlParameters.Length; i++)
                    {
                        oleDbCommand.Parameters.Add(sqlParameters[i]);
                    }
                }

                return oleDbCommand.ExecuteReader();
            }
        }

        /// <summary>
        /// プロパティのクエリを実行して結果を返す
        /// </summary>
        /// <returns>クエリの結果を表すOleDbDataReaderオブジェクト</returns>
        public OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(_quearyString);
        }

        /// <summary>
        /// プロパティのクエリを実行して結果を返す
        /// </summary>
        /// <param name="sqlParameter">パラメータ</param>
        /// <returns>クエリの結果を表すOleDbDataReaderオブジェクト</returns>
        public OleDbDataReader ExecuteReader(OleDbParameter sqlParameter)
        {
            return ExecuteReader(_quearyString, sqlParameter);
        }

        /// <summary>
        /// プロパティのクエリを実行して結果を返す
        /// </summary>
        /// <param name="sqlParameters">パラメータリスト</param>
        /// <returns>クエリの結果を表すOleDbDataReaderオブジェクト</returns>
        public OleDbDataReader ExecuteReader(OleDbParameter[] sqlParameters)
        {
            return ExecuteReader(_quearyString, sqlParameters);
        }

        /// <summary>
        /// SELECT文を実行して結果を返す
        /// </summary>
        /// <returns>クエリの結果を表すDataTableオブジェクト</returns>
        public DataTable Execute()
        {
            // This overload passes the current transaction to the adapter's select command.
            using (OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter(_quearyString, _connection))
            {
                oleDbDataAdapter.SelectCommand.Transaction = _transaction;
                DataSet dataSet = new DataSet();
                // Fill opens the connection itself only if it is closed; after Connect it uses the
                // open connection as it is.
                oleDbDataAdapter.Fill(dataSet);

                // Only the first result set is returned, and any further tables filled into the
                // DataSet are dropped.
                if (dataSet.Tables[0] != null)
                {
                    return dataSet.Tables[0];
                }
                else
                {
                    return new DataTable();
                }
            }
        }

        /// <summary>
        /// プロパティに設定したクエリを実行する
        /// </summary>
        /// <returns>影響を受けた行数</returns>
        public int ExecuteNonQuery()
        {
            using (OleDbCommand oleDbCommand = new OleDbCommand(_quearyString, _connection, _transaction))
            {
                return oleDbCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// クエリを実行する
        /// </summary>
        /// <param name="cmdText">クエリ</param>
        /// <returns>影響を受けた行数</returns>
        public int ExecuteNonQuery(string cmdText)
        {
            using (OleDbCommand oleDbCommand = new OleDbCommand(cmdText, _connection, _transaction))
            {
                return oleDbCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// OleDbCommandを指定してクエリを実行する
        /// </summary>
        /// <param name="dbCommand">OleDbCommand</param>
        /// <returns>影響を受けた行数</returns>
        public int ExecuteNonQuery(OleDbCommand dbCommand)
        {
            // As in the command overload of ExecuteReader, the caller's connection and transaction
            // settings are overwritten.
            dbCommand.Connection = _connection;
            dbCommand.Transaction = _transaction;
            return dbCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// データベースに対してトランザクションを実行する
        /// </summary>
        /// <param name="sqlParameters">パラメータリスト</param>
        /// <returns>影響を受けた行数</returns>
        public int ExecuteNonQuery(OleDbParameter[] sqlParameters)
        {
            // Runs QuearyString rather than a passed text, adding the parameters in array order; a
            // null array means none.
            using (OleDbCommand oleDbCommand = new OleDbCommand(_quearyString, _connection, _transaction))
            {
                if (sqlParameters != null)
                {
                    for (int i = 0; i < sqlParameters.Length; i++)
                    {
                        oleDbCommand.Parameters.Add(sqlParameters[i]);
                    }
                }

                return oleDbCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// トランザクションを開始する
        /// </summary>
        public void BeginTransaction()
        {
            try
            {
                // Needs an open connection; a null _connection fails here and is wrapped below
                // like any other error.
                _transaction = _connection.BeginTransaction();
            }
            catch (Exception ex)
            {
                // The original exception is kept as InnerException; only the outer message is
                // generic.
                throw new Exception("BeginTransaction Error", ex);
            }
        }

        /// <summary>
        /// トランザクションをコミットして終了する
        /// </summary>
        public void CommitTransaction()
        {
            try
            {
                // With no active transaction this does nothing and does not throw.
                if (_transaction != null)
                {
                    _transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("CommitTransaction Error", ex);
            }
            finally
            {
                // Cleared even when Commit throws, so later commands run without a transaction and
                // a second Commit finds nothing to commit.
                _transaction = null;
            }
        }

        /// <summary>
        /// トランザクションをロールバックして終了する
        /// </summary>
        public void RollbackTransaction()
        {
            try
            {
                if (_transaction != null)
                {
                    _transaction.Rollback();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("RollbackTransaction Error", ex);
            }
            finally
            {
                // Cleared whether Rollback succeeded or not, so the instance always leaves
                // transaction mode here.
                _transaction = null;
            }
        }

        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// 使用するすべてのリソースの解放
        /// </summary>
        public void Dispose()
        {
            // Suppressing finalization first means the finalizer, with its Close call, does not
            // run for an object disposed through this method.
            GC.SuppressFinalize(this);
            Dispose(true);
        }

        #endregion

        #region IDisposable Finalize Dispose パターン メンバ

        /// <summary>
        /// Set only by Dispose(bool). Connect and Close check it through ThrowExceptionIfDisposed.
        /// </summary>
        private bool disposed;

        ~AccessDB()
        {
            // Reached only when the public Dispose never ran, because that method suppresses
            // finalization, so the disposed check inside Close passes.
            Close();
            // Passing false makes Dispose(bool) only set the flag, since Close already ran on the
            // line above.
            Dispose(false);
        }

        /// <summary>
        /// 使用するすべてのリソースの解放
        /// </summary>
        /// <param name="disposing">解放するリソース</param>
        protected virtual void Dispose(bool disposing)
        {
            // An explicit Dispose closes the connection and transaction before setting the flag.
            if (disposed)
            {
                // A second Dispose returns here, so Close is not called again and no
                // ObjectDisposedException is raised.
                return;
            }
            if (disposing)
            {
                Close();
            }
            disposed = true;
        }

        /// <summary>
        /// リソースが利用不可にされていた場合に、オブジェクトが破棄されているに違いない例外を発生させる
        /// </summary>
        protected void ThrowExceptionIfDisposed()
        {
            if (disposed)
            {
                // The message names the runtime type, so a subclass reports its own name.
                throw new ObjectDisposedException(GetType().FullName);
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void InitializeDisposeFinalizePattern()
        {
            disposed = false;
        }

        #endregion
    }
}
