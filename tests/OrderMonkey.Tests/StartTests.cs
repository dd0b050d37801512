/*
 * Runs the application's entry point twice in one test: a first offline start with no stored trial
 * end, then a start after that end has passed. Main is found by reflection and invoked inside
 * Gui.Run, and the checks read the dialogs Gui recorded, the values Context returns and the tables
 * on the test MySQL server. The second run depends on the first, because it overwrites the
 * expiration date the first run stored.
 */
using System;
using System.Reflection;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using OrderMonkey.Database;
using Xunit;

namespace OrderMonkey.Tests
{
    /// <summary>
    /// Program.Main as the user starts it: the trial check first, then the database
    /// </summary>
    [Collection("Database")]
    public class StartTests : DatabaseFixture
    {
        private static void RunProgram(params string[] args)
        {
            // Main is static and non-public, so it is looked up by name on the assembly that holds
            // Context and invoked with a null target and args as its one parameter.
            MethodInfo main = typeof(Context).Assembly.GetType("OrderMonkey.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Gui.Run(() => main.Invoke(null, new object[] { args }));
        }

        [Fact]
        public void FirstOfflineStartStoresTheTrialEndAndCreatesTheLocalDatabaseAndAnExpiredTrialStopsTheStart()
        {
            // Deleting the value makes this run a first start; false means a value that is already
            // absent throws nothing.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\OrderMonkey"))
                key.DeleteValue("ExpirationDate", false);
            // Bounds taken before and after the run bracket now plus 30 days, so the check allows
            // for the time Main takes.
            long before = DateTime.Now.AddDays(30).Ticks;

            RunProgram("-OffLine");

            long expiration = Context.Instance.GetLongValue("ExpirationDate", 0);
            Assert.InRange(expiration, before, DateTime.Now.AddDays(30).Ticks);
            Assert.Contains("Go to Server -> Restore Connection to connect to the server.", Gui.Dialogs[0]);
            // the new local database starts the setup wizard; closing it ends the program
            Assert.Contains(Gui.Dialogs, d => d.StartsWith("OrderMonkey Setup"));
            Assert.Null(DatabaseManager.Instance.DBInstance);
            // No database is named in the connection string, so information_schema can be searched
            // for LocalDatabase, and a table count above zero shows that the run created it.
            using (MySqlConnection conn = new MySqlConnection("Server=127.0.0.1;Port=" + Port + ";User ID=ordermonkey;Password=ordermonkey"))
            {
                conn.Open();
                MySqlCommand count = new MySqlCommand("SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = @db", conn);
                count.Parameters.AddWithValue("@db", LocalDatabase);
                Assert.True(Convert.ToInt32(count.ExecuteScalar()) > 0);
            }

            // once the stored end has passed, nothing opens
            Context.Instance.AddValue("ExpirationDate", DateTime.Now.AddDays(-1).Ticks.ToString());
            RunProgram();
            // A single dialog shows that the start stopped at the trial message, before any
            // database dialog.
            Assert.Single(Gui.Dialogs);
            Assert.StartsWith(": Your trial has ended.", Gui.Dialogs[0]);
            Assert.Null(DatabaseManager.Instance.DBInstance);
        }
    }
}
