/*
 * Sets up MotochoWinApp's static state once per test process, in the order its start-up needs. It
 * saves a database config into a fresh temp folder and reads it back. From that it derives the
 * resource connection string, then the company database info, then the company connection string,
 * and from that the operation config. The remaining statics are built from those. Callers can run
 * Start before every test, because only the first complete run does any work.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Norlanex.Bugyo.Sales.Data;
using Norlanex.Bugyo.Win.Forms;
using Norlanex.Extensions;
using Norlanex.Tests.Data;
using Norlanex.Types;
using PelreLio.Motocho.Win.App;

namespace Norlanex.Tests.App
{
    /// <summary>
    /// Runs the start-up steps of MotochoWinApp.Main that follow the licence step, with the
    /// program's own classes, against the SQL Server stand-in (stubs/SqlServerStandIn).
    /// </summary>
    internal static class AppSetup
    {
        private static readonly object _lock = new object();

        /// <summary>Sets up MotochoWinApp's statics once, as Main does after the serial check.</summary>
        public static void Start()
        {
            // Test classes may be constructed on different threads; the lock makes a second caller
            // wait, and the check below then sends it back.
            lock (_lock)
            {
                // CorpOperationConfig is assigned last, so it is non-null only once every step
                // below has finished; a run that threw partway leaves it null and the next call
                // starts over.
                if (MotochoWinApp.CorpOperationConfig != null)
                {
                    return;
                }
                // Sets the culture on the calling thread only; false ignores any user overrides of
                // the ja-JP formats.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP", false);
                StringExtension.DefaultSqlStringType = StringExtension.DefaultSqlStringTypes.VarChar;

                MotochoAppContainer container = new MotochoAppContainer();
                // A new folder name under the temp path on each run, so no config file left by an
                // earlier run is read back.
                container.ConfigFileFolder = Path.Combine(Path.GetTempPath(), "motocho-tests-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
                BugyoDatabaseConfig config = new BugyoDatabaseConfig(container.ConfigFileFolder);
                // What the connection settings form saves for "i8 スタンドアロン" on the stand-in.
                config.DataSource = Database.DataSource;
                config.BugyoGrade = BugyoGrade.STDN2;
                config.Grade = BugyoGrade.STDN2.GetGrade();
                config.Version = BugyoGrade.STDN2.GetDBVersion();
                config.Save();
                // The container's config is read back from the file just saved rather than reusing
                // config, so it holds what loading from disk yields.
                container.BugyoDBConfig = new BugyoDatabaseConfig(container.ConfigFileFolder);
                container.ResourceConnectionString = container.BugyoDBConfig.GetResourceConnectionString();
                MotochoWinApp.AppContainer = container;

                // The steps must run in this order: the resource connection string locates the
                // company database, and its name gives the connection string that the operation
                // config and the later statics are built on.
                MotochoWinApp.CorpDatabaseInfo = new SelectCorpDatabaseInfo(container.ResourceConnectionString, (BogyoDBVersion)container.BugyoDBConfig.Version);
                container.CorpConnectionString = container.BugyoDBConfig.GetCorpConnectionString(MotochoWinApp.CorpDatabaseInfo.DatabaseName);
                CorpOperationConfig_SA operation = new CorpOperationConfig_SA(container.CorpConnectionString);
                container.EraIndicate = operation.EraIndicate;
                MotochoWinApp.ConnectDatabaseSetting = new ConnectDatabaseSettings(MotochoWinApp.CorpDatabaseInfo.DatabaseID);
                MotochoWinApp.BugyoControlUtility = new BugyoControlUtility(operation);
                MotochoWinApp.GroupMasters = new GroupMasters(MotochoWinApp.CorpDatabaseInfo.DatabaseID);
                MotochoWinApp.CorpOperationConfig = operation;
            }
        }
    }
}
