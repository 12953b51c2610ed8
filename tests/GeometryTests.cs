/*
 * Checks that the point and line comparers treat coordinates within a small tolerance as equal,
 * and that their hash codes agree with Equals, so near-identical values collapse into one HashSet
 * entry.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using RensaTec.Geometry;
using RensaTec.Geometry.Comparers;
using Xunit;

namespace RensaTec.Tests
{
    public class GeometryTests
    {
        [Fact]
        public void PointsAreEqualOnlyWithinTolerance()
        {
            var comparer = new XYZIEqualityComparer();

            // A shift of 1e-12 lies inside the tolerance and 0.001 lies outside it. The HashSet
            // check below passes only if both near-equal points also hash alike.
            Assert.True(comparer.Equals(new XYZ(1, 2, 3), new XYZ(1, 2, 3 + 1e-12)));
            Assert.False(comparer.Equals(new XYZ(1, 2, 3), new XYZ(1, 2, 3.001)));
            Assert.Single(new HashSet<XYZ>(comparer) { new XYZ(1, 2, 3), new XYZ(1, 2, 3 + 1e-12) });
        }

        [Fact]
        public void EqualLinesShareAHashSetEntry()
        {
            var set = new HashSet<Line>(new LineComparer())
            {
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0)),
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0)),
            };

            Assert.Single(set);
        }

        [Fact]
        public void LinesDifferWhenAnEndMovesOrTheOrderTurns()
        {
            var comparer = new LineComparer();
            Line line = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0));

            Assert.True(comparer.Equals(line, Line.CreateBound(new XYZ(0, 0, 1e-12), new XYZ(10, 0, 0))));
            Assert.False(comparer.Equals(line, Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0.01, 0))));
            // Swapping start and end gives the same segment in space, yet the comparer must report
            // the lines as different, so direction counts.
            Assert.False(comparer.Equals(line, Line.CreateBound(new XYZ(10, 0, 0), new XYZ(0, 0, 0))));
        }
    }
}
