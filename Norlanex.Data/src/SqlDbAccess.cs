/*
 * Holds one connection string and opens two SQL Server connections from it, then runs text
 * commands and stored procedures against them. Callers construct it, call Connect (which reports
 * failure as false rather than throwing), set QuearyString, and then call the Execute methods.
 * Close or Dispose disposes any open transaction and both connections. Text commands
 * (ExecuteReader, Execute, ExecuteNonQuery, ExecuteScalar) run on the first connection and enlist
 * in the current transaction, which BeginTransaction sets and Commit or Rollback clears. Stored
 * procedures run through ExecuteProcedure on the second connection with no transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Norlanex.Data
{
    /// <summary>
    /// SQL Serverに接続して種々のデータ操作を行うためのクラスです
    /// </summary>
    public class SqlDbAccess : IDisposable
    {
        /// <summary>
        /// SQL Server接続を取得します
        /// </summary>
        public SqlConnection Connection
        {
            get { return connection; }
        }
        /// <summary>
        /// SQL Serverトランザクションを取得します
        /// </summary>
        public SqlTransaction Transaction
        {
            get { return transaction; }
        }
        /// <summary>
        /// SQLクエリ文字列を設定・取得します
        /// </summary>
        public string QuearyString
        {
            get { return quearyString; }
            set { quearyString = value; }
        }
        
        /// <summary>
        /// SQL Server接続文字列
        /// </summary>
        string connectionString = string.Empty;
        /// <summary>
        /// SQL Serverクエリ文字列
        /// </summary>
        string quearyString = string.Empty;

        /// <summary>
        /// This connection carries every text command and is the one BeginTransaction starts its
        /// transaction on.
        /// </summary>
        private SqlConnection connection;               // SQL Server接続
        /// <summary>
        /// Only ExecuteProcedure uses this connection, so procedure calls are not part of any
        /// transaction begun on connection.
        /// </summary>
        private SqlConnection connection2;              // ストアドプロシサ専用SQL Server接続
        /// <summary>
        /// This is null when no transaction is open; text commands pass it to SqlCommand either
        /// way, and SqlCommand treats null as no transaction.
        /// </summary>
        private SqlTransaction transaction;             // SQL Serverトランザクション


        // コンストラクタ
        public SqlDbAccess( string connectionstring )
        {
            // The string is only stored here; nothing is opened until Connect is called.
            this.connectionString = connectionstring;
        }


#region	SQLアクセスメソッド

        /// <summary>
        /// オブジェクトのリソースをすべて開放します
        /// </summary>
        public void Dispose()
        {
            // Dispose is just Close, so a using block around this object releases the transaction
            // and connections at scope end.
            this.Close();
        }


        /// <summary>
        /// SQL Serverへの接続を確立します
        /// </summary>
        public bool Connect()
        {
            try
            {
                // Each call creates new connection objects and replaces whatever the fields held
                // before.
                this.connection             = new SqlConnection();
                this.connection.ConnectionString  = this.connectionString;
                this.connection.Open();

                // The second connection opens with the same string. If this Open throws, the first
                // connection is already open and stays in its field, and the catch below returns
                // false.
                this.connection2            = new SqlConnection();
                this.connection2.ConnectionString = this.connectionString;
                this.connection2.Open();
                
                return  true;
            }
            catch
            {}
            // Any exception from creating or opening either connection is swallowed, so callers
            // must check the return value rather than catch.
            return  false;
        }

        /// <summary>
        /// SQL Serverから切断します
        /// </summary>
        public void Close()
        {
            // The transaction is disposed without a Commit first; disposing an uncommitted
            // SqlTransaction rolls it back.
            if( this.transaction != null )
            {
                this.transaction.Dispose();
                this.transaction = null;
            }

            // A connection is closed and disposed only when it is in Open state. The fields are
            // not reset to null, and a later Connect replaces them.
            if( this.connection != null && ConnectionState.Open == this.connection.State )
            {
                this.connection.Close();
                this.connection.Dispose();
            }
            if( this.connection2 != null && ConnectionState.Open == this.connection2.State )
            {
                this.connection2.Close();
                this.connection2.Dispose();
            }
        }


        /// <summary>
        /// SQL文を実行してデータリーダを取得します
        /// </summary>
        /// <param name="cmdText"></param>
        public SqlDataReader ExecuteReader( string cmdText )
        {
            // The using disposes the SqlCommand, but the returned reader keeps the connection
            // busy. The caller must close the reader before the next command on this connection,
            // unless the connection string enables multiple active result sets.
            using( SqlCommand cmd = new SqlCommand(cmdText, this.connection, this.transaction) )
            {
                return  cmd.ExecuteReader();
            }
        }
        public SqlDataReader ExecuteReader(string cmdText, SqlParameter sqlParameter)
        {
            using (SqlCommand cmd = new SqlCommand(cmdText, this.connection, this.transaction))
            {
                // A null parameter is skipped, and the command then runs with no parameters.
                if (sqlParameter != null)
                {
                    cmd.Parameters.Add(sqlParameter);
                }
                return cmd.ExecuteReader();
            }
        }
        public SqlDataReader ExecuteReader(string cmdText, SqlParameter[] sqlParameters)
        {
            using (SqlCommand cmd = new SqlCommand(cmdText, this.connection, this.transaction))
            {
                // A null array runs the command without parameters; otherwise each element is
                // added in array order.
                if (sqlParameters != null)
                {
                    for (int i = 0; i < sqlParameters.Length; i++)
                    {
                        cmd.Parameters.Add(sqlParameters[i]);
                    }
                }
                return cmd.ExecuteReader();
            }
        }


        /// <summary>
        /// プロパティで設定したSQL文を実行してデータリーダを取得します
        /// </summary>
        public SqlDataReader    ExecuteReader()
        {
            // This uses whatever QuearyString currently holds, which is an empty string until it
            // is set.
            return  this.ExecuteReader( this.quearyString );
        }
        public SqlDataReader ExecuteReader(SqlParameter sqlParameter)
        {
            return this.ExecuteReader(quearyString, sqlParameter);
        }
        public SqlDataReader ExecuteReader(SqlParameter[] sqlParameters)
        {
            return this.ExecuteReader(quearyString, sqlParameters);
        }


        /// <summary>
        /// SQL文を実行して結果（DataTable）を取得します
        /// </summary>
        public DataTable Execute()
        {
            // SqlDataAdapter.Fill runs the query on connection within the current transaction; if
            // the connection were closed, Fill would open and close it by itself.
            using (SqlDataAdapter adapter = new SqlDataAdapter(new SqlCommand(quearyString, connection, transaction)))
            {
                DataSet ds = new DataSet();
                adapter.Fill(ds);
                // Only the first result set is returned; any further result sets from a batch are
                // dropped.
                if (ds.Tables[0] != null) { return ds.Tables[0]; }
                else { return new DataTable(); }
            }
        }

        /// <summary>
        /// プロパティで設定したSQL文を実行して結果（影響を受けた行数）を取得します
        /// </summary>
        public int ExecuteNonQuery()
        {
            using (SqlCommand cmd = new SqlCommand(quearyString, connection, transaction))
            {
                // The return value is the row count SQL Server reports for the statement.
                return cmd.ExecuteNonQuery();
            }
        }
        public int ExecuteNonQuery(SqlParameter[] sqlParameters)
        {
            using (SqlCommand cmd = new SqlCommand(quearyString, connection, transaction))
            {
                if (sqlParameters != null)
                {
                    for (int i = 0; i < sqlParameters.Length; i++)
                    {
                        cmd.Parameters.Add(sqlParameters[i]);
                    }
                }
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query yields no rows.
        /// </summary>
        public object ExecuteScalar()
        {
            using (SqlCommand cmd = new SqlCommand(quearyString, connection, transaction))
            {
                return cmd.ExecuteScalar();
            }
        }

        public object ExecuteScalar(SqlParameter[] sqlParameters)
        {
            using (SqlCommand cmd = new SqlCommand(quearyString, connection, transaction))
            {
                if (sqlParameters != null)
                {
                    for (int i = 0; i < sqlParameters.Length; i++)
                    {
                        cmd.Parameters.Add(sqlParameters[i]);
                    }
                }
                return cmd.ExecuteScalar();
            }
        }


        /// <summary>
        /// パラメータ付きストアドプロシサを実行して結果（影響を受けた行数）を取得します（呼戻しパラメータは使用していません）
        /// </summary>
        public int  ExecuteProcedure()
        {
            using( SqlCommand cmd = new SqlCommand(quearyString, this.connection2) )
            {
                // With CommandType.StoredProcedure, QuearyString must hold a procedure name rather
                // than SQL text.
                cmd.CommandType = CommandType.StoredProcedure;
                return  cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// The ref array itself is never reassigned. Output parameter values come back through the
        /// SqlParameter objects once ExecuteNonQuery returns.
        /// </summary>
        public int ExecuteProcedure(ref SqlParameter[] sqlParameters)
        {
            using (SqlCommand cmd = new SqlCommand(quearyString, this.connection2))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                if (sqlParameters != null)
                {
                    for (int i = 0; i < sqlParameters.Length; i++)
                    {
                        cmd.Parameters.Add(sqlParameters[i]);
                    }
                }
                return cmd.ExecuteNonQuery();
            }
        }
#endregion


#region	トランザクションメソッド
        // トランザクションを開始します
        public void BeginTransaction()
        {
            // Does nothing if Connect has not set a connection; the isolation level is always
            // ReadCommitted.
            if( this.connection != null )
            {
                this.transaction = this.connection.BeginTransaction( IsolationLevel.ReadCommitted );
            }
        }

        // トランザクションをコミットします
        public void Commit()
        {
            if( this.transaction != null )
            {
                // After Commit the transaction is disposed and cleared, so later text commands run
                // outside a transaction and BeginTransaction can start a new one.
                this.transaction.Commit();
                this.transaction.Dispose();
                this.transaction = null;
            }
        }

        // トランザクションをロールバックします
        public void Rollback()
        {
            if( this.transaction != null )
            {
                // Rollback is followed by the same dispose-and-clear as Commit, so a rolled-back
                // transaction is never reused.
                this.transaction.Rollback();
                this.transaction.Dispose();
                this.transaction = null;
            }
        }
#endregion
    }
}
