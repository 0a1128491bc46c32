namespace TorriNix.Revit.FramingExtensions4D.Classes.CNC.ExportConfig
{
    /// <summary>
    /// Edge a membrane nailing row runs along; the number is its position in the picture.
    /// </summary>
    public enum MembraneNailingOffsetType
    {
        FromTopEdge_Nr1,
        VerticalEdge_Nr2
    }

    /// <summary>
    /// Layer of nailers that a marking row applies to; the number is its position in the picture.
    /// </summary>
    public enum MarkingLayerType
    {
        VerticalNailers_Nr1,
        HorizontalNailers_Nr2
    }

    /// <summary>
    /// How bottom pads are exported.
    /// </summary>
    public enum BottomPadType
    {
        None
    }

    /// <summary>
    /// How top pads are exported.
    /// </summary>
    public enum TopPadType
    {
        None
    }

    /// <summary>
    /// How the bottom plate is exported.
    /// </summary>
    public enum BottomPlateType
    {
        None
    }

    /// <summary>
    /// How the top plate is exported.
    /// </summary>
    public enum TopPlateType
    {
        None
    }
}
