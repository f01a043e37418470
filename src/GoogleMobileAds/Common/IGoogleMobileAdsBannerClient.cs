using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface's methods should reflect the public Google mobile ads APIs;
    // the *Client classes should wrap an instance of the underlying type and
    // delegate to it. This will allow us to support other .NET platforms in the
    // future without breaking existing code. It will also make it easier to make
    // changes to underlying APIs without breaking existing code.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates a banner view containing an ad from the given ad unit id, size
        // and banner position.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad into this banner view.
        void LoadAd(AdRequest request);

        // Shows this banner view on the screen.
        void ShowBannerView();

        // Hides this banner view from the screen.
        void HideBannerView();

        // Frees all resources associated with this banner view.
        void DestroyBannerView();
    }
}
