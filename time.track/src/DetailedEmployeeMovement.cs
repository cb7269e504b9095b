/*
 * Shows today's movements of the employees that main.getEmployees returns in a docked grid, and
 * refreshes them every five seconds on a background worker. setFormMain must be called before
 * ActivateBackground2, because loadMovements reaches the employees and the database through main.
 * The worker loops while cycleCount is 1; DeactivateBackground2 sets it to 0, so the loop ends
 * after its current sleep.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace time.track
{
    /// <summary>
    /// The movements of the day of the employees the user sees, read again every 5 seconds while
    /// its worker runs (ActivateBackground2 to DeactivateBackground2), as the work resume shows
    /// them.
    /// </summary>
    [ToolboxItem(false)]
    public class DetailedEmployeeMovement : XtraUserControl
    {
        private FormMain main;
        private BackgroundWorker _worker2;
        private int cycleCount;
        private readonly GridControl gridControl1 = new GridControl();
        private readonly GridView gridView1 = new GridView();

        public DetailedEmployeeMovement()
        {
            gridControl1.Name = "gridControl1";
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            gridControl1.Dock = DockStyle.Fill;
            Controls.Add(gridControl1);
            Name = "DetailedEmployeeMovement";
        }

        public void setFormMain(FormMain fm)
        {
            main = fm;
        }

        private DataTable loadMovements()
        {
            System.Collections.Generic.List<string> ids = new System.Collections.Generic.List<string>();
            // Each id is quoted and the ids are joined with commas, e.g. 'a','b', to form the list
            // the query takes.
            foreach (DataRow row in main.getEmployees().Rows) ids.Add("'" + row["idEmployees"] + "'");
            // The interval runs from today's midnight to 23:59:59 of the same day.
            return main.database.GetEmployeeAllMovimentsByListIdEmployeesAndInterval(string.Join(",", ids), DateTime.Today, DateTime.Today.AddDays(1).AddSeconds(-1));
        }

        /// <summary>
        /// The movements shown, and the worker that reads them again started.
        /// </summary>
        public void ActivateBackground2()
        {
            gridControl1.DataSource = loadMovements();
            // A second call only reloads the grid and does not start another worker.
            if (_worker2 != null) return;
            cycleCount = 1;
            _worker2 = new BackgroundWorker { WorkerSupportsCancellation = true };
            _worker2.DoWork += (s, e) =>
            {
                while (cycleCount == 1)
                {
                    Thread.Sleep(5000);
                    // Skips the reload if deactivated during the sleep, or if the control has no
                    // handle yet, since BeginInvoke needs one.
                    if (cycleCount != 1 || !IsHandleCreated) continue;
                    DataTable movements = loadMovements();
                    // The query runs on the worker thread, and only the grid assignment is
                    // marshalled to the UI thread.
                    BeginInvoke((MethodInvoker)(() => gridControl1.DataSource = movements));
                }
            };
            _worker2.RunWorkerAsync();
        }

        public void DeactivateBackground2()
        {
            cycleCount = 0;
            if (_worker2 != null) _worker2.CancelAsync();
        }
    }
}
