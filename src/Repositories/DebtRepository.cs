/*
 * Async access to the Debts table over the AppDatabase connection, with per-client queries that
 * use the indexed Client_id column; two of them are raw SQL with a bound ? parameter.
 */
using Velralio.Data;
using Velralio.Models;
using SQLite;
using System.Threading.Tasks;

namespace Velralio.Repositories
{
    public class DebtRepository : IDebtRepository
    {
        private readonly SQLiteAsyncConnection _db;

        public DebtRepository(AppDatabase database)
        {
            _db = database.Db;
        }

        public Task<List<Debt>> GetAllAsync()
            => _db.Table<Debt>().ToListAsync();

        public Task<Debt?> GetByIdAsync(string id)
        => _db.Table<Debt>().Where(c => c.ID == id).FirstOrDefaultAsync();

        public Task<List<Debt>> GetByClientAsync(string clientId) =>
            _db.Table<Debt>().Where(d => d.Client_id == clientId).ToListAsync();

        /// <summary>
        /// SUM over no rows gives NULL, and IFNULL turns it into 0, so a client with no debts
        /// totals 0. Amounts are stored as float and read back here as decimal.
        /// </summary>
        public async Task<decimal> GetTotalDebtClientAsync(string clientId)
        {
            return await _db.ExecuteScalarAsync<decimal>(
         "SELECT IFNULL(SUM(Amount), 0) FROM Debts WHERE Client_id = ?",
         clientId);
        }
        public Task<int> InsertAsync(Debt debt)
            => _db.InsertAsync(debt);

        public Task<int> UpdateAsync(Debt debt)
            => _db.UpdateAsync(debt);

        public Task<int> DeleteAsync(string id)
            => _db.DeleteAsync<Debt>(id);

        /// <summary>
        /// Returns how many rows were removed, or 0 if the client had none.
        /// </summary>
        public async Task<int> DeleteAllDebtClientAsync(string clientId)
            =>await _db.ExecuteAsync(" Delete FROM Debts WHERE Client_id = ?",
         clientId);

        public Task<int> CountAsync() =>
            _db.Table<Debt>().CountAsync();
    }
}
