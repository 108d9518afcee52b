/*
 * Wraps the debt repository with two rules: a debt needs a client, and while the app is not
 * activated the whole Debts table may hold at most three rows. Reads pass straight through. A
 * client's balance is available either as a float sum of the loaded rows or as the SQL sum in
 * decimal.
 */
using Velralio.Models;
using Velralio.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velralio.Services
{
    public class DebtService
    {
        private readonly IDebtRepository _repo;

        public DebtService(IDebtRepository repo)
        {
            _repo = repo;
        }
        public async Task<float> GetClientBalanceAsync(string clientId)
        {
            var allDebts = await _repo.GetByClientAsync(clientId);
            return allDebts.Sum(d => d.Amount);
        }

        public Task<List<Debt>> GetAllDebtsAsync() =>
            _repo.GetAllAsync();

        public Task<Debt?> GetDebtByIdAsync(string id)
            => _repo.GetByIdAsync(id);

        public Task<List<Debt>> GetByClientAsync(string id)
            => _repo.GetByClientAsync(id);

        public Task<decimal> GetTotalDebtClientAsync(string id)
            => _repo.GetTotalDebtClientAsync(id);

        public async Task<bool> AddDebtAsync(Debt debt)
        {
            // Checked before the license, so a blank client throws even when the free limit is
            // reached.
            if (string.IsNullOrWhiteSpace(debt.Client_id))
                throw new Exception("الزبون مطلوب");

            if (!LicenseService.IsActivated())
            {
                var count = await _repo.CountAsync();
                // Counts debts across all clients. With 2 rows stored, the insert runs and true is
                // returned; with 3, false is returned and nothing is written.
                if (count >= 3)
                    return false;
            }

            await _repo.InsertAsync(debt);
            return true;
        }

        public Task UpdateDebtAsync(Debt debt) =>
            _repo.UpdateAsync(debt);

        public Task DeleteDebtAsync(string id) =>
            _repo.DeleteAsync(id);

        public Task DeleteAllDebtClientAsync(string client_id) =>
            _repo.DeleteAllDebtClientAsync(client_id);
    }
}
