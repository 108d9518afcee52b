/*
 * Product form page; the injected ProductDetailsViewModel handles loading, colour choice and
 * saving.
 */
using Velralio.ViewModels.ProductPages;

namespace Velralio.Views.Products;

public partial class ProductDetailsPage : ContentPage
{
    public ProductDetailsPage(ProductDetailsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
