// Placeholders for the pages that AppShell and App route to; the issues after the start fill them.
namespace Velralio.Views
{
    public class About : ContentPage { }
}
