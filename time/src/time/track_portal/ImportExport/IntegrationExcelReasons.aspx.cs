/*
 * Lets a user load an Excel sheet of reasons, preview it in a grid and write each row to the
 * database, updating a reason whose code already exists and inserting one otherwise. Page_Load
 * checks the session and the export licence, audits the first view and makes a temp folder held in
 * tempPath2. UploadFile saves the chosen file there, reads its first worksheet into dtExcel and
 * builds grid columns for it, and ButtonImport_Click then walks dtExcel. The template export
 * writes an empty workbook whose header row and column order match what the import reads.
 */
using System;
using System.Data;
using System.IO;
using System.Web.UI;
using ClosedXML.Excel;
using DevExpress.Web;
using ExcelDataReader;
using time.track.logic;

namespace time.track_portal.ImportExport
{
    public partial class IntegrationExcelReasons : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // A new session or a missing logic object sends the user to the login page with this
            // page's path, and nothing else in the method runs.
            if (Session.IsNewSession || TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }

            // Hooks the client-side UploadFile script function to the file input's change event.
            FileUploadDocument.Attributes["onchange"] = "UploadFile(this)";
            loadLanguageResources();

            // Non-cloud installs without the exportation module stop here, before the audit, the
            // temp folder and the grid rebind, so none of those happen.
            if (!TimeTrackLogic.IsCloud() && !TimeTrackLogic.fLicence.ModuleExportation)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            if (!IsCallback && !IsPostBack)
            {
                // The audit entry is stored in four languages, each filled with the same program
                // name.
                String Pt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), "Microsoft excel");
                String En = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), "Microsoft excel");
                String Fr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), "Microsoft excel");
                String Es = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), "Microsoft excel");
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, Pt, En, Fr, Es, loggedIdUser, "Portal");

                // The temp folder sits under the site root with a random 8-character name and is
                // made only on the first load; UploadFile later saves into it.
                String pathDocDownloadEN = Server.MapPath("~");
                if (!pathDocDownloadEN.EndsWith("\\")) pathDocDownloadEN += "\\";
                tempPath2 = pathDocDownloadEN + "temp\\" + time.track.logic.Utils.RandomString(8);

                try
                {
                    Directory.CreateDirectory(tempPath2);
                }
                catch (Exception ex)
                {
                    // A failure to create the folder is only logged, and the page keeps loading.
                    time.track.utils.Shared.Log.Error("", ex);
                }
            }
            else
            {
                // On postbacks and callbacks the grid is given the uploaded table again, since its
                // data source is set per request.
                if (dtExcel != null)
                {
                    ASPxGridView1.Visible = true;
                    ASPxGridView1.DataSource = dtExcel;
                    ASPxGridView1.DataBind();
                }
            }
        }

        private void loadLanguageResources()
        {
            setLanguageFromSelect();

            ButtonUploadDocument.Text = time.track.logic.Resources.Localization.Resx.Load;
            ButtonImport.Text = time.track.logic.Resources.Localization.Resx.Import;
        }

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            // Row 0 of dtExcel is the sheet's header row, so a one-row table has no reasons; a
            // header plus two reasons gives 3 rows, and the loop handles i = 1 and 2.
            if (dtExcel == null || dtExcel.Rows.Count <= 1)
            {
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.NoUsersToImportPlease, "Error");
                return;
            }

            try
            {
                time.track.utils.Shared.Log.Debug("Proccess excel file");

                for (int i = 1; i < dtExcel.Rows.Count; i++)
                {
                    // Columns are read by position in the downloaded template's order: code, name,
                    // description, abbreviation. Abreviatura holds the description and Descricao the
                    // abbreviation, and each is passed to its own field below.
                    string Codigo = dtExcel.Rows[i][0].ToString();
                    string Nome = dtExcel.Rows[i][1].ToString();
                    string Abreviatura = dtExcel.Rows[i][2].ToString();
                    string Descricao = dtExcel.Rows[i][3].ToString();

                    // The code is the match key: a known code updates the reason found in the
                    // first returned row, through its idReasons, and an unknown code is inserted.
                    // Empty cells come through as empty strings.
                    DataTable dtReasons = TimeTrackLogic.Logic.DbMethods.getReasonsByCode(Codigo);

                    if (dtReasons != null && dtReasons.Rows.Count > 0)
                    {
                        //Update
                        TimeTrackLogic.Logic.DbMethods.UpdateReasonsCode(dtReasons.Rows[0]["idReasons"].ToString(), Nome, Abreviatura, Codigo, Descricao);
                    }
                    else
                    {
                        //Insert
                        TimeTrackLogic.Logic.DbMethods.addReasons(Nome, Abreviatura,
                            Codigo, "White", "Blue", 0, 0, true, false, false, false, false, false,
                            false, false, false, false, false, false, false, false, false, false, false,
                            true, false, true, false, false, false, false, "White", "Blue", false,
                            false, false, 0, true, "", 0, 0, false,
                            false, Descricao, false, false, false, false,
                            false);
                    }

                }

                ShowAlertBox(time.track.logic.Resources.Localization.Resx.ProcessImportCompleted, "Success");

            }
            catch (Exception ex)
            {
                // Any exception ends the loop at that row, and the user gets one generic error and
                // no success message.
                time.track.utils.Shared.Log.Error("Error import movements from excel", ex);
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.AnErrorOccurredImportProcessMakeSure, "Error");
            }
        }

        protected void UploadFile(object sender, EventArgs e)
        {
            // GetFileName drops any client-side folder path, keeping only the name used inside the
            // temp folder.
            string fileName = Path.GetFileName(FileUploadDocument.FileName);
            // Case-insensitive prefix match accepts .xls and .xlsx (and any extension starting with .xls);
            // other files are not saved and not read, but Import is still enabled.
            bool isExcelFile = Path.GetExtension(fileName).StartsWith(".xls", StringComparison.OrdinalIgnoreCase);
            string filePath = tempPath2 + "\\" + fileName;
            if (isExcelFile)
            {
                FileUploadDocument.SaveAs(filePath);
            }
            Label1.Visible = true;

            try
            {
                // Import is enabled before the file is read; a read failure disables it again in
                // the catch.
                ButtonImport.Enabled = true;
                time.track.utils.Shared.Log.Debug("Process file: " + fileName);

                if (isExcelFile)
                {
                    using (FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.ReadWrite))
                    {
                        using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                        {
                            // AsDataSet without options keeps the header as data row 0 and names
                            // the columns Column0, Column1 and so on, which is why the import
                            // starts at row 1.
                            DataSet result = reader.AsDataSet();

                            if (result.Tables.Count > 0)
                            {
                                // Only the first worksheet is used; any others are ignored.
                                dtExcel = result.Tables[0];
                                ASPxGridView1.Columns.Clear();

                                for (int i = 0; i < dtExcel.Columns.Count; i++)
                                {
                                    GridViewDataColumn column = new GridViewDataColumn();
                                    column.Caption = "Coluna " + i.ToString();
                                    // FieldName must match the reader's column names; a
                                    // four-column sheet gives Column0 to Column3, captioned Coluna
                                    // 0 to Coluna 3.
                                    column.FieldName = "Column" + i.ToString();
                                    column.Visible = true;
                                    ASPxGridView1.Columns.Add(column);
                                }

                                ASPxGridView1.Visible = true;
                                ASPxGridView1.DataSource = dtExcel;
                                ASPxGridView1.DataBind();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Error open: " + ex.Message, ex);
                // Clearing dtExcel stops the postback rebind and makes Import refuse to run.
                dtExcel = null;
                ButtonImport.Enabled = false;
                ShowAlertBox(time.track.logic.Resources.Localization.Resx.AnErrorOccurredImportProcessMakeSure, "Error");
            }
        }

        protected void ASPxButtonExportTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                String pathRoot = Server.MapPath("~");
                if (!pathRoot.EndsWith("\\")) pathRoot += "\\";
                String pathExcel = pathRoot + "Downloads\\Excel";
                // The file name joins the localized Movements text with a timestamp to the second,
                // under Downloads\Excel in the site root.
                String fileName = pathExcel + "\\" + time.track.logic.Resources.Localization.Resx.Movements + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";
                time.track.utils.Shared.Log.Debug("FileName: " + fileName);

                using (XLWorkbook workbook = new XLWorkbook())
                {
                DataTable dtTemplate = new DataTable();
                // Column order is code, name, description, abbreviation, the positions
                // ButtonImport_Click reads; these column names become the sheet's header row,
                // which the import skips.
                dtTemplate.Columns.Add("Código", typeof(string));
                dtTemplate.Columns.Add("Nome", typeof(string));
                dtTemplate.Columns.Add("Descrição", typeof(string));
                dtTemplate.Columns.Add("Abreviatura", typeof(string));
                workbook.Worksheets.Add(dtTemplate, time.track.logic.Resources.Localization.Resx.Movements);
                workbook.Worksheet(1).Columns().AdjustToContents();
                workbook.SaveAs(fileName);
                }

                FileInfo fileInfo = new FileInfo(fileName);
                if (fileInfo.Exists)
                {
                    // The browser opens the file through the portal URL in a new window, which
                    // relies on Downloads/Excel being served at that path.
                    String url = TimeTrackLogic.PortalUrl + "Downloads/Excel/" + fileInfo.Name;
                    ScriptManager.RegisterStartupScript(this, GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
                }
            }
            catch (Exception ex)
            {
                // Export errors are only logged; the user sees no message.
                time.track.utils.Shared.Log.Error("", ex);
            }
        }
    }
}
