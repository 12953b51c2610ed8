/*
 * Describes a parsed element that also carries a contour profile, corner points given by a frame,
 * and a list of cuts.
 */
using RensaTec.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using RensaTec.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using RensaTec.GeometryAnalyzer.Models;
using RensaTec.GeometryAnalyzer.ValueObjects;
using System.Collections.Generic;

namespace RensaTec.GeometryAnalyzer.GeometryParsers.PartParsers {
    public interface IParsedSheat : IParsedElement {
        ProfileByVectors ProfileContour { get; set; }
        BoundaryPointsByFrame CornerPoints { get; set; }
        /// <summary>
        /// Every property here has a setter, so any holder of the interface can swap the contour,
        /// corners or cut list.
        /// </summary>
        List<ICut> Cuts { get; set; }
    }
}
