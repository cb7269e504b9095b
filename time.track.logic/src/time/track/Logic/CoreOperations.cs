/*
 * Data holder for one timed operation linked to a core schedule by id; the constructor starts the
 * alarm flag as false and the employee list empty, and every field can later be replaced through
 * its property.
 */
using System;
using System.Collections;

namespace time.track.logic
{
    public class CoreOperations
    {
        private DateTime operationTime;
        private int operationType;
        private int idCoreSchedule;
        private bool alarm;
        /// <summary>
        /// Untyped list; the Employees getter returns this same instance, so callers add to it in
        /// place.
        /// </summary>
        private ArrayList employees;

        public CoreOperations(DateTime oTime, int oType, int idCoreSchedule)
        {
            this.operationTime = oTime;
            this.operationType = oType;
            this.idCoreSchedule = idCoreSchedule;
            this.alarm = false;
            this.employees = new ArrayList();
        }

        public DateTime OperationTime
        {
            get { return this.operationTime; }
            set { this.operationTime = value; }
        }

        public int OperationType
        {
            get { return this.operationType; }
            set { this.operationType = value; }
        }

        public int IdCoreSchedule
        {
            get { return this.idCoreSchedule; }
            set { this.idCoreSchedule = value; }
        }

        public bool Alarm
        {
            get { return this.alarm; }
            set { this.alarm = value; }
        }

        public ArrayList Employees
        {
            get { return this.employees; }
            set { this.employees = value; }
        }
    }
}
