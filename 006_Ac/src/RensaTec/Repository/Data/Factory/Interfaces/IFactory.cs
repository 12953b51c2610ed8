namespace RensaTec.Repository.Data.Factory.Interfaces
{
	/// <summary>
	/// Builds an object of type T from a helper value.
	/// </summary>
	public interface IFactory<T, THelper>
	{
		T Construct(THelper helper);
	}
}
