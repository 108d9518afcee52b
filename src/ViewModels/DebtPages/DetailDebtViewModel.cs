/*
 * Edits or deletes one debt, chosen on DebtsPage by its debtId. The loaded Debt object is kept and
 * changed in place on Save, so its other fields, such as client and type, are written back
 * unchanged. After Save or Delete the page returns, and DebtsPage reloads when it appears.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Velralio.Models;
using Velralio.Resources.Strings;
using Velralio.Services;

namespace Velralio.ViewModels.DebtPages;

public partial class DetailDebtViewModel : ObservableObject, IQueryAttributable
{
    private readonly DebtService _debtService;

    [ObservableProperty]
    private Debt? debt;

    [ObservableProperty]
    private string amount = "";

    [ObservableProperty]
    private string description = "";

    public DetailDebtViewModel(DebtService debtService)
    {
        _debtService = debtService;
    }

    public async void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (!query.TryGetValue("debtId", out var id))
            return;

        Debt = await _debtService.GetDebtByIdAsync(id.ToString()!);
        // The amount is shown as text; when no debt was found, both fields become empty.
        Amount = Debt?.Amount.ToString() ?? "";
        Description = Debt?.Description ?? "";
    }

    [RelayCommand]
    private async Task Save()
    {
        // Also covers a debtId that found no debt, which would otherwise leave nothing to update.
        if (Debt is null || !float.TryParse(Amount, out var value))
        {
            await Shell.Current.DisplayAlertAsync(AppResources.Get("Error"), AppResources.Get("Amount"), AppResources.Get("Close"));
            return;
        }

        Debt.Amount = value;
        Debt.Description = Description;
        await _debtService.UpdateDebtAsync(Debt);
        await Shell.Current.GoToAsync("..");
    }

    [RelayCommand]
    private async Task Delete()
    {
        if (Debt is null)
            return;

        await _debtService.DeleteDebtAsync(Debt.ID);
        await Shell.Current.GoToAsync("..");
    }
}
