/*
 * Keeps per-user state in ASP.NET session and gives pages shared helpers for input checks, alerts,
 * login redirects, culture selection and building department, cost-centre and canteen trees.
 * Almost every property is a thin wrapper: the getter casts whatever the session holds under a
 * fixed key, and the setter stores the new value under that key. Pages read the signed-in user's
 * data and the TimeTrackLogic object through these properties. The tree loaders walk parent links
 * recursively, either into flat idFather/id/name tables that they store back in the session or
 * straight into an ASPxTreeList. For those loaders to work, TimeTrackLogic and the logged user's
 * departments must already be in the session, and the auxiliary tables they read must be loaded.
 */
using DevExpress.Web;
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.UI;
using System.Drawing.Imaging;
using System.Globalization;
using System.Threading;
using time.track.utils;
using time.track.logic.Resources.Localization;
using DevExpress.Web.ASPxTreeList;
using System.Data.SqlClient;
using TimeLogic;
using System.Web;
using System.Collections.Generic;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Web.UI.WebControls;
using time.track.logic;

public class BasePage : Page
{
    #region Properties
    /// <summary>
    /// Roles of the signed-in user as an untyped list. The getter only casts what the session
    /// holds, so it returns null until something stores a list.
    /// </summary>
    public ArrayList UserRoles
    {
        get { return (ArrayList)Session["Roles"]; }
        // Session.Add replaces any value already stored under the same key, so this setter, like
        // every setter in the class, overwrites the previous value instead of adding a second
        // entry.
        set { Session.Add("Roles", value); }
    }

    /// <summary>
    /// Functions of the signed-in user, stored the same way as UserRoles. The getter returns null
    /// until something sets it.
    /// </summary>
    public ArrayList UserFunctions
    {
        get { return (ArrayList)Session["Functions"]; }
        set { Session.Add("Functions", value); }
    }

    public DataTable DtSystemAuditType
    {
        get { return (DataTable)Session["dtSystemAuditType"]; }
        set { Session.Add("dtSystemAuditType", value); }
    }

    /// <summary>
    /// Stored under "dtEmployee" (singular), which is a different key from "dtEmployees" used by
    /// dtEmployees and _dtEmployees. Writing one does not change the others.
    /// </summary>
    public DataTable loggedEmployeeDataTable
    {
        get { return (DataTable)Session["dtEmployee"]; }
        set { Session.Add("dtEmployee", value); }
    }

    /// <summary>
    /// The logged user's departments. LoadDepartments reads "idDepartment" and "name" from it, and
    /// the ASPxTreeList PopulateTree reads "idFather", so these columns must exist. If the table is
    /// null, both methods throw.
    /// </summary>
    public DataTable loggedEmployeeDepartments
    {
        get
        {
            return (DataTable)Session["dtEmployeeDepartments"];
        }
        set
        {
            Session.Add("dtEmployeeDepartments", value);
        }
    }

    /// <summary>
    /// Employees visible to the logged user, kept under its own key. None of the tree builders here
    /// read it; they take employees from AllAuxTab.Employees.
    /// </summary>
    public DataTable loggedEmployeeEmployees
    {
        get
        {
            return (DataTable)Session["dtEmployeeEmployees"];
        }
        set
        {
            Session.Add("dtEmployeeEmployees", value);
        }
    }

    public string loggedListDepartments
    {
        get
        {
            return (string)Session["ListDepartments"];
        }
        set
        {
            Session.Add("ListDepartments", value);
        }
    }

    /// <summary>
    /// Read-only here, so the "UserId" key must be written elsewhere. PopulateTree passes this id
    /// to getAllDepartments and LoadCostCenter passes it to getAllTaskManagement, so a null here
    /// reaches those calls unchanged.
    /// </summary>
    public string loggedIdUser
    {
        get { return (string)Session["UserId"]; }
    }

    /// <summary>
    /// Unlike the cast getters, this calls ToString on the stored object, so it throws
    /// NullReferenceException when "usernameLoggedUser" is absent instead of returning null.
    /// </summary>
    public string loggedUsername
    {
        get { return Session["usernameLoggedUser"].ToString(); }
    }

    /// <summary>
    /// Read-only, like loggedIdUser. It returns null when "IdEmployees" was never stored.
    /// </summary>
    public string loggedIdEmployees
    {
        get { return (string)Session["IdEmployees"]; }
    }
    #endregion

    /// <summary>
    /// The root object through which every loader below reaches the database methods and the cached
    /// AllAuxTab tables. If it is absent, any of those loaders throws on first use.
    /// </summary>
    public TimeLogic.TimeTrack TimeTrackLogic
    {
        get { return (TimeLogic.TimeTrack)Session["timeTrackLogic"]; }
        set { Session.Add("timeTrackLogic", value); }
    }

    // Shorthands of the session's logic, as the pages write them
    public DataLayer.DataLayer DbMethods => TimeTrackLogic.Logic.DbMethods;
    /// <summary>
    /// Each shorthand goes back through the session on every access, so a new TimeTrackLogic stored
    /// later is picked up at once. Each throws NullReferenceException while TimeTrackLogic is null.
    /// </summary>
    public Core Core => TimeTrackLogic.Logic.Core;
    public Parameters Parameters => TimeTrackLogic.Logic.Parameters;
    public AutUser UserAutentication => TimeTrackLogic.Logic.Parameters.UserAutentication;

    /// <summary>
    /// Uses the key "finalresult", which is different from "_finalresult" behind the _finalresult
    /// property further down. The two are separate tables.
    /// </summary>
    public DataTable finalresult
    {
        get { return (DataTable)Session["finalresult"]; }
        set { Session.Add("finalresult", value); }
    }

    public string sResult
    {
        get { return (string)Session["sResult"]; }
        set { Session.Add("sResult", value); }
    }

    public string languageSession
    {
        get { return (string)Session["languageSession"]; }
        set { Session.Add("languageSession", value); }
    }

    /// <summary>
    /// Returns an empty string both when the key is missing and when null was stored, so callers
    /// such as SaveLog always receive a string.
    /// </summary>
    public string AccountID
    {
        get { if (Session["CloudAccountID"] == null) return ""; else return (string)Session["CloudAccountID"]; }
        set { Session.Add("CloudAccountID", value); }
    }

    /// <summary>
    /// Like every bool, int, double and DateTime getter here that has no null check, this unboxes
    /// the session value directly. Reading it before anything has stored the key throws
    /// NullReferenceException.
    /// </summary>
    public bool OnlyIsData
    {
        get { return (bool)Session["OnlyIsData"]; }
        set { Session.Add("OnlyIsData", value); }
    }
    /// <summary>
    /// Unboxes without a null check, so the key must be set before the first read or the read
    /// throws.
    /// </summary>
    public bool IsAdmin
    {
        get { return (bool)Session["IsAdmin"]; }
        set { Session.Add("IsAdmin", value); }
    }

    /// <summary>
    /// Same unboxing rule as IsAdmin: set it before reading.
    /// </summary>
    public bool AdminApproval
    {
        get { return (bool)Session["AdminApproval"]; }
        set { Session.Add("AdminApproval", value); }
    }

    /// <summary>
    /// Stored under the lower-case key "automaticApproval". The getter throws if the key was never
    /// written.
    /// </summary>
    public bool AutomaticApproval
    {
        get { return (bool)Session["automaticApproval"]; }
        set { Session.Add("automaticApproval", value); }
    }

    public string HomeUrl
    {
        get { return (string)Session["homeUrl"]; }
        set { Session.Add("homeUrl", value); }
    }

    /// <summary>
    /// Convert.ToBoolean turns a missing value into false instead of throwing. A stored string
    /// "true" or "false" also converts, so this is more lenient than the other bool getters.
    /// </summary>
    public bool EditTask
    {
        get { return Convert.ToBoolean(Session["EditTask"]); }
        set { Session.Add("EditTask", value); }
    }

    

    public string idMovementTelework
    {
        get { return (string)Session["idMovementTelework"]; }
        set { Session.Add("idMovementTelework", value); }
    }



    public string idDepartmentFilterSelected
    {
        get { return (string)Session["idDepartmentFilterSelected"]; }
        set { Session.Add("idDepartmentFilterSelected", value); }
    }

    public string idEmployeesFilterSelected
    {
        get { return (string)Session["idEmployeesFilterSelected"]; }
        set { Session.Add("idEmployeesFilterSelected", value); }
    }

    /// <summary>
    /// A missing key reads as 0. The default is not written back to the session, so it stays
    /// missing until a page sets it.
    /// </summary>
    public int radioButtonFilterSelected
    {
        get { if (Session["radioButtonFilterSelected"] == null) return 0; else return (int)Session["radioButtonFilterSelected"]; }
        set { Session.Add("radioButtonFilterSelected", value); }
    }

    /// <summary>
    /// Same default of 0 as radioButtonFilterSelected, under its own key.
    /// </summary>
    public int radioButtonTemperatureFilterSelected
    {
        get { if (Session["radioButtonTemperatureFilterSelected"] == null) return 0; else return (int)Session["radioButtonTemperatureFilterSelected"]; }
        set { Session.Add("radioButtonTemperatureFilterSelected", value); }
    }

    public DataTable dtReportTemperature
    {
        get { return (DataTable)Session["dtReportTemperature"]; }
        set { Session.Add("dtReportTemperature", value); }
    }

    /// <summary>
    /// Holds a whole report object in the session, so it lives as long as the session or until it
    /// is replaced.
    /// </summary>
    public time.track.XtraReportTotalsTemperature xtraReportTotalsTemperature
    {
        get { return (time.track.XtraReportTotalsTemperature)Session["xtraReportTotalsTemperature"]; }
        set { Session.Add("xtraReportTotalsTemperature", value); }
    }

    /// <summary>
    /// Filled by LoadDepartments with the department-only tree in idFather/id/name form.
    /// </summary>
    public DataTable dtDepartmentsTree
    {
        get { return (DataTable)Session["dtDepartmentsTree"]; }
        set { Session.Add("dtDepartmentsTree", value); }
    }

    /// <summary>
    /// Filled by LoadDepartments with departments plus employees. CheckSelectedEmployeesTree reads
    /// its "id" and "name" columns to build the dropdown text.
    /// </summary>
    public DataTable dtDepartmentsEmployeesTree
    {
        get { return (DataTable)Session["dtDepartmentsEmployeesTree"]; }
        set { Session.Add("dtDepartmentsEmployeesTree", value); }
    }

    /// <summary>
    /// Filled by LoadCostCenter with every cost centre in idFather/id/name form.
    /// </summary>
    public DataTable dtCostCenterTree
    {
        get { return (DataTable)Session["dtCostCenterTree"]; }
        set { Session.Add("dtCostCenterTree", value); }
    }

    /// <summary>
    /// Filled by LoadCostCenter with only the cost centres that lead to tasks, plus the task rows
    /// themselves.
    /// </summary>
    public DataTable dtCostCenterTasksTree
    {
        get { return (DataTable)Session["dtCostCenterTasksTree"]; }
        set { Session.Add("dtCostCenterTasksTree", value); }
    }

    /// <summary>
    /// Same session key "dtTasks" as DtTasks further down, so both names read and write one table.
    /// </summary>
    public DataTable dtTasks
    {
        get { return (DataTable)Session["dtTasks"]; }
        set { Session.Add("dtTasks", value); }
    }

    #region Menu

    /// <summary>
    /// Replaced from the database each time LoadCanteenPlatesType or LoadCanteenPlates runs. The
    /// canteen tree builders read its "idFather", "id" and "name" columns.
    /// </summary>
    public DataTable dtCanteenPlatesType
    {
        get { return (DataTable)Session["dtCanteenPlatesType"]; }
        set { Session.Add("dtCanteenPlatesType", value); }
    }

    /// <summary>
    /// Result of LoadCanteenPlatesType: the plate types as a flat tree under the canteen-type root.
    /// </summary>
    public DataTable dtCanteenPlatesTypeTree
    {
        get { return (DataTable)Session["dtCanteenPlatesTypeTree"]; }
        set { Session.Add("dtCanteenPlatesTypeTree", value); }
    }

    /// <summary>
    /// Replaced by LoadCanteenPlates. PopulatePlates reads its "idCanteenPlatesType", "id" and
    /// "name" columns.
    /// </summary>
    public DataTable dtCanteenPlates
    {
        get { return (DataTable)Session["dtCanteenPlates"]; }
        set { Session.Add("dtCanteenPlates", value); }
    }

    /// <summary>
    /// Result of LoadCanteenPlates: plate types with their plates hung beneath them.
    /// </summary>
    public DataTable dtCanteenPlatesTree
    {
        get { return (DataTable)Session["dtCanteenPlatesTree"]; }
        set { Session.Add("dtCanteenPlatesTree", value); }
    }

    /// <summary>
    /// Built by LoadAllHolidays. Its keys are DateTime values at midnight and its values are
    /// holiday names, so a lookup must use a date with no time part to match.
    /// </summary>
    public Hashtable allHolidays
    {
        get { return (Hashtable)Session["allHolidays"]; }
        set { Session.Add("allHolidays", value); }
    }

    public string idMovimentsEdit
    {
        get { return (string)Session["idMovimentsEdit"]; }
        set { Session.Add("idMovimentsEdit", value); }
    }

    public DataTable dtMovimentsEdit
    {
        get { return (DataTable)Session["dtMovimentsEdit"]; }
        set { Session.Add("dtMovimentsEdit", value); }
    }

    public string idTaskManagementSectorsValidationEdit
    {
        get { return (string)Session["idTaskManagementSectorsValidationEdit"]; }
        set { Session.Add("idTaskManagementSectorsValidationEdit", value); }
    }

    public string idEmployeeEdit
    {
        get { return (string)Session["idEmployeeEdit"]; }
        set { Session.Add("idEmployeeEdit", value); }
    }

    /// <summary>
    /// The fallback is computed again on every read and carries the current time of day, so two
    /// reads of an unset value differ. Callers comparing dates should use the Date part.
    /// </summary>
    public DateTime dateEmployeeEdit
    {
        // A panel opened before its page chose a day works on today.
        get { if (Session["dateEmployeeEdit"] == null) return DateTime.Now; else return (DateTime)Session["dateEmployeeEdit"]; }
        set { Session.Add("dateEmployeeEdit", value); }
    }

    /// <summary>
    /// Kept under the key spelled "idExceptionTrated"; any code reading the key directly must use
    /// that exact spelling.
    /// </summary>
    public string idExceptionTrated
    {
        get { return (string)Session["idExceptionTrated"]; }
        set { Session.Add("idExceptionTrated", value); }
    }

    public string idsCanteenMenuPlates
    {
        get { return (string)Session["idsCanteenMenuPlates"]; }
        set { Session.Add("idsCanteenMenuPlates", value); }
    }
    #endregion
    #region Alerts

    public DataTable dtAlert
    {
        get { return (DataTable)Session["dtAlert"]; }
        set { Session.Add("dtAlert", value); }
    }

    /// <summary>
    /// Stores a table of alert e-mail rows to export, separate from dtAlert.
    /// </summary>
    public DataTable dtExportAlertsEmails
    {
        get { return (DataTable)Session["dtExportAlertsEmails"]; }
        set { Session.Add("dtExportAlertsEmails", value); }
    }

    public DataTable sessionDataTableAlertsEdit
    {
        get { return (DataTable)Session["sessionDataTableAlertsEdit"]; }
        set { Session.Add("sessionDataTableAlertsEdit", value); }
    }

    /// <summary>
    /// The sessionDataTableCostCenter keys (plain, 2 through 9) are separate entries, even though
    /// some of them sit near unrelated detail tables.
    /// </summary>
    public DataTable sessionDataTableCostCenter6
    {
        get { return (DataTable)Session["sessionDataTableCostCenter6"]; }
        set { Session.Add("sessionDataTableCostCenter6", value); }
    }

    public DataTable dtAptitudeExamsDetails
    {
        get { return (DataTable)Session["dtAptitudeExamsDetails"]; }
        set { Session.Add("dtAptitudeExamsDetails", value); }
    }
    #endregion

    #region Tables


    public DataTable sessionDataTableCostCenter3
    {
        get { return (DataTable)Session["sessionDataTableCostCenter3"]; }
        set { Session.Add("sessionDataTableCostCenter3", value); }
    }

    public DataTable dtCities
    {
        get { return (DataTable)Session["dtCities"]; }
        set { Session.Add("dtCities", value); }
    }

    public DataTable dtCitiesDetails
    {
        get { return (DataTable)Session["dtCitiesDetails"]; }
        set { Session.Add("dtCitiesDetails", value); }
    }

    public DataTable sessionDataTableContingents2
    {
        get { return (DataTable)Session["sessionDataTableContingents2"]; }
        set { Session.Add("sessionDataTableContingents2", value); }
    }

    public DataTable dtContingentsDetails
    {
        get { return (DataTable)Session["dtContingentsDetails"]; }
        set { Session.Add("dtContingentsDetails", value); }
    }

    public DataTable sessionDataTableCostCenter7
    {
        get { return (DataTable)Session["sessionDataTableCostCenter7"]; }
        set { Session.Add("sessionDataTableCostCenter7", value); }
    }

