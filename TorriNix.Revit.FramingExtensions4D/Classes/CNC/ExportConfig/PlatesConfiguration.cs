/*
 * Settings group for plates; each instance creates its own PlatesTypeSelectionConfiguration
 * holding the bottom and top plate type choice.
 */
using TorriNix.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using TorriNix.Wpf.Extensions.Base;
using System.Xml.Serialization;

namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    public class PlatesConfiguration : UiGroupCaption
    {
        #region Fields

        #endregion

        #region Properties

        public PlatesTypeSelectionConfiguration PlatesTypes { get; set; } = new PlatesTypeSelectionConfiguration();

        #endregion


        #region Init

        public static PlatesConfiguration InitNew()
        {
			// Returns an instance that has only the property-initializer defaults.
			return new PlatesConfiguration()
			{
			};
        }

		#endregion
	}
}
