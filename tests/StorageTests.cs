/*
 * Exercises the CNC storage classes: change notification on command info, the connection-type
 * predicates and the inserted-element pairs. The predicate test maps each predicate to the
 * space-separated enum names it must accept. The data tests build Elements on a fresh Document to
 * check deletion by UniqueId and the recovery of a null item list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using RensaTec.ElementExtentions.StorageClasses;
using RensaTec.ElementExtentions.StorageClasses.CNC.DataClasses;
using RensaTec.ElementExtentions.StorageClasses.CNC.DataClasses.CncCommandInfoEditor;
using RensaTec.ElementExtentions.StorageClasses.CNC.DataClasses.Connections;
using Xunit;

namespace RensaTec.Tests
{
    public class StorageTests
    {
        [Fact]
        public void EverySetterNotifiesABoundView()
        {
            var info = new CncCommandInfo(CncCommand.None, "G1", 1, 2, 3);
            var changed = new List<string>();
            // Records each PropertyChanged name in the order it is raised, so the assertion checks
            // both which setters notify and in what sequence. Command is set to the value it
            // already holds and must still notify.
            info.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            info.Command = CncCommand.None;
            info.CommandCode = "G2";
            info.DimensionFromStartEnd = 4;
            info.CommandLength = 5;
            info.CommandTolerance = 6;

            Assert.Equal(new[] { "Command", "CommandCode", "DimensionFromStartEnd", "CommandLength", "CommandTolerance" }, changed);
            Assert.Equal("G2", info.CommandCode);
            Assert.Equal(5, info.CommandLength);
        }

        [Fact]
        public void WeldPredicatesMatchTheirConnectionTypes()
        {
            var predicates = new Dictionary<Func<CncConnectionType, bool>, string>
            {
                { CncConnectionTypeExtensions.IsStudStartPoint, "SBE_PEL SBE_PEN SBE_PML SBE_PMN" },
                { CncConnectionTypeExtensions.IsStudEndPoint, "STE_PEL STE_PEN STE_PML STE_PMN" },
                { CncConnectionTypeExtensions.IsPlateOneOfEndPoints, "SBE_PEL SBE_PEN STE_PEL STE_PEN" },
                { CncConnectionTypeExtensions.IsPlateStartPoint, "SM_PSEL SM_PSEN" },
                { CncConnectionTypeExtensions.IsPlateEndPoint, "SM_PEEL SM_PEEN" },
                { CncConnectionTypeExtensions.IsStudWithStudStartPoint, "SM_SSEL SM_SSEN" },
                { CncConnectionTypeExtensions.IsStudWithStudEndPoint, "SM_SEEL SM_SEEN" },
            };
            // Fixing the count at 16 makes this test fail when a member is added, before any
            // expected predicate list can go stale.
            var all = (CncConnectionType[])Enum.GetValues(typeof(CncConnectionType));
            Assert.Equal(16, all.Length);

            foreach (var predicate in predicates)
            {
                // Joining the enum values gives their names in the order GetValues returns them,
                // so each expected string must list its matches in that order.
                Assert.Equal(predicate.Value, string.Join(" ", all.Where(predicate.Key)));
            }
        }

        [Fact]
        public void DeleteRemovesTheFirstPairWithTheSameUniqueId()
        {
            var doc = new Document();
            Element related = new Element(doc), inserted = new Element(doc), other = new Element(doc);
            var data = new InsertedElementData();
            InsertedElementDataItem first = data.AddItem(related, inserted);
            data.AddItem(related, other);
            InsertedElementDataItem second = data.AddItem(other, inserted);

            // The probe is a new Element that only shares the UniqueId, so matching must go by
            // UniqueId rather than by reference. Of the two pairs that hold inserted, only the
            // first one added is expected to go, which takes the count from 3 to 2.
            data.Delete(new Element(doc) { UniqueId = inserted.UniqueId });

            Assert.Same(related, first.RelatedElement);
            Assert.Equal(2, data.Items.Count);
            Assert.DoesNotContain(first, data.Items);
            Assert.Contains(second, data.Items);
        }

        [Fact]
        public void AddItemRestoresANullList()
        {
            var doc = new Document();
            // Items is forced to null to check that AddItem creates a new list before adding.
            var data = new InsertedElementData { Items = null };

            data.AddItem(new Element(doc), new Element(doc));

            Assert.Single(data.Items);
        }
    }
}
