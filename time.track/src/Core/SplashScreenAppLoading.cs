/*
 * Splash form laid out by its designer part. The enum names commands for status text, version and
 * company, and ProcessCommand hands each command to the base class.
 */
using System;
using DevExpress.XtraSplashScreen;

namespace time.track.Core
{
    public partial class SplashScreenAppLoading : SplashScreen
    {
        public enum SplashScreenCommand
        {
            Text,
            Version,
            Company
        }

        public SplashScreenAppLoading()
        {
            InitializeComponent();
        }

        public override void ProcessCommand(Enum cmd, object arg)
        {
            base.ProcessCommand(cmd, arg);
        }
    }
}
