/*
 * Two-valued outcome enums for validation and reading: success or failure.
 */
namespace RensaTec.Utilities.XMLUtils
{
  public enum ValidationResult
  {
    Success,
    Failed
  }
    
  public enum ReadResult
  {
    Success,
    Failed
  }
}
