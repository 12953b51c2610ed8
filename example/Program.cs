/*
 * Runs the libraries end to end outside Revit. It first sets up the process domain's settings. It
 * then saves an ExampleSettings object to example.xml and reads it back. Last, it builds one
 * document holding a point-located element and a line-located element, gives each a text parameter
 * named Coordinates, and has CalculateCoordinatesCommand write each element's middle point into
 * it.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RensaTec.Revit.Extentions.Common.Controls.Modify2MenuCommands;
using RensaTec.Utilities.AppDomainUtils;

namespace RensaTec.Example
{
    public class ExampleSettings
    {
        public string Name;
        public int Count;
    }

    /// <summary>
    /// Uses the libraries as an add-in would, on the Revit stand-in of stubs/RevitAPI.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            ConfigAppDomain.InitAppDomain("en", "ExampleData", "Settings", "");

            ApplicationData.SerializeXml(new ExampleSettings { Name = "Level 1", Count = 2 }, "example.xml");
            var read = (ExampleSettings)ApplicationData.DeserializeXml(typeof(ExampleSettings), "example.xml");
            Console.WriteLine("Settings saved to " + ApplicationData.GetFilePath("example.xml"));
            Console.WriteLine("Read back: Name=" + read.Name + ", Count=" + read.Count);

            var document = new Document();
            // Coordinates are in feet, so this column prints X=305;Y=610;Z=914: 1, 2 and 3 ft are
            // 304.8, 609.6 and 914.4 mm, rounded.
            var column = new Element(document) { Location = new LocationPoint(new XYZ(1, 2, 3)) };
            // The wall runs from 0 to 10 ft along X, so its middle point at 5 ft prints
            // X=1524;Y=0;Z=0.
            var wall = new Element(document) { Location = new LocationCurve(Line.CreateBound(XYZ.Zero, new XYZ(10, 0, 0))) };
            var elements = new List<Element> { column, wall };
            foreach (Element element in elements)
            {
                // The tests show that only a parameter of text data type, named as in the call
                // below, receives the coordinates.
                element.Parameters.Add(new Parameter(new Definition("Coordinates", SpecTypeId.String.Text)));
            }

            CalculateCoordinatesCommand.CalculateCoordinates(CalculateCoordinates.CurveCalculationtype.MiddlePoint, "Coordinates", elements, new UIApplication(new UIDocument(document)));
            Console.WriteLine("Point-based element: " + column.LookupParameter("Coordinates").AsString());
            Console.WriteLine("Line-based element:  " + wall.LookupParameter("Coordinates").AsString());
        }
    }
}
