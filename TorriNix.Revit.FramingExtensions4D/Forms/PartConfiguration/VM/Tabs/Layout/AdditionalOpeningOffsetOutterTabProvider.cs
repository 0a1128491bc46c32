/*
 * Sets up the outer sheathing tab tagged AdditionalOpeningOffsetTab. It shows the
 * Sheathing_LayoutTree_Tab2 images from the SheathingLayout folder.
 */
using TorriNix.Revit.FramingExtensions4D.Classes.Utils;
using System.Text;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
    {
        public AdditionalOpeningOffsetOutterTabProvider()
        {
            // AdditionalOpeningOffsetInnerTabProvider has this same tag and differs only in its
            // caption, looked up from the inner key, and its Tab1 images.
            TAG = "AdditionalOpeningOffsetTab";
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
