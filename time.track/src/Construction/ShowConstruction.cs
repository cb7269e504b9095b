using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using ClosedXML.Excel;
using System.Diagnostics;
using time.track.utils;
using time.track.logic;

namespace time.track.Construction
{
    /// <summary>
    /// Control of the form for show the construction
    /// </summary>
    [ToolboxItem(false)]
    public partial class ShowConstruction : XtraUserControl
    {
        /// <summary>
        /// Reference to the class formmain
        /// This FormMain reference is to Refresh view when clicked the cancel button of the form
        /// </summary>
        FormMain main;

        /// <summary>
        /// Datatable of the constructions
        /// Used to put in grid view columns of the constructions
        /// </summary>
        private DataTable allConstructions;

        /// <summary>
        /// Whether the list is read again by Refresh
        /// </summary>
        private bool refreshing;

        /// <summary>
        /// Constructor of the class
        /// </summary>
        public ShowConstruction()
        {
            InitializeComponent();
            // Data loads as soon as the control is built, so the database must be reachable then,
            // and an empty result shows a message box at that point.
            GetData();
        }

        /// <summary>
        /// Refresh grid view that contains the constructions
        /// </summary>
        public override void Refresh()
        {
            //Get data from the database; an empty list is reported when the list is first
            //read, not on each refresh
            refreshing = true;
            try
            {
                GetData();
            }
            finally
            {
                refreshing = false;
            }
            //Refresh the gridview
            gridControlSearchConstruction.RefreshDataSource();
        }

        /// <summary>
        /// Initialize language resource
        /// Set texts in another idioms for this module
        /// </summary>
        public void InitializeLanguageResource()
        {
        }

        /// <summary>
        /// Set reference of the form main
        /// This FormMain reference is to Refresh view when clicked the cancel button of the form
        /// </summary>
        /// <param name="fm"></param>
        public void setFormMainReference(FormMain fm)
        {
            main = fm;
        }

