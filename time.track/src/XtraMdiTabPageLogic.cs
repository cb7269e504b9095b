namespace time.track
{
	/// <summary>
	/// How FormMain shows a screen's report in a tab of its own (FormMain.OpenReport).
	/// </summary>
	public static class XtraMdiTabPageLogic
	{
		public enum Style
		{
			Paint
		}
	}
}
