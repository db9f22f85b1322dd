// Stands in for the business suite's SQL Server: listens for TDS (the SQL Server protocol that
// System.Data.SqlClient speaks) on 127.0.0.1 and runs the queries on PostgreSQL, one PostgreSQL
// database per SQL Server database name (settings.json "Databases"). Usage:
//   SqlServerStandIn [path/to/settings.json]
// The login and password it accepts come from settings.json, or, where those are empty, from the
// environment variables STANDIN_LOGIN / STANDIN_PASSWORD (start.sh fills them from the project's code).
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using Npgsql;

namespace SqlServerStandIn;

public sealed class Settings
{
	public int Port { get; set; } = 14330;
	public string Login { get; set; } = "";
	public string Password { get; set; } = "";
	public string Postgres { get; set; } = "Host=/var/run/postgresql";
	public Dictionary<string, string> Databases { get; set; } = new();
}

public static class Program
{
	public static Settings Config;
	/// <summary>Spelling of the schema's names (lower case → as written in sql/*.sql), for SELECT *.</summary>
	public static readonly Dictionary<string, string> SchemaNames = new();
	static readonly ConcurrentDictionary<string, NpgsqlDataSource> sources = new();

	public static int Main(string[] args)
	{
		string path = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "settings.json");
		Config = JsonSerializer.Deserialize<Settings>(File.ReadAllText(path));
		Config.Databases = new Dictionary<string, string>(Config.Databases, StringComparer.OrdinalIgnoreCase);
		if (string.IsNullOrEmpty(Config.Login)) Config.Login = Environment.GetEnvironmentVariable("STANDIN_LOGIN") ?? "";
		if (string.IsNullOrEmpty(Config.Password)) Config.Password = Environment.GetEnvironmentVariable("STANDIN_PASSWORD") ?? "";
		if (Config.Login == "")
		{
			Console.Error.WriteLine("No login configured (settings.json Login or STANDIN_LOGIN).");
			return 2;
		}
		string sqlDir = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), "sql");
		if (Directory.Exists(sqlDir))
			foreach (var f in Directory.GetFiles(sqlDir, "*.sql")) Translator.CollectNames(File.ReadAllText(f), SchemaNames);
		// INFORMATION_SCHEMA names spelled as in sql/*.sql (tds.spelling, sql/common.sql).
		foreach (var db in Config.Databases.GroupBy(p => p.Value, StringComparer.OrdinalIgnoreCase))
		{
			try
			{
				using var conn = Open(db.First().Key);
				using var cmd = new NpgsqlCommand("INSERT INTO tds.spelling SELECT * FROM unnest($1, $2) ON CONFLICT DO NOTHING", conn);
				cmd.Parameters.Add(new NpgsqlParameter { Value = SchemaNames.Keys.ToArray() });
				cmd.Parameters.Add(new NpgsqlParameter { Value = SchemaNames.Values.ToArray() });
				cmd.ExecuteNonQuery();
			}
			catch (Exception e) when (e is NpgsqlException || e is InvalidOperationException)
			{
				Console.WriteLine($"PostgreSQL {db.Key}: {e.Message}");
			}
		}

		var listener = new TcpListener(IPAddress.Loopback, Config.Port);
		listener.Start();
		Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1,{Config.Port}");
		while (true)
		{
			var client = listener.AcceptTcpClient();
			client.NoDelay = true;
			new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
		}
	}

	/// <summary>Opens a connection to the PostgreSQL database that stands for SQL Server database sqlName, or null if none does.</summary>
	public static NpgsqlConnection Open(string sqlName)
	{
		if (!Config.Databases.TryGetValue(sqlName, out var pgName)) return null;
		var ds = sources.GetOrAdd(pgName, db =>
		{
			var b = new NpgsqlConnectionStringBuilder(Config.Postgres) { Database = db, SearchPath = "public,tds,pg_catalog" };
			if (string.IsNullOrEmpty(b.Username)) b.Username = Environment.UserName;
			return NpgsqlDataSource.Create(b.ConnectionString);
		});
		return ds.OpenConnection();
	}
}
