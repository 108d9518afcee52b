/*
 * Builds a database file path inside the app's private data directory.
 */
using System.IO;
using Microsoft.Maui.Storage;

namespace Velralio.Helpers
{
    public static class DatabaseHelper
    {
        public static string GetDatabasePath(string dbName)
        {
            return Path.Combine(FileSystem.AppDataDirectory, dbName);
        }
    }
}
