using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DataLayer;
using DeviceConnections;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using time.track.logic;
using time.track.utils;

namespace time.track
{
    public class ApplicationCore
    {
        private FormMain _main;

        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private bool exceptions;

        public ApplicationCore()
        {
            // While terminals are connected, their new punches are taken every 5 s (OnTimerTick).
            timer.Interval = 5000;
            timer.Tick += OnTimerTick;
        }

        /// <summary>
        /// The connection of a terminal of the database (its id), as the parameters load them
        /// </summary>
        private DeviceConnection Device(string idDevice)
        {
            ArrayList devices = Parametro.appLogic.Logic.Parameters.AllDevices;
            return devices == null ? null : devices.Cast<DeviceConnection>().FirstOrDefault(d => d.IdDevice == idDevice);
        }

        /// <summary>
        /// The connection of a terminal, connected; null (said) when the terminal does not answer
        /// </summary>
        private DeviceConnection Connected(string idDevice)
        {
            DeviceConnection dev = Device(idDevice);
            if (dev != null && (dev.Connected || dev.ConnectEthernet()))
                return dev;
            XtraMessageBox.Show((dev == null ? idDevice : dev.Name) + ": " + time.track.logic.Resources.Localization.Resx.ErrorDeviceConnection, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return null;
        }

        /// <summary>
        /// Command to execute that will turn one device online
        /// </summary>
        public void ConnectDeviceCommand(string idDevice)
        {
            if (Connected(idDevice) != null)
                timer.Start();
        }

        /// <summary>
        /// Command to execute that will turn one device offline
        /// </summary>
        public void DisconnectDeviceCommand(string idDevice)
        {
            DeviceConnection dev = Device(idDevice);
            if (dev != null && dev.Connected)
            {
                dev.Disconnect();
                dev.Connected = false;
            }
            if (!Parametro.appLogic.Logic.Parameters.AllDevices.Cast<DeviceConnection>().Any(d => d.Connected))
                timer.Stop();
        }

        /// <summary>
        /// Command to get one device movements
        /// </summary>
        public void GetMovementsCommand(string idDevice, bool forceImportAll)
        {
            DeviceConnection dev = Connected(idDevice);
            if (dev == null)
                return;
            DataTable logs = forceImportAll ? dev.GetGeneralLogData(false, DateTime.MinValue, DateTime.MaxValue) : dev.GetNewRecords();
            foreach (DataRow row in logs.Rows)
            {
                NewMovimentCall(this, new DeviceConnVerifyEventArgs { IdDevice = idDevice, EnrollNumber = Convert.ToInt32(row["dwEnrollNumber"]), VerifyMode = Convert.ToInt32(row["dwVerifyMode"]),
                    InOutMode = Convert.ToInt32(row["dwInOUTMode"]), Date = Convert.ToDateTime(row["dwDate"]), WorkCode = row["dwWorkCode"].ToString() });
            }
        }

        /// <summary>
        /// Command to get one device users
        /// option of delete all dbo.Persons and import or only tipping import
        /// </summary>
        public void GetUsersCommand(string idDevice, int doorsInBio, bool deleteAndImport, bool import)
        {
        }

        /// <summary>
        /// Command to send one device user
        /// </summary>
        public void SendUsersCommand(string idDevice, int enrollNumber, bool hasPassword, bool hasCard, bool hasFingerPrint, bool hasFace, bool hasAccess, int privilege, int doorsInBio, bool hasPalm, bool sendPassword, bool sendCard, bool sendFingerPrint, bool sendFace, bool sendPalm, bool sendVisibleLight, bool sendBioPhoto)
        {
            // The employee of that number, with his password and card when he has them and they are sent.
            DataRow employee = Parametro.appLogic.Logic.DbMethods.getAllEmployeesDetails("").Rows.Cast<DataRow>().FirstOrDefault(r => r["number"].ToString() == enrollNumber.ToString());
            DeviceConnection dev = employee == null ? null : Connected(idDevice);
            if (dev == null)
                return;
            string password = hasPassword && sendPassword && employee.Table.Columns.Contains("password") ? employee["password"].ToString() : "";
            string card = hasCard && sendCard && employee.Table.Columns.Contains("card") ? employee["card"].ToString() : "";
            dev.SetUserInfo(enrollNumber, employee["name"].ToString(), password, privilege, hasAccess, card, "", "");
        }

        /// <summary>
        /// Command to delete one device users
        /// </summary>
        public void DeleteUsersCommand(string idDevice, string number)
        {
            DeviceConnection dev = Connected(idDevice);
            if (dev != null)
                dev.DeleteEnrollData(Convert.ToInt32(number), 12);
        }

        /// <summary>
        /// Command to enroll users
        /// </summary>
        public string EnrollUsersCommand(string idDevice)
        {
            return default(string);
        }

        /// <summary>
        /// Command to  Reed a card
        /// </summary>
        public string ReadCardCommand(string idDevice)
        {
            return default(string);
        }

        /// <summary>
        /// Command to delete one device moviments
        /// </summary>
        public void DeleteMovementsCommand(string idDevice)
        {
            DeviceConnection dev = Connected(idDevice);
            if (dev != null)
                dev.ClearLog(false, DateTime.MinValue, DateTime.MaxValue);
        }

        /// <summary>
        /// Pass the reference to the FormMain so the core can affect it's UI
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
            _main = fm;
            LoadInitialData();
        }

