/*
 * Declares async operations to list, fetch, insert, update, delete and count clients, with each
 * client addressed by a string ID.
 */
using Velralio.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velralio.Repositories
{
    public interface IClientRepository
    {
        Task<List<Client>> GetAllAsync();
        Task<Client> GetByIdAsync(string id);
        Task<int> InsertAsync(Client client);
        Task<int> UpdateAsync(Client client);
        Task<int> DeleteAsync(string id);
        Task<int> CountAsync();
    }
}
