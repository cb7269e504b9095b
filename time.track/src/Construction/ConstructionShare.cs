using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using time.track.logic;

namespace time.track.Construction
{
    /// <summary>
    /// What the construction screens read as their "Share": the user logged in, his profile and
    /// his rights (the program's functions of the constructions, as the portal checks them).
    /// </summary>
    public static class Share
    {
        /// <summary>
        /// The rights the screens ask for and the program's functions that give them.
        /// </summary>
        private static readonly Dictionary<string, string> functions = new Dictionary<string, string>
        {
            { "Construction_New", "6ed1555a-481d-41e7-aee1-a5eea3c4b054" },
            { "Construction_Edit", "6ed1555a-481d-41e7-aee1-a5eea3c4b055" },
            { "Construction_Delete", "6ed1555a-481d-41e7-aee1-a5eea3c4b056" },
        };

        private static AutUser User
        {
            get { return Parametro.appLogic != null ? Parametro.appLogic.Logic.Parameters.UserAutentication : null; }
        }

        /// <summary>
        /// The login of the user.
        /// </summary>
        public static string Profile
        {
            get { return User != null ? User.Login : ""; }
        }

        /// <summary>
        /// Whether the user may do it: the administrator always, the others when the function is
        /// theirs or their roles'.
        /// </summary>
        public static bool HasPermission(string name)
        {
            AutUser user = User;
            if (user == null) return false;
            if (user.UserRoles != null && user.UserRoles.ContainsKey(Oids.oidRolesAdmin)) return true;
            string function;
            if (!functions.TryGetValue(name, out function)) return false;
            return (user.UserFunctions != null && user.UserFunctions.ContainsKey(function))
                || (user.RolesFunctions != null && user.RolesFunctions.ContainsKey(function));
        }
    }

    /// <summary>
    /// The texts and messages of the construction screens: a text of the program's resources, or
    /// the screens' own text of a key the resources lack.
    /// </summary>
    public static class InformationManager
    {
        public const string WIN_MESSAGE_TITLE = "time.track";

        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "NomBusqueda", "No {0} found." },
            { "LabelMessageSeguPerfil", "The profile has no permission for this operation" },
            { "LabelNodispController", "There are no devices: add a device first." },
            { "labelWarningConstruction", "Select a construction to edit." },
            { "labelWarningMessageDeleteConstruction", "Select a construction to delete." },
            { "labelPprgMessageDeleteConstruction", "Delete the construction {0}?" },
            { "labelWarningMandatoryFields", "Fill in the mandatory fields." },
            { "LabelWarningDateForm", "The end date is before the begin date." },
            { "labelWarningEmployeeInformation", "The construction was not found." },
            { "labelWarningConstructionNumber", "There is already a construction with this number." },
            { "labelAssignedDevicesConstructions", "Choose the constructions to assign to the device." },
            { "LabelMain", "Constructions" },
            { "LabelConstruction", "Construction" },
            { "labelChckTimeSlot", "Constructions" },
            { "LabelNumber", "Number" },
            { "LabelName", "Name" },
            { "LabelPlaceC", "Place" },
            { "LabelBeginDate", "Begin date" },
            { "LabelEndDate", "End date" },
            { "LabelAssignedDevices", "Assigned devices" },
            { "LabelAssignedProfiles", "Assigned profiles" },
            { "LabelActive", "Active" },
        };

        public static object getDecision(string key)
        {
            string text = FormMain.Instance != null ? FormMain.Instance.GetLanguageMessage(key) : key;
            string own;
            if (text == key && texts.TryGetValue(key, out own)) return own;
            return text;
        }

        public static Warning createWarningMessage(string key)
        {
            return new Warning(getDecision(key).ToString());
        }

        public static logicpulseLogger.MessageForm createDecisionMessageYesNo(string question)
        {
            return new logicpulseLogger.MessageForm(question, MessageBoxButtons.YesNo);
        }
    }

    /// <summary>
    /// A warning of the construction screens, shown as the program's message box.
    /// </summary>
    public class Warning : logicpulseLogger.MessageForm
    {
        public Warning(string text) : base(text, MessageBoxButtons.OK)
        {
        }
    }
}

namespace time.track.Construction.logicpulseLogger
{
    /// <summary>
    /// A message of the construction screens with its buttons; ShowDialog gives the answer.
    /// </summary>
    public class MessageForm
    {
        private readonly string text;
        private readonly MessageBoxButtons buttons;

        public MessageForm(string text, MessageBoxButtons buttons)
        {
            this.text = text;
            this.buttons = buttons;
        }

        public DialogResult ShowDialog()
        {
            return XtraMessageBox.Show(text, InformationManager.WIN_MESSAGE_TITLE, buttons,
                buttons == MessageBoxButtons.OK ? MessageBoxIcon.Warning : MessageBoxIcon.Question);
        }
    }
}
