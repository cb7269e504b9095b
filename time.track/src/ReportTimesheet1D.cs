using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace time.track
{
    /// <summary>
    /// The timesheet report the ReportTimesheet screen saves as its layout and previews: the
    /// period, departments and description above, a group per employee (number, name) with a
    /// line per day (date, day, schedule, the four entry/exit pairs, expected, effective, less,
    /// more and extra hours, absences) and the employee's month totals below.
    /// </summary>
    public class ReportTimesheet1D : XtraReport
    {
        public const string ReportName = "ReportTimesheet1D";

        public static XtraReport GetReport1()
        {
            return new ReportTimesheet1D();
        }

        public ReportTimesheet1D()
        {
            Name = ReportName;
            Parameters.AddRange(new Parameter[] {
                new Parameter { Name = "startDate", Type = typeof(System.DateTime) },
                new Parameter { Name = "endDate", Type = typeof(System.DateTime) },
                new Parameter { Name = "departments" },
                new Parameter { Name = "description" } });

            ReportHeaderBand header = new ReportHeaderBand();
            header.Controls.AddRange(new XRControl[] {
                Label("[Parameters.description]", null),
                Label("[Parameters.startDate]", "{0:yyyy-MM-dd}"),
                Label("[Parameters.endDate]", "{0:yyyy-MM-dd}"),
                Label("[Parameters.departments]", null) });

            GroupHeaderBand employee = new GroupHeaderBand();
            employee.GroupFields.Add(new GroupField("idEmployee"));
            employee.Controls.AddRange(new XRControl[] { Label("[rhEmployeeNumber]", null), Label("[name]", null) });

            DetailBand day = new DetailBand();
            day.Controls.AddRange(new XRControl[] {
                Label("[date]", "{0:yyyy-MM-dd}"), Label("[weekDayName]", null), Label("[schedule]", null),
                Label("[movEntry1]", null), Label("[movExit1]", null), Label("[movEntry2]", null), Label("[movExit2]", null),
                Label("[movEntry3]", null), Label("[movExit3]", null), Label("[movEntry4]", null), Label("[movExit4]", null),
                Label("[expectedHours]", null), Label("[efectiveHours]", null), Label("[lessHours]", null), Label("[plusHours]", null),
                Label("[extraHours]", null), Label("[absenceInfo]", null) });

            GroupFooterBand totals = new GroupFooterBand();
            totals.Controls.AddRange(new XRControl[] { Label("[lessHoursMonth]", null), Label("[plusHoursMonth]", null), Label("[extraHOursMonth]", null) });

            foreach (Band band in new Band[] { header, employee, day, totals })
                Line(band);
            Bands.AddRange(new Band[] { new TopMarginBand(), header, employee, day, totals, new BottomMarginBand() });
        }

        private static XRLabel Label(string text, string format)
        {
            return new XRLabel { Text = text, TextFormatString = format, WidthF = 45F };
        }

        /// <summary>Places a band's labels side by side, in the order given.</summary>
        private static void Line(Band band)
        {
            float left = 0F;
            foreach (XRControl label in band.Controls)
            {
                label.LocationFloat = new DevExpress.Utils.PointFloat(left, 0F);
                left += label.WidthF;
            }
        }
    }

    /// <summary>The timesheet's second layout, saved beside the first.</summary>
    public class ReportTimesheet2D : ReportTimesheet1D
    {
        public new const string ReportName = "ReportTimesheet2D";

        public new static XtraReport GetReport1()
        {
            return new ReportTimesheet2D();
        }

        public ReportTimesheet2D()
        {
            Name = ReportName;
        }
    }

    /// <summary>The timesheet's third layout, saved beside the first.</summary>
    public class ReportTimesheet3D : ReportTimesheet1D
    {
        public new const string ReportName = "ReportTimesheet3D";

        public new static XtraReport GetReport1()
        {
            return new ReportTimesheet3D();
        }

        public ReportTimesheet3D()
        {
            Name = ReportName;
        }
    }
}
