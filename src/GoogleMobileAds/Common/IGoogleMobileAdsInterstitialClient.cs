using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface's methods should reflect the public Google mobile ads APIs;
    // the *Client classes should wrap an instance of the underlying type and
    // delegate to it. This will allow us to support other .NET platforms in the
    // future without breaking existing code. It will also make it easier to make
    // changes to underlying APIs without breaking existing code.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Creates an interstitial ad using the specified ad unit id.
        void CreateInterstitialAd(string adUnitId);

        // Loads an async interstitial request.
        void LoadAd(AdRequest request);

        // Returns true if the loaded ad has completed loading.
        bool IsLoaded();

        // Shows an interstitial ad.
        void ShowInterstitial();

        // Frees all resources associated with this interstitial ad.
        void DestroyInterstitial();
    }
}
