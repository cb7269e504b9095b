using time.track.logic;

namespace time.track
{
    /// <summary>
    /// Daily summary per employee, as the day resume page opens it for a week: the day resume
    /// report with the title given at creation.
    /// </summary>
    public class EmplDayResumeMovs_WeekXtraReport : EmplDayResumeMovsXtraReport
    {
        public EmplDayResumeMovs_WeekXtraReport(Logic logic, string title)
            : base(logic)
        {
            // The title given at creation is the default; a non-empty title given to addData replaces it.
            if (!string.IsNullOrEmpty(title))
                xrLabelReportTitle.Text = title;
        }
    }
}
