using System;
using System.Globalization;

namespace time.track
{
    /// <summary>
    /// The exceptions of an employee's day as the work resume opens them: the exceptions panel
    /// on that employee and day.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class FormDetailTimeTrackPoints : EditExceptionNew
    {
        public void setFormMain(FormMain fm)
        {
            setFormMainReference(fm);
        }

        /// <summary>
        /// The day (yyyy-MM-dd) and the employee shown.
        /// </summary>
        public void InitFormData(string date, Employees employee)
        {
            ShowEmployeeDay(employee.idEmployees, DateTime.ParseExact(date, "yyyy-MM-dd", CultureInfo.InvariantCulture));
        }
    }
}
