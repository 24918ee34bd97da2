/*
 * Sets up a tabbed home screen with bar colors, a title, and a live-stream tab followed by a
 * history tab; two click handlers push an about page or open a store search.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace dalrevo.TVPages
{
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class HomePage : TabbedPage
{
public HomePage ()
{
// Loads the XAML first, so the colors and title set below override any values from the markup.
InitializeComponent ();

BarBackgroundColor = Color.FromHex("#a50002");
BarTextColor = Color.FromHex("#ffffff");
Title = "TV0ne Live";
Children.Add (new LiveStreamPage ());
Children.Add (new LiveHistoryPage());
}

void btnAboutUs_Clicked(object sender, EventArgs e)
{
Navigation.PushAsync(new AboutPage());
}

void btnMore_Clicked(object sender, EventArgs e)
{
Device.OpenUri(new Uri("https://play.google.com/store/search?q=pub%3ASamplePublisher&c=apps"));
}
}
}
