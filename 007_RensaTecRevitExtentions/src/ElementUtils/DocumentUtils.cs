using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace RensaTec.ElementUtils
{
    public static class DocumentUtils
    {
        /// <summary>
        /// True when the document is the one open in the active view of the application.
        /// </summary>
        public static bool IsActiveUIDocument(UIApplication uiApp, Document document)
        {
            return uiApp.ActiveUIDocument != null && uiApp.ActiveUIDocument.Document.Equals(document);
        }
    }
}
