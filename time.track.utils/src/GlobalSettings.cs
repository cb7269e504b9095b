using System;

namespace time.track.utils
{
    /// <summary>
    /// Settings of the running program shared by its parts.
    /// </summary>
    public static class GlobalSettings
    {
        /// <summary>
        /// How the program was started (the back office's time.track.framework.Enums.RunReason).
        /// </summary>
        public static Enum runReason { get; set; }
    }
}
