/*
 * Two colour schemes; Light has the value 0, so default(ThemeType) is Light.
 */
namespace TorriNix.Wpf.Styles
{
    public enum ThemeType
    {
        Light,
        Dark
    }
}
