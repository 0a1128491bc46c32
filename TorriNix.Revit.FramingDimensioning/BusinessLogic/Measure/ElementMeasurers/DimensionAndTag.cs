/*
 * Holds a Revit dimension and its independent tag together as one settable pair.
 */
using Autodesk.Revit.DB;

namespace TorriNix.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers
{
    public class DimensionAndTag
    {
        public Dimension Dimension { get; set; }
        public IndependentTag Tag { get; set; }

        /// <summary>
        /// Stores both as given, without null checks.
        /// </summary>
        public DimensionAndTag(Dimension dimension, IndependentTag tag)
        {
            Dimension = dimension;
            Tag = tag;
        }
    }
}
