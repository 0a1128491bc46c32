/*
 * Sets up the inner sheathing tab tagged DivisionProfileTab. It shows the
 * Sheathing_LayoutTree_Tab1 images from the SheathingLayout folder, the same images as the other
 * inner layout tabs.
 */
using TorriNix.CommonControls.UI.TreeConfiguration.Classes;
using TorriNix.Revit.FramingExtensions4D.Classes.Utils;
using System.Text;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class DivisionProfileInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public DivisionProfileInnerTabProvider()
        {
            // DivisionProfileOuterTabProvider has this same tag and differs only in its caption
            // and its Tab2 images.
            TAG = "DivisionProfileTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");
            BaseImagePath = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";
            SetDefaultImages();
        }
        

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
