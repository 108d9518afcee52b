/*
 * Tests the PIN lock. A code set on the change-password page is asked for at the next start, where
 * a wrong code is refused, and deleting the code lets the app open straight to the main page.
 * Mismatched, short, or letter-containing codes store nothing.
 */
using Host;
using Velralio.Views;
using Velralio.Views.Security;
using Xunit;

namespace Velralio.Tests;

public class PinTests
{
    /// <summary>
    /// The button texts the main page shows before and after a code is set.
    /// </summary>
    private const string Open = "\uE898", Locked = "\uE897";

    private static void SetPin(string pin, string confirm)
    {
        Ui.Type("4 chars password", pin);
        Ui.Type("Confirm Pin Code", confirm);
        Ui.Click("Set password");
    }

    [Fact]
    public async Task SetPin_IsAskedAtTheNextStart_UntilDeleted()
    {
        var phone = Ui.NewPhone();
        Ui.Start(phone);
        Ui.Click(Open);
        await Ui.Shows<ChangePasswordPage>();
        SetPin("1234", "1234");
        await Ui.Shows<Main>();
        await Ui.Until(() => Ui.Texts.Contains(Locked));

        Ui.Start(phone);
        await Ui.Shows<VerifyPinPage>();
        Ui.Type("Password", "0000");
        Ui.Click("Login");
        await Task.Delay(200);
        Assert.IsType<VerifyPinPage>(PhoneHost.CurrentPage);
        Ui.Type("Password", "1234");
        Ui.Click("Login");
        await Ui.Shows<Main>();

        Ui.Click(Locked);
        await Ui.Shows<ChangePasswordPage>();
        Ui.Click("Delete security code");
        await Ui.Shows<Main>();
        Ui.Start(phone);
        await Task.Delay(200);
        Assert.IsType<Main>(PhoneHost.CurrentPage);
    }

    [Fact]
    public async Task MismatchedOrShortPin_KeepsNothing()
    {
        Ui.Start(Ui.NewPhone());
        await Shell.Current.GoToAsync("changePassword");

        SetPin("1234", "1243");
        SetPin("123", "123");
        SetPin("12a4", "12a4");
        await Task.Delay(200);

        Assert.IsType<ChangePasswordPage>(PhoneHost.CurrentPage);
        // The secure-storage key is read directly, so a refused code must never have been written
        // there.
        Assert.Null(await SecureStorage.Default.GetAsync("app_pin"));
    }
}
