/*
 * Collects what is known about one calendar date: holiday rows, employees on vacation, on absence
 * or with a fault, the day's core schedules and its employees. The date constructor starts every
 * collection empty and holidays as a zero-length array, so callers can iterate or Add without null
 * checks. The parameterless constructor leaves all of them null and the date at DateTime.MinValue.
 */
using System;
using System.Collections;
using System.Data;

namespace time.track.logic
{
    public class DaysInformation
    {
        private DateTime date;
        private DataRow[] holidays;
        private ArrayList employeesOnVacations;
        private ArrayList employeesOnAbsences;
        private ArrayList employeesFault;
        private ArrayList coreSchedules;
        private ArrayList employees;

        public DaysInformation() { }

        public DaysInformation(DateTime date)
        {
            this.date = date;
            // A zero-length array rather than null, so Holidays.Length is 0 for a day with no
            // holidays.
            this.holidays = new DataRow[0];
            this.employeesOnVacations = new ArrayList();
            this.employeesOnAbsences = new ArrayList();
            this.employeesFault = new ArrayList();
            this.coreSchedules = new ArrayList();
            this.employees = new ArrayList();
        }

        public DateTime Date
        {
            get { return this.date; }
            set { this.date = value; }
        }

        public DataRow[] Holidays
        {
            get { return this.holidays; }
            set { this.holidays = value; }
        }

        public ArrayList EmployeesOnVacations
        {
            get { return this.employeesOnVacations; }
            set { this.employeesOnVacations = value; }
        }

        public ArrayList EmployeesOnAbsences
        {
            get { return this.employeesOnAbsences; }
            set { this.employeesOnAbsences = value; }
        }

        public ArrayList EmployeesFault
        {
            get { return this.employeesFault; }
            set { this.employeesFault = value; }
        }

        public ArrayList CoreSchedules
        {
            get { return this.coreSchedules; }
            set { this.coreSchedules = value; }
        }

        public ArrayList Employees
        {
            get { return this.employees; }
            set { this.employees = value; }
        }
    }
}