    public DataTable dtContractsDetails
    {
        get { return (DataTable)Session["dtContractsDetails"]; }
        set { Session.Add("dtContractsDetails", value); }
    }

    public DataTable dtCostCenterDetails
    {
        get { return (DataTable)Session["dtCostCenterDetails"]; }
        set { Session.Add("dtCostCenterDetails", value); }
    }

    public DataTable sessionDataTableCostCenter
    {
        get { return (DataTable)Session["sessionDataTableCostCenter"]; }
        set { Session.Add("sessionDataTableCostCenter", value); }
    }

    public DataTable sessionDataTableCostCenter4
    {
        get { return (DataTable)Session["sessionDataTableCostCenter4"]; }
        set { Session.Add("sessionDataTableCostCenter4", value); }
    }

    public DataTable dtCountriesDetails
    {
        get { return (DataTable)Session["dtCountriesDetails"]; }
        set { Session.Add("dtCountriesDetails", value); }
    }

    public DataTable dtDocumentsTypeDetails
    {
        get { return (DataTable)Session["dtDocumentsTypeDetails"]; }
        set { Session.Add("dtDocumentsTypeDetails", value); }
    }

    public DataTable dtDocumentsType
    {
        get { return (DataTable)Session["dtDocumentsType"]; }
        set { Session.Add("dtDocumentsType", value); }
    }

    public DataTable dtMaterialRequestOptionsDetails
    {
        get { return (DataTable)Session["dtMaterialRequestOptionsDetails"]; }
        set { Session.Add("dtMaterialRequestOptionsDetails", value); }
    }

    public DataTable dtMaterialRequestOptions
    {
        get { return (DataTable)Session["dtMaterialRequestOptions"]; }
        set { Session.Add("dtMaterialRequestOptions", value); }
    }

    public DataTable dtMovimentsReasons
    {
        get { return (DataTable)Session["dtMovimentsReasons"]; }
        set { Session.Add("dtMovimentsReasons", value); }
    }

    public DataTable dtMovimentsReasonsDetails
    {
        get { return (DataTable)Session["dtMovimentsReasonsDetails"]; }
        set { Session.Add("dtMovimentsReasonsDetails", value); }
    }

    public DataTable sessionDataTableCostCenter2
    {
        get { return (DataTable)Session["sessionDataTableCostCenter2"]; }
        set { Session.Add("sessionDataTableCostCenter2", value); }
    }

    public DataTable dtNationalitiesDetails
    {
        get { return (DataTable)Session["dtNationalitiesDetails"]; }
        set { Session.Add("dtNationalitiesDetails", value); }
    }

    public DataTable sessionDataTableOperReq
    {
        get { return (DataTable)Session["sessionDataTableOperReq"]; }
        set { Session.Add("sessionDataTableOperReq", value); }
    }

    public DataTable dtOperationalRequirementsDetails
    {
        get { return (DataTable)Session["dtOperationalRequirementsDetails"]; }
        set { Session.Add("dtOperationalRequirementsDetails", value); }
    }

    public DataTable sessionDataTableCostCenter9
    {
        get { return (DataTable)Session["sessionDataTableCostCenter9"]; }
        set { Session.Add("sessionDataTableCostCenter9", value); }
    }

    public DataTable dtProfessionalCategoryDetails
    {
        get { return (DataTable)Session["dtProfessionalCategoryDetails"]; }
        set { Session.Add("dtProfessionalCategoryDetails", value); }
    }

    public DataTable sessionDataTableCostCenter5
    {
        get { return (DataTable)Session["sessionDataTableCostCenter5"]; }
        set { Session.Add("sessionDataTableCostCenter5", value); }
    }

    public DataTable dtAcademicDegreeDetails
    {
        get { return (DataTable)Session["dtAcademicDegreeDetails"]; }
        set { Session.Add("dtAcademicDegreeDetails", value); }
    }

    public DataTable sessionDataTableCostCenter8
    {
        get { return (DataTable)Session["sessionDataTableCostCenter8"]; }
        set { Session.Add("sessionDataTableCostCenter8", value); }
    }

    public DataTable dtSkillsDetails
    {
        get { return (DataTable)Session["dtSkillsDetails"]; }
        set { Session.Add("dtSkillsDetails", value); }
    }



    

    public DataTable dtCanteenMenuBuild
    {
        get { return (DataTable)Session["dtCanteenMenuBuild"]; }
        set { Session.Add("dtCanteenMenuBuild", value); }
    }

    /// <summary>
    /// Untyped list under "weeks"; the companion dtWeeks is a different key.
    /// </summary>
    public ArrayList weeks
    {
        get { return (ArrayList)Session["weeks"]; }
        set { Session.Add("weeks", value); }
    }

    public DataTable dtWeeks
    {
        get { return (DataTable)Session["dtWeeks"]; }
        set { Session.Add("dtWeeks", value); }
    }

    public DataTable dtCanteenMenuCreateEdit
    {
        get { return (DataTable)Session["dtCanteenMenuCreateEdit"]; }
        set { Session.Add("dtCanteenMenuCreateEdit", value); }
    }

    public DataTable dtCanteenMenu
    {
        get { return (DataTable)Session["dtCanteenMenu"]; }
        set { Session.Add("dtCanteenMenu", value); }
    }

    public DataTable dtCanteenMenuReservation
    {
        get { return (DataTable)Session["dtCanteenMenuReservation"]; }
        set { Session.Add("dtCanteenMenuReservation", value); }
    }

    public DataTable dtCanteenPlatesCreateEdit
    {
        get { return (DataTable)Session["dtCanteenPlatesCreateEdit"]; }
        set { Session.Add("dtCanteenPlatesCreateEdit", value); }
    }

    public DataTable dtCanteenPlatesTypeDetails
    {
        get { return (DataTable)Session["dtCanteenPlatesTypeDetails"]; }
        set { Session.Add("dtCanteenPlatesTypeDetails", value); }
    }

    public DataTable dtListCanteenMenuReservation
    {
        get { return (DataTable)Session["dtListCanteenMenuReservation"]; }
        set { Session.Add("dtListCanteenMenuReservation", value); }
    }

    public DataTable dtReportCanteenMenuReservation
    {
        get { return (DataTable)Session["dtReportCanteenMenuReservation"]; }
        set { Session.Add("dtReportCanteenMenuReservation", value); }
    }

    public DataTable dtReportCanteenMenuReservationCheckIn
    {
        get { return (DataTable)Session["dtReportCanteenMenuReservationCheckIn"]; }
        set { Session.Add("dtReportCanteenMenuReservationCheckIn", value); }
    }

    public DataTable dtReportCanteenMenuReservationPlates
    {
        get { return (DataTable)Session["dtReportCanteenMenuReservationPlates"]; }
        set { Session.Add("dtReportCanteenMenuReservationPlates", value); }
    }

    public DataTable dtReportCanteenMenuReservationPlatesCheckIn
    {
        get { return (DataTable)Session["dtReportCanteenMenuReservationPlatesCheckIn"]; }
        set { Session.Add("dtReportCanteenMenuReservationPlatesCheckIn", value); }
    }

    public DataTable sDtMovs
    {
        get { return (DataTable)Session["sDtMovs"]; }
        set { Session.Add("sDtMovs", value); }
    }

    public DataTable dtAlarm
    {
        get { return (DataTable)Session["dtAlarm"]; }
        set { Session.Add("dtAlarm", value); }
    }

    /// <summary>
    /// The property name has a leading underscore but the session key is "dtDevices"; code reading
    /// the key directly must use the key, not the property name.
    /// </summary>
    public DataTable _dtDevices
    {
        get { return (DataTable)Session["dtDevices"]; }
        set { Session.Add("dtDevices", value); }
    }

    /// <summary>
    /// The short key "dt" is shared by every page that uses this property, so one page's table
    /// replaces another's. The parameter of FilterTable with the same name hides this property
    /// inside that method.
    /// </summary>
    public DataTable dt
    {
        get { return (DataTable)Session["dt"]; }
        set { Session.Add("dt", value); }
    }

    public DataTable dtDepartment
    {
        get { return (DataTable)Session["dtDepartment"]; }
        set { Session.Add("dtDepartment", value); }
    }

    public string idSelectedDevices
    {
        get { return (string)Session["idSelectedDevices"]; }
        set { Session.Add("idSelectedDevices", value); }
    }
    #endregion

    public DataTable dtDevice
    {
        get { return (DataTable)Session["dtDevice"]; }
        set { Session.Add("dtDevice", value); }
    }

    public DataTable dtDevicesTypeModel
    {
        get { return (DataTable)Session["dtDevicesTypeModel"]; }
        set { Session.Add("dtDevicesTypeModel", value); }
    }

    public DataTable dtHoliday
    {
        get { return (DataTable)Session["dtHoliday"]; }
        set { Session.Add("dtHoliday", value); }
    }

    public DataTable dtColors
    {
        get { return (DataTable)Session["dtColors"]; }
        set { Session.Add("dtColors", value); }
    }

    /// <summary>
    /// Stores a single DataRow. The row still belongs to its table, so that table stays reachable
    /// while the row is in the session.
    /// </summary>
    public DataRow drReason
    {
        get { return (DataRow)Session["drReason"]; }
        set { Session.Add("drReason", value); }
    }

    public DataTable dtService
    {
        get { return (DataTable)Session["dtService"]; }
        set { Session.Add("dtService", value); }
    }

    /// <summary>
    /// Single DataRow under "drService", kept apart from the dtService table.
    /// </summary>
    public DataRow drService
    {
        get { return (DataRow)Session["drService"]; }
        set { Session.Add("drService", value); }
    }

    public string nameEmployees
    {
        get { return (string)Session["nameEmployees"]; }
        set { Session.Add("nameEmployees", value); }
    }

    public string photoFileName
    {
        get { return (string)Session["photoFileName"]; }
        set { Session.Add("photoFileName", value); }
    }

    public string sessionPhotoPath
    {
        get { return (string)Session["sessionPhotoPath"]; }
        set { Session.Add("sessionPhotoPath", value); }
    }

    /// <summary>
    /// Keeps a Bitmap object in the session for as long as the session lives or until it is
    /// replaced.
    /// </summary>
    public Bitmap companyPhoto
    {
        get { return (Bitmap)Session["companyPhoto"]; }
        set { Session.Add("companyPhoto", value); }
    }

    public DataTable dtBreakType
    {
        get { return (DataTable)Session["dtBreakType"]; }
        set { Session.Add("dtBreakType", value); }
    }

    public DataTable sessionDataTableDepartmentEdit
    {
        get { return (DataTable)Session["sessionDataTableDepartmentEdit"]; }
        set { Session.Add("sessionDataTableDepartmentEdit", value); }
    }

    /// <summary>
    /// The property has a leading underscore, but the key is "dtAllHolidays". This table is
    /// separate from the allHolidays Hashtable built by LoadAllHolidays.
    /// </summary>
    public DataTable _dtAllHolidays
    {
        get { return (DataTable)Session["dtAllHolidays"]; }
        set { Session.Add("dtAllHolidays", value); }
    }

    /// <summary>
    /// Underscore-prefixed property stored under the key "dtHolidaysYear".
    /// </summary>
    public DataTable _dtHolidaysYear
    {
        get { return (DataTable)Session["dtHolidaysYear"]; }
        set { Session.Add("dtHolidaysYear", value); }
    }

    public DataTable dtTypeExtraHours
    {
        get { return (DataTable)Session["dtTypeExtraHours"]; }
        set { Session.Add("dtTypeExtraHours", value); }
    }

    public DataTable dtCountries
    {
        get { return (DataTable)Session["dtCountries"]; }
        set { Session.Add("dtCountries", value); }
    }

    /// <summary>
    /// Unboxes directly, so it throws until the key is set.
    /// </summary>
    public bool hasCountryData
    {
        get { return (bool)Session["hasCountryData"]; }
        set { Session.Add("hasCountryData", value); }
    }

    public DataTable sessionDataTableAlarmsEdit
    {
        get { return (DataTable)Session["sessionDataTableAlarmsEdit"]; }
        set { Session.Add("sessionDataTableAlarmsEdit", value); }
    }

    public DataTable dtReasons
    {
        get { return (DataTable)Session["dtReasons"]; }
        set { Session.Add("dtReasons", value); }
    }

    public DataTable dtVacations
    {
        get { return (DataTable)Session["dtVacations"]; }
        set { Session.Add("dtVacations", value); }
    }

    public DataTable dtEmployeesParameters
    {
        get { return (DataTable)Session["dtEmployeesParameters"]; }
        set { Session.Add("dtEmployeesParameters", value); }
    }

    /// <summary>
    /// Bool without a default: a page must set it before any read, for example when a photo form
    /// opens.
    /// </summary>
    public bool sessionPhotoChanged
    {
        get { return (bool)Session["sessionPhotoChanged"]; }
        set { Session.Add("sessionPhotoChanged", value); }
    }

    public DataTable DtNewEmployeeRole
    {
        get { return (DataTable)Session["DtNewEmployeeRole"]; }
        set { Session.Add("DtNewEmployeeRole", value); }
    }

    public string sessionPhotoFileName
    {
        get { return (string)Session["sessionPhotoFileName"]; }
        set { Session.Add("sessionPhotoFileName", value); }
    }

    /// <summary>
    /// Declared as int: the stored value must be a boxed int, and a missing key throws.
    /// </summary>
    public int HasUser
    {
        get { return (int)Session["HasUser"]; }
        set { Session.Add("HasUser", value); }
    }

    public string numberEmployee
    {
        get { return (string)Session["numberEmployee"]; }
        set { Session.Add("numberEmployee", value); }
    }

    /// <summary>
    /// A string stored under the key "pin" for the employee being edited.
    /// </summary>
    public string pin
    {
        get { return (string)Session["pin"]; }
        set { Session.Add("pin", value); }
    }

    public string idRfidCard
    {
        get { return (string)Session["idRfidCard"]; }
        set { Session.Add("idRfidCard", value); }
    }

    public string idDepartmentMine
    {
        get { return (string)Session["idDepartmentMine"]; }
        set { Session.Add("idDepartmentMine", value); }
    }

    public string fileName
    {
        get { return (string)Session["fileName"]; }
        set { Session.Add("fileName", value); }
    }

    public DataTable dtEmployeeDetails
    {
        get { return (DataTable)Session["dtEmployeeDetails"]; }
        set { Session.Add("dtEmployeeDetails", value); }
    }

    public DataTable dtEmployeeContingentValues
    {
        get { return (DataTable)Session["dtEmployeeContingentValues"]; }
        set { Session.Add("dtEmployeeContingentValues", value); }
    }

    public DataTable dtEmployeeContingent
    {
        get { return (DataTable)Session["dtEmployeeContingent"]; }
        set { Session.Add("dtEmployeeContingent", value); }
    }

    public DataTable dtDocuments
    {
        get { return (DataTable)Session["dtDocuments"]; }
        set { Session.Add("dtDocuments", value); }
    }

    public DataTable dtEmployeesSalary
    {
        get { return (DataTable)Session["dtEmployeesSalary"]; }
        set { Session.Add("dtEmployeesSalary", value); }
    }

    public DataTable dtEmployeeProfile
    {
        get { return (DataTable)Session["dtEmployeeProfile"]; }
        set { Session.Add("dtEmployeeProfile", value); }
    }

    public DataTable dtEmployeesScalesServices
    {
        get { return (DataTable)Session["dtEmployeesScalesServices"]; }
        set { Session.Add("dtEmployeesScalesServices", value); }
    }

    public DataTable dtEmployeeSuperior
    {
        get { return (DataTable)Session["dtEmployeeSuperior"]; }
        set { Session.Add("dtEmployeeSuperior", value); }
    }

    public DataTable dtEmployeeVacations
    {
        get { return (DataTable)Session["dtEmployeeVacations"]; }
        set { Session.Add("dtEmployeeVacations", value); }
    }

    public DataTable dtEmployeeVacationsNotAllowed
    {
        get { return (DataTable)Session["dtEmployeeVacationsNotAllowed"]; }
        set { Session.Add("dtEmployeeVacationsNotAllowed", value); }
    }

    public DataTable dtEmployeeCareerFunction
    {
        get { return (DataTable)Session["dtEmployeeCareerFunction"]; }
        set { Session.Add("dtEmployeeCareerFunction", value); }
    }

    public DataTable dtHoursPackage
    {
        get { return (DataTable)Session["dtHoursPackage"]; }
        set { Session.Add("dtHoursPackage", value); }
    }
    

    public DataTable dtHoursPackageManualAdjustments
    {
        get { return (DataTable)Session["dtHoursPackageManualAdjustments"]; }
        set { Session.Add("dtHoursPackageManualAdjustments", value); }
    }

    public DataTable dtOperationalRequirements
    {
        get { return (DataTable)Session["dtOperationalRequirements"]; }
        set { Session.Add("dtOperationalRequirements", value); }
    }

    public DataTable dtAptitudeExams
    {
        get { return (DataTable)Session["dtAptitudeExams"]; }
        set { Session.Add("dtAptitudeExams", value); }
    }

    public DataTable dtSkills
    {
        get { return (DataTable)Session["dtSkills"]; }
        set { Session.Add("dtSkills", value); }
    }

