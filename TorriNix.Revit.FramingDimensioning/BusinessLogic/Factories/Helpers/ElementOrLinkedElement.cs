namespace TorriNix.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers
{
    /// <summary>
    /// An element of the host model or an element inside a linked model.
    /// </summary>
    public class ElementOrLinkedElement
    {
    }
}
