// Placeholders for the pages that AppShell and App route to; the issues after the start fill them.
namespace Velralio.Views
{
    public class About : ContentPage { }
}

namespace Velralio.Views.Products
{
    public class SelectProductsPage : ContentPage { }
}

namespace Velralio.Views.Debts
{
    public class AddDebtPage : ContentPage { }
    public class DebtsPage : ContentPage { }
    public class DetailDebtPage : ContentPage { }
    public class PaidDebtPage : ContentPage { }
}

namespace Velralio.Views.Security
{
    public class ChangePasswordPage : ContentPage { }
    public class VerifyPinPage : ContentPage { }
}
