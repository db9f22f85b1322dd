using System;

namespace Norlanex.Data
{
	/// <summary>
	/// Provides a bridge between the table copy engine and the UI. When the copy
	/// engine copies a row, an instance of this class is created
	/// </summary>
	public class TableCopyEventArgs : EventArgs
	{
		/// <summary>
		/// Counts start at zero and names and message at empty, so the parameterless constructor
		/// yields an event with no table, no progress and no error.
		/// </summary>
		private int _currentCount;
		private int _totalCount;
		private bool _error;
		private string _fromTableName = string.Empty;
		private string _toTableName = string.Empty;
		private string _errorMessage = string.Empty;

		/// <summary>
		/// Constructor
		/// </summary>
		public TableCopyEventArgs()
		{
		}

		/// <summary>
		/// A tuned constructor used to handle successful copies
		/// </summary>
		/// <param name="fromTableName">The name of the table being copied from</param>
		/// <param name="toTableName">The name of the table being copied to</param>
		/// <param name="currentCount">The current record count being copied</param>
		/// <param name="totalCount">The total record count being copied</param>
		public TableCopyEventArgs(string fromTableName, string toTableName, int currentCount,
			int totalCount)
		{
			_fromTableName = fromTableName;
			_toTableName = toTableName;
			_currentCount = currentCount;
			_totalCount = totalCount;
			// Set explicitly so this overload always reports a successful row, whatever the
			// default.
			_error = false;
		}

		/// <summary>
		/// A tuned constructor used to handle cases where the copy errors out
		/// </summary>
		/// <param name="fromTableName">The name of the table being copied from</param>
		/// <param name="toTableName">The name of the table being copied to</param>
		/// <param name="currentCount">The current record count being copied</param>
		/// <param name="totalCount">The total record count being copied</param>
		/// <param name="error">The error indicator</param>
		/// <param name="errorMessage">The error message</param>
		public TableCopyEventArgs(string fromTableName, string toTableName, int currentCount,
			int totalCount, bool error, string errorMessage)
		{
			// Nothing here ties error to errorMessage, so a message may arrive with Error false,
			// or Error true with an empty message.
			_fromTableName = fromTableName;
			_toTableName = toTableName;
			_currentCount = currentCount;
			_totalCount = totalCount;
			_error = error;
			// A null argument is stored as null, replacing the empty-string default.
			_errorMessage = errorMessage;
		}

		/// <summary>
		/// What table is being copied from
		/// </summary>
		public string FromTableName
		{
			get { return _fromTableName; }
		}

		/// <summary>
		/// What table is being copied to
		/// </summary>
		public string ToTableName
		{
			get { return _toTableName; }
		}

		/// <summary>
		/// The current record count being copied
		/// </summary>
		public int CurrentCount
		{
			// Nothing checks that CurrentCount stays within TotalCount or that TotalCount is
			// non-zero, so guard before dividing for a percentage.
			get { return _currentCount; }
		}

		/// <summary>
		/// The total record count being copied
		/// </summary>
		public int TotalCount
		{
			get { return _totalCount; }
		}

		/// <summary>
		/// The error indicator
		/// </summary>
		public bool Error
		{
			get { return _error; }
		}

		/// <summary>
		/// The error message
		/// </summary>
		public string ErrorMessage
		{
			get { return _errorMessage; }
		}
	}
}
