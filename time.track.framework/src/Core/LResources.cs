/*
 * Resource names gathered as string constants, so callers pass a checked identifier rather than a
 * literal when looking up a localised text in one of the LCultures languages.
 */
namespace time.track.framework.Core
{
    /// <summary>
    /// Names of the localised strings (time.track.logic Resx) that are written in every language,
    /// e.g. Shared.Rm_GetString(LResources.ViewPage, LCultures.PT).
    /// </summary>
    public static class LResources
    {
        /// <summary>
        /// Each constant's value is exactly its own name, and that value is the key passed to the
        /// lookup. Renaming a constant's value changes which resource is found.
        /// </summary>
        public const string AbsenceApprovedEmployee = "AbsenceApprovedEmployee";
        public const string AbsenceFromToForEmployee = "AbsenceFromToForEmployee";
        public const string ApprovalOldValueNewValue = "ApprovalOldValueNewValue";
        public const string Approved = "Approved";
        public const string CompensantionOldValueNewValue = "CompensantionOldValueNewValue";
        public const string DateMovementApprovedForEmployee = "DateMovementApprovedForEmployee";
        public const string DateMovimentForEmployee = "DateMovimentForEmployee";
        public const string FundamentOldValueNewValue = "FundamentOldValueNewValue";
        public const string NotApproved = "NotApproved";
        public const string NotesOldValueNewValue = "NotesOldValueNewValue";
        public const string PackageHoursApprovedEmployee = "PackageHoursApprovedEmployee";
        public const string TheEmployeeOvertimeRecordHasBeenChanged = "TheEmployeeOvertimeRecordHasBeenChanged";
        public const string Vacations = "Vacations";
        public const string VacationsApprovedEmployee = "VacationsApprovedEmployee";
        public const string VacationsToEmployee = "VacationsToEmployee";
        public const string ViewPage = "ViewPage";
    }
}
