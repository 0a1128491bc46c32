using TorriNix.GeometryAnalyzer.Models;

namespace TorriNix.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

/// <summary>
/// Gathers the cuts that may apply to a parsed element, given all of its faces.
/// </summary>
public interface ICutsPrecollector
{
    List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
}
