namespace time.track
{
    /// <summary>
    /// The filters the worked-hours and hour-bank reports share (employees, period, search, report):
    /// its resources (ReportWorkedHoursFilters.resx, embedded by its path as
    /// time.track.src.ReportWorkedHoursFilters) hold their captions, which those screens read.
    /// </summary>
    public class ReportWorkedHoursFilters
    {
        public static readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager("time.track.src.ReportWorkedHoursFilters", typeof(ReportWorkedHoursFilters).Assembly);
    }
}
