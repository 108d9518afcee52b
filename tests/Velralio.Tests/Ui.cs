using Host;
using Xunit;

// Application.Current and the platform stand-ins are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Velralio.Tests;

/// <summary>Starts the app on the platform stand-in and reads and drives the page shown.</summary>
public static class Ui
{
    public static string NewPhone() => Path.Combine(Path.GetTempPath(), "velralio-" + Guid.NewGuid());

    public static Page Start(string folder)
    {
        PhoneHost.Start(folder);
        return PhoneHost.CurrentPage;
    }

    public static IServiceProvider Services => PhoneHost.Window.Handler!.MauiContext!.Services;

    public static IEnumerable<string> Texts => PhoneHost.Texts(PhoneHost.CurrentPage);

    public static T Find<T>(Func<T, bool> match) where T : Element =>
        PhoneHost.Shown(PhoneHost.CurrentPage).OfType<T>().First(match);

    public static void Click(string text) => Find<Button>(b => b.Text == text).SendClicked();

    /// <summary>Taps the row that shows the text, as a finger does.</summary>
    public static void Tap(string text)
    {
        Element? row = Find<Label>(l => l.Text == text);
        while (row is View view && !view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
            row = row.Parent;
        var tap = ((View)row!).GestureRecognizers.OfType<TapGestureRecognizer>().First();
        tap.Command.Execute(tap.CommandParameter);
    }

    public static async Task Shows<TPage>() => await Until(() => PhoneHost.CurrentPage is TPage);

    public static void Type(string placeholder, string text) => Find<Entry>(e => e.Placeholder == placeholder).Text = text;

    /// <summary>Waits for what the page does on its own (appearing, async commands) to show.</summary>
    public static async Task Until(Func<bool> condition)
    {
        // A page that is still loading may change its children while they are read.
        bool Check() { try { return condition(); } catch (InvalidOperationException) { return false; } }
        for (int i = 0; i < 100 && !Check(); i++)
            await Task.Delay(50);
        Assert.True(condition());
    }
}
