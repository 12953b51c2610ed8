/*
 * Declares one call that takes a parsed element and its cut information and returns the list of
 * cuts worked out for it.
 */
using RensaTec.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using RensaTec.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using RensaTec.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace RensaTec.GeometryAnalyzer.GeometryParsers.Cuts {
    public interface ICutParser {
        List<ICut> Calculate(IParsedElement element, CutInfo cutInfo);
    }
}
