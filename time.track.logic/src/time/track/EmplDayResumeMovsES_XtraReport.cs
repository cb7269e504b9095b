using time.track.logic;

namespace time.track
{
    /// <summary>
    /// Daily summary per employee: entries and exits of each day, as the day resume movements page
    /// opens it (the day resume report).
    /// </summary>
    public class EmplDayResumeMovsES_XtraReport : EmplDayResumeMovsXtraReport
    {
        public EmplDayResumeMovsES_XtraReport(Logic logic)
            : base(logic)
        {
        }
    }
}
