/*
 * Forwards localized-string lookups and control-text filling to Localization, supplying the
 * assembly whose strings are used.
 */
using System.Reflection;
using Ac.Mui;

namespace TorriNix.SmartBrowser.Mui;

public static class SmartBrowserMui
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode, string defaultValue = "")
    {
        // Looks up the code in this wrapper's own assembly, whoever calls it.
        return Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue);
    }

    /// <summary>
    /// NoInlining keeps this method's own frame, so GetCallingAssembly reports the caller's
    /// assembly rather than this one.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetString(string name, object[] arguments)
    {
        return Localization.GetString(Assembly.GetCallingAssembly(), name, arguments);
    }

    public static void SetControlsText(System.Windows.Forms.Control container)
    {
        Localization.SetControlsText(container);
    }
}

public class SmartBrowserMuiHack
{
}
