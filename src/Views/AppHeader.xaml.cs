/*
 * Reusable header view that creates its own view model and sends the shell to the "about" route
 * when its button is clicked.
 */
using Velralio.ViewModels;

namespace Velralio.Views;

public partial class AppHeader : ContentView
{
    public AppHeader()
	{
		InitializeComponent();
        BindingContext = new AppHeaderViewModel();
    }

    private async void AboutBtn_Clicked(object sender, EventArgs e)
    {
        await Shell.Current.GoToAsync("about");
    }
}
