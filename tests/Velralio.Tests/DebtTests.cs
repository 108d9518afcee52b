/*
 * Tests debts through the UI on a seeded data folder: adding a debt from a chosen product, and
 * listing, editing, deleting and paying a client's debts. It also checks that an empty amount is
 * refused, and that a fourth debt is refused without activation. StartWithClient seeds one client,
 * one product and the given debts, then restarts so the main page loads them.
 */
using Velralio.Models;
using Velralio.Repositories;
using Velralio.ViewModels.ClientPages;
using Velralio.Views;
using Velralio.Views.Debts;
using Velralio.Views.Products;
using Xunit;

namespace Velralio.Tests;

public class DebtTests
{
    /// <summary>
    /// Starts the host once so the repositories exist and inserts the rows. It then starts again on
    /// the same folder so the main page reads the seeded data, and returns once the client's name
    /// is listed.
    /// </summary>
    private static async Task<IDebtRepository> StartWithClient(params Debt[] debts)
    {
        var phone = Ui.NewPhone();
        Ui.Start(phone);
        await Ui.Services.GetRequiredService<IClientRepository>().InsertAsync(new Client { ID = "c1", FullName = "Amine Kaci", Phone = "0550" });
        await Ui.Services.GetRequiredService<IProductRepository>().InsertAsync(new Product { ID = "p1", Name = "Bread", Price = 12.5f, Color = "#E53935" });
        foreach (var debt in debts)
            await Ui.Services.GetRequiredService<IDebtRepository>().InsertAsync(debt);
        Ui.Start(phone);
        await Ui.Until(() => Ui.Texts.Contains("Amine Kaci"));
        return Ui.Services.GetRequiredService<IDebtRepository>();
    }

    [Fact]
    public async Task AddDebt_FromASelectedProduct_CarriesItsNameAndPrice()
    {
        var debts = await StartWithClient();
        Ui.Click("Add Debt");
        await Ui.Shows<AddDebtPage>();
        Ui.Click("Choose the expense");
        await Ui.Shows<SelectProductsPage>();
        await Ui.Until(() => Ui.Texts.Contains("Bread"));
        Ui.Tap("Bread");
        await Ui.Shows<AddDebtPage>();
        Assert.Contains("12.5", Ui.Texts);

        Ui.Click("Save");
        await Ui.Shows<Main>();

        var debt = Assert.Single(await debts.GetByClientAsync("c1"));
        // The saved debt takes the product's name as its description, the product's price as its
        // amount, and DebtType.ToMe as its type.
        Assert.Equal(("Bread", 12.5f, DebtType.ToMe), (debt.Description, debt.Amount, debt.TypeDebt));
    }

    [Fact]
    public async Task ClientDebts_AreListedEditedDeletedAndPaid()
    {
        await StartWithClient(
            new Debt { ID = "d1", Client_id = "c1", Amount = 10, Description = "Sugar" },
            new Debt { ID = "d2", Client_id = "c1", Amount = 5, Description = "Oil" });
        Ui.Click("Debt");
        await Ui.Shows<DebtsPage>();
        // The list total is the sum of the seeded debts: 10 + 5 = 15.00.
        await Ui.Until(() => Ui.Texts.Contains("15.00"));
        Assert.Contains("Sugar", Ui.Texts);

        Ui.Tap("Sugar");
        await Ui.Shows<DetailDebtPage>();
        await Ui.Until(() => Ui.Texts.Contains("10"));
        Ui.Type("Amount", "12");
        Ui.Click("Save");
        await Ui.Shows<DebtsPage>();
        // Raising the first debt to 12 makes the total 12 + 5 = 17.00; deleting the second debt
        // then leaves 12.00.
        await Ui.Until(() => Ui.Texts.Contains("17.00"));

        Ui.Tap("Oil");
        await Ui.Shows<DetailDebtPage>();
        await Ui.Until(() => Ui.Texts.Contains("Oil"));
        Ui.Click("Delete");
        await Ui.Shows<DebtsPage>();
        await Ui.Until(() => Ui.Texts.Contains("12.00") && !Ui.Texts.Contains("Oil"));

        Ui.Click("Pay a Debt");
        await Ui.Shows<PaidDebtPage>();
        await Ui.Until(() => Ui.Texts.Contains("12.00"));
        Ui.Type("Amount", "5");
        // The remainder updates as the amount is typed, 12 − 5 = 7.00, before anything is
        // confirmed.
        Assert.Contains("7.00", Ui.Texts);
        Ui.Click("Confirm");
        await Ui.Shows<DebtsPage>();
        await Ui.Until(() => Ui.Texts.Contains("7.00"));

        await Shell.Current.GoToAsync("..");
        await Ui.Shows<Main>();
        // The main page's client total must reflect the payment too, read from its view model's
        // AllClients.
        await Ui.Until(() => ((MainViewModel)Host.PhoneHost.CurrentPage.BindingContext).AllClients.Any(c => c.TotalDebt == 7));
    }

    [Fact]
    public async Task AddDebt_RefusesAnEmptyAmount_AndTheFourthRowUnactivated()
    {
        var debts = await StartWithClient(
            new Debt { ID = "d1", Client_id = "c1", Amount = 10 },
            new Debt { ID = "d2", Client_id = "c1", Amount = 5 });
        await Shell.Current.GoToAsync("addDebt?clientId=c1");
        Ui.Click("Save");
        await Task.Delay(200);
        Assert.Equal(2, await debts.CountAsync());

        // The alert never completes headless, so this page's Save stays busy: open a new one.
        await Shell.Current.GoToAsync("..");
        await Shell.Current.GoToAsync("addDebt?clientId=c1");
        Ui.Type("Amount", "4");
        Ui.Click("Save");
        await Ui.Shows<Main>();
        Assert.Equal(3, await debts.CountAsync());

        await Shell.Current.GoToAsync("addDebt?clientId=c1");
        Ui.Type("Amount", "4");
        Ui.Click("Save");
        await Task.Delay(200);
        // With three debts stored, a fourth save is refused without activation: the page stays
        // open and the count stays at 3.
        Assert.IsType<AddDebtPage>(Host.PhoneHost.CurrentPage);
        Assert.Equal(3, await debts.CountAsync());
    }
}
