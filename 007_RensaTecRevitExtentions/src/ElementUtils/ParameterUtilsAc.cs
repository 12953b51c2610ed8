using Autodesk.Revit.DB;

namespace RensaTec.ElementUtils
{
    public static class ParameterUtilsAc
    {
        /// <summary>
        /// The element's parameter of that name, or null when it has none.
        /// </summary>
        public static Parameter GetParameter(Element element, string name)
        {
            return element.LookupParameter(name);
        }
    }
}
