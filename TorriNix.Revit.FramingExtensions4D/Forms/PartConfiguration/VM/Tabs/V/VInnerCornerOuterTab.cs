/*
 * Sets up the inner-corner, outer-sheathing tab in the V group. It reuses the L image base name
 * LConnectionTree_Tab4 but loads the images from the V Inner-Corner-Outer-Sheating folder.
 */
using Ac.Mui;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerOuterTab : MouseMoveChangeImageTabBase
    {
        public VInnerCornerOuterTab()
        {
            // Shares its TAG with the L corner tabs and ConnectionTabProvider.
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerOuterSheating");
            BaseImagePath = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Outer-Sheating\\";
            BaseImageName = "LConnectionTree_Tab4";
            SetDefaultImages();
        }

        public bool IsModification { get; set; }

    }
}
