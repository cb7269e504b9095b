using System;

namespace time.track
{
    /// <summary>
    /// The errors a screen catches: shown and logged by the main window.
    /// </summary>
    public static class ErrorHandler
    {
        public static void ExceptionMessage(Exception exception, string where)
        {
            FormMain.Instance.HandleException(exception, where);
        }
    }
}
