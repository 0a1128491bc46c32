/*
 * Sets up the exterior sheathing nailing tab. Its caption and group box title are looked up from
 * localization codes and default texts that the caller supplies, so the same class can appear
 * under different wording.
 */
using TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TorriNix.Revit.FramingExtensions4D.Classes.Utils;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        public ExteriorSheatingNailingTab(
            string displayNameMlCode, string displayNameDefault, 
            string groupBoxNameMlCode, string groupBoxNameDefault)
        {
            // InteriorSheatingNailingTab differs from this class only in this tag; both show the
            // CNC_Nailing_Tab1 images from the same CNC folder, and both pass the caller's codes
            // straight to FramingLocalizationUtils.
            TAG = "ExteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
            BaseImagePath = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
