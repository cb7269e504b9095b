namespace time.track
{
    /// <summary>
    /// The edit masks of the screens' editors.
    /// </summary>
    public static class FormatStrings
    {
        /// <summary>
        /// A number of minutes (the hour bank's limits are kept in minutes).
        /// </summary>
        public const string reformatToHoursMinutes = "n0";
    }
}
