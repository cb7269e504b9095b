using DevExpress.Web;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DataLayer;
using time.track.framework;
using time.track.logic;
using System.Web.UI.WebControls;
using RestSharp;
using Newtonsoft.Json;
using log4net;
using System.Data.Common;
using System.Security.Cryptography;


public partial class Configurations_AddDevice : BasePage
{
    /// <summary>
    /// Returns to the device list without saving; anything entered on this page is discarded.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Configurations/EditDevice.aspx");
    }

    /// <summary>
    /// Applies the per-model connection settings for idSelectedDevices. Enabled states are always
    /// set; values (port, cleared texts, checkbox states) are written only when doChanges is true,
    /// so a call with false restores which fields are editable without overwriting what the user
    /// entered. An id matching no case leaves every control untouched.
    /// </summary>
    void configOptions(bool doChanges)
    {
        switch (idSelectedDevices)
        {

            // Models in this group default to port 4370; login and password are disabled and
            // cleared, client and server mode are disabled and unchecked, and fingerprint import
            // is preset to checked.
            case "bf77c7a5-301c-41d2-bd5f-1ffae2229e33":
            case "1425918c-d245-47c5-be23-9cae40e31862":
            case "304014cd-fdd7-4996-ad41-fdcd0e1455f0":
            case "00df803b-453f-489a-a052-68c4a76d2991":
            case "00df803b-453f-489a-a052-68c4a76d2992":
            case "7d2495a1-fa23-40a0-a1f2-5f387ebd768b":
            case "57da021f-b2a9-4104-93c2-f4a38d73524b":
            case "2c15c7ac-8fbc-4f47-8f47-c18269bfcf03":
            case "dfb2ae7d-5e68-4949-80b5-27b790528e3f":
            case "6ad93fd3-90c9-4534-a679-41b10616f713":
            case "d43e88a2-0717-401e-a640-96aa4d337ab8":
                if (doChanges)
                {
                    ASPxTextBoxPort.Text = "4370";
                }
                #region
                // Disabling a field does not clear it by itself; the text is reset only under
                // doChanges, so a disabled field can still show an earlier value when the method
                // runs with false.
                ASPxTextBoxL.Enabled = false;
                if (doChanges)
                {
                    ASPxTextBoxL.Text = "";
                }
                ASPxTextBoxCommunicationPassword.Enabled = false;
                if (doChanges)
                {
                    ASPxTextBoxCommunicationPassword.Text = "";
                }
                // Push mode stays enabled but its checked state is not assigned in this group, so
                // a value left from another model survives a change to one of these ids.
                ASPxCheckBoxADMS.Enabled = true;
                ASPxCheckBoxClientMode.Enabled = false;
                if (doChanges)
                {
                    ASPxCheckBoxClientMode.Checked = false;
                }
                ASPxCheckBoxServerMode.Enabled = false;
                if (doChanges)
                {
                    ASPxCheckBoxServerMode.Checked = false;
                }
                ASPxCheckBoxImportFP.Enabled = true;
                if (doChanges)
                {
                    ASPxCheckBoxImportFP.Checked = true;
                }
                break;
            #endregion

            // Default port 5010 for these two ids; push mode is disabled and unchecked.
            case "f6af72fb-4bc6-4e94-a056-e1c89efebdfd":
            case "60124f46-0695-47be-a207-6082c344fb71":
                if (doChanges)
                {
                    ASPxTextBoxPort.Text = "5010";
                }
                #region
                ASPxTextBoxL.Enabled = false;
                if (doChanges)
                {
                    ASPxTextBoxL.Text = "";
                }
                ASPxTextBoxCommunicationPassword.Enabled = false;
                if (doChanges)
                {
                    ASPxTextBoxCommunicationPassword.Text = "";
                }
                ASPxCheckBoxADMS.Enabled = false;
                if (doChanges)
                {
                    ASPxCheckBoxADMS.Checked = false;
                }
                // Client mode is the only mode option left editable for these models, and its
                // checked state is kept as it was rather than reset.
                ASPxCheckBoxClientMode.Enabled = true;
                ASPxCheckBoxServerMode.Enabled = false;
                if (doChanges)
                {
                    ASPxCheckBoxServerMode.Checked = false;
                }
                ASPxCheckBoxImportFP.Enabled = true;
                if (doChanges)
                {
                    ASPxCheckBoxImportFP.Checked = true;
                }
                break;
            #endregion


            case "5d317201-bb42-4227-a37d-781d55cb125f":
                if (doChanges)
                {
                    ASPxTextBoxPort.Text = "80";
                }
                #region
                // This model alone enables login and password, yet still clears both when
                // doChanges is true, so switching to it always starts with empty credentials.
                ASPxTextBoxL.Enabled = true;
                if (doChanges)
                {
                    ASPxTextBoxL.Text = "";
                }
                ASPxTextBoxCommunicationPassword.Enabled = true;
                if (doChanges)
                {
                    ASPxTextBoxCommunicationPassword.Text = "";
                }
                ASPxCheckBoxADMS.Enabled = false;
                if (doChanges)
                {
                    ASPxCheckBoxADMS.Checked = false;
                }
                ASPxCheckBoxClientMode.Enabled = false;
                if (doChanges)
                {
                    ASPxCheckBoxClientMode.Checked = false;
                }
                ASPxCheckBoxServerMode.Enabled = false;
                if (doChanges)
                {
                    ASPxCheckBoxServerMode.Checked = false;
                }
                // Fingerprint import is disabled and unchecked only for this model; every other
                // group enables it and presets it to checked.
                ASPxCheckBoxImportFP.Enabled = false;
                if (doChanges)
                {
                    ASPxCheckBoxImportFP.Checked = false;
                }
                break;
            #endregion

            // Default port 5005; every option except fingerprint import is disabled and unchecked.
            case "ff856601-7068-4aaf-b59e-fefa5654e9d3":
                if (doChanges)
                {
                    ASPxTextBoxPort.Text = "5005";
                }
                #region
                ASPxTextBoxL.Enabled = false;
                if (doChanges)
                {
                    ASPxTextBoxL.Text = "";
                }
                ASPxTextBoxCommunicationPassword.Enabled = false;
                if (doChanges)
                {
                    ASPxTextBoxCommunicationPassword.Text = "";
                }
                ASPxCheckBoxADMS.Enabled = false;
                if (doChanges)
                {
                    ASPxCheckBoxADMS.Checked = false;
                }
                ASPxCheckBoxClientMode.Enabled = false;
                if (doChanges)
                {
                    ASPxCheckBoxClientMode.Checked = false;
                }
                ASPxCheckBoxServerMode.Enabled = false;
                if (doChanges)
                {
                    ASPxCheckBoxServerMode.Checked = false;
                }
                ASPxCheckBoxImportFP.Enabled = true;
                if (doChanges)
                {
                    ASPxCheckBoxImportFP.Checked = true;
                }
                break;
            #endregion

            case "784a4bb1-4c4b-43e6-8207-e575c8643e46":
            case "f34daccb-5441-495d-a9e5-67ad7234d0d5":
            case "c0598826-2bcd-49a3-84e3-e143a55d1c3b":
            case "4691422f-76b5-423b-a221-bfbc28aa8830":
            case "0e0d5693-15e4-41fe-8d58-5fce70077ef5":
            case "8ee29a9c-3c15-434b-a35b-41405b338530":
            case "fd056a54-eed3-4ea0-97b9-da7e9734b6c9":
            case "8413ca58-45f0-411b-b85b-19c57ab09faf":
            case "ea4d23bd-b9a6-46c1-ad5e-083a0860bb6a":
            case "4ce6cb71-bf6e-4301-b08b-95d424592084":
            case "6e18502a-e9b0-4f3d-b271-7c69b9cac668":
                // This group shares one option set but splits the default port three ways: one id
                // gets 51211, two ids get 1470, and every other id in the group falls through to
                // 1471. Adding an id to the case list without touching this chain gives it 1471.
                if (idSelectedDevices == "784a4bb1-4c4b-43e6-8207-e575c8643e46")
                {
                    if (doChanges)
                    {
                        ASPxTextBoxPort.Text = "51211";
                    }
                }
                else if (idSelectedDevices == "0e0d5693-15e4-41fe-8d58-5fce70077ef5" ||
                    idSelectedDevices == "8ee29a9c-3c15-434b-a35b-41405b338530")
                {
                    if (doChanges)
                    {
                        ASPxTextBoxPort.Text = "1470";
                    }
                }
                else
                {
                    if (doChanges)
                    {
                        ASPxTextBoxPort.Text = "1471";
                    }
                }
                #region
                ASPxTextBoxL.Enabled = false;
                if (doChanges)
                {
                    ASPxTextBoxL.Text = "";
                }
                ASPxTextBoxCommunicationPassword.Enabled = false;
                if (doChanges)
                {
                    ASPxTextBoxCommunicationPassword.Text = "";
                }
                ASPxCheckBoxADMS.Enabled = false;
                if (doChanges)
                {
                    ASPxCheckBoxADMS.Checked = false;
                }
                ASPxCheckBoxClientMode.Enabled = false;
                if (doChanges)
                {
                    ASPxCheckBoxClientMode.Checked = false;
                }
                // Server mode is enabled here but never assigned, so its checked state carries
                // over from the previous selection even when doChanges is true.
                ASPxCheckBoxServerMode.Enabled = true;
                ASPxCheckBoxImportFP.Enabled = true;
                if (doChanges)
                {
                    ASPxCheckBoxImportFP.Checked = true;
                }
                break;
                #endregion

        }
    }

}
