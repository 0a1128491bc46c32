/*
 * Pairs a Revit element with a KeyValue so callers can pass both around as one object.
 */
namespace TorriNix.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
    public class ElementAndKeyValue
    {
        public Autodesk.Revit.DB.Element Element;
        public ElementExtentions.StorageClasses.KeyValue KeyValue;

        /// <summary>
        /// Stores both arguments as given, with no null checks, so either field may end up null.
        /// </summary>
        public ElementAndKeyValue(Autodesk.Revit.DB.Element element, ElementExtentions.StorageClasses.KeyValue keyValue)
        {
            Element = element;
            KeyValue = keyValue;
        }
    }
}
