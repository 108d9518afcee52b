/*
 * Checks what the app shows on start: the main page with its texts and a left-to-right layout, and
 * the client list with balances hidden until toggled. It also covers search and letter filtering,
 * and a saved language choosing both the texts and the flow direction. The language button steps
 * from English to French to Arabic and back to English, and the shell is rebuilt for each change
 * to show.
 */
using Host;
using Velralio.Models;
using Velralio.Repositories;
using Velralio.Views;
using Xunit;

namespace Velralio.Tests;

public class StartTests
{
    [Fact]
    public void Start_ShowsMainPageWithHeaderAndFooter()
    {
        var page = Ui.Start(Ui.NewPhone());

        Assert.IsType<Main>(page);
        Assert.Contains("Credit book", Ui.Texts);
        Assert.Contains("Customers", Ui.Texts);
        Assert.Contains("© Melterio — All rights reserved", Ui.Texts);
        Assert.Equal(FlowDirection.LeftToRight, PhoneHost.Window.Page!.FlowDirection);
    }

    [Fact]
    public async Task MainPage_ListsClientsWithHiddenBalances_AndFilters()
    {
        var phone = Ui.NewPhone();
        Ui.Start(phone);
        var clients = Ui.Services.GetRequiredService<IClientRepository>();
        var debts = Ui.Services.GetRequiredService<IDebtRepository>();
        await clients.InsertAsync(new Client { ID = "1", FullName = "Amine Kaci", Phone = "0550" });
        await clients.InsertAsync(new Client { ID = "2", FullName = "Sara Belkacem", Phone = "0661" });
        await debts.InsertAsync(new Debt { ID = "d1", Client_id = "1", Amount = 10.5f });
        await debts.InsertAsync(new Debt { ID = "d2", Client_id = "1", Amount = 4.5f });

        // Restarting on the same folder loads the inserted rows. Balances stay hidden, so 10.5 +
        // 4.5 = 15.00 is not shown until the toggle button is pressed.
        Ui.Start(phone);
        await Ui.Until(() => Ui.Texts.Contains("Sara Belkacem"));
        Assert.Contains("Amine Kaci", Ui.Texts);
        Assert.DoesNotContain("15.00", Ui.Texts);

        PhoneHost.Shown(PhoneHost.CurrentPage).OfType<Button>().First(b => b.Text == "\uE8F4").SendClicked();
        Assert.Contains("15.00", Ui.Texts);

        Ui.Type("Search client", "sara");
        Assert.DoesNotContain("Amine Kaci", Ui.Texts);
        // Search also matches the phone number: "0550" leaves only the client with that phone.
        Ui.Type("Search client", "0550");
        Assert.Equal(new[] { "Amine Kaci" }, Names());

        Ui.Type("Search client", "");
        // After A-Z, choosing B leaves only the second client, and Z is no longer among the shown
        // texts.
        Ui.Click("A-Z");
        Ui.Click("B");
        Assert.Equal(new[] { "Sara Belkacem" }, Names());
        Assert.DoesNotContain("Z", Ui.Texts);
    }

    [Fact]
    public void SavedArabic_StartsRightToLeftInArabic()
    {
        var phone = Ui.NewPhone();
        Ui.Start(phone);
        Preferences.Set("app_lang", "ar");

        Ui.Start(phone);

        Assert.Equal(FlowDirection.RightToLeft, PhoneHost.Window.Page!.FlowDirection);
        Assert.Contains("الزبائن", Ui.Texts);
    }

    [Fact]
    public void LanguageButton_SavesNextLanguage_AndRebuildsTheShell()
    {
        Ui.Start(Ui.NewPhone());

        Ui.Click("Change language");
        Assert.Equal("fr", Preferences.Get("app_lang", ""));
        // Clicking only saves the next language; ShowShell rebuilds the shell so the new texts
        // appear.
        PhoneHost.ShowShell();
        Assert.Contains("Produits", Ui.Texts);

        Ui.Click("Changer la langue");
        PhoneHost.ShowShell();
        Assert.Equal(FlowDirection.RightToLeft, PhoneHost.Window.Page!.FlowDirection);
        Ui.Click("تغيير اللغة");
        Assert.Equal("en", Preferences.Get("app_lang", ""));
    }

    private static string[] Names() => Ui.Texts.Intersect(new[] { "Amine Kaci", "Sara Belkacem" }).ToArray();
}
