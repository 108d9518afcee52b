// Stand-in for the phone platform (the host that starts the app): it does the platform's part
// headless. MAUI's net10.0 build has no Preferences, SecureStorage, Clipboard, FileSystem, main
// thread or dispatcher, so small in-memory ones are installed through MAUI's internal
// SetDefault/SetCurrent/SetCustomImplementation (reflection: MAUI has no public hook).
using System.Collections.Concurrent;
using System.Reflection;
using Microsoft.Maui.Handlers;
using Velralio;

namespace Host;

public static class PhoneHost
{
    // What a phone keeps for an installed app, one per data folder, for the life of this process.
    private static readonly ConcurrentDictionary<string, Phone> Phones = new();

    public static Window Window { get; private set; } = null!;

    /// <summary>Starts the app on the data folder as the phone platform does, and shows its first page.</summary>
    public static Window Start(string appDataDirectory)
    {
        var phone = Phones.GetOrAdd(Path.GetFullPath(appDataDirectory), folder => new Phone(folder));
        Directory.CreateDirectory(phone.AppDataDirectory);
        DispatcherProvider.SetCurrent(new ImmediateDispatcherProvider());
        Install(typeof(Preferences), "SetDefault", phone.Preferences);
        Install(typeof(SecureStorage), "SetDefault", phone.SecureStorage);
        Install(typeof(Clipboard), "SetDefault", phone.Clipboard);
        Install(typeof(FileSystem), "SetCurrent", phone);
        Install(typeof(MainThread), "SetCustomImplementation", (Func<bool>)(() => true), (Action<Action>)(action => action()));

        var mauiApp = MauiProgram.CreateMauiApp();
        var context = new MauiContext(mauiApp.Services);
        var app = mauiApp.Services.GetRequiredService<IApplication>();
        app.Handler = new HostHandler(context);
        Window = (Window)app.CreateWindow(null);
        Window.Handler = new HostHandler(context);
        ((IWindow)Window).Created();
        ((IWindow)Window).Activated();
        ShowShell();
        return Window;
    }

    /// <summary>Creates the shell's first page, so that it appears, as the platform's shell renderer does.</summary>
    public static void ShowShell()
    {
        if (Window.Page is Shell shell)
            ((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
    }

    /// <summary>The page on screen: the top modal page, else the shell's current page.</summary>
    public static Page CurrentPage =>
        Window.Navigation.ModalStack.LastOrDefault() ?? ((Shell)Window.Page!).CurrentPage;

    /// <summary>The shown elements of a page, in the order of its visual tree.</summary>
    public static IEnumerable<Element> Shown(Element element)
    {
        if (element is VisualElement { IsVisible: false })
            yield break;
        yield return element;
        foreach (var child in ((IVisualTreeElement)element).GetVisualChildren().OfType<Element>())
            foreach (var shown in Shown(child))
                yield return shown;
    }

    /// <summary>The text of the shown labels, buttons and entries (placeholder, then value).</summary>
    public static IEnumerable<string> Texts(Element element) =>
        Shown(element).SelectMany(e => e switch
        {
            Label label => new[] { label.Text },
            Button button => new[] { button.Text },
            Entry entry => new[] { entry.Placeholder, entry.Text },
            _ => Array.Empty<string>(),
        }).Where(text => !string.IsNullOrEmpty(text));

    private static void Install(Type type, string method, params object[] arguments) =>
        type.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)!
            .Invoke(null, arguments);

    // A platform view that is only an object: enough for MAUI to give the element a MauiContext.
    private sealed class HostHandler : ElementHandler<IElement, object>
    {
        public HostHandler(IMauiContext context) : base(new PropertyMapper<IElement, HostHandler>())
            => SetMauiContext(context);

        protected override object CreatePlatformElement() => new();
    }

    private sealed class ImmediateDispatcherProvider : IDispatcherProvider, IDispatcher
    {
        public IDispatcher GetForCurrentThread() => this;
        public bool IsDispatchRequired => false;
        public bool Dispatch(Action action) { action(); return true; }
        public bool DispatchDelayed(TimeSpan delay, Action action) { Task.Delay(delay).ContinueWith(_ => action()); return true; }
        public IDispatcherTimer CreateTimer() => throw new NotSupportedException("No timers on the headless platform.");
    }

    private sealed class Phone(string folder) : IFileSystem
    {
        public InMemoryPreferences Preferences { get; } = new();
        public InMemorySecureStorage SecureStorage { get; } = new();
        public InMemoryClipboard Clipboard { get; } = new();
        public string AppDataDirectory => folder;
        public string CacheDirectory => Path.Combine(folder, "cache");
        public Task<Stream> OpenAppPackageFileAsync(string filename) => throw new FileNotFoundException(filename);
        public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(false);
    }
}

public sealed class InMemoryPreferences : IPreferences
{
    private readonly ConcurrentDictionary<string, object?> _values = new();

    private static string Key(string key, string? sharedName) => $"{sharedName}/{key}";
    public bool ContainsKey(string key, string? sharedName = null) => _values.ContainsKey(Key(key, sharedName));
    public void Remove(string key, string? sharedName = null) => _values.TryRemove(Key(key, sharedName), out _);
    public void Clear(string? sharedName = null)
    {
        foreach (var key in _values.Keys.Where(k => k.StartsWith($"{sharedName}/")))
            _values.TryRemove(key, out _);
    }
    public void Set<T>(string key, T value, string? sharedName = null) => _values[Key(key, sharedName)] = value;
    public T Get<T>(string key, T defaultValue, string? sharedName = null) =>
        _values.TryGetValue(Key(key, sharedName), out var value) ? (T)value! : defaultValue;
}

public sealed class InMemorySecureStorage : ISecureStorage
{
    private readonly ConcurrentDictionary<string, string> _values = new();

    public Task<string?> GetAsync(string key) => Task.FromResult(_values.TryGetValue(key, out var value) ? value : null);
    public Task SetAsync(string key, string value) { _values[key] = value; return Task.CompletedTask; }
    public bool Remove(string key) => _values.TryRemove(key, out _);
    public void RemoveAll() => _values.Clear();
}

public sealed class InMemoryClipboard : IClipboard
{
    private string? _text;

    public bool HasText => _text is not null;
    public event EventHandler<EventArgs>? ClipboardContentChanged;
    public Task SetTextAsync(string? text) { _text = text; ClipboardContentChanged?.Invoke(this, EventArgs.Empty); return Task.CompletedTask; }
    public Task<string?> GetTextAsync() => Task.FromResult(_text);
}
