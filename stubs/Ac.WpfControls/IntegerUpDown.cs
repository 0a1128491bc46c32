// Stand-in for Ac.WpfControls.IntegerUpDown, an outside WPF control not served by any registry.
// Only its construction is used (by the WPF preload), so it is a plain control.
using System.Windows.Controls;

namespace Ac.WpfControls
{
    public class IntegerUpDown : Control
    {
    }
}
