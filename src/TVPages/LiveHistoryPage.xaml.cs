/*
 * Lists past broadcasts, fetched from AllChannels each time the page appears. Tapping a row shows
 * an interstitial ad and then plays that row's video.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using dalrevo.APIIntegration;
using dalrevo.Models;

namespace dalrevo.TVPages
{
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LiveHistoryPage : ContentPage
{
public LiveHistoryPage ()
{
InitializeComponent ();
}

protected override async void OnAppearing()
{
lstHistory.ItemsSource = await AllChannels.GetChannelHistory ();
}

void lstHistory_ItemTapped(object sender, ItemTappedEventArgs e)
{
var row = (v_LiveApplication)e.Item;
// The ad is requested before the video starts.
DependencyService.Get<IAdmobInterstitial> ().Show ("ca-app-pub-3940256099942544/1033173712");
DependencyService.Get<IVideoEntry> ().PlayVedio (row.Title, row.VedioID);
}
}
}
