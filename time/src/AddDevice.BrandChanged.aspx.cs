/*
 * Runs when the brand combo box value changes and refills the dependent model combo box with the
 * device type models of the chosen brand. The selected brand value is passed to
 * DbMethods.GetDevicesTypeModel, and the returned table is kept in the shared page field
 * dtDevicesTypeModel, so other handlers of the partial page class can read the same rows after
 * this handler finishes. Before binding, each row gets an extra "image" column holding an
 * application-relative icon path. The path is picked by comparing the row's idDevicesTypeModel
 * text against the Oids constants, and any row that matches none of them gets a fallback icon. The
 * model combo box is then bound, its first item is selected, and
 * ASPxComboBoxModel_ValueChangedWithoutSender runs. When no brand value is selected, the model box
 * is disabled and cleared instead.
 */
using DevExpress.Web;
using System;
using time.track.logic;
using time.track.utils;
using Shared = time.track.utils.Shared;

public partial class Configurations_AddDevice : BasePage
{
    /// <summary>
    /// Event handler for the brand combo box. It has no return value and works only through side
    /// effects on ASPxComboBoxModel and the dtDevicesTypeModel field. The sender and event
    /// arguments are ignored; the brand is read directly from ASPxComboBoxBrand, so calling this
    /// from elsewhere gives the same result as a real value change.
    /// </summary>
    protected void ASPxComboBoxBrand_ValueChanged(object sender, EventArgs e)
    {
        // The branch depends only on whether the selected item carries a value. A non-null value
        // loads and binds models for that brand. A null value takes the else branch, which
        // disables and empties the model list so no stale models from an earlier brand stay
        // selectable.
        if (ASPxComboBoxBrand.SelectedItem.Value != null)
        {
            // The model box is enabled before the query runs. It therefore stays enabled even when
            // the brand has no models and the bound list ends up empty.
            ASPxComboBoxModel.Enabled = true;
            // The brand value is converted to its string form with ToString before the call. The
            // second argument is the literal "0" and is passed unchanged on every call. The result
            // replaces whatever table the field held before, so earlier rows are not merged into
            // it.
            dtDevicesTypeModel = DbMethods.GetDevicesTypeModel(ASPxComboBoxBrand.SelectedItem.Value.ToString(), "0");
            // Each list item's value comes from the idDevicesTypeModel column. The later per-row
            // comparisons read the same column, so an item's value and the key that chose its icon
            // are always the same field.
            ASPxComboBoxModel.ValueField = "idDevicesTypeModel";
            // The icon column is added only for a non-null table with at least one row. For a null
            // or empty table the code skips straight to binding, and ImageUrlField is not set in
            // that case.
            if (dtDevicesTypeModel != null && dtDevicesTypeModel.Rows.Count > 0)
            {
                // New column cells start out as DBNull. A row that the loop below never reaches,
                // for example after an exception, keeps DBNull and shows no icon.
                dtDevicesTypeModel.Columns.Add("image", typeof(string));

                // A single try wraps the whole loop. An exception on any row stops work on all the
                // remaining rows, but binding below still runs with whatever icon paths were
                // already filled in.
                try
                {
                    // Rows are visited by index in table order, and each row is handled on its
                    // own. Row order decides only the order of the list items and which item
                    // SelectedIndex = 0 picks later, not which icon any row gets.
                    for (int i = 0; i < dtDevicesTypeModel.Rows.Count; i++)
                    {
                        // Each branch converts the id cell with ToString and compares it to an
                        // Oids constant using C# string ==, which is an ordinal, case-sensitive
                        // equality check. The chain is an else-if ladder, so the first matching
                        // constant wins and no later branch is checked for that row. Example: a
                        // row whose id equals Oids.oidDevicesTypeModelASFR1500 fails this first
                        // test, matches the second one, gets
                        // "~/images/Devices/96x96/ASFR1500.png", and skips every comparison after
                        // it.
                        if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASFR1200)
                        {
                            // Paths start with "~/", which means they are relative to the
                            // application root. Most branches use a file named after the suffix of
                            // the matched constant, in the shared 96x96 folder.
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASFR1200.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASFR1500)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASFR1500.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASRPEH2)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASRPEH2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASPFFP01)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASPFFP01.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASPFFD07)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASPFFD07.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASFP1022)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASFP1022.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASMA300)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASMA300.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASMA500)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASMA500.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASF09)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASF09.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASTF1700)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTF1700.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelAS160)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/AS160.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelAS260)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/AS260.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelAS460)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/AS460.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASC31)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASC31.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASC32)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASC32.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASC33)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASC33.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASMB700)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASMB700.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASMB800)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASMB800.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASTRULA06)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTRULA06.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASTRULA12)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTRULA12.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASTLULA03)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTLULA03.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelACCR10E)
                        {
                            // The ACCR10E, ACCR10M and ACCR10MW constants are separate branches
                            // with separate files. An id equal to the ACCR10MW constant does not
                            // fall into the ACCR10M branch, because matching is whole-string
                            // equality and not a prefix test.
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACCR10E.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelACCR10M)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACCR10M.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelACCR10MW)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACCR10MW.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelAC9500)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/AC9500.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelAC4500)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/AC4500.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelACS20R)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACS20R.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASTDFP05)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTDFP05.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRSC403)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRSC403.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRBCFP160)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBCFP160.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRA300)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRA300.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRIN01)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRIN01.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRF101)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRF101.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRFA1)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFA1.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRFF202)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFF202.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRZS922)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRZS922.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRS080C)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRS080C.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRA300W)
                        {
                            // GRA300W has its own branch after GRA300 and its own file. Because
                            // the comparison is exact equality, putting GRA300 first in the chain
                            // does not capture GRA300W ids.
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRA300W.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRA350)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRA350.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRD200)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRD200.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRWP01)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRWP01.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRBL00)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBL00.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRBLN2)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBLN2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRBT00)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBT00.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRBTA2)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBTA2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRBT02)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBT02.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRBTL2)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBTL2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGBBEP0)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GBBEP0.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGBBEW0)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GBBEW0.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGBBEW2)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GBBEW2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGBBEP2)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GBBEP2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGBBER2)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GBBER2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRXP00)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRXP00.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRXP02)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRXP02.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRXPS2)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRXPS2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRXPD2)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRXPD2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRFS00)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFS00.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRFS02)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFS02.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRFL00)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFL00.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRBM00)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBM00.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRBMP2)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBMP2.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRAC500)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRAC500.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRAC510)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRAC510.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRAC200)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRAC200.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRAC210)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRAC210.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRAC220)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRAC220.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRFOH02)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFOH02.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelACPB02)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACPB02.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASTLPR01)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTLPR01.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASTLPR02)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTLPR02.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASTLPR03)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTLPR03.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASTPCC01)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTPCC01.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASTPCC02)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASTPCC02.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRATRBC)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRATRBC.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelACAR014)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACAR014.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelNG)
                        {
                            // This branch gives the NG constant the same ACAR014.png file used by
                            // the branch just above it. Changing that file changes the icon for
                            // both models.
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ACAR014.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelT58)
                        {
                            // Branches from here onward keep the same pattern. New models are
                            // appended before the final else; a constant placed after an earlier
                            // equal constant would never be reached.
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/T58.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRBC200)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBC200.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRF800)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRF800.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRFF210)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFF210.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRK0100)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRK0100.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRBC100)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRBC100.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRFT100)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFT100.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelQMPP102 || dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelQMPP102)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/QMPP102.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelPCBoxTV)
                        {
                            // The file name here does not follow the constant's suffix: PCBoxTV
                            // rows get QMPTV1.png. Renaming or moving that image affects only this
                            // branch.
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/QMPTV1.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelSpeedFaceRFID)
                        {
                            // SpeedFaceRFID rows reuse the ASPFFP02.png file, which has no branch
                            // named after it elsewhere in this chain.
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASPFFP02.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelMobile)
                        {
                            // Mobile rows get the lowercase mobile.png file. Resolving image paths
                            // may be case-sensitive on some hosts, so this name has to match the
                            // file on disk exactly.
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/mobile.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelGRF220)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRF220.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelASPPFXPRO)
                        {
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/ASPPFXPRO.png";
                        }
                        else if (dtDevicesTypeModel.Rows[i]["idDevicesTypeModel"].ToString() == Oids.oidDevicesTypeModelEFace10)
                        {
                            // EFace10 rows use GREF10WE.png, another file whose name differs from
                            // the constant it is keyed on.
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GREF10WE.png";
                        }
                        else
                        {
                            // Fallback for any id that matches none of the constants. It reuses
                            // GRFF210.png, the same file as the GRFF210 branch, so an unknown
                            // model shows that icon and no error is raised.
                            dtDevicesTypeModel.Rows[i]["image"] = "~/images/Devices/96x96/GRFF210.png";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the loop is logged with an empty message and the
                    // exception object, then swallowed. The handler then carries on to bind the
                    // list, so the user sees the models, with icons possibly missing on the rows
                    // after the failure.
                    Shared.Log.Error("", ex);
                }
                // This is set after the try/catch, so it runs even when the loop failed partway.
                // It points the combo box at the column added above, and it is reached only when
                // the table had rows.
                ASPxComboBoxModel.ImageUrlField = "image";
            }
            // The bound source is the shared field itself, not a copy made here. Later changes to
            // dtDevicesTypeModel elsewhere in the page class act on this same table object.
            ASPxComboBoxModel.DataSource = dtDevicesTypeModel;
            // DataBind rebuilds the item list from the current source. Any items from an earlier
            // brand selection are replaced in this step.
            ASPxComboBoxModel.DataBind();
            // The first item, which is row 0 of the table, becomes the selected model. Example:
            // for a table whose rows come back with the ASFR1200 model first, that model is
            // preselected and the dependent logic below starts from it.
            ASPxComboBoxModel.SelectedIndex = 0;
            // Called after selection so that the model-change logic sees the newly selected index.
            // This handler calls it directly; the chosen model is not left to a separate
            // client-side change event.
            ASPxComboBoxModel_ValueChangedWithoutSender();
        }
        else
        {
            // Disabling comes first so the model box cannot be used while it holds no brand
            // context.
            ASPxComboBoxModel.Enabled = false;
            // Clearing the source means the next DataBind produces an empty list. The shared
            // dtDevicesTypeModel field is not reset here and keeps its last table.
            ASPxComboBoxModel.DataSource = null;
            // Rebinding with a null source empties the visible list. Without this call the items
            // from the previously selected brand would still be displayed, although the box is
            // disabled.
            ASPxComboBoxModel.DataBind();
        }
    }
}
