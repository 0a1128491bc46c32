/*
 * Sets up the membrane nailing tab, with a localized caption and the MembraneNailing_Tab images
 * from the CNC folder; unlike the sheathing nailing tabs, it sets no group box title.
 */
using TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TorriNix.Revit.FramingExtensions4D.Classes.Utils;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class MembraneNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public MembraneNailingConfigTab()
        {
            TAG = "MembraneNailingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");
            BaseImagePath = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "MembraneNailing_Tab";
            // Comes after both image fields, since it builds MembraneNailing_Tab_2D.png and
            // MembraneNailing_Tab_3D.png from them.
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }
}
