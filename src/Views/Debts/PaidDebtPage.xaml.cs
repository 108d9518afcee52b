/*
 * Payment page bound to the injected PaidDebtViewModel, which works out Remaining and saves.
 */
using Velralio.ViewModels.DebtPages;

namespace Velralio.Views.Debts;

public partial class PaidDebtPage : ContentPage
{
    public PaidDebtPage(PaidDebtViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
