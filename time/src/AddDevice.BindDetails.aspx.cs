/*
 * Fills the device edit page's form from one stored terminal and records that it was read. The
 * terminal row goes into the page field dtDevice, a read audit is sent with one reference text per
 * language, and plain columns are copied into text boxes and check boxes. The stored brand is then
 * selected. Only when that brand is in the brand combo's list are the brand's models loaded into
 * dtDevicesTypeModel, each given a picture path, bound to the model combo, and followed by
 * idSelectedDevices and the stored model being set. The connection and fleet columns are copied
 * after that, and configOptions(false) runs last, once every control holds its loaded value.
 */
using System;
using DevExpress.Web;
using time.track.logic;
using time.track.utils;
using Log = time.track.utils.Shared.Log;

public partial class Configurations_AddDevice : BasePage
{
    /// <summary>
    /// Loads one stored terminal by id, writes an audit entry, and fills the edit form from the
    /// first row returned. When no row comes back, nothing is audited and the form is left as it
    /// was.
    /// </summary>
    private void BindDetails(string idDevice)
    {
        // Only row 0 is read below, so if the id matches several rows, the others are ignored.
        dtDevice = TimeTrackLogic.Logic.DbMethods.getDevicesById(idDevice);
        // dtDevice is replaced before this test, so after a miss the page field holds the null or
        // empty result rather than an earlier terminal. Other handlers that read dtDevice see
        // that, even though the controls still show older values.
        if (dtDevice != null && dtDevice.Rows.Count > 0)
        {
            // The localized "Device" text is joined with " {0}" before formatting, so the whole
            // resource text becomes the format string. For example, "Device" and the name "Gate 1"
            // give "Device Gate 1". A brace in the resource text would be parsed as a format item
            // and can throw a FormatException.
            string auditRefPT = string.Format(time.track.logic.Shared.Rm_GetString("Device", "PT") + " {0}", 
                dtDevice.Rows[0]["name"].ToString());
            // The English text is built the same way from its own resource lookup. Each language's
            // lookup is separate, so a missing translation affects only that one string. If the
            // name column is DBNull, ToString gives an empty string and the reference is the
            // resource text plus a trailing space.
            string auditRefEN = string.Format(time.track.logic.Shared.Rm_GetString("Device", "EN") + " {0}", 
                dtDevice.Rows[0]["name"].ToString());
            // The French reference text. Like the others, it reads the name from row 0 again
            // instead of reusing a value.
            string auditRefFR = string.Format(time.track.logic.Shared.Rm_GetString("Device", "FR") + " {0}", 
                dtDevice.Rows[0]["name"].ToString());
            // The Spanish reference text. The four strings are passed to the audit call below in
            // the order PT, EN, FR, ES.
            string auditRefES = string.Format(time.track.logic.Shared.Rm_GetString("Device", "ES") + " {0}", 
                dtDevice.Rows[0]["name"].ToString());
            
            // The audit entry is written on every call that finds the terminal, before any field
            // is filled. It is recorded even if filling the form fails afterwards.
            TimeTrackLogic.Logic.Core.addSystemAudit(Oids.oidSystemAuditTypeRead, auditRefPT, auditRefEN, auditRefFR, auditRefES, loggedIdUser, "Portal");
            
            // The DataRow indexer throws an ArgumentException if the table has no column with this
            // name, so the query behind getDevicesById must return every column read in this
            // method.
            ASPxTextBoxName.Text = dtDevice.Rows[0]["name"].ToString();
            // ToString on a DBNull cell returns an empty string, so an empty location clears the
            // text box instead of throwing.
            ASPxTextBoxLocation.Text = dtDevice.Rows[0]["location"].ToString();
            // The number is shown as the column's string form. For a numeric column that is the
            // current culture's formatting, with no padding or range check here.
            ASPxTextBoxNumber.Text = dtDevice.Rows[0]["number"].ToString();
            // Convert.ToBoolean throws an InvalidCastException on DBNull, so these flag columns
            // must hold values. Otherwise the fill stops here and the fields below are left unset.
            ASPxCheckBoxEnable.Checked = Convert.ToBoolean(dtDevice.Rows[0]["enable"]);
            // Convert.ToBoolean turns a stored bit or boolean into true or false, and a nonzero
            // number into true. The time flag and the access flag below are read independently, so
            // a terminal can show both checked or neither.
            ASPxCheckBoxTimeDevice.Checked = Convert.ToBoolean(dtDevice.Rows[0]["isTimeDevice"]);
            // No rule here ties this flag to the time flag above. Both are copied exactly as
            // stored.
            ASPxCheckBoxAccessDevice.Checked = Convert.ToBoolean(dtDevice.Rows[0]["isAccessDevice"]);


            // The brand is set by its string value. SelectedItem stays null unless the brand list
            // already holds an item with that value, so the brand combo has to be bound before
            // this runs.
            ASPxComboBoxBrand.Value = dtDevice.Rows[0]["idDevicesTypeBrand"].ToString();
            // The model list, the device type and the selected model are loaded only when the
            // stored brand is found in the list. The connection fields below are filled either
            // way.
            if (ASPxComboBoxBrand.SelectedItem != null)
            {
                // Enabled is only switched on, on this branch. When the brand is not matched the
                // model combo keeps whatever Enabled state it already had.
                ASPxComboBoxModel.Enabled = true;
                // The selected item's value is the brand id just assigned, so the model list is
                // for the stored brand. The previous dtDevicesTypeModel table is replaced, and the
                // literal "0" is passed through unchanged.
                dtDevicesTypeModel =
                    TimeTrackLogic.Logic.DbMethods.GetDevicesTypeModel(ASPxComboBoxBrand.SelectedItem.Value.ToString(), "0");
                // ValueField must be set before DataBind so each item carries its model id. The
                // Value assignment after binding matches on that id.
                ASPxComboBoxModel.ValueField = "idDevicesTypeModel";
                // Pictures are attached only when models exist. A null or empty result skips this
                // block, but the table is still bound below.
                if (dtDevicesTypeModel != null && dtDevicesTypeModel.Rows.Count > 0)
                {
                    // The column has to exist before the loop, because writing to a column the
                    // table does not have throws an exception.
                    dtDevicesTypeModel.Columns.Add("image", typeof(string));
                    // If anything in the loop throws, the error is logged and the loop stops. Rows
                    // not yet visited keep a null image, and the list is still bound with whatever
                    // pictures were set.
                    try
                    {
                        // Each id is compared as exact, case-sensitive text in the lowercase,
                        // hyphenated form shown. An id in any other casing or layout falls through
                        // to the default picture.
                        for (int i = 0; i < dtDevicesTypeModel.Rows.Count; ++i)
                        {
                            // Each model id maps to one picture file under the 96x96 folder. When
                            // a model is added, it needs its own branch here, or it shows the
                            // default picture.
                            if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                Oids.oidDevicesTypeModelASFR1200)
                            {
                                // The branches are tried top to bottom and the first match wins.
                                // If two constants held the same text, only the earlier branch
                                // could ever be reached. Paths start with "~", so they are
                                // relative to the application root.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASFR1200.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASFR1500)
                            {
                                // Each branch calls ToString on the same cell again. A row that
                                // matches no constant is compared against every branch before
                                // reaching the default.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASFR1500.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASRPEH2)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASRPEH2.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASPFFP01)
                            {
                                // This file is for the constant of the same name. The
                                // SpeedFaceRFID branch further down uses a different file from the
                                // same family.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASPFFP01.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASPFFD07)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASPFFD07.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASFP1022)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASFP1022.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASMA300)
                            {
                                // The file name follows the constant's suffix. The pictures must
                                // exist under the 96x96 folder with exactly these names, or the
                                // combo shows a broken image for that model.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASMA300.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASMA500)
                            {
                                // Same pattern as above: one constant, one file with the matching
                                // name.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASMA500.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASF09)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASF09.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASTF1700)
                            {
                                // Another one-to-one mapping. Adding a model between existing
                                // branches does not change which picture the others get.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTF1700.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelAS160)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/AS160.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelAS260)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/AS260.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelAS460)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/AS460.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASC31)
                            {
                                // The three C3x branches are separate comparisons, each with its
                                // own picture file.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASC31.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASC32)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASC32.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASC33)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASC33.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASMB700)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASMB700.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASMB800)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASMB800.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASTRULA06)
                            {
                                // The two ULA branches map to files whose names differ only in
                                // their last digits, so a typo in either path shows the wrong or a
                                // missing picture without any error.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTRULA06.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASTRULA12)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTRULA12.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASTLULA03)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTLULA03.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelACCR10E)
                            {
                                // The two reader branches that follow differ only by their suffix
                                // letters. Each has its own file.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACCR10E.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelACCR10M)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACCR10M.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelACCR10MW)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACCR10MW.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelAC9500)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/AC9500.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelAC4500)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/AC4500.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelACS20R)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACS20R.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASTDFP05)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTDFP05.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRSC403)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRSC403.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRBCFP160)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBCFP160.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRA300)
                            {
                                // The W variant a few branches below has its own picture,
                                // GRA300W.png, so the two models show different images.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRA300.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRIN01)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRIN01.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRF101)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRF101.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRFA1)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFA1.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRFF202)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFF202.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRZS922)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRZS922.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRS080C)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRS080C.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRA300W)
                            {
                                // This picture differs from the plain GRA300 branch above.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRA300W.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRA350)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRA350.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRD200)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRD200.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRWP01)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRWP01.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRBL00)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBL00.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRBLN2)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBLN2.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRBT00)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBT00.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRBTA2)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBTA2.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRBT02)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBT02.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRBTL2)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBTL2.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGBBEP0)
                            {
                                // The GBBE branches use a GB prefix in both constant and file
                                // name, unlike the GR branches around them.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GBBEP0.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGBBEW0)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GBBEW0.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGBBEW2)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GBBEW2.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGBBEP2)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GBBEP2.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGBBER2)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GBBER2.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRXP00)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRXP00.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRXP02)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRXP02.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRXPS2)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRXPS2.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRXPD2)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRXPD2.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRFS00)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFS00.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRFS02)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFS02.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRFL00)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFL00.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRBM00)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBM00.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRBMP2)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBMP2.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRAC500)
                            {
                                // The AC5xx and AC2xx branches each map to a file named after
                                // their own constant.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRAC500.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRAC510)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRAC510.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRAC200)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRAC200.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRAC210)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRAC210.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRAC220)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRAC220.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRFOH02)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFOH02.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelACPB02)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACPB02.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASTLPR01)
                            {
                                // The three LPR branches and the two PCC branches after them each
                                // have their own file.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTLPR01.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASTLPR02)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTLPR02.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASTLPR03)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTLPR03.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASTPCC01)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTPCC01.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASTPCC02)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTPCC02.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRATRBC)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRATRBC.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelACAR014)
                            {
                                // The NG branch below assigns this same file, so those two models
                                // look alike in the list.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACAR014.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelT58)
                            {
                                // The shortest constant name here. Its file is named after it like
                                // the others.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/T58.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRBC200)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBC200.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRF800)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRF800.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRFF210)
                            {
                                // The default branch at the end assigns this same file, so an
                                // unmatched model cannot be told apart from this one by its
                                // picture.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFF210.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRK0100)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRK0100.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRBC100)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBC100.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRFT100)
                            {
                                // The last branch in the run where each constant maps to its own
                                // file name. Several branches after this one use file names that
                                // differ from their constants.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFT100.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelQMPP102 ||
                                     dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelQMPP102)
                            {
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/QMPP102.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelNG)
                            {
                                // This model uses the same picture as the id ending in 6074.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACAR014.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelPCBoxTV)
                            {
                                // The file name does not follow the constant's name. A renamed or
                                // replaced picture would have to keep this exact file name.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/QMPTV1.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelSpeedFaceRFID)
                            {
                                // The picture file is not named after the constant. It is a file
                                // from the same family as the ASPFFP01 picture, but a different
                                // one.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASPFFP02.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelMobile)
                            {
                                // The only file name here in lower case. It is not derived from a
                                // model code.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/mobile.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelGRF220)
                            {
                                // Named after its constant, like the earlier branches.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRF220.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelASPPFXPRO)
                            {
                                // Named after its constant, like the earlier branches.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASPPFXPRO.png";
                            }
                            else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() ==
                                     Oids.oidDevicesTypeModelEFace10)
                            {
                                // The last explicit branch. The file name is not the constant's
                                // name, and any id that does not match here falls to the default
                                // picture.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GREF10WE.png";
                            }
                            else
                            {
                                // Any id without its own branch gets the same picture as the id
                                // ending in 6078.
                                dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFF210.png";
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The log message is empty, so only the exception itself identifies the
                        // failure.
                        Log.Error("", ex);
                    }

                    // The image field is set only where the "image" column was added. If the table
                    // is empty, the list binds without pictures.
                    ASPxComboBoxModel.ImageUrlField = "image";
                }

                // The table is bound even when it is null or has no rows, so the model list is
                // refreshed every time and shows nothing in that case.
                ASPxComboBoxModel.DataSource = dtDevicesTypeModel;
                // Binding happens after ValueField and ImageUrlField are assigned, so the items
                // created now carry the model id as their value and the image column as their
                // picture.
                ASPxComboBoxModel.DataBind();
                
                // The device type is stored only on this branch. When the brand is not matched,
                // idSelectedDevices keeps whatever value it had before.
                idSelectedDevices = dtDevice.Rows[0]["type"].ToString();
                
                // The model is selected after DataBind so the value can match a bound item. If the
                // stored model is not in this brand's list, no model is selected.
                ASPxComboBoxModel.Value = dtDevice.Rows[0]["idDevicesTypeModel"].ToString();
            }

            // These fields are filled whether or not the brand matched.
            ASPxTextBoxIP.Text = dtDevice.Rows[0]["ipAddress"].ToString();
            // The port is shown as plain text. No range or number check is made here.
            ASPxTextBoxPort.Text = dtDevice.Rows[0]["port"].ToString();
            // Copied as stored. A DBNull gives an empty box.
            ASPxTextBoxSerialNumber.Text = dtDevice.Rows[0]["serialNumber"].ToString();
            // The login text is copied from the row as stored.
            ASPxTextBoxL.Text = dtDevice.Rows[0]["communicationLogin"].ToString();
            // The stored value is put into the text box with no change made here. Whether it is
            // hidden on screen depends on the control's own settings.
            ASPxTextBoxCommunicationPassword.Text = dtDevice.Rows[0]["communicationPassword"].ToString();
            // As with the flags above, a DBNull in any of these columns throws and stops the fill.
            ASPxCheckBoxADMS.Checked = Convert.ToBoolean(dtDevice.Rows[0]["isAdms"]);
            // This flag and the next are read independently. Nothing here keeps only one of the
            // two modes checked.
            ASPxCheckBoxClientMode.Checked = Convert.ToBoolean(dtDevice.Rows[0]["anvizMode"]);
            // Copied from its own column with the same DBNull rule as the other flags.
            ASPxCheckBoxServerMode.Checked = Convert.ToBoolean(dtDevice.Rows[0]["supremaMode"]);
            // The import options are separate flags, so fingerprints and faces can be on or off
            // independently.
            ASPxCheckBoxImportFP.Checked = Convert.ToBoolean(dtDevice.Rows[0]["importFingerPrints"]);
            // Read from its own column like the flag above.
            ASPxCheckBoxImportFaces.Checked = Convert.ToBoolean(dtDevice.Rows[0]["importFaces"]);
            // Read from its own column, with no link to the import flags above.
            ASPxCheckBoxDeleteMovimentsAfterImport.Checked =
                Convert.ToBoolean(dtDevice.Rows[0]["deleteMovimentsAfterImport"]);
            // The fleet text fields below are filled whatever this flag holds, so an inactive
            // fleet still shows its stored URL and login.
            ASPxCheckBoxfleetActive.Checked = Convert.ToBoolean(dtDevice.Rows[0]["fleetActive"]);
            // The spin editors are given the column's string form. A null column gives an empty
            // text.
            ASPxSpinEditTimezone.Text = dtDevice.Rows[0]["deviceTimeZone"].ToString();
            // The spin editor receives the value as text, so its own parsing decides how a decimal
            // separator in the current culture is read.
            ASPxSpinEditValueAddInSummerTime.Text = dtDevice.Rows[0]["valueAddInSummerTime"].ToString();
            // Set as text like the two editors above. An empty column leaves the editor with empty
            // text.
            ASPxSpinEdittimezonePushDevices.Text = dtDevice.Rows[0]["timezonePushDevices"].ToString();
            ASPxCheckBoxTimeAndAccessMovementDefinedInDevice.Checked =
                Convert.ToBoolean(dtDevice.Rows[0]["timeAndAccessMovementDefinedInDevice"]);
            // Copied from its own column with the same DBNull rule as the other flags.
            ASPxCheckBoxExclusiveTaskDevice.Checked = Convert.ToBoolean(dtDevice.Rows[0]["exclusiveTaskDevice"]);
            // The fleet URL, login, password and IMEI are copied as stored text, with no format
            // check here.
            ASPxTextBoxfleetURL.Text = dtDevice.Rows[0]["fleetURL"].ToString();
            // Copied as text like the URL above.
            ASPxTextBoxfleetU.Text = dtDevice.Rows[0]["fleetUsername"].ToString();
            // Copied as text like the fields above, with no change made here.
            ASPxTextBoxfleetP.Text = dtDevice.Rows[0]["fleetPassword"].ToString();
            // The last value filled before configOptions runs.
            ASPxTextBoxfleetImei.Text = dtDevice.Rows[0]["fleetImei"].ToString();

            // This runs only when the terminal was found, and only after every field has its
            // loaded value.
            configOptions(false);
        }
    }
}
