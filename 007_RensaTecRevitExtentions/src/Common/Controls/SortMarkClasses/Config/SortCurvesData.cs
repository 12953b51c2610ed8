/*
 * Pairs a model curve with geometry derived from it, plus a list of per-element records gathered
 * against that curve.
 */
namespace RensaTec.Revit.Extentions.Common.Controls.SortMarkClasses.Config
{
    using System;
    using System.Collections.Generic;
    using Autodesk.Revit.DB;
    using RensaTec.Geometry.Extensions;


    public class SortCurvesData
    {
        public ModelCurve CurveElement { get; private set; }
        public Curve Curve { get; private set; }
        public Curve CurveUnbound { get; private set; }
        /// <summary>
        /// The constructor leaves this and Elements' contents unset, so callers must fill them.
        /// </summary>
        public Curve CurveLengthenedByTolerance { get; set; }
        public Plane StartPlane { get; set; }
        public List<ElementData> Elements { get; set; } = new List<ElementData>();

        /// <summary>
        /// Throws on a null modelCurve; a non-null c replaces the element's own GeometryCurve.
        /// </summary>
        public SortCurvesData(ModelCurve modelCurve, Curve c)
        {
            if (modelCurve == null)
            {
                throw new ArgumentNullException("modelCurve", "Model curve can not be null");
            }

            this.CurveElement = modelCurve;

            if (c != null)
            {
                this.Curve = c;
            }
            else
            {
                this.Curve = modelCurve.GeometryCurve;
            }

            // Built from whichever curve was chosen above, using its first end point and its
            // direction.
            this.StartPlane = this.Curve.GetEndPoint(0).NewPlane(this.Curve.Direction());
            // MakeUnbound changes a curve in place, so it runs on a clone to keep Curve bound.
            this.CurveUnbound = this.Curve.Clone();
            this.CurveUnbound.MakeUnbound();
        }
    }


    public class ElementData
    {
        public Element Element { get; set; }

        public string SMmark { get; set; }

        public string OrderingMark { get; set; }

        public string ElementUID { get; set; }

        public XYZ LP { get; set; }

        public XYZ LPOnC { get; set; }
    }
}
