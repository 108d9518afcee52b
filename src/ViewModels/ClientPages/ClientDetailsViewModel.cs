using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Velralio.Models;
using Velralio.Resources.Strings;
using Velralio.Services;

namespace Velralio.ViewModels.ClientPages;

public partial class ClientDetailsViewModel : ObservableObject, IQueryAttributable
{
    private readonly ClientService _clientService;
    private Client? _client;

    [ObservableProperty]
    private string fullName = "";

    [ObservableProperty]
    private string phone = "";

    public ClientDetailsViewModel(ClientService clientService)
    {
        _clientService = clientService;
    }

    /// <summary>
    /// With a clientId the page edits that client; without one, Save adds a new client.
    /// </summary>
    public async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (!query.TryGetValue("clientId", out var id))
            return;

        _client = await _clientService.GetClientByIdAsync(id.ToString()!);
        FullName = _client?.FullName ?? "";
        Phone = _client?.Phone ?? "";
    }

    [RelayCommand]
    private async Task Save()
    {
        try
        {
            if (_client is null)
            {
                // Client.ID is not generated, so a new client gets a new Guid.
                await _clientService.AddClientAsync(new Client { ID = Guid.NewGuid().ToString(), FullName = FullName, Phone = Phone });
            }
            else
            {
                await _clientService.UpdateClientAsync(new Client { ID = _client.ID, FullName = FullName, Phone = Phone });
            }
            await Shell.Current.GoToAsync("..");
        }
        catch (Exception ex)
        {
            await Shell.Current.DisplayAlertAsync(AppResources.Get("Error"), ex.Message, AppResources.Get("Close"));
        }
    }
}