    public DataTable dtContract
    {
        get { return (DataTable)Session["dtContract"]; }
        set { Session.Add("dtContract", value); }
    }

    public DataTable dtTraining
    {
        get { return (DataTable)Session["dtTraining"]; }
        set { Session.Add("dtTraining", value); }
    }


    public DataTable dtEmployeesAutomaticInsOuts
    {
        get { return (DataTable)Session["dtEmployeesAutomaticInsOuts"]; }
        set { Session.Add("dtEmployeesAutomaticInsOuts", value); }
    }

    public DataTable dtEmployeesZones
    {
        get { return (DataTable)Session["dtEmployeesZones"]; }
        set { Session.Add("dtEmployeesZones", value); }
    }

    public DataTable dtEmployeesTaskManagement
    {
        get { return (DataTable)Session["dtEmployeesTaskManagement"]; }
        set { Session.Add("dtEmployeesTaskManagement", value); }
    }

    public string salaryFileName
    {
        get { return (string)Session["salaryFileName"]; }
        set { Session.Add("salaryFileName", value); }
    }

    /// <summary>
    /// Raw bytes of an uploaded salary file, paired with salaryFileName. The getter returns null
    /// when nothing was uploaded.
    /// </summary>
    public byte[] salaryFileBytes
    {
        get { return (byte[])Session["salaryFileBytes"]; }
        set { Session.Add("salaryFileBytes", value); }
    }

    public DataTable dtEmployeesTypeExtraHours
    {
        get { return (DataTable)Session["dtEmployeesTypeExtraHours"]; }
        set { Session.Add("dtEmployeesTypeExtraHours", value); }
    }

    /// <summary>
    /// Bool with no null check, like hasCountryData.
    /// </summary>
    public bool hasTypeExtraHoursData
    {
        get { return (bool)Session["hasTypeExtraHoursData"]; }
        set { Session.Add("hasTypeExtraHoursData", value); }
    }

    public DataTable dtEmployeesDocumentsType
    {
        get { return (DataTable)Session["dtEmployeesDocumentsType"]; }
        set { Session.Add("dtEmployeesDocumentsType", value); }
    }

    public string UserIDEdit
    {
        get { return (string)Session["UserIDEdit"]; }
        set { Session.Add("UserIDEdit", value); }
    }

    /// <summary>
    /// A string under "PasswordEdit", paired with UserIDEdit.
    /// </summary>
    public string PasswordEdit
    {
        get { return (string)Session["PasswordEdit"]; }
        set { Session.Add("PasswordEdit", value); }
    }

    public DataTable dtApproveDriveHour
    {
        get { return (DataTable)Session["dtApproveDriveHour"]; }
        set { Session.Add("dtApproveDriveHour", value); }
    }

    public DataTable dtEmployeesToApprove
    {
        get { return (DataTable)Session["dtEmployeesToApprove"]; }
        set { Session.Add("dtEmployeesToApprove", value); }
    }

    public DataTable dtEmployeesDataChanged
    {
        get { return (DataTable)Session["dtEmployeesDataChanged"]; }
        set { Session.Add("dtEmployeesDataChanged", value); }
    }

    public DataTable dtApproveMoviments
    {
        get { return (DataTable)Session["dtApproveMoviments"]; }
        set { Session.Add("dtApproveMoviments", value); }
    }

    public DataTable dtApproveMovimentsAdmin
    {
        get { return (DataTable)Session["dtApproveMovimentsAdmin"]; }
        set { Session.Add("dtApproveMovimentsAdmin", value); }
    }

    public DataTable dtMovsList
    {
        get { return (DataTable)Session["dtMovsList"]; }
        set { Session.Add("dtMovsList", value); }
    }

    /// <summary>
    /// The session key is "DTContactEmployees", with a different case from the property name.
    /// </summary>
    public DataTable dtContactEmployees
    {
        get { return (DataTable)Session["DTContactEmployees"]; }
        set { Session.Add("DTContactEmployees", value); }
    }

    public DataTable dtEmployeeMovements
    {
        get { return (DataTable)Session["dtEmployeeMovements"]; }
        set { Session.Add("dtEmployeeMovements", value); }
    }

    public string idEmpWorkRes
    {
        get { return (string)Session["idEmpWorkRes"]; }
        set { Session.Add("idEmpWorkRes", value); }
    }

    public string idDepWorkRes
    {
        get { return (string)Session["idDepWorkRes"]; }
        set { Session.Add("idDepWorkRes", value); }
    }

    /// <summary>
    /// monthWorkRes and yearWorkRes are ints without defaults. A page must store both before
    /// reading either.
    /// </summary>
    public int monthWorkRes
    {
        get { return (int)Session["monthWorkRes"]; }
        set { Session.Add("monthWorkRes", value); }
    }

    public int yearWorkRes
    {
        get { return (int)Session["yearWorkRes"]; }
        set { Session.Add("yearWorkRes", value); }
    }

    public string idEmployeeEmployeeMovements
    {
        get { return (string)Session["idEmployeeEmployeeMovements"]; }
        set { Session.Add("idEmployeeEmployeeMovements", value); }
    }

    /// <summary>
    /// Same unboxing rule as the other month and year ints.
    /// </summary>
    public int monthEmployeeMovements
    {
        get { return (int)Session["monthEmployeeMovements"]; }
        set { Session.Add("monthEmployeeMovements", value); }
    }

    public int yearEmployeeMovements
    {
        get { return (int)Session["yearEmployeeMovements"]; }
        set { Session.Add("yearEmployeeMovements", value); }
    }

    /// <summary>
    /// A missing key reads as false, so pages can test it before anything has set it.
    /// </summary>
    public bool HasErrors
    {
        get { if (Session["HasErrors"] == null) return false; return (bool)Session["HasErrors"]; }
        set { Session.Add("HasErrors", value); }
    }

    public DataTable workRes
    {
        get { return (DataTable)Session["workRes"]; }
        set { Session.Add("workRes", value); }
    }

    public DataTable workResOriginal
    {
        get { return (DataTable)Session["workResOriginal"]; }
        set { Session.Add("workResOriginal", value); }
    }

    /// <summary>
    /// selectAll and selectAll2 are separate bool keys, and both throw until set.
    /// </summary>
    public bool selectAll
    {
        get { return (bool)Session["selectAll"]; }
        set { Session.Add("selectAll", value); }
    }

    public DataTable workRes2
    {
        get { return (DataTable)Session["workRes2"]; }
        set { Session.Add("workRes2", value); }
    }

    public bool selectAll2
    {
        get { return (bool)Session["selectAll2"]; }
        set { Session.Add("selectAll2", value); }
    }

    public DataTable allEmployees
    {
        get { return (DataTable)Session["allEmployees"]; }
        set { Session.Add("allEmployees", value); }
    }

    public DataTable dtFilterEmployees
    {
        get { return (DataTable)Session["dtFilterEmployees"]; }
        set { Session.Add("dtFilterEmployees", value); }
    }

    public DataTable dtEmployeesCustomExport
    {
        get { return (DataTable)Session["dtEmployeesCustomExport"]; }
        set { Session.Add("dtEmployeesCustomExport", value); }
    }

    public DataTable dtToExport
    {
        get { return (DataTable)Session["dtToExport"]; }
        set { Session.Add("dtToExport", value); }
    }

    public DataTable dtSuperior
    {
        get { return (DataTable)Session["dtSuperior"]; }
        set { Session.Add("dtSuperior", value); }
    }

    public DataTable movs
    {
        get { return (DataTable)Session["movs"]; }
        set { Session.Add("movs", value); }
    }

    /// <summary>
    /// Stored under "dtEmployees", the same key as the dtEmployees property further down, so both
    /// names refer to one table.
    /// </summary>
    public DataTable _dtEmployees
    {
        get { return (DataTable)Session["dtEmployees"]; }
        set { Session.Add("dtEmployees", value); }
    }

    /// <summary>
    /// Underscore-prefixed property under the key "dtAllEmployees", which is different from
    /// allEmployees ("allEmployees").
    /// </summary>
    public DataTable _dtAllEmployees
    {
        get { return (DataTable)Session["dtAllEmployees"]; }
        set { Session.Add("dtAllEmployees", value); }
    }

    public DataTable departmentSession
    {
        get { return (DataTable)Session["departmentSession"]; }
        set { Session.Add("departmentSession", value); }
    }

    public DataTable dtEmployeesMovementsResume
    {
        get { return (DataTable)Session["dtEmployeesMovementsResume"]; }
        set { Session.Add("dtEmployeesMovementsResume", value); }
    }

    public string idEmpResHours
    {
        get { return (string)Session["idEmpResHours"]; }
        set { Session.Add("idEmpResHours", value); }
    }

    /// <summary>
    /// DateTime without a default. Reading it unset throws, unlike dateEmployeeEdit.
    /// </summary>
    public DateTime dataMovTotalHours
    {
        get { return (DateTime)Session["dataMovTotalHours"]; }
        set { Session.Add("dataMovTotalHours", value); }
    }

    public DataTable dtWorkResume
    {
        get { return (DataTable)Session["dtWorkResume"]; }
        set { Session.Add("dtWorkResume", value); }
    }

    public string idDepSelected
    {
        get { return (string)Session["idDepSelected"]; }
        set { Session.Add("idDepSelected", value); }
    }

    public DataTable result
    {
        get { return (DataTable)Session["result"]; }
        set { Session.Add("result", value); }
    }

    public DataTable employeesReport
    {
        get { return (DataTable)Session["employeesReport"]; }
        set { Session.Add("employeesReport", value); }
    }

    public DataTable dtMailBox
    {
        get { return (DataTable)Session["dtMailBox"]; }
        set { Session.Add("dtMailBox", value); }
    }

    public DataTable dtMoviments
    {
        get { return (DataTable)Session["dtMoviments"]; }
        set { Session.Add("dtMoviments", value); }
    }

    public DataTable selectedEmployees
    {
        get { return (DataTable)Session["selectedEmployees"]; }
        set { Session.Add("selectedEmployees", value); }
    }

    /// <summary>
    /// idsValues and numbersValues are two separate string lists. Each returns null when unset.
    /// </summary>
    public List<string> idsValues
    {
        get { return (List<string>)Session["idsValues"]; }
        set { Session.Add("idsValues", value); }
    }

    public List<string> numbersValues
    {
        get { return (List<string>)Session["numbersValues"]; }
        set { Session.Add("numbersValues", value); }
    }


    public string idAbsencesTreatment
    {
        get { return (string)Session["idAbsencesTreatment"]; }
        set { Session.Add("idAbsencesTreatment", value); }
    }

    public string idEmployeesAux
    {
        get { return (string)Session["idEmployeesAux"]; }
        set { Session.Add("idEmployeesAux", value); }
    }

    /// <summary>
    /// A date kept as a string, so any parsing is left to the reader.
    /// </summary>
    public string startDateAbsences
    {
        get { return (string)Session["startDateAbsences"]; }
        set { Session.Add("startDateAbsences", value); }
    }

    public string endDateAbsences
    {
        get { return (string)Session["endDateAbsences"]; }
        set { Session.Add("endDateAbsences", value); }
    }

    public string comments
    {
        get { return (string)Session["comments"]; }
        set { Session.Add("comments", value); }
    }

    public string reason
    {
        get { return (string)Session["reason"]; }
        set { Session.Add("reason", value); }
    }

    public string idReasons
    {
        get { return (string)Session["idReasons"]; }
        set { Session.Add("idReasons", value); }
    }

    public string tempPath
    {
        get { return (string)Session["tempPath"]; }
        set { Session.Add("tempPath", value); }
    }

    public string idVacationsTreatment
    {
        get { return (string)Session["idVacationsTreatment"]; }
        set { Session.Add("idVacationsTreatment", value); }
    }

    public string idEmployeeAux
    {
        get { return (string)Session["idEmployeeAux"]; }
        set { Session.Add("idEmployeeAux", value); }
    }

    public string startDateVacations
    {
        get { return (string)Session["startDateVacations"]; }
        set { Session.Add("startDateVacations", value); }
    }

    public string endDateVacations
    {
        get { return (string)Session["endDateVacations"]; }
        set { Session.Add("endDateVacations", value); }
    }

    public string numberDays
    {
        get { return (string)Session["numberDays"]; }
        set { Session.Add("numberDays", value); }
    }

    public DataTable dtResultTreatment
    {
        get { return (DataTable)Session["dtResultTreatment"]; }
        set { Session.Add("dtResultTreatment", value); }
    }

    public DataTable sessionDataTableProfilesEdit
    {
        get { return (DataTable)Session["sessionDataTableProfilesEdit"]; }
        set { Session.Add("sessionDataTableProfilesEdit", value); }
    }

    public string idApprovalsTreatment
    {
        get { return (string)Session["idApprovalsTreatment"]; }
        set { Session.Add("idApprovalsTreatment", value); }
    }

    public DataTable sessionDataTableApprovals
    {
        get { return (DataTable)Session["sessionDataTableApprovals"]; }
        set { Session.Add("sessionDataTableApprovals", value); }
    }

    public DataTable sessionDataTableAbsences
    {
        get { return (DataTable)Session["sessionDataTableAbsences"]; }
        set { Session.Add("sessionDataTableAbsences", value); }
    }

    public DataTable sessionDataTableVacations
    {
        get { return (DataTable)Session["sessionDataTableVacations"]; }
        set { Session.Add("sessionDataTableVacations", value); }
    }

    public DataTable sessionDataTableExtraHours
    {
        get { return (DataTable)Session["sessionDataTableExtraHours"]; }
        set { Session.Add("sessionDataTableExtraHours", value); }
    }

    public DataTable sessionDataTablePackageHours
    {
        get { return (DataTable)Session["sessionDataTablePackageHours"]; }
        set { Session.Add("sessionDataTablePackageHours", value); }
    }

    /// <summary>
    /// The numbered _finalresult and _finalresultForm keys are all independent entries, each
    /// holding its own table.
    /// </summary>
    public DataTable _finalresult12
    {
        get { return (DataTable)Session["_finalresult12"]; }
        set { Session.Add("_finalresult12", value); }
    }

    public DataTable _finalresultForm9
    {
        get { return (DataTable)Session["_finalresultForm9"]; }
        set { Session.Add("_finalresultForm9", value); }
    }

    public DataTable _finalresultArtsoft
    {
        get { return (DataTable)Session["_finalresultArtsoft"]; }
        set { Session.Add("_finalresultArtsoft", value); }
    }

    public DataTable _finalresult5
    {
        get { return (DataTable)Session["_finalresult5"]; }
        set { Session.Add("_finalresult5", value); }
    }

    public DataTable _finalresultForm3
    {
        get { return (DataTable)Session["_finalresultForm3"]; }
        set { Session.Add("_finalresultForm3", value); }
    }

    public DataTable _finalresult22
    {
        get { return (DataTable)Session["_finalresult22"]; }
        set { Session.Add("_finalresult22", value); }
    }

    public string listEmployees
    {
        get { return (string)Session["listEmployees"]; }
        set { Session.Add("listEmployees", value); }
    }

    public DataTable _finalresult23
    {
        get { return (DataTable)Session["_finalresult23"]; }
        set { Session.Add("_finalresult23", value); }
    }

    /// <summary>
    /// Stored as a plain string under "token".
    /// </summary>
    public string token
    {
        get { return (string)Session["token"]; }
        set { Session.Add("token", value); }
    }

    public DataTable _finalresult15
    {
        get { return (DataTable)Session["_finalresult15"]; }
        set { Session.Add("_finalresult15", value); }
    }

    public DataTable _finalresult3
    {
        get { return (DataTable)Session["_finalresult3"]; }
        set { Session.Add("_finalresult3", value); }
    }

    public DataTable _finalresult35
    {
        get { return (DataTable)Session["_finalresult35"]; }
        set { Session.Add("_finalresult35", value); }
    }

    public DataTable _finalresult36
    {
        get { return (DataTable)Session["_finalresult36"]; }
        set { Session.Add("_finalresult36", value); }
    }

    public DataTable _finalresult37
    {
        get { return (DataTable)Session["_finalresult37"]; }
        set { Session.Add("_finalresult37", value); }
    }

    public DataTable _finalresult38
    {
        get { return (DataTable)Session["_finalresult38"]; }
        set { Session.Add("_finalresult38", value); }
    }

    public DataTable _finalresult39
    {
        get { return (DataTable)Session["_finalresult39"]; }
        set { Session.Add("_finalresult39", value); }
    }

    public DataTable dtToShow
    {
        get { return (DataTable)Session["dtToShow"]; }
        set { Session.Add("dtToShow", value); }
    }

    public DataTable dtAbsences
    {
        get { return (DataTable)Session["dtAbsences"]; }
        set { Session.Add("dtAbsences", value); }
    }

    public DataTable dtExtraHours
    {
        get { return (DataTable)Session["dtExtraHours"]; }
        set { Session.Add("dtExtraHours", value); }
    }


    public DataTable _finalresult17
    {
        get { return (DataTable)Session["_finalresult17"]; }
        set { Session.Add("_finalresult17", value); }
    }

