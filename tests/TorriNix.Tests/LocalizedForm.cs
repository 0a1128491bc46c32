using System.Windows.Forms;

namespace TorriNix.Tests;

/// <summary>
/// A form whose texts come from LocalizedForm.resx; the inner button has no resource.
/// </summary>
public class LocalizedForm : Form
{
    public readonly Button OkButton = new Button { Name = "okButton", Text = "OK" };
    public readonly Button HelpButtonInPanel = new Button { Name = "helpButton", Text = "Help" };

    public LocalizedForm()
    {
        var panel = new Panel { Name = "panel" };
        panel.Controls.Add(OkButton);
        panel.Controls.Add(HelpButtonInPanel);
        Controls.Add(panel);
    }
}
