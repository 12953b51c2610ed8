/*
 * Checks that ElementsProviderOfType filters a document's elements by class: of a family symbol, a
 * plain element and a model curve, only the symbol is returned.
 */
using System.Linq;
using Autodesk.Revit.DB;
using RensaTec.Common.ValueProviders.Implementations.ElementValues;
using Xunit;

namespace RensaTec.Tests
{
    public class ValueProvidersTests
    {
        [Fact]
        public void ProvideReturnsOnlyElementsOfTheClass()
        {
            var doc = new Document();
            var symbol = new FamilySymbol(doc);
            new Element(doc);
            new ModelCurve(doc, Line.CreateBound(XYZ.Zero, new XYZ(1, 0, 0)));

            var elements = new ElementsProviderOfType(typeof(FamilySymbol)).Provide(doc);

            Assert.Same(symbol, elements.Single());
        }
    }
}
