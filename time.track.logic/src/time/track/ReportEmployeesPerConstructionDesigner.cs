/*
 * Lays out a report in code: a title, then a bold caption row repeated on each page over one
 * detail row per bound row. Each Columns entry yields a caption cell and a data cell bound by
 * "[field]". setData binds the table.
 */
using System.Data;
using System.Drawing;
using DevExpress.XtraReports.UI;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// Employees per building site: one line per employee and site (site number and name, place,
    /// cost centre, employee number and name, the site's start and end).
    /// </summary>
    public class ReportEmployeesPerConstructionDesigner : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Captions match these fields by index, and both "constructionNumber" and "number" take
        /// the Number caption.
        /// </summary>
        private static readonly string[] Columns = { "constructionNumber", "constructionName", "place", "costCenter", "number", "name", "beginDate", "endDate" };

        private ReportHeaderBand ReportHeader;
        private PageHeaderBand PageHeader;
        private DetailBand Detail;
        private XRLabel xrLabelReportTitle;
        private XRTable xrTableHeader;
        private XRTable xrTableData;

        public ReportEmployeesPerConstructionDesigner()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the rows of ReportEmployeesPerConstructionModel; call before the report is
        /// generated.
        /// </summary>
        public void setData(DataTable data)
        {
            DataSource = data;
        }

        /// <summary>
        /// With eight equal weights, each column gets 650 / 8 = 81.25 of the table width.
        /// </summary>
        private void InitializeComponent()
        {
            string[] captions = { Resx.Number, Resx.Construction, Resx.Place, Resx.CostCenter, Resx.Number, Resx.Name, Resx.StartDate, Resx.EndDate };

            this.ReportHeader = new ReportHeaderBand();
            this.PageHeader = new PageHeaderBand();
            this.Detail = new DetailBand();
            this.xrLabelReportTitle = new XRLabel();
            this.xrTableHeader = new XRTable();
            this.xrTableData = new XRTable();
            XRTableRow header = new XRTableRow();
            XRTableRow data = new XRTableRow();
            for (int i = 0; i < Columns.Length; i++)
            {
                header.Cells.Add(new XRTableCell { Name = "xrTableCellHeader" + Columns[i], Text = captions[i], Weight = 1D });
                data.Cells.Add(new XRTableCell { Name = "xrTableCell" + Columns[i], Text = "[" + Columns[i] + "]", Weight = 1D });
            }

            this.xrLabelReportTitle.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.xrLabelReportTitle.Name = "xrLabelReportTitle";
            this.xrLabelReportTitle.SizeF = new SizeF(650F, 25F);
            this.xrLabelReportTitle.Text = Resx.Employees + " / " + Resx.Constructions;
            this.ReportHeader.Controls.Add(this.xrLabelReportTitle);
            this.ReportHeader.HeightF = 30F;
            this.ReportHeader.Name = "ReportHeader";

            this.xrTableHeader.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.xrTableHeader.Name = "xrTableHeader";
            this.xrTableHeader.SizeF = new SizeF(650F, 20F);
            this.xrTableHeader.Rows.Add(header);
            this.PageHeader.Controls.Add(this.xrTableHeader);
            this.PageHeader.HeightF = 20F;
            this.PageHeader.Name = "PageHeader";

            this.xrTableData.Name = "xrTableData";
            this.xrTableData.SizeF = new SizeF(650F, 20F);
            this.xrTableData.Rows.Add(data);
            this.Detail.Controls.Add(this.xrTableData);
            this.Detail.HeightF = 20F;
            this.Detail.Name = "Detail";

            this.Bands.AddRange(new Band[] { this.ReportHeader, this.PageHeader, this.Detail });
            this.Name = "ReportEmployeesPerConstruction";
            this.DisplayName = Resx.Employees + " / " + Resx.Constructions;
        }
    }
}
