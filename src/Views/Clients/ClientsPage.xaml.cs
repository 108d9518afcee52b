/*
 * Client list page that reloads through ClientsViewModel every time it appears, so edits made on
 * the details page show on return.
 */
using Velralio.ViewModels.ClientPages;

namespace Velralio.Views.Clients;

public partial class ClientsPage : ContentPage
{
    private readonly ClientsViewModel _viewModel;

    public ClientsPage(ClientsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = _viewModel = viewModel;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await _viewModel.LoadClientsAsync();
    }
}
