/*
 * Bundles thirty-one auxiliary lookup DataTables supplied by the caller into one object, exposing
 * each through a settable property. After storing them, the constructor builds ListDepartments
 * from the Departments table, so that string reflects the departments given at construction unless
 * LoadListDepartments is called again. For non-admin callers the string lists each department id
 * quoted and comma-separated; for admins it stays empty.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DataLayer
{
    public  class AllAuxTables
    {
        public DataTable AcademicDegree { get; set; }
        public DataTable AptitudeExams { get; set; }
        public DataTable BreakType { get; set; }
        public DataTable Breaks { get; set; }
        public DataTable Cities { get; set; }
        public DataTable Constructions { get; set; }
        public DataTable Contingent { get; set; }
        public DataTable Contracts { get; set; }
        public DataTable CostCenter { get; set; }
        public DataTable Countries { get; set; }
        public DataTable Departments { get; set; }
        public DataTable Devices { get; set; }
        public DataTable DevicesType { get; set; }
        public DataTable Employees { get; set; }
        public DataTable Functions { get; set; }
        public DataTable Holidays { get; set; }
        public DataTable MovimentsReasons { get; set; }
        public DataTable MovimentsType { get; set; }
        public DataTable Nationalities { get; set; }
        public DataTable OperationalRequirements { get; set; }
        public DataTable Parameters { get; set; }
        public DataTable ProfessionalCategory { get; set; }
        public DataTable Profiles { get; set; }
        public DataTable Reasons { get; set; }
        public DataTable Roles { get; set; }
        public DataTable Schedules { get; set; }
        public DataTable Skills { get; set; }
        public DataTable SystemAuditType { get; set; }
        public DataTable TaskManagementProfile { get; set; }
        public DataTable TaskManagementUnits { get; set; }
        public DataTable TypeExtraHours { get; set; }
        /// <summary>
        /// Holds the quoted, comma-separated department ids produced by LoadListDepartments, or an
        /// empty string when the last call passed isAdmin as true.
        /// </summary>
        public string ListDepartments { get; set; }
        public AllAuxTables(
            DataTable breakType, DataTable cities, DataTable countries, DataTable devices,
            DataTable devicesType, DataTable functions, DataTable roles, DataTable holidays,
            DataTable movimentsType, DataTable nationalities, DataTable profiles, DataTable reasons,
            DataTable parameters, DataTable academicDegree, DataTable typeExtraHours, DataTable skills,
            DataTable contracts, DataTable aptitudeExams, DataTable operationalRequirements,
            DataTable taskManagementProfile, DataTable taskManagementUnits,
            DataTable systemAuditType, DataTable contingent, DataTable movimentsReasons,
            DataTable breaks, DataTable constructions, DataTable costCenter, DataTable departments,
            DataTable employees, DataTable professionalCategory, DataTable schedules, bool isAdmin
            )
        {
            AcademicDegree = academicDegree;
            AptitudeExams = aptitudeExams;
            BreakType = breakType;
            Breaks = breaks;
            Cities = cities;
            Constructions = constructions;
            Contingent = contingent;
            Contracts = contracts;
            CostCenter = costCenter;
            Countries = countries;
            Departments = departments;
            Devices = devices;
            DevicesType = devicesType;
            Employees = employees;
            Functions = functions;
            Holidays = holidays;
            MovimentsReasons = movimentsReasons;
            MovimentsType = movimentsType;
            Nationalities = nationalities;
            OperationalRequirements = operationalRequirements;
            Parameters = parameters;
            ProfessionalCategory = professionalCategory;
            Profiles = profiles;
            Reasons = reasons;
            Roles = roles;
            Schedules = schedules;
            Skills = skills;
            SystemAuditType = systemAuditType;
            TaskManagementProfile = taskManagementProfile;
            TaskManagementUnits = taskManagementUnits;
            TypeExtraHours = typeExtraHours;
            // Runs after all assignments because it reads the Departments property, which must
            // already hold the departments argument.
            LoadListDepartments(isAdmin);
        }

        /// <summary>
        /// Rebuilds ListDepartments from the current Departments rows, so calling it again after
        /// replacing Departments refreshes the string. On the non-admin path Departments must not
        /// be null, since its Rows are enumerated.
        /// </summary>
        public void LoadListDepartments(bool isAdmin)
        {
            StringBuilder sb = new StringBuilder();
            // Admins skip the loop entirely, so the builder stays empty and ListDepartments
            // becomes an empty string.
            if(!isAdmin)
            {
                List<string> lstDept = new List<string>();

                foreach (DataRow row in Departments.Rows)
                {
                    // Each id is wrapped in single quotes through interpolation of the
                    // idDepartment column value; a DBNull value turns into an empty pair of
                    // quotes.
                    lstDept.Add($"'{row["idDepartment"]}'");
                }
                // With no department rows a single fixed quoted id is used instead, so a non-admin
                // never ends up with an empty list.
                if (lstDept.Count==0)
                    lstDept.Add("'88ef540a-3a00-4187-9cd8-89bd5877e692'");
                // Example: rows with ids A and B give "'A', 'B'"; a single row gives "'A'" with no
                // separator.
                sb.Append(string.Join(", ", lstDept));
            }
            ListDepartments = sb.ToString();
        }
    }
}
