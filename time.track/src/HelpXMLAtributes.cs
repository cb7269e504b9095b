/*
 * Maps one XML document onto a single object through System.Xml.Serialization, with one list
 * property for each named section. Each property collects every child element whose name equals
 * its XmlElement string. Each collected element becomes an instance of the matching HelpXML type,
 * and that type's own members decide what is read from it. The attribute strings, not the property
 * names, are therefore the contract with the XML data.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace time.track
{
/// <summary>
/// No XmlRoot attribute is given, so when this type is the root, XmlSerializer expects and writes a
/// root element named HelpXMLAtributes. Renaming the class therefore changes the element name that
/// existing XML must use.
/// </summary>
public class HelpXMLAtributes
{
    /// <summary>
    /// XmlElement on a List makes the items unwrapped siblings with no enclosing list element. For
    /// example, three ShowEmployees elements directly under the root fill this list with three
    /// HelpXMLShowEmployees objects, in document order.
    /// </summary>
    [XmlElement("ShowEmployees")] public List<HelpXMLShowEmployees> ShowEmployees { get; set; }
    /// <summary>
    /// Each element name must stay unique within the class. XmlSerializer refuses to build a
    /// serializer for this type when two members claim the same element name.
    /// </summary>
    [XmlElement("DetailEmployees")] public List<HelpXMLDetailEmployees> DetailEmployees { get; set; }
    [XmlElement("EmployeesOuts")] public List<HelpXMLEmployeesOuts> EmployeesOuts { get; set; }
    [XmlElement("EmployeesVacations")] public List<HelpXMLEmployeesVacations> EmployeesVacations { get; set; }
    [XmlElement("EmployeesMovMarks")] public List<HelpXMLEmployeesMovMarks> EmployeesMovMarks { get; set; }
    [XmlElement("EmployeesListMovs")] public List<HelpXMLEmployeesListMovs> EmployeesListMovs { get; set; }
    [XmlElement("ShowEmployeeWorkResume")] public List<HelpXMLShowEmployeeWorkResume> ShowEmployeeWorkResume { get; set; }
    [XmlElement("ShowEmployeeWorkResumeHoursBalance")] public List<HelpXMLShowEmployeeWorkResumeHoursBalance> ShowEmployeeWorkResumeHoursBalance { get; set; }
    /// <summary>
    /// XmlSerializer skips elements it cannot match instead of failing. So if a string such as
    /// "ShowSchedules" is changed while existing XML still uses the old name, this list gets none
    /// of those entries and no error is raised.
    /// </summary>
    [XmlElement("ShowSchedules")] public List<HelpXMLShowSchedules> ShowSchedules { get; set; }
    [XmlElement("AddSchedules")] public List<HelpXMLAddSchedules> AddSchedules { get; set; }
    [XmlElement("ShowSchedulesEmployees")] public List<HelpXMLShowSchedulesEmployees> ShowSchedulesEmployees { get; set; }
    [XmlElement("ShowMonthWorkPlane")] public List<HelpXMLShowMonthWorkPlane> ShowMonthWorkPlane { get; set; }
    [XmlElement("AddMonthSchedules")] public List<HelpXMLAddMonthSchedules> AddMonthSchedules { get; set; }
    [XmlElement("SequencialWorkPlane")] public List<HelpXMLSequencialWorkPlane> SequencialWorkPlane { get; set; }
    [XmlElement("SequencialWorkPlaneApply")] public List<HelpXMLSequencialWorkPlaneApply> SequencialWorkPlaneApply { get; set; }
    /// <summary>
    /// Element names are matched case-sensitively, as XML requires. An element spelled scales or
    /// SCALES fills nothing here.
    /// </summary>
    [XmlElement("Scales")] public List<HelpXMLScales> Scales { get; set; }
    [XmlElement("ScalesToSchedules")] public List<HelpXMLScalesToSchedules> ScalesToSchedules { get; set; }
    [XmlElement("AddEditService")] public List<HelpXMLAddEditService> AddEditService { get; set; }
    [XmlElement("ShowExceptions")] public List<HelpXMLShowExceptions> ShowExceptions { get; set; }
    [XmlElement("EditException")] public List<HelpXMLEditException> EditException { get; set; }
    [XmlElement("ChangeWorkPlane")] public List<HelpXMLChangeWorkPlane> ChangeWorkPlane { get; set; }
    [XmlElement("AddHolidays")] public List<HelpXMLAddHolidays> AddHolidays { get; set; }
    /// <summary>
    /// Only the attribute string is matched, so a property could be renamed without touching the
    /// XML. Every entry here keeps the property name equal to its element name, which lets a
    /// maintainer search the XML by property name.
    /// </summary>
    [XmlElement("DevicesInfo")] public List<HelpXMLDevicesInfo> DevicesInfo { get; set; }
    [XmlElement("FormDeviceConnection")] public List<HelpXMLFormDeviceConnection> FormDeviceConnection { get; set; }
    [XmlElement("DeviceUserDifusion")] public List<HelpXMLDeviceUserDifusion> DeviceUserDifusion { get; set; }
    [XmlElement("DeviceLogsSynchronize")] public List<HelpXMLDeviceLogsSynchronize> DeviceLogsSynchronize { get; set; }
    [XmlElement("ShowConstruction")] public List<HelpXMLShowConstruction> ShowConstruction { get; set; }
    [XmlElement("DetailConstruction")] public List<HelpXMLDetailConstruction> DetailConstruction { get; set; }
    [XmlElement("DevicesConstruction")] public List<HelpXMLDevicesConstruction> DevicesConstruction { get; set; }
    [XmlElement("Configurations")] public List<HelpXMLConfigurations> Configurations { get; set; }
    [XmlElement("ImportExport")] public List<HelpXMLImportExport> ImportExport { get; set; }
    [XmlElement("UsersAdmin")] public List<HelpXMLUsersAdmin> UsersAdmin { get; set; }
    [XmlElement("AuxiliarTables")] public List<HelpXMLAuxiliarTables> AuxiliarTables { get; set; }
    [XmlElement("DepartmentsEdit")] public List<HelpXMLDepartmentsEdit> DepartmentsEdit { get; set; }
    [XmlElement("CostCentersEdit")] public List<HelpXMLCostCentersEdit> CostCentersEdit { get; set; }
    /// <summary>
    /// The section names below must match the XML exactly as spelled, including forms such as
    /// RepAllEmployeesVacacions. Changing the spelling on either side alone breaks the match for
    /// that list.
    /// </summary>
    [XmlElement("RepAllEmployeesDetails")] public List<HelpXMLRepAllEmployeesDetails> RepAllEmployeesDetails { get; set; }
    [XmlElement("RepEmployeesDetails")] public List<HelpXMLRepEmployeesDetails> RepEmployeesDetails { get; set; }
    [XmlElement("RepEmployeesSchedules")] public List<HelpXMLRepEmployeesSchedules> RepEmployeesSchedules { get; set; }
    [XmlElement("RepAllEmployeesWorkHours")] public List<HelpXMLRepAllEmployeesWorkHours> RepAllEmployeesWorkHours { get; set; }
    [XmlElement("RepAllEmployeesWorkHoursVh")] public List<HelpXMLRepAllEmployeesWorkHoursVh> RepAllEmployeesWorkHoursVh { get; set; }
    [XmlElement("EmplMonthWorkResume")] public List<HelpXMLEmplMonthWorkResume> EmplMonthWorkResume { get; set; }
    [XmlElement("RepAllEmployeesExtraHours")] public List<HelpXMLRepAllEmployeesExtraHours> RepAllEmployeesExtraHours { get; set; }
    [XmlElement("RepEmployeesExtraHoursParam")] public List<HelpXMLRepEmployeesExtraHoursParam> RepEmployeesExtraHoursParam { get; set; }
    /// <summary>
    /// Each list holds its own HelpXML type, so the sections can carry different element structures
    /// within the same document.
    /// </summary>
    [XmlElement("RepEmplExtraHoursNightShift")] public List<HelpXMLRepEmplExtraHoursNightShift> RepEmplExtraHoursNightShift { get; set; }
    [XmlElement("RepAllEmployeesVacacions")] public List<HelpXMLRepAllEmployeesVacacions> RepAllEmployeesVacacions { get; set; }
    [XmlElement("RepAllEmployeesAbsences")] public List<HelpXMLRepAllEmployeesAbsences> RepAllEmployeesAbsences { get; set; }
    [XmlElement("RepAllEmployeesAbsencesTypes")] public List<HelpXMLRepAllEmployeesAbsencesTypes> RepAllEmployeesAbsencesTypes { get; set; }
    [XmlElement("RepAllEmployeesAbsencesAllYear")] public List<HelpXMLRepAllEmployeesAbsencesAllYear> RepAllEmployeesAbsencesAllYear { get; set; }
    [XmlElement("RepEmployeesListAllMovs")] public List<HelpXMLRepEmployeesListAllMovs> RepEmployeesListAllMovs { get; set; }
    [XmlElement("RepEmplDayResumeMovs")] public List<HelpXMLRepEmplDayResumeMovs> RepEmplDayResumeMovs { get; set; }
    [XmlElement("RepEmplEfectiveWork")] public List<HelpXMLRepEmplEfectiveWork> RepEmplEfectiveWork { get; set; }
    [XmlElement("RepEmplDayResumeMovsSimple")] public List<HelpXMLRepEmplDayResumeMovsSimple> RepEmplDayResumeMovsSimple { get; set; }
    [XmlElement("RepEmplOutService")] public List<HelpXMLRepEmplOutService> RepEmplOutService { get; set; }
    [XmlElement("ReportConstructionsPerCostCenter")] public List<HelpXMLReportConstructionsPerCostCenter> ReportConstructionsPerCostCenter { get; set; }
    /// <summary>
    /// A new section needs a new property here with its own HelpXML type and a unique element name.
    /// This class has no other list of sections that would also need updating.
    /// </summary>
    [XmlElement("ReportEmployeesPerConstruction")] public List<HelpXMLReportEmployeesPerConstruction> ReportEmployeesPerConstruction { get; set; }
}
}
