using System;

namespace time.track.utils
{
    /// <summary>
    /// The kinds of message a screen shows (FormMain.DisplayMessage): its icon.
    /// </summary>
    public enum eMessageType
    {
        Information,
        Success,
        Warning,
        Error
    }

    /// <summary>
    /// Conversions the screens call on values read from grids, trees and errors.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// The value as a whole number: 0 for null, DBNull or text that is no number.
        /// </summary>
        public static int ToInt(this object value)
        {
            if (value == null || value == DBNull.Value)
                return 0;
            int result;
            return int.TryParse(value.ToString(), out result) ? result : 0;
        }

        /// <summary>
        /// The error's message followed by those of the errors inside it.
        /// </summary>
        public static string ExceptionMessage(this Exception exception)
        {
            string message = exception.Message;
            for (Exception inner = exception.InnerException; inner != null; inner = inner.InnerException)
                message += Environment.NewLine + inner.Message;
            return message;
        }
    }
}
