/*
 * Drives the About page through the headless host. It opens the page from the main page, checks
 * that the device code is shown and copied to the clipboard, then submits a wrong activation code
 * and confirms the license stays inactive.
 */
using Velralio.Services;
using Velralio.Views;
using Xunit;

namespace Velralio.Tests;

public class AboutTests
{
    [Fact]
    public async Task About_ShowsAndCopiesTheDeviceCode_AndRefusesWrongKeys()
    {
        var phone = Ui.NewPhone();
        Ui.Start(phone);
        Ui.Click("\uE88F");
        await Ui.Shows<About>();
        var code = DeviceService.GetDeviceId();
        Assert.Contains(code, Ui.Texts);

        Ui.Click("Copy code");
        Assert.Equal(code, await Clipboard.Default.GetTextAsync());

        Ui.Click("Activate application");
        Ui.Type("Enter activation code", "0123456789ABCDEF");
        Ui.Click("Activate application");
        Assert.False(LicenseService.IsActivated());
        Assert.Contains("No", Ui.Texts);

        // Restarting on the same folder checks that the device code is unchanged and that the
        // refused code was not kept.
        Ui.Start(phone);
        await Shell.Current.GoToAsync("about");
        Assert.Contains(code, Ui.Texts);
        Assert.False(LicenseService.IsActivated());
    }
}