    public DataTable _finalresult19
    {
        get { return (DataTable)Session["_finalresult19"]; }
        set { Session.Add("_finalresult19", value); }
    }

    public DataTable _finalresult33
    {
        get { return (DataTable)Session["_finalresult33"]; }
        set { Session.Add("_finalresult33", value); }
    }

    public DataTable _finalresult34
    {
        get { return (DataTable)Session["_finalresult34"]; }
        set { Session.Add("_finalresult34", value); }
    }

    public DataTable _finalresult11
    {
        get { return (DataTable)Session["_finalresult11"]; }
        set { Session.Add("_finalresult11", value); }
    }

    public DataTable _finalresultForm8
    {
        get { return (DataTable)Session["_finalresultForm8"]; }
        set { Session.Add("_finalresultForm8", value); }
    }

    /// <summary>
    /// A list of strings under "_emplIds". It is null until set.
    /// </summary>
    public List<string> _emplIds
    {
        get { return (List<string>)Session["_emplIds"]; }
        set { Session.Add("_emplIds", value); }
    }

    public DataTable _finalresult7
    {
        get { return (DataTable)Session["_finalresult7"]; }
        set { Session.Add("_finalresult7", value); }
    }

    public DataTable _finalresultForm4
    {
        get { return (DataTable)Session["_finalresultForm4"]; }
        set { Session.Add("_finalresultForm4", value); }
    }

    public DataTable dtExcel
    {
        get { return (DataTable)Session["dtExcel"]; }
        set { Session.Add("dtExcel", value); }
    }

    public string tempPath2
    {
        get { return (string)Session["tempPath2"]; }
        set { Session.Add("tempPath2", value); }
    }

    public DataTable dtExcel2
    {
        get { return (DataTable)Session["dtExcel2"]; }
        set { Session.Add("dtExcel2", value); }
    }

    /// <summary>
    /// The session key is "dtTOConlineExport", not the property name.
    /// </summary>
    public DataTable dtTOConline
    {
        get { return (DataTable)Session["dtTOConlineExport"]; }
        set { Session.Add("dtTOConlineExport", value); }
    }

    /// <summary>
    /// fullPathTocExport and filenameTocExport are two separate strings under their own keys.
    /// </summary>
    public string fullPathTocExport
    {
        get { return (string)Session["fullPathTocExport"]; }
        set { Session.Add("fullPathTocExport", value); }
    }
    public string filenameTocExport
    {
        get { return (string)Session["filenameTocExport"]; }
        set { Session.Add("filenameTocExport", value); }
    }

    public DataTable _finalresult10
    {
        get { return (DataTable)Session["_finalresult10"]; }
        set { Session.Add("_finalresult10", value); }
    }

    public DataTable _finalresultForm7
    {
        get { return (DataTable)Session["_finalresultForm7"]; }
        set { Session.Add("_finalresultForm7", value); }
    }

    public DataTable _finalresult9
    {
        get { return (DataTable)Session["_finalresult9"]; }
        set { Session.Add("_finalresult9", value); }
    }

    public DataTable _finalresultForm6
    {
        get { return (DataTable)Session["_finalresultForm6"]; }
        set { Session.Add("_finalresultForm6", value); }
    }

    public DataTable dtExcel8
    {
        get { return (DataTable)Session["dtExcel8"]; }
        set { Session.Add("dtExcel8", value); }
    }

    public DataTable _finalresult2
    {
        get { return (DataTable)Session["_finalresult2"]; }
        set { Session.Add("_finalresult2", value); }
    }

    /// <summary>
    /// The key "_finalresult" is distinct from "finalresult" behind the finalresult property.
    /// </summary>
    public DataTable _finalresult
    {
        get { return (DataTable)Session["_finalresult"]; }
        set { Session.Add("_finalresult", value); }
    }

    public DataTable _finalresultForm
    {
        get { return (DataTable)Session["_finalresultForm"]; }
        set { Session.Add("_finalresultForm", value); }
    }

    public DataTable _finalresult16
    {
        get { return (DataTable)Session["_finalresult16"]; }
        set { Session.Add("_finalresult16", value); }
    }

    public DataTable _finalresult14
    {
        get { return (DataTable)Session["_finalresult14"]; }
        set { Session.Add("_finalresult14", value); }
    }

    public DataTable _finalresultForm11
    {
        get { return (DataTable)Session["_finalresultForm11"]; }
        set { Session.Add("_finalresultForm11", value); }
    }

    public DataTable _finalresult21
    {
        get { return (DataTable)Session["_finalresult21"]; }
        set { Session.Add("_finalresult21", value); }
    }

    public DataTable _finalresultForm13
    {
        get { return (DataTable)Session["_finalresultForm13"]; }
        set { Session.Add("_finalresultForm13", value); }
    }

    public DataTable _finalresult20
    {
        get { return (DataTable)Session["_finalresult20"]; }
        set { Session.Add("_finalresult20", value); }
    }

    public DataTable _finalresultForm12
    {
        get { return (DataTable)Session["_finalresultForm12"]; }
        set { Session.Add("_finalresultForm12", value); }
    }

    public DataTable dtExcel9
    {
        get { return (DataTable)Session["dtExcel9"]; }
        set { Session.Add("dtExcel9", value); }
    }

    public DataTable dtExcel10
    {
        get { return (DataTable)Session["dtExcel10"]; }
        set { Session.Add("dtExcel10", value); }
    }
    public DataTable dtExcel11
    {
        get { return (DataTable)Session["dtExcel11"]; }
        set { Session.Add("dtExcel11", value); }
    }

    public DataTable dtExcel12
    {
        get { return (DataTable)Session["dtExcel12"]; }
        set { Session.Add("dtExcel12", value); }
    }

    public DataTable dtExcel13
    {
        get { return (DataTable)Session["dtExcel13"]; }
        set { Session.Add("dtExcel13", value); }
    }

    public DataTable dtExcel14
    {
        get { return (DataTable)Session["dtExcel14"]; }
        set { Session.Add("dtExcel14", value); }
    }

    public DataTable dtExcel15
    {
        get { return (DataTable)Session["dtExcel15"]; }
        set { Session.Add("dtExcel15", value); }
    }

    public DataTable _finalresult24
    {
        get { return (DataTable)Session["_finalresult24"]; }
        set { Session.Add("_finalresult24", value); }
    }

    public DataTable _finalresult25
    {
        get { return (DataTable)Session["_finalresult25"]; }
        set { Session.Add("_finalresult25", value); }
    }

    public DataTable _finalresult26
    {
        get { return (DataTable)Session["_finalresult26"]; }
        set { Session.Add("_finalresult26", value); }
    }

    public DataTable _finalresult27
    {
        get { return (DataTable)Session["_finalresult27"]; }
        set { Session.Add("_finalresult27", value); }
    }

    public DataTable _finalresult28
    {
        get { return (DataTable)Session["_finalresult28"]; }
        set { Session.Add("_finalresult28", value); }
    }

    public DataTable _finalresult29
    {
        get { return (DataTable)Session["_finalresult29"]; }
        set { Session.Add("_finalresult29", value); }
    }

    public DataTable _finalresult30
    {
        get { return (DataTable)Session["_finalresult30"]; }
        set { Session.Add("_finalresult30", value); }
    }

    public DataTable _finalresult31
    {
        get { return (DataTable)Session["_finalresult31"]; }
        set { Session.Add("_finalresult31", value); }
    }

    public DataTable _finalresult32
    {
        get { return (DataTable)Session["_finalresult32"]; }
        set { Session.Add("_finalresult32", value); }
    }

    public DataTable _finalresult13
    {
        get { return (DataTable)Session["_finalresult13"]; }
        set { Session.Add("_finalresult13", value); }
    }

    public DataTable _finalresultForm10
    {
        get { return (DataTable)Session["_finalresultForm10"]; }
        set { Session.Add("_finalresultForm10", value); }
    }

    public DataTable dtExcel7
    {
        get { return (DataTable)Session["dtExcel7"]; }
        set { Session.Add("dtExcel7", value); }
    }

    public DataTable _finalresult18
    {
        get { return (DataTable)Session["_finalresult18"]; }
        set { Session.Add("_finalresult18", value); }
    }

    public DataTable _finalresult8
    {
        get { return (DataTable)Session["_finalresult8"]; }
        set { Session.Add("_finalresult8", value); }
    }


    public DataTable _finalresultForm5
    {
        get { return (DataTable)Session["_finalresultForm5"]; }
        set { Session.Add("_finalresultForm5", value); }
    }

    public DataTable _finalresult6
    {
        get { return (DataTable)Session["_finalresult6"]; }
        set { Session.Add("_finalresult6", value); }
    }


    public DataTable dtExcel5
    {
        get { return (DataTable)Session["dtExcel5"]; }
        set { Session.Add("dtExcel5", value); }
    }

    public DataTable dtExcel6
    {
        get { return (DataTable)Session["dtExcel6"]; }
        set { Session.Add("dtExcel6", value); }
    }

    public DataTable _finalresult4
    {
        get { return (DataTable)Session["_finalresult4"]; }
        set { Session.Add("_finalresult4", value); }
    }

    public DataTable _finalresultForm2
    {
        get { return (DataTable)Session["_finalresultForm2"]; }
        set { Session.Add("_finalresultForm2", value); }
    }

    public string materialRequestPath
    {
        get { return (string)Session["materialRequestPath"]; }
        set { Session.Add("materialRequestPath", value); }
    }

    public DataTable dtMaterialRequestFiles
    {
        get { return (DataTable)Session["dtMaterialRequestFiles"]; }
        set { Session.Add("dtMaterialRequestFiles", value); }
    }

    public DataTable dtMaterialRequestMessages
    {
        get { return (DataTable)Session["dtMaterialRequestMessages"]; }
        set { Session.Add("dtMaterialRequestMessages", value); }
    }

    public DataTable dtMaterialRequestList
    {
        get { return (DataTable)Session["dtMaterialRequestList"]; }
        set { Session.Add("dtMaterialRequestList", value); }
    }

    public DataTable dtNewsDetails
    {
        get { return (DataTable)Session["dtNewsDetails"]; }
        set { Session.Add("dtNewsDetails", value); }
    }

    public DataTable dtNewsType
    {
        get { return (DataTable)Session["dtNewsType"]; }
        set { Session.Add("dtNewsType", value); }
    }

    public DataTable dtNews
    {
        get { return (DataTable)Session["dtNews"]; }
        set { Session.Add("dtNews", value); }
    }

    public DataTable dtPackageHours
    {
        get { return (DataTable)Session["dtPackageHours"]; }
        set { Session.Add("dtPackageHours", value); }
    }

    public DataTable dtPackageHoursAvailable
    {
        get { return (DataTable)Session["dtPackageHoursAvailable"]; }
        set { Session.Add("dtPackageHoursAvailable", value); }
    }

    public DataTable dtRoundMinutes
    {
        get { return (DataTable)Session["dtRoundMinutes"]; }
        set { Session.Add("dtRoundMinutes", value); }
    }

    public DataTable dtHoursPackageReasonsConfigurations
    {
        get { return (DataTable)Session["dtHoursPackageReasonsConfigurations"]; }
        set { Session.Add("dtHoursPackageReasonsConfigurations", value); }
    }

    public DataTable dtPackageHoursResume
    {
        get { return (DataTable)Session["dtPackageHoursResume"]; }
        set { Session.Add("dtPackageHoursResume", value); }
    }

    #region Report Employees

    #region Prova de Vida

    public DataTable dtProofOfLifeReport
    {
        get { return (DataTable)Session["dtProofOfLifeReport"]; }
        set { Session.Add("dtProofOfLifeReport", value); }
    }
    public DataTable dtProofOfLifeReportEmployees
    {
        get { return (DataTable)Session["dtProofOfLifeReportEmployees"]; }
        set { Session.Add("dtProofOfLifeReportEmployees", value); }
    }

    public DataTable dtProofOfLifeReportStatistics
    {
        get { return (DataTable)Session["dtProofOfLifeReportStatistics"]; }
        set { Session.Add("dtProofOfLifeReportStatistics", value); }
    }

    #endregion


    public DataTable emplToShow2
    {
        get { return (DataTable)Session["emplToShow2"]; }
        set { Session.Add("emplToShow2", value); }
    }

    /// <summary>
    /// showExtraHours, nightWork and weekreport are bools without defaults, and each throws if read
    /// before it is set.
    /// </summary>
    public bool showExtraHours
    {
        get { return (bool)Session["showExtraHours"]; }
        set { Session.Add("showExtraHours", value); }
    }

    public bool nightWork
    {
        get { return (bool)Session["nightWork"]; }
        set { Session.Add("nightWork", value); }
    }

    public bool weekreport
    {
        get { return (bool)Session["weekreport"]; }
        set { Session.Add("weekreport", value); }
    }

    public DataTable resultResumeExtraHours
    {
        get { return (DataTable)Session["resultResumeExtraHours"]; }
        set { Session.Add("resultResumeExtraHours", value); }
    }

    public DataTable selectedEmployeesResumeExtraHours
    {
        get { return (DataTable)Session["selectedEmployeesResumeExtraHours"]; }
        set { Session.Add("selectedEmployeesResumeExtraHours", value); }
    }

    public DataTable resultResumeDelays
    {
        get { return (DataTable)Session["resultResumeDelays"]; }
        set { Session.Add("resultResumeDelays", value); }
    }

    public DataTable selectedEmployeesResumeDelays
    {
        get { return (DataTable)Session["selectedEmployeesResumeDelays"]; }
        set { Session.Add("selectedEmployeesResumeDelays", value); }
    }

    public DataTable dtEmployeeDayResumeMovements
    {
        get { return (DataTable)Session["dtEmployeeDayResumeMovements"]; }
        set { Session.Add("dtEmployeeDayResumeMovements", value); }
    }

    public string idLastEmployee
    {
        get { return (string)Session["idLastEmployee"]; }
        set { Session.Add("idLastEmployee", value); }
    }

    public DataTable employeesReportEmployeesDetail
    {
        get { return (DataTable)Session["employeesReportEmployeesDetail"]; }
        set { Session.Add("employeesReportEmployeesDetail", value); }
    }

    /// <summary>
    /// Int without a default, like the other report totals nearby.
    /// </summary>
    public int totalVacations
    {
        get { return (int)Session["totalVacations"]; }
        set { Session.Add("totalVacations", value); }
    }

    /// <summary>
    /// Shares the key "totalMinHours" with totalMinHoursDouble. This getter unboxes an int, so the
    /// value must have been stored as an int through this property.
    /// </summary>
    public int totalMinHours
    {
        get { return (int)Session["totalMinHours"]; }
        set { Session.Add("totalMinHours", value); }
    }
    /// <summary>
    /// Reads and writes the same "totalMinHours" key as totalMinHours but unboxes a double, so it
    /// works only when the stored value is a boxed double.
    /// </summary>
    public double totalMinHoursDouble
    {
        get { return (double)Session["totalMinHours"]; }
        set { Session.Add("totalMinHours", value); }
    }

    public int totalMinMinutes
    {
        get { return (int)Session["totalMinMinutes"]; }
        set { Session.Add("totalMinMinutes", value); }
    }

    public int totalWorkHours
    {
        get { return (int)Session["totalWorkHours"]; }
        set { Session.Add("totalWorkHours", value); }
    }

    public int totalWorkMinutes
    {
        get { return (int)Session["totalWorkMinutes"]; }
        set { Session.Add("totalWorkMinutes", value); }
    }

    public int totalUnjustifiedHours
    {
        get { return (int)Session["totalUnjustifiedHours"]; }
        set { Session.Add("totalUnjustifiedHours", value); }
    }

    public int totalUnjustifiedMinutes
    {
        get { return (int)Session["totalUnjustifiedMinutes"]; }
        set { Session.Add("totalUnjustifiedMinutes", value); }
    }

    public int totalJustifiedHours
    {
        get { return (int)Session["totalJustifiedHours"]; }
        set { Session.Add("totalJustifiedHours", value); }
    }

    public int totalJustifiedMinutes
    {
        get { return (int)Session["totalJustifiedMinutes"]; }
        set { Session.Add("totalJustifiedMinutes", value); }
    }

    public DataTable dtEmployeesScalesReport
    {
        get { return (DataTable)Session["dtEmployeesScalesReport"]; }
        set { Session.Add("dtEmployeesScalesReport", value); }
    }

    /// <summary>
    /// A Hashtable stored under "daysDescription". It is null until set.
    /// </summary>
    public Hashtable daysDescription
    {
        get { return (Hashtable)Session["daysDescription"]; }
        set { Session.Add("daysDescription", value); }
    }

    /// <summary>
    /// Same "dtEmployees" key as _dtEmployees.
    /// </summary>
    public DataTable dtEmployees
    {
        get { return (DataTable)Session["dtEmployees"]; }
        set { Session.Add("dtEmployees", value); }
    }

    public DataTable result2
    {
        get { return (DataTable)Session["result2"]; }
        set { Session.Add("result2", value); }
    }

    public DataTable dtResume2
    {
        get { return (DataTable)Session["dtResume2"]; }
        set { Session.Add("dtResume2", value); }
    }

