using System.IO;

namespace RensaTec.Utilities
{
	/// <summary>
	/// File system calls used by the path helpers; errors are passed on to the caller.
	/// </summary>
	public static class InputOutputUtilities
	{
		public static bool DirectoryExists(string path)
		{
			return Directory.Exists(path);
		}

		public static void CreateDirectory(string path)
		{
			Directory.CreateDirectory(path);
		}

		/// <summary>
		/// A file in use gives the file system's exception.
		/// </summary>
		public static void DeleteFile(string path)
		{
			File.Delete(path);
		}
	}
}
