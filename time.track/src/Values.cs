namespace time.track
{
    /// <summary>
    /// Values of the program the screens read by name.
    /// </summary>
    public static class Values
    {
        /// <summary>
        /// The program's language (PT, EN...), as its parameters give it.
        /// </summary>
        public static string LANGUAGE
        {
            get { return Parametro.appParameters.Language; }
        }
    }
}
