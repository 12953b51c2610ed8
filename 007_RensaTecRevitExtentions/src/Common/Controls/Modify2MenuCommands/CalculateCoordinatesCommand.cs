/*
 * Fills a named text parameter on each given element with a coordinate string computed for the
 * chosen point type, and separately reports whether every element belongs to the document active
 * in the UI.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using RensaTec.ElementUtils;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

namespace RensaTec.Revit.Extentions.Common.Controls.Modify2MenuCommands
{
    public class CalculateCoordinatesCommand
    {
        public static bool SetCalculateCoordinatesMenu(List<Element> elements, UIApplication uiApp)
        {
            foreach (Element item in elements)
            {
                // Stops at the first element from another document; an empty list yields true.
                if (!DocumentUtils.IsActiveUIDocument(uiApp, item.Document)) { return false; }
            }
            return true;
        }
        public static void CalculateCoordinates(CalculateCoordinates.CurveCalculationtype pointType, string parameterName, List<Element> elements, UIApplication uiApp)
        {
            // One calculator instance serves every element in the loop.
            CalculateCoordinates calculateCoordinates = new CalculateCoordinates(uiApp, true);
            foreach (Element item in elements)
            {
                Parameter parameter = ParameterUtilsAc.GetParameter(item, parameterName);
                // Elements lacking the parameter, or whose parameter is not text, are skipped
                // without error.
                if (parameter != null && parameter.Definition.GetDataType() == SpecTypeId.String.Text)
                {
                    string value = calculateCoordinates.CalculateCoordinatess(item, pointType);
                    parameter.Set(value);
                }
            }
        }
    }
}
