/*
 * Kinds of item a dimension can measure to. DimensionPrioritiesVM lists every value except None,
 * in this order.
 */
namespace TorriNix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure
{
    /// <summary>
    /// What a dimension measures to.
    /// </summary>
    public enum DimensionableItemType
    {
        None,
        HorizontalEdge,
        OppositeOtherEndsJoin,
        HorizontalHouse,
        TachedDirect,
        SeveralCuts,
        NotCuttable,
        PointConstruction,
        Any,
        RealHouse,
        WorkShopElement
    }
}
