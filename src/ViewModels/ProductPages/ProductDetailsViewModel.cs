/*
 * Backs the product form for adding and editing. When the route carries productId, the product is
 * loaded and its ID kept in _productId. Save builds a Product from the fields, inserts it when
 * _productId is null and updates it otherwise, then goes back. Any exception while parsing or
 * saving is shown in an alert, and the page stays open.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Velralio.Models;
using Velralio.Resources.Strings;
using Velralio.Services;

namespace Velralio.ViewModels.ProductPages;

public partial class ProductDetailsViewModel : ObservableObject, IQueryAttributable
{
    private readonly ProductService _productService;
    /// <summary>
    /// Null means Save inserts a new product with a fresh Guid.
    /// </summary>
    private string? _productId;

    /// <summary>
    /// The colours offered; Product.Color keeps the chosen one as its hex text.
    /// </summary>
    public string[] Colors { get; } = { "#E53935", "#FB8C00", "#43A047", "#1E88E5", "#8E24AA", "#757575" };

    [ObservableProperty]
    private string name = "";

    [ObservableProperty]
    private string price = "";

    /// <summary>
    /// New products start with the blue from Colors; editing replaces it with the stored Color.
    /// </summary>
    [ObservableProperty]
    private string color = "#1E88E5";

    public ProductDetailsViewModel(ProductService productService)
    {
        _productService = productService;
    }

    public async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (!query.TryGetValue("productId", out var id))
            return;

        var product = await _productService.GetProductByIdAsync(id.ToString()!);
        if (product is null)
            return;

        _productId = product.ID;
        Name = product.Name;
        // A null price shows as an empty field, which Save turns back into null.
        Price = product.Price?.ToString() ?? "";
        Color = product.Color;
    }

    [RelayCommand]
    private async Task Save()
    {
        try
        {
            // An empty price stays null; text that is not a number throws and is shown as an error.
            var product = new Product
            {
                ID = _productId ?? Guid.NewGuid().ToString(),
                Name = Name,
                Price = string.IsNullOrWhiteSpace(Price) ? null : float.Parse(Price),
                Color = Color
            };

            if (_productId is null)
                await _productService.AddProductAsync(product);
            else
                await _productService.UpdateProductAsync(product);

            await Shell.Current.GoToAsync("..");
        }
        catch (Exception ex)
        {
            await Shell.Current.DisplayAlertAsync(AppResources.Get("Error"), ex.Message, AppResources.Get("Close"));
        }
    }
}
