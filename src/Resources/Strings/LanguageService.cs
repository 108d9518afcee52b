/*
 * Keeps the chosen UI language in device preferences and cycles it en, fr, ar, then back to en. It
 * applies the new culture and rebuilds the shell so pages are recreated with the new text.
 */
using Microsoft.Maui.Storage;

namespace Velralio.Resources.Strings
{
    public static class LanguageService
    {
        private const string PrefKey = "app_lang";
        private static readonly string[] Langs = new[] { "en", "fr", "ar" };

        public static string Current => Preferences.Get(PrefKey, "en");

        public static void Next()
        {
            var idx = System.Array.IndexOf(Langs, Current);
            if (idx < 0) idx = 0;
            // Example: a stored "ar" is index 2, and (2+1)%3 = 0 gives "en". A stored value not in
            // the list counts as index 0 and moves to "fr".
            var next = Langs[(idx + 1) % Langs.Length];

            Preferences.Set(PrefKey, next);
            AppResources.SetCulture(next);

            // إعادة بناء الـ Shell ليعيد الترقيم والقوائم وكل العناصر (بسيط جداً)
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // A new shell is needed because Tr values are fixed once a page is built.
                Application.Current.MainPage = new AppShell();
                App.ApplyFlow();   // بدء الصفحة حسب التفعيل
            });
        }
    }
}
