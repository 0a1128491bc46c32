// Stand-in for Ac.Mui.Localization, an outside localization library not served by any registry.
// Strings are looked up in an assembly's string resources (the given assembly; without one, the
// calling assembly, then the other loaded ones) for the current UI culture, else the default value.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui
{
    public static class Localization
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string code, string defaultValue = "")
        {
            var calling = Assembly.GetCallingAssembly();
            return Find(calling, code) ?? AppDomain.CurrentDomain.GetAssemblies()
                .Where(assembly => assembly != calling && !assembly.IsDynamic)
                .Select(assembly => Find(assembly, code)).FirstOrDefault(text => text != null) ?? defaultValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(Assembly assembly, string code, string defaultValue)
        {
            return Find(assembly ?? Assembly.GetCallingAssembly(), code) ?? defaultValue;
        }

        /// <summary>
        /// Formats the resource text with the arguments; a missing resource gives the name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(Assembly assembly, string name, object[] arguments)
        {
            var format = Find(assembly ?? Assembly.GetCallingAssembly(), name);
            return format == null ? name : string.Format(CultureInfo.CurrentUICulture, format, arguments);
        }

        /// <summary>
        /// Sets the text of the container ("$this.Text") and of every control inside it
        /// ("name.Text") from the container type's resources; controls without one keep their text.
        /// </summary>
        public static void SetControlsText(Control container)
        {
            var resources = new ComponentResourceManager(container.GetType());
            SetText(resources, container, "$this");
            SetChildrenText(resources, container);
        }

        private static void SetChildrenText(ComponentResourceManager resources, Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                SetText(resources, control, control.Name);
                SetChildrenText(resources, control);
            }
        }

        private static void SetText(ComponentResourceManager resources, Control control, string name)
        {
            var text = resources.GetString(name + ".Text", CultureInfo.CurrentUICulture);
            if (text != null)
            {
                control.Text = text;
            }
        }

        private static string Find(Assembly assembly, string code)
        {
            foreach (var resourceName in assembly.GetManifestResourceNames())
            {
                if (!resourceName.EndsWith(".resources"))
                {
                    continue;
                }
                var manager = new ResourceManager(resourceName.Substring(0, resourceName.Length - ".resources".Length), assembly);
                if (manager.GetObject(code, CultureInfo.CurrentUICulture) is string text)
                {
                    return text;
                }
            }
            return null;
        }
    }
}