    public DataTable schedulesDetails
    {
        get { return (DataTable)Session["schedulesDetails"]; }
        set { Session.Add("schedulesDetails", value); }
    }

    public DataTable dtReasonsDetails
    {
        get { return (DataTable)Session["dtReasonsDetails"]; }
        set { Session.Add("dtReasonsDetails", value); }
    }

    public DataTable result3
    {
        get { return (DataTable)Session["result3"]; }
        set { Session.Add("result3", value); }
    }

    /// <summary>
    /// firstDayWeek, lastDayWeek and lastWeekCount are ints without defaults.
    /// </summary>
    public int firstDayWeek
    {
        get { return (int)Session["firstDayWeek"]; }
        set { Session.Add("firstDayWeek", value); }
    }

    public int lastDayWeek
    {
        get { return (int)Session["lastDayWeek"]; }
        set { Session.Add("lastDayWeek", value); }
    }

    public int lastWeekCount
    {
        get { return (int)Session["lastWeekCount"]; }
        set { Session.Add("lastWeekCount", value); }
    }

    public DataTable dtResume3
    {
        get { return (DataTable)Session["dtResume3"]; }
        set { Session.Add("dtResume3", value); }
    }

    public DataTable dtReportAbsenteeism
    {
        get { return (DataTable)Session["dtReportAbsenteeism"]; }
        set { Session.Add("dtReportAbsenteeism", value); }
    }

    /// <summary>
    /// The absenteeism totals are doubles, except totalAbsenteeismCount, which is an int. Each must
    /// be stored with its own type before it is read.
    /// </summary>
    public double totalAbs
    {
        get { return (double)Session["totalAbs"]; }
        set { Session.Add("totalAbs", value); }
    }

    public double totalFault
    {
        get { return (double)Session["totalFault"]; }
        set { Session.Add("totalFault", value); }
    }

    public double totalDelays
    {
        get { return (double)Session["totalDelays"]; }
        set { Session.Add("totalDelays", value); }
    }

    public double totalAbsences
    {
        get { return (double)Session["totalAbsences"]; }
        set { Session.Add("totalAbsences", value); }
    }

    public double totalAbsenteeism
    {
        get { return (double)Session["totalAbsenteeism"]; }
        set { Session.Add("totalAbsenteeism", value); }
    }

    public int totalAbsenteeismCount
    {
        get { return (int)Session["totalAbsenteeismCount"]; }
        set { Session.Add("totalAbsenteeismCount", value); }
    }

    public DataTable selectedDevices
    {
        get { return (DataTable)Session["selectedDevices"]; }
        set { Session.Add("selectedDevices", value); }
    }

    #endregion


    public DataTable dtResultMovementsZones
    {
        get { return (DataTable)Session["dtResultMovementsZones"]; }
        set { Session.Add("dtResultMovementsZones", value); }
    }

    public DataTable selectedZones
    {
        get { return (DataTable)Session["selectedZones"]; }
        set { Session.Add("selectedZones", value); }
    }

    public DataTable dtZones
    {
        get { return (DataTable)Session["dtZones"]; }
        set { Session.Add("dtZones", value); }
    }

    public DataTable dtResultReportDeviceMoviments
    {
        get { return (DataTable)Session["dtResultReportDeviceMoviments"]; }
        set { Session.Add("dtResultReportDeviceMoviments", value); }
    }

    public DataTable emplToShow
    {
        get { return (DataTable)Session["emplToShow"]; }
        set { Session.Add("emplToShow", value); }
    }

    /// <summary>
    /// Int without a default under "totalFinal".
    /// </summary>
    public int totalFinal
    {
        get { return (int)Session["totalFinal"]; }
        set { Session.Add("totalFinal", value); }
    }
    public DataTable export
    {
        get { return (DataTable)Session["export"]; }
        set { Session.Add("export", value); }
    }

    public DataTable dtResult9
    {
        get { return (DataTable)Session["dtResult9"]; }
        set { Session.Add("dtResult9", value); }
    }

    public DataTable resultTotals
    {
        get { return (DataTable)Session["resultTotals"]; }
        set { Session.Add("resultTotals", value); }
    }

    public DataTable selectedMonths
    {
        get { return (DataTable)Session["selectedMonths"]; }
        set { Session.Add("selectedMonths", value); }
    }

    public DataTable dtResultVacacions
    {
        get { return (DataTable)Session["dtResultVacacions"]; }
        set { Session.Add("dtResultVacacions", value); }
    }

    public DataTable dtSelectedDepartments
    {
        get { return (DataTable)Session["dtSelectedDepartments"]; }
        set { Session.Add("dtSelectedDepartments", value); }
    }

    public string idScalesEdit
    {
        get { return (string)Session["idScalesEdit"]; }
        set { Session.Add("idScalesEdit", value); }
    }

    /// <summary>
    /// Holds an array of DataRow, not a table.
    /// </summary>
    public DataRow[] dtProfile
    {
        get { return (DataRow[])Session["dtProfile"]; }
        set { Session.Add("dtProfile", value); }
    }

    public DataTable dtSchedules
    {
        get { return (DataTable)Session["dtSchedules"]; }
        set { Session.Add("dtSchedules", value); }
    }

    public DataTable dtProfiles
    {
        get { return (DataTable)Session["dtProfiles"]; }
        set { Session.Add("dtProfiles", value); }
    }

    public DataTable profileMonthSchedules
    {
        get { return (DataTable)Session["profileMonthSchedules"]; }
        set { Session.Add("profileMonthSchedules", value); }
    }

    public string selectedProfile
    {
        get { return (string)Session["selectedProfile"]; }
        set { Session.Add("selectedProfile", value); }
    }

    public string idSelectedMonthSchedule
    {
        get { return (string)Session["idSelectedMonthSchedule"]; }
        set { Session.Add("idSelectedMonthSchedule", value); }
    }

    public DataTable sessionDataTableBreaks
    {
        get { return (DataTable)Session["sessionDataTableBreaks"]; }
        set { Session.Add("sessionDataTableBreaks", value); }
    }

    public DataTable DtScheduleDetails
    {
        get { return (DataTable)Session["DtScheduleDetails"]; }
        set { Session.Add("DtScheduleDetails", value); }
    }

    /// <summary>
    /// Int without a default, so it must be set before the first read.
    /// </summary>
    public int sessionCount
    {
        get { return (int)Session["sessionCount"]; }
        set { Session.Add("sessionCount", value); }
    }

    public string sessionSelBreakId
    {
        get { return (string)Session["sessionSelBreakId"]; }
        set { Session.Add("sessionSelBreakId", value); }
    }

    public string idDepartmentFormConsultAbsences
    {
        get { return (string)Session["idDepartmentFormConsultAbsences"]; }
        set { Session.Add("idDepartmentFormConsultAbsences", value); }
    }

    public DataTable dtEmpl
    {
        get { return (DataTable)Session["dtEmpl"]; }
        set { Session.Add("dtEmpl", value); }
    }


    public string sessionIdSchedulesChange
    {
        get { return (string)Session["sessionIdSchedulesChange"]; }
        set { Session.Add("sessionIdSchedulesChange", value); }
    }

    public string sessionIdPrimarySchedule
    {
        get { return (string)Session["sessionIdPrimarySchedule"]; }
        set { Session.Add("sessionIdPrimarySchedule", value); }
    }

    public DataTable sessionDtNotTrated
    {
        get { return (DataTable)Session["sessionDtNotTrated"]; }
        set { Session.Add("sessionDtNotTrated", value); }
    }

    public DataTable sessionSchedulesDataTable
    {
        get { return (DataTable)(Session["sessionSchedulesDataTable"]); }
        set { Session.Add("sessionSchedulesDataTable", value); }
    }
    /// <summary>
    /// DateTime without a default under "sessionSelDate".
    /// </summary>
    public DateTime sessionSelDate
    {
        get { return (DateTime)Session["sessionSelDate"]; }
        set { Session.Add("sessionSelDate", value); }
    }

    public string sessionSelIdSchedule
    {
        get { return (string)Session["sessionSelIdSchedule"]; }
        set { Session.Add("sessionSelIdSchedule", value); }
    }

    public DataTable sessionSchedules
    {
        get { return (DataTable)Session["sessionSchedules"]; }
        set { Session.Add("sessionSchedules", value); }
    }

    public DataTable sequence
    {
        get { return (DataTable)Session["sequence"]; }
        set { Session.Add("sequence", value); }
    }

    public DataTable schedules
    {
        get { return (DataTable)Session["schedules"]; }
        set { Session.Add("schedules", value); }
    }

    /// <summary>
    /// The schedule Hashtables (scheduleAux, allSSEId, allSSE, allSeqSchedulesAux, allSSE2,
    /// schedulesAux2) are separate keys that hold untyped entries.
    /// </summary>
    public Hashtable scheduleAux
    {
        get { return (Hashtable)Session["scheduleAux"]; }
        set { Session.Add("scheduleAux", value); }
    }

    public Hashtable allSSEId
    {
        get { return (Hashtable)Session["allSSEId"]; }
        set { Session.Add("allSSEId", value); }
    }

    public Hashtable allSSE
    {
        get { return (Hashtable)Session["allSSE"]; }
        set { Session.Add("allSSE", value); }
    }

    /// <summary>
    /// minWorkHours, entryHours and exitHours are protected, so only derived pages can reach them.
    /// </summary>
    protected string minWorkHours
    {
        get { return (string)Session["minWorkHours"]; }
        set { Session.Add("minWorkHours", value); }
    }

    protected string entryHours
    {
        get { return (string)Session["entryHours"]; }
        set { Session.Add("entryHours", value); }
    }

    protected string exitHours
    {
        get { return (string)Session["exitHours"]; }
        set { Session.Add("exitHours", value); }
    }

    public DataTable dtSchedule
    {
        get { return (DataTable)Session["dtSchedule"]; }
        set { Session.Add("dtSchedule", value); }
    }

    public Hashtable allSeqSchedulesAux
    {
        get { return (Hashtable)Session["allSeqSchedulesAux"]; }
        set { Session.Add("allSeqSchedulesAux", value); }
    }

    public Hashtable allSSE2
    {
        get { return (Hashtable)Session["allSSE2"]; }
        set { Session.Add("allSSE2", value); }
    }

    public string idSelectedSS
    {
        get { return (string)Session["idSelectedSS"]; }
        set { Session.Add("idSelectedSS", value); }
    }

    public DataTable sequence2
    {
        get { return (DataTable)Session["sequence2"]; }
        set { Session.Add("sequence2", value); }
    }

    public Hashtable schedulesAux2
    {
        get { return (Hashtable)Session["schedulesAux2"]; }
        set { Session.Add("schedulesAux2", value); }
    }

    public DataTable sessionSchedules2
    {
        get { return (DataTable)Session["sessionSchedules2"]; }
        set { Session.Add("sessionSchedules2", value); }
    }

    public DataTable dtScalesSchedules
    {
        get { return (DataTable)(Session["dtScalesSchedules"]); }
        set { Session.Add("dtScalesSchedules", value); }
    }

    public DataTable dtScalesServicesRules
    {
        get { return (DataTable)(Session["dtScalesServicesRules"]); }
        set { Session.Add("dtScalesServicesRules", value); }
    }


    /// <summary>
    /// Single DataRow kept under the key spelled "drScaleScervices".
    /// </summary>
    public DataRow drScaleScervices
    {
        get { return (DataRow)Session["drScaleScervices"]; }
        set { Session.Add("drScaleScervices", value); }
    }

    public DataTable dtServices
    {
        get { return (DataTable)Session["dtServices"]; }
        set { Session.Add("dtServices", value); }
    }

    /// <summary>
    /// Table under the key spelled "shedules", which is different from the "schedules" key of the
    /// schedules property.
    /// </summary>
    public DataTable shedules
    {
        get { return (DataTable)Session["shedules"]; }
        set { Session.Add("shedules", value); }
    }

    public DataTable schedulesDt
    {
        get { return (DataTable)Session["schedulesDt"]; }
        set { Session.Add("schedulesDt", value); }
    }

    public DataTable scalesServices
    {
        get { return (DataTable)Session["scalesServices"]; }
        set { Session.Add("scalesServices", value); }
    }

    public DataTable dtScales
    {
        get { return (DataTable)Session["dtScales"]; }
        set { Session.Add("dtScales", value); }
    }

    public DataTable dtRules
    {
        get { return (DataTable)Session["dtRules"]; }
        set { Session.Add("dtRules", value); }
    }


    /// <summary>
    /// Maps a string key to a list of strings. It is null until a page stores one.
    /// </summary>
    public Dictionary<string, List<string>> scheduleDays
    {
        get { return (Dictionary<string, List<string>>)Session["scheduleDays"]; }
        set { Session.Add("scheduleDays", value); }
    }

    /// <summary>
    /// Maps a string key to a float. It is null until set.
    /// </summary>
    public Dictionary<string, float> shiftHours
    {
        get { return (Dictionary<string, float>)Session["shiftHours"]; }
        set { Session.Add("shiftHours", value); }
    }

    /// <summary>
    /// A two-dimensional string array kept whole in the session.
    /// </summary>
    public string[,] warningList
    {
        get { return (string[,])Session["warningList"]; }
        set { Session.Add("warningList", value); }
    }

    public Hashtable empSchedule
    {
        get { return (Hashtable)Session["empSchedule"]; }
        set { Session.Add("empSchedule", value); }
    }

    public string idScalesServices
    {
        get { return (string)Session["idScalesServices"]; }
        set { Session.Add("idScalesServices", value); }
    }

    /// <summary>
    /// startDate and endDate use short, general keys and have no defaults, so reading either unset
    /// throws.
    /// </summary>
    public DateTime startDate
    {
        get { return (DateTime)Session["startDate"]; }
        set { Session.Add("startDate", value); }
    }

    public DateTime endDate
    {
        get { return (DateTime)Session["endDate"]; }
        set { Session.Add("endDate", value); }
    }

    /// <summary>
    /// Bool without a default under "ScaleChanged".
    /// </summary>
    public bool ScaleChanged
    {
        get { return (bool)Session["ScaleChanged"]; }
        set { Session.Add("ScaleChanged", value); }
    }

    public DataTable dtScalesAbsences
    {
        get { return (DataTable)Session["dtScalesAbsences"]; }
        set { Session.Add("dtScalesAbsences", value); }
    }

    public DataTable dtScalesWorkResume
    {
        get { return (DataTable)Session["dtScalesWorkResume"]; }
        set { Session.Add("dtScalesWorkResume", value); }
    }

    public DataTable dtScalesVacations
    {
        get { return (DataTable)Session["dtScalesVacations"]; }
        set { Session.Add("dtScalesVacations", value); }
    }

    public DataTable dtScalesEmployees
    {
        get { return (DataTable)Session["dtScalesEmployees"]; }
        set { Session.Add("dtScalesEmployees", value); }
    }

    public DataTable sessionDataTableServices
    {
        get { return (DataTable)Session["sessionDataTableServices"]; }
        set { Session.Add("sessionDataTableServices", value); }
    }

    public DataTable dtTask
    {
        get { return (DataTable)Session["dtTask"]; }
        set { Session.Add("dtTask", value); }
    }

    /// <summary>
    /// The key is "iconPathMachines"; iconFileName and iconFileBytes also use keys ending in
    /// "Machines".
    /// </summary>
    public string iconPath
    {
        get { return (string)(Session["iconPathMachines"]); }
        set { Session.Add("iconPathMachines", value); }
    }

    public string iconFileName
    {
        get { return (string)(Session["iconFileNameMachines"]); }
        set { Session.Add("iconFileNameMachines", value); }
    }

    public byte[] iconFileBytes
    {
        get { return (byte[])Session["iconFileBytesMachines"]; }
        set { Session.Add("iconFileBytesMachines", value); }
    }

    public DataTable sessionDataTableMachines
    {
        get { return (DataTable)Session["sessionDataTableMachines"]; }
        set { Session.Add("sessionDataTableMachines", value); }
    }

    public DataTable dtEmployeesAvailable
    {
        get { return (DataTable)Session["dtEmployeesAvailable"]; }
        set { Session.Add("dtEmployeesAvailable", value); }
    }

    #region TaskManagementSectors
    //Lista de id dos setores dos movimentos de equipa a editar
    public string idSectorsMovements
    {
        get { return (string)Session["idSectorsMovements"]; }
        set { Session.Add("idSectorsMovements", value); }
    }

    public DataRow drTaskManagementSectors
    {
        get { return (DataRow)Session["drTaskManagementSectors"]; }
        set { Session.Add("drTaskManagementSectors", value); }
    }

    public string idTaskManagementSectors
    {
        get { return (string)Session["idTaskManagementSectors"]; }
        set { Session.Add("idTaskManagementSectors", value); }
    }

    public DataTable dtDepartmentsEmployeesBySectorTree
    {
        get { return (DataTable)Session["dtDepartmentsEmployeesBySectorTree"]; }
        set { Session.Add("dtDepartmentsEmployeesBySectorTree", value); }
    }

    #endregion

    public string idTaskManagementEmployeesOrMachinesMovements
    {
        get { return (string)Session["idTaskManagementEmployeesOrMachinesMovements"]; }
        set { Session.Add("idTaskManagementEmployeesOrMachinesMovements", value); }
    }

