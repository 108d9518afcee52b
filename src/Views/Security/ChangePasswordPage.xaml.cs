/*
 * Sets or clears the app PIN kept in SecureStorage under "app_pin", the key that
 * AppHeaderViewModel and VerifyPinPage also read; both actions then return to the previous page.
 */
using Velralio.Resources.Strings;

namespace Velralio.Views.Security;

public partial class ChangePasswordPage : ContentPage
{
    public ChangePasswordPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Keeps the PIN when it is 4 digits and both entries match; App.OnStart then asks for it.
    /// </summary>
    private async void SetPassword_Clicked(object sender, EventArgs e)
    {
        var pin = PinEntry.Text ?? "";
        // A null PinEntry counts as empty; "123" or "12a4" is rejected, and so is a confirmation
        // that differs.
        if (pin.Length != 4 || !pin.All(char.IsDigit) || pin != ConfirmEntry.Text)
        {
            await DisplayAlertAsync(AppResources.Get("Error"), AppResources.Get("4carsPassword"), AppResources.Get("Close"));
            return;
        }

        await SecureStorage.Default.SetAsync("app_pin", pin);
        await Shell.Current.GoToAsync("..");
    }

    private async void DeleteSecurityCode_Clicked(object sender, EventArgs e)
    {
        SecureStorage.Default.Remove("app_pin");
        await Shell.Current.GoToAsync("..");
    }
}
