/*
 * Configures the element identification tab by giving it a TAG, a localized caption with an
 * English fallback, and a picture folder and stem, then loading the default pictures.
 */
using TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TorriNix.Revit.FramingExtensions4D.Classes.Utils;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    /// <summary>
    /// Element identification tab. It shares its TAG, caption and CNC_Mark_Tab pictures with
    /// ElementNamingConfigTab.
    /// </summary>
    public class ElementIdNameConfigTab: MouseMoveChangeImageTabBase
    {
        public ElementIdNameConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            // Unlike the nailing tabs, no GroupBoxDisplayName is set here.
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification",
                "Element Identification");
            BaseImagePath = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            // The default pictures resolve to CNC_Mark_Tab_2D.png and CNC_Mark_Tab_3D.png in this
            // folder.
            BaseImageName = "CNC_Mark_Tab";
            SetDefaultImages();
        }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
