using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using time.track.logic;
using time.track.utils.Shared;

namespace time.track
{
    /// <summary>
    /// The program's parameters: the application settings (AppSettings.txt, AppDatabase.txt beside the
    /// program, read by AppParameters), the logic built on the database they name, and the language.
    /// Startup creates it first, loads the parameters, then the database parameters.
    /// </summary>
    public class Parametro
    {
        #region Static

        /// <summary>
        /// Logic and licence of the program (null until LoadParameters built them).
        /// </summary>
        public static AppLogic appLogic;

        /// <summary>
        /// The application settings read from the files beside the program.
        /// </summary>
        public static AppParameters appParameters;

        /// <summary>
        /// The language of the messages taken from Resx (Shared.Rm_GetString): PT, EN, FR, ES.
        /// </summary>
        public static string LanguageIt = "";

        #endregion

        #region Constructor

        /// <summary>
        /// Reads the application settings (the skin is read from them before anything else).
        /// </summary>
        public Parametro()
        {
            appParameters = new AppParameters();
        }

        #endregion

        #region Load

        /// <summary>
        /// Builds the logic on the database AppDatabase.txt names (its scripts create or update it) and
        /// reads the licence. On failure appLogic stays null and the program can't go on.
        /// </summary>
        public void LoadParameters()
        {
            try
            {
                appLogic = new AppLogic("", appParameters.PicturesLocattion, appParameters.SqlConnectionString, appParameters.UseCloud, appParameters.RootFolder, appParameters.Language);
            }
            catch (Exception e)
            {
                appLogic = null;
                Log.Error("LoadParameters", e);
            }
        }

        /// <summary>
        /// Loads the parameters kept in the database (auxiliary tables, parameters). False when the
        /// database can't be reached.
        /// </summary>
        public static bool LoadParametro()
        {
            try
            {
                if (appLogic.Logic.DbMethods.ConnectionString == "")
                {
                    return false;
                }

                DataLayer.AllAuxTables allAuxTables = appLogic.Logic.DbMethods.getAllAuxTables(false, true, "", false);
                if (allAuxTables == null)
                {
                    return false;
                }

                appLogic.Logic.Parameters.AllAuxTab = allAuxTables;
                appLogic.Logic.LoadParameters(appParameters.PicturesLocattion);
                appLogic.Logic.Parameters.LoadAuxiliarParameters();
                return true;
            }
            catch (Exception e)
            {
                Log.Error("LoadParametro", e);
                return false;
            }
        }

        #endregion

        #region Language

        /// <summary>
        /// Sets the program's culture from appParameters.AppLanguage (pt_PT, en_US, fr_FR, es_ES or
        /// pt-PT, en-GB...) and the language of the Resx messages.
        /// </summary>
        public static void InitializeLanguageResource()
        {
            string language = (appParameters.AppLanguage ?? "").Replace('_', '-');
            CultureInfo culture;

            if (language.StartsWith("en", StringComparison.OrdinalIgnoreCase))
            {
                culture = CultureInfo.GetCultureInfo("en-GB");
                LanguageIt = "EN";
            }
            else if (language.StartsWith("fr", StringComparison.OrdinalIgnoreCase))
            {
                culture = CultureInfo.GetCultureInfo("fr-FR");
                LanguageIt = "FR";
            }
            else if (language.StartsWith("es", StringComparison.OrdinalIgnoreCase))
            {
                culture = CultureInfo.GetCultureInfo("es-ES");
                LanguageIt = "ES";
            }
            else
            {
                culture = CultureInfo.GetCultureInfo("pt-PT");
                LanguageIt = "PT";
            }

            Thread.CurrentThread.CurrentUICulture = culture;
            time.track.logic.Resources.Localization.Resx.Culture = culture;
        }

        #endregion

        #region Messages

        /// <summary>
        /// Shows a message to the user.
        /// </summary>
        public static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show(text, caption, buttons, icon);
        }

        #endregion
    }
}