        /// <summary>
        /// Method to obtain data from the database
        /// Execute the procedure and give the result to datatable
        /// to put this datatable into the datagridview
        /// </summary>
        public void GetData()
        {
            //Instantiate datatable
            allConstructions = new DataTable();

            //Call method to select the constructions (the active and the closed ones)
            DataTable constructions = FormMain.Instance.database.getAllConstructions(false);

            // A null result is treated as a configuration failure and thrown, so the grid keeps
            // its earlier data source.
            if (constructions == null)
            {
                throw new InvalidOperationException("ShowConstruction->GetData() --> Error: Invalid configuration file");
            }

            //Set table with data and column information
            allConstructions = constructions;

            //At this point, has retrieved all data
            //Now add the computed columns
            DataColumn x = new DataColumn("CountDevice", typeof(Int32));
            // Count columns start at 0 and Selected at false for every row, because the procedure
            // does not return these columns.
            x.DefaultValue = 0;
            allConstructions.Columns.Add(x);

            x = new DataColumn("CountProfile", typeof(Int32));
            x.DefaultValue = 0;
            allConstructions.Columns.Add(x);

            // "Selected" mirrors the grid's row selection; GridViewSearchConstruction_RowSelected
            // rewrites it after each selection change.
            x = new DataColumn("Selected", typeof(Boolean));
            x.DefaultValue = false;
            allConstructions.Columns.Add(x);

            //Set the data to the datagridview
            gridControlSearchConstruction.DataSource = allConstructions;

            if (allConstructions.Rows.Count == 0 && !refreshing)
            {
                // An empty list is reported to the user, but the empty table is still bound to the
                // grid.
                MessageBox.Show(String.Format(InformationManager.getDecision("NomBusqueda").ToString(),
                     "Construction")
                    , "Information",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Event of after select in grid view row
        /// </summary>
        /// <param name="sender">Datagridview</param>
        /// <param name="e">EventArgs</param>
        private void GridViewSearchConstruction_RowSelected(object sender, EventArgs e)
        {
            //We have the control grid view and want to seek the
            //check row selected, for this we will call the method that obtains the ids
            //of all rows selected
            System.Collections.Generic.List<string> list = getSelectedRowID();
            // Every row is first set to false so rows that are no longer selected get cleared.
            DataRow dr;

            //All are false
            for (int i = 0; i < allConstructions.Rows.Count; i++)
            {
                dr = allConstructions.Rows[i];
                dr["Selected"] = false;
            }

            //In rows with id on list change the value of the cell selected
            //To true to see that is checked on grid view
            foreach (string id in list)
            {
                for (int i = 0; i < allConstructions.Rows.Count; i++)
                {
                    dr = allConstructions.Rows[i];
                    // The ids are the constructions' GUIDs, compared as text.
                    if (dr["idConstructions"].ToString().Equals(id))
                    {
                        dr["Selected"] = true;
                    }
                }

            }

            //Refresh the datasource to refresh the displayer of the gridview
            gridControlSearchConstruction.RefreshDataSource();
        }


        /// <summary>
        /// Method to select all the ids of the row with checkbox checked
        /// </summary>
        /// <returns>The ids in a list of ids</returns>
        public System.Collections.Generic.List<string> getSelectedRowID()
        {
            //Declaring auxiliar values to do the search
            System.Collections.Generic.List<int> index = this.gridViewConstructions.GetSelectedRows().ToList();
            // For each selected grid row, every table row is scanned; duplicate ids in the table
            // would each be added.
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();

            //If the index is selected so we have to find the id in the other datagridview
            //This control only have the name selected
            foreach (int i in index)
            {
                foreach (DataRow row in allConstructions.Rows)
                {
                    if (row["idConstructions"].ToString().Equals(this.gridViewConstructions.GetRowCellValue(i, this.gridColumnIdConstructions).ToString()))
                    {
                        list.Add(row["idConstructions"].ToString());
                    }
                }
            }

            //Return the list result of ids
            return list;
        }

        /// <summary>
        /// Method to select the name
        /// </summary>
        /// <returns>The name of the cell selected</returns>
        public string getSelectedRowName()
        {
            //If the grid view have null index or does not have rows return null
            if (this.gridViewConstructions.FocusedRowHandle == GridControl.InvalidRowHandle || this.gridViewConstructions.FocusedRowHandle < 0)
            {
                // Returns null when no row is focused, so callers must handle null.
                return null;
            }

            //Obtain the row selected
            DataRow row = this.gridViewConstructions.GetDataRow(this.gridViewConstructions.FocusedRowHandle);

            //Return the name of the row
            return (string)row["name"];
        }

        /// <summary>
        /// Event of create a new construction
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event args</param>
        private void simpleButtonNewConstruction_Click(object sender, EventArgs e)
        {
            // Users without the Construction_New permission are shown their profile and stopped
            // here.
            if (!Share.HasPermission("Construction_New"))
            {
                XtraMessageBox.Show(InformationManager.getDecision("LabelMessageSeguPerfil") + ": " + Share.Profile,
                    InformationManager.WIN_MESSAGE_TITLE,
                    MessageBoxButtons.OK);
                return;
            }

            //Check if device controller has devices
            DataTable dt = FormMain.Instance.database.getAllDevices();

            // A new construction can only be created when at least one device exists.
            if (dt.Rows.Count == 0)
            {
                Warning warning = InformationManager.createWarningMessage("LabelNodispController");
                warning.ShowDialog();
            }
            else
            {
                //Change User Control
                this.main.CallDetailConstructionChangeUC();
            }
        }

        /// <summary>
        /// Event of modify a selected row
        /// When its pushed when nothing is selected a warning appears
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event args</param>
        private void simpleButtonEditConstruction_Click(object sender, EventArgs e)
        {
            // Test of permission to Show Construction Content
            if (!Share.HasPermission("Construction_Edit"))
            {
                // The edit permission is checked before any selection check.
                XtraMessageBox.Show(InformationManager.getDecision("LabelMessageSeguPerfil") + ": " + Share.Profile,
                        InformationManager.WIN_MESSAGE_TITLE,
                        MessageBoxButtons.OK);
                return;
            }

            //If user has not selected or has incorrect selection
            if ((this.gridViewConstructions.GetFocusedRowCellDisplayText(this.gridColumnIdConstructions) == null) ||
                 this.gridViewConstructions.FocusedRowHandle == GridControl.InvalidRowHandle || this.gridViewConstructions.FocusedRowHandle < 0)
            {
                // Shown when no valid row is focused; a negative handle covers group and filter
                // rows.
                Warning warning = InformationManager.createWarningMessage("labelWarningConstruction");
                warning.ShowDialog();
            }
            else
            {
                //Show the user control and call method with the id of the construction
                this.main.CallDetailConstructionChangeUC();
                (this.main.getDetailConstructionInstance()).AddConstructionDataToForm(
                    this.gridViewConstructions.GetRowCellDisplayText(this.gridViewConstructions.FocusedRowHandle, this.gridColumnIdConstructions));
            }
        }

        /// <summary>
        /// Event of delete a construction
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event args</param>
        private void simpleButtonDeleteConstruction_Click(object sender, EventArgs e)
        {
            if (!Share.HasPermission("Construction_Delete"))
            {
                XtraMessageBox.Show(InformationManager.getDecision("LabelMessageSeguPerfil") + ": " + Share.Profile,
                    InformationManager.WIN_MESSAGE_TITLE,
                    MessageBoxButtons.OK);
                return;
            }

            //When canno has been select or has not selected rows
            if (this.gridViewConstructions.GetFocusedRowCellDisplayText(this.gridColumnIdConstructions) == null ||
                 this.gridViewConstructions.FocusedRowHandle == GridControl.InvalidRowHandle ||
                 this.gridViewConstructions.FocusedRowHandle < 0)
            {
                // Deleting needs a focused data row; otherwise a warning is shown.
                Warning warning = InformationManager.createWarningMessage("labelWarningMessageDeleteConstruction");
                warning.ShowDialog();
            }
            else
            {
                // The confirmation message shows the construction number, while the delete itself
                // uses the id.
                string confirmQuestion = string.Format(InformationManager.getDecision("labelPprgMessageDeleteConstruction").ToString(),
                                        this.gridViewConstructions.GetFocusedRowCellDisplayText(this.gridColumnNumber));

                //Prompt to user if really wants to delete the selected row/s
                logicpulseLogger.MessageForm warning = InformationManager.createDecisionMessageYesNo(confirmQuestion);
                // Nothing is deleted unless the user answers Yes.
                DialogResult result = warning.ShowDialog();

                //If users answer is yes
                if (result.ToString().Equals("Yes"))
                {
                    //Obtain nodes name
                    string nodes = this.gridViewConstructions.GetRowCellDisplayText(
                        this.gridViewConstructions.FocusedRowHandle, this.gridColumnIdConstructions);

                    //If the rows has no value or text null
                    if (!nodes.Equals(""))
                    {
                        //Enter into rows
                        foreach (DataRow row in this.allConstructions.Rows)
                        {
                            //When we have the row id in the datatable
                            if (nodes.Equals(row["idConstructions"].ToString()))
                            {
                                //Call method to close that construction in the database (it
                                //stays listed, inactive, ended today)
                                FormMain.Instance.database.closeConstruction(row["idConstructions"].ToString());

                                //Refresh the control
                                GetData();

                                //Refresh the view of the form 
                                if (main != null)
                                {
                                    // GetData replaces allConstructions, but the loop keeps
                                    // walking the old table, so the row it holds is still readable
                                    // here.
                                    main.ConstructionRemoved(row["idConstructions"].ToString());
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Event of the cancel button
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Closes the page of the list.
            Control page = this.Parent;
            if (page is DevExpress.XtraTab.XtraTabPage && page.Parent is DevExpress.XtraTab.XtraTabControl)
            {
                ((DevExpress.XtraTab.XtraTabControl)page.Parent).TabPages.Remove((DevExpress.XtraTab.XtraTabPage)page);
                page.Dispose();
            }
        }

        /// <summary>
        /// Event of the devices button: the constructions of the devices
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void simpleButtonDevices_Click(object sender, EventArgs e)
        {
            this.main.OpenScreen(ListMenus.ConstructionsDevices);
        }

        /// <summary>
        /// Button event for export construction data to an Excel file
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event args</param>
        private void simpleButtonExport_Click(object sender, EventArgs e)
        {
            // The export is one workbook in the program's Excel results folder: the title in
            // row 1, the column names in row 2 and a construction a row from row 3.
            string resultsPath = System.IO.Path.Combine(FormMain.appPath, "Assests", "Excel", "Results");
            Directory.CreateDirectory(resultsPath);
            // Using the "HH" format gives a 24-hour clock, so morning and afternoon exports differ
            // by the time; for example, 14:05:09 is written as 14.05.09.
            string name = InformationManager.getDecision("labelChckTimeSlot").ToString() + DateTime.Now.ToString("-yyyy-MM-dd_HH.mm.ss") + ".xlsx";

            string savePath = System.IO.Path.Combine(resultsPath, name);

            XLWorkbook wb = new XLWorkbook();
            IXLWorksheet sheet = wb.Worksheets.Add(InformationManager.getDecision("LabelConstruction").ToString());
            //Change the report name
            sheet.Cell(1, 2).Value = InformationManager.getDecision("LabelConstruction").ToString();

            //The column names and the keys of the data, in the same order
            string[] keys = new string[] { "number", "name", "place", "beginDate", "endDate", "CountDevice", "CountProfile", "active" };
            string[] labels = new string[] { "LabelNumber", "LabelName", "LabelPlaceC", "LabelBeginDate", "LabelEndDate", "LabelAssignedDevices", "LabelAssignedProfiles", "LabelActive" };
            for (int c = 0; c < keys.Length; c++)
            {
                sheet.Cell(2, c + 1).Value = InformationManager.getDecision(labels[c]).ToString();
                for (int r = 0; r < allConstructions.Rows.Count; r++)
                {
                    sheet.Cell(r + 3, c + 1).Value = Convert.ToString(allConstructions.Rows[r][keys[c]]);
                }
            }

            //Save this file on its final name
            wb.SaveAs(savePath);

            //Open the excel file containing the final file
            Process process = new Process();
            // UseShellExecute opens the file with the program registered for .xlsx files.
            process.StartInfo.FileName = savePath;
            process.StartInfo.UseShellExecute = true;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.RedirectStandardOutput = false;
            process.Start();

            //Close the file from this form
            wb.Dispose();
        }
    }
}
