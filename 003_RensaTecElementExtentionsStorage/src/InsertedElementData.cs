/*
 * Keeps a list of pairs linking a related Revit element to an element inserted for it, and removes
 * the first pair whose inserted element matches by UniqueId. Both AddItem overloads end in the one
 * that recreates a null list.
 */
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB;
using System.Collections.Generic;


namespace RensaTec.ElementExtentions.StorageClasses
{
    public class InsertedElementData
    {
        /// <summary>
        /// Public field, so callers may replace or null it; AddItem and Delete both allow for null.
        /// </summary>
        public List<InsertedElementDataItem> Items;
        public InsertedElementData()
        {


            Items = new List<InsertedElementDataItem>();
        }
        public InsertedElementDataItem AddItem(Element RelatedElement, Element InsertedElement)
        {
            InsertedElementDataItem I = new InsertedElementDataItem();
            I.RelatedElement = RelatedElement;
            I.InsertedElement = InsertedElement;
            AddItem(I);
            return I;
        }
        public void AddItem(InsertedElementDataItem item)
        {

            if (Items == null)
            {
                Items = new List<InsertedElementDataItem>();
            }
            Items.Add(item);


        }
        public void Delete(Element Inserted)
        {
            if (Items!=null)
            {
                foreach (InsertedElementDataItem i in Items)
                {
                    if (i.InsertedElement.UniqueId == Inserted.UniqueId)
                    {
                        Items.Remove(i);

                        // Returning at once matters: continuing the foreach after Remove would
                        // make the enumerator throw InvalidOperationException, so only the first
                        // match is removed.
                        return;
                    }
                }
            }
        }
    }
}
