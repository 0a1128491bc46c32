/*
 * Has no members; it only adds one more IThemeResources implementation.
 */
namespace TorriNix.Wpf.Styles
{
    internal class LightTheme : IThemeResources
    {
    }
}
