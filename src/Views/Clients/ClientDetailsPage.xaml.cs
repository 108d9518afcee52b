/*
 * Form page for a client; all state and commands live in the injected ClientDetailsViewModel.
 */
using Velralio.ViewModels.ClientPages;

namespace Velralio.Views.Clients;

public partial class ClientDetailsPage : ContentPage
{
    public ClientDetailsPage(ClientDetailsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
