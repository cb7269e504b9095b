using System;
using System.Data;
using time.track.logic;
using time.track.utils.Shared;

namespace time.track {
    public partial class EmplOrdainedSheetCompletedXtraReport : DevExpress.XtraReports.UI.XtraReport {
        readonly Logic _logic;
        DataTable result;
        readonly DataTable employeeDetails;
        decimal totalValueBase, totalSubVacances, totalFood, totalOthersf, totalCPrevid, totalIRS, totalSeal, totalOthers, totalLiquid;
        decimal totalLoan, totalSubTransp, totalHoursExtra;

        public EmplOrdainedSheetCompletedXtraReport(Logic logic) {
            InitializeComponent();
            InitializeLanguageResource();

            result = new DataTable();
            employeeDetails = new DataTable();
            _logic = logic;
        }

        public void InitializeLanguageResource() {
            xrLabelReportTitle.Text = logic.Resources.Localization.Resx.OrderSheet;
        }

        public void AddData(DataTable data, DateTime start, DateTime stop) {
            xrLabelUsername.Text = _logic.Parameters.UserAutentication.Login;
            xrLabelStartDate.Text = start.ToString("dd-MM-yyyy");
            xrLabelEndDate.Text = stop.ToString("dd-MM-yyyy");
            TextCompanyName.Text = _logic.Parameters.ParametersDto.CompanyName;
            TextCompanyNIF.Text = _logic.Parameters.ParametersDto.CompanyNIF;

            result = data.Copy();
            DataSource = result;

            totalValueBase = 0; totalSubVacances = 0; totalFood = 0; totalLoan = 0; totalOthersf = 0; totalCPrevid = 0; totalIRS = 0; totalSeal = 0; totalOthers = 0; totalLiquid = 0;
            totalSubTransp = 0; totalHoursExtra = 0;
        }

        private void EmplDayResumeMovsXtraReport_DataSourceRowChanged(object sender, DevExpress.XtraReports.UI.DataSourceRowEventArgs e) {
            DataRowView item = (DataRowView)GetCurrentRow();
            string filterString = $"idEmployee = '{item[property: "idEmployee"].ToString().Replace("'", "''")}'";
            DataTable resultTable = Utils.FilterTable(result.Copy(), filterString);
            for (int i = 0; i < resultTable.Rows.Count; i++) {
                decimal valueBase = decimal.Parse(resultTable.Rows[i][columnName: "valueBase"].ToString().Replace(oldValue: "\u00A0", newValue: "")),
                    subVacances = decimal.Parse(resultTable.Rows[i][columnName: "subVacances"].ToString().Replace(oldValue: "\u00A0", newValue: "")),
                    loan = decimal.Parse(resultTable.Rows[i][columnName: "loan"].ToString().Replace(oldValue: "\u00A0", newValue: "")),
                    food = decimal.Parse(resultTable.Rows[i][columnName: "food"].ToString().Replace(oldValue: "\u00A0", newValue: "")),
                    othersf = decimal.Parse(resultTable.Rows[i][columnName: "othersf"].ToString().Replace(oldValue: "\u00A0", newValue: "")),
                    cprevid = decimal.Parse(resultTable.Rows[i][columnName: "cprevid"].ToString().Replace(oldValue: "\u00A0", newValue: "")),
                    irs = decimal.Parse(resultTable.Rows[i][columnName: "irs"].ToString().Replace(oldValue: "\u00A0", newValue: "")),
                    seal = decimal.Parse(resultTable.Rows[i][columnName: "seal"].ToString().Replace(oldValue: "\u00A0", newValue: "")),
                    others = decimal.Parse(resultTable.Rows[i][columnName: "others"].ToString().Replace(oldValue: "\u00A0", newValue: "")),
                    totalLiquid = decimal.Parse(resultTable.Rows[i][columnName: "totalLiquid"].ToString().Replace(oldValue: "\u00A0", newValue: "")),
                    subTransp = decimal.Parse(resultTable.Rows[i][columnName: "subTransp"].ToString().Replace(oldValue: "\u00A0", newValue: "")),
                    hoursExtra = decimal.Parse(resultTable.Rows[i][columnName: "hoursExtra"].ToString().Replace(oldValue: "\u00A0", newValue: ""));

                this.totalValueBase += valueBase;
                this.totalSubVacances += subVacances;
                this.totalLoan += loan;
                this.totalFood += food;
                this.totalOthersf += othersf;
                this.totalCPrevid += cprevid;
                this.totalIRS += irs;
                this.totalSeal += seal;
                this.totalOthers += others;
                this.totalLiquid += totalLiquid;
                this.totalSubTransp += subTransp;
                this.totalHoursExtra += hoursExtra;
            }

            xrTableCellTotalValueBase.Text = string.Format(format: "{0:0,0.0}", SharedUtils.GetDouble(totalValueBase.ToString(), 0));
            xrTableCellTotalSubVacances.Text = string.Format(format: "{0:0,0.0}", SharedUtils.GetDouble(totalSubVacances.ToString(), 0));
            xrTableCellTotalFood.Text = string.Format(format: "{0:0,0.0}", SharedUtils.GetDouble(totalFood.ToString(), 0));
            xrTableCellTotalLoan.Text = string.Format(format: "{0:0,0.0}", SharedUtils.GetDouble(totalLoan.ToString(), 0));
            xrTableCellTotalSubTransp.Text = string.Format(format: "{0:0,0.0}", SharedUtils.GetDouble(totalSubTransp.ToString(), 0));
            xrTableCellTotalHoursExtra.Text = string.Format(format: "{0:0,0.0}", SharedUtils.GetDouble(totalHoursExtra.ToString(), 0));
            xrTableCellTotalCPrevid.Text = string.Format(format: "{0:0,0.0}", SharedUtils.GetDouble(totalCPrevid.ToString(), 0));
            xrTableCellTotalIRS.Text = string.Format(format: "{0:0,0.0}", SharedUtils.GetDouble(totalIRS.ToString(), 0));
            xrTableCellTotalLiquid.Text = string.Format(format: "{0:0,0.0}", SharedUtils.GetDouble(totalLiquid.ToString(), 0));
        }
    }
}
