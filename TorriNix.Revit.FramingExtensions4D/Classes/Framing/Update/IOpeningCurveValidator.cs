namespace TorriNix.Revit.FramingExtensions4D.Classes.Framing.Update
{
    /// <summary>
    /// Decides whether a curve of an opening's outline is framed.
    /// </summary>
    public interface IOpeningCurveValidator
    {
        bool IsCurveValidForFrame(Autodesk.Revit.DB.Curve c);
    }
}
