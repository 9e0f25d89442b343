namespace Renlaria.Standard
{
    /// <summary>
    /// The screen's width in pixels and its pixel density, set by the platform at start.
    /// </summary>
    public static class DeviceHelper
    {
        public static double ScreenWidth;
        public static double PixelDensity;
    }
}
