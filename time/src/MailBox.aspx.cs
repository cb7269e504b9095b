/*
 * Shows the logged-in employee's mailbox messages in a DevExpress grid, where messages can be
 * marked as read and read messages can be shown or hidden. On every request the page first checks
 * that the session logic object exists, or else redirects to login. It then localizes the labels
 * and column captions, and re-queries and binds the grid. Only on the first non-callback request
 * does it also write an audit entry in four languages. The mark-read command and the show-read
 * checkbox both call loadGrid again, which refills the shared dtMailBox table from the database,
 * and row preparation hides the mark-read button on rows already read.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using time.track.logic;
using time.track.utils;
using System.DirectoryServices.AccountManagement;
using DevExpress.XtraReports.UI;
using ClosedXML.Excel;
using DevExpress.XtraReports.Web;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System.Security.Cryptography;
using System.Net.Mail;
using DevExpress.Web;

public class MailBox : BasePage
{
    protected System.Web.UI.WebControls.Label lblAccountType;
    protected System.Web.UI.WebControls.TextBox txtLName;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqLName;
    protected System.Web.UI.WebControls.TextBox txtAddress1;
    protected System.Web.UI.WebControls.RequiredFieldValidator rqAddress;
    protected System.Web.UI.WebControls.Panel MainPanel;
    protected System.Web.UI.WebControls.Panel GridPanel;
    protected System.Web.UI.WebControls.Image ImageTitle;
    protected System.Web.UI.WebControls.Label Label28;
    protected System.Web.UI.UpdatePanel UpdatePanel1;
    protected DevExpress.Web.ASPxCheckBox ASPxCheckBoxShowReaded;
    protected DevExpress.Web.ASPxGridView ASPxGridView1;
    protected DevExpress.Web.ASPxGridViewExporter gridExport;

    /// <summary>
    /// InitializeComponent runs before base.OnInit so that Page_Load is attached before the Load
    /// event fires.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        InitializeComponent();
        base.OnInit(e);
    }
    private void InitializeComponent()
    {
        Load += new System.EventHandler(this.Page_Load);
    }


    public MasterPage Master => (MasterPage)base.Master;

    private void Page_Load(object sender, EventArgs e)
    {
        // A null TimeTrackLogic means the session is gone; the current local path goes with the
        // redirect, and the return keeps the code below from using the null object.
        if (TimeTrackLogic == null)
        {
            BasePage.RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        loadLanguageResources();

        // Auditing happens only on the initial page request, not on grid callbacks or checkbox
        // postbacks.
        if (!IsCallback && !IsPostBack)
        {
            // Each title formats the language's ViewPage template with that language's MailBox
            // name, giving one audit text per language.
            String MenuTitle0101pt = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "PT"), time.track.logic.Shared.Rm_GetString("MailBox", "PT"));
            String MenuTitle0101en = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "EN"), time.track.logic.Shared.Rm_GetString("MailBox", "EN"));
            String MenuTitle0101fr = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "FR"), time.track.logic.Shared.Rm_GetString("MailBox", "FR"));
            String MenuTitle0101es = string.Format(time.track.logic.Shared.Rm_GetString("ViewPage", "ES"), time.track.logic.Shared.Rm_GetString("MailBox", "ES"));

            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, MenuTitle0101pt, MenuTitle0101en, MenuTitle0101fr, MenuTitle0101es, loggedIdUser, "Portal");
        }


        // Binding runs on every request, callbacks included, so the grid always has a data source
        // when it handles paging or commands.
        loadGrid();

        ASPxGridView1.KeyFieldName = "idMailBox";
        ASPxGridView1.DataSource = dtMailBox;
        ASPxGridView1.DataBind();


    }

    private void loadLanguageResources()
    {
        setLanguageFromSelect();

        Label28.Text = time.track.logic.Resources.Localization.Resx.MailBox;
        ASPxCheckBoxShowReaded.Text = time.track.logic.Resources.Localization.Resx.ShowMessagesRead;

        ASPxGridView1.SettingsText.GroupPanel = time.track.logic.Resources.Localization.Resx.GroupColumns;
        ASPxGridView1.SettingsText.EmptyDataRow = time.track.logic.Resources.Localization.Resx.NoData;
        ASPxGridView1.SettingsPager.AllButton.Text = time.track.logic.Resources.Localization.Resx.AllF;
        ASPxGridView1.SettingsPager.Summary.AllPagesText = time.track.logic.Resources.Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.Summary.Text = time.track.logic.Resources.Localization.Resx.Page02Records;
        ASPxGridView1.SettingsPager.NextPageButton.Text = time.track.logic.Resources.Localization.Resx.Next;
        ASPxGridView1.SettingsPager.PrevPageButton.Text = time.track.logic.Resources.Localization.Resx.Previous;

        ASPxGridView1.Images.DetailCollapsedButton.AlternateText = time.track.logic.Resources.Localization.Resx.SeeDetails;

        // Columns are matched by runtime type name and then by Name, so only text columns named
        // message or readed get a localized caption.
        for (int i = 0; i < ASPxGridView1.Columns.Count; i++)
        {
            if (ASPxGridView1.Columns[i].GetType().Name.ToString().Equals("GridViewDataTextColumn"))
            {
                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("message"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Message;
                }

                if (((GridViewDataTextColumn)ASPxGridView1.Columns[i]).Name.Equals("readed"))
                {
                    ASPxGridView1.Columns[i].Caption = time.track.logic.Resources.Localization.Resx.Read;
                }


            }
        }

    }

    protected void gridExport_RenderBrick(object sender, ASPxGridViewExportRenderingEventArgs e)
    {
        // Every exported cell gets a white background and 7pt Arial, and header rows then override
        // this with WhiteSmoke and black text.
        e.BrickStyle.BackColor = Color.White;
        e.BrickStyle.Font = new Font("Arial", 7f);

        if (e.RowType == GridViewRowType.Header)
        {
            e.BrickStyle.BackColor = Color.WhiteSmoke;
            e.BrickStyle.ForeColor = Color.Black;
        }
    }


    private void loadGrid()
    {
        try
        {
            // The query is filtered by the logged-in employee, and the checkbox state decides
            // whether read messages are included.
            dtMailBox = TimeTrackLogic.Logic.DbMethods.GetMailBox(loggedIdEmployees, ASPxCheckBoxShowReaded.Checked, -1);

            ASPxGridView1.DataSource = dtMailBox;
            ASPxGridView1.KeyFieldName = "idMailBox";
            ASPxGridView1.DataBind();

        }
        catch (Exception ex)
        {
            // Errors are only logged, so on failure dtMailBox keeps whatever value it held before.
            time.track.utils.Shared.Log.Error("GetTable erro:" + ex);
        }
    }

    protected void ButtonReaded_Command(object sender, CommandEventArgs e)
    {
        try
        {
            // CommandArgument carries the message id as a string from the row's template button.
            String idMailBox = e.CommandArgument.ToString();


            TimeTrackLogic.Logic.DbMethods.UpdateMailBoxReaded(idMailBox);
            // Reloading removes the row when read messages are hidden, or hides its button when
            // they are shown.
            loadGrid();


        }
        catch (Exception ex)
        {
            time.track.utils.Shared.Log.Error(string.Empty, ex);
        }
    }

    protected void ASPxCheckBoxShowReaded_CheckedChanged(object sender, EventArgs e)
    {
        // Re-queries with the new Checked value, so the grid switches between unread-only and all
        // messages.
        loadGrid();
    }

    protected void ASPxGridView1_HtmlRowPrepared(object sender, ASPxGridViewTableRowEventArgs e)
    {
        // The template button is looked up for every row type, but it is only used for data rows
        // below.
        System.Web.UI.WebControls.ImageButton ButtonReaded = (ASPxGridView1.FindRowCellTemplateControl(e.VisibleIndex, ASPxGridView1.Columns["readed"] as GridViewDataColumn, "ButtonReaded") as ImageButton);

        if (e.RowType == DevExpress.Web.GridViewRowType.Data)
        {
            e.Row.Height = System.Web.UI.WebControls.Unit.Pixel(34);
            // A readed value of 1 hides the mark-read button, and any other value shows it.
            if (Convert.ToInt32(e.GetValue("readed")) == 1)
            { ButtonReaded.Visible = false; }
            else
            { ButtonReaded.Visible = true; }

        }

    }
}
