using System;
using System.Windows;

namespace TorriNix.Wpf.Controls
{
    /// <summary>
    /// One resource dictionary shared by every control of this library, loaded on first use.
    /// </summary>
    public static class SharedResources
    {
        public static object GetResource(string key)
        {
            return Loaded.Resources[key];
        }

        private static class Loaded
        {
            internal static readonly ResourceDictionary Resources = new ResourceDictionary
            {
                Source = new Uri("pack://application:,,,/TorriNix.Wpf.Controls;component/Resources/SharedResources.xaml", UriKind.Absolute)
            };
        }
    }
}
