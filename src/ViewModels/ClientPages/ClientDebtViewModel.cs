/*
 * Holds one client's row data: the debt stays masked until ToggleDebtVisibility flips
 * IsDebtVisible, and both navigation commands pass ClientId in the route query.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Velralio.ViewModels.ClientPages;

public partial class ClientDebtViewModel : ObservableObject
{
    public string ClientId { get; set; }
    public string FullName { get; set; }
    public string Phone { get; set; }

    [ObservableProperty]
    private float totalDebt;

    [ObservableProperty]
    private bool isDebtVisible;
    [RelayCommand]
    private  void ToggleDebtVisibility()
    {
        IsDebtVisible = !IsDebtVisible;
    }

    [RelayCommand] 
    public async void  DebtsClient()
    {
        await Shell.Current.GoToAsync($"debts?clientId={ClientId}");
    }

    [RelayCommand]
    public async Task AddDebt()
    {
        await Shell.Current.GoToAsync($"addDebt?clientId={ClientId}");
    }


    public string DisplayDebt => IsDebtVisible ? TotalDebt.ToString("N2") : "********";
    /// <summary>
    /// DisplayDebt is computed, so it is refreshed by hand whenever visibility flips; a change to
    /// TotalDebt alone sends no notice for it.
    /// </summary>
    partial void OnIsDebtVisibleChanged(bool value)
    {
        OnPropertyChanged(nameof(DisplayDebt));
    }


}
