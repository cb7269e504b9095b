using System.Drawing;
using DevExpress.XtraReports.UI;

namespace time.track
{
    /// <summary>
    /// The production report the production screen opens in the report designer: one line per
    /// production record of its table "TaskManagement" (task, employee, units, start, end,
    /// quantity, minutes, index), under a title.
    /// </summary>
    public class DesignReportTaskManagementProduction : XtraReport
    {
        public DesignReportTaskManagementProduction()
        {
            ReportHeaderBand header = new ReportHeaderBand { HeightF = 30F };
            header.Controls.Add(new XRLabel
            {
                Text = FormMain.resources.GetString("reportTaskManagementProduction") ?? "Production",
                LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F),
                SizeF = new SizeF(650F, 25F),
                Font = new Font("Tahoma", 12F, FontStyle.Bold)
            });

            DetailBand detail = new DetailBand { HeightF = 20F };
            string[] fields = { "TaskManagementName", "Name", "TaskManagementUnitsName", "StartDate", "EndDate", "Quantity", "NumberMinutes", "Index" };
            float[] widths = { 120F, 120F, 60F, 90F, 90F, 60F, 60F, 50F };
            float x = 0F;
            for (int i = 0; i < fields.Length; i++)
            {
                detail.Controls.Add(new XRLabel { Text = "[" + fields[i] + "]", LocationFloat = new DevExpress.Utils.PointFloat(x, 0F), SizeF = new SizeF(widths[i], 20F), Font = new Font("Tahoma", 8F) });
                x += widths[i];
            }

            Bands.AddRange(new Band[] { header, detail });
            DataMember = "TaskManagement";
        }
    }
}
