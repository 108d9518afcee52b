/*
 * Shows the app version, this install's device code and whether the licence is activated. The code
 * can be copied, and the key typed into ActivationEntry goes to LicenseService.Activate, after
 * which the licence label is refreshed and the result is shown.
 */
using Velralio.Resources.Strings;
using Velralio.Services;

namespace Velralio.Views;

public partial class About : ContentPage
{
    public About()
    {
        InitializeComponent();
        // The assembly version may be null, which leaves the label empty.
        VersionLabel.Text = typeof(App).Assembly.GetName().Version?.ToString();
        DeviceCodeLabel.Text = DeviceService.GetDeviceId();
        ShowLicense();
    }

    private void ShowLicense()
    {
        LicenseLabel.Text = AppResources.Get(LicenseService.IsActivated() ? "Yes" : "No");
    }

    private async void CopyCode_Clicked(object sender, EventArgs e)
    {
        await Clipboard.Default.SetTextAsync(DeviceCodeLabel.Text);
    }

    private async void ActivateApp_Clicked(object sender, EventArgs e)
    {
        bool activated = LicenseService.Activate(ActivationEntry.Text);
        ShowLicense();
        await DisplayAlertAsync(AppResources.Get(activated ? "Success" : "Error"), AppResources.Get("Activation"), AppResources.Get("Close"));
    }
}
