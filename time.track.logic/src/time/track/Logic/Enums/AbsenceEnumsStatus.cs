namespace time.track.logic.Enums
{
    /// <summary>
    /// Which absences GetEmployeeAbsencesFromDateWithOptions searches (its option): Unjustified
    /// looks at every absence of the day, approved or not; Delete only at those not approved yet,
    /// which a rejection deletes.
    /// </summary>
    public enum AbsenceEnumsStatus
    {
        Unjustified = 0,
        Delete = 2
    }
}
