using DevExpress.XtraSplashScreen;

namespace time.track
{
	/// <summary>
	/// The wait form a screen shows while it works.
	/// </summary>
	public static class WaitFormHelper
	{
		public static void CloseWaitForm()
		{
			SplashScreenManager.CloseForm(false);
		}
	}
}
