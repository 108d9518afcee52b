 /*
  * Sets the app's language from the "app_lang" preference, defaulting to "en", before any window
  * exists, by updating the resource culture and the current culture. CreateWindow then builds the
  * shell window and gives it the matching text direction. On start, a stored PIN shows a modal
  * verification page. ApplyFlow updates every open window when called with no argument.
  */
 using Velralio.Views.Security;
using Velralio.Resources.Strings;

using System.Globalization;

namespace Velralio
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            // ApplyFlow reads the same "app_lang" key and default, so the two must stay in sync.
            string savedLanguage = Preferences.Get("app_lang", "en");
            AppResources.SetCulture(savedLanguage);

            CultureInfo culture = new CultureInfo(savedLanguage);
            CultureInfo.CurrentCulture = culture;
            CultureInfo.CurrentUICulture = culture;
        }


        protected override Window CreateWindow(IActivationState? activationState)
        {
            var window = new Window(new AppShell());
            ApplyFlow(window);
            return window;
        }


      

        protected override async void OnStart()
        {
            base.OnStart();

            var savedPin = await SecureStorage.Default.GetAsync("app_pin");
            if (!string.IsNullOrEmpty(savedPin))
            {
                // A missing or empty stored PIN skips this page.
                await Shell.Current.Navigation.PushModalAsync(new VerifyPinPage());
            }
        }
        public static void ApplyFlow(Window? window = null)
        {
            var lang = Preferences.Get("app_lang", "en");

            // Only "ar" gives right-to-left; "en" or any other code gives left-to-right.
            var direction = lang == "ar"
                ? FlowDirection.RightToLeft
                : FlowDirection.LeftToRight;

            // A passed window is wrapped in a one-item array, so a single loop covers both cases.
            var windows = window is null
                ? Application.Current?.Windows
                : new[] { window };

            if (windows is null)
                return;

            foreach (var win in windows)
            {
                if (win.Page is not null)
                {
                    win.Page.FlowDirection = direction;

                    if (win.Page is Shell shell)
                    {
                        // The shell's current page is set as well as the shell itself.
                        if (shell.CurrentPage is Page page)
                            page.FlowDirection = direction;
                    }
                }
            }
        }

    }
}
