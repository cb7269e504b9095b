/*
 * Shows, creates and edits a single machine record, with an optional icon image. Page_Load checks
 * the session and the task-management license, reads the machine id from the query string and, on
 * the first request only, writes a view audit and fills the form through BindDetails.
 * ButtonAdd_Click validates the name and code, saves through AddOrUpdateMachines and then writes a
 * create or update audit in four languages. The icon state (iconFileName, iconFileBytes, iconPath)
 * is shared by all handlers: BindDetails and UploadFileIcon fill it and write a scaled copy to
 * disk, the delete handler clears it, the callback panel redisplays it and the save handler stores
 * it. An idMachines of "-1" means a new machine throughout.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using time.track.logic;
using time.track.logic.Resources.Localization;
using RestSharp;

public partial class TaskManagement_MachinesDetails : BasePage
{
    /// <summary>
    /// "-1" marks add mode; any other value is treated as the id of an existing machine, and the
    /// load, save and alert branches all switch on this sentinel.
    /// </summary>
    public string idMachines = "-1";

    protected void Page_Load(object sender, EventArgs e)
    {

        try
        {
            // A null TimeTrackLogic is treated as an expired session, so the page redirects before
            // any code dereferences it.
            if (TimeTrackLogic == null)
            {
                RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
                return;
            }
            try
            {
                // Without the idMachines query parameter the field keeps "-1" and the page opens
                // in add mode.
                if (Request.QueryString["idMachines"] != null)
                {
                    idMachines = Request.QueryString["idMachines"].ToString();
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("Error getting idMachines to add data to form: ", ex);
                idMachines = "-1";
            }

            // Runs on every request, including postbacks, and before the license check can end the
            // request.
            loadLanguageResources();

            // Without the task-management module a warning is shown that sends the user to
            // HomeUrl, and the form is not prepared.
            if (!TimeTrackLogic.fLicence.ModuleTaskManagement)
            {
                ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
                return;
            }

            FileUploadIcon.Attributes["onchange"] = "UploadFileIcon(this)";

            // Only the first GET audits the visit, resets the icon state and binds the record;
            // postbacks skip this so typed values and an uploaded icon are not overwritten.
            if (!IsCallback && !IsPostBack)
            {
                // The same view text is built once per language from the "ViewPage" format filled
                // with the "Machines" word, and all four are passed to one audit entry.
                string description_pt = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Machines", "PT"));
                string description_en = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Machines", "EN"));
                string description_fr = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Machines", "FR"));
                string description_es = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Machines", "ES"));
                TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, description_pt, description_en, description_fr, description_es, loggedIdUser, "Portal");

                SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);
                // Clears icon state left from an earlier visit so a new machine starts without an
                // icon; BindDetails refills it for an existing one.
                iconFileName = "";
                iconFileBytes = null;
                iconPath = "";
                if (idMachines != "-1")
                    BindDetails(idMachines);
            }
        }
        catch (Exception error)
        {
            // In cloud mode the message is prefixed with the account id padded to 20 characters,
            // e.g. "AB12" followed by 16 spaces.
            time.track.utils.Shared.Log.Error((TimeTrackLogic.UseCloud ? string.Format("{0,-20}", AccountID) : "") + error.Message, error);
            // Any failure while loading is handled the same way as an expired session.
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
        }
    }

    /// <summary>
    /// Loads the machine row into dtTask and copies its columns into the form. dtTask must keep
    /// this row, because the save handler compares the submitted values against it to build the
    /// change audit. When no row comes back, the form stays empty. When the row carries both an
    /// icon name and bytes, a scaled copy is written to the icon folder and displayed.
    /// </summary>
    private void BindDetails(string idMachines)
    {
        dtTask = TimeTrackLogic.Logic.DbMethods.getMachineById(idMachines);
        if (dtTask != null && dtTask.Rows.Count > 0)
        {
            ASPxTextBoxCode.Text = dtTask.Rows[0]["code"].ToString();
            ASPxTextBoxName.Text = dtTask.Rows[0]["name"].ToString();
            ASPxTextBoxNameDevice.Text = dtTask.Rows[0]["nameDevice"].ToString();
            // The stored price is converted to an integer for the spin editor, so a fractional
            // value would lose its fraction here.
            ASPxSpinEditPrice.Value = Convert.ToInt32(dtTask.Rows[0]["price"]);
            ASPxCheckBoxActive.Checked = Convert.ToBoolean(dtTask.Rows[0]["active"]);
            ASPxCheckBoxCanWorkWithoutEmployee.Checked = Convert.ToBoolean(dtTask.Rows[0]["canWorkWithoutEmployee"]);
            ASPxTextBoxCard.Text = dtTask.Rows[0]["card"].ToString();
            ASPxTextBoxSerialNumber.Text = dtTask.Rows[0]["serialNumber"].ToString();
            // An empty abbreviation defaults to the name cut to 24 characters: a 30-character name
            // keeps its first 24, while a 10-character name is used whole.
            if (ASPxTextBoxNameDevice.Text == "")
            {
                ASPxTextBoxNameDevice.Text = ASPxTextBoxName.Text.Length > 24 ? ASPxTextBoxName.Text.Substring(0, 24) : ASPxTextBoxName.Text;
            }

            iconFileName = dtTask.Rows[0]["iconName"].ToString();
            // DBNull becomes null, so the check below skips the image when either the name or the
            // bytes are missing.
            iconFileBytes = (dtTask.Rows[0]["iconBytes"] != DBNull.Value) ? (byte[])dtTask.Rows[0]["iconBytes"] : null;
            if (iconFileName != "" && iconFileBytes != null)
            {
                // Errors creating the folder or writing the file are logged and swallowed; the
                // form stays filled but shows no image.
                try
                {
                    bool changed;
                    // Only the scaled bitmap is used; the out flag is not read here.
                    System.Drawing.Bitmap bmp = Utils.ScaleImage(Utils.Bytes2Bitmap(iconFileBytes), out changed);

                    // Icons go into an "icons" folder under the pictures location, with a
                    // per-client subfolder in cloud mode. UploadFileIcon uses the same layout.
                    string path = TimeTrackLogic.Logic.Parameters.PicturesLocation + "icons\\";

                    if (TimeTrackLogic.IsCloud())
                    {
                        path += Session["ClientID"].ToString() + "\\";
                    }
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    // GetFileName drops any folder part of the stored name, so the file lands
                    // directly in the icon folder.
                    string storedFileName = Path.GetFileName(iconFileName);
                    path += "" + storedFileName;
                    bmp.Save(path);

                    // A GUID's 16 bytes give 24 Base64 characters ending in "=="; with '=' and '+'
                    // removed, the result serves as a random query value. It changes the URL on
                    // each bind so the browser fetches the newly written file instead of a cached
                    // copy.
                    string rnd = Convert.ToBase64String(Guid.NewGuid().ToByteArray()).Replace("=", "").Replace("+", "");
                    // The relative URL mirrors the disk layout; the cloud branch below adds the
                    // client id segment.
                    iconPath = "../images/icons/" + storedFileName + "?r=" + rnd;

                    if (TimeTrackLogic.IsCloud())
                    {
                        iconPath = "../images/icons/" + Session["ClientID"].ToString() + "/" + storedFileName + "?r=" + rnd;
                    }

                    ASPxImagePhoto.ImageUrl = iconPath;
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("Error creating pictures directory or save file!", ex);
                }
            }

        }
    }

    /// <summary>
    /// The language is set first so that every Resx lookup after it returns text in that language.
    /// </summary>
    private void loadLanguageResources()
    {
        setLanguageFromSelect();
        Label28.Text = Resx.Machine;
        ButtonSave.Text = Resx.Save;
        ButtonBack.Text = Resx.Return;
        ASPxLabelName.Text = Resx.Name + ":";
        ASPxLabelCode.Text = Resx.Code + ":";
        ASPxLabelCard.Text = Resx.Card + ":";
        ASPxLabelNameDevice.Text = Resx.Abbreviation + ":";
        ASPxLabelPrice.Text = Resx.Price + ":";
        ASPxCheckBoxActive.Text = Resx.ActiveF;
        ASPxLabelSerialNumber.Text = Resx.SerialNumber;
        ASPxCheckBoxCanWorkWithoutEmployee.Text = Resx.CanWorkWithoutEmployee;
    }

    /// <summary>
    /// Saves the form as a new or an existing machine, depending on idMachines. The order is fixed:
    /// the name is required, a duplicate code is rejected, the record is saved, and then an audit
    /// is written and an alert shown. Any exception is only logged, so the user gets no message in
    /// that case.
    /// </summary>
    protected void ButtonAdd_Click(object sender, EventArgs e)
    {
        try
        {
            // An empty name stops the save; a name made only of spaces passes this check.
            if (ASPxTextBoxName.Text.CompareTo(string.Empty) == 0)
            {
                ShowAlertBox(Resx.PleaseFillOutTheFieldOfAssignmentName, "Warning", "");
                return;
            }

            string code = ASPxTextBoxCode.Text;
            string description = ASPxTextBoxName.Text;
            string nameDevice = ASPxTextBoxNameDevice.Text;
            // The checkbox is sent as 1 or 0, and the same integer text is used in the audit
            // comparisons.
            int active = (ASPxCheckBoxActive.Checked) ? 1 : 0;
            string price = ASPxSpinEditPrice.Value.ToString();
            string card = ASPxTextBoxCard.Text;

            // Code uniqueness is checked in memory against all machines; when the table is null or
            // empty the check is skipped and any code is accepted.
            DataTable tableColaboradores = TimeTrackLogic.Logic.DbMethods.getAllMachines();
            if (tableColaboradores != null && tableColaboradores.Rows.Count > 0)
            {
                // Doubling single quotes keeps the code a literal inside the DataTable.Select
                // filter, e.g. O'Neil becomes 'O''Neil'.
                string filterCode = (code ?? "").Replace("'", "''");
                if (idMachines == "-1")
                {
                    // For a new machine, any existing row with the same code is a clash.
                    DataRow[] rowsCodigoColaboradores = tableColaboradores.Select(string.Format("code = '{0}'", filterCode));
                    if (rowsCodigoColaboradores != null && rowsCodigoColaboradores.Length > 0)
                    {
                        ShowAlertBox(Resx.TheCodeForThisMachineAlreadyExistsChooseAnother, "Warning", "");
                        return;
                    }
                }
                else
                {
                    // When editing, the machine's own row is excluded by id, so keeping its
                    // current code is allowed while taking another machine's code is not.
                    DataRow[] rowsCodigoColaboradores = tableColaboradores.Select(string.Format("code = '{0}' AND idMachines <> '{1}'", filterCode, (idMachines ?? "").Replace("'", "''")));
                    if (rowsCodigoColaboradores != null && rowsCodigoColaboradores.Length > 0)
                    {
                        ShowAlertBox(Resx.TheCodeForThisMachineAlreadyExistsChooseAnother, "Warning", "");
                        return;
                    }
                }
            }

            // The icon fields are passed as they stand, so an icon that was uploaded or cleared on
            // this page is saved with the record. The returned id is compared with "-1" below to
            // tell failure from success.
            string newIdTask = TimeTrackLogic.Logic.DbMethods.AddOrUpdateMachines(idMachines, code, description, price, Convert.ToInt32(active), nameDevice, card, ASPxTextBoxSerialNumber.Text, iconFileName, iconFileBytes, ASPxCheckBoxCanWorkWithoutEmployee.Checked);

            if (newIdTask != "-1")
            {
                // For each of the seven tracked fields that differ from the row BindDetails
                // loaded, one "ChangedField" entry is appended, and this is repeated for each of
                // the four languages. Fields that are unchanged produce nothing, and the icon and
                // canWorkWithoutEmployee are not compared. Example: if only the price changes from
                // 10 to 12, a single entry is built from the Price label, "10" and "12".
                if (idMachines != "-1")
                {
                    string strDiference = "";
                    // The language variable is reassigned before each block, so each block reads
                    // its labels and formats in that block's language.
                    string language = "PT";
                    if (dtTask.Rows[0]["code"].ToString() != code)
                        strDiference += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Code", language), dtTask.Rows[0]["code"].ToString(), code);
                    if (dtTask.Rows[0]["name"].ToString() != description)
                        strDiference += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Name", language), dtTask.Rows[0]["name"].ToString(), description);
                    if (dtTask.Rows[0]["active"].ToString() != active.ToString())
                        strDiference += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("ActiveM", language), dtTask.Rows[0]["active"].ToString(), active.ToString());
                    if (dtTask.Rows[0]["nameDevice"].ToString() != nameDevice)
                        strDiference += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("deviceName1", language), dtTask.Rows[0]["nameDevice"].ToString(), nameDevice);
                    if (dtTask.Rows[0]["price"].ToString() != price)
                        strDiference += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Price", language), dtTask.Rows[0]["price"].ToString(), price);
                    if (dtTask.Rows[0]["card"].ToString() != card)
                        strDiference += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Card", language), dtTask.Rows[0]["card"].ToString(), card);
                    if (dtTask.Rows[0]["serialNumber"].ToString() != ASPxTextBoxSerialNumber.Text)
                        strDiference += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("SerialNumber", language), dtTask.Rows[0]["serialNumber"].ToString(), ASPxTextBoxSerialNumber.Text);

                    // The joined entries follow the "MachineChanged" text; with no differences,
                    // only that text remains.
                    string description_pt = String.Format(Shared.Rm_GetString("MachineChanged", language) + " {0}", strDiference);
                    string strDiferencePessoa_en = "";
                    // The same comparisons are repeated with English resources.
                    language = "EN";
                    if (dtTask.Rows[0]["code"].ToString() != code)
                        strDiferencePessoa_en += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Code", language), dtTask.Rows[0]["code"].ToString(), code);
                    if (dtTask.Rows[0]["name"].ToString() != description)
                        strDiferencePessoa_en += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Name", language), dtTask.Rows[0]["name"].ToString(), description);
                    if (dtTask.Rows[0]["active"].ToString() != active.ToString())
                        strDiferencePessoa_en += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("ActiveM", language), dtTask.Rows[0]["active"].ToString(), active.ToString());
                    if (dtTask.Rows[0]["nameDevice"].ToString() != nameDevice)
                        strDiferencePessoa_en += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("deviceName1", language), dtTask.Rows[0]["nameDevice"].ToString(), nameDevice);
                    if (dtTask.Rows[0]["price"].ToString() != price)
                        strDiferencePessoa_en += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Price", language), dtTask.Rows[0]["price"].ToString(), price);
                    if (dtTask.Rows[0]["card"].ToString() != card)
                        strDiferencePessoa_en += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Card", language), dtTask.Rows[0]["card"].ToString(), card);
                    if (dtTask.Rows[0]["serialNumber"].ToString() != ASPxTextBoxSerialNumber.Text)
                        strDiferencePessoa_en += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("SerialNumber", language), dtTask.Rows[0]["serialNumber"].ToString(), ASPxTextBoxSerialNumber.Text);

                    string description_en = String.Format(Shared.Rm_GetString("MachineChanged", language) + " {0}", strDiferencePessoa_en);

                    string strDiferencePessoa_fr = "";
                    // The same comparisons are repeated with French resources.
                    language = "FR";
                    if (dtTask.Rows[0]["code"].ToString() != code)
                        strDiferencePessoa_fr += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Code", language), dtTask.Rows[0]["code"].ToString(), code);
                    if (dtTask.Rows[0]["name"].ToString() != description)
                        strDiferencePessoa_fr += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Name", language), dtTask.Rows[0]["name"].ToString(), description);
                    if (dtTask.Rows[0]["active"].ToString() != active.ToString())
                        strDiferencePessoa_fr += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("ActiveM", language), dtTask.Rows[0]["active"].ToString(), active.ToString());
                    if (dtTask.Rows[0]["nameDevice"].ToString() != nameDevice)
                        strDiferencePessoa_fr += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("deviceName1", language), dtTask.Rows[0]["nameDevice"].ToString(), nameDevice);
                    if (dtTask.Rows[0]["price"].ToString() != price)
                        strDiferencePessoa_fr += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Price", language), dtTask.Rows[0]["price"].ToString(), price);
                    if (dtTask.Rows[0]["card"].ToString() != card)
                        strDiferencePessoa_fr += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Card", language), dtTask.Rows[0]["card"].ToString(), card);
                    if (dtTask.Rows[0]["serialNumber"].ToString() != ASPxTextBoxSerialNumber.Text)
                        strDiferencePessoa_fr += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("SerialNumber", language), dtTask.Rows[0]["serialNumber"].ToString(), ASPxTextBoxSerialNumber.Text);

                    string description_fr = String.Format(Shared.Rm_GetString("MachineChanged", language) + " {0}", strDiferencePessoa_fr);

                    string strDiferencePessoa_es = "";
                    // The same comparisons are repeated with Spanish resources.
                    language = "ES";
                    if (dtTask.Rows[0]["code"].ToString() != code)
                        strDiferencePessoa_es += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Code", language), dtTask.Rows[0]["code"].ToString(), code);
                    if (dtTask.Rows[0]["name"].ToString() != description)
                        strDiferencePessoa_es += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Name", language), dtTask.Rows[0]["name"].ToString(), description);
                    if (dtTask.Rows[0]["active"].ToString() != active.ToString())
                        strDiferencePessoa_es += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("ActiveM", language), dtTask.Rows[0]["active"].ToString(), active.ToString());
                    if (dtTask.Rows[0]["nameDevice"].ToString() != nameDevice)
                        strDiferencePessoa_es += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("deviceName1", language), dtTask.Rows[0]["nameDevice"].ToString(), nameDevice);
                    if (dtTask.Rows[0]["price"].ToString() != price)
                        strDiferencePessoa_es += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Price", language), dtTask.Rows[0]["price"].ToString(), price);
                    if (dtTask.Rows[0]["card"].ToString() != card)
                        strDiferencePessoa_es += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("Card", language), dtTask.Rows[0]["card"].ToString(), card);
                    if (dtTask.Rows[0]["serialNumber"].ToString() != ASPxTextBoxSerialNumber.Text)
                        strDiferencePessoa_es += string.Format(Shared.Rm_GetString("ChangedField", language), Shared.Rm_GetString("SerialNumber", language), dtTask.Rows[0]["serialNumber"].ToString(), ASPxTextBoxSerialNumber.Text);

                    string description_es = String.Format(Shared.Rm_GetString("MachineChanged", language) + " {0}", strDiferencePessoa_es);

                    // The entry is recorded under the authenticated user id from Parameters;
                    // Page_Load uses loggedIdUser instead.
                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeUpdate, description_pt, description_en, description_fr, description_es, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
                    // After the alert, the user is sent to the machine list.
                    ShowAlertBox(Resx.MachineUpdatedSuccessfully, "Success", "MachinesList.aspx");
                }
                else
                {
                    // The create audit lists the submitted values in a fixed order: name, code,
                    // active, abbreviation, price, card and serial number. The last three are
                    // joined with ";" without spaces, e.g. "Lathe ; L1 ; 1 ; Lathe ; 10;C9;S1".
                    string description_pt = String.Format(Shared.Rm_GetString("MachineCreated", "PT") + " {0}", description + " ; " + code + " ; " + active.ToString() + " ; " + nameDevice +" ; "+price+ ";" + card + ";" + ASPxTextBoxSerialNumber.Text);
                    string description_en = String.Format(Shared.Rm_GetString("MachineCreated", "EN") + " {0}", description + " ; " + code + " ; " + active.ToString() + " ; " + nameDevice + " ; " + price + ";" + card + ";" + ASPxTextBoxSerialNumber.Text);
                    string description_fr = String.Format(Shared.Rm_GetString("MachineCreated", "FR") + " {0}", description + " ; " + code + " ; " + active.ToString() + " ; " + nameDevice + " ; " + price + ";" + card + ";" + ASPxTextBoxSerialNumber.Text);
                    string description_es = String.Format(Shared.Rm_GetString("MachineCreated", "ES") + " {0}", description + " ; " + code + " ; " + active.ToString() + " ; " + nameDevice + " ; " + price + ";" + card + ";" + ASPxTextBoxSerialNumber.Text);

                    TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeCreate, description_pt, description_en, description_fr, description_es, TimeTrackLogic.Logic.Parameters.UserAutentication.IdUser, "Portal");
                    ShowAlertBox(Resx.MachineAddedSuccessfully, "Success", "MachinesList.aspx");
                }
            }
            else
            {
                // The error text names the mode that failed, update or add.
                if (idMachines != "-1")
                    ShowAlertBox(Resx.ErrorUpdatingMachine, "Error", "");
                else
                    ShowAlertBox(Resx.ErrorAddingMachine, "Error", "");
            }
        }
        catch (Exception ex)
        {
            // Exceptions are logged with an empty message and the page stays as it was.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        // Returns to the list without saving any unsaved edits.
        Page.Response.Redirect("~/TaskManagement/MachinesList.aspx");
    }

    /// <summary>
    /// Keeps the uploaded file's name and raw bytes as icon state for the next save, writes a
    /// scaled JPEG copy to the icon folder, and points the image at that copy. The stored bytes are
    /// the original upload, not the scaled copy shown on screen.
    /// </summary>
    protected void UploadFileIcon(object sender, EventArgs e)
    {
        // GetFileName strips any client-side folder part that the browser may send with the file
        // name.
        iconFileName = Path.GetFileName(FileUploadIcon.FileName);
        iconFileBytes = FileUploadIcon.FileBytes;

        Label2.Visible = true;

        string path = TimeTrackLogic.Logic.Parameters.PicturesLocation + "icons\\";

        if (TimeTrackLogic.IsCloud())
        {
            path += Session["ClientID"].ToString() + "\\";
        }
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
        path += "" + iconFileName;

        bool changed;
        // The image is decoded from the posted stream; this handler does not catch errors from
        // that step.
        System.Drawing.Bitmap original = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(FileUploadIcon.PostedFile.InputStream));
        // The copy is always written as JPEG, whatever the file name's extension, so "icon.png"
        // would hold JPEG data.
        Utils.ScaleImage(original, out changed).Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);

        // The same cache-busting value as in BindDetails is built here, so the browser reloads the
        // replaced file.
        Guid obj = Guid.NewGuid();
        string idRandom = Convert.ToBase64String(obj.ToByteArray());
        idRandom = idRandom.Replace("=", "");
        idRandom = idRandom.Replace("+", "");

        iconPath = "../images/icons/" + iconFileName + "?r=" + idRandom;

        if (TimeTrackLogic.IsCloud())
        {
            // Cloud clients get their own URL segment, matching the per-client folder used on
            // disk.
            iconPath = "../images/icons/" + Session["ClientID"].ToString() + "/" + iconFileName + "?r=" + idRandom;
        }

        ASPxImagePhoto.ImageUrl = iconPath;
        ASPxImagePhoto.DataBind();
    }

    /// <summary>
    /// Reapplies the current iconPath to the image inside the callback panel, so a client callback
    /// shows whatever icon the state holds now.
    /// </summary>
    protected void ASPxCallbackPanel1_Callback(object sender, CallbackEventArgsBase e)
    {
        // The image is looked up by id inside the panel that raised the callback.
        var asPxLabel = (ASPxImage)((ASPxCallbackPanel)sender).FindControl("ASPxImagePhoto");
        asPxLabel.ImageUrl = iconPath;
    }

    protected void ASPxButtonDeletePhoto_Click(object sender, EventArgs e)
    {
        // Clears the icon state with an empty byte array and an empty name; the change reaches the
        // database only on the next save, and the file on disk stays.
        iconFileBytes = new byte[0];
        iconFileName = "";
        iconPath = "";

        // An empty URL removes the picture from the page.
        ASPxImagePhoto.ImageUrl = iconPath;
        ASPxImagePhoto.DataBind();
    }
}
