/*
 * Drives the shared header: it shows a lock glyph that follows whether a PIN is stored in
 * SecureStorage under "app_pin", and navigates to the about and change-PIN routes.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Velralio.ViewModels;

public partial class AppHeaderViewModel : ObservableObject
{
    // Material Icons glyphs "lock" and "lock_open".
    private const string LockedIcon = "\uE897";
    private const string OpenIcon = "\uE898";

    [ObservableProperty]
    private string lockIcon = OpenIcon;

    public AppHeaderViewModel()
    {
        LoadLockIcon();
        // The icon follows the PIN when the user comes back from ChangePasswordPage.
        if (Shell.Current is Shell shell)
            shell.Navigated += (_, _) => LoadLockIcon();
    }

    /// <summary>
    /// async void because it runs from the constructor and from an event handler; the icon changes
    /// once SecureStorage answers, and a null or empty PIN shows the open lock.
    /// </summary>
    private async void LoadLockIcon()
    {
        var pin = await SecureStorage.Default.GetAsync("app_pin");
        LockIcon = string.IsNullOrEmpty(pin) ? OpenIcon : LockedIcon;
    }

    [RelayCommand]
    private async Task GoToAbout()
    {
        await Shell.Current.GoToAsync("about");
    }

    [RelayCommand]
    private async Task GoToChangePasswordPage()
    {
        await Shell.Current.GoToAsync("changePassword");
    }
}
