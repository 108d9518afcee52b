/*
 * Modal gate that pops itself only when the typed PIN equals the one stored under "app_pin"; any
 * other entry shows an error and the page stays.
 */
using Velralio.Resources.Strings;

namespace Velralio.Views.Security;

public partial class VerifyPinPage : ContentPage
{
    public VerifyPinPage()
    {
        InitializeComponent();
    }

    private async void Login_Clicked(object sender, EventArgs e)
    {
        var savedPin = await SecureStorage.Default.GetAsync("app_pin");
        // A null entry matches only when no PIN is stored, since both sides are then null.
        if (PinEntry.Text == savedPin)
            await Navigation.PopModalAsync();
        else
            await DisplayAlertAsync(AppResources.Get("Error"), AppResources.Get("Password"), AppResources.Get("Close"));
    }

    // The back button does not get past the PIN.
    protected override bool OnBackButtonPressed() => true;
}
