/*
 * Debt entry page bound to the injected AddDebtViewModel, which does all the work.
 */
using Velralio.ViewModels.DebtPages;

namespace Velralio.Views.Debts;

public partial class AddDebtPage : ContentPage
{
    public AddDebtPage(AddDebtViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
    }
}
