/*
 * Checks that QuickFactory builds each object by calling the delegate it was given with the helper
 * value, and that a null delegate throws ArgumentNullException.
 */
using System;
using Ac.Revit.SmartBrowserDock.Common.Construction;
using Xunit;

namespace RensaTec.Tests
{
    public class AcTests
    {
        [Fact]
        public void QuickFactoryBuildsThroughItsDelegate()
        {
            var factory = new QuickFactory<string, int>(helper => "item" + helper);

            Assert.Equal("item7", factory.Construct(7));
        }

        [Fact]
        public void QuickFactoryRefusesANullDelegate()
        {
            Assert.Throws<ArgumentNullException>(() => new QuickFactory<string, int>(null));
        }
    }
}
