/*
 * Bundles a Revit view, a list of elements or linked elements, and a tagging configuration into
 * one settable holder.
 */
using Autodesk.Revit.DB;
using TorriNix.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using TorriNix.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;
using System.Collections.Generic;

internal class ElementsToTag
{
    public View View { get; set; }
    /// <summary>
    /// Has no initializer, so it stays null until a list is assigned.
    /// </summary>
    public List<ElementOrLinkedElement> ElementsComb { get; set; }
    public TaggingConfiguration TagConfig { get; set; }
}
