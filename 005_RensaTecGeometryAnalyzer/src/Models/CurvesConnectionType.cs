/*
 * Names three connection states for curves; None is the default value.
 */
namespace RensaTec.GeometryAnalyzer.Models {
    public enum CurvesConnectionType {
        None,
        AreEqual,
        Common,
    }
}
