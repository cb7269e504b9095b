namespace time.track.framework.Core
{
    /// <summary>
    /// The language codes Shared.Rm_GetString takes.
    /// </summary>
    public static class LCultures
    {
        public const string PT = "PT";
        public const string EN = "EN";
        public const string FR = "FR";
        public const string ES = "ES";
    }
}
