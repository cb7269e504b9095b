using System.ComponentModel;

namespace time.track
{
    public partial class SAPImportScales
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Designer

        #endregion

    }
}
