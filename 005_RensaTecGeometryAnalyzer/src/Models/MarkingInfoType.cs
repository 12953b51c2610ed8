/*
 * Tags marking info as Beam or Dummy; Beam is the default value.
 */
namespace RensaTec.GeometryAnalyzer.Models {
    public enum MarkingInfoType {
        Beam,
        Dummy,
    }
}
