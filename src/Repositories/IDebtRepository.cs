/*
 * Declares async debt operations: the usual list, fetch and write calls plus per-client queries
 * and a count.
 */
using Velralio.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velralio.Repositories
{
    public interface IDebtRepository
    {
        Task<List<Debt>> GetAllAsync();
        Task<Debt> GetByIdAsync(string id);
        Task<List<Debt>> GetByClientAsync(string clientId);
        Task<int> InsertAsync(Debt debt);
        Task<int> UpdateAsync(Debt debt);
        Task<int> DeleteAsync(string id);
        /// <summary>
        /// Returns one client's debt total as a decimal.
        /// </summary>
        Task<decimal> GetTotalDebtClientAsync(string clientId);
        /// <summary>
        /// Deletes all debts belonging to one client.
        /// </summary>
        Task<int> DeleteAllDebtClientAsync(string clientId);
        Task<int> CountAsync();
    }
}
