/*
 * Shows one client's debts and balance. ApplyQueryAttributes only stores the clientId. DebtsPage
 * calls LoadDebtsAsync on every appearance, which fills the client's name, the total from
 * DebtService and the debt list, so coming back from the add, pay or detail pages shows their
 * changes. The commands pass the same clientId, or the chosen debt's ID, on to those pages.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Velralio.Models;
using Velralio.Services;

namespace Velralio.ViewModels.DebtPages;

public partial class DebtsViewModel : ObservableObject, IQueryAttributable
{
    private readonly ClientService _clientService;
    private readonly DebtService _debtService;
    private string _clientId = "";

    public ObservableCollection<Debt> Debts { get; } = new();

    [ObservableProperty]
    private string clientName = "";

    [ObservableProperty]
    private decimal total;

    public DebtsViewModel(ClientService clientService, DebtService debtService)
    {
        _clientService = clientService;
        _debtService = debtService;
    }

    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.TryGetValue("clientId", out var id))
            _clientId = id.ToString()!;
    }

    public async Task LoadDebtsAsync()
    {
        // An unknown or empty clientId gives an empty name rather than failing.
        ClientName = (await _clientService.GetClientByIdAsync(_clientId))?.FullName ?? "";
        var debts = await _debtService.GetByClientAsync(_clientId);
        Total = await _debtService.GetTotalDebtClientAsync(_clientId);

        Debts.Clear();
        // Sorted by DateDebt, oldest first, whatever order the service returns.
        foreach (var debt in debts.OrderBy(d => d.DateDebt))
            Debts.Add(debt);
    }

    [RelayCommand]
    private async Task AddDebt()
    {
        await Shell.Current.GoToAsync($"addDebt?clientId={_clientId}");
    }

    [RelayCommand]
    private async Task PayDebt()
    {
        await Shell.Current.GoToAsync($"paidDebt?clientId={_clientId}");
    }

    [RelayCommand]
    private async Task DetailDebt(Debt debt)
    {
        await Shell.Current.GoToAsync($"detailDebt?debtId={debt.ID}");
    }
}
