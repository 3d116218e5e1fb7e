using System;
using System.Data.SQLite;
using System.IO;

namespace DeleteUpdateItemsDb.Tests
{
    /// <summary>
    /// Makes the tests' database (|DataDirectory| is the output folder) anew from the web project's script.
    /// </summary>
    public static class Database
    {
        public static void Fresh()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string file = Path.Combine(folder, "MiniProjectZalvaNix.db");
            File.Delete(file);
            using (var connection = new SQLiteConnection("data source=" + file))
            {
                connection.Open();
                new SQLiteCommand(File.ReadAllText(Path.Combine(folder, "MiniProjectZalvaNix.sql")), connection).ExecuteNonQuery();
            }
        }
    }
}
