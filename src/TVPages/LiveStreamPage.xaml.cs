/*
 * Fetches the live stream each time the page appears, shows the result in a label and plays it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using dalrevo.APIIntegration;

namespace dalrevo.TVPages
{
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LiveStreamPage : ContentPage
{
public LiveStreamPage ()
{
InitializeComponent ();
}

protected override async void OnAppearing()
{
var result = await AllChannels.GetLive ();
lblLive.Text = result;
// A failed fetch returns this fallback text instead of a video id, so nothing is played.
if (result != "Server Under Mantinance")
DependencyService.Get<IVideoEntry> ().PlayVedio (Title, result);
}
}
}
