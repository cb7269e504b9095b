/*
 * Gathers what the employees' data assignment panels share: panel layout names and text keys,
 * key-to-text lookup, field validation, reading editors as text, number parsing, settings lookup,
 * an awaitable message box and the checks run before an assignment is given. lg.sl turns a key
 * into the resource text in FormMain's culture, or into the key itself, and both classvalidations
 * and the insert checks route every text they produce through it. A panel can read its editors
 * with dxi, pass the strings to classvalidations' checks and show show_warning's text when it is
 * not null. The check_before_insert methods throw InvalidOperationException carrying the localized
 * reason when the assignment cannot be given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using time.track.logic.Resources.Localization;

namespace time.track
{
    /// <summary>
    /// The names of the employees' data assignment panels and the keys of the texts they show
    /// (read through lg.sl). A key that is a text of the program's resources shows in the
    /// program's language; the others show as written here.
    /// </summary>
    public static class FormsAssistant
    {
        #region Layouts

        public const string LAYOUT_EMPLOYEES_SCALESSERVICES_USER_CONTROL = "EmployeesDataAssignmentScalesServices";
        public const string LAYOUT_EMPLOYEES_SCHEDULES_USER_CONTROL = "EmployeesDataAssignmentSchedules";
        public const string LAYOUT_EMPLOYEES_SKILLS_USER_CONTROL = "EmployeesDataAssignmentSkills";
        public const string LAYOUT_EMPLOYEES_SUPERIOR_USER_CONTROL = "EmployeesDataAssignmentSuperior";
        public const string LAYOUT_EMPLOYEES_TRAINING_USER_CONTROL = "EmployeesDataAssignmentTraining";
        public const string LAYOUT_EMPLOYEES_VACATIONS_USER_CONTROL = "EmployeesDataAssignmentVacations";

        #endregion

        #region Messages

        /// <summary>
        /// Plain texts that lg.sl does not translate; they suit classvalidations' start, bullet and
        /// closing fields, which show_warning places around the warnings.
        /// </summary>
        public const string USER_INTERFACE_MESSAGE_START_BOX = "Please check the following fields:";
        public const string USER_INTERFACE_MESSAGE_PROPERTY_BOX = "-";
        public const string USER_INTERFACE_MESSAGE_FINISH_BOX = "The data was not saved.";
        public const string USER_INTERFACE_MESSAGE_WARNING_QUANTITY_ZERO_BOX = "The quantity is zero. Save it anyway?";
        public const string USER_INTERFACE_MESSAGE_WARNING_QUANTITY_SHIFT_ZERO_BOX = "The quantity of the shift is zero. Save it anyway?";

        #endregion

        #region Texts

        /// <summary>
        /// Keys resolved through lg.sl: a key that has a resource shows translated, otherwise it
        /// shows exactly as written here, so "StartDate" appears as StartDate when Resx has no
        /// entry for it.
        /// </summary>
        public const string USER_INTERFACE_SYSTEM_TEXT_SAVE = "Save";
        public const string USER_INTERFACE_SYSTEM_TEXT_CANCEL = "Cancel";
        public const string USER_INTERFACE_SYSTEM_TEXT_START_DATE = "StartDate";
        public const string USER_INTERFACE_SYSTEM_TEXT_END_DATE = "EndDate";
        public const string USER_INTERFACE_SYSTEM_TEXT_DATE = "Date";
        public const string USER_INTERFACE_SYSTEM_TEXT_YEAR = "Year";
        public const string USER_INTERFACE_SYSTEM_TEXT_CODE = "Code";
        public const string USER_INTERFACE_SYSTEM_TEXT_NOTES = "Notes";
        public const string USER_INTERFACE_SYSTEM_TEXT_NAME = "Name";
        public const string USER_INTERFACE_SYSTEM_TEXT_DESCRIPTION = "Description";
        public const string USER_INTERFACE_SYSTEM_TEXT_HOURS = "Hours";
        public const string USER_INTERFACE_SYSTEM_TEXT_VALUE = "Value";
        public const string USER_INTERFACE_SYSTEM_TEXT_AREA = "Area";
        public const string USER_INTERFACE_SYSTEM_TEXT_THEME = "Theme";
        public const string USER_INTERFACE_SYSTEM_TEXT_SCHEDULE = "Schedule";
        public const string USER_INTERFACE_SYSTEM_TEXT_EFFICIENCY = "Efficiency";
        public const string USER_INTERFACE_SYSTEM_TEXT_PRESENCE = "Presence";
        public const string USER_INTERFACE_SYSTEM_TEXT_INITIATIVE = "Initiative";
        public const string USER_INTERFACE_SYSTEM_TEXT_ENTITY = "Entity";
        public const string USER_INTERFACE_SYSTEM_TEXT_ENTITY_NAME = "EntityName";
        public const string USER_INTERFACE_SYSTEM_TEXT_CERTIFIED = "Certified";
        public const string USER_INTERFACE_SYSTEM_TEXT_LEVEL = "LeaderLevel";
        public const string USER_INTERFACE_SYSTEM_TEXT_TYPE_OF_LEVEL = "typeOfApproval";
        public const string USER_INTERFACE_SYSTEM_TEXT_LOOKUP_SUPERIOR = "Leadership";
        public const string USER_INTERFACE_SYSTEM_TEXT_LOOKUP_SKILL = "Competence";
        public const string USER_INTERFACE_SYSTEM_TEXT_LOOKUP_SCHEDULE = "Schedules";
        public const string USER_INTERFACE_SYSTEM_TEXT_LOOKUP_SCALE_SERVICE = "Scales";

        #endregion
    }

    /// <summary>
    /// The texts of the panels: the program's resource of a key in FormMain's culture, or the key
    /// itself when the resources have none.
    /// </summary>
    public static class lg
    {
        public static string sl(string key)
        {
            // A null or empty key is returned as it is, because ResourceManager.GetString throws
            // on a null name.
            if (string.IsNullOrEmpty(key)) return key;
            // Before the main window exists, Resx.Culture is used; when that is null,
            // ResourceManager falls back to the current UI culture.
            CultureInfo culture = FormMain.Instance != null ? FormMain.Instance.culture : Resx.Culture;
            string text = Resx.ResourceManager.GetString(key, culture);
            // An empty resource counts as missing, so the key itself is shown rather than a blank
            // text.
            return string.IsNullOrEmpty(text) ? key : text;
        }
    }

    /// <summary>
    /// Collects the warnings of a panel's fields; show_warning gives them as one text (null when
    /// every check passed).
    /// </summary>
    public class classvalidations
    {
        /// <summary>
        /// Header line, bullet prefix and closing line that show_warning wraps around the warnings;
        /// a null header or footer becomes an empty line in the joined text.
        /// </summary>
        public string message_start;
        public string message_property;
        public string message_finish;

        /// <summary>
        /// Translated texts in the order they first failed, without duplicates, so two failed
        /// checks on one property list it once.
        /// </summary>
        private readonly List<string> warnings = new List<string>();

        private void add(string property)
        {
            string text = lg.sl(property);
            // The comparison uses the translated text, so two keys with the same translation also
            // collapse into one entry.
            if (!warnings.Contains(text)) warnings.Add(text);
        }

        public void is_mandatory(string value, string property)
        {
            if (string.IsNullOrWhiteSpace(value)) add(property);
        }

        public void is_date(string value, string property)
        {
            DateTime date;
            // A blank value passes, so required dates need is_mandatory as well; parsing follows
            // the current culture.
            if (!string.IsNullOrWhiteSpace(value) && !DateTime.TryParse(value, out date)) add(property);
        }

        public void is_numeric(string value, string property)
        {
            decimal number;
            // A blank value passes here too, and the number is read in the current culture.
            if (!string.IsNullOrWhiteSpace(value) && !decimal.TryParse(value, out number)) add(property);
        }

        public void is_max(string value, int max, string property)
        {
            // Null passes; with max 10, a text of 11 characters adds the warning.
            if (value != null && value.Length > max) add(property);
        }

        /// <summary>
        /// The value read from the lookup's row: empty when the text typed has no row.
        /// </summary>
        public void is_LookUpEditValue(string value, string property)
        {
            if (string.IsNullOrEmpty(value)) add(property);
        }

        public void is_Ivalue(LookUpEdit lookUpEdit, string column, string property)
        {
            // GetColumnValue reads the column of the row that the lookup's value points at;
            // Convert.ToString gives an empty string for null or DBNull, so a value with no row
            // adds the warning.
            is_LookUpEditValue(Convert.ToString(lookUpEdit.GetColumnValue(column)), property);
        }

        /// <summary>
        /// Example: with start "Please check the following fields:", property "-" and finish "The
        /// data was not saved.", two warnings Name and Code give four lines joined by
        /// Environment.NewLine: the start, "- Name", "- Code", the finish.
        /// </summary>
        public string show_warning()
        {
            if (warnings.Count == 0) return null;
            List<string> lines = new List<string>();
            lines.Add(message_start);
            foreach (string warning in warnings) lines.Add(message_property + " " + warning);
            lines.Add(message_finish);
            return string.Join(Environment.NewLine, lines);
        }
    }

    /// <summary>
    /// The values of the panels' editors as text.
    /// </summary>
    public static class dxi
    {
        public static string Ivalue(BaseEdit edit)
        {
            // A check editor gives "True" or "False" and never falls back to its text.
            if (edit is CheckEdit) return ((CheckEdit)edit).Checked.ToString();
            if (edit is DateEdit && edit.EditValue is DateTime)
            {
                // Only a DateEdit holding a DateTime gets here; others fall through to the last
                // line. A non-year editor gives the full DateTime text in the current culture,
                // time included.
                DateEdit dateEdit = (DateEdit)edit;
                // A year editor gives its year.
                return dateEdit.Properties.Mask.EditMask == "yyyy" ? dateEdit.DateTime.Year.ToString() : dateEdit.DateTime.ToString();
            }
            // With no value, the typed text is returned, which may be empty, so a check on the
            // result sees what the user typed.
            return edit.EditValue == null || edit.EditValue == DBNull.Value ? edit.Text : Convert.ToString(edit.EditValue);
        }

        public static string Ivalue(LookUpEdit lookUpEdit, string column)
        {
            // A missing row or null cell yields an empty string, never null.
            return Convert.ToString(lookUpEdit.GetColumnValue(column));
        }
    }

    /// <summary>
    /// Text to number conversions of the panels.
    /// </summary>
    public static class thp
    {
        public static decimal string_to_decimal(string text)
        {
            decimal value;
            // The current culture is tried first, and the invariant culture only if that fails.
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value)) return value;
            // When neither culture reads the text this throws FormatException, and for null it
            // throws ArgumentNullException, so callers get an exception rather than zero.
            return decimal.Parse(text, NumberStyles.Number, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// The program's settings (the Parameters table) by name.
    /// </summary>
    public class configurations
    {
        public string load(string name)
        {
            // The whole Parameters table is read on every call, and FormMain.Instance must already
            // be set here, unlike in lg.sl.
            DataTable parameters = FormMain.Instance.database.getAllParameters();
            foreach (DataRow row in parameters.Rows)
            {
                // Names compare case-insensitively and the first match wins; an unknown name
                // returns an empty string.
                if (string.Equals(Convert.ToString(row["name"]), name, StringComparison.OrdinalIgnoreCase)) return Convert.ToString(row["value"]);
            }
            return "";
        }
    }

    /// <summary>
    /// A message box whose answer the panels await: true when it is OK or Yes.
    /// </summary>
    public static class MessageBoxAsync
    {
        public static Task<bool> Show(MessageBoxButtons buttons, Point position, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1, string message = "")
        {
            string caption = FormMain.Instance != null ? FormMain.Instance.Text : "";
            // The box is shown synchronously, and the result is wrapped in an already completed
            // task, so awaiting it never yields; No, Cancel and every other answer give false.
            DialogResult result = XtraMessageBox.Show(message, caption, buttons, icon, defaultButton);
            return Task.FromResult(result == DialogResult.OK || result == DialogResult.Yes);
        }
    }

    /// <summary>
    /// The checks of a data assignment with a value, before it is given to the employees of the
    /// dialog's grid (one row each). They throw, with the reason, when it cannot be given.
    /// </summary>
    public class employee_base_values
    {
        protected static void check_employees(GridView view)
        {
            // A grid with no rows throws the SelectEmployee text before any other check runs.
            if (view.RowCount == 0) throw new InvalidOperationException(lg.sl("SelectEmployee"));
        }

        public void check_before_insert_skill(GridControl grid, GridView view, DateTime date, int id)
        {
            check_employees(view);
        }

        public void check_before_insert_trainings(GridControl grid, GridView view, DateTime date, int id)
        {
            check_employees(view);
        }

        public void check_before_insert_superior(GridControl grid, GridView view, string idSuperior, int level, string typeOfLevel, int id, bool update)
        {
            check_employees(view);
            // Level 0 is accepted; only negative levels are rejected.
            if (level < 0) throw new InvalidOperationException(lg.sl("LeaderLevel"));
            // Nobody is his own superior.
            for (int i = 0; i < view.RowCount; i++)
            {
                // Each row's ID_EMPLOYEE text is compared with idSuperior case-insensitively; the
                // first match throws with that row's NAME after the Leadership text.
                if (string.Equals(Convert.ToString(view.GetRowCellValue(i, "ID_EMPLOYEE")), idSuperior, StringComparison.OrdinalIgnoreCase))
                    throw new InvalidOperationException(lg.sl("Leadership") + ": " + Convert.ToString(view.GetRowCellValue(i, "NAME")));
            }
        }

        public void check_before_insert_vacations(GridControl grid, GridView view, string year, int id)
        {
            check_employees(view);
            int value;
            // The year must be an integer from 1900 to 9999: "1900" passes, while "1899" or "abc"
            // throw the Year text.
            if (!int.TryParse(year, out value) || value < 1900 || value > 9999) throw new InvalidOperationException(lg.sl("Year"));
        }
    }

    /// <summary>
    /// The checks of a data assignment over a period.
    /// </summary>
    public class employee_base_beginend_date : employee_base_values
    {
        private static void check_period(GridView view, DateTime startDate, DateTime endDate)
        {
            check_employees(view);
            // Only the dates are compared, so a period ending earlier in the same day passes; an
            // end on day 4 with a start on day 5 throws.
            if (endDate.Date < startDate.Date) throw new InvalidOperationException(lg.sl("StartingDateMustBePriorToEndDate"));
        }

        public void check_before_insert_schedule(GridControl grid, GridView view, DateTime startDate, DateTime endDate, int id, double quantity, bool useSchedule)
        {
            check_period(view, startDate, endDate);
        }

        public void check_before_insert_scalservice(GridControl grid, GridView view, DateTime startDate, DateTime endDate, int id, double quantity, bool useSchedule)
        {
            check_period(view, startDate, endDate);
        }
    }
}
