using System.Windows.Forms;

namespace time.track.framework
{
    /// <summary>
    /// Errors the screens report and how they are shown.
    /// </summary>
    public static class ServerModule
    {
        public static class Enums
        {
            /// <summary>
            /// SEC*: security (login) errors.
            /// </summary>
            public enum TTError
            {
                SEC1
            }
        }

        public static class ServerModuleUtils
        {
            /// <summary>
            /// The icon of the message box that shows the error.
            /// </summary>
            public static MessageBoxIcon GetErrorIcon(Enums.TTError error)
            {
                switch (error)
                {
                    case Enums.TTError.SEC1:
                        return MessageBoxIcon.Error;
                    default:
                        return MessageBoxIcon.Warning;
                }
            }
        }
    }
}
