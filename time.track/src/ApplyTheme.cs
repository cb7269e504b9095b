using DevExpress.LookAndFeel;

namespace time.track
{
    /// <summary>
    /// The program's look (the skin of its settings, Parametro.appParameters.DefaultLookAndFeel)
    /// given to the panels that build themselves outside FormMain's look.
    /// </summary>
    public class ApplyTheme
    {
        private static readonly ApplyTheme instance = new ApplyTheme();

        public static ApplyTheme Instance
        {
            get { return instance; }
        }

        private ApplyTheme()
        {
        }

        private static string SkinName
        {
            get { return Parametro.appParameters != null && !string.IsNullOrEmpty(Parametro.appParameters.DefaultLookAndFeel) ? Parametro.appParameters.DefaultLookAndFeel : UserLookAndFeel.Default.SkinName; }
        }

        /// <summary>
        /// The skin the controls are made with.
        /// </summary>
        public void applyTheme()
        {
            UserLookAndFeel.Default.SetSkinStyle(SkinName);
        }

        /// <summary>
        /// The skin again, once the controls hold their values.
        /// </summary>
        public void setTheme()
        {
            UserLookAndFeel.Default.SetSkinStyle(SkinName);
        }
    }
}
