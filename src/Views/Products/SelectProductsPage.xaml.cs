/*
 * Product picker that loads products on appearing; the SelectProduct command of its own
 * ProductsViewModel goes back and hands over the chosen product.
 */
using Velralio.ViewModels.ProductPages;

namespace Velralio.Views.Products;

public partial class SelectProductsPage : ContentPage
{
    private readonly ProductsViewModel _viewModel;

    public SelectProductsPage(ProductsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = _viewModel = viewModel;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await _viewModel.LoadProductsAsync();
    }
}
