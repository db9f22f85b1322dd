namespace Norlanex.Data
{
	/// <summary>
	/// An enum representing the supported data providers
	/// </summary>
	public enum Providers
	{
		SqlServer = 0,
		SqlServerCompact4_0,
		SqlServerCompact,
		OleDb,
		Odbc,
		OracleClient
	}

	/// <summary>
	/// A static class containing the string values representing the supported
	/// data providers
	/// </summary>
	public static class ProviderNames
	{
		/// <summary>
		/// These strings are ADO.NET provider invariant names and must match what is registered on
		/// the machine. The fields are not readonly, so any caller can reassign them.
		/// </summary>
		public static string SqlServer = "System.Data.SqlClient";
		public static string SqlServerCompact4_0 = "System.Data.SqlServerCe.4.0";
		public static string SqlServerCompact = "System.Data.SqlServerCe.3.5";
		public static string OleDb = "System.Data.OleDb";
		public static string Odbc = "System.Data.Odbc";
		public static string OracleClient = "System.Data.OracleClient";
	}
}
