// Stand-in for Revit's API (Revit is not on these machines): a document that holds its elements,
// a collector over them, and the project location used for shared coordinates.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        public ProjectLocation ActiveProjectLocation { get; set; } = new ProjectLocation(new ProjectPosition(0, 0, 0, 0));

        internal List<Element> Elements { get; } = new List<Element>();

        internal ElementId Add(Element element)
        {
            Elements.Add(element);
            return new ElementId(Elements.Count);
        }
    }

    public class FilteredElementCollector
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document)
        {
            _elements = document.Elements;
        }

        public FilteredElementCollector OfClass(Type type)
        {
            _elements = _elements.Where(type.IsInstanceOfType);
            return this;
        }

        public IList<Element> ToElements()
        {
            return _elements.ToList();
        }
    }

    public class ProjectLocation
    {
        private readonly ProjectPosition _position;

        public ProjectLocation(ProjectPosition position)
        {
            _position = position;
        }

        /// <summary>
        /// The stand-in keeps one position for the whole project, the one given to it.
        /// </summary>
        public ProjectPosition GetProjectPosition(XYZ point)
        {
            return _position;
        }
    }

    public class ProjectPosition
    {
        public ProjectPosition(double eastWest, double northSouth, double elevation, double angle)
        {
            EastWest = eastWest;
            NorthSouth = northSouth;
            Elevation = elevation;
            Angle = angle;
        }

        public double EastWest { get; }
        public double NorthSouth { get; }
        public double Elevation { get; }
        public double Angle { get; }
    }
}
