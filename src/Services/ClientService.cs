using Velralio.Models;
using Velralio.Repositories;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velralio.Services
{
    public class ClientService
    {
        private readonly IClientRepository _repo;

        public ClientService(IClientRepository repo)
        {
            _repo = repo;
        }
        public Task<List<Client>> GetAllClientsAsync() =>
            _repo.GetAllAsync();
        public Task<Client?> GetClientByIdAsync(string id) =>
            _repo.GetByIdAsync(id);
        /// <summary>
        /// Like ProductService, only the name is checked: an empty or whitespace-only name throws
        /// before anything reaches the repository.
        /// </summary>
        public Task AddClientAsync(Client client)
        {
            if (string.IsNullOrWhiteSpace(client.FullName))
                throw new Exception("الاسم مطلوب");

            return _repo.InsertAsync(client);
        }

        public Task UpdateClientAsync(Client client)
        {
            if (string.IsNullOrWhiteSpace(client.FullName))
                throw new Exception("الاسم مطلوب");

            return _repo.UpdateAsync(client);
        }

        /// <summary>
        /// Removes the Clients row only; the caller deletes the client's debts.
        /// </summary>
        public Task DeleteClientAsync(string id) =>
            _repo.DeleteAsync(id);
    }
}
