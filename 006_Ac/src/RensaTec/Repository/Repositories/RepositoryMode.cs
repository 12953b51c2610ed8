namespace RensaTec.Repository.Repositories
{
	/// <summary>
	/// Режим работы репозитория
	/// </summary>
	public enum RepositoryMode
	{
		/// <summary>
		/// Полный доспуп к базе данных. Возможность чтения и записи.
		/// </summary>
		Full = 0b000,

		/// <summary>
		/// Доступ к базе данных только для чтения.
		/// </summary>
		Read = 0b001,
	}
}
