/*
 * Returns, for a Revit Document, a list of elements gathered by CollectorUtils using a type fixed
 * at construction.
 */
using RensaTec.Common.ValueProviders.Interfaces;

using System;
using System.Collections.Generic;

using Autodesk.Revit.DB;

using RensaTec.ElementUtils;

namespace RensaTec.Common.ValueProviders.Implementations.ElementValues
{
    public class ElementsProviderOfType : IValueProvider<Document, List<Element>>
    {
        /// <summary>
        /// Set once by the constructor and passed unchanged to the collector on every Provide call.
        /// </summary>
        private Type _type;

        public ElementsProviderOfType(Type type)
        {
            _type = type;
        }

        public List<Element> Provide(Document doc)
        {
            return CollectorUtils.GetElementsOfCategoryClass(doc, _type);
        }
    }
}
