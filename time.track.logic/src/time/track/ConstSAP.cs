namespace time.track
{
    /// <summary>
    /// The SAP exports that write a file through <see cref="time.track.logic.SAP.createFile"/>: each value
    /// names the export and its file.
    /// </summary>
    public static class ConstSAP
    {
        public const string ABSENCES = "Absences";
        public const string CHANGE_PLAN = "ChangeSchedule";
        public const string CHANGE_SCALES = "ChangeScale";
    }
}
