using System;

namespace time.track
{
    /// <summary>
    /// The program's operations the movements dashboard runs for the administrator.
    /// </summary>
    public static class ProgramSettings
    {
        /// <summary>
        /// Spreads today's movements over the schedules: the days of today of the employees the
        /// user sees are recalculated, as the employees' schedules screen does on Sync.
        /// </summary>
        public static void spreadShcedule(FormMain main)
        {
            main.switchCursor(System.Windows.Forms.Cursors.WaitCursor);
            try
            {
                main.logicLayer.Core.RecalcData(main.getEmployees(), "", DateTime.Today, DateTime.Today, false, false, null);
            }
            finally
            {
                main.switchCursor(System.Windows.Forms.Cursors.Default);
            }
        }
    }
}
