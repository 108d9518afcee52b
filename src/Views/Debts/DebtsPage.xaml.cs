/*
 * Shows one client's debt list and reloads it on every appearance, so debts added, paid, edited or
 * deleted on the pages it opens show on return.
 */
using Velralio.ViewModels.DebtPages;

namespace Velralio.Views.Debts;

public partial class DebtsPage : ContentPage
{
    private readonly DebtsViewModel _viewModel;

    public DebtsPage(DebtsViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = _viewModel = viewModel;
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await _viewModel.LoadDebtsAsync();
    }
}
