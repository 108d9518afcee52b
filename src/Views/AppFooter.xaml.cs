/*
 * Footer control whose buttons move to the clients and products routes, while a third asks
 * LanguageService to switch to the next language.
 */
using Velralio.Resources.Strings;

namespace Velralio.Views;

public partial class AppFooter : ContentView
{
    public AppFooter()
    {
        InitializeComponent();
    }

    private async void Customers_Clicked(object sender, EventArgs e)
    {
        await Shell.Current.GoToAsync("clients");
    }

    private async void Products_Clicked(object sender, EventArgs e)
    {
        await Shell.Current.GoToAsync("products");
    }

    private void ChangeLanguage_Clicked(object sender, EventArgs e)
    {
        LanguageService.Next();
    }
}
