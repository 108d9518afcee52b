/*
 * Opens an async SQLite connection at the given path and creates the Client, Debt and Product
 * tables.
 */
using SQLite;
using Velralio.Models;

namespace Velralio.Data
{
    public class AppDatabase
    {
        public SQLiteAsyncConnection Db { get; }

        public AppDatabase(string dbPath)
        {
            Db = new SQLiteAsyncConnection(dbPath, storeDateTimeAsTicks: true);
            // Wait() blocks the constructor until table creation finishes, so the schema exists
            // before Db is used.
            Db.CreateTablesAsync<Client, Debt, Product>().Wait();
        }
    }
}
