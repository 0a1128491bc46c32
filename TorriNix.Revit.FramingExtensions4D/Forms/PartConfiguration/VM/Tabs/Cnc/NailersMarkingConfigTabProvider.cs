/*
 * Sets up the tab tagged NailersMarkingConfigTab. Its caption comes from
 * globalCaptionNailersMarking with "Position Marking" as the default text, and it shows the
 * NailersMarking_Tab images from the CNC folder.
 */
using TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using TorriNix.Revit.FramingExtensions4D.Classes.Utils;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public NailersMarkingConfigTabProvider()
        {
            TAG = "NailersMarkingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
            BaseImagePath = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "NailersMarking_Tab";
            // Sets the resting 2D and 3D images, which a hovered caption can later swap.
            SetDefaultImages();
        }
        
        public void RefreshTabImages(AdvancedConfigVM settings)
        {

        }
    }
}
