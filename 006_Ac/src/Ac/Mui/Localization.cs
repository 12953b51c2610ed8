using System.Resources;

namespace Ac.Mui
{
	/// <summary>
	/// Texts shown to the user, read from Localization.resx beside this file.
	/// </summary>
	public static class Localization
	{
		private static readonly ResourceManager Resources = new ResourceManager(typeof(Localization));

		public static string GetString(string key)
		{
			return Resources.GetString(key);
		}
	}
}
