namespace time.track.framework
{
    public static class Enums
    {
        /// <summary>
        /// How the program was started (ADlogin: through the Active Directory login).
        /// </summary>
        public enum RunReason
        {
            Normal,
            ADlogin
        }
    }
}
