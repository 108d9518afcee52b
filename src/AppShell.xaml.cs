/*
 * Registers route names for pages so they can be reached by string navigation, such as going to
 * "clientDetails". Each name maps to one page type and must match the string that callers navigate
 * to. Registration happens in the constructor, so the routes exist as soon as the shell is
 * created.
 */
using Velralio.Views;
using Velralio.Views.Clients;
using Velralio.Views.Debts;
using Velralio.Views.Products;
using Velralio.Views.Security;

namespace Velralio
{
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            InitializeComponent();

            // Routes are registered globally, so any shell navigation can use these names, not
            // only navigation from this page.
            Routing.RegisterRoute("about", typeof(About));
            Routing.RegisterRoute("clients", typeof(ClientsPage));
            Routing.RegisterRoute("clientDetails", typeof(ClientDetailsPage));
            Routing.RegisterRoute("products", typeof(ProductsPage));
            Routing.RegisterRoute("productDetails", typeof(ProductDetailsPage));
            Routing.RegisterRoute("addDebt", typeof(AddDebtPage));
            Routing.RegisterRoute("debts", typeof(DebtsPage));
            Routing.RegisterRoute("detailDebt", typeof(DetailDebtPage));
            Routing.RegisterRoute("paidDebt", typeof(PaidDebtPage));
            Routing.RegisterRoute("selectProducts", typeof(SelectProductsPage));
            Routing.RegisterRoute("changePassword", typeof(ChangePasswordPage));

        }
        private void Shell_Navigating(object sender, ShellNavigatingEventArgs e)
        {
          

        }



     
    }
}
