/*
 * Data holder for one schedule on a date, carrying its employees, a schedule table, a breaks table
 * and a list of operations. The full constructor stores the given employee list as passed and
 * starts both tables empty, with no columns. The parameterless constructor leaves every reference
 * null. Neither constructor creates the operations list, so Operations stays null until a caller
 * assigns it.
 */
using System;
using System.Collections;
using System.Data;

namespace time.track.logic
{
    public class CoreSchedules
    {
        private int id;
        private DateTime date;
        private string idSchedule;
        private ArrayList employees;
        private DataTable schedule;
        private DataTable breaks;
        private ArrayList operations;

        public CoreSchedules() { }

        public CoreSchedules(int id, DateTime date, string idSchedule, ArrayList empl)
        {
            this.id = id;
            this.date = date;
            this.idSchedule = idSchedule;
            // The caller's list reference is stored, so changes made later through either
            // reference are seen by both.
            this.employees = empl;
            this.schedule = new DataTable();
            this.breaks = new DataTable();
        }

        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public DateTime Date
        {
            get { return this.date; }
            set { this.date = value; }
        }

        public string IdSchedule
        {
            get { return this.idSchedule; }
            set { this.idSchedule = value; }
        }

        public ArrayList Employees
        {
            get { return this.employees; }
            set { this.employees = value; }
        }

        public DataTable Schedule
        {
            get { return this.schedule; }
            set { this.schedule = value; }
        }

        public DataTable Breaks
        {
            get { return this.breaks; }
            set { this.breaks = value; }
        }

        public ArrayList Operations
        {
            get { return this.operations; ; }
            set { this.operations = value; }
        }
    }
}
