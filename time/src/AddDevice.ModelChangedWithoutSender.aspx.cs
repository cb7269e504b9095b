/*
 * Maps the model chosen in the model combo box to a device-type identifier, stores it in the page
 * field idSelectedDevices, then calls configOptions(true). Matching is a chain of string
 * comparisons between the combo value and model constants on Oids, tested top to bottom, so the
 * first matching branch wins. One group of models keeps the generic device type and returns before
 * configOptions runs. The class is partial, so idSelectedDevices and configOptions are members
 * shared with the rest of the page class.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.XtraReports.Web;

using System.Web.Script.Serialization;
using time.track.logic;



public partial class Configurations_AddDevice : BasePage
{

    /// <summary>
    /// Takes no sender or event arguments and reads the combo box state directly, so any code path
    /// in the page can call it, not only a control event.
    /// </summary>
    protected void ASPxComboBoxModel_ValueChangedWithoutSender()
    {

        // If the selected item carries no value, the method does nothing: idSelectedDevices keeps
        // its earlier value and configOptions is not called.
        if (ASPxComboBoxModel.SelectedItem.Value != null)
        {
            // Resets the field to the generic device type before any matching. A model listed in
            // no branch below still leaves a defined value, and configOptions(true) then runs with
            // this generic type.
            idSelectedDevices = Oids.oidDevicesType;

            // Each test converts Value to a string and compares it with a constant using
            // case-sensitive string equality. Tests run in order, so a model in this group that is
            // also named in a later branch ends here and never reaches that branch.
            if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASFR1200 ||
            ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASFR1500 ||
            ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASRPEH2 ||
            ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTLULA03 ||
            ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelACCR10E ||
            ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelACCR10M ||
            ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelACCR10MW ||
            ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelAC9500 ||
            ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelAC4500 ||
            ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelACS20R ||
            ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRFOH02 ||
            ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelACS20R ||
            ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelACS20R)
            {
                // Returning here skips configOptions(true), so the page options stay as they were,
                // while idSelectedDevices stays at the generic type set above.
                return;
            }

            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASMA300 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTF1700)
            {
                // Either of these two model constants selects this type.
                idSelectedDevices = Oids.oidDevicesTypeZKBioRFID;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRSC403)
            {
                // Reached only on an exact match of the single GRSC403 constant.
                idSelectedDevices = Oids.oidDevicesTypeZKRFID;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASFP1022 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASF09 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRBCFP160 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRIN01 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRZS922 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRS080C || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRBC200 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRF800 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRK0100 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRBC100 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRF220)
            {
                // Eleven model constants share this type. Adding a model to this family means
                // adding another equality test to the condition above.
                idSelectedDevices = Oids.oidDevicesTypeZKiClock;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASMB700 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASMB800 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRA300 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRFA1 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRFF202 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRFF210 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASPFFP01 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelSpeedFaceRFID || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASPPFXPRO || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelEFace10)
            {
                // Ten model constants share this type, including GRA300. Because comparisons are
                // whole-string, GRA300W does not match here and falls through to the Anviz branch
                // below.
                idSelectedDevices = Oids.oidDevicesTypeZKiFace;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASMA500 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelAS160 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelAS260 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelAS460)
            {
                // Four model constants, from ASMA500 to AS460, share this type.
                idSelectedDevices = Oids.oidDevicesTypeZKInbio;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASC31 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASC32 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASC33)
            {
                // The three C3 model constants share this type.
                idSelectedDevices = Oids.oidDevicesTypeZKC3;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTRULA06 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTRULA12)
            {
                // Both ASTRULA model constants select the UHF type.
                idSelectedDevices = Oids.oidDevicesTypeUHF;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASFR1200 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASPFFD07 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTDFP05)
            {
                // This branch is reached only for models that no earlier test caught. ASFR1200 is
                // listed here, but the early-return group already catches it, so only the other
                // two constants select this type.
                idSelectedDevices = Oids.oidDevicesTypeZkUniversal;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRA300W || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRA350 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRD200 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRWP01)
            {
                // Worked case: the value GRA300W fails every earlier test, including the GRA300
                // test in the ZKiFace branch, and lands here.
                idSelectedDevices = Oids.oidDevicesTypeAnviz;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRBL00)
            {
                // Each first-generation Suprema model from here on maps one-to-one to its own
                // device type.
                idSelectedDevices = Oids.oidDevicesTypeSupremaBiolite;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRBT00)
            {
                idSelectedDevices = Oids.oidDevicesTypeSupremaBiostation;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGBBEP0)
            {
                idSelectedDevices = Oids.oidDevicesTypeSupremaBioEntry;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGBBEW0)
            {
                idSelectedDevices = Oids.oidDevicesTypeSupremaBioEntryW;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRBT02)
            {
                // Biostation2 has its own type, separate from the shared second-generation Suprema
                // type further down.
                idSelectedDevices = Oids.oidDevicesTypeSupremaBiostation2;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRFS00)
            {
                // Single-model branch for GRFS00. GRFS02 goes to the shared Suprema type below
                // instead.
                idSelectedDevices = Oids.oidDevicesTypeSupremaFacestation;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRXP00)
            {
                // Single-model branch for GRXP00. GRXP02, GRXPS2 and GRXPD2 go to the shared type
                // below.
                idSelectedDevices = Oids.oidDevicesTypeSupremaXPass;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRBLN2 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRBTA2 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRBTL2 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGBBEW2 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGBBEP2 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGBBER2 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRXP02 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRXPS2 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRXPD2 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRFS02 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRFL00)
            {
                // Eleven second-generation Suprema constants collapse into one type, unlike the
                // first-generation models above, which each get their own.
                idSelectedDevices = Oids.oidDevicesTypeSuprema2;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRAC500 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRAC510 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRAC200 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRAC210 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRAC220)
            {
                // Five GRAC model constants share the Virdi type.
                idSelectedDevices = Oids.oidDevicesTypeVirdi;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelACPB02)
            {
                // One model constant selects this type.
                idSelectedDevices = Oids.oidDevicesTypeKimaldi;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTLPR01 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTLPR02 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTLPR03)
            {
                // All three LPR model constants select the LPR type.
                idSelectedDevices = Oids.oidDevicesTypeLPR;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTPCC01 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelASTPCC02)
            {
                // Both PCC model constants select the people-counting type.
                idSelectedDevices = Oids.oidDevicesTypeCountPeople;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRATRBC)
            {
                // One model constant selects the task-device type.
                idSelectedDevices = Oids.oidDevicesTypeTaskDevice;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelACAR014)
            {
                // One model constant selects this type.
                idSelectedDevices = Oids.oidDevicesTypeKMTronic;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelT58)
            {
                // The T58 model maps to the type of the same name.
                idSelectedDevices = Oids.oidDevicesTypeT58;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelGRFT100)
            {
                // One model constant selects the patrol type.
                idSelectedDevices = Oids.oidDevicesTypeZKPatrol;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelQMPP102 || ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelQMPP103)
            {
                // Both QMPP model constants select the LED-panel type.
                idSelectedDevices = Oids.oidDevicesTypeLedPanel;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelNG)
            {
                // The NG model maps to the type of the same name.
                idSelectedDevices = Oids.oidDevicesTypeNG;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelPCBoxTV)
            {
                // One model constant selects the PC-box TV type.
                idSelectedDevices = Oids.oidDevicesTypePCboxTV;
            }
            else if (ASPxComboBoxModel.Value.ToString() == Oids.oidDevicesTypeModelMobile)
            {
                // This is the last test. A value matching no test falls through with the generic
                // type assigned at the start.
                idSelectedDevices = Oids.oidDevicesTypeMobile;
            }

            // Runs after every matched branch and after an unmatched value, with idSelectedDevices
            // already set. Only the early-return group and a null item value skip this call.
            configOptions(true);
        }
    }

}
