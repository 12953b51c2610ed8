using System.Linq;

namespace RensaTec.Utilities
{
	public static class StringUtils
	{
		/// <summary>
		/// Characters a Windows file name can't hold. The folder separators are not among them,
		/// since names may carry subfolders.
		/// </summary>
		private const string InvalidFileNameChars = "<>:\"|?*";

		/// <summary>
		/// Symbols Revit refuses in names.
		/// </summary>
		private const string InvalidNameSymbols = "\\:{}[]|;<>?`~";

		/// <summary>
		/// Drops the characters a Windows file name can't hold, control characters included.
		/// </summary>
		public static string PrepareFileName(string name)
		{
			return new string(name.Where(c => c >= ' ' && InvalidFileNameChars.IndexOf(c) < 0).ToArray());
		}

		/// <summary>
		/// True when the name holds none of the symbols Revit refuses in names.
		/// </summary>
		public static bool CheckForValidName(string name)
		{
			return name.IndexOfAny(InvalidNameSymbols.ToCharArray()) < 0;
		}
	}
}
