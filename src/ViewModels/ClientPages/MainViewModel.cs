/*
 * Builds the main client list: LoadClientsAsync fills AllClients, the unfiltered master list, with
 * each client and its balance, and ApplyFilter rebuilds the bound Clients collection from it
 * whenever SearchText changes.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Velralio.Services;

namespace Velralio.ViewModels.ClientPages;

public partial class MainViewModel : ObservableObject
{
    private readonly ClientService _clientService;
    private readonly DebtService _debtService;

    public ObservableCollection<ClientDebtViewModel> Clients { get; } = new();
    public List<ClientDebtViewModel> AllClients { get; } = new();

    [ObservableProperty]
    private string searchText;

    [ObservableProperty]
    private bool isDropdownOpen;

    public MainViewModel(ClientService clientService, DebtService debtService)
    {
        _clientService = clientService;
        _debtService = debtService;
    }

    partial void OnSearchTextChanged(string value)
    {
        ApplyFilter();
    }

    private void ApplyFilter()
    {
        Clients.Clear();

        // Blank search shows everyone; otherwise a client matches when name or phone contains the
        // text, ignoring case, with null fields never matching, so "ab" matches "Abdullah".
        var query = string.IsNullOrWhiteSpace(SearchText)
            ? AllClients
            : AllClients.Where(c =>
                (c.FullName?.Contains(SearchText, StringComparison.OrdinalIgnoreCase) ?? false)
                || (c.Phone?.Contains(SearchText, StringComparison.OrdinalIgnoreCase) ?? false));

        foreach (var item in query)
            Clients.Add(item);
    }

    public async Task LoadClientsAsync()
    {
        Clients.Clear();
        AllClients.Clear();

        var clients = await _clientService.GetAllClientsAsync();

        foreach (var clientModel in clients)
        {
            // Balances are awaited one client at a time, so loading slows as clients grow.
            var total = await _debtService.GetClientBalanceAsync(clientModel.ID);

            var vm = new ClientDebtViewModel
            {
                ClientId = clientModel.ID,
                FullName = clientModel.FullName,
                Phone = clientModel.Phone,
                TotalDebt = total
            };

            AllClients.Add(vm);
        }

        ApplyFilter();
    }

    [RelayCommand]
    void SelectLetter(string letter)
    {
        // Setting SearchText raises OnSearchTextChanged, so the letter pick filters the list by
        // the same path as typing.
        SearchText = letter;
        IsDropdownOpen = false;
    }
}
