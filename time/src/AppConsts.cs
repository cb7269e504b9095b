using time.track.logic;

/// <summary>
/// Ids of the movement types (table MovimentsType) the portal's movement pages compare a
/// movement's type with. Each stands for the row of the base data named in its comment.
/// </summary>
public static class AppConsts
{
    #region Movement types

    /// <summary>Entry Work: entry to the work period.</summary>
    public const string idMovimentsType_EntryWorkPeriod = Oids.oidMovimentsTypeEntryWork;

    /// <summary>Exit For Break: exit to a pause.</summary>
    public const string idMovimentsType_ExitPause = Oids.oidMovimentsTypeExitForBreak;

    /// <summary>Entry After Break: entry back from a pause.</summary>
    public const string idMovimentsType_EntryPause = Oids.oidMovimentsTypeEntryAfterBreak;

    /// <summary>Task Start.</summary>
    public const string idMovimentsType_StartTask = Oids.oidMovimentsTypeTaskStart;

    /// <summary>Task Stop.</summary>
    public const string idMovimentsType_EndTask = Oids.oidMovimentsTypeTaskStop;

    /// <summary>Entry Extra Hours: entry that opens a task of extra work.</summary>
    public const string idMovimentsType_EntryTask = Oids.oidMovimentsTypeEntryExtraHours;

    /// <summary>Exit Extra Hours: exit that closes the extra work (its work code).</summary>
    public const string idMovimentsType_ExitCompanyAccessWorkCode = Oids.oidMovimentsTypeExitExtraHours;

    /// <summary>Entry After Exterior Work: entry with the work code of the outside work.</summary>
    public const string idMovimentsType_EntryCompanyAccessWorkCode = Oids.oidMovimentsTypeEntryAfterExteriorWork;

    /// <summary>Exit To Exterior Work: exit for an outside (e.g. syndicate) duty.</summary>
    public const string idMovimentsType_ExitSyndicate = Oids.oidMovimentsTypeExitToExteriorWork;

    /// <summary>Exit Work: exit from the work period.</summary>
    public const string idMovimentsType_ExitCompanyAccessTask = Oids.oidMovimentsTypeExitWork;

    /// <summary>Access Allowed: an access-control passage at the company's doors.</summary>
    public const string idMovimentsType_EntryCompanyAccessControl = Oids.oidMovimentsTypeAccessAllowed;

    /// <summary>Access Denied: an access-control passage refused at the company's doors.</summary>
    public const string idMovimentsType_ExitCompanyAccessControl = Oids.oidMovimentsTypeAccessDenied;

    #endregion
}
