using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace time.track
{
    /// <summary>
    /// The effective work report the RepEmplEfectiveWork screen saves as its layouts and previews:
    /// the period above, a group per employee (number, name, department) with a line per day
    /// (date, schedule, the five entry/exit pairs, expected, effective, extra and late hours,
    /// absences).
    /// </summary>
    public class EmployeeEfectiveWorkReport : XtraReport
    {
        public const string ReportName = "EmployeeEfectiveWorkReport";

        public static XtraReport GetReport1()
        {
            return new EmployeeEfectiveWorkReport();
        }

        /// <summary>The second layout: the days without the schedule.</summary>
        public static XtraReport GetReport2()
        {
            EmployeeEfectiveWorkReport report = new EmployeeEfectiveWorkReport();
            report.Name = ReportName + "2";
            report.schedule.Visible = false;
            return report;
        }

        /// <summary>The third layout: the days without the absences.</summary>
        public static XtraReport GetReport3()
        {
            EmployeeEfectiveWorkReport report = new EmployeeEfectiveWorkReport();
            report.Name = ReportName + "3";
            report.absences.Visible = false;
            return report;
        }

        readonly XRLabel schedule;
        readonly XRLabel absences;

        public EmployeeEfectiveWorkReport()
        {
            Name = ReportName;
            Parameters.AddRange(new Parameter[] {
                new Parameter { Name = "startDate", Type = typeof(System.DateTime) },
                new Parameter { Name = "endDate", Type = typeof(System.DateTime) } });

            ReportHeaderBand header = new ReportHeaderBand();
            header.Controls.AddRange(new XRControl[] { Label("[Parameters.startDate]", "{0:yyyy-MM-dd}", 58F), Label("[Parameters.endDate]", "{0:yyyy-MM-dd}", 58F) });

            GroupHeaderBand employee = new GroupHeaderBand();
            employee.GroupFields.Add(new GroupField("number"));
            employee.Controls.AddRange(new XRControl[] { Label("[number]", null, 50F), Label("[name]", null, 250F), Label("[depName]", null, 200F) });

            DetailBand day = new DetailBand();
            schedule = Label("[schedule]", null, 62F);
            absences = Label("[absenceInfo]", null, 87F);
            day.Controls.AddRange(new XRControl[] {
                Label("[date]", null, 58F), schedule,
                Label("[movEntry1]", null), Label("[movExit1]", null), Label("[movEntry2]", null), Label("[movExit2]", null),
                Label("[movEntry3]", null), Label("[movExit3]", null), Label("[movEntry4]", null), Label("[movExit4]", null),
                Label("[movEntry5]", null), Label("[movExit5]", null),
                Label("[expectedHours]", null), Label("[efectiveHours]", null), Label("[extraHoursOriginalValue]", null), Label("[lateTime]", null), absences });

            foreach (Band band in new Band[] { header, employee, day })
            {
                float left = 0F;
                foreach (XRControl label in band.Controls)
                {
                    label.LocationFloat = new DevExpress.Utils.PointFloat(left, 0F);
                    left += label.WidthF;
                }
            }
            Bands.AddRange(new Band[] { new TopMarginBand(), header, employee, day, new BottomMarginBand() });
        }

        /// <summary>A label as wide as its text needs in Arial 7 (an hour by default), so the day's line fits the A4 page within its margins (627).</summary>
        private static XRLabel Label(string text, string format, float width = 30F)
        {
            return new XRLabel { Text = text, TextFormatString = format, WidthF = width, Font = new System.Drawing.Font("Arial", 7F) };
        }
    }
}
