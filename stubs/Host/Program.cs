// Stand-in for the phone: a platform for Xamarin.Forms, printed videos, ads and links, typed taps.
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using dalrevo;

public class Phone : DispatchProxy
{
    static void Main()
    {
        Start(5080);
        var nav = (NavigationPage)new App().MainPage;
        Show(nav, null);
        for (string line; (line = Console.ReadLine()) != null;)
            Show(nav, line);
    }

    public static void Start(int port)
    {
        Device.PlatformServices = Create<IPlatformServices, Phone>();
        DependencyService.RegisterSingleton(Create<ISystemResourcesProvider, Phone>());
        DependencyService.RegisterSingleton(Create<IVideoEntry, Phone>());
        DependencyService.RegisterSingleton(Create<IAdmobInterstitial, Phone>());
        Api.Start(port);
    }

    // A null command makes the app appear.
    public static void Show(NavigationPage nav, string command)
    {
        var loads = new Loads();
        SynchronizationContext.SetSynchronizationContext(loads);
        var home = (TabbedPage)nav.RootPage;
        var words = command?.Split(' ', 2) ?? new string[1];
        switch (words[0])
        {
            case null:
                nav.SendAppearing();
                break;
            case "tab":
                home.CurrentPage.SendDisappearing();
                home.CurrentPage = home.Children[int.Parse(words[1])];
                home.CurrentPage.SendAppearing();
                break;
            case "tap":
                ((ListView)((ContentPage)home.CurrentPage).Content).NotifyRowTapped(int.Parse(words[1]), null);
                break;
            case "menu":
                ((IMenuItemController)nav.CurrentPage.ToolbarItems.First(i => i.Text == words[1])).Activate();
                break;
        }
        SpinWait.SpinUntil(() => loads.Count == 0);
        var page = (nav.CurrentPage as TabbedPage)?.CurrentPage ?? nav.CurrentPage;
        Console.WriteLine($"== {nav.CurrentPage.Title} | {page.Title}");
        var content = ((ContentPage)page).Content;
        Console.WriteLine(content is Label label ? label.Text : string.Join("\n", ((ListView)content).TemplatedItems.Select(c => ((TextCell)c).Text)));
    }

    protected override object Invoke(MethodInfo method, object[] args)
    {
        switch (method.Name)
        {
            // Prints the link, where a device platform opens it in another app.
            case "OpenUriAction": Console.WriteLine($"[open] {args[0]}"); break;
            // Runs the action at once on the calling thread, where a device platform queues it on
            // the main thread.
            case "BeginInvokeOnMainThread": ((Action)args[0])(); break;
            case "GetAssemblies": return AppDomain.CurrentDomain.GetAssemblies();
            // Gives an empty dictionary, where a device platform supplies its built-in styles.
            case "GetSystemResources": return new ResourceDictionary();
            case "PlayVedio": Console.WriteLine($"[video] {args[0]}: {args[1]}"); break;
            case "Show": Console.WriteLine($"[ad] {args[0]}"); break;
        }
        return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
    }
}

class Loads : SynchronizationContext
{
    public int Count;
    public override void OperationStarted() => Interlocked.Increment(ref Count);
    public override void OperationCompleted() => Interlocked.Decrement(ref Count);
}
