/*
 * Tests client management through the UI: adding and renaming clients on the details page,
 * deleting one from the list, and refusing a save without a name. Clients are typed into entries
 * found by their placeholder. Debts are inserted straight into the repository, because the test
 * only checks how a deletion treats them.
 */
using Velralio.Models;
using Velralio.Repositories;
using Velralio.Views;
using Velralio.Views.Clients;
using Xunit;

namespace Velralio.Tests;

public class ClientTests
{
    /// <summary>
    /// Opens the details page from the clients list, fills in name and phone, saves, and waits
    /// until the list shows the name, so the next call starts back on the clients list.
    /// </summary>
    private static async Task AddClient(string name, string phone)
    {
        Ui.Click("Add client");
        await Ui.Shows<ClientDetailsPage>();
        Ui.Type("Full Name", name);
        Ui.Type("Phone", phone);
        Ui.Click("Save");
        await Ui.Shows<ClientsPage>();
        await Ui.Until(() => Ui.Texts.Contains(name));
    }

    [Fact]
    public async Task Clients_AreAddedEditedAndDeletedWithTheirDebts()
    {
        Ui.Start(Ui.NewPhone());
        Ui.Click("Customers");
        await Ui.Shows<ClientsPage>();
        await AddClient("Amine Kaci", "0550");
        await AddClient("Sara Belkacem", "0661");

        Ui.Tap("Amine Kaci");
        await Ui.Shows<ClientDetailsPage>();
        await Ui.Until(() => Ui.Texts.Contains("0550"));
        Ui.Type("Full Name", "Amine K.");
        Ui.Click("Save");
        await Ui.Shows<ClientsPage>();
        await Ui.Until(() => Ui.Texts.Contains("Amine K."));
        Assert.DoesNotContain("Amine Kaci", Ui.Texts);

        var clients = await Ui.Services.GetRequiredService<IClientRepository>().GetAllAsync();
        var debts = Ui.Services.GetRequiredService<IDebtRepository>();
        // Each remaining client gets one debt of 5, so after one client is deleted exactly one
        // debt should be left, tied to the other client.
        foreach (var client in clients)
            await debts.InsertAsync(new Debt { ID = Guid.NewGuid().ToString(), Client_id = client.ID, Amount = 5 });

        await Shell.Current.GoToAsync("..");
        await Ui.Shows<Main>();
        await Ui.Until(() => Ui.Texts.Contains("Sara Belkacem") && Ui.Texts.Contains("Amine K."));

        await Shell.Current.GoToAsync("clients");
        await Ui.Until(() => Ui.Texts.Contains("Amine K."));
        // Several rows can show a Delete button, so the button is picked by the Client it is bound
        // to.
        Ui.Find<Button>(b => b.Text == "Delete" && b.CommandParameter is Client { FullName: "Amine K." }).SendClicked();
        await Ui.Until(() => !Ui.Texts.Contains("Amine K."));

        var left = await Ui.Services.GetRequiredService<IClientRepository>().GetAllAsync();
        var sara = Assert.Single(left);
        Assert.Equal(sara.ID, Assert.Single(await debts.GetAllAsync()).Client_id);
    }

    [Fact]
    public async Task EmptyName_SavesNothing()
    {
        Ui.Start(Ui.NewPhone());
        await Shell.Current.GoToAsync("clientDetails");
        Ui.Type("Phone", "0550");

        Ui.Click("Save");
        // A refused save navigates nowhere, so there is no page to wait for; the short delay gives
        // the command time to act.
        await Task.Delay(200);

        Assert.IsType<ClientDetailsPage>(Host.PhoneHost.CurrentPage);
        Assert.Equal(0, await Ui.Services.GetRequiredService<IClientRepository>().CountAsync());
    }
}
