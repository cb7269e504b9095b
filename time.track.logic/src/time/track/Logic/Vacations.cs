/*
 * Represents one vacation period of an employee and loads an employee's periods from the data
 * layer. GetVacations turns each row of the table returned by DbMethods into a Vacations instance
 * that shares the same Logic. IsOnVacationForDate then scans such a list to tell whether a date
 * falls inside a period, and reports that period's approval state and display colors. Period
 * bounds are compared with the date inclusively.
 */
using System;
using System.Collections;
using System.Data;

namespace time.track.logic
{
    public class Vacations
    {
        /// <summary>
        /// Shared Logic gives access to the data methods and to the configured colors, and each
        /// instance built by GetVacations reuses it.
        /// </summary>
        private readonly Logic _logic;
        private DateTime _startDate;
        private DateTime _endDate;
        private int _numberDays;
        private string _observations;
        private bool _approved;
        private string _idEmployee;
        private string _idVacations;
        
        public bool Approved => _approved; 
        public DateTime EndDate => _endDate; 
        public string IdEmployee
        {
            get => _idEmployee;
            set => _idEmployee = value;
        }

        public string IdVacations => _idVacations; 
        public int NumberDays => _numberDays; 
        public string Observations => _observations; 
        public DateTime StartDate => _startDate; 

        /// <summary>
        /// Builds an empty instance, typically used only to call GetVacations: both ids become "0"
        /// and both dates DateTime.MinValue.
        /// </summary>
        public Vacations(Logic logic)
        {
            _logic = logic;
            InitialiseClassVariables();
        }

        public Vacations(Logic logic, string idVacations, string idEmployee, DateTime startDate, DateTime endDate, int numberDays, string observations, bool aproved)
        {
            _logic = logic;
            _idVacations = idVacations;
            _idEmployee = idEmployee;
            _startDate = startDate;
            _endDate = endDate;
            _numberDays = numberDays;
            _observations = observations;
            _approved = aproved;
        }

        /// <summary>
        /// Walks the list in order and stops at the first period containing the date, so an earlier
        /// entry wins when periods overlap. On an empty list or when no period matches, it returns
        /// false with approved false and the configured colors.
        /// </summary>
        public bool IsOnVacationForDate(ArrayList vacations, DateTime date, bool all, out bool approved, out string textColor, out string backColor, out bool halfDay)
        {
            approved = false;
            textColor = _logic.Parameters.ParametersDto.VacationsTextColor;
            backColor = _logic.Parameters.ParametersDto.VacationsBackColor;
            halfDay = false;
            bool result = false;
            for (int i = 0; i < vacations.Count; i++)
            {
                Vacations vacation = (Vacations)vacations[i];
                // Both bounds are inclusive and include the time part, so a date later in the day
                // than EndDate does not match.
                if (date >= vacation.StartDate && date <= vacation.EndDate)
                {
                    // halfDay ends false only when the matched period counts exactly one day; any
                    // other count sets it true.
                    if (vacation.NumberDays == 1)
                        halfDay = false;
                    else
                        halfDay = true;

                    result = true;
                    approved = vacation.Approved;
                    // Without all, the configured vacation colors are kept; with all, they are
                    // replaced by fixed colors that depend on the period's approval.
                    if (!all)
                        break;
                    else
                    {
                        if(approved)
                        {
                            textColor = "#000000";
                            backColor = "#93C949";
                            break;
                        }
                        else
                        {
                            textColor = "#000000";
                            backColor = "#EFE15F";
                            break;
                        }
                    }
                }
            }
            return result;
        }

        public bool IsOnVacationForDate(Vacations vacations, DateTime date)
        {
            if (date >= vacations.StartDate && date <= vacations.EndDate)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The all flag is passed straight to getEmployeeVacations, and a null table yields an
        /// empty list. Every row needs startDate, endDate, numberDays, observations, approved and
        /// idVacations values that Convert accepts, otherwise the conversion throws.
        /// </summary>
        public ArrayList GetVacations(string idEmployee, bool all = false)
        {
            ArrayList ar = new ArrayList();
            DataTable dt = _logic.DbMethods.getEmployeeVacations(idEmployee, all);
            if (dt == null) return ar;
            foreach (DataRow dr in dt.Rows)
            {
                DateTime startDate = Convert.ToDateTime(dr["startDate"]);
                DateTime endDate = Convert.ToDateTime(dr["endDate"]);
                int numberDays = Convert.ToInt32(dr["numberDays"]);
                string observations = dr["observations"].ToString();
                bool approved = Convert.ToBoolean(dr["approved"]);
                string id = dr["idVacations"].ToString();
                // The caller's idEmployee is stored rather than a value read from the row.
                ar.Add(new Vacations(_logic, id, idEmployee, startDate, endDate, numberDays, observations, approved));
            }

            return ar;
        }

        private void InitialiseClassVariables()
        {
            _approved = false;
            _endDate = DateTime.MinValue;
            _numberDays = 0;
            _observations = String.Empty;
            _startDate = DateTime.MinValue;
            _idEmployee = "0";
            _idVacations = "0";
        }
    }
}
