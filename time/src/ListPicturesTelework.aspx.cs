/*
 * Shows the pictures of one telework movement. The id comes from idMovementTelework, which the
 * movements list sets or the query string overrides. RefreshData loads the rows for the radio
 * filter, writes each missing image to disk under the pictures location (in a per-client folder in
 * cloud mode), and fills the url and portalURL columns with links that carry a random query value.
 * dtTeleworkPictures holds the result, and postbacks rebind the grid from it. The back button
 * picks its target by whether the query string carries an id.
 */
using System;
using System.Web.UI;
using time.track.logic;
using time.track.utils;
using System.Web.UI.WebControls;
using DevExpress.Web;
using System.IO;
using System.Data;
using time.track.logic.Resources.Localization;
using Newtonsoft.Json;
using static System.Collections.Specialized.BitVector32;

public partial class Telework_ListPicturesTelework : BasePage
{
    #region Declarations

    protected string textMoviments = "Movimentos";


    #endregion

    #region PageLoad

    protected void Page_Load(object sender, EventArgs e)
    {

        if (TimeTrackLogic is null)
        {
            RedirectToLoginN("SessionExpired", Request.Url.LocalPath);
            return;
        }

        loadLanguageResources();

        if (!TimeTrackLogic.fLicence.ModuleTelework)
        {
            ShowAlertBox(Resx.ModuleNotPurchased, "Warning", HomeUrl);
            return;
        }

        if (!IsCallback && !IsPostBack)
        {
            string company_log_pt = string.Format(Shared.Rm_GetString("ViewPage", "PT"), Shared.Rm_GetString("Telework", "PT"));
            string company_log_en = string.Format(Shared.Rm_GetString("ViewPage", "EN"), Shared.Rm_GetString("Telework", "EN"));
            string company_log_fr = string.Format(Shared.Rm_GetString("ViewPage", "FR"), Shared.Rm_GetString("Telework", "FR"));
            string company_log_es = string.Format(Shared.Rm_GetString("ViewPage", "ES"), Shared.Rm_GetString("Telework", "ES"));
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, company_log_pt, company_log_en, company_log_fr, company_log_es, loggedIdUser, "Portal");
            SaveLog(loggedIdUser, loggedUsername, AccountID, Request.Url.AbsolutePath);

            try
            {
                // A query-string id replaces the one stored by the movements list;
                // ASPxButtonBack_Click later checks the same key.
                if (Request.QueryString["idMovementTelework"] != null)
                {
                    idMovementTelework = Request.QueryString["idMovementTelework"].ToString();
                }

            }
            catch (Exception ex)
            {
                Shared.Log.Error("Error getting idEmployee to add data to form: ", ex);
            }

            RefreshData();
        }

