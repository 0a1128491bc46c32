/*
 * Sets up the outer sheathing tab tagged SheathingLayoutTab, showing the Sheathing_LayoutTree_Tab2
 * images from the SheathingLayout folder.
 */
using TorriNix.Revit.FramingExtensions4D.Classes.Utils;
using System.Text;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingLayoutOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingLayoutOuterTabProvider()
        {
            // SheatingLayoutInnerTabProvider has this same tag and differs only in its caption and
            // its Tab1 images.
            TAG = "SheathingLayoutTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");
            BaseImagePath = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab2";
            SetDefaultImages();
        }
        

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
