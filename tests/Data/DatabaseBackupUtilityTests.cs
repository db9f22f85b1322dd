using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Text;
using Norlanex.Data;
using Xunit;

namespace Norlanex.Tests.Data
{
    /// <summary>DatabaseBackupUtility (003): backup of the stand-in's first company database.</summary>
    [Collection(Database.Collection)]
    public class DatabaseBackupUtilityTests
    {
        [Fact]
        public void BackupPacksEachTableFileTheSchemaAndTheHooksFilesIntoOnePackage()
        {
            string folder = Database.NewFolder();
            // The work folder's last part is found by splitting on "\", as on Windows (MONO_IOMAP=all maps it).
            string work = folder + "\\Work";
            string package = Path.Combine(folder, "backup.zip");
            try
            {
                DatabaseBackupUtility backup = new DatabaseBackupUtility(Database.Company1, Database.Resource, work);
                backup.ExclusionTableNames = new List<string> { "tbSalesSlipDetail" };
                backup.SpecialTableBackupMethod = () => File.WriteAllText(work + "\\Special.txt", "special");
                List<string> tablesDone = new List<string>();
                int completed = 0;
                List<string> errors = new List<string>();
                backup.BackupComplateOneTable += (s, e) => tablesDone.Add(e.TableName);
                backup.BackupComplated += (s, e) => completed++;
                backup.BackupExceptionOccurred += (s, e) => errors.Add(e.TableName + ": " + e.ErrorMessage);

                Assert.True(backup.BackupDatabase(package), backup.ErrorMessage);

                Assert.Empty(errors);
                Assert.Equal(1, completed);
                using (Package zip = Package.Open(package, FileMode.Open, FileAccess.Read))
                {
                    List<string> parts = zip.GetParts().Select(p => p.Uri.OriginalString).ToList();
                    Assert.Equal(tablesDone.Count + 2, parts.Count(p => !p.StartsWith("/_rels/")));
                    Assert.Contains(parts, p => p.EndsWith("/Schema.ini"));
                    Assert.Contains(parts, p => p.EndsWith("/Special.txt"));
                    Assert.DoesNotContain(parts, p => p.EndsWith("/tbSalesSlipDetail.txt"));
                    Assert.Contains("tbCustomer", tablesDone);
                    PackagePart customers = zip.GetPart(new System.Uri(parts.Single(p => p.EndsWith("/tbCustomer.txt")), System.UriKind.Relative));
                    using (StreamReader reader = new StreamReader(customers.GetStream(), Encoding.GetEncoding("Shift_JIS")))
                    {
                        Assert.Contains("3\t\"000002\"\t\"みどり工業\"\t3\t1\t0", reader.ReadToEnd());
                    }
                }
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void RestoringFromNoFileFailsWithItsMessage()
        {
            DatabaseBackupUtility restore = new DatabaseBackupUtility(Database.Company1, Database.Resource, Database.NewFolder());
            List<string> errors = new List<string>();
            restore.BackupExceptionOccurred += (s, e) => errors.Add(e.ErrorMessage);

            Assert.False((bool)Norlanex.Tests.App.SearchHost.Call(restore, "executeRestoreFromTextFiles", ""));
            Assert.Equal(new[] { "ファイルが指定されていません。" }, errors);
        }
    }
}