    public DataTable dtReportTaskManagement
    {
        get { return (DataTable)Session["dtReportTaskManagement"]; }
        set { Session.Add("dtReportTaskManagement", value); }
    }

    public DataTable selectedTaks
    {
        get { return (DataTable)Session["selectedTaks"]; }
        set { Session.Add("selectedTaks", value); }
    }

    public DataTable dtCostCenters
    {
        get { return (DataTable)Session["dtCostCenters"]; }
        set { Session.Add("dtCostCenters", value); }
    }

    #region Report Task Management

    public DataTable dtFilterTasks
    {
        get { return (DataTable)Session["dtFilterTasks"]; }
        set { Session.Add("dtFilterTasks", value); }
    }

    public DataTable resultReportTaskManagementByDepartment
    {
        get { return (DataTable)Session["resultReportTaskManagementByDepartment"]; }
        set { Session.Add("resultReportTaskManagementByDepartment", value); }
    }

    public DataTable selectCostCenter
    {
        get { return (DataTable)Session["selectCostCenter"]; }
        set { Session.Add("selectCostCenter", value); }
    }

    public DataTable resultHoursPerTaskPerSectors
    {
        get { return (DataTable)Session["resultHoursPerTaskPerSectors"]; }
        set { Session.Add("resultHoursPerTaskPerSectors", value); }
    }

    public DataTable resultEmployeesBySectors
    {
        get { return (DataTable)Session["resultEmployeesBySectors"]; }
        set { Session.Add("resultEmployeesBySectors", value); }
    }

    public DataTable resultHoursPerSectors
    {
        get { return (DataTable)Session["resultHoursPerSectors"]; }
        set { Session.Add("resultHoursPerSectors", value); }
    }

    public DataTable _dtSectors
    {
        get { return (DataTable)Session["_dtSectors"]; }
        set { Session.Add("_dtSectors", value); }
    }

    public DataTable resultMachinesBySectors
    {
        get { return (DataTable)Session["resultMachinesBySectors"]; }
        set { Session.Add("resultMachinesBySectors", value); }
    }

    public DataTable _dtMachines
    {
        get { return (DataTable)Session["_dtMachines"]; }
        set { Session.Add("_dtMachines", value); }
    }
    #endregion

    /// <summary>
    /// Convert.ToInt32 turns a missing value into 0, so the first read works before anything has
    /// stored it.
    /// </summary>
    public int lastNumber
    {
        get { return Convert.ToInt32(Session["lastNumber"]); }
        set { Session.Add("lastNumber", value); }
    }

    public DataTable dtEmployeesSectorsAddMovements
    {
        get { return (DataTable)Session["dtEmployeesSectorsAddMovements"]; }
        set { Session.Add("dtEmployeesSectorsAddMovements", value); }
    }

    public DataTable dtSectors
    {
        get { return (DataTable)Session["dtSectors"]; }
        set { Session.Add("dtSectors", value); }
    }

    public DataTable dtSector
    {
        get { return (DataTable)Session["dtSector"]; }
        set { Session.Add("dtSector", value); }
    }

    public DataTable dtSectorsMovements
    {
        get { return (DataTable)Session["dtSectorsMovements"]; }
        set { Session.Add("dtSectorsMovements", value); }
    }

    /// <summary>
    /// Same key "dtTasks" as the dtTasks property, so both names share one table.
    /// </summary>
    public DataTable DtTasks
    {
        get { return (DataTable)Session["dtTasks"]; }
        set { Session.Add("dtTasks", value); }
    }

    public DataTable sessionDataTableTaskManagement
    {
        get { return (DataTable)Session["sessionDataTableTaskManagement"]; }
        set { Session.Add("sessionDataTableTaskManagement", value); }
    }

    public DataTable dtTaskManagementMovements
    {
        get { return (DataTable)Session["dtTaskManagementMovements"]; }
        set { Session.Add("dtTaskManagementMovements", value); }
    }

    public string idEmployeeTaskManagementMovements
    {
        get { return (string)Session["idEmployeeTaskManagementMovements"]; }
        set { Session.Add("idEmployeeTaskManagementMovements", value); }
    }

    /// <summary>
    /// Month and year ints for task management, with no defaults.
    /// </summary>
    public int monthTaskManagementMovements
    {
        get { return (int)Session["monthTaskManagementMovements"]; }
        set { Session.Add("monthTaskManagementMovements", value); }
    }

    public int yearTaskManagementMovements
    {
        get { return (int)Session["yearTaskManagementMovements"]; }
        set { Session.Add("yearTaskManagementMovements", value); }
    }

    public DataTable dtTaskManagementMovementsValidation
    {
        get { return (DataTable)Session["dtTaskManagementMovementsValidation"]; }
        set { Session.Add("dtTaskManagementMovementsValidation", value); }
    }

    public DataTable dtTaskManagementMovementsWeekView
    {
        get { return (DataTable)Session["dtTaskManagementMovementsWeekView"]; }
        set { Session.Add("dtTaskManagementMovementsWeekView", value); }
    }

    public DataTable sessionDataTableTaskManagementProfile
    {
        get { return (DataTable)Session["sessionDataTableTaskManagementProfile"]; }
        set { Session.Add("sessionDataTableTaskManagementProfile", value); }
    }

    public DataTable dtTaskManagementSectors
    {
        get { return (DataTable)Session["dtTaskManagementSectors"]; }
        set { Session.Add("dtTaskManagementSectors", value); }
    }

    public DataTable dtTaskManagementSectorsMovements
    {
        get { return (DataTable)Session["dtTaskManagementSectorsMovements"]; }
        set { Session.Add("dtTaskManagementSectorsMovements", value); }
    }

    public DataTable dtTaskManagementSectorsMovementsSimple
    {
        get { return (DataTable)Session["dtTaskManagementSectorsMovementsSimple"]; }
        set { Session.Add("dtTaskManagementSectorsMovementsSimple", value); }
    }

    public DataTable dtTaskManagementSectorsValidationEdit
    {
        get { return (DataTable)Session["dtTaskManagementSectorsValidationEdit"]; }
        set { Session.Add("dtTaskManagementSectorsValidationEdit", value); }
    }

    public DataTable sessionDataTableTaskManagementUnits
    {
        get { return (DataTable)Session["sessionDataTableTaskManagementUnits"]; }
        set { Session.Add("sessionDataTableTaskManagementUnits", value); }
    }
    public DataTable dtTeleworkMovements
    {
        get { return (DataTable)Session["dtTeleworkMovements"]; }
        set { Session.Add("dtTeleworkMovements", value); }
    }

    public DataTable dtTeleworkPictures
    {
        get { return (DataTable)Session["dtTeleworkPictures"]; }
        set { Session.Add("dtTeleworkPictures", value); }
    }

    public DataTable dtRoles
    {
        get { return (DataTable)Session["dtRoles"]; }
        set { Session.Add("dtRoles", value); }
    }

    public DataTable dtFunctions
    {
        get { return (DataTable)Session["dtFunctions"]; }
        set { Session.Add("dtFunctions", value); }
    }

    /// <summary>
    /// Stores an array of DataRow under "drRole".
    /// </summary>
    public DataRow[] drRole
    {
        get { return (DataRow[])Session["drRole"]; }
        set { Session.Add("drRole", value); }
    }

    public DataTable _functionsDataTable
    {
        get { return (DataTable)Session["_functionsDataTable"]; }
        set { Session.Add("_functionsDataTable", value); }
    }

    public string idRoles
    {
        get { return (string)Session["idRoles"]; }
        set { Session.Add("idRoles", value); }
    }

    public string idCopyRole
    {
        get { return (string)Session["idCopyRole"]; }
        set { Session.Add("idCopyRole", value); }
    }

    #region Documentos Colaborador

    #region Avisos
    public DataTable dtWarning
    {
        get { return (DataTable)Session["dtWarning"]; }
        set { Session.Add("dtWarning", value); }
    }

    public string warningPath
    {
        get { return (string)Session["warningPath"]; }
        set { Session.Add("warningPath", value); }
    }

    public DataTable dtAllEmployeesWarnings
    {
        get { return (DataTable)Session["dtAllEmployeesWarnings"]; }
        set { Session.Add("dtAllEmployeesWarnings", value); }
    }

    public DataTable DtDefaultEmployeeWarningsEdit
    {
        get { return (DataTable)Session["DtDefaultEmployeeWarningsEdit"]; }
        set { Session.Add("DtDefaultEmployeeWarningsEdit", value); }
    }
    #endregion

    #region Pedidos Colaborador
    public DataTable dtWarningsDocumentsEmployees
    {
        get { return (DataTable)Session["dtWarningsDocumentsEmployees"]; }
        set { Session.Add("dtWarningsDocumentsEmployees", value); }
    }

    public DataTable dtWarnings
    {
        get { return (DataTable)Session["dtWarnings"]; }
        set { Session.Add("dtWarnings", value); }
    }
    #endregion

    #endregion

    #region Gestão de Férias
    public DataTable dtAllAbsencesToApprove
    {
        get
        {
            return (DataTable)Session["dtAllAbsencesToApprove"];
        }
        set
        {
            Session.Add("dtAllAbsencesToApprove", value);
        }
    }

    public DataTable dtOlderVacations
    {
        get
        {
            return (DataTable)Session["dtOlderVacations"];
        }
        set
        {
            Session.Add("dtOlderVacations", value);
        }
    }

    public DataTable dtVacationsAdmin
    {
        get
        {
            return (DataTable)Session["dtVacationsAdmin"];
        }
        set
        {
            Session.Add("dtVacationsAdmin", value);
        }
    }

    public string idEmpVacSel
    {
        get { return (string)Session["idEmpVacSel"]; }
        set { Session.Add("idEmpVacSel", value); }
    }

    public string idDepVacSel
    {
        get { return (string)Session["idDepVacSel"]; }
        set { Session.Add("idDepVacSel", value); }
    }

    /// <summary>
    /// Int without a default under "yearVacSel".
    /// </summary>
    public int yearVacSel
    {
        get { return (int)Session["yearVacSel"]; }
        set { Session.Add("yearVacSel", value); }
    }
    #endregion

    #region Absences

    public DataTable dtTrackingRequest
    {
        get
        {
            return (DataTable)Session["dtTrackingRequest"];
        }
        set
        {
            Session.Add("dtTrackingRequest", value);
        }
    }

    public DataTable dtAllAbsences
    {
        get { return (DataTable)Session["dtAllAbsences"]; }
        set
        {
            Session.Add("dtAllAbsences", value);
        }
    }

    public DataTable dtJustifications
    {
        get
        {
            return (DataTable)Session["dtJustifications"];
        }
        set
        {
            Session.Add("dtJustifications", value);
        }
    }

    /// <summary>
    /// dtMes and dtMes1 to dtMes12 are thirteen independent keys; none aliases another.
    /// </summary>
    public DataTable dtMes
    {
        get
        {
            return (DataTable)Session["dtMes"];
        }
        set
        {
            Session.Add("dtMes", value);
        }
    }

    public DataTable dtAbsencesVacations
    {
        get { return (DataTable)Session["dtAbsencesVacations"]; }
        set { Session.Add("dtAbsencesVacations", value); }
    }
    public DataTable dtDepartmentVacations
    {
        get { return (DataTable)Session["dtDepartmentVacations"]; }
        set { Session.Add("dtDepartmentVacations", value); }
    }

    /// <summary>
    /// Dictionary from string to string. It is null until set.
    /// </summary>
    public Dictionary<string, string> conflictList
    {
        get { return (Dictionary<string, string>)Session["conflictList"]; }
        set
        {
            Session.Add("conflictList", value);
        }
    }
    public Dictionary<string, string> dicNameApprovals
    {
        get { return (Dictionary<string, string>)Session["dicNameApprovals"]; }
        set
        {
            Session.Add("dicNameApprovals", value);
        }
    }

    /// <summary>
    /// Dictionary from string to DataRow. The rows keep their tables reachable while stored.
    /// </summary>
    public Dictionary<string, DataRow> absencesList
    {
        get { return (Dictionary<string, DataRow>)Session["absencesList"]; }
        set { Session.Add("absencesList", value); }
    }

    public DataTable dtMes1
    {
        get
        {
            return (DataTable)Session["dtMes1"];
        }
        set
        {
            Session.Add("dtMes1", value);
        }
    }

    public DataTable dtMes2
    {
        get
        {
            return (DataTable)Session["dtMes2"];
        }
        set
        {
            Session.Add("dtMes2", value);
        }
    }

    public DataTable dtMes3
    {
        get
        {
            return (DataTable)Session["dtMes3"];
        }
        set
        {
            Session.Add("dtMes3", value);
        }
    }

    public DataTable dtMes4
    {
        get
        {
            return (DataTable)Session["dtMes4"];
        }
        set
        {
            Session.Add("dtMes4", value);
        }
    }

    public DataTable dtMes5
    {
        get
        {
            return (DataTable)Session["dtMes5"];
        }
        set
        {
            Session.Add("dtMes5", value);
        }
    }

    public DataTable dtMes6
    {
        get
        {
            return (DataTable)Session["dtMes6"];
        }
        set
        {
            Session.Add("dtMes6", value);
        }
    }

    public DataTable dtMes7
    {
        get
        {
            return (DataTable)Session["dtMes7"];
        }
        set
        {
            Session.Add("dtMes7", value);
        }
    }

    public DataTable dtMes8
    {
        get
        {
            return (DataTable)Session["dtMes8"];
        }
        set
        {
            Session.Add("dtMes8", value);
        }
    }

    public DataTable dtMes9
    {
        get
        {
            return (DataTable)Session["dtMes9"];
        }
        set
        {
            Session.Add("dtMes9", value);
        }
    }

    public DataTable dtMes10
    {
        get
        {
            return (DataTable)Session["dtMes10"];
        }
        set
        {
            Session.Add("dtMes10", value);
        }
    }

    public DataTable dtMes11
    {
        get
        {
            return (DataTable)Session["dtMes11"];
        }
        set
        {
            Session.Add("dtMes11", value);
        }
    }

    public DataTable dtMes12
    {
        get
        {
            return (DataTable)Session["dtMes12"];
        }
        set
        {
            Session.Add("dtMes12", value);
        }
    }

    public DataTable dtPolygons
    {
        get { return (DataTable)Session["dtPolygons"]; }
        set { Session.Add("dtPolygons", value); }
    }

    /// <summary>
    /// A typed list of Polygons under the key "Polignos".
    /// </summary>
    public List<Polygons> Polignos
    {
        get { return (List<Polygons>)Session["Polignos"]; }
        set { Session.Add("Polignos", value); }
    }

    #endregion

    public DataTable dtEmployeesChangesReport
    {
        get { return (DataTable)Session["dtEmployeesChangesReport"]; }
        set { Session.Add("dtEmployeesChangesReport", value); }
    }

    /// <summary>
    /// A missing key yields a new empty list that is not stored, so adding to the returned list is
    /// lost unless the list is assigned back through the setter.
    /// </summary>
    public List<string> ListEmployeesSelected
    {
        get
        {
            if (Session["ListEmployeesSelected"] == null)
                return new List<string>();
            return (List<string>)Session["ListEmployeesSelected"];
        }
        set
        {
            Session.Add("ListEmployeesSelected", value);
        }
    }

    /// <summary>
    /// StartDateFilters and EndDateFilters are DateTimes without defaults, so each must be set
    /// before it is read.
    /// </summary>
    public DateTime StartDateFilters
    {
        get
        {
            return (DateTime)Session["StartDateFilters"];
        }
        set
        {
            Session.Add("StartDateFilters", value);
        }
    }

    public DateTime EndDateFilters
    {
        get
        {
            return (DateTime)Session["EndDateFilters"];
        }
        set
        {
            Session.Add("EndDateFilters", value);
        }
    }

    public DataTable DtIntegrationPowerGest
    {
        get { return (DataTable)Session["DtIntegrationPowerGest"]; }
        set { Session.Add("DtIntegrationPowerGest", value); }
    }

    public DataTable DtIntegrationCentralGest
    {
        get { return (DataTable)Session["DtIntegrationCentralGest"]; }
        set { Session.Add("DtIntegrationCentralGest", value); }
    }

    #region Methods
    /// <summary>
    /// Hooks the handler in the constructor so it runs for every derived page without each page
    /// wiring it.
    /// </summary>
    public BasePage()
    {
        PreInit += new EventHandler(BasePage_PreInit);
    }

    /// <summary>
    /// Runs in PreInit because a master page can only be assigned before Init. If the query string
    /// has a "Login" key, even an empty one like "?Login=", the page switches to the common master
    /// page; without the key, the master page set in markup stays.
    /// </summary>
    void BasePage_PreInit(object sender, EventArgs e)
    {
        if (Request.QueryString["Login"] != null)
        {
            MasterPageFile = "../common/MasterPage.Master";
        }
    }

    /// <summary>
    /// Static so code without a page instance can read the reason given for the last login
    /// redirect. It returns "" when none is stored.
    /// </summary>
    public static string GetMotive()
    {
        return GetLoginValue("loginMotive");
    }
    /// <summary>
    /// Returns the URL stored by RedirectToLoginN, or "" when none is stored.
    /// </summary>
    public static string GetUrl()
    {
        return GetLoginValue("loginUrlResp");
    }

