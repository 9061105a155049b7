using System;
using System.Data.SQLite;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Client.Tests
{
    /// <summary>
    /// The tests share the database file that the connection string names, so they run one at a
    /// time and each starts from a fresh copy of the sample in src/Security.sql.
    /// </summary>
    public static class SampleDatabase
    {
        public static void Reset()
        {
            File.Delete("Security.db");
            using (var connection = new SQLiteConnection("Data Source=Security.db"))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Security.sql"));
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
