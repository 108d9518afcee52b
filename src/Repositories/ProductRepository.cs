/*
 * Async CRUD for Product rows on the shared AppDatabase connection; each method returns the
 * sqlite-net Task without awaiting it.
 */
using Velralio.Data;
using Velralio.Models;
using SQLite;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Velralio.Repositories
{
    public class ProductRepository: IProductRepository
    {
        private readonly SQLiteAsyncConnection _db;

        public ProductRepository(AppDatabase database)
        {
            _db = database.Db;
        }
        public Task<List<Product>> GetAllAsync()
      
            => _db.Table<Product>().ToListAsync();

        /// <summary>
        /// Returns null when no product matches the ID.
        /// </summary>
        public Task<Product?> GetByIdAsync(string id)
            => _db.Table<Product>().Where(c => c.ID == id).FirstOrDefaultAsync();
        public Task<int> InsertAsync(Product product)
            => _db.InsertAsync(product);

        /// <summary>
        /// Matches the row by primary key and returns the count of rows changed, 0 if none.
        /// </summary>
        public Task<int> UpdateAsync(Product product)
            => _db.UpdateAsync(product);

        public Task<int> DeleteAsync(string id)
            => _db.DeleteAsync<Product>(id);
    }
}
