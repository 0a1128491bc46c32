/*
 * Contract that returns suggestion items for a filter string, as a non-generic IEnumerable.
 */
using System.Collections;

namespace TorriNix.Wpf.Controls.CustomControls.TextBoxes
{
    public interface ISuggestionProvider
    {
        IEnumerable GetSuggestions(string filter);
    }
}
