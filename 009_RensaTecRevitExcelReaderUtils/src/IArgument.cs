namespace RensaTec.Revit.ExcelReader.Utils
{
    /// <summary>
    /// A value handed to a reader as an argument.
    /// </summary>
    public interface IArgument<T>
    {
        T Value { get; }
    }
}
