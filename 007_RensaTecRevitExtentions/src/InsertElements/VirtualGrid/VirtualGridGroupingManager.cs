/*
 * Implements the grouping-manager interface for virtual grids by handing a space and group ID to
 * RvtGroup and returning its family instances.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System.Collections.Generic;

namespace RensaTec.Revit.Extentions.InsertElements.VirtualGrid
{
    public class VirtualGridGroupingManager : Grouping.IGroupingManager
    {
        public List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            // Arguments pass through unchecked, so null or empty values reach RvtGroup as given.
            return InsertElements.Grouping.RvtGroup.GetGroupElementsVG(space, groupID);
        }
    }
}
