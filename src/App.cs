/*
 * Starts the app with a navigation stack rooted at the home page.
 */
using Xamarin.Forms;
using dalrevo.TVPages;

namespace dalrevo
{
public class App : Application
{
public App ()
{
MainPage = new NavigationPage (new HomePage ());
}
}
}
