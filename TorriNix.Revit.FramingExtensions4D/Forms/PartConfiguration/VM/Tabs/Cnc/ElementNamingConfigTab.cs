/*
 * Sets up a tab tagged ElementIdNameConfigTab. Its caption comes from the
 * globalCaptionElementIdentification key, with "Element Identification" passed as the default
 * text.
 */
using TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TorriNix.Revit.FramingExtensions4D.Classes.Utils;
using System.Windows.Controls;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementNamingConfigTab: MouseMoveChangeImageTabBase
    {
        public ElementNamingConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification",
                "Element Identification");
            BaseImagePath = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            // Must come after the two image fields because it reads them; here it yields
            // CNC_Mark_Tab_2D.png and CNC_Mark_Tab_3D.png in the CNC folder, unless the global
            // host or steel state redirects that folder.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }
}
