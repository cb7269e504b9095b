using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DataLayer;
using DeviceConnections;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using time.track.logic;
using time.track.utils;
using PersonaTO = DataLayer.UserTO;

namespace time.track
{
    public class ApplicationCore
    {
        private FormMain _main;

        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private bool exceptions;

        public ApplicationCore()
        {
        }

        /// <summary>
        /// Command to execute that will turn one device online
        /// </summary>
        public void ConnectDeviceCommand(string idDevice)
        {
        }

        /// <summary>
        /// Command to execute that will turn one device offline
        /// </summary>
        public void DisconnectDeviceCommand(string idDevice)
        {
        }

        /// <summary>
        /// Command to get one device movements
        /// </summary>
        public void GetMovementsCommand(string idDevice, bool forceImportAll)
        {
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
        }

        /// <summary>
        /// Command to delete one device users
        /// </summary>
        public void DeleteUsersCommand(string idDevice, string number)
        {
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
        }

        /// <summary>
        /// Pass the reference to the FormMain so the core can affect it's UI
        /// </summary>
        public void setFormMainReference(FormMain fm)
        {
        }

        /// <summary>
        /// Refresh the local caches with data from the DB
        /// </summary>
        public void RefreshData()
        {
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loadd initial data to caches
        /// </summary>
        public void LoadInitialData()
        {
        }

        /// <summary>
        /// Check is the connection with the database is ok, show message if where is not connection and exit application
        /// </summary>
        public void checkDataBaseConnectionState()
        {
        }

        /// <summary>
        /// this method is called when the device announces a new movement event
        /// </summary>
        /// <param name="e"></param>
        public void ProcessMovimentCall(DeviceConnVerifyEventArgs e)
        {
        }

        /// <summary>
        /// Tratar a nova movimentação recebida
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void NewMovimentCall(object sender, DeviceConnVerifyEventArgs e)
        {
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
                catch (Exception)
                {
                }
            }
        }
    }
}
