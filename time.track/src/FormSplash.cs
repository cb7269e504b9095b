using DevExpress.XtraSplashScreen;

namespace time.track
{
    /// <summary>
    /// The program's loading window (Core.SplashScreenAppLoading) shown while it works.
    /// </summary>
    public static class FormSplash
    {
        /// <summary>
        /// Shows the loading window, unless it is shown already.
        /// </summary>
        public static void BringToFront()
        {
            SplashScreenManager.ShowForm(null, typeof(Core.SplashScreenAppLoading), false, false, false);
        }

        /// <summary>
        /// Closes the loading window, if it is shown.
        /// </summary>
        public static void CloseForm()
        {
            SplashScreenManager.CloseForm(false);
        }
    }
}
