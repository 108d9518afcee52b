/*
 * Backs the form that adds a debt for one client. The clientId comes from DebtsViewModel's route.
 * Choosing a product opens selectProducts, whose view model goes back with the Product, and
 * ApplyQueryAttributes copies that product into Description and Amount. Save parses Amount, builds
 * a ToMe debt and goes back only when DebtService accepts it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Velralio.Models;
using Velralio.Resources.Strings;
using Velralio.Services;

namespace Velralio.ViewModels.DebtPages;

public partial class AddDebtViewModel : ObservableObject, IQueryAttributable
{
    private readonly DebtService _debtService;
    /// <summary>
    /// Assigned only when the query carries clientId, so a later query that brings just a product
    /// leaves it as it was.
    /// </summary>
    private string _clientId = "";

    [ObservableProperty]
    private string amount = "";

    [ObservableProperty]
    private string description = "";

    public AddDebtViewModel(DebtService debtService)
    {
        _debtService = debtService;
    }

    /// <summary>
    /// Takes the client from the route, and the product that SelectProductsPage hands back.
    /// </summary>
    public void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.TryGetValue("clientId", out var id))
            _clientId = id.ToString()!;

        if (query.TryGetValue("product", out var value) && value is Product product)
        {
            Description = product.Name;
            // A product without a price leaves Amount empty, so Save rejects it until a number is
            // typed.
            Amount = product.Price?.ToString() ?? "";
        }
    }

    [RelayCommand]
    private async Task SelectProduct()
    {
        await Shell.Current.GoToAsync("selectProducts");
    }

    [RelayCommand]
    private async Task Save()
    {
        if (!float.TryParse(Amount, out var value))
        {
            await Shell.Current.DisplayAlertAsync(AppResources.Get("Error"), AppResources.Get("Amount"), AppResources.Get("Close"));
            return;
        }

        var debt = new Debt { ID = Guid.NewGuid().ToString(), Client_id = _clientId, Amount = value, TypeDebt = DebtType.ToMe, Description = Description };
        if (!await _debtService.AddDebtAsync(debt))
        {
            await Shell.Current.DisplayAlertAsync(AppResources.Get("Activation"), AppResources.Get("ActivateApp"), AppResources.Get("Close"));
            return;
        }

        await Shell.Current.GoToAsync("..");
    }
}
