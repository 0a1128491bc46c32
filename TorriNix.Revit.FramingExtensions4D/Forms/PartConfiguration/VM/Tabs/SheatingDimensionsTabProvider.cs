/*
 * Sets up the sheathing dimensions tab, captioned through Localization.GetString with a single key
 * and showing SheathingDimensionsTree_Tab1 images from the SheatingDimensions folder.
 */
using Ac.Mui;
using TorriNix.CommonControls.UI.TreeConfiguration.Classes;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class SheatingDimensionsTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingDimensionsTabProvider()
        {
            // The tag is the same text as the base image name.
            TAG = "SheathingDimensionsTree_Tab1";
            DisplayName = Localization.GetString("globalCaptionSheatingDimensions");
            BaseImagePath = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                                        "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheatingDimensions\\";
            BaseImageName = "SheathingDimensionsTree_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
