/*
 * Declares async list, fetch, insert, update and delete operations for products by string ID.
 * Unlike the other repositories, it has no count.
 */
using Velralio.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velralio.Repositories
{
    public interface IProductRepository
    {
        Task<List<Product>> GetAllAsync();
        Task<Product> GetByIdAsync(string id);
        Task<int> InsertAsync(Product product);
        Task<int> UpdateAsync(Product product);
        Task<int> DeleteAsync(string id);
    }
}
