using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using time.track.logic;

namespace time.track
{
    /// <summary>
    /// The PHC tasks screen's import dialog: the works PHC made in the period (Start to Stop), the
    /// user checks those to import and Import makes them tasks of the program, as the service's
    /// 'Import PHC tasks' does (task code: the work's number, or its reference when it has none;
    /// cost centre: PHC's, made when the program lacks it; a work already imported is renamed).
    /// </summary>
    public partial class PhcTasksSelect : XtraForm
    {
        private Integration_PHC patternForm;

        private readonly FormMain main;

        /// <summary>
        /// The works listed, with the column "select" the user checks.
        /// </summary>
        private DataTable works;

        public DateTime Start { get; set; }

        public DateTime Stop { get; set; }

        public PhcTasksSelect(FormMain main)
        {
            this.main = main;
            InitializeComponent();
        }

        public void SetPatternFormReference(Integration_PHC control)
        {
            patternForm = control;
        }

        /// <summary>
        /// Lists the works of the period from the PHC database, none checked.
        /// </summary>
        private void PhcTasksSelect_Load(object sender, EventArgs e)
        {
            works = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(patternForm.PhcData.ConnectionString, CommandType.Text, "EXEC [dbo].[PHC_GetTask] @end = @end, @start = @start",
                new SqlParameter("@end", Stop.Date), new SqlParameter("@start", Start.Date)).Tables[0];
            works.Columns.Add("select", typeof(bool)).DefaultValue = false;
            foreach (DataRow row in works.Rows) row["select"] = false;
            gridControl1.DataSource = works;
        }

        /// <summary>
        /// Makes the checked works tasks of the program and closes; with none checked, says so.
        /// </summary>
        private void simpleButtonImport_Click(object sender, EventArgs e)
        {
            DataRow[] selected = works.Select("select = true");
            if (selected.Length == 0)
            {
                main.SetAlertMsg(main.GetLanguageMessage("PleaseSelectAtLeastOneLine"), "TimeTrack Engage", 10, 10, "Error.png");
                return;
            }

            DataLayer.DataLayer db = Parametro.appLogic.Logic.DbMethods;
            DataTable tasks = db.getAllTaskManagement("", true, Oids.oidUsers, false, false, false);
            foreach (DataRow phcRow in selected)
            {
                string code = phcRow["u_nos"].ToString().Trim();
                string codeAux = phcRow["fref"].ToString().Trim();
                string fdesign = phcRow["nmfref"].ToString().Trim().Replace("'", "");
                string name = phcRow["u_nome"].ToString().Trim().Replace("'", "");
                string idCostCenter = phcRow["u_no"].ToString().Trim();
                if (string.IsNullOrEmpty(code) || code == "0" || code == ".")
                {
                    code = codeAux;
                }

                DataTable dtCC = db.GetCostCenterByCode(idCostCenter);
                string idCostCenterT = dtCC != null && dtCC.Rows.Count > 0 ? dtCC.Rows[0]["idCostCenter"].ToString() : db.AddCentrosCusto(Oids.oidCostCenter, name, "", idCostCenter);
                if (idCostCenterT == "-1")
                {
                    continue;
                }

                DataRow[] existing = tasks.Select("code = '" + code.Replace("'", "''") + "' OR code = '" + codeAux.Replace("'", "''") + "' OR codeAuxiliar = '" + codeAux.Replace("'", "''") + "'");
                if (existing.Length > 0)
                {
                    db.UpdateTaskManagementNameAndDevice(existing[0]["idTaskManagement"].ToString(), fdesign, fdesign);
                }
                else
                {
                    db.AddOrUpdateTaskManagement("-1", code, fdesign, Oids.oidTaskManagementProfileTask, 0, code, "", "", "00000000-0000-0000-0000-000000000000", 0, 0, 0, 0d, idCostCenterT, fdesign, "", DateTime.Now.Date, "", "", (byte[])null, codeAux, "", "", "", "", "", "", "", "", "", false);
                }
            }

            main.SetAlertMsg(main.GetLanguageMessage("ProcessImportCompleted"), "TimeTrack Engage", 10, 10, "Ok.png");
            Close();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