    /// <summary>
    /// Works through HttpContext.Current because it is static. It returns "" when there is no
    /// current request, no session, or no value under the key, so callers never get null.
    /// </summary>
    private static string GetLoginValue(string key)
    {
        HttpContext context = HttpContext.Current;
        if (context == null || context.Session == null || context.Session[key] == null)
            return "";
        return (string)context.Session[key];
    }

    /// <summary>
    /// Writes only when both a request and a session exist; otherwise the value is silently
    /// dropped.
    /// </summary>
    private static void SetLoginValue(string key, string value)
    {
        HttpContext context = HttpContext.Current;
        if (context != null && context.Session != null)
            context.Session[key] = value;
    }

    /// <summary>
    /// Stores the reason and the response URL first and then asks FormsAuthentication to send the
    /// browser to the configured login page, so the login page can read both through GetMotive and
    /// GetUrl.
    /// </summary>
    public static void RedirectToLoginN(string mot, string url)
    {
        SetLoginValue("loginMotive", mot);
        SetLoginValue("loginUrlResp", url);
        FormsAuthentication.RedirectToLoginPage();
    }
    /// <summary>
    /// Sets only the reason, so a URL left by an earlier RedirectToLoginN stays in the session
    /// until LogIn clears it.
    /// </summary>
    public static void RedirectToLogin(string mot)
    {
        SetLoginValue("loginMotive", mot);
        FormsAuthentication.RedirectToLoginPage();

    }

    /// <summary>
    /// Resets both login values to "" rather than removing them, which makes GetMotive and GetUrl
    /// return "" afterwards.
    /// </summary>
    public static void LogIn()
    {
        SetLoginValue("loginMotive", "");
        SetLoginValue("loginUrlResp", "");
    }

    /// <summary>
    /// Matches a plain decimal with a dot: "12", "1.5" and ".5" pass, while "1,5", "-3" and "1."
    /// fail. Like the other checks below, a null input throws, because Regex.IsMatch does not
    /// accept null.
    /// </summary>
    public bool IsNumeric(string inputString)
    {
        string pattern = @"^((\b[0-9]+)?\.)?[0-9]+\b$";
        return System.Text.RegularExpressions.Regex.IsMatch(inputString, pattern);
    }

    /// <summary>
    /// Uses a comma as the decimal mark: "8", "7,5" and ",5" pass, while "7.5" and "7," fail. An
    /// empty string fails because the pattern needs at least one digit.
    /// </summary>
    public bool IsValidMinWorkHour(string inputString)
    {
        string pattern = @"^([0-9]*\,[0-9]+|[0-9]+)$";
        return System.Text.RegularExpressions.Regex.IsMatch(inputString, pattern);
    }

    /// <summary>
    /// Only digits are allowed, so "0" and "007" pass while "", "+5" and "5.0" fail. There is no
    /// upper bound, so a very long digit string still passes.
    /// </summary>
    public bool IsPositiveNumeric(string inputString)
    {
        string pattern = @"^\d+$";
        return System.Text.RegularExpressions.Regex.IsMatch(inputString, pattern);
    }

    /// <summary>
    /// Allows 1 to 40 characters that are letters in any script, apostrophes, hyphens or
    /// whitespace. Digits fail, and so does a 41-character name.
    /// </summary>
    public bool IsName(string inputString)
    {
        string pattern = @"^[\p{L}'\-\s]{1,40}$";
        return System.Text.RegularExpressions.Regex.IsMatch(inputString, pattern);
    }

    /// <summary>
    /// The pattern has no anchors, so it only checks that the input contains a dd/mm/yyyy-like run
    /// somewhere, with years 1900 to 2099. Each separator can be "-", space, "/" or ".", the two
    /// separators need not match, and the day is not checked against the month.
    /// </summary>
    public bool IsDate(string inputString)
    {
        string pattern = @"(0[1-9]|[12][0-9]|3[01])[- /.](0[1-9]|1[012])[- /.](19|20)\d\d";
        return System.Text.RegularExpressions.Regex.IsMatch(inputString, pattern);
    }
    public bool IsEmail(string inputString)
    {
        string pattern = @"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*([,;]\s*\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)*$";
        return System.Text.RegularExpressions.Regex.IsMatch(inputString, pattern);
    }

    /// <summary>
    /// Requires the input to start with http, https, ftp or ftps followed by "://" and a host that
    /// begins and ends with a letter or digit.
    /// </summary>
    public bool IsValidURL(string inputString)
    {
        string pattern = @"^(ht|f)tp(s?)\:\/\/[0-9a-zA-Z]([-.\w]*[0-9a-zA-Z])*(:(0-9)*)*(\/?)([a-zA-Z0-9\-\.\?\,\'\/\\\+&amp;%\$#_]*)?$";
        return System.Text.RegularExpressions.Regex.IsMatch(inputString, pattern);
    }

    /// <summary>
    /// Unanchored, so it succeeds when the input contains three digits, then a hyphen or any amount
    /// of whitespace, then six digits, for example "212 345678" or "212-345678". Longer strings
    /// that contain such a run also pass.
    /// </summary>
    public bool IsPhoneNumber(string inputString)
    {
        string pattern = @"(?<Number>\d{3}(?:-|\s*)\d{6})";
        return System.Text.RegularExpressions.Regex.IsMatch(inputString, pattern);
    }

    // An uploaded file of a type the web server runs is not saved under the site
    protected static bool IsBlockedExtension(string fileName)
    {
        // The list is compared in lower case, so it must stay lower case with leading dots.
        string[] blockedExtensions = { ".asp", ".aspx", ".ascx", ".ashx", ".asmx", ".asax", ".asa", ".axd", ".svc", ".config", ".cshtml", ".vbhtml", ".master", ".shtml", ".shtm", ".stm", ".cer", ".rem", ".soap", ".xamlx", ".dll", ".exe" };
        // Trailing dots and spaces are trimmed before the extension is taken and lowered, so
        // "page.ASPX. " becomes ".aspx" and is blocked. Only the last extension counts:
        // "page.aspx.txt" yields ".txt" and is not blocked. A null fileName throws.
        return Array.IndexOf(blockedExtensions, System.IO.Path.GetExtension(fileName.TrimEnd('.', ' ')).ToLowerInvariant()) >= 0;
    }

    // An hours total "HH:mm", past 24 hours too
    protected static TimeSpan ParseHours(string value)
    {
        // The value must contain a colon: "27:30" becomes 27 hours 30 minutes, which is one day
        // and 3:30. Missing parts throw IndexOutOfRangeException, and non-numeric parts throw
        // FormatException.
        string[] parts = value.Split(':');
        return new TimeSpan(int.Parse(parts[0]), int.Parse(parts[1]), 0);
    }

    // An hours total as "HH:mm", its whole days counted in the hours
    protected static string FormatHours(TimeSpan value)
    {
        // Whole days are folded into the hours through TotalHours, so 1.03:30 gives 27 and then
        // "27:30". Hours above 99 keep all their digits, as in "100:05".
        return ((int)value.TotalHours).ToString("00") + ":" + value.Minutes.ToString("00");
    }

    /// <summary>
    /// The type picks both the client function to call and the script key. An unknown type keeps
    /// the "AlertInfo" default.
    /// </summary>
    public void ShowAlertBox(string message, string type, string location = "")
    {
        string title = "AlertInfo";
        switch (type)
        {
            case "Error":
                title = "AlertError";
                break;
            case "Warning":
                title = "AlertWarning";
                break;
            case "Info":
                title = "AlertInfo";
                break;
            case "Success":
                title = "AlertSuccess";
                break;
        }

        // With no location, only the alert runs. With a location, the browser navigates there 1500
        // ms after the alert. ScriptManager registers a given type and key only once per response,
        // so a second alert of the same kind in one request is not shown.
        if (location == "")
            ScriptManager.RegisterStartupScript(this, this.GetType(), title, title + "(\"<div>" + message + "</div>\");", true);
        else
            ScriptManager.RegisterStartupScript(this, this.GetType(), title, title + "(\"<div>" + message + "</div>\"); window.setTimeout(function () { window.location='" + location + "'; }, 1500);", true);
    }

    internal string Encript(string word)
    {
        string Key = "<ENCRYPTION_KEY>";
        // Compute the MD5 hash. 
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        byte[] hashBytes = md5.ComputeHash(Encoding.ASCII.GetBytes(Key));
        md5.Clear();
        TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
        tdes.Key = hashBytes;
        tdes.Mode = CipherMode.ECB;
        byte[] clear = Encoding.ASCII.GetBytes(word);
        ICryptoTransform encryptor = tdes.CreateEncryptor();
        byte[] encrypted = encryptor.TransformFinalBlock(clear, 0, clear.Length);

        string encrypedString = Convert.ToBase64String(encrypted);

        return encrypedString;
    }

    /// <summary>
    /// Writes one info line of the form "account: idUser: x, username: y, URL: desc", so whatever
    /// the caller passes as desc appears under the URL label.
    /// </summary>
    protected void SaveLog(string idUser, string userName, string accountID, string desc)
    {
        Shared.Log.Info(string.Format("{0}: idUser: {1}, username: {2}, URL: {3}", accountID, idUser, userName, desc));
    }

