/*
 * Sets up an end connection tab that shows EndConnectionTree_Tab1 images from the
 * Start-End-Connection-Inner folder. Its caption comes from a single localization key.
 */
using Ac.Mui;
using Autodesk.Revit.DB;
using System.Text;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndInner : MouseMoveChangeImageTabBase
    {
        public FreeStartEndInner()
        {
            // FreeEndEndTabProvider and FreeStartEndOuter share this tag, so the three tabs differ
            // only in caption and image set.
            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");
            BaseImagePath = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\";
            BaseImageName = "EndConnectionTree_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
