/*
 * Records a payment from a client. ApplyQueryAttributes loads the client's current total, and
 * Remaining updates as the user types because both TotalDebt and Amount notify it. Confirm stores
 * the payment as a new debt row and goes back only if DebtService accepts it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Velralio.Models;
using Velralio.Resources.Strings;
using Velralio.Services;

namespace Velralio.ViewModels.DebtPages;

public partial class PaidDebtViewModel : ObservableObject, IQueryAttributable
{
    private readonly DebtService _debtService;
    private string _clientId = "";

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Remaining))]
    private decimal totalDebt;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Remaining))]
    private string amount = "";

    /// <summary>
    /// Text that does not parse counts as zero paid: with a total of 100 and "30" typed, Remaining
    /// is 70; with "abc" it stays 100.
    /// </summary>
    public decimal Remaining => TotalDebt - (decimal.TryParse(Amount, out var paid) ? paid : 0);

    public PaidDebtViewModel(DebtService debtService)
    {
        _debtService = debtService;
    }

    public async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (!query.TryGetValue("clientId", out var id))
            return;

        _clientId = id.ToString()!;
        // Read once on arrival and not refreshed while the page stays open.
        TotalDebt = await _debtService.GetTotalDebtClientAsync(_clientId);
    }

    /// <summary>
    /// A payment is a FormMe row with the paid sum made negative, so the balance (the sum of
    /// Amount) falls by it.
    /// </summary>
    [RelayCommand]
    private async Task Confirm()
    {
        if (!float.TryParse(Amount, out var paid))
        {
            await Shell.Current.DisplayAlertAsync(AppResources.Get("Error"), AppResources.Get("Amount"), AppResources.Get("Close"));
            return;
        }

        // Paying 30 writes an Amount of -30, with the localised payment text as the description.
        var payment = new Debt { ID = Guid.NewGuid().ToString(), Client_id = _clientId, Amount = -paid, TypeDebt = DebtType.FormMe, Description = AppResources.Get("DebtPayement") };
        if (!await _debtService.AddDebtAsync(payment))
        {
            await Shell.Current.DisplayAlertAsync(AppResources.Get("Activation"), AppResources.Get("ActivateApp"), AppResources.Get("Close"));
            return;
        }

        await Shell.Current.GoToAsync("..");
    }
}
