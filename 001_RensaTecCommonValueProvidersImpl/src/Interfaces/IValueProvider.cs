namespace RensaTec.Common.ValueProviders.Interfaces
{
    /// <summary>
    /// Source of a value computed from an input, so tools can swap one provider for another.
    /// </summary>
    public interface IValueProvider<TIn, TOut>
    {
        TOut Provide(TIn input);
    }
}
