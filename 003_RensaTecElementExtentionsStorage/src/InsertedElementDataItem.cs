using Autodesk.Revit.DB;

namespace RensaTec.ElementExtentions.StorageClasses
{
    /// <summary>
    /// One pair of InsertedElementData: the element inserted and the element it relates to.
    /// </summary>
    public class InsertedElementDataItem
    {
        public Element RelatedElement;
        public Element InsertedElement;
    }
}
