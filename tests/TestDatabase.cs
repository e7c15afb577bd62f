using System;
using System.Data.SQLite;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalvaLix.Tests
{
    /// <summary>
    /// Each test class derives from this, so every test starts on a fresh test.db3 made from the
    /// shipped app.sql.
    /// </summary>
    public abstract class TestDatabase
    {
        protected TestDatabase()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string file = Path.Combine(dir, "test.db3");
            SQLiteConnection.ClearAllPools();
            File.Delete(file);
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + file))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(File.ReadAllText(Path.Combine(dir, "app.sql")), conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Runs SQL on the test database and returns the first value it selects.
        /// </summary>
        protected static object Sql(string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.db3")))
            {
                conn.Open();
                return new SQLiteCommand(sql, conn).ExecuteScalar();
            }
        }
    }
}
