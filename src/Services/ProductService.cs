/*
 * Passes product reads and writes to the repository, adding one rule: a product needs a non-blank
 * name before insert, or an Exception is thrown without touching the database.
 */
using Velralio.Models;
using Velralio.Repositories;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Velralio.Services
{
    public class ProductService
    {
        private readonly IProductRepository _repo;

        public ProductService(IProductRepository repo)
        {
            _repo = repo;
        }
        public Task<List<Product>> GetAllProductsAsync() => 
            _repo.GetAllAsync();
        public Task<Product?> GetProductByIdAsync(string id) => 
            _repo.GetByIdAsync(id);
        public Task AddProductAsync(Product product)
        {
            // Null, empty and whitespace-only names all fail here.
            if (string.IsNullOrWhiteSpace(product.Name))
                throw new Exception("الاسم مطلوب");

            // The insert Task is returned without awaiting, so database errors surface when the
            // caller awaits it.
            return _repo.InsertAsync(product);
        }

        public Task UpdateProductAsync(Product product) => 
            _repo.UpdateAsync(product);

        public Task DeleteProductAsync(string id) => 
            _repo.DeleteAsync(id);
    }
}
