/*
 * Carries one employee record, with optional nested user, employee-parameter, schedule and
 * parameter objects and a list of functions. Property initializers give every new instance a
 * default: most text members start empty, many flags and counters start at fixed values, and most
 * Guid references are parsed from shared Oids constants. These initializers run on each
 * construction, so an Oids value that is not a valid GUID makes the constructor throw
 * FormatException. Most date-like members are strings, so the code that fills or reads them must
 * parse and format them.
 */
using System;
using time.track.utils.Shared;
using System.Collections.Generic;

namespace time.track.logic.Dtos
{
    public class EmployeeDto
    {
        /// <summary>
        /// Defaults to the same Oids.oidEmployee value that IdEmployeePreferences and IdSuperior
        /// use, so all three are equal on a new instance until they are set.
        /// </summary>
        public System.Guid IdEmployees { get; set; } = System.Guid.Parse(Oids.oidEmployee);
        public int Number { get; set; }
        public string Name { get; set; } = string.Empty;
        public string DateBirth { get; set; } = string.Empty;
        /// <summary>
        /// Nullable Guid references like this one start non-null with an Oids-derived value. Only
        /// IdGrupoProfissional, which has no initializer, starts as null.
        /// </summary>
        public Nullable<System.Guid> IdDepartment { get; set; } = Guid.Parse(Oids.oidDepartment);
        public Nullable<System.Guid> IdProfile { get; set; } = Guid.Parse(Oids.oidProfile);
        public int Gender { get; set; }
        public string FiscalNumber { get; set; } = string.Empty;
        public string IdentityTicket { get; set; } = string.Empty;
        public string IdentityTicketDate { get; set; } = string.Empty;
        /// <summary>
        /// IdentityTicketCity, City and WorkCity all parse Oids.oidCity, and PassportCountry and
        /// Country both parse Oids.oidCountry, so these groups start equal.
        /// </summary>
        public Nullable<System.Guid> IdentityTicketCity { get; set; } = Guid.Parse(Oids.oidCity);
        public string PassportNumber { get; set; } = string.Empty;
        public Nullable<System.Guid> PassportCountry { get; set; } = Guid.Parse(Oids.oidCountry);
        public string JoinDate { get; set; } = string.Empty;
        public Nullable<System.Guid> Nationality { get; set; } = Guid.Parse(Oids.oidNationality);
        public string Address { get; set; } = string.Empty;
        public string PostalCode { get; set; } = string.Empty;
        public string CompanyMobilePhone { get; set; } = string.Empty;
        public Nullable<System.Guid> City { get; set; } = Guid.Parse(Oids.oidCity);
        public Nullable<System.Guid> Country { get; set; } = Guid.Parse(Oids.oidCountry);
        public string PersonalHousePhone { get; set; } = string.Empty;
        public string PersonalMobilePhone { get; set; } = string.Empty;
        public string PersonalEmail { get; set; } = string.Empty;
        public string CompanyPhone { get; set; } = string.Empty;
        public string CompanyEmail { get; set; } = string.Empty;
        public int DevicePrivilege { get; set; }
        public string Password { get; set; } = string.Empty;
        public string Photo { get; set; } = string.Empty;
        public string EmergencyName1 { get; set; } = string.Empty;
        public string EmergencyPhone1 { get; set; } = string.Empty;
        public string EmergencyName2 { get; set; } = string.Empty;
        public string EmergencyPhone2 { get; set; } = string.Empty;
        public string BloodType { get; set; } = string.Empty;
        /// <summary>
        /// Starts true. Together with HasAccess, Quadro, AllowAllDocumentsType and FixedCostCenter,
        /// it is one of the few bool members that default to true rather than false.
        /// </summary>
        public bool Enable { get; set; } = true;
        public Nullable<bool> OldEmployee { get; set; } = false;
        public int MaritalStatus { get; set; }
        public string Notes { get; set; } = string.Empty;
        public string SocialSecurity { get; set; } = string.Empty;
        public Nullable<System.Guid> IdAcademicDegree { get; set; } = Guid.Parse(Oids.oidAcademicDegree);
        /// <summary>
        /// String members whose defaults are not empty are WorkType, MinWeekHours "0", Price "1",
        /// Auxiliar "-1" and Initials, which is a single space. Numeric values kept as strings,
        /// such as MinWeekHours and Price, must be parsed by consumers.
        /// </summary>
        public string WorkType { get; set; } = "Full-Time";
        public string DeviceName { get; set; } = string.Empty;
        public string MinWeekHours { get; set; } = "0";
        public string RhEmployeeNumber { get; set; } = string.Empty;
        public int VigilantNumber { get; set; }
        public string Initials { get; set; } = " ";
        public Nullable<System.Guid> IdScalesServices { get; set; } = Guid.Parse(Oids.oidScalesServices);
        public int TypeID1 { get; set; }
        public int TypeID2 { get; set; }
        public Nullable<System.Guid> IdEmployeePreferences { get; set; } = Guid.Parse(Oids.oidEmployee);
        public Nullable<System.Guid> IdSuperior { get; set; } = Guid.Parse(Oids.oidEmployee);
        /// <summary>
        /// Unlike the other string members, this one has no initializer and is null on a new
        /// instance, so string operations on it need a null check.
        /// </summary>
        public string DependenceNumber { get; set; }
        public int YearVacationDays { get; set; }
        public string ActiveDirName { get; set; } = string.Empty;
        /// <summary>
        /// These Nullable&lt;int&gt; settings default to 0, so null only appears when a caller
        /// assigns it.
        /// </summary>
        public Nullable<int> Imported { get; set; } = 0;
        public Nullable<int> Showdata { get; set; } = 0;
        /// <summary>
        /// Evaluated through SharedUtils.GetMinimunDate on each construction rather than being a
        /// constant.
        /// </summary>
        public Nullable<System.DateTime> RecicleDate { get; set; } = SharedUtils.GetMinimunDate();
        public Nullable<bool> Quadro { get; set; } = true;
        public Nullable<System.Guid> WorkCity { get; set; } = Guid.Parse(Oids.oidCity);
        /// <summary>
        /// This is an int defaulting to 1, while EmployeeParametersDto.HoursPackage is a bool, so
        /// the value cannot be copied between them without conversion.
        /// </summary>
        public int HoursPackage { get; set; } = 1;
        public string Nib { get; set; } = "0000 0000 0000 0000 0000 0";
        public Nullable<int> RemoveLunchHour { get; set; } = 0;
        public string DescGrupoProfissional { get; set; } = String.Empty;
        public Nullable<Guid> IdGrupoProfissional { get; set; }
        public Nullable<bool> Deleted { get; set; } = false;
        public Nullable<bool> HasAccess { get; set; } = true;
        public string Price { get; set; } = "1";
        public Nullable<int> Deficiency { get; set; } = 0;
        public Nullable<int> RemoveLunchHourWithoutMoviments { get; set; } = 0;
        public string Nib2 { get; set; } = string.Empty;
        public string Nib3 { get; set; } = string.Empty;
        public string Nib4 { get; set; } = string.Empty;
        public Nullable<bool> IgnoreHolidays { get; set; } = false;
        public string PublicFunctionJoinDate { get; set; } = string.Empty;
        public string ProfessionalSituation { get; set; } = string.Empty;
        public string NumberProfessionalSituation { get; set; } = string.Empty;
        public Nullable<bool> IgnoreExtraHours { get; set; } = false;
        public Nullable<int> TaskManagementDifferentValue { get; set; } = 0;
        public Nullable<int> TaskManagementIndexType { get; set; } = 0;
        /// <summary>
        /// Stored as a float, so index values are not limited to whole numbers.
        /// </summary>
        public Nullable<float> TaskManagementIndexValue { get; set; } = 0;
        public string PaymentDate { get; set; } = string.Empty;
        public Nullable<int> TypeOfApproval { get; set; } = 0;
        public Nullable<int> LunchAllowed { get; set; } = 0;
        public Nullable<int> LunchEntryAllowed { get; set; } = 0;
        /// <summary>
        /// This is Nullable&lt;int&gt; here, as is DifferentParameters, but both are bool in
        /// EmployeeParametersDto, so values cannot be copied directly between the two.
        /// </summary>
        public Nullable<int> DifferentPackageHoursConfigurations { get; set; } = 0;
        public Nullable<int> DifferentParameters { get; set; } = 0;
        public string Auxiliar { get; set; } = "-1";
        public string DeviceNumber { get; set; } = string.Empty;
        /// <summary>
        /// AllowAllZones and AllowAllTasks default to 1, while most neighbouring
        /// Nullable&lt;int&gt; settings default to 0.
        /// </summary>
        public Nullable<int> AllowAllZones { get; set; } = 1;
        public Nullable<int> AllowAllTasks { get; set; } = 1;
        public string CompanyNumber { get; set; } = string.Empty;
        public Nullable<System.Guid> IdCostCenter { get; set; } = Guid.Parse(Oids.oidCostCenter);
        public string PharmaceuticalAssociationRegistrationNumber { get; set; } = string.Empty;
        public string PharmaceuticalAssociationProfessionalCard { get; set; } = string.Empty;
        public string InsuranceType { get; set; } = string.Empty;
        public string InsuranceCompany { get; set; } = string.Empty;
        public string InsurancePolicy { get; set; } = string.Empty;
        public string InsuranceStartDate { get; set; } = string.Empty;
        public string InsuranceEndDate { get; set; } = string.Empty;
        public string CompanyName { get; set; } = string.Empty;
        public string ExitDate { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.Parse reads a fixed year-month-day string at every construction.
        /// </summary>
        public Nullable<System.DateTime> A1 { get; set; } = DateTime.Parse("2100-01-01");
        public Nullable<bool> DifferentTypeExtraHours { get; set; } = false;
        public string Measure { get; set; } = String.Empty;
        public string MeasureDescription { get; set; } = String.Empty;
        public string HumanResourcesArea { get; set; } = String.Empty;
        public string HumanResourcesAreaDescription { get; set; } = String.Empty;
        public string HumanResourcesSubarea { get; set; } = String.Empty;
        public string HumanResourcesSubareaDescription { get; set; } = String.Empty;
        public string EmployeeGroup { get; set; } = String.Empty;
        public string EmployeeGroupDescription { get; set; } = String.Empty;
        public string EmployeeSubgroup { get; set; } = String.Empty;
        public string EmployeeSubgroupDescription { get; set; } = String.Empty;
        public string ProcessingArea { get; set; } = String.Empty;
        public string ProcessingAreaDescription { get; set; } = String.Empty;
        public string Position { get; set; } = String.Empty;
        public string PositionDescription { get; set; } = String.Empty;
        public string Profession { get; set; } = String.Empty;
        public string ProfessionDescription { get; set; } = String.Empty;
        public Nullable<bool> Dislocated { get; set; } = false;
        public Nullable<bool> IsPensioner { get; set; } = false;
        public Nullable<bool> IsDeceased { get; set; } = false;
        public Nullable<bool> AllowAllDocumentsType { get; set; } = true;
        public Nullable<bool> FixedCostCenter { get; set; } = true;

        /// <summary>
        /// These nested objects and FunctionDtoList have no initializers and start null, so readers
        /// must check them before dereferencing. A null FunctionDtoList is not the same as an empty
        /// list.
        /// </summary>
        public UserDto UserDto { get; set; }
        public EmployeeParametersDto EmployeeParametersDto { get; set; }
        public SchedulesDto SchedulesDto { get; set; }
        public ParametersDto ParametersDto { get; set; }
        public List<FunctionsDto> FunctionDtoList { get; set; }
    }
}
