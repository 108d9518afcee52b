/*
 * Serves two pages: ProductsPage, where products are listed, added, edited and deleted, and
 * SelectProductsPage, where SelectProduct picks one for a debt. Each page has its own transient
 * instance and reloads the list when it appears.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Velralio.Models;
using Velralio.Services;

namespace Velralio.ViewModels.ProductPages;

public partial class ProductsViewModel : ObservableObject
{
    private readonly ProductService _productService;

    public ObservableCollection<Product> Products { get; } = new();

    public ProductsViewModel(ProductService productService)
    {
        _productService = productService;
    }

    public async Task LoadProductsAsync()
    {
        var products = await _productService.GetAllProductsAsync();

        Products.Clear();
        foreach (var product in products)
            Products.Add(product);
    }

    [RelayCommand]
    private async Task AddProduct()
    {
        await Shell.Current.GoToAsync("productDetails");
    }

    [RelayCommand]
    private async Task EditProduct(Product product)
    {
        await Shell.Current.GoToAsync($"productDetails?productId={product.ID}");
    }

    /// <summary>
    /// On SelectProductsPage: goes back handing the product to AddDebtPage.
    /// </summary>
    [RelayCommand]
    private async Task SelectProduct(Product product)
    {
        // Shell hands the dictionary to the page it returns to, where AddDebtViewModel reads the
        // "product" key.
        await Shell.Current.GoToAsync("..", new Dictionary<string, object> { ["product"] = product });
    }

    [RelayCommand]
    private async Task DeleteProduct(Product product)
    {
        // The entry is removed from the list after the delete, without reloading from the service.
        await _productService.DeleteProductAsync(product.ID);
        Products.Remove(product);
    }
}
