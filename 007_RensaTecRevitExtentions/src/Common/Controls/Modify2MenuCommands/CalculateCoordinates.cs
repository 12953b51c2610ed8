using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Globalization;

namespace RensaTec.Revit.Extentions.Common.Controls.Modify2MenuCommands
{
    /// <summary>
    /// Writes the coordinates of an element's location as text, in whole millimetres.
    /// </summary>
    public class CalculateCoordinates
    {
        public enum CurveCalculationtype
        {
            StartPoint,
            MiddlePoint,
            EndPoint
        }

        /// <summary>
        /// Revit's internal unit is the foot.
        /// </summary>
        private const double MillimetresPerFoot = 304.8;

        private readonly UIApplication _uiApp;
        private readonly bool _sharedCoordinates;

        /// <summary>
        /// With sharedCoordinates, points are given in the shared coordinates of the active
        /// document, else in its internal coordinates.
        /// </summary>
        public CalculateCoordinates(UIApplication uiApp, bool sharedCoordinates)
        {
            _uiApp = uiApp;
            _sharedCoordinates = sharedCoordinates;
        }

        /// <summary>
        /// "X=…;Y=…;Z=…" of the element's location point, or of the chosen point of its location
        /// curve; "" for an element with neither.
        /// </summary>
        public string CalculateCoordinatess(Element element, CurveCalculationtype pointType)
        {
            XYZ point;
            if (element.Location is LocationPoint locationPoint)
            {
                point = locationPoint.Point;
            }
            else if (element.Location is LocationCurve locationCurve)
            {
                Curve curve = locationCurve.Curve;
                switch (pointType)
                {
                    case CurveCalculationtype.StartPoint: point = curve.GetEndPoint(0); break;
                    case CurveCalculationtype.MiddlePoint: point = curve.Evaluate(0.5, true); break;
                    default: point = curve.GetEndPoint(1); break;
                }
            }
            else
            {
                return "";
            }

            if (_sharedCoordinates)
            {
                point = ToSharedCoordinates(point);
            }
            return "X=" + ToMillimetres(point.X) + ";Y=" + ToMillimetres(point.Y) + ";Z=" + ToMillimetres(point.Z);
        }

        /// <summary>
        /// Turns the point about Z by the project's angle, then moves it by its position.
        /// </summary>
        private XYZ ToSharedCoordinates(XYZ point)
        {
            ProjectPosition position = _uiApp.ActiveUIDocument.Document.ActiveProjectLocation.GetProjectPosition(XYZ.Zero);
            double cos = Math.Cos(position.Angle);
            double sin = Math.Sin(position.Angle);
            return new XYZ(
                point.X * cos - point.Y * sin + position.EastWest,
                point.X * sin + point.Y * cos + position.NorthSouth,
                point.Z + position.Elevation);
        }

        private static string ToMillimetres(double feet)
        {
            return Convert.ToInt64(Math.Round(feet * MillimetresPerFoot)).ToString(CultureInfo.InvariantCulture);
        }
    }
}
