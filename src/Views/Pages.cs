// Placeholders for the pages that AppShell and App route to; the issues after the start fill them.
namespace Velralio.Views
{
    public class About : ContentPage { }
}

namespace Velralio.Views.Security
{
    public class ChangePasswordPage : ContentPage { }
    public class VerifyPinPage : ContentPage { }
}
