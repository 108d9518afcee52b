/*
 * Single-debt page bound to the injected DetailDebtViewModel, which loads, saves and deletes.
 */
using Velralio.ViewModels.DebtPages;

namespace Velralio.Views.Debts;

public partial class DetailDebtPage : ContentPage
{
    public DetailDebtPage(DetailDebtViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
