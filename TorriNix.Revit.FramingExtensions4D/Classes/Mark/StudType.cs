namespace TorriNix.Revit.FramingExtensions4D.Classes.Mark
{
    /// <summary>
    /// Role of a framing member; INVALID marks none.
    /// </summary>
    public enum StudType
    {
        INVALID,
        BottomStud,
        TopStud,
        VerticalStud,
        NoggingStud,
        HeaderStud,
        TopSupportHeaderStud,
        KingStud,
        SillStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomCripleStud,
        BottomTrimmerStud,
        TopCrippleStud
    }
}
