/*
 * Lists all clients for ClientsPage, which calls LoadClientsAsync each time it appears, and sends
 * add and edit to clientDetails. Deleting removes the client, then its debts through DebtService,
 * then the list entry, without a reload.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Velralio.Models;
using Velralio.Services;

namespace Velralio.ViewModels.ClientPages;

public partial class ClientsViewModel : ObservableObject
{
    private readonly ClientService _clientService;
    private readonly DebtService _debtService;

    public ObservableCollection<Client> Clients { get; } = new();

    public ClientsViewModel(ClientService clientService, DebtService debtService)
    {
        _clientService = clientService;
        _debtService = debtService;
    }

    public async Task LoadClientsAsync()
    {
        var clients = await _clientService.GetAllClientsAsync();

        // Clearing before refilling keeps the list from doubling when the page appears again.
        Clients.Clear();
        foreach (var client in clients)
            Clients.Add(client);
    }

    [RelayCommand]
    private async Task AddClient()
    {
        await Shell.Current.GoToAsync("clientDetails");
    }

    [RelayCommand]
    private async Task EditClient(Client client)
    {
        // The ID travels in the query string, where ClientDetailsViewModel reads it as clientId.
        await Shell.Current.GoToAsync($"clientDetails?clientId={client.ID}");
    }

    /// <summary>
    /// ClientRepository.DeleteAsync leaves the Debts rows, so the client's debts are deleted too.
    /// </summary>
    [RelayCommand]
    private async Task DeleteClient(Client client)
    {
        await _clientService.DeleteClientAsync(client.ID);
        await _debtService.DeleteAllDebtClientAsync(client.ID);
        Clients.Remove(client);
    }
}
