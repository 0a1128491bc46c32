/*
 * Sets up the inner-corner, inner-sheathing tab in the V group. It reuses the L image base name
 * LConnectionTree_Tab2 but loads the images from the V Inner-Corner-Inner-Sheating folder.
 */
using Ac.Mui;
using System.Text;

namespace TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerInnerTab: MouseMoveChangeImageTabBase
    {
        public VInnerCornerInnerTab()
        {
            // Shares its TAG with the L corner tabs and ConnectionTabProvider.
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionInnerInnerSheating");
            BaseImagePath = "pack://application:,,,/TorriNix.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\V\\Inner-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab2";
            SetDefaultImages();
        }

        public bool IsModification { get; set; }
    }
}
