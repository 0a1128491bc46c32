/*
 * Sets up a tab in the T connection group that shows TConnectionTree_Tab1 images from the T
 * folder. Its caption comes from Localization.GetString, which is given only a key.
 */
using Ac.Mui;
using TorriNix.CommonControls.UI.TreeConfiguration.Classes;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class ConnectionTabProvider : MouseMoveChangeImageTabBase
    {
        public ConnectionTabProvider()
        {
            // The L and V corner tabs use this same TAG, so these tabs are told apart by caption
            // and images rather than by tag.
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionTConnectionInnerSheating");
            BaseImagePath = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                                        "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\T\\";
            BaseImageName = "TConnectionTree_Tab1";
            SetDefaultImages();
        }

        public bool IsModification { get; set; }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
