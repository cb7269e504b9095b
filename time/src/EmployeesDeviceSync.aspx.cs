/*
 * Lets a user pick departments, employees and devices, then queue one command per device and
 * employee that either sends the employee's credential flags to the device or deletes the employee
 * from it. On the first GET the page checks the sync right, audits the visit, fills the device
 * list, and loads all employees into _dtAllEmployees with a working copy in _dtEmployees. Later
 * requests rebind the grid from that stored copy. The consult button narrows _dtEmployees to the
 * departments ticked in the tree, and grid edits change privilege only in _dtEmployees. The sync
 * button reads those same rows to build its commands, and the row icons and the Excel export also
 * read that table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using DevExpress.Web.ASPxTreeList;
using DevExpress.Web;
using System.IO;
using time.track.logic.Resources.Localization;
using time.track.logic;
using ClosedXML.Excel;
using time.track.utils.Shared;

public class EmployeesDeviceSync : BasePage
{
    protected Label lblAccountType;
    protected TextBox txtLName;
    protected RequiredFieldValidator rqLName;
    protected TextBox txtAddress1;
    protected RequiredFieldValidator rqAddress;
    /// <summary>
    /// Private and not set from markup, so Page_Load looks it up inside ddNodes' template whenever
    /// it is null; later code assumes that lookup succeeded.
    /// </summary>
    private ASPxTreeList TreeDeps;
    protected Panel MainPanel;
    protected Panel GridPanel;
    protected Image ImageTitle;
    protected Label Label1;
    protected UpdatePanel UpdatePanel1;
    protected ASPxLabel ASPxLabel000;
    /// <summary>
    /// Drop-down whose template holds the department tree; its Text goes into the consult audit
    /// message.
    /// </summary>
    protected ASPxDropDownEdit ddNodes;
    protected ASPxLabel ASPxLabel1;
    /// <summary>
    /// Drop-down whose template holds the device list box "listBox"; its Text names the chosen
    /// devices in both audit messages.
    /// </summary>
    protected ASPxDropDownEdit ASPxDropDownEdit1;
    protected ASPxCheckBox ASPxCheckBoxConvert;
    /// <summary>
    /// When checked, the sync queues delete commands instead of send commands.
    /// </summary>
    protected ASPxCheckBox ASPxCheckBoxDelete;
    /// <summary>
    /// The Send* boxes are not read on their own; their Checked values are appended, in a fixed
    /// order, to the send command's payload.
    /// </summary>
    protected ASPxCheckBox ASPxCheckBoxSendPassword;
    protected ASPxCheckBox ASPxCheckBoxSendCard;
    protected ASPxCheckBox ASPxCheckBoxSendFingerPrint;
    protected ASPxCheckBox ASPxCheckBoxSendFace;
    protected ASPxCheckBox ASPxCheckBoxSendVisibleLight;
    protected ASPxCheckBox ASPxCheckBoxSendBioPhoto;
    protected ASPxCheckBox ASPxCheckBoxSendPalm;
    protected ASPxButton Button1;
    protected ASPxButton ASPxButtonConsult;
    /// <summary>
    /// Employee grid keyed by idEmployees and bound to _dtEmployees on every request.
    /// </summary>
    protected ASPxGridView ASPxGridView1;
    protected ImageButton ImageButtonXLS;
    protected Export btnExport;

    /// <summary>
    /// Hides the base Master with a cast so callers get this project's MasterPage type; the cast
    /// throws if the page runs under a master of another type.
    /// </summary>
    public new MasterPage Master
    {
        get
        {
            return (MasterPage)base.Master;
        }
    }

    protected override void OnInit(EventArgs e)
    {
        // Attaches Page_Load before base.OnInit, so the handler is in place well before Load
        // fires.
        this.InitializeComponent();
        base.OnInit(e);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.Load += new System.EventHandler(this.Page_Load);
    }

    private void Page_Load(object sender, System.EventArgs e)
    {
        // Without the logic object the session is treated as expired, and the user goes to login
        // with this path passed along.
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        if (TreeDeps == null)
        {
            // A page instance lives for one request, so this private field starts null each time
            // and must be resolved again.
            TreeDeps = ddNodes.FindControl("TreeDeps") as ASPxTreeList;

        }
        // Bound on every request, postbacks included, so RefreshGridView has nodes to read when it
        // calls GetSelectedNodes.
        TreeDeps.DataSource = dtDepartmentsTree;
        TreeDeps.DataBind();

        loadLanguageResources();

        // Permission check, auditing and loading the employee table run only on the first GET
        // (ButtonSync_Click checks the right again); postbacks and callbacks reuse the stored
        // _dtAllEmployees and _dtEmployees.
        if (!IsCallback && !IsPostBack)
        {
            TreeDeps.ExpandAll();
            //Verifica se tem permissões
            if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalDevicesSync)) //Funcionarios - Dispositivos
            {
                // Returning here skips the rest of the first load, so neither the device list nor
                // the employee tables get loaded.
                ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl); // "Não tem permissões para aceder a esta página!"
                return;
            }

            // Four audit texts are built, one per language, from the same two resource keys.
            var auditString = String.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("DeviceSynchronization", "PT"));  //  Consultar página (Sincronizar funcionários/dispositivos)
            var auditStringEN = String.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("DeviceSynchronization", "EN"));
            var auditStringFR = String.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("DeviceSynchronization", "FR"));
            var auditStringES = String.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("DeviceSynchronization", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
                auditString, auditStringEN, auditStringFR, auditStringES, loggedIdUser, "Portal");

            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            _dtAllEmployees = null;

            loadInitialData();

            // _dtEmployees is a copy, so filtering and privilege edits leave _dtAllEmployees as
            // the unfiltered source for RefreshGridView.
            _dtAllEmployees = TimeTrackLogic.Logic.DbMethods.GetEmployeesDetailAccess();
            _dtEmployees = _dtAllEmployees.Copy();
        }

        // Rebinding on every request lets the grid resolve selections, edits and row events
        // against the stored table.
        ASPxGridView1.KeyFieldName = "idEmployees";
        ASPxGridView1.DataSource = _dtEmployees;
        ASPxGridView1.DataBind();
    }

    private void loadInitialData()
    {
        departmentSession = loggedEmployeeDepartments;

        //Preenche a combo dos Dispositivos
        ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        // GetDevices must run first because it replaces _dtDevices, which the list box then binds
        // to.
        GetDevices();
        listBox.Items.Clear();
        listBox.DataSource = _dtDevices;
        // Items carry the device id as their value, which ButtonSync_Click reads back as
        // strIdDevice.
        listBox.ValueField = "idDevices";
        listBox.TextField = "name";
        listBox.DataBind();
    }

    private void GetDevices()
    {
        //Preenche a combo dos Dispositivos sem o dispositivo das impressões digitais do Software 
        _dtDevices = TimeTrackLogic.Logic.DbMethods.getDevicesByUser(loggedIdUser); //Todos

        // The new row is filled by position, with column 0 taking the id text and column 1 the
        // Resx.AllM label, so the table's first two columns must be the id and the display name;
        // it is then inserted as the first item.
        DataRow dr2 = _dtDevices.NewRow();
        dr2[0] = "00000000-0000-0000-0000-000000000000";
        dr2[1] = Resx.AllM;
        _dtDevices.Rows.InsertAt(dr2, 0);

        //Remove o Dispositivo das impressões do Software
        DataRow[] dr3 = _dtDevices.Select("idDevices = '1b427d1e-48e0-43b4-b960-30020af78eaa'");
        // Only the first matching row is removed; a device list without that id is left as it is.
        if (dr3.Length > 0)
        {
            _dtDevices.Rows.Remove(dr3[0]);
        }
    }

    private void RefreshGridView()
    {
        // Builds an OR of equality tests over the selected keys, so keys A and B give
        // "idDepartment = 'A' OR idDepartment = 'B'".
        string nodeFilter = "";
        foreach (TreeListNode node in TreeDeps.GetSelectedNodes())
        {
            if (nodeFilter != "") nodeFilter += " OR ";

            nodeFilter += string.Format("idDepartment = '{0}'", node.Key);
        }

        //Todos os Departamentos
        if (nodeFilter.Contains(Oids.oidDepartment))
        {
            _dtEmployees = _dtAllEmployees.Copy();
        }
        else
        {
            _dtEmployees = FilterTable(_dtAllEmployees, nodeFilter);
        }

        //order by
        DataView dv = _dtEmployees.DefaultView;
        dv.Sort = "number";
        _dtEmployees = dv.ToTable();

        ASPxGridView1.DataSource = _dtEmployees;
        ASPxGridView1.KeyFieldName = "idEmployees";
        ASPxGridView1.DataBind();
    }

    protected void ButtonSync_Click(object sender, EventArgs e)
    {
        // The right is checked again because a postback can reach this handler without going
        // through the first-load check.
        if (!UserFunctions.Contains(Oids.oidFunctionstimetrackPortalDevicesSync)) //Funcionarios - Dispositivos
        {
            ShowAlertBox(Resx.YouAreNotAllowedToAccessThisPage, "Warning", HomeUrl);
            return;
        }

        string lstNumber = "";
        ASPxListBox listBox = (ASPxListBox)ASPxDropDownEdit1.FindControl("listBox");
        if (listBox.SelectedItems.Count == 0)
        {
            ShowAlertBox(Resx.YouMustSelectADevice, "Warning", "");
            return;
        }

        // Selected keys come from the grid bound to _dtEmployees, so each one is looked up in that
        // table further down.
        List<object> list = ASPxGridView1.GetSelectedFieldValues("idEmployees");
        if (list.Count == 0)
        {
            ShowAlertBox(Resx.YouMustSelectAtLeastOneEmployee, "Warning", "");
            return;
        }

        // Joins the selected numbers with a comma and a space, so 12 and 15 give "12, 15"; this
        // string is used only in the audit text.
        foreach (object item in ASPxGridView1.GetSelectedFieldValues("number"))
        {
            if (lstNumber != "") lstNumber += ", ";
            lstNumber += item.ToString();
        }

        // One audit entry is written for the whole request, before any command is created, and it
        // names every selected device through the drop-down text.
        var auditString = String.Format(Shared.Rm_GetString("SyncEmployeesDevices", "PT"), lstNumber, ASPxDropDownEdit1.Text);
        var auditStringEN = String.Format(Shared.Rm_GetString("SyncEmployeesDevices", "EN"), lstNumber, ASPxDropDownEdit1.Text);
        var auditStringFR = String.Format(Shared.Rm_GetString("SyncEmployeesDevices", "FR"), lstNumber, ASPxDropDownEdit1.Text);
        var auditStringES = String.Format(Shared.Rm_GetString("SyncEmployeesDevices", "ES"), lstNumber, ASPxDropDownEdit1.Text);

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
            auditString, auditStringEN, auditStringFR, auditStringES, loggedIdUser, "Portal");

        // Commands are created per device and per employee, so 2 devices and 3 employees queue 6
        // commands.
        foreach (ListEditItem li in listBox.SelectedItems)
        {
            string strIdDevice = li.Value.ToString();

            // A device id that returns no rows is skipped without any message.
            DataTable dtDevice = TimeTrackLogic.Logic.DbMethods.getDevicesById(strIdDevice);
            if (dtDevice != null && dtDevice.Rows.Count > 0)
            {
                int eNumber;
                int ePrivilege;
                bool ePassword;
                bool eCard;
                bool eFingerPrint;
                bool eFace;
                bool ePalm = true; // É novo  
                bool eFaceVisibleLight;

                string command;
                string param;
                string strNumber;

                foreach (object item in list)
                {
                    string strIdEmployees = item.ToString();

                    // The lookup goes through _dtEmployees, so privilege edits made in RowUpdating
                    // are what gets sent; an id that is no longer in the table is skipped.
                    DataRow[] dr = _dtEmployees.Select("idEmployees = '" + strIdEmployees + "'");
                    if (dr.Length > 0)
                    {
                        eNumber = Convert.ToInt32(dr[0]["number"]);
                        ePrivilege = Convert.ToInt32(dr[0]["privilege"]);
                        ePassword = Convert.ToBoolean(dr[0]["password"]);
                        eCard = Convert.ToBoolean(dr[0]["card"]);
                        eFingerPrint = Convert.ToBoolean(dr[0]["fingerPrint"]);
                        eFace = Convert.ToBoolean(dr[0]["face"]);
                        ePalm = true;   // É novo  
                        // The visible-light flag is taken from the "faceVisibleLight" column.
                        eFaceVisibleLight = Convert.ToBoolean(dr[0]["faceVisibleLight"]);

                        // Delete takes precedence over send: with this box checked, the Send*
                        // boxes are ignored.
                        if (ASPxCheckBoxDelete.Checked) //Funcionário / eliminar
                        {
                            strNumber = eNumber.ToString();

                            command = Oids.oidCommandsDeleteUsers;   // Elimina um utilizador específico do terminal
                            param = $"Eliminar utilizador número {eNumber} do terminal";
                            // The third argument carries the employee number as the payload, and
                            // the last one a Portuguese description.
                            TimeTrackLogic.Logic.DbMethods.CreateCommand(strIdDevice, command, strNumber, loggedIdUser, param);
                        }
                        else // Funcionário / Enviar 
                        {
                            //Enviar utilizador
                            command = Oids.oidCommandsSendUser;   // Atualiza um utilizador específico do terminal 
                            // Pipe-joined payload: number, password, card, fingerprint, face,
                            // palm, privilege, the literal 15 and visible-light, then the seven
                            // Send* boxes. Bools render as True/False, so employee 42 with
                            // privilege 0, a PIN only and every box unchecked gives
                            // 42|True|False|False|False|True|0|15|False|False|False|False|False|False|False|False.
                            param = $"{eNumber}|{ePassword}|{eCard}|{eFingerPrint}|{eFace}|{ePalm}|{ePrivilege}|15|{eFaceVisibleLight}" +
                                                $"|{ASPxCheckBoxSendPassword.Checked}|{ASPxCheckBoxSendCard.Checked}|{ASPxCheckBoxSendFingerPrint.Checked}" +
                                                $"|{ASPxCheckBoxSendFace.Checked}|{ASPxCheckBoxSendPalm.Checked}|{ASPxCheckBoxSendVisibleLight.Checked}|{ASPxCheckBoxSendBioPhoto.Checked}";
                            TimeTrackLogic.Logic.DbMethods.CreateCommand(strIdDevice, command, param, loggedIdUser, $"Enviar utilizador número {eNumber} para o terminal");
                        }
                    }
                }
            }
        }

        // Shown even when no device or employee row matched, since nothing counts the commands
        // created.
        ShowAlertBox(Resx.ProcessFinished, "Success", "");
    }

    protected void ASPxGridView1_HtmlRowPrepared(object sender, DevExpress.Web.ASPxGridViewTableRowEventArgs e)
    {
        try
        {
            // Only data rows hold the template images; header, footer and group rows pass through
            // untouched.
            if (e.RowType == GridViewRowType.Data)
            {
                ASPxGridView gv = sender as ASPxGridView;
                Image ImageHasPassword = (Image)gv.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasPassword");
                Image ImageNotHasPassword = (Image)gv.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasPassword");

                Image ImageHasCard = (Image)gv.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasCard");
                Image ImageNotHasCard = (Image)gv.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasCard");

                Image ImageHasFP = (Image)gv.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasFP");
                Image ImageNotHasFP = (Image)gv.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasFP");

                Image ImageHasFace = (Image)gv.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasFace");
                Image ImageNotHasFace = (Image)gv.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasFace");

                Image ImageHasFaceVisibleLight = (Image)gv.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasFaceVisibleLight");
                Image ImageNotHasFaceVisibleLight = (Image)gv.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasFaceVisibleLight");

                Image ImageBioPhoto = (Image)gv.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageBioPhoto");
                Image ImageNotBioPhoto = (Image)gv.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotBioPhoto");

                Image ImageHasPalm = (Image)gv.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageHasPalm");
                Image ImageNotHasPalm = (Image)gv.FindRowCellTemplateControl(e.VisibleIndex, null, "ImageNotHasPalm");
                
                // Every icon is hidden first, and then one icon of each pair is shown, so each row
                // displays a single state per credential.
                ImageHasPassword.Visible = false;
                ImageNotHasPassword.Visible = false;
                ImageHasCard.Visible = false;
                ImageNotHasCard.Visible = false;
                ImageHasFP.Visible = false;
                ImageNotHasFP.Visible = false;
                ImageHasFace.Visible = false;
                ImageNotHasFace.Visible = false;
                ImageHasFaceVisibleLight.Visible = false;
                ImageNotHasFaceVisibleLight.Visible = false;
                ImageBioPhoto.Visible = false;
                ImageNotBioPhoto.Visible = false;
                ImageHasPalm.Visible = false;
                ImageNotHasPalm.Visible = false;

                // The value is read from the grid's row data with false passed as the fallback to
                // GetBool.
                if (SharedUtils.GetBool(gv.GetRowValues(e.VisibleIndex, "password"), false))
                {
                    ImageHasPassword.Visible = true;
                }
                else
                {
                    ImageNotHasPassword.Visible = true;
                }

                if (SharedUtils.GetBool(gv.GetRowValues(e.VisibleIndex, "card"), false))
                {
                    ImageHasCard.Visible = true;
                }
                else
                {
                    ImageNotHasCard.Visible = true;
                }

                if (SharedUtils.GetBool(gv.GetRowValues(e.VisibleIndex, "fingerPrint"), false))
                {
                    ImageHasFP.Visible = true;
                }
                else
                {
                    ImageNotHasFP.Visible = true;
                }

                if (SharedUtils.GetBool(gv.GetRowValues(e.VisibleIndex, "face"), false))
                {
                    ImageHasFace.Visible = true;
                }
                else
                {
                    ImageNotHasFace.Visible = true;
                }

                if (SharedUtils.GetBool(gv.GetRowValues(e.VisibleIndex, "faceVisibleLight"), false))
                {
                    ImageHasFaceVisibleLight.Visible = true;
                }
                else
                {
                    ImageNotHasFaceVisibleLight.Visible = true;
                }

                if (SharedUtils.GetBool(gv.GetRowValues(e.VisibleIndex, "bioPhoto"), false))
                {
                    ImageBioPhoto.Visible = true;
                }
                else
                {
                    ImageNotBioPhoto.Visible = true;
                }

                // The palm icon follows the hasPalm column, while the sync payload always sends
                // palm as True.
                if (SharedUtils.GetBool(gv.GetRowValues(e.VisibleIndex, "hasPalm"), false))
                {
                    ImageHasPalm.Visible = true;
                }
                else
                {
                    ImageNotHasPalm.Visible = true;
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception, such as a template image that is not found, is logged, and the row
            // renders with whatever visibility had been set up to that point.
            time.track.utils.Shared.Log.Debug("error in ASPxGridView1_HtmlRowCreated:  " + ex.Message, ex);
        }
    }

    protected void ASPxButtonConsult_Click(object sender, EventArgs e)
    {
        // The format receives the page title, the department and device drop-down texts, and the
        // labels of the convert and delete options.
        var auditString = string.Format(Shared.Rm_GetString("ConsultEmployeesDeviceSync", "PT"), Shared.Rm_GetString("DeviceSynchronization", "PT"),
            ddNodes.Text, ASPxDropDownEdit1.Text, Shared.Rm_GetString("ConvertCardNumber", "PT"), Shared.Rm_GetString("Delete", "PT"));
        var auditStringEN = string.Format(Shared.Rm_GetString("ConsultEmployeesDeviceSync", "EN"), Shared.Rm_GetString("DeviceSynchronization", "EN"),
            ddNodes.Text, ASPxDropDownEdit1.Text, Shared.Rm_GetString("ConvertCardNumber", "EN"), Shared.Rm_GetString("Delete", "EN"));
        var auditStringFR = string.Format(Shared.Rm_GetString("ConsultEmployeesDeviceSync", "FR"), Shared.Rm_GetString("DeviceSynchronization", "FR"),
            ddNodes.Text, ASPxDropDownEdit1.Text, Shared.Rm_GetString("ConvertCardNumber", "FR"), Shared.Rm_GetString("Delete", "FR"));
        var auditStringES = string.Format(Shared.Rm_GetString("ConsultEmployeesDeviceSync", "ES"), Shared.Rm_GetString("DeviceSynchronization", "ES"),
            ddNodes.Text, ASPxDropDownEdit1.Text, Shared.Rm_GetString("ConvertCardNumber", "ES"), Shared.Rm_GetString("Delete", "ES"));

        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction,
            auditString, auditStringEN, auditStringFR, auditStringES, loggedIdUser, "Portal");

        // Filtering happens only here; every other postback keeps whatever _dtEmployees this call
        // last produced.
        RefreshGridView();
    }

    protected void ASPxGridView1_RowUpdating(object sender, DevExpress.Web.Data.ASPxDataUpdatingEventArgs e)
    {
        // The grid's own update is cancelled, so no data source is written; the new privilege
        // lands only in _dtEmployees, which the later rebinds and the sync use.
        ASPxGridView1.CancelEdit();
        e.Cancel = true;

        DataRow[] dr = _dtEmployees.Select(string.Format("idEmployees = '{0}'", e.Keys["idEmployees"].ToString()));
        if (dr.Length > 0)
        {
            // Stored as the string form of the editor value; the sync later converts it back with
            // Convert.ToInt32.
            dr[0]["privilege"] = e.NewValues["privilege"].ToString();
        }
    }

    protected void ImageButtonXLS_Click(object sender, ImageClickEventArgs e)
    {
        try
        {
            // With no rows, nothing is written and no window opens.
            if (_dtEmployees != null && _dtEmployees.Rows.Count > 0)
            {
                // Files go under the site root's Downloads\Excel folder; a trailing backslash is
                // added first so the join has exactly one separator.
                string path = Server.MapPath("~");

                if (!path.EndsWith("\\"))
                {
                    path += @"\";
                }

                string folder = path + @"Downloads\" + "Excel";

                // The name is the localized title plus a yyyy-MM-dd_HHmmss stamp, so exports made
                // in different seconds get different names.
                string FileName = folder + @"\" + Resx.EmployeesOnDevices + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".xlsx";

                time.track.utils.Shared.Log.Debug("FileName: " + FileName);

                using (var workbook = new XLWorkbook())
                {

                //Cria uma nova tabela
                DataTable dt = new DataTable();
                dt.Columns.Add(Resx.Number, typeof(string));
                dt.Columns.Add(Resx.Name, typeof(string));
                dt.Columns.Add(Resx.Privilege, typeof(string));
                dt.Columns.Add(Resx.Pin, typeof(string));
                dt.Columns.Add(Resx.Card, typeof(string));
                dt.Columns.Add(Resx.Fingerprint, typeof(string));
                dt.Columns.Add(Resx.Face, typeof(string));
                dt.Columns.Add(Resx.Face + " v2", typeof(string));
                dt.Columns.Add(Resx.Photo, typeof(string));
                dt.Columns.Add(Resx.Palm, typeof(string));


                for (int i = 0; i < _dtEmployees.Rows.Count; i++)
                {
                    string privilege = "";
                    // Privilege values 0 to 3 map to fixed English labels; any other value leaves
                    // the cell empty.
                    if (_dtEmployees.Rows[i]["privilege"].ToString() == "0")
                    {
                        privilege = "User";
                    }
                    if (_dtEmployees.Rows[i]["privilege"].ToString() == "1")
                    {
                        privilege = "Enroll";
                    }
                    if (_dtEmployees.Rows[i]["privilege"].ToString() == "2")
                    {
                        privilege = "Admin";
                    }
                    if (_dtEmployees.Rows[i]["privilege"].ToString() == "3")
                    {
                        privilege = "SuperAdmin";
                    }

                    string pin = "";
                    // Compares the cell's string form with "True", which a true boolean produces;
                    // any other value, null included, yields No.
                    if (_dtEmployees.Rows[i]["password"].ToString() == "True")
                    {
                        pin = Resx.Yes;
                    }
                    else
                    {
                        pin = Resx.No;
                    }
                    string card = "";
                    if (_dtEmployees.Rows[i]["card"].ToString() == "True")
                    {
                        card = Resx.Yes;
                    }
                    else
                    {
                        card = Resx.No;
                    }
                    string finger = "";
                    if (_dtEmployees.Rows[i]["fingerPrint"].ToString() == "True")
                    {
                        finger = Resx.Yes;
                    }
                    else
                    {
                        finger = Resx.No;
                    }
                    string face = "";
                    if (_dtEmployees.Rows[i]["face"].ToString() == "True")
                    {
                        face = Resx.Yes;
                    }
                    else
                    {
                        face = Resx.No;
                    }
                    string face2 = "";
                    if (_dtEmployees.Rows[i]["faceVisibleLight"].ToString() == "True")
                    {
                        face2 = Resx.Yes;
                    }
                    else
                    {
                        face2 = Resx.No;
                    }
                    string photo = "";
                    if (_dtEmployees.Rows[i]["bioPhoto"].ToString() == "True")
                    {
                        photo = Resx.Yes;
                    }
                    else
                    {
                        photo = Resx.No;
                    }
                    string palm = "";
                    if (_dtEmployees.Rows[i]["hasPalm"].ToString() == "True")
                    {
                        palm = Resx.Yes;
                    }
                    else
                    {
                        palm = Resx.No;
                    }

                    dt.Rows.Add(
                        _dtEmployees.Rows[i]["number"].ToString(),
                        _dtEmployees.Rows[i]["name"].ToString(),
                        privilege,
                        pin,
                        card,
                        finger,
                        face,
                        face2,
                        photo,
                        palm
                        );
                }

                // The worksheet takes the table's headers and rows and is named after the
                // localized title.
                workbook.Worksheets.Add(dt, Resx.EmployeesOnDevices);

                //Adjustes the columns, uses the longest text in each column.
                workbook.Worksheet(1).Columns().AdjustToContents();

                workbook.SaveAs(FileName);
                }

                // The file is checked after saving so that the browser is only sent a link to a
                // file that was written.
                FileInfo file = new System.IO.FileInfo(FileName);

                if (file.Exists)
                {
                    // The URL mirrors the disk folder under the portal base URL and is opened in a
                    // new window by a startup script once the page loads.
                    string URLFile = TimeTrackLogic.PortalUrl + @"Downloads/Excel/" + file.Name;
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + URLFile + "','_blank');", true);
                }
            }
        }
        catch (Exception ex)
        {
            // Errors are only logged; the user gets no message.
            time.track.utils.Shared.Log.Error("", ex);
        }
    }

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        // The language is set before any Resx text is read, and this runs on every request, so the
        // labels follow the session language.
        setLanguageFromSelect();
        ASPxLabel000.Text = Resx.Employees;
        ASPxCheckBoxConvert.Text = Resx.Convert;
        ASPxCheckBoxDelete.Text = Resx.Delete;
        ASPxButtonConsult.Text = Resx.Consult;
    }
}
