/*
 * Sets up an end connection tab that shows EndConnectionTree_Tab2 images from the
 * Start-End-Connection-Outer folder. Its caption comes from a single localization key.
 */
using Ac.Mui;
using Autodesk.Revit.DB;
using System.Text;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndOuter : MouseMoveChangeImageTabBase
    {
        public FreeStartEndOuter()
        {
            // FreeEndEndTabProvider and FreeStartEndInner share this tag, so the three tabs differ
            // only in caption and image set.
            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
            BaseImagePath = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
            BaseImageName = "EndConnectionTree_Tab2";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
