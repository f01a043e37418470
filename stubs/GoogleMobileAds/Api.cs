// Stand-ins for the mobile ad service's types that src/GoogleMobileAds/Common names; nothing calls them.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }
}
