namespace RensaTec.ProgressBar
{
	/// <summary>
	/// State of the progress display shared by the whole process.
	/// </summary>
	public static class Progress
	{
		public static bool IsCancelButtonHidden { get; private set; }

		/// <summary>
		/// The cancel button stays hidden from then on.
		/// </summary>
		public static void HideCancelButton()
		{
			IsCancelButtonHidden = true;
		}
	}
}
