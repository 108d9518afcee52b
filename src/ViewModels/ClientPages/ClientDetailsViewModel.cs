/*
 * Backs the client form for both adding and editing. ApplyQueryAttributes loads an existing client
 * when the route carries clientId and keeps its ID in _clientId. Save then picks update or insert
 * by whether _clientId was set, and goes back to the previous page on success.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Velralio.Models;
using Velralio.Resources.Strings;
using Velralio.Services;

namespace Velralio.ViewModels.ClientPages;

public partial class ClientDetailsViewModel : ObservableObject, IQueryAttributable
{
    private readonly ClientService _clientService;
    /// <summary>
    /// Null means a new client; it is set only when the route's client was found.
    /// </summary>
    private string? _clientId;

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

        var client = await _clientService.GetClientByIdAsync(id.ToString()!);
        if (client is null)
            return;

        _clientId = client.ID;
        FullName = client.FullName;
        Phone = client.Phone;
    }

    [RelayCommand]
    private async Task Save()
    {
        try
        {
            // Client.ID is not generated, so a new client gets a new Guid.
            var client = new Client { ID = _clientId ?? Guid.NewGuid().ToString(), FullName = FullName, Phone = Phone };

            if (_clientId is null)
                await _clientService.AddClientAsync(client);
            else
                await _clientService.UpdateClientAsync(client);
            await Shell.Current.GoToAsync("..");
        }
        catch (Exception ex)
        {
            // Errors thrown by ClientService, such as the empty-name check, end up here and keep
            // the user on the page with the message shown.
            await Shell.Current.DisplayAlertAsync(AppResources.Get("Error"), ex.Message, AppResources.Get("Close"));
        }
    }
}
