// Stand-in for Revit's API (Revit is not on these machines): empty MEP classes, only so that the
// project's usings of these namespaces resolve.
namespace Autodesk.Revit.DB.Mechanical
{
    public class Space
    {
    }
}

namespace Autodesk.Revit.DB.Plumbing
{
    public class Pipe
    {
    }
}