        if(IsCallback || IsPostBack)
        {
            gridList.DataSource = dtTeleworkPictures;
            gridList.DataBind();
        }
    }

    protected void ASPxRadioButtonList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        RefreshData();
    }

    protected void ButtonRefreshData_Click(object sender, EventArgs e)
    {
        string company_log_pt = string.Format(Shared.Rm_GetString("ConsultContacts", "PT"), Shared.Rm_GetString("Telework", "PT"), ASPxRadioButtonList1.SelectedItem.Text);
        string company_log_en = string.Format(Shared.Rm_GetString("ConsultContacts", "EN"), Shared.Rm_GetString("Telework", "EN"), ASPxRadioButtonList1.SelectedItem.Text);
        string company_log_fr = string.Format(Shared.Rm_GetString("ConsultContacts", "FR"), Shared.Rm_GetString("Telework", "FR"), ASPxRadioButtonList1.SelectedItem.Text);
        string company_log_es = string.Format(Shared.Rm_GetString("ConsultContacts", "ES"), Shared.Rm_GetString("Telework", "ES"), ASPxRadioButtonList1.SelectedItem.Text);
        TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeAction, company_log_pt, company_log_en, company_log_fr, company_log_es, loggedIdUser, "Portal");

        RefreshData();
    }


    void RefreshData()
    {
        try
        {
            // Without an id nothing is loaded or bound.
            if (idMovementTelework == null || idMovementTelework == "")
            {
                return;
            }

            // The selected index of the radio list is passed as the filter, so the item order in
            // the markup matters; it is -1 when nothing is selected.
            dtTeleworkPictures = TimeTrackLogic.Logic.DbMethods.GetTeleworkPicturesByMovement(idMovementTelework, ASPxRadioButtonList1.SelectedIndex);


            string pictures = TimeTrackLogic.Logic.Parameters.PicturesLocation + "Telework\\";
            if (!Directory.Exists(pictures))
            {
                Directory.CreateDirectory(pictures);
            }

            if (TimeTrackLogic.IsCloud())
            {
                // Cloud mode keeps each client's pictures in a subfolder named by
                // Session["ClientID"].
                pictures = pictures + Session["ClientID"].ToString() + "\\";

                if (!Directory.Exists(pictures))
                {
                    Directory.CreateDirectory(pictures);
                }
            }


            if (dtTeleworkPictures != null && dtTeleworkPictures.Rows.Count > 0)
            {
                foreach (DataRow row in dtTeleworkPictures.Rows)
                {
                    // Names each file as the timestamp, number and imageName joined by
                    // underscores; number 12 and imageName A give <yyyyMMddHHmmss>_12_A.jpg.
                    string pictureName = Convert.ToDateTime(row["date"]).ToString("yyyyMMddHHmmss") + "_" + row["number"].ToString() + "_" + row["imageName"].ToString() + ".jpg";

                    String filePathSaveTemp = pictures + pictureName;

                    // Writes the bytes only when the file is missing, so an existing file is
                    // served as is.
                    if (!File.Exists(filePathSaveTemp))
                    {
                        using (var bitmap = Utils.Bytes2Bitmap((byte[])row["imageBytes"]))
                        {
                            bitmap.Save(filePathSaveTemp);
                        }
                    }

                    // add a unique GUID to the image name to force the browser to reload it (to not use the browser cache)
                    Guid guid = Guid.NewGuid();
                    // A GUID's 16 bytes give 24 base64 characters ending in "=="; stripping "="
                    // leaves 22, and any "+" is removed too.
                    string base64Guid = Convert.ToBase64String(guid.ToByteArray());
                    base64Guid = base64Guid.Replace("=", "");
                    base64Guid = base64Guid.Replace("+", "");



                    // The relative link mirrors the folder layout on disk, including the client
                    // folder in cloud mode.
                    String url = "../images/Telework/" + pictureName + "?r=" + base64Guid;

                    if (TimeTrackLogic.IsCloud())
                    {
                        url = "../images/Telework/" + Session["ClientID"].ToString() + "/" + pictureName + "?r=" + base64Guid;
                    }

					row["url"] = url;
					// Drops the "../" prefix and prepends PortalUrl to make an absolute link.
					row["portalURL"] = TimeTrackLogic.PortalUrl + url.Replace("../", "");
                }
            }

            // If the query returns null, Copy throws, and the error is logged by the catch below.
            gridList.DataSource = dtTeleworkPictures.Copy();
            gridList.DataBind();
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
        }
    }


    #endregion

    #region Events

    protected void ASPxCheckBox_AllEmployee_CheckedChanged(object sender, EventArgs e)
    {

    }

    #endregion

    protected void ASPxButtonBack_Click(object sender, EventArgs e)
    {
        try
        {

            // An id in the query string leads back to DashTelework; otherwise the user returns to
            // ListMovementsTelework.
            if (Request.QueryString["idMovementTelework"] != null)
            {
                Response.Redirect("~/Telework/DashTelework.aspx");
            }
            else
            {
                Response.Redirect("~/Telework/ListMovementsTelework.aspx");
            }

        }
        catch (Exception ex)
        {
            Shared.Log.Error("Error getting idEmployee to add data to form: ", ex);
        }
    }


    protected void ImageButtonEdit_Command(object sender, CommandEventArgs e)
    {
        // The command argument is a link that opens in a new window; a null argument adds an empty
        // string to the script.
        string url = e.CommandArgument?.ToString();

		ScriptManager.RegisterStartupScript(this, this.GetType(), "OpenWindow", "window.open('" + url + "','_blank');", true);
	}

    /// <summary>
    /// Sets the texts of the page's labels and buttons in the session's language.
    /// </summary>
    private void loadLanguageResources()
    {
        // Only the language is set; this page has no control texts to replace.
        setLanguageFromSelect();
    }
}
