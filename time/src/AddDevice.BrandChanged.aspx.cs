using DevExpress.Web;
using System;
using time.track.utils;
using Shared = time.track.utils.Shared;

public partial class Configurations_AddDevice : BasePage
{
    /// <summary>
    /// Runs when the brand changes. With a brand, it loads that brand's models, gives each a
    /// picture, binds the model list, selects the first entry and runs the model handler. With no
    /// brand, it clears and disables the model list.
    /// </summary>
    protected void ASPxComboBoxBrand_ValueChanged(object sender, EventArgs e)
    {
        // SelectedItem is dereferenced before Value is checked, so this test only separates "item
        // with no value" from "item with a value". When the combo has no selected item,
        // SelectedItem itself is null and this line throws before either branch runs.
        if (ASPxComboBoxBrand.SelectedItem.Value != null)
        {
            // The model list is enabled before the query runs. A brand that returns no models
            // still leaves the list enabled, with nothing in it.
            ASPxComboBoxModel.Enabled = true;
            // The brand value is passed as a string together with a second argument of "0". The
            // method stores its result in a page-level field, so other handlers on this page read
            // the table this call filled.
            dtDevicesTypeModel = DbMethods.GetDevicesTypeModel(ASPxComboBoxBrand.SelectedItem.Value.ToString(), "0");
            // ValueField is set on every call, even when the query gives nothing back. Selections
            // then report the model id, and the image lookup below compares against that same
            // column.
            ASPxComboBoxModel.ValueField = "idDevicesTypeModel";
            // Pictures are only added when the table has rows. For a null or empty result,
            // ImageUrlField is never set, but the table is still bound below, so the list ends up
            // empty.
            if (dtDevicesTypeModel != null && dtDevicesTypeModel.Rows.Count > 0)
            {
                // The "image" column does not come from the query. It is added here so that
                // ImageUrlField can point at it. Adding a column that already exists throws, so
                // this relies on getting a new table on each call rather than reusing the previous
                // one.
                dtDevicesTypeModel.Columns.Add("image", typeof(string));

                // A failure while filling in the pictures is logged and then ignored. Rows already
                // processed keep their pictures, the rest have a null image, and binding still
                // goes ahead. The error is logged with an empty message, so only the exception
                // says what failed.
                try
                {
                    // Each row's id is compared as text, one branch at a time, in order. The first
                    // exact match wins, so if an id appears twice in this chain, only its first
                    // branch can ever run. The comparison is ordinal and case-sensitive, so an id
                    // that differs only in letter case falls through to the default picture.
                    for (int i = 0; i < dtDevicesTypeModel.Rows.Count; i++)
                    {
                        // The ids here differ only in their last digits. This chain is the only
                        // place on the page that maps a model id to its picture file, so a new
                        // model needs a branch of its own here or it gets the default.
                        if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6000")
                        {
                            // Paths start with "~", so they are resolved against the application
                            // root. Every picture comes from the same 96x96 folder.
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASFR1200.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6001")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASFR1500.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6002")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASRPEH2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6003")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASPFFP01.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6004")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASPFFD07.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6005")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASFP1022.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6006")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASMA300.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6007")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASMA500.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6008")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASF09.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6009")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTF1700.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6010")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/AS160.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6011")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/AS260.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6012")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/AS460.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6013")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASC31.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6014")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASC32.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6015")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASC33.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6016")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASMB700.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6017")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASMB800.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6018")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTRULA06.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6019")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTRULA12.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6020")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTLULA03.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6021")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACCR10E.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6022")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACCR10M.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6023")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACCR10MW.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6024")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/AC9500.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6025")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/AC4500.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6026")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACS20R.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6027")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTDFP05.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6028")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRSC403.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6029")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBCFP160.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6030")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRA300.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6031")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRIN01.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6032")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRF101.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6033")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFA1.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6034")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFF202.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6035")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRZS922.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6036")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRS080C.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6037")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRA300W.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6038")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRA350.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6039")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRD200.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6040")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRWP01.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6041")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBL00.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6042")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBLN2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6043")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBT00.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6044")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBTA2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6045")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBT02.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6046")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBTL2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6047")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GBBEP0.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6048")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GBBEW0.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6049")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GBBEW2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6050")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GBBEP2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6051")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GBBER2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6052")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRXP00.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6053")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRXP02.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6054")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRXPS2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6055")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRXPD2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6056")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFS00.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6057")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFS02.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6058")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFL00.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6059")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBM00.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6060")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBMP2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6061")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRAC500.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6062")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRAC510.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6063")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRAC200.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6064")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRAC210.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6065")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRAC220.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6066")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFOH02.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6067")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACPB02.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6068")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTLPR01.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6069")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTLPR02.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6070")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTLPR03.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6071")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTPCC01.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6072")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTPCC02.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6073")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRATRBC.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6074")
                        {
                            // This picture is also used by the id ending in 6083 two branches
                            // below, so two models share one file.
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACAR014.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6083")
                        {
                            // This id is out of sequence with its neighbours but maps to the same
                            // file as the branch just above. Because each branch tests a different
                            // id, the order of the two does not change the result.
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACAR014.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6075")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/T58.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6076")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBC200.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6077")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRF800.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6078")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFF210.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6079")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRK0100.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6080")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBC100.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6081")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFT100.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6082" || dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6082")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/QMPP102.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6084")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/QMPTV1.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6085")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASPFFP02.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6087")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/mobile.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6088")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRF220.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6089")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASPPFXPRO.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == "6898426b-2de3-4d5f-9e54-b9cc899f6091")
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GREF10WE.png";
                        }
                        else
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFF210.png";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logging and swallowing the error keeps the page responding. The model list
                    // still binds, with some pictures possibly missing.
                    Shared.Log.Error("", ex);
                }
                // This is set after the loop and outside the try, so it is set even when filling
                // in the pictures failed part way. It stays unset on the empty-result path.
                ASPxComboBoxModel.ImageUrlField = "image";
            }
            // The table is bound whether or not it has rows. A null table binds as an empty list.
            ASPxComboBoxModel.DataSource = dtDevicesTypeModel;
            ASPxComboBoxModel.DataBind();
            // Index 0 selects the first model the query returned. Selection only follows the
            // query's row order, as nothing here sorts the rows. For an empty list there is no
            // item at index 0, so the model list has no selection.
            ASPxComboBoxModel.SelectedIndex = 0;
            // Called directly so that the fields that depend on the model update as soon as the
            // brand changes, without waiting for the user to pick a model. Because it runs after
            // the bind and the selection, it sees the new first model. It also runs when the list
            // is empty.
            ASPxComboBoxModel_ValueChangedWithoutSender();
        }
        else
        {
            // Disabling the list stops a model from being picked without a brand.
            ASPxComboBoxModel.Enabled = false;
            // Setting the data source to null and binding again removes the previous brand's
            // models, so none remain visible. The model handler is not called on this path, so
            // fields it controls keep their last values.
            ASPxComboBoxModel.DataSource = null;
            ASPxComboBoxModel.DataBind();
        }
    }
}
