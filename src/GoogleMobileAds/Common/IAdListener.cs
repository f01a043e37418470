namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Callbacks that the platform ad clients send back to the plugin; the load and failure events
    /// never both happen for the same request.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Called when an ad request loaded an ad. This will always be called before
        /// the impression is recorded for a given ad request. If the Google mobile
        /// ads SDK fires this event, your app can record an impression.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Called when an ad request failed. The error code is of type AdErrorCode.
        /// Currently 'message' is a hardcoded string corresponding to the error code.
        /// WARNING : If the GoogleMobileAdsInterstitial prefab is dropped into
        /// the first scene and the 'Is AdMob Build' checkbox in the editor is
        /// checked, the plugin will try to load an ad during Start().  In this
        /// case, the Google mobile ads SDK might not have time to initialize
        /// itself before the call made by the plugin, and FireAdFailedToLoad
        /// will most likely be called with 'INTERNAL_ERROR' as the error code.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Called when an ad opened an overlay that covers the screen.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Called when an ad is about to close (due to user clicking or automatic
        /// transition back to the originating app'.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Called when an overlay created by tapping on an ad is closed. The user
        /// will be returning to the application.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Called when an ad action could cause the user to leave the application.
        /// For example, if the user taps on an ad an a new application is opened or
        /// the Android Market is opened to show an app, this method will be called.
        /// </summary>
        void FireAdLeftApplication();
    }
}
