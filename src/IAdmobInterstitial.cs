/*
 * Declares a single Show operation that takes an ad unit string.
 */
using System;
using Xamarin.Forms;

namespace dalrevo
{
    public interface IAdmobInterstitial
    {

        void Show(String adUnit);


    }
}
