/*
 * Async CRUD and count for the Clients table over the shared connection taken from AppDatabase;
 * each method is a single sqlite-net call whose Task is returned directly.
 */
using Velralio.Data;
using Velralio.Models;
using SQLite;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velralio.Repositories
{
    public class ClientRepository: IClientRepository
    {
        private readonly SQLiteAsyncConnection _db;

        public ClientRepository(AppDatabase database)
        {
            _db = database.Db;
        }
        public Task<List<Client>> GetAllAsync()
        
            => _db.Table<Client>().ToListAsync();

        /// <summary>
        /// Yields null when no client has that ID.
        /// </summary>
        public Task<Client?> GetByIdAsync(string id)
            => _db.Table<Client>().Where(c => c.ID == id).FirstOrDefaultAsync();

        /// <summary>
        /// ID is a primary key set by the caller, so inserting an ID already stored fails on the
        /// constraint.
        /// </summary>
        public Task<int> InsertAsync(Client client)
            => _db.InsertAsync(client);

        public Task<int> UpdateAsync(Client client)
            => _db.UpdateAsync(client);

        /// <summary>
        /// Deletes by primary key and returns the number of rows removed; debts with this Client_id
        /// stay until DebtRepository.DeleteAllDebtClientAsync is called.
        /// </summary>
        public Task<int> DeleteAsync(string id)
            => _db.DeleteAsync<Client>(id);

        public Task<int> CountAsync() =>
            _db.Table<Client>().CountAsync();
        
    }
}
