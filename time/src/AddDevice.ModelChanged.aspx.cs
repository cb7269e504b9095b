/*
 * Handles two controls on the device-configuration page: a model combo box and a checkbox. When a
 * model is picked, its value is compared as a string against model constants in Oids and mapped to
 * a device-type constant stored in idSelectedDevices. configOptions(true) then runs so the page
 * can adjust its options to that type. A chain of else-if tests decides the mapping and the first
 * matching test wins. A model that matches no test keeps the generic Oids.oidDevicesType, and
 * models in the first group leave the handler early without calling configOptions. Toggling the
 * checkbox replaces the port text box value with one of two fixed ports.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using time.track.logic;

public partial class Configurations_AddDevice : BasePage
{
    /// <summary>
    /// Starts as the text "-1" on each new page instance, because ASP.NET builds the page object
    /// again for every request, so any other value has to be set during that same request.
    /// </summary>
    public String idDevice = "-1";
    /// <summary>
    /// Runs when the model selection changes. Every branch compares
    /// ASPxComboBoxModel.Value.ToString() with model constants using string equality, so the
    /// value's text must match a constant exactly, including case, for that branch to apply.
    /// </summary>
    protected void ASPxComboBoxModel_ValueChanged(object sender, EventArgs e)
    {

        // Guards the whole mapping: if the selected item carries no value, neither
        // idSelectedDevices nor the page options are touched, and whatever type was chosen earlier
        // stays in place.
        if (ASPxComboBoxModel.SelectedItem.Value != null)
        {
            // Resets the type before any test, so a previous selection's type never carries over;
            // a model that no branch below matches ends with this generic value when configOptions
            // runs.
            idSelectedDevices = Oids.oidDevicesType;
            //iClock360
            if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASFR1200 || //F10
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASFR1500 ||//iClock360
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASRPEH2 ||//F21
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTLULA03 ||//TFT10
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelACCR10E ||//F50id
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelACCR10M ||//F51
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelACCR10MW ||//F44
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelAC9500 ||//F52
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelAC4500 ||//F7
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelACS20R ||//F18
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRFOH02 ||//uFace902
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelACS20R ||//FP Idclass
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelACS20R)//Face
            {
                // Leaves before configOptions(true), so for these models idSelectedDevices stays
                // at the generic type set above and this handler does not refresh the page
                // options. Because this test comes first, any constant listed here is never
                // reached by a later branch that also lists it.
                return;
            }
            //ZK X628-B
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASMA300 ||//X628-U
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTF1700)//X629-B
            {
                // From this branch on, each match only assigns idSelectedDevices and then drops to
                // the configOptions(true) call after the chain; two constants share this type.
                idSelectedDevices = Oids.oidDevicesTypeZKBioRFID;
            }
            //ZK X650
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRSC403)
            {
                // A single constant maps to this type, so only that exact model value selects it.
                idSelectedDevices = Oids.oidDevicesTypeZKRFID;
            }
            //ZK K40
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASFP1022 || //K40
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASF09 ||//MA300
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRBCFP160 || //MA300
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRIN01 || //X628-C
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRZS922 || //MIDA
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRS080C || //X100-C
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRBC200 ||//K20
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRF800 ||//KF1200
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRK0100 || //SC700
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRBC100 || //ES600
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRF220)//ARC420
            {
                // Eleven constants map to the same type here; matching any one of them is enough,
                // and configOptions receives the same value for all eleven.
                idSelectedDevices = Oids.oidDevicesTypeZKiClock;
            }//ZK UA760
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASMB700 ||//ML100
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASMB800 ||//ML300
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRA300 ||//FR1200
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRFA1 ||//uFace800
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRFF202 ||//MB1000                
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRFF210 || //MB20
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASPFFP01 || //UA760
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASPPFXPRO || //iFace800
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelEFace10)//VF30
            {
                // Nine constants share this type; for example, selecting the model whose value
                // equals Oids.oidDevicesTypeModelGRFA1 ends with idSelectedDevices equal to
                // Oids.oidDevicesTypeZKiFace.
                idSelectedDevices = Oids.oidDevicesTypeZKiFace;
            }//ZK ID300
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASMA500 ||// ID300
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelAS160 ||//ID300P
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelAS260 ||//ID300P-Net
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelAS460)//ID300F2
            {
                // Four constants map to this type.
                idSelectedDevices = Oids.oidDevicesTypeZKInbio;
            }
            //ZK ID1000
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASC31 ||//ID1000
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASC32 ||//ID1000P
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASC33)//ID1000P Net
            {
                // Three constants map to this type; the tests before it have already failed for
                // the current value when this assignment runs.
                idSelectedDevices = Oids.oidDevicesTypeZKC3;
            }
            //ZK uFace100
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTRULA06 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTRULA12)
            {
                // Two constants, tested on one line, share this type.
                idSelectedDevices = Oids.oidDevicesTypeUHF;
            }
            //ZK F22
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASFR1200 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASPFFD07 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTDFP05)
            {
                // Only reached for constants that no earlier test matched, so when a constant
                // appears in more than one test the order of the chain decides its type.
                idSelectedDevices = Oids.oidDevicesTypeZkUniversal;
            }
            //ZK inBio
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRA300W ||  //inBio160
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRA350 ||//inBio260
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRD200 || //inBio160Pro
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRWP01)//inBio260Pro
            {
                // Four constants map to this type.
                idSelectedDevices = Oids.oidDevicesTypeAnviz;
            }
            //ZK QB10-C
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRBL00)
            {
                // Single-constant branches like this one map exactly one model value to one type.
                idSelectedDevices = Oids.oidDevicesTypeSupremaBiolite;
            }
            //ZK X8-BIO
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRBT00)
            {
                idSelectedDevices = Oids.oidDevicesTypeSupremaBiostation;
            }
            //ZK InBio4500
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGBBEP0)
            {
                idSelectedDevices = Oids.oidDevicesTypeSupremaBioEntry;
            }
            //ZK inBioPro
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGBBEW0)
            {
                idSelectedDevices = Oids.oidDevicesTypeSupremaBioEntryW;
            }
            //ZK inBio5000
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRBT02)
            {
                idSelectedDevices = Oids.oidDevicesTypeSupremaBiostation2;
            }
            //ZK iAccess7x
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRFS00) //iAccess7x
            {
                idSelectedDevices = Oids.oidDevicesTypeSupremaFacestation;
            }
            //ZK iAcceess8x
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRXP00) //iAccess8x
            {
                idSelectedDevices = Oids.oidDevicesTypeSupremaXPass;
            }
            //ZK inBio
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRBLN2 ||  //inBio160
               ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRBTA2 ||//inBio260
               ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRBTL2 || //inBio160Pro
               ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGBBEW2 || //inBio460(thumb)
               ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGBBEP2 ||  //inBio460
               ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGBBER2 || //inBio460(ex)
               ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRXP02 ||//VISO340(thumb)
               ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRXPS2 || //VISO340(middle)
               ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRXPD2 || //VISO340(ex)
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRFS02 ||//ProFace400(thumb)
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRFL00)//ProFace400
            {
                // Another group of eleven constants; all of them give the same type, so
                // configOptions cannot tell these models apart from idSelectedDevices alone.
                idSelectedDevices = Oids.oidDevicesTypeSuprema2;
            }
            //ZK ML5032/D3000
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRAC500 ||  //ML5032/D3000(thumb)
              ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRAC510 ||  //ML5032/D3000(middle)
              ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRAC200 ||  //ML5032/D3000(ex)
              ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRAC210 ||  //ML5032/D3000(only face)
              ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRAC220)   //ML5032/D3000(other)
            {
                // Five constants share this type.
                idSelectedDevices = Oids.oidDevicesTypeVirdi;
            }
            //ZK MK990
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelACPB02)
            {
                idSelectedDevices = Oids.oidDevicesTypeKimaldi;
            }
            //ZK MA620
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTLPR01 ||  //MA620(thumb)
               ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTLPR02 ||  //MA620(middle)
               ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTLPR03)    //MA620(other)
            {
                // Three constants map to this type.
                idSelectedDevices = Oids.oidDevicesTypeLPR;
            }
            //ZK MA920
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTPCC01 ||  //MA920(thumb)
               ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTPCC02)    //MA920(middle)
            {
                // Two constants map to this type.
                idSelectedDevices = Oids.oidDevicesTypeCountPeople;
            }
            //ZK YCC100
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRATRBC)
            {
                // The remaining branches each test one or two constants.
                idSelectedDevices = Oids.oidDevicesTypeTaskDevice;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelACAR014)
            {
                idSelectedDevices = Oids.oidDevicesTypeKMTronic;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelT58)
            {
                idSelectedDevices = Oids.oidDevicesTypeT58;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRFT100)// ZK MAIN-F1
            {
                idSelectedDevices = Oids.oidDevicesTypeZKPatrol;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelQMPP102 ||//ZK MAIN-I1H
                ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelQMPP103)//ZK MAIN-I5F
            {
                // Two constants share this type.
                idSelectedDevices = Oids.oidDevicesTypeLedPanel;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelNG)// ZK MAIN-Y1
            {
                // Last test in the chain; if it fails as well, idSelectedDevices keeps the generic
                // value from the reset and configOptions still runs.
                idSelectedDevices = Oids.oidDevicesTypeNG;
            }
            // Runs after every assigning branch and for unmatched models, so configOptions sees
            // the final idSelectedDevices value. Past the null check, the early return is the only
            // path that skips it.
            configOptions(true);

        }
    }
    /// <summary>
    /// Runs when the checkbox toggles and only rewrites the port box, so any port the user typed is
    /// overwritten on each toggle.
    /// </summary>
    protected void ASPxCheckBoxADMS_CheckedChanged(object sender, EventArgs e)
    {
        // Checking the box puts 8084 in the port box and unchecking puts 4370, whatever was
        // entered before.
        if (ASPxCheckBoxADMS.Checked)
        {
            ASPxTextBoxPort.Text = "8084";
        }
        else
        {
            ASPxTextBoxPort.Text = "4370";
        }
    }
}
