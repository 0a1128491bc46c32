/*
 * Markup extension that returns a SharedResources entry by key when XAML is loaded. The key can
 * come from the constructor argument or the ResourceKey property.
 */
using System;
using System.Windows;
using System.Windows.Markup;

namespace TorriNix.Wpf.Controls.Converters
{
    public class ResourceProviderExtension : MarkupExtension
    {
        public string ResourceKey { get; set; }

        public ResourceProviderExtension()
        {

        }

        public ResourceProviderExtension(string resourceKey)
        {
            ResourceKey = resourceKey;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // A null or empty key throws here, so the markup fails while loading instead of
            // receiving a null value.
            if (string.IsNullOrEmpty(ResourceKey))
            {
                throw new ArgumentNullException("ResourceKey");
            }

            return SharedResources.GetResource(ResourceKey);
        }
    }
}
