/*
 * Implements ICutsPrecollector without searching: CollectPossibleCuts ignores its inputs and
 * returns the Cuts list, which is empty unless assigned.
 */
using System.Collections.Generic;
using MitaLio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using MitaLio.GeometryAnalyzer.Models;

namespace MitaLio.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{
    public List<CutInfo> Cuts { get; set; } = new();

    public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
    {
        // Returns the same list instance on every call, so changes a caller makes to the result
        // stay in Cuts.
        return Cuts;
    }
}
