/*
 * Pairs an employee id with that employee's list of schedules, as a plain data holder.
 */
using System.Collections.Generic;
using time.track.logic.Dtos;
using time.track.utils.Shared;

namespace time.track.logic
{
    public class EmployeesWorkResumeInformation
    {
        public string IdEmployees { get; set; }              //IdEmployees
        public List<Schedules> ListSchedules { get; set; }   //List of schedule
    }
}