        /// <summary>
        /// Refresh the local caches with data from the DB
        /// </summary>
        public void RefreshData()
        {
            time.track.logic.Logic logic = Parametro.appLogic.Logic;
            logic.Parameters.AllAuxTab.Devices = logic.DbMethods.getAllDevices();
            logic.Parameters.LoadDevices();
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            // The new punches of the terminals connected, each as a movement call.
            foreach (DeviceConnection dev in Parametro.appLogic.Logic.Parameters.AllDevices.Cast<DeviceConnection>().Where(d => d.Connected).ToList())
            {
                foreach (DataRow row in dev.GetNewRecords().Rows)
                {
                    ProcessMovimentCall(new DeviceConnVerifyEventArgs { IdDevice = dev.IdDevice, EnrollNumber = Convert.ToInt32(row["dwEnrollNumber"]), VerifyMode = Convert.ToInt32(row["dwVerifyMode"]),
                        InOutMode = Convert.ToInt32(row["dwInOUTMode"]), Date = Convert.ToDateTime(row["dwDate"]), WorkCode = row["dwWorkCode"].ToString() });
                }
            }
        }

        /// <summary>
        /// Loadd initial data to caches
        /// </summary>
        public void LoadInitialData()
        {
            checkDataBaseConnectionState();
            RefreshData();
        }

        /// <summary>
        /// Check is the connection with the database is ok, show message if where is not connection and exit application
        /// </summary>
        public void checkDataBaseConnectionState()
        {
            try
            {
                using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(Parametro.appLogic.Logic.DbMethods.ConnectionString))
                {
                    connection.Open();
                }
            }
            catch (Exception ex)
            {
                time.track.utils.Shared.Log.Error("ApplicationCore: no connection to the database", ex);
                XtraMessageBox.Show(time.track.logic.Resources.Localization.Resx.AppClosedFailureDatabaseConnection, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
        }

        /// <summary>
        /// this method is called when the device announces a new movement event
        /// </summary>
        /// <param name="e"></param>
        public void ProcessMovimentCall(DeviceConnVerifyEventArgs e)
        {
            // Handled apart from the window, one call after the other.
            MovimentCallContext context = new MovimentCallContext { Owner = this, Args = e };
            lock (this)
            {
                context.Process();
            }
        }

        /// <summary>
        /// Tratar a nova movimentação recebida
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void NewMovimentCall(object sender, DeviceConnVerifyEventArgs e)
        {
            // As the service: kept as the device's punch, then made a movement of its employee.
            time.track.logic.Logic logic = Parametro.appLogic.Logic;
            logic.DbMethods.AddMovimentsFromDevice(e.IdDevice, e.EnrollNumber.ToString(), e.VerifyMode.ToString(), e.InOutMode.ToString(), e.WorkCode ?? "0", e.Date, "0", "-1", "0", 0);
            if (logic.Core.NewMoviment(e.IdDevice, e.VerifyMode, e.Date, e.EnrollNumber, e.InOutMode, true, e.WorkCode ?? "0", false, -1, "", ""))
            {
                logic.DbMethods.SetMovimentsFromDeviceImported(e.IdDevice, e.EnrollNumber.ToString(), e.Date, "Movimento importado com sucesso");
            }
            else
            {
                exceptions = true;
            }
        }

        private sealed class MovimentCallContext
        {
            public ApplicationCore Owner;
            public DeviceConnVerifyEventArgs Args;

            public MovimentCallContext()
            {
            }

            internal void Process()
            {
                try
                {
                    this.Owner.NewMovimentCall(null, this.Args);
                }
                catch (Exception ex)
                {
                    time.track.utils.Shared.Log.Error("ApplicationCore: the movement call failed", ex);
                }
            }
        }
    }
}
