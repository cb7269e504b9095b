// The enumerations the portal's pages name: alert types given to ShowAlertBox, languages and
// resource keys given to Shared.Rm_GetString (by their names), and the application an audit
// record comes from.

/// <summary>
/// Type of the alert box shown by ShowAlertBox (its name is the type the box takes).
/// </summary>
public enum ResultType
{
    Success,
    Error,
    Warning,
    Info
}

/// <summary>
/// Type of the message box shown by ShowAlertBox (its name is the type the box takes).
/// </summary>
public enum MessageBoxType
{
    Success,
    Error,
    Warning,
    Info
}

/// <summary>
/// Type of the message shown by ShowAlertBox (its name is the type the box takes).
/// </summary>
public enum EnumMessageType
{
    Success,
    Error,
    Warning,
    Info
}

/// <summary>
/// The languages the audit texts are written in (the culture names Rm_GetString takes).
/// </summary>
public enum EnumLanguages
{
    PT,
    EN,
    FR,
    ES
}

/// <summary>
/// Resource keys used by name in the audit texts.
/// </summary>
public enum EnumString
{
    ViewPage,
    ConsultReport,
    ConsultReport2,
    ReportDailySummary,
    ReportDetailsEmployee,
    Scales
}

/// <summary>
/// The application an audit record is written from.
/// </summary>
public enum AplicationType
{
    Portal
}
