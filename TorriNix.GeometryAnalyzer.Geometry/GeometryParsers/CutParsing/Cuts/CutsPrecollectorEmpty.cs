/*
 * Implements the cut precollector by returning its settable Cuts list, ignoring the element and
 * faces passed in.
 */
using TorriNix.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using TorriNix.GeometryAnalyzer.Models;

namespace TorriNix.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{
    public List<CutInfo> Cuts { get; set; } = [];
    
    /// <summary>
    /// Returns the Cuts instance itself, so changes made by the caller show up in later calls.
    /// </summary>
    public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur) => Cuts;
}
