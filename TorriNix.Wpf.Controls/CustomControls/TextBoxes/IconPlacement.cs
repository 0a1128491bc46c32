/*
 * Two placements, Left and Right, with Left as the default value.
 */
namespace TorriNix.Wpf.Controls.CustomControls.TextBoxes
{
    public enum IconPlacement
    {
        Left,
        Right
    }
}
