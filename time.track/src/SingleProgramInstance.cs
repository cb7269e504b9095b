using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

namespace time.track
{
	/// <summary>
	/// Ensures only a single program instance (dynamically stepped up for multi-instance).
	/// Relies on named kernel Mutex object.
	/// </summary>
	public class SingleProgramInstance : IDisposable
	{
        [DllImport("user32.dll", SetLastError = true)]
        static extern bool SetForegroundWindow(IntPtr hWnd);


        [DllImport("user32.dll")]
        static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool IsIconic(IntPtr hWnd);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool IsWindowVisible(IntPtr hWnd);

        const int SW_RESTORE = 9;

        const int SW_SHOW = 5;

        readonly Mutex _processSync;
        bool _owned;

		/// <summary>
		/// Makes program single instance per unique assembly identifier
		/// </summary>
		public SingleProgramInstance() 
        {
            // mutex to synchronize process
            _processSync = new Mutex(true, GetApplicationIdentifier(), out _owned);
        }

        /// <summary>
        /// Makes program single instance per specified identifier
        /// </summary>
        /// <param name="identifier"></param>
        public SingleProgramInstance(string identifier) 
        {
            // mutex to synchronize process with specified id
            _processSync = new Mutex(true, identifier, out _owned);
        }

        /// <summary>
        /// Says whether the program was loaded as a single instance
        /// </summary>
        public bool IsSingleInstance 
        {
            get { return _owned; }
        }

        /// <summary>
        /// Raises the already loaded process with this app's id
        /// </summary>
        public void RaiseOtherProcess() 
        {
            int currentProcess = System.Diagnostics.Process.GetCurrentProcess().Id;
            foreach (var item in Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).ToList().ConvertAll(p => Process.GetProcessById(p.Id)))
            {
                var activeId = item.Id;
                if(activeId != currentProcess)
                {
                    ShowWindowAsync(item.MainWindowHandle, 0); // Hide window
                    foreach (var form in System.Windows.Forms.Application.OpenForms)
                    {
                        ((System.Windows.Forms.Form)form).Activate();
                        break;
                    }
                    ShowWindowAsync(item.MainWindowHandle, 1); // Show form if it is Hide or Minimize
                    SetForegroundWindow(item.MainWindowHandle);

                }

            }
        }

        /// <summary>
        /// Returns the id for this application instance. Based on the unique GUID
        /// assigned to the assembly via attributes.
        /// </summary>
        /// <returns></returns>
        private static string GetApplicationIdentifier() 
        {
            Assembly proc = Assembly.GetEntryAssembly();
            if (proc == null)
                proc = Assembly.GetExecutingAssembly();

            object[] attrs = proc.GetCustomAttributes(typeof(System.Runtime.InteropServices.GuidAttribute), true);
            return ((System.Runtime.InteropServices.GuidAttribute) attrs[0]).Value;	
        }


        #region IDisposable Members

        public void Dispose()
        {
            if (_processSync != null)
                _processSync.Close();
        }

        #endregion
    }
}
