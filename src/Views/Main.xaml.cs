/*
 * Home page: binds MainViewModel, reloads its clients on each appearance and toggles its letter
 * dropdown.
 */
using Velralio.ViewModels.ClientPages;

namespace Velralio.Views;

public partial class Main : ContentPage
{
    private readonly MainViewModel _viewModel;

    public Main(MainViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = _viewModel = viewModel;
        // Fills the Letters layout with the strings A to Z, built from character codes 65 through
        // 90.
        BindableLayout.SetItemsSource(Letters, Enumerable.Range('A', 26).Select(c => ((char)c).ToString()));
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await _viewModel.LoadClientsAsync();
    }

    private void Letters_Clicked(object sender, EventArgs e)
    {
        _viewModel.IsDropdownOpen = !_viewModel.IsDropdownOpen;
    }
}
