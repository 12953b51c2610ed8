// Stand-in for Revit's API (Revit is not on these machines): elements, ids and locations, with
// only the members the project's code calls and what tests need to build their inputs.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(long value)
        {
            Value = value;
        }

        public long Value { get; }

        public override string ToString()
        {
            return Value.ToString();
        }
    }

    public class Element
    {
        /// <summary>
        /// Revit elements have no public constructor and are made by the API's create calls. Here,
        /// constructing one adds it to the document, which numbers ids 1, 2, 3 in creation order.
        /// </summary>
        public Element(Document document)
        {
            Document = document;
            UniqueId = Guid.NewGuid().ToString();
            Id = document.Add(this);
        }

        public ElementId Id { get; }
        public string UniqueId { get; set; }
        public Document Document { get; }
        public Location Location { get; set; }
        public List<Parameter> Parameters { get; } = new List<Parameter>();

        public Parameter LookupParameter(string name)
        {
            return Parameters.Find(p => p.Definition.Name == name);
        }
    }

    public class FamilySymbol : Element
    {
        public FamilySymbol(Document document) : base(document)
        {
        }
    }

    public class ModelCurve : Element
    {
        public ModelCurve(Document document, Curve geometryCurve) : base(document)
        {
            GeometryCurve = geometryCurve;
        }

        public Curve GeometryCurve { get; set; }
    }

    public class Location
    {
    }

    public class LocationPoint : Location
    {
        public LocationPoint(XYZ point)
        {
            Point = point;
        }

        public XYZ Point { get; set; }
    }

    public class LocationCurve : Location
    {
        public LocationCurve(Curve curve)
        {
            Curve = curve;
        }

        public Curve Curve { get; set; }
    }
}
