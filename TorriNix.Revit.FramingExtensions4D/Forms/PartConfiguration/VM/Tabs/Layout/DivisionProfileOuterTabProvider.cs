/*
 * Sets up the outer sheathing tab tagged DivisionProfileTab. It shows the
 * Sheathing_LayoutTree_Tab2 images from the SheathingLayout folder, the same images as the other
 * outer layout tabs.
 */
using TorriNix.CommonControls.UI.TreeConfiguration.Classes;
using TorriNix.Revit.FramingExtensions4D.Classes.Utils;
using System.Text;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class DivisionProfileOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public DivisionProfileOuterTabProvider()
        {
            // DivisionProfileInnerTabProvider has this same tag and differs only in its caption
            // and its Tab1 images.
            TAG = "DivisionProfileTab";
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
