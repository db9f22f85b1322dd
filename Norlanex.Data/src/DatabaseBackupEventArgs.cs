/*
 * Carries progress and error data for the backup and restore events: a table name, a current count
 * and a total count, an error message and a cancel flag, all of which can be changed after
 * creation. Each constructor fills only its own subset and leaves the rest at the field defaults
 * of an empty string, zero and false. A handler should therefore read only the fields that its
 * event fills.
 */
using System;

namespace Norlanex.Data
{
    /// <summary>
    /// データベースバックアップ時の情報を提供するイベントクラス
    /// </summary>
    public class DatabaseBackupEventArgs : EventArgs
    {
        #region フィールド

        private string _tableName = string.Empty;
        private int _currentCount = 0;
        private int _totalCount = 0;
        private string _errorMessage = string.Empty;
        private bool _canceled = false;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Failure form, where the counts report how far the work had got when it failed.
        /// </summary>
        public DatabaseBackupEventArgs(string tableName, int currentCount, int totalCount, string errorMessage)
        {
            _tableName = tableName;
            _currentCount = currentCount;
            _totalCount = totalCount;
            _errorMessage = errorMessage;
        }

        /// <summary>
        /// Progress form, where ErrorMessage stays empty.
        /// </summary>
        public DatabaseBackupEventArgs(string tableName, int currentCount, int totalCount)
        {
            _tableName = tableName;
            _currentCount = currentCount;
            _totalCount = totalCount;
        }

        /// <summary>
        /// Cancel form, where the table name stays empty and both counts stay 0, so IsCanceled is
        /// the only data.
        /// </summary>
        public DatabaseBackupEventArgs(bool cancelFlag)
        {
            _canceled = cancelFlag;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// テーブル名
        /// </summary>
        public string TableName
        {
            get
            {
                return _tableName;
            }
            set
            {
                _tableName = value;
            }
        }

        /// <summary>
        /// カレントカウント
        /// </summary>
        public int CurrentCount
        {
            get
            {
                return _currentCount;
            }
            set
            {
                _currentCount = value;
            }
        }

        /// <summary>
        /// トータルカウント
        /// </summary>
        public int TotalCount
        {
            get
            {
                return _totalCount;
            }
            set
            {
                _totalCount = value;
            }
        }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                _errorMessage = value;
            }
        }

        /// <summary>
        /// キャンセルされたかどうか
        /// </summary>
        public bool IsCanceled
        {
            get
            {
                return _canceled;
            }
            set
            {
                _canceled = value;
            }
        }

        #endregion
    }
}
