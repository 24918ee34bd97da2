/*
 * Drives the app through the Phone host and checks what it prints: menu actions, the live and
 * history tabs with their ads and videos, the categories, and the fallbacks when requests fail.
 */
using System.Net;
using Xamarin.Forms;
using Xunit;
using dalrevo;
using dalrevo.APIIntegration;

public class AppTests
{
    /// <summary>
    /// A static constructor runs once for the type, so the platform and the service on port 5081
    /// are set up once for all tests.
    /// </summary>
    static AppTests() => Phone.Start(5081);

    static string Show(NavigationPage nav, string command)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Phone.Show(nav, command);
        return output.ToString();
    }

    [Fact]
    public void HomeMoreAndAbout()
    {
        var nav = (NavigationPage)new App().MainPage;
        Assert.Equal("[open] https://play.google.com/store/search?q=pub%3ASamplePublisher&c=apps\n== TV0ne Live | Live\n\n", Show(nav, "menu More"));
        Assert.StartsWith("== About | About\n", Show(nav, "menu About"));
    }

    [Fact]
    public async Task PagesShowAndPlayWhatTheServiceHolds()
    {
        // Each test sets the proxy itself because the failure test points this shared static at a
        // dead port.
        HttpClient.DefaultProxy = new WebProxy("127.0.0.1", 5081);
        var nav = (NavigationPage)new App().MainPage;
        Assert.StartsWith("[video] Live: live-1\n", Show(nav, null));
        Assert.Equal("== TV0ne Live | History\nNews Live\nEvening News\nWeekly Review\n", Show(nav, "tab 1"));
        Assert.StartsWith("[ad] ca-app-pub-3940256099942544/1033173712\n[video] Evening News: past-2\n", Show(nav, "tap 1"));
        Assert.Equal("[\"News\",\"Sports\",\"Talk Shows\"]", await AllChannels.GetString());
    }

    [Fact]
    public async Task FailuresGiveTheFallbacks()
    {
        // No host service listens on port 9, so these requests fail and return their fallbacks.
        HttpClient.DefaultProxy = new WebProxy("127.0.0.1", 9);
        Assert.Equal("Server Under Mantinance", await AllChannels.GetString());
        Assert.Empty(await AllChannels.GetChannelHistory());
        Assert.Equal("== TV0ne Live | Live\nServer Under Mantinance\n", Show((NavigationPage)new App().MainPage, null));
    }
}
