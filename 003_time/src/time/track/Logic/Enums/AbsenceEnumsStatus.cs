namespace time.track.logic.Enums
{
    /// <summary>
    /// Status of the absences searched for by GetEmployeeAbsencesFromDateWithOptions:
    /// the unjustified ones, or the ones marked for deletion (not approved).
    /// </summary>
    public enum AbsenceEnumsStatus
    {
        Unjustified = 0,
        Delete = 1
    }
}
