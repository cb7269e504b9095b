/*
 * Adapts the add-device connection form to the device type held in idSelectedDevices, and sends
 * the user back to the device list. configOptions always sets which inputs are enabled: the L text
 * box, the communication password, the ADMS, client-mode, server-mode and fingerprint-import check
 * boxes. Only when doChanges is true does it also overwrite their values, filling a default port
 * and clearing or presetting the rest. Calling it with false reapplies enablement and keeps what
 * the user typed, while calling it with true resets the form for a newly chosen type.
 */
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
    /// Returns to the EditDevice page. Response.Redirect with only a URL ends the current response,
    /// so nothing runs after this call.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        Page.Response.Redirect("~/Configurations/EditDevice.aspx");
    }

    /// <summary>
    /// Each device group sets every one of the six dependent controls, so switching types never
    /// leaves one enabled from the previous group. An idSelectedDevices value matching no case
    /// falls through the switch untouched, leaving the form exactly as it was.
    /// </summary>
    void configOptions(bool doChanges)
    {
        switch (idSelectedDevices)
        {

            // ZK devices default to port 4370. L and the password are disabled and blanked, client
            // and server mode are disabled and unchecked, and fingerprint import is enabled and
            // checked.
            case Oids.oidDevicesTypeZKBio:
            case Oids.oidDevicesTypeZKBioRFID:
            case Oids.oidDevicesTypeZKC3:
            case Oids.oidDevicesTypeZKiClock:
            case Oids.oidDevicesTypeZKiClockWorkCode:
            case Oids.oidDevicesTypeZKiFace:
            case Oids.oidDevicesTypeZKInbio:
            case Oids.oidDevicesTypeZKRFID:
            case Oids.oidDevicesTypeZKUSBv10:
            case Oids.oidDevicesTypeZKUSBv9:
            case Oids.oidDevicesTypeZKWorkCode:
                // Every value assignment sits behind this same guard, so a call with doChanges
                // false, such as one rebuilding the form on a later request, keeps user input
                // while still refreshing the enabled states.
                if (doChanges)
                {
                    ASPxTextBoxPort.Text = "4370";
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
                // ADMS is enabled but its Checked value is never set here, so with doChanges true
                // it keeps whatever an earlier type left, for example unchecked after an Anviz
                // selection.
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

            // Anviz devices default to port 5010. ADMS is disabled and unchecked, and client mode
            // is the only mode box left enabled.
            case Oids.oidDevicesTypeAnviz:
            case Oids.oidDevicesTypeAnvizT50:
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
                // As with ADMS for ZK, Checked is not set for client mode, so the user's or
                // previous state carries over.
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


            // KMTronic defaults to port 80 and is the only type that enables L and the
            // communication password. With doChanges they are still blanked so the user must enter
            // them. Every check box, fingerprint import included, is disabled and unchecked.
            case Oids.oidDevicesTypeKMTronic:
                if (doChanges)
                {
                    ASPxTextBoxPort.Text = "80";
                }
                #region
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
                ASPxCheckBoxImportFP.Enabled = false;
                if (doChanges)
                {
                    ASPxCheckBoxImportFP.Checked = false;
                }
                break;
            #endregion

            // T58 defaults to port 5005. Everything except fingerprint import is disabled and
            // cleared, and that box is enabled and checked.
            case Oids.oidDevicesTypeT58:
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

            // All Suprema models share one settings block and differ only in their default port,
            // picked by the branch below.
            case Oids.oidDevicesTypeSuprema2:
            case Oids.oidDevicesTypeSupremaBioEntry:
            case Oids.oidDevicesTypeSupremaBioEntryW:
            case Oids.oidDevicesTypeSupremaBiolite:
            case Oids.oidDevicesTypeSupremaBiostation:
            case Oids.oidDevicesTypeSupremaBiostation2:
            case Oids.oidDevicesTypeSupremaDStation:
            case Oids.oidDevicesTypeSupremaFacestation:
            case Oids.oidDevicesTypeSupremaXPass:
            case Oids.oidDevicesTypeSupremaXPassSlim:
            case Oids.oidDevicesTypeSupremaXStation:
                // Example: Suprema2 gets 51211, Biostation or Biostation2 gets 1470, and any other
                // listed Suprema model, such as XPass, gets 1471. The port is written only when
                // doChanges is true, so an edited port survives a call with false.
                if (idSelectedDevices == Oids.oidDevicesTypeSuprema2)
                {
                    if (doChanges)
                    {
                        ASPxTextBoxPort.Text = "51211";
                    }
                }
                else if (idSelectedDevices == Oids.oidDevicesTypeSupremaBiostation ||
                    idSelectedDevices == Oids.oidDevicesTypeSupremaBiostation2)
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
                // Server mode is enabled for Suprema without setting Checked, mirroring the
                // client-mode handling for Anviz. It is the only group where server mode can be
                // chosen.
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
