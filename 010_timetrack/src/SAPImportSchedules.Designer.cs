using System.ComponentModel;

namespace time.track
{
    public partial class SAPImportSchedules
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Designer

        #endregion

    }
}
