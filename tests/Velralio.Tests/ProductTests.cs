/*
 * Tests product management through the UI: adding products with and without a price, editing price
 * and color, deleting one through its bound row, and refusing a save without a name. The last
 * checks read the repository, to confirm the edits were stored and not only shown.
 */
using Velralio.Models;
using Velralio.Repositories;
using Velralio.Views.Products;
using Xunit;

namespace Velralio.Tests;

public class ProductTests
{
    /// <summary>
    /// Opens the details page from the list, fills in name and price, saves, and waits for the list
    /// to show the name, leaving the list page shown for the next step.
    /// </summary>
    private static async Task AddProduct(string name, string price)
    {
        Ui.Click("Add product");
        await Ui.Shows<ProductDetailsPage>();
        Ui.Type("Name of the expense", name);
        Ui.Type("Price", price);
        Ui.Click("Save");
        await Ui.Shows<ProductsPage>();
        await Ui.Until(() => Ui.Texts.Contains(name));
    }

    [Fact]
    public async Task Products_AreAddedEditedAndDeleted()
    {
        Ui.Start(Ui.NewPhone());
        Ui.Click("Products");
        await Ui.Shows<ProductsPage>();
        await AddProduct("Bread", "12.5");
        // An empty price is accepted, and the list shows prices with two decimals, so 12.5 appears
        // as 12.50.
        await AddProduct("Milk", "");
        Assert.Contains("12.50", Ui.Texts);

        Ui.Tap("Bread");
        await Ui.Shows<ProductDetailsPage>();
        await Ui.Until(() => Ui.Texts.Contains("12.5"));
        Ui.Type("Price", "20");
        Ui.Find<Picker>(_ => true).SelectedItem = "#43A047";
        Ui.Click("Save");
        await Ui.Shows<ProductsPage>();
        await Ui.Until(() => Ui.Texts.Contains("20.00"));
        Assert.Equal(Color.FromArgb("#43A047"), Ui.Find<BoxView>(_ => true).Color);

        Ui.Find<Button>(b => b.Text == "Delete" && b.CommandParameter is Product { Name: "Milk" }).SendClicked();
        await Ui.Until(() => !Ui.Texts.Contains("Milk"));

        var bread = Assert.Single(await Ui.Services.GetRequiredService<IProductRepository>().GetAllAsync());
        Assert.Equal((20f, "#43A047"), (bread.Price, bread.Color));
    }

    [Fact]
    public async Task EmptyName_SavesNothing()
    {
        Ui.Start(Ui.NewPhone());
        await Shell.Current.GoToAsync("productDetails");
        Ui.Type("Price", "3");

        Ui.Click("Save");
        await Task.Delay(200);

        Assert.IsType<ProductDetailsPage>(Host.PhoneHost.CurrentPage);
        Assert.Empty(await Ui.Services.GetRequiredService<IProductRepository>().GetAllAsync());
    }
}
