// Ad service stand-in: no ads are fetched or shown. It keeps whether the banner is showing.
public static class AdHub
{
    public static bool BannerVisible = true;

    public static void HideBanner() { BannerVisible = false; }
}
