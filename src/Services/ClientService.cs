using Velralio.Models;
using Velralio.Repositories;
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
    }
}
