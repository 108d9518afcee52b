// Stand-in for the phone platform: starts the app headless on a data folder (the first argument,
// else ./appdata), prints the text of the page shown, and exits.
using Host;

PhoneHost.Start(args.Length > 0 ? args[0] : "appdata");
await Task.Delay(500); // the page loads its data on appearing
foreach (var text in PhoneHost.Texts(PhoneHost.CurrentPage))
    Console.WriteLine(text);