    /// <summary>
    /// Looks only at the direct children of the given node, comparing their Name to the id. A match
    /// deeper in the tree returns false.
    /// </summary>
    public bool checkIfNodeExist(TreeViewNode listNodes, string idCompare)
    {
        foreach (var node in listNodes.Nodes)
        {
            if (((TreeViewNode)node).Name == idCompare)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Virtual so a page can replace the choice. EN, FR and ES are tested in that order. The suffix
    /// tests are case-sensitive but the contains tests are not: "en-GB" matches through its
    /// lower-case form, while a bare "en" matches neither and falls through to pt-PT. A null value
    /// also gives pt-PT.
    /// </summary>
    public virtual void setLanguageFromSelect()
    {
        if (languageSession == null)
        {
            //prevent devexpress localization bug (not going back to default language after changing)
            Thread.CurrentThread.CurrentCulture =
                    CultureInfo.GetCultureInfo("pt-PT");
            Thread.CurrentThread.CurrentUICulture =
                    CultureInfo.GetCultureInfo("pt-PT");
        }
        else if (languageSession.EndsWith("EN") || languageSession.ToLower().Contains("en-en") || languageSession.ToLower().Contains("en-gb"))
        {
            Thread.CurrentThread.CurrentCulture =
                     CultureInfo.GetCultureInfo("en-GB");
            Thread.CurrentThread.CurrentUICulture =
                   CultureInfo.GetCultureInfo("en-GB");
        }
        else if (languageSession.EndsWith("FR") || languageSession.ToLower().Contains("fr-fr"))
        {
            Thread.CurrentThread.CurrentCulture =
                     CultureInfo.GetCultureInfo("fr-FR");
            Thread.CurrentThread.CurrentUICulture =
                   CultureInfo.GetCultureInfo("fr-FR");
        }
        else if (languageSession.EndsWith("ES") || languageSession.ToLower().Contains("es-es"))
        {
            Thread.CurrentThread.CurrentCulture =
                     CultureInfo.GetCultureInfo("es-ES");
            Thread.CurrentThread.CurrentUICulture =
                   CultureInfo.GetCultureInfo("es-ES");
        }
        else
        {
            Thread.CurrentThread.CurrentCulture =
                   CultureInfo.GetCultureInfo("pt-PT");
            Thread.CurrentThread.CurrentUICulture =
                   CultureInfo.GetCultureInfo("pt-PT");
        }
    }
    
    /// <summary>
    /// Meant to be wired to an UpdatePanel's Unload event; it passes the panel on to
    /// RegisterUpdatePanel.
    /// </summary>
    protected void UpdatePanel_Unload(object sender, EventArgs e)
    {
        RegisterUpdatePanel((UpdatePanel)sender);
    }
    /// <summary>
    /// Looks up ScriptManager's non-public explicit implementation of
    /// IScriptManagerInternal.RegisterUpdatePanel by name and calls it on the page's current
    /// ScriptManager. If the method is not found, nothing happens. The page needs a ScriptManager,
    /// or the call has no instance to run on.
    /// </summary>
    protected void RegisterUpdatePanel(UpdatePanel panel)
    {
        System.Reflection.MethodInfo methodInfo = typeof(ScriptManager).GetMethod("System.Web.UI.IScriptManagerInternal.RegisterUpdatePanel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        if (methodInfo != null)
            methodInfo.Invoke(ScriptManager.GetCurrent(Page), new object[] { panel });
    }

    #region Treelist

    /// <summary>
    /// AppendNode creates the node with the given key under parentNode, or at top level when
    /// parentNode is null. The text goes into the "Name" column, so the tree list must have a
    /// column with that field name.
    /// </summary>
    private TreeListNode CreateNodeCore(ASPxTreeList TreeDeps, string key, string text, TreeListNode parentNode)
    {
        TreeListNode node = TreeDeps.AppendNode(key, parentNode);
        node["Name"] = text;
        return node;
    }

    /// <summary>
    /// Creates the single root keyed by Oids.oidDepartment with the "all" caption, then fills it
    /// recursively from loggedEmployeeDepartments. An exception is logged and swallowed, so the
    /// tree can be left partly built.
    /// </summary>
    public void CreateDepartments(ASPxTreeList TreeDeps, bool populateEmployees)
    {
        try
        {
            TreeListNode rootNode = CreateNodeCore(
                TreeDeps, Oids.oidDepartment,
                    Resx.AllM, null);
            PopulateTree(TreeDeps, populateEmployees, Oids.oidDepartment, rootNode);
        }
        catch (Exception ex)
        {
            Shared.Log.Error("LoadDepartments:" + ex);
        }
    }

    /// <summary>
    /// Builds two flat trees with the same idFather/id/name layout: first departments only, then
    /// departments with employees. Each pass starts from the root row, walks the full department
    /// list, and then attaches under the root any of the user's departments the walk did not reach.
    /// For example, with root R, A under R and B under A, plus a user department C whose parent is
    /// outside that chain, the rows are (R,A), (A,B) and then (R,C).
    /// </summary>
    public void LoadDepartments()
    {
        DataTable deps = new DataTable();
        deps.Columns.Add("idFather");
        deps.Columns.Add("id");
        deps.Columns.Add("name");
        deps.Rows.Add("", Oids.oidDepartment, Resx.AllM);

        PopulateTree(false, Oids.oidDepartment, ref deps);
        for (int i = 0; i < loggedEmployeeDepartments.Rows.Count; i++)
        {
            if (loggedEmployeeDepartments.Rows[i]["idDepartment"].ToString() != Oids.oidDepartment)
            {
                if (deps.Select(string.Format("id = '{0}'", loggedEmployeeDepartments.Rows[i]["idDepartment"].ToString())).Length == 0)
                    deps.Rows.Add(Oids.oidDepartment, loggedEmployeeDepartments.Rows[i]["idDepartment"].ToString(), loggedEmployeeDepartments.Rows[i]["name"].ToString());
            }
        }

        // A copy is stored because the same working table is cleared and refilled for the second
        // pass right after.
        dtDepartmentsTree = deps.Copy();

        deps.Rows.Clear();
        deps.Rows.Add("", Oids.oidDepartment, Resx.AllM);

        // In this pass PopulateTree also adds each department's employees after its
        // subdepartments. The root's own employees, those whose idDepartment is the root id, come
        // last.
        PopulateTree(true, Oids.oidDepartment, ref deps);
        for (int i = 0; i < loggedEmployeeDepartments.Rows.Count; i++)
        {
            if (loggedEmployeeDepartments.Rows[i]["idDepartment"].ToString() != Oids.oidDepartment)
            {
                if (deps.Select(string.Format("id = '{0}'", loggedEmployeeDepartments.Rows[i]["idDepartment"].ToString())).Length == 0)
                {
                    deps.Rows.Add(Oids.oidDepartment, loggedEmployeeDepartments.Rows[i]["idDepartment"].ToString(), loggedEmployeeDepartments.Rows[i]["name"].ToString());
                    // A department attached under the root here gets only its own employees. Its
                    // subdepartments are not walked in this loop.
                    PopulateEmployee(loggedEmployeeDepartments.Rows[i]["idDepartment"].ToString(), ref deps);
                }
            }
        }

        dtDepartmentsEmployeesTree = deps.Copy();
    }

    /// <summary>
    /// Fills the cached department list from the database on first use, keeping it on the shared
    /// Parameters object for later calls. It then adds each child of idFather, depth first,
    /// recursing on each child's id. The walk relies on idFather links forming a tree.
    /// </summary>
    public void PopulateTree(bool populateEmployees, string idFather, ref DataTable deps)
    {
        if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments == null)
        {
            TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments = TimeTrackLogic.Logic.DbMethods.getAllDepartments(loggedIdUser);
        }

        DataRow[] rows = TimeTrackLogic.Logic.Parameters.AllAuxTab.Departments.Select("idFather = '" + idFather + "'");
        for (int i = 0; i < rows.Length; i++)
        {
            deps.Rows.Add(idFather, rows[i]["idDepartment"].ToString(), rows[i]["name"].ToString());
            PopulateTree(populateEmployees, rows[i]["idDepartment"].ToString(), ref deps);
        }

        // Employees are added after the child departments, so in the flat table each department's
        // subdepartment rows come before its employee rows.
        if (populateEmployees)
        {
            PopulateEmployee(idFather, ref deps);
        }
    }
    /// <summary>
    /// Adds one row per employee of the department, with the text "number - name", for example "12
    /// - Name". Unlike PopulateTree, this does not load AllAuxTab.Employees first, so the list must
    /// already be loaded.
    /// </summary>
    public void PopulateEmployee(string idDepartment, ref DataTable deps)
    {
        DataRow[] rows = TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees.Select("idDepartment = '" + idDepartment + "'");
        for (int i = 0; i < rows.Length; i++)
        {
            deps.Rows.Add(
                    idDepartment, rows[i]["idEmployees"].ToString(), rows[i]["number"].ToString() + " - " + rows[i]["name"].ToString());
        }
    }

    /// <summary>
    /// Same recursion as the flat PopulateTree, but it reads children from
    /// loggedEmployeeDepartments, so only the user's departments appear. It creates tree nodes
    /// directly instead of rows.
    /// </summary>
    public void PopulateTree(ASPxTreeList TreeDeps, bool populateEmployees, string idFather, TreeListNode parentNode)
    {
        DataRow[] rows = loggedEmployeeDepartments.Select("idFather = '" + idFather + "'");
        for (int i = 0; i < rows.Length; i++)
        {
            TreeListNode node = CreateNodeCore(
                    TreeDeps, rows[i]["idDepartment"].ToString(), rows[i]["name"].ToString(), parentNode);
            PopulateTree(TreeDeps, populateEmployees, rows[i]["idDepartment"].ToString(), node);
        }
        if (populateEmployees)
        {
            PopulateEmployee(TreeDeps, idFather, parentNode);
        }
    }

    /// <summary>
    /// Hangs each employee of the department under parentNode as "number - name", keyed by
    /// idEmployees, so these keys can be found later by SetSelectedNode.
    /// </summary>
    public void PopulateEmployee(ASPxTreeList TreeDeps, string idDepartment, TreeListNode parentNode)
    {
        DataRow[] rows = TimeTrackLogic.Logic.Parameters.AllAuxTab.Employees.Select("idDepartment = '" + idDepartment + "'");
        for (int i = 0; i < rows.Length; i++)
        {
            CreateNodeCore(
                    TreeDeps, rows[i]["idEmployees"].ToString(),
            rows[i]["number"].ToString() + " - " + rows[i]["name"].ToString(),
                parentNode);
        }
    }

    /// <summary>
    /// An id with no matching node is ignored, so a stale id in a saved selection does not throw.
    /// </summary>
    public void SetSelectedNode(ASPxTreeList TreeDeps, string id)
    {
        TreeListNode node = TreeDeps.FindNodeByKeyValue(id);
        if (node != null)
            node.Selected = true;
    }

    /// <summary>
    /// Like SetSelectedNode, this does nothing when the key is not in the tree.
    /// </summary>
    public void SetFocusedNode(ASPxTreeList TreeDeps, string id)
    {
        TreeListNode node = TreeDeps.FindNodeByKeyValue(id);
        if (node != null)
            node.Focus();
    }

    /// <summary>
    /// Returns false and leaves the tree untouched when nothing is stored. Otherwise it clears the
    /// tree's selection, reselects the stored ids, and writes the selected names into the dropdown.
    /// The names follow the row order of dtDepartmentsEmployeesTree, not the order of selection: if
    /// ids E2 and E1 are stored and E1's row comes first, the text is E1's name, then ", ", then
    /// E2's.
    /// </summary>
    public bool CheckSelectedEmployeesTree(ASPxTreeList TreeDeps, DevExpress.Web.ASPxDropDownEdit ddNodes)
    {
        // ListEmployeesSelected never returns null, so only the count decides this branch.
        if (ListEmployeesSelected != null && ListEmployeesSelected.Count > 0)
        {
            string textShow = "";
            //UnselectAll
            TreeDeps.UnselectAll(false);
            //Marcar os departamentos a selecionados
            foreach (string item in ListEmployeesSelected)
            {
                SetSelectedNode(TreeDeps, item);
            }

            List<TreeListNode> listafinal = TreeDeps.GetSelectedNodes();
            for (int i = 0; i < dtDepartmentsEmployeesTree.Rows.Count; i++)
            {
                for (int x = 0; x < listafinal.Count; x++)
                {
                    if (dtDepartmentsEmployeesTree.Rows[i]["id"].ToString() == listafinal[x].Key)
                    {
                        if (textShow != "")
                            textShow += ", ";
                        textShow += dtDepartmentsEmployeesTree.Rows[i]["name"].ToString();
                    }
                }
            }
            ddNodes.Text = textShow;
            return true;
        }

        return false;
    }

    #endregion

    /// <summary>
    /// Clones the schema, selects the matching rows and imports each into the clone, so the result
    /// is a separate table with the same columns. If the filter cannot be evaluated, the error is
    /// logged and an empty clone is returned.
    /// </summary>
    public DataTable FilterTable(DataTable dt, string filterString)
    {
        try
        {
            DataTable finalTable = dt.Clone();
            DataRow[] rows = dt.Select(filterString);
            foreach (DataRow row in rows)
            {
                finalTable.ImportRow(row);
            }
            return finalTable;
        }
        catch (Exception ex)
        {
            Shared.Log.Error("", ex);
            return dt.Clone();
        }
    }

    #region Cost Centers
    /// <summary>
    /// Loads the task list once and builds two flat trees from the cached cost-centre list. The
    /// first holds every cost centre. The second keeps only centres with a task somewhere below
    /// them and adds the tasks themselves as "code - name". AllAuxTab.CostCenter must already be
    /// loaded, because nothing here loads it.
    /// </summary>
    public void LoadCostCenter()
    {
        DataTable dtTask = TimeTrackLogic.Logic.DbMethods.getAllTaskManagement("", false, loggedIdUser, true);

        DataTable costCenter = new DataTable();
        costCenter.Columns.Add("idFather");
        costCenter.Columns.Add("id");
        costCenter.Columns.Add("name");
        costCenter.Rows.Add("", Oids.oidCostCenter, Resx.AllM);

        PopulateTreeCostCenter(false, Oids.oidCostCenter, ref costCenter, dtTask);

        // Any cost centre not reached from the root through idParent is attached directly under
        // the root. This also applies to a child of such a centre, which ends up beside its parent
        // rather than beneath it.
        for (int i = 0; i < TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter.Rows.Count; i++)
        {
            if (TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString() != Oids.oidCostCenter)
            {
                if (costCenter.Select(string.Format("id = '{0}'", TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString())).Length == 0)
                    costCenter.Rows.Add(Oids.oidCostCenter, TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString(), TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["name"].ToString());
            }
        }

        // The copy keeps this result safe from the Clear and refill that follows.
        dtCostCenterTree = costCenter.Copy();

        costCenter.Rows.Clear();
        costCenter.Rows.Add("", Oids.oidCostCenter, Resx.AllM);

        PopulateTreeCostCenter(true, Oids.oidCostCenter, ref costCenter, dtTask);
        for (int i = 0; i < TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter.Rows.Count; i++)
        {
            if (TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString() != Oids.oidCostCenter)
            {
                if (costCenter.Select(string.Format("id = '{0}'", TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString())).Length == 0)
                {
                    // Unreached centres go into the task tree only when HasChildTask finds a task
                    // on them or below them. Each one added here gets its own tasks but not its
                    // subcentres.
                    if (HasChildTask(dtTask, TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString()))
                    {
                        costCenter.Rows.Add(Oids.oidCostCenter, TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString(), TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["name"].ToString());
                        PopulateTasks(TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter.Rows[i]["idCostCenter"].ToString(), ref costCenter, dtTask);
                    }
                }
            }
        }

        dtCostCenterTasksTree = costCenter.Copy();
    }

    /// <summary>
    /// Walks children through the "idParent" column, not "idFather". When populateTasks is false,
    /// every centre is added. When it is true, a centre without tasks anywhere below it is skipped
    /// with its whole branch, and the tasks of idFather are appended after its children.
    /// </summary>
    public void PopulateTreeCostCenter(bool populateTasks, string idFather, ref DataTable deps, DataTable dtTask)
    {
        DataRow[] rows = TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter.Select("idParent = '" + idFather + "'");
        for (int i = 0; i < rows.Length; i++)
        {
            bool isSelected = true;

            if (populateTasks)
            {
                isSelected = HasChildTask(dtTask, rows[i]["idCostCenter"].ToString());
            }

            if (isSelected)
            {
                deps.Rows.Add(idFather, rows[i]["idCostCenter"].ToString(), rows[i]["name"].ToString());
                PopulateTreeCostCenter(populateTasks, rows[i]["idCostCenter"].ToString(), ref deps, dtTask);
            }
        }

        if (populateTasks)
        {
            PopulateTasks(idFather, ref deps, dtTask);
        }
    }

    /// <summary>
    /// Returns true if any task sits directly on the centre. Otherwise it asks each child centre in
    /// turn and stops at the first child that reports a task. For example, centre X with no tasks
    /// and a child Y that has one gives true, while a leaf with no tasks gives false.
    /// </summary>
    public bool HasChildTask(DataTable dtTask, string idCostCenter)
    {
        DataRow[] row = dtTask.Select("idCostCenter = '" + idCostCenter + "'");
        if (row.Length > 0)
        {
            return true;
        }
        else
        {
            DataRow[] rows = TimeTrackLogic.Logic.Parameters.AllAuxTab.CostCenter.Select("idParent = '" + idCostCenter + "'");
            if (rows.Length > 0)
            {
                foreach (DataRow rr in rows)
                {
                    if (HasChildTask(dtTask, rr["idCostCenter"].ToString())) return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Adds one row per task of the cost centre, keyed by idTaskManagement, with "code - name" as
    /// the text.
    /// </summary>
    public void PopulateTasks(string idCostCenter, ref DataTable deps, DataTable dtTask)
    {
        DataRow[] rows = dtTask.Select("idCostCenter = '" + idCostCenter + "'");
        for (int i = 0; i < rows.Length; i++)
        {
            deps.Rows.Add(
                    idCostCenter, rows[i]["idTaskManagement"].ToString(), rows[i]["code"].ToString() + " - " + rows[i]["name"].ToString());
        }
    }

    #endregion

    #region Menu

    /// <summary>
    /// Reloads the plate types from the database into the session, then builds their tree under the
    /// canteen root. The working table keeps the name costCenter, but it holds plate types.
    /// </summary>
    public void LoadCanteenPlatesType()
    {
        dtCanteenPlatesType = TimeTrackLogic.Logic.DbMethods.GetCanteenPlatesType("");

        DataTable costCenter = new DataTable();
        costCenter.Columns.Add("idFather");
        costCenter.Columns.Add("id");
        costCenter.Columns.Add("name");
        costCenter.Rows.Add("", Oids.oidCanteenPlatesType, Resx.AllM);

        PopulateTreeCanteenPlatesType(Oids.oidCanteenPlatesType, ref costCenter);

        dtCanteenPlatesTypeTree = costCenter.Copy();
    }

    /// <summary>
    /// Reads dtCanteenPlatesType through the session on each call and recurses depth first over
    /// idFather. Unlike PopulateTreeCanteenPlates, it does not check for ids already added.
    /// </summary>
    public void PopulateTreeCanteenPlatesType(string idFather, ref DataTable dt)
    {
        DataRow[] rows = dtCanteenPlatesType.Select("idFather = '" + idFather + "'");
        for (int i = 0; i < rows.Length; i++)
        {
            dt.Rows.Add(idFather, rows[i]["id"].ToString(), rows[i]["name"].ToString());
            PopulateTreeCanteenPlatesType(rows[i]["id"].ToString(), ref dt);
        }
    }


    /// <summary>
    /// Reloads both plate types and plates, because PopulateTreeCanteenPlates reads both from the
    /// session.
    /// </summary>
    public void LoadCanteenPlates()
    {
        dtCanteenPlatesType = TimeTrackLogic.Logic.DbMethods.GetCanteenPlatesType("");
        dtCanteenPlates = TimeTrackLogic.Logic.DbMethods.GetCanteenPlates("", "");

        DataTable costCenter = new DataTable();
        costCenter.Columns.Add("idFather");
        costCenter.Columns.Add("id");
        costCenter.Columns.Add("name");
        costCenter.Rows.Add("", Oids.oidCanteenPlatesType, Resx.AllM);

        PopulateTreeCanteenPlates(Oids.oidCanteenPlatesType, ref costCenter);

        dtCanteenPlatesTree = costCenter.Copy();
    }

    /// <summary>
    /// Adds a type only if its id is not already in the table, then recurses into it either way,
    /// and finally adds the plates of idFather after its subtypes. The root's own plates, those
    /// whose type id is the root id, are added last.
    /// </summary>
    public void PopulateTreeCanteenPlates(string idFather, ref DataTable dt)
    {
        DataRow[] rows = dtCanteenPlatesType.Select("idFather = '" + idFather + "'");
        for (int i = 0; i < rows.Length; i++)
        {
            if (dt.Select("id = '" + rows[i]["id"].ToString() + "'").Length == 0)
            {
                dt.Rows.Add(idFather, rows[i]["id"].ToString(), rows[i]["name"].ToString());
            }
            PopulateTreeCanteenPlates(rows[i]["id"].ToString(), ref dt);
        }

        PopulatePlates(idFather, ref dt);
    }

    /// <summary>
    /// Plates share the "id" column with types, so a plate whose id is already present, whether as
    /// a type or as a plate, is skipped.
    /// </summary>
    public void PopulatePlates(string idCanteenPlatesType, ref DataTable dt)
    {
        DataRow[] rows = dtCanteenPlates.Select("idCanteenPlatesType = '" + idCanteenPlatesType + "'");
        for (int i = 0; i < rows.Length; i++)
        {
            if (dt.Select("id = '" + rows[i]["id"].ToString() + "'").Length == 0)
            {
                dt.Rows.Add(idCanteenPlatesType, rows[i]["id"].ToString(), rows[i]["name"].ToString());
            }
        }
    }

    #endregion

    /// <summary>
    /// Reloads the holiday table onto the shared Parameters object and rebuilds allHolidays from
    /// scratch. Each row is handled in its own try, so a bad row, such as a month of 13, an
    /// unreadable value or a second fixed holiday on the same date, is logged as a warning and
    /// skipped while the rest still load.
    /// </summary>
    public void LoadAllHolidays()
    {
        TimeTrackLogic.Logic.Parameters.AllAuxTab.Holidays = TimeTrackLogic.Logic.DbMethods.getAllHolidays();
        allHolidays = new Hashtable();
        if (TimeTrackLogic.Logic.Parameters.AllAuxTab.Holidays != null)
            for (int i = 0; i < TimeTrackLogic.Logic.Parameters.AllAuxTab.Holidays.Rows.Count; i++)
            {
                try
                {
                    int year = Convert.ToInt32(TimeTrackLogic.Logic.Parameters.AllAuxTab.Holidays.Rows[i]["year"]);
                    int month = Convert.ToInt32(TimeTrackLogic.Logic.Parameters.AllAuxTab.Holidays.Rows[i]["month"]);
                    int day = Convert.ToInt32(TimeTrackLogic.Logic.Parameters.AllAuxTab.Holidays.Rows[i]["day"]);
                    string descH = TimeTrackLogic.Logic.Parameters.AllAuxTab.Holidays.Rows[i]["name"].ToString();

                    // A year of 0 marks a holiday that repeats every year. It is added for the
                    // current year and for each of the five years before and after, eleven years
                    // in all.
                    if (year == 0)
                    {
                        DateTime now = DateTime.Now;
                        AddRecurringHoliday(now.Year, month, day, descH);
                        for (int y = 1; y < 6; y++)
                        {
                            year = now.AddYears(-y).Year;
                            AddRecurringHoliday(year, month, day, descH);
                            year = now.AddYears(y).Year;
                            AddRecurringHoliday(year, month, day, descH);
                        }
                    }
                    else
                    {
                        // Hashtable.Add throws on a date that is already a key, so the first entry
                        // for a date wins and the duplicate goes to the catch below.
                        DateTime dateRef = new DateTime(year, month, day);
                        allHolidays.Add(dateRef, descH);
                    }
                }
                catch (Exception ex)
                {
                    Shared.Log.Warn("LoadAllHolidays: " + ex.Message);
                }
            }
    }

    /// <summary>
    /// Skips a day that does not exist in that year, so a recurring 29 February appears only in
    /// leap years. A date already present is left as it is, so an earlier entry keeps its name.
    /// </summary>
    private void AddRecurringHoliday(int year, int month, int day, string descH)
    {
        if (day > DateTime.DaysInMonth(year, month))
            return;
        DateTime date = new DateTime(year, month, day);
        if (!allHolidays.ContainsKey(date))
            allHolidays.Add(date, descH);
    }
    #endregion
}
