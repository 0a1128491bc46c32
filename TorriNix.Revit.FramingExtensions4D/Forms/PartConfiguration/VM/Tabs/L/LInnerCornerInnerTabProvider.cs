/*
 * Sets up an L connection tab that shows LConnectionTree_Tab2 images from the
 * Inner-Corner-Inner-Sheating folder, with a caption from a single localization key.
 */
using Ac.Mui;
using System.Text;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public LInnerCornerInnerTabProvider()
        {
            // The four L tabs, the four V tabs and ConnectionTabProvider all use this TAG, so
            // their captions and images tell them apart.
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
            BaseImagePath = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Inner-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab2";
            SetDefaultImages();
        }

        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }

    }
}
