using System;
using Norlanex.Bugyo.Sales.Data;
using Norlanex.Tests.Data;

namespace Norlanex.Tests.BugyoSalesData
{
    /// <summary>
    /// Connection strings for the SQL Server stand-in (stubs/SqlServerStandIn, started with its
    /// start.sh), built the way the program builds them from BugyoDB.Config.
    /// </summary>
    internal static class StandIn
    {
        private static BugyoDatabaseConfig Config(string dataSource)
        {
            // A folder with no BugyoDB.Config gives the defaults (grade STDN, version 1); nothing is saved.
            BugyoDatabaseConfig config = new BugyoDatabaseConfig(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N")));
            config.DataSource = dataSource;
            config.ConnectTimeout = 5;
            return config;
        }

        public static string Resource { get { return Config(Database.DataSource).GetResourceConnectionString(); } }

        public static string Corp(string databaseName) { return Config(Database.DataSource).GetCorpConnectionString(databaseName); }

        /// <summary>A server nothing listens on, so every connection fails at once.</summary>
        public static string Unreachable { get { return Config("127.0.0.1,1").GetResourceConnectionString(); } }
    }
}
