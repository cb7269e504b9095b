/*
 * Exposes localized text entries as static, read-only string properties of the partial class Resx,
 * one property per resource key. Every getter passes a key literal identical to its property name,
 * together with the shared resourceCulture field, to ResourceManager.GetString and returns the
 * result unchanged. Nothing is cached in this class, so each read performs a fresh lookup that
 * reflects whatever resourceCulture holds at that moment. The getters have no call order and do
 * not depend on one another; ResourceManager and resourceCulture are the only state they share.
 * The properties appear in alphabetical order of their keys, compared without regard to letter
 * case.
 */
namespace time.track.logic.Resources.Localization
{
    public partial class Resx
    {
        /// <summary>
        /// The getter hands back the stored entry without calling string.Format, so any values a
        /// caller wants inserted must be formatted afterwards by that caller. If the key cannot be
        /// found and GetString yields null, passing that null as the format string to string.Format
        /// throws ArgumentNullException, so code that formats this text has to allow for that case.
        /// </summary>
        public static string Door0SuccessfullyOpened
        {
            // Only a get accessor is declared, so callers can read the text but never assign it;
            // changing what this property returns means changing the resource entry or
            // resourceCulture, not the property.
            get
            {
                // GetString searches the resources for resourceCulture first and, when that
                // culture lacks the key, falls back through its parent cultures to the neutral
                // resources. With resourceCulture set to pt-PT, for example, the search runs
                // pt-PT, then pt, then neutral, and the first set holding this key supplies the
                // text; null comes back only when no set in that chain has it. A null
                // resourceCulture makes the lookup use the calling thread's current UI culture.
                return ResourceManager.GetString("Door0SuccessfullyOpened", resourceCulture);
            }
        }

        /// <summary>
        /// The trailing digit belongs to the key, so Door1 through Door4 are four separate entries,
        /// each read by its own getter. None derives its text from another, and no indexed accessor
        /// maps a number to one of them; a caller that picks a door by number must choose the
        /// property itself.
        /// </summary>
        public static string Door1
        {
            get
            {
                // The key literal, not the property name, decides which entry is read: renaming
                // the property leaves the lookup unchanged, while editing only this string makes
                // the getter return null whenever no resource carries the new key.
                return ResourceManager.GetString("Door1", resourceCulture);
            }
        }

        public static string Door2
        {
            get
            {
                return ResourceManager.GetString("Door2", resourceCulture);
            }
        }

        public static string Door3
        {
            get
            {
                return ResourceManager.GetString("Door3", resourceCulture);
            }
        }

        public static string Door4
        {
            get
            {
                return ResourceManager.GetString("Door4", resourceCulture);
            }
        }

        /// <summary>
        /// Reading the property has no effect beyond the lookup, so it may be read any number of
        /// times; with resourceCulture and the resources unchanged, repeated reads return equal
        /// strings.
        /// </summary>
        public static string DoorAttendance
        {
            get
            {
                return ResourceManager.GetString("DoorAttendance", resourceCulture);
            }
        }

        /// <summary>
        /// Because every getter reads the one resourceCulture field, a single assignment to it
        /// switches DoorLock and all its siblings together; no culture is kept per property, and
        /// two reads separated by such an assignment can return text in two languages.
        /// </summary>
        public static string DoorLock
        {
            get
            {
                return ResourceManager.GetString("DoorLock", resourceCulture);
            }
        }

        public static string DoorOpenIn
        {
            get
            {
                return ResourceManager.GetString("DoorOpenIn", resourceCulture);
            }
        }

        /// <summary>
        /// Keys are matched whole, never by prefix, so Doors, DoorLock, DoorOpenIn and
        /// DoorAttendance each need their own resource entry even though they share the start Door;
        /// a missing Doors entry does not fall back to any of the others.
        /// </summary>
        public static string Doors
        {
            get
            {
                return ResourceManager.GetString("Doors", resourceCulture);
            }
        }

        /// <summary>
        /// Being a static getter rather than a const, this value is produced at run time and cannot
        /// serve as a switch case label, an attribute argument or an optional parameter default,
        /// all of which the language restricts to compile-time constants.
        /// </summary>
        public static string DoubleCardSlotCardOnlyMode
        {
            get
            {
                return ResourceManager.GetString("DoubleCardSlotCardOnlyMode", resourceCulture);
            }
        }

        public static string DownCardVisitor
        {
            get
            {
                return ResourceManager.GetString("DownCardVisitor", resourceCulture);
            }
        }

        public static string Download
        {
            get
            {
                return ResourceManager.GetString("Download", resourceCulture);
            }
        }

        /// <summary>
        /// Download1 reads its own entry under a key ending in the digit 1; it has no run-time link
        /// to Download, and editing the text of one resource leaves the other untouched.
        /// </summary>
        public static string Download1
        {
            get
            {
                return ResourceManager.GetString("Download1", resourceCulture);
            }
        }

        /// <summary>
        /// DownloadAll follows Download1 in this order because the comparison reaches the character
        /// after Download and finds that the digit 1 sorts before the letter A; the same rule
        /// places every numbered key directly after its unnumbered base key.
        /// </summary>
        public static string DownloadAll
        {
            get
            {
                return ResourceManager.GetString("DownloadAll", resourceCulture);
            }
        }

        public static string DownloadCollectedData
        {
            get
            {
                return ResourceManager.GetString("DownloadCollectedData", resourceCulture);
            }
        }

        /// <summary>
        /// The returned text is exactly what the resource holds: the getter does not trim, escape
        /// or check it, so line breaks or leading spaces stored in the entry reach the caller as
        /// they are.
        /// </summary>
        public static string DoYouHaventInternetConnection
        {
            get
            {
                return ResourceManager.GetString("DoYouHaventInternetConnection", resourceCulture);
            }
        }

        /// <summary>
        /// The capital S at the end is part of the key and must match character for character;
        /// under ResourceManager's default case-sensitive matching, a literal ending in a lowercase
        /// s would not find this entry.
        /// </summary>
        public static string DoYouIntendsToDeleteSelectedLineS
        {
            get
            {
                return ResourceManager.GetString("DoYouIntendsToDeleteSelectedLineS", resourceCulture);
            }
        }

        public static string DoYouReallyWantDoDisassociateTheCards
        {
            get
            {
                return ResourceManager.GetString("DoYouReallyWantDoDisassociateTheCards", resourceCulture);
            }
        }

        /// <summary>
        /// DoYouReallyWantDownload and Download share a word but not a key, so the two getters read
        /// unrelated entries and a culture can hold text for one without the other.
        /// </summary>
        public static string DoYouReallyWantDownload
        {
            get
            {
                return ResourceManager.GetString("DoYouReallyWantDownload", resourceCulture);
            }
        }

        public static string DoYouReallyWantToAssociateTheCards
        {
            get
            {
                return ResourceManager.GetString("DoYouReallyWantToAssociateTheCards", resourceCulture);
            }
        }

        public static string DoYouReallyWantToDeleteSelectedSchedules
        {
            get
            {
                return ResourceManager.GetString("DoYouReallyWantToDeleteSelectedSchedules", resourceCulture);
            }
        }

        public static string DoYouReallyWantToDeleteTheSelectedVacations
        {
            get
            {
                return ResourceManager.GetString("DoYouReallyWantToDeleteTheSelectedVacations", resourceCulture);
            }
        }

        public static string DoYouReallyWantToDeleteTheService
        {
            get
            {
                return ResourceManager.GetString("DoYouReallyWantToDeleteTheService", resourceCulture);
            }
        }

        public static string DoYouReallyWantToImportSelectedUser
        {
            get
            {
                return ResourceManager.GetString("DoYouReallyWantToImportSelectedUser", resourceCulture);
            }
        }

        /// <summary>
        /// The getter appends nothing to the stored entry; if a caller shows further text after it,
        /// such as a value, the caller has to join or format that text itself.
        /// </summary>
        public static string DoYouReallyWantToLoadCardWith
        {
            get
            {
                return ResourceManager.GetString("DoYouReallyWantToLoadCardWith", resourceCulture);
            }
        }

        /// <summary>
        /// If this key is missing and the getter returns null, C# string concatenation treats the
        /// null as empty, so an expression like Resx.DoYouReallyWantToQuit + "?" yields just "?"
        /// instead of failing, while calling a method such as Trim on the result would throw
        /// NullReferenceException.
        /// </summary>
        public static string DoYouReallyWantToQuit
        {
            get
            {
                return ResourceManager.GetString("DoYouReallyWantToQuit", resourceCulture);
            }
        }

        public static string DoYouReallyWantToReturnTheSelectedCards
        {
            get
            {
                return ResourceManager.GetString("DoYouReallyWantToReturnTheSelectedCards", resourceCulture);
            }
        }

        public static string DoYouWantAddThisCardToUser
        {
            get
            {
                return ResourceManager.GetString("DoYouWantAddThisCardToUser", resourceCulture);
            }
        }

        public static string DoYouWantContinue
        {
            get
            {
                return ResourceManager.GetString("DoYouWantContinue", resourceCulture);
            }
        }

        public static string DoYouWantDeleteAccessSchedule
        {
            get
            {
                return ResourceManager.GetString("DoYouWantDeleteAccessSchedule", resourceCulture);
            }
        }

        /// <summary>
        /// DoYouWantDeleteSelectedRows and DoYouWantToDeleteTheSelectedRow are distinct keys; the
        /// getters perform no pluralisation, so a caller choosing between one row and several must
        /// pick the matching property itself.
        /// </summary>
        public static string DoYouWantDeleteSelectedRows
        {
            get
            {
                return ResourceManager.GetString("DoYouWantDeleteSelectedRows", resourceCulture);
            }
        }

        public static string DoYouWantDeleteTheFingerprint
        {
            get
            {
                return ResourceManager.GetString("DoYouWantDeleteTheFingerprint", resourceCulture);
            }
        }

        /// <summary>
        /// FingerprintBackup extends the DoYouWantDeleteTheFingerprint key, but lookup is exact, so
        /// each property finds only its own entry and the shorter key is never returned for the
        /// longer one.
        /// </summary>
        public static string DoYouWantDeleteTheFingerprintBackup
        {
            get
            {
                return ResourceManager.GetString("DoYouWantDeleteTheFingerprintBackup", resourceCulture);
            }
        }

        public static string DoYouWantImportNewMovesNowIfYouHaveALotOfMovesItCanTakeSomeTime
        {
            get
            {
                return ResourceManager.GetString("DoYouWantImportNewMovesNowIfYouHaveALotOfMovesItCanTakeSomeTime", resourceCulture);
            }
        }

        /// <summary>
        /// The property name and the joined key match character for character, so splitting the
        /// literal across lines inside the getter only affects layout, not which entry is found.
        /// </summary>
        public static string DoYouWantImportSelectedSMovementsSIfThereAreAlreadyMovesWithinTheRangeBetweenMinimumPicagensOrAlreadyExistingMovementsWithTheSameDateTheyWillNotBeIgnoredUseThisOptionWithCautionBecauseItCanInsertIncoherentMovementsAccidentally
        {
            get
            {
                // The compiler folds the three adjacent constant literals into one key before the
                // call, so no concatenation happens at run time. The pieces must meet without
                // spaces: PicagensO plus rAlreadyExisting gives PicagensOrAlreadyExisting, and a
                // stray space at either edge of a piece would form a different key that the lookup
                // would not find.
                return ResourceManager.GetString("DoYouWantImportSelectedSMovementsSIfThereAreAlreadyMovesWithinTheRangeBetweenMinimumPicagensO" +
                        "rAlreadyExistingMovementsWithTheSameDateTheyWillNotBeIgnoredUseThisOptionWithCau" +
                        "tionBecauseItCanInsertIncoherentMovementsAccidentally", resourceCulture);
            }
        }

        /// <summary>
        /// GetString throws InvalidOperationException when the entry under this key exists but is
        /// not a string; the getter catches nothing, so that error, like any other from the lookup,
        /// surfaces at the point where a caller reads the property.
        /// </summary>
        public static string DoYouWantPrintAReceipt
        {
            get
            {
                return ResourceManager.GetString("DoYouWantPrintAReceipt", resourceCulture);
            }
        }

        /// <summary>
        /// When no resources can be located for resourceCulture or for the neutral culture,
        /// GetString throws MissingManifestResourceException rather than returning null; null is
        /// returned only when resources are found but none in the fallback chain holds the key.
        /// </summary>
        public static string DoYouWantSynchronizeWithOthersTerminals
        {
            get
            {
                return ResourceManager.GetString("DoYouWantSynchronizeWithOthersTerminals", resourceCulture);
            }
        }

        public static string DoYouWantToAddMoreMovements
        {
            get
            {
                return ResourceManager.GetString("DoYouWantToAddMoreMovements", resourceCulture);
            }
        }

        public static string DoYouWantToCancelTheAdditionOfTerminals
        {
            get
            {
                return ResourceManager.GetString("DoYouWantToCancelTheAdditionOfTerminals", resourceCulture);
            }
        }

        /// <summary>
        /// DoYouWantToContinue and DoYouWantContinue differ by the word To and are separate keys,
        /// so their texts are kept apart per culture, and replacing one property with the other in
        /// a caller changes which entry is shown.
        /// </summary>
        public static string DoYouWantToContinue
        {
            get
            {
                return ResourceManager.GetString("DoYouWantToContinue", resourceCulture);
            }
        }

        public static string DoYouWantToDeleteTheDailyPlan
        {
            get
            {
                return ResourceManager.GetString("DoYouWantToDeleteTheDailyPlan", resourceCulture);
            }
        }

        public static string DoYouWantToDeleteTheScale
        {
            get
            {
                return ResourceManager.GetString("DoYouWantToDeleteTheScale", resourceCulture);
            }
        }

        public static string DoYouWantToDeleteTheSelectedAlert
        {
            get
            {
                return ResourceManager.GetString("DoYouWantToDeleteTheSelectedAlert", resourceCulture);
            }
        }

        public static string DoYouWantToDeleteTheSelectedBuzzer
        {
            get
            {
                return ResourceManager.GetString("DoYouWantToDeleteTheSelectedBuzzer", resourceCulture);
            }
        }

        public static string DoYouWantToDeleteTheSelectedMachine
        {
            get
            {
                return ResourceManager.GetString("DoYouWantToDeleteTheSelectedMachine", resourceCulture);
            }
        }

        public static string DoYouWantToDeleteTheSelectedRow
        {
            get
            {
                return ResourceManager.GetString("DoYouWantToDeleteTheSelectedRow", resourceCulture);
            }
        }

        public static string DoYouWantToDeleteTheSelectedTime
        {
            get
            {
                return ResourceManager.GetString("DoYouWantToDeleteTheSelectedTime", resourceCulture);
            }
        }

        public static string DoYouWantToDeleteTheSelectedVacationSummary
        {
            get
            {
                return ResourceManager.GetString("DoYouWantToDeleteTheSelectedVacationSummary", resourceCulture);
            }
        }

        public static string DoYouWantToDeleteTheTask
        {
            get
            {
                return ResourceManager.GetString("DoYouWantToDeleteTheTask", resourceCulture);
            }
        }

        /// <summary>
        /// Reading this property starts no payment or printing and has no effect on any ticket; it
        /// only returns the stored text for this key.
        /// </summary>
        public static string DoYouWantToMakeThePaymentAndPrintTheTickets
        {
            get
            {
                return ResourceManager.GetString("DoYouWantToMakeThePaymentAndPrintTheTickets", resourceCulture);
            }
        }

        /// <summary>
        /// ResourceManager keeps the resource sets it has already loaded, so after the first read
        /// for a given culture, later reads of this or any sibling property are in-memory lookups
        /// rather than fresh loads.
        /// </summary>
        public static string DoYouWantToRemoveTheEmployeeWithTheNumber
        {
            get
            {
                return ResourceManager.GetString("DoYouWantToRemoveTheEmployeeWithTheNumber", resourceCulture);
            }
        }

        public static string DoYouWantToReplaceTheSchedulesIfTheEmployeesAlreadyHaveDefinedTime
        {
            get
            {
                return ResourceManager.GetString("DoYouWantToReplaceTheSchedulesIfTheEmployeesAlreadyHaveDefinedTime", resourceCulture);
            }
        }

        public static string DoYouWantToSaveChanges
        {
            get
            {
                return ResourceManager.GetString("DoYouWantToSaveChanges", resourceCulture);
            }
        }

        public static string DoYouWishToCancelTheAdditionOfMovement
        {
            get
            {
                return ResourceManager.GetString("DoYouWishToCancelTheAdditionOfMovement", resourceCulture);
            }
        }

        public static string DragHereTheColumnsYouWantToFilter
        {
            get
            {
                return ResourceManager.GetString("DragHereTheColumnsYouWantToFilter", resourceCulture);
            }
        }

        /// <summary>
        /// DragToHereTheColumnYouWantToFilter and DragHereTheColumnsYouWantToFilter are two
        /// separate keys with their own entries; the getter does not fall back from one to the
        /// other when either is missing.
        /// </summary>
        public static string DragToHereTheColumnYouWantToFilter
        {
            get
            {
                return ResourceManager.GetString("DragToHereTheColumnYouWantToFilter", resourceCulture);
            }
        }

        public static string DriverHelper
        {
            get
            {
                return ResourceManager.GetString("DriverHelper", resourceCulture);
            }
        }

        public static string DriverPrinting
        {
            get
            {
                return ResourceManager.GetString("DriverPrinting", resourceCulture);
            }
        }

        public static string DtNotHaveValues
        {
            get
            {
                return ResourceManager.GetString("DtNotHaveValues", resourceCulture);
            }
        }

        public static string DuplicateEntriesInTheDatabase
        {
            get
            {
                return ResourceManager.GetString("DuplicateEntriesInTheDatabase", resourceCulture);
            }
        }

        public static string Duration
        {
            get
            {
                return ResourceManager.GetString("Duration", resourceCulture);
            }
        }

        /// <summary>
        /// Duration1 sorts right after Duration and ahead of DurationOfOpening because the digit 1
        /// compares lower than the letter O; the suffix makes a new key and does not select a
        /// second value of the Duration entry.
        /// </summary>
        public static string Duration1
        {
            get
            {
                return ResourceManager.GetString("Duration1", resourceCulture);
            }
        }

        public static string DurationOfOpening
        {
            get
            {
                return ResourceManager.GetString("DurationOfOpening", resourceCulture);
            }
        }

        public static string DurationOfTheInterval
        {
            get
            {
                return ResourceManager.GetString("DurationOfTheInterval", resourceCulture);
            }
        }

        /// <summary>
        /// No duration is measured or compared here; the property only supplies text, and any check
        /// against a maximum is made by whichever code reads it.
        /// </summary>
        public static string DurationOfThePauseLongerThanTheMaximumPossible
        {
            get
            {
                return ResourceManager.GetString("DurationOfThePauseLongerThanTheMaximumPossible", resourceCulture);
            }
        }

        public static string DynamicsNav
        {
            get
            {
                return ResourceManager.GetString("DynamicsNav", resourceCulture);
            }
        }

        public static string EarningsPerMonth
        {
            get
            {
                return ResourceManager.GetString("EarningsPerMonth", resourceCulture);
            }
        }

        public static string Edit
        {
            get
            {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }

        /// <summary>
        /// A key that is a prefix of another sorts first, which places Edit before Editable and
        /// Editable before EditableScale; lookup still requires an exact match, so none of the
        /// three stands in for another.
        /// </summary>
        public static string Editable
        {
            get
            {
                return ResourceManager.GetString("Editable", resourceCulture);
            }
        }

        public static string EditableScale
        {
            get
            {
                return ResourceManager.GetString("EditableScale", resourceCulture);
            }
        }

        public static string EditAbsenceReasons
        {
            get
            {
                return ResourceManager.GetString("EditAbsenceReasons", resourceCulture);
            }
        }

        public static string EditAbsences
        {
            get
            {
                return ResourceManager.GetString("EditAbsences", resourceCulture);
            }
        }

        public static string EditAccessZone
        {
            get
            {
                return ResourceManager.GetString("EditAccessZone", resourceCulture);
            }
        }

        public static string EditAndSynchronize
        {
            get
            {
                return ResourceManager.GetString("EditAndSynchronize", resourceCulture);
            }
        }

        public static string EditCapacity
        {
            get
            {
                return ResourceManager.GetString("EditCapacity", resourceCulture);
            }
        }

        public static string EditCategory
        {
            get
            {
                return ResourceManager.GetString("EditCategory", resourceCulture);
            }
        }

        public static string EditCity
        {
            get
            {
                return ResourceManager.GetString("EditCity", resourceCulture);
            }
        }

        public static string EditClasses
        {
            get
            {
                return ResourceManager.GetString("EditClasses", resourceCulture);
            }
        }

        public static string EditCountry
        {
            get
            {
                return ResourceManager.GetString("EditCountry", resourceCulture);
            }
        }

        public static string EditDailyPlan
        {
            get
            {
                return ResourceManager.GetString("EditDailyPlan", resourceCulture);
            }
        }

        /// <summary>
        /// The EditData-prefixed keys from here through EditDataSecurity are grouped only by their
        /// shared prefix; each is an independent entry, and adding another means adding both a
        /// resource under that key and a getter whose literal spells it the same way.
        /// </summary>
        public static string EditDataAddress
        {
            get
            {
                return ResourceManager.GetString("EditDataAddress", resourceCulture);
            }
        }

        public static string EditDataCity
        {
            get
            {
                return ResourceManager.GetString("EditDataCity", resourceCulture);
            }
        }

        public static string EditDataCityIdentification
        {
            get
            {
                return ResourceManager.GetString("EditDataCityIdentification", resourceCulture);
            }
        }

        public static string EditDataCivil
        {
            get
            {
                return ResourceManager.GetString("EditDataCivil", resourceCulture);
            }
        }

        /// <summary>
        /// EditDataDataIdentification repeats Data in its key; the lookup matches that spelling
        /// exactly and is unrelated to EditDataIdentification and EditDataCityIdentification.
        /// </summary>
        public static string EditDataDataIdentification
        {
            get
            {
                return ResourceManager.GetString("EditDataDataIdentification", resourceCulture);
            }
        }

        public static string EditDataEmergencyContact
        {
            get
            {
                return ResourceManager.GetString("EditDataEmergencyContact", resourceCulture);
            }
        }

        public static string EditDataEmergencyName
        {
            get
            {
                return ResourceManager.GetString("EditDataEmergencyName", resourceCulture);
            }
        }

        public static string EditDataGenre
        {
            get
            {
                return ResourceManager.GetString("EditDataGenre", resourceCulture);
            }
        }

        public static string EditDataHabilitations
        {
            get
            {
                return ResourceManager.GetString("EditDataHabilitations", resourceCulture);
            }
        }

        public static string EditDataIdentification
        {
            get
            {
                return ResourceManager.GetString("EditDataIdentification", resourceCulture);
            }
        }

        public static string EditDataMobilePhone
        {
            get
            {
                return ResourceManager.GetString("EditDataMobilePhone", resourceCulture);
            }
        }

        public static string EditDataNasc
        {
            get
            {
                return ResourceManager.GetString("EditDataNasc", resourceCulture);
            }
        }

        public static string EditDataNationality
        {
            get
            {
                return ResourceManager.GetString("EditDataNationality", resourceCulture);
            }
        }

        public static string EditDataNib
        {
            get
            {
                return ResourceManager.GetString("EditDataNib", resourceCulture);
            }
        }

        public static string EditDataNif
        {
            get
            {
                return ResourceManager.GetString("EditDataNif", resourceCulture);
            }
        }

        public static string EditDataNumChilds
        {
            get
            {
                return ResourceManager.GetString("EditDataNumChilds", resourceCulture);
            }
        }

        public static string EditDataNumDependentes
        {
            get
            {
                return ResourceManager.GetString("EditDataNumDependentes", resourceCulture);
            }
        }

        public static string EditDataPassport
        {
            get
            {
                return ResourceManager.GetString("EditDataPassport", resourceCulture);
            }
        }

        public static string EditDataPersonalEmail
        {
            get
            {
                return ResourceManager.GetString("EditDataPersonalEmail", resourceCulture);
            }
        }

        public static string EditDataPersonalPhone
        {
            get
            {
                return ResourceManager.GetString("EditDataPersonalPhone", resourceCulture);
            }
        }

        public static string EditDataPostalCode
        {
            get
            {
                return ResourceManager.GetString("EditDataPostalCode", resourceCulture);
            }
        }

        public static string EditDataSecondEmergencyContact
        {
            get
            {
                return ResourceManager.GetString("EditDataSecondEmergencyContact", resourceCulture);
            }
        }

        public static string EditDataSecondNameContact
        {
            get
            {
                return ResourceManager.GetString("EditDataSecondNameContact", resourceCulture);
            }
        }

        public static string EditDataSecurity
        {
            get
            {
                return ResourceManager.GetString("EditDataSecurity", resourceCulture);
            }
        }

        public static string EditDepartment
        {
            get
            {
                return ResourceManager.GetString("EditDepartment", resourceCulture);
            }
        }

        public static string EditEdition
        {
            get
            {
                return ResourceManager.GetString("EditEdition", resourceCulture);
            }
        }

        /// <summary>
        /// EditEmployee, EditEmployeePreferences and EditEmployees are three entries; the plural
        /// one sorts last because after EditEmployee the letter S follows P, and none of the three
        /// is found by looking up another.
        /// </summary>
        public static string EditEmployee
        {
            get
            {
                return ResourceManager.GetString("EditEmployee", resourceCulture);
            }
        }

        public static string EditEmployeePreferences
        {
            get
            {
                return ResourceManager.GetString("EditEmployeePreferences", resourceCulture);
            }
        }

        public static string EditEmployees
        {
            get
            {
                return ResourceManager.GetString("EditEmployees", resourceCulture);
            }
        }

        public static string EditExisting
        {
            get
            {
                return ResourceManager.GetString("EditExisting", resourceCulture);
            }
        }

        public static string EditFaults
        {
            get
            {
                return ResourceManager.GetString("EditFaults", resourceCulture);
            }
        }

        public static string EditGroup
        {
            get
            {
                return ResourceManager.GetString("EditGroup", resourceCulture);
            }
        }

        public static string EditingAlerts
        {
            get
            {
                return ResourceManager.GetString("EditingAlerts", resourceCulture);
            }
        }

        public static string EditingEdition
        {
            get
            {
                return ResourceManager.GetString("EditingEdition", resourceCulture);
            }
        }

        public static string EditingLanguage
        {
            get
            {
                return ResourceManager.GetString("EditingLanguage", resourceCulture);
            }
        }

        public static string EditingRole
        {
            get
            {
                return ResourceManager.GetString("EditingRole", resourceCulture);
            }
        }

        public static string EditingTenant
        {
            get
            {
                return ResourceManager.GetString("EditingTenant", resourceCulture);
            }
        }

        public static string EditingUser
        {
            get
            {
                return ResourceManager.GetString("EditingUser", resourceCulture);
            }
        }

        public static string Edition
        {
            get
            {
                return ResourceManager.GetString("Edition", resourceCulture);
            }
        }

        public static string EditionDeleteWarningMessage
        {
            get
            {
                return ResourceManager.GetString("EditionDeleteWarningMessage", resourceCulture);
            }
        }

        public static string EditionName
        {
            get
            {
                return ResourceManager.GetString("EditionName", resourceCulture);
            }
        }

        public static string EditionProperties
        {
            get
            {
                return ResourceManager.GetString("EditionProperties", resourceCulture);
            }
        }

        /// <summary>
        /// Editions and EditionsHeaderInfo sit together because Editions is a full prefix of the
        /// latter; the plural s is part of the key, so Edition and Editions are separate entries.
        /// </summary>
        public static string Editions
        {
            get
            {
                return ResourceManager.GetString("Editions", resourceCulture);
            }
        }

        public static string EditionsHeaderInfo
        {
            get
            {
                return ResourceManager.GetString("EditionsHeaderInfo", resourceCulture);
            }
        }

        /// <summary>
        /// EditionStatistics comes after EditionsHeaderInfo because the order ignores case: after
        /// the shared Editions the comparison sets T against H. An ordinal comparison would instead
        /// place it before Editions, since uppercase S precedes lowercase s.
        /// </summary>
        public static string EditionStatistics
        {
            get
            {
                return ResourceManager.GetString("EditionStatistics", resourceCulture);
            }
        }

        public static string EditLanguage
        {
            get
            {
                return ResourceManager.GetString("EditLanguage", resourceCulture);
            }
        }

        public static string EditLevel
        {
            get
            {
                return ResourceManager.GetString("EditLevel", resourceCulture);
            }
        }

        public static string EditMachines
        {
            get
            {
                return ResourceManager.GetString("EditMachines", resourceCulture);
            }
        }

        public static string EditMode
        {
            get
            {
                return ResourceManager.GetString("EditMode", resourceCulture);
            }
        }

        public static string EditMonthlyPlan
        {
            get
            {
                return ResourceManager.GetString("EditMonthlyPlan", resourceCulture);
            }
        }

        public static string EditMovements
        {
            get
            {
                return ResourceManager.GetString("EditMovements", resourceCulture);
            }
        }

        public static string EditNationality
        {
            get
            {
                return ResourceManager.GetString("EditNationality", resourceCulture);
            }
        }

        public static string EditOnPage
        {
            get
            {
                return ResourceManager.GetString("EditOnPage", resourceCulture);
            }
        }

        public static string EditPassword
        {
            get
            {
                return ResourceManager.GetString("EditPassword", resourceCulture);
            }
        }

        public static string EditProcessStateTypes
        {
            get
            {
                return ResourceManager.GetString("EditProcessStateTypes", resourceCulture);
            }
        }

        public static string EditProfile
        {
            get
            {
                return ResourceManager.GetString("EditProfile", resourceCulture);
            }
        }

        public static string EditRole
        {
            get
            {
                return ResourceManager.GetString("EditRole", resourceCulture);
            }
        }

        public static string EditSchoolSchedules
        {
            get
            {
                return ResourceManager.GetString("EditSchoolSchedules", resourceCulture);
            }
        }

        public static string EditSequentialScale
        {
            get
            {
                return ResourceManager.GetString("EditSequentialScale", resourceCulture);
            }
        }

        public static string EditService
        {
            get
            {
                return ResourceManager.GetString("EditService", resourceCulture);
            }
        }

        public static string EditServiceRosters
        {
            get
            {
                return ResourceManager.GetString("EditServiceRosters", resourceCulture);
            }
        }

        public static string EditServicesPageView
        {
            get
            {
                return ResourceManager.GetString("EditServicesPageView", resourceCulture);
            }
        }

        public static string EditSiren
        {
            get
            {
                return ResourceManager.GetString("EditSiren", resourceCulture);
            }
        }

        public static string EditTasks
        {
            get
            {
                return ResourceManager.GetString("EditTasks", resourceCulture);
            }
        }

        public static string EditTenant
        {
            get
            {
                return ResourceManager.GetString("EditTenant", resourceCulture);
            }
        }

        /// <summary>
        /// Fallback runs per key, so a culture whose resources lack only some entries yields a mix:
        /// with pt-PT resources holding EditText but not EditType, these two getters return pt-PT
        /// text and neutral text respectively.
        /// </summary>
        public static string EditText
        {
            get
            {
                return ResourceManager.GetString("EditText", resourceCulture);
            }
        }

        public static string EditTheHeaderAndFooterOfTheDocument
        {
            get
            {
                return ResourceManager.GetString("EditTheHeaderAndFooterOfTheDocument", resourceCulture);
            }
        }

        public static string EditType
        {
            get
            {
                return ResourceManager.GetString("EditType", resourceCulture);
            }
        }

        public static string EditTypeOfMovement
        {
            get
            {
                return ResourceManager.GetString("EditTypeOfMovement", resourceCulture);
            }
        }

        public static string EditUser
        {
            get
            {
                return ResourceManager.GetString("EditUser", resourceCulture);
            }
        }

        /// <summary>
        /// A missing EditUsers entry yields null and never falls back to EditUser or EditingUser,
        /// because the fallback in GetString moves across cultures for the same key, never across
        /// similar keys.
        /// </summary>
        public static string EditUsers
        {
            get
            {
                return ResourceManager.GetString("EditUsers", resourceCulture);
            }
        }

        public static string EditVacations
        {
            get
            {
                return ResourceManager.GetString("EditVacations", resourceCulture);
            }
        }

        public static string EditVisitors
        {
            get
            {
                return ResourceManager.GetString("EditVisitors", resourceCulture);
            }
        }

        public static string EditWorks
        {
            get
            {
                return ResourceManager.GetString("EditWorks", resourceCulture);
            }
        }

        public static string Education
        {
            get
            {
                return ResourceManager.GetString("Education", resourceCulture);
            }
        }

        /// <summary>
        /// EfectiveNo and Effective differ in the doubled f and are matched exactly, so reading
        /// EfectiveNo never yields the Effective entry, and each literal must keep its own spelling
        /// to find its resource.
        /// </summary>
        public static string EfectiveNo
        {
            get
            {
                return ResourceManager.GetString("EfectiveNo", resourceCulture);
            }
        }

        public static string Effective
        {
            get
            {
                return ResourceManager.GetString("Effective", resourceCulture);
            }
        }

        public static string EffectiveDays
        {
            get
            {
                return ResourceManager.GetString("EffectiveDays", resourceCulture);
            }
        }

        public static string EffectiveHours
        {
            get
            {
                return ResourceManager.GetString("EffectiveHours", resourceCulture);
            }
        }

        /// <summary>
        /// EffectiveHoursAdd is a separate entry, not EffectiveHours with something appended; none
        /// of these getters builds text by joining keys or other entries.
        /// </summary>
        public static string EffectiveHoursAdd
        {
            get
            {
                return ResourceManager.GetString("EffectiveHoursAdd", resourceCulture);
            }
        }

        public static string EffectiveHoursColumnIncludesOvertimeTime
        {
            get
            {
                return ResourceManager.GetString("EffectiveHoursColumnIncludesOvertimeTime", resourceCulture);
            }
        }

        public static string EffectiveMinutes
        {
            get
            {
                return ResourceManager.GetString("EffectiveMinutes", resourceCulture);
            }
        }

        public static string EffectiveWorkHours
        {
            get
            {
                return ResourceManager.GetString("EffectiveWorkHours", resourceCulture);
            }
        }

        public static string Efficiency
        {
            get
            {
                return ResourceManager.GetString("Efficiency", resourceCulture);
            }
        }

        public static string ElevatedTemperature
        {
            get
            {
                return ResourceManager.GetString("ElevatedTemperature", resourceCulture);
            }
        }

        /// <summary>
        /// The digits 0 and 1 inside this key are plain characters of the name; the getter
        /// substitutes nothing into the returned entry, so any value a caller wants shown with it
        /// is added by the caller.
        /// </summary>
        public static string EliminatedHolidaysForTheOfficial0WithDate1
        {
            get
            {
                return ResourceManager.GetString("EliminatedHolidaysForTheOfficial0WithDate1", resourceCulture);
            }
        }

        public static string EliminateMachines
        {
            get
            {
                return ResourceManager.GetString("EliminateMachines", resourceCulture);
            }
        }

        public static string EliminateMovement
        {
            get
            {
                return ResourceManager.GetString("EliminateMovement", resourceCulture);
            }
        }

        public static string EliminatePauseSelected
        {
            get
            {
                return ResourceManager.GetString("EliminatePauseSelected", resourceCulture);
            }
        }

        public static string EliminateSiren
        {
            get
            {
                return ResourceManager.GetString("EliminateSiren", resourceCulture);
            }
        }

        public static string Email
        {
            get
            {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }

        /// <summary>
        /// Email1 is a separate key from Email; the two sort next to each other because the digit 1
        /// directly extends the shorter key, and a missing Email1 entry returns null instead of the
        /// Email text.
        /// </summary>
        public static string Email1
        {
            get
            {
                return ResourceManager.GetString("Email1", resourceCulture);
            }
        }

        public static string EmailActivation
        {
            get
            {
                return ResourceManager.GetString("EmailActivation", resourceCulture);
            }
        }

        /// <summary>
        /// The underscore is part of both the identifier and the key, so the EmailActivation_
        /// entries are resources distinct from EmailActivation itself; reading EmailActivation
        /// never returns the text of any of them.
        /// </summary>
        public static string EmailActivation_ClickTheLinkBelowToVerifyYourEmail
        {
            get
            {
                return ResourceManager.GetString("EmailActivation_ClickTheLinkBelowToVerifyYourEmail", resourceCulture);
            }
        }

        public static string EmailActivation_Subject
        {
            get
            {
                return ResourceManager.GetString("EmailActivation_Subject", resourceCulture);
            }
        }

        public static string EmailActivation_SubTitle
        {
            get
            {
                return ResourceManager.GetString("EmailActivation_SubTitle", resourceCulture);
            }
        }

        public static string EmailActivation_Title
        {
            get
            {
                return ResourceManager.GetString("EmailActivation_Title", resourceCulture);
            }
        }

        public static string EmailAddress
        {
            get
            {
                return ResourceManager.GetString("EmailAddress", resourceCulture);
            }
        }

        /// <summary>
        /// This key spells the prefix EMail with a capital M, unlike Email and EmailAddress; the
        /// literal must keep that casing to match under the default case-sensitive lookup, while
        /// the case-insensitive ordering still places it between EmailAddress and EmailConfig.
        /// </summary>
        public static string EMailAsCsv
        {
            get
            {
                return ResourceManager.GetString("EMailAsCsv", resourceCulture);
            }
        }

        public static string EMailAsImage
        {
            get
            {
                return ResourceManager.GetString("EMailAsImage", resourceCulture);
            }
        }

        public static string EMailAsMht
        {
            get
            {
                return ResourceManager.GetString("EMailAsMht", resourceCulture);
            }
        }

        /// <summary>
        /// Each EMailAs key ends with its own format word, so EMailAsCsv, EMailAsPdf, EMailAsXls
        /// and the rest are separate entries; the getters produce no file and send nothing, they
        /// only return stored text.
        /// </summary>
        public static string EMailAsPdf
        {
            get
            {
                return ResourceManager.GetString("EMailAsPdf", resourceCulture);
            }
        }

        public static string EMailAsRtf
        {
            get
            {
                return ResourceManager.GetString("EMailAsRtf", resourceCulture);
            }
        }

        public static string EMailAsTexto
        {
            get
            {
                return ResourceManager.GetString("EMailAsTexto", resourceCulture);
            }
        }

        public static string EMailAsXls
        {
            get
            {
                return ResourceManager.GetString("EMailAsXls", resourceCulture);
            }
        }

        public static string EmailConfig
        {
            get
            {
                return ResourceManager.GetString("EmailConfig", resourceCulture);
            }
        }

        public static string EmailConfirm
        {
            get
            {
                return ResourceManager.GetString("EmailConfirm", resourceCulture);
            }
        }

        public static string EmailConfirmationRequiredForLogin
        {
            get
            {
                return ResourceManager.GetString("EmailConfirmationRequiredForLogin", resourceCulture);
            }
        }

        public static string EmailMessage_CopyTheLinkBelowToYourBrowser
        {
            get
            {
                return ResourceManager.GetString("EmailMessage_CopyTheLinkBelowToYourBrowser", resourceCulture);
            }
        }

        /// <summary>
        /// EmailSecurityCodeBody and EmailSecurityCodeSubject are read separately; the getters
        /// neither generate a code nor combine the two entries, so a caller that needs both must
        /// read both properties.
        /// </summary>
        public static string EmailSecurityCodeBody
        {
            get
            {
                return ResourceManager.GetString("EmailSecurityCodeBody", resourceCulture);
            }
        }

        public static string EmailSecurityCodeSubject
        {
            get
            {
                return ResourceManager.GetString("EmailSecurityCodeSubject", resourceCulture);
            }
        }

        public static string EmailSentToTestSmtpSettings
        {
            get
            {
                return ResourceManager.GetString("EmailSentToTestSmtpSettings", resourceCulture);
            }
        }

        public static string EmailSmtp
        {
            get
            {
                return ResourceManager.GetString("EmailSmtp", resourceCulture);
            }
        }

        /// <summary>
        /// The property reports nothing about any real send; it returns the same stored text
        /// whether or not a message went out.
        /// </summary>
        public static string EmailSuccessfullySent
        {
            get
            {
                return ResourceManager.GetString("EmailSuccessfullySent", resourceCulture);
            }
        }

        public static string Emergencies
        {
            get
            {
                return ResourceManager.GetString("Emergencies", resourceCulture);
            }
        }

        /// <summary>
        /// Emergency follows Emergencies because after Emergenc the letter Y sorts after I, even
        /// though Emergency is the shorter key; a shorter key comes first only when it is a full
        /// prefix of the longer one.
        /// </summary>
        public static string Emergency
        {
            get
            {
                return ResourceManager.GetString("Emergency", resourceCulture);
            }
        }

        public static string EmergencyContact
        {
            get
            {
                return ResourceManager.GetString("EmergencyContact", resourceCulture);
            }
        }

        public static string EmergencyContactName
        {
            get
            {
                return ResourceManager.GetString("EmergencyContactName", resourceCulture);
            }
        }

        public static string EmergencyContactNumber
        {
            get
            {
                return ResourceManager.GetString("EmergencyContactNumber", resourceCulture);
            }
        }

        /// <summary>
        /// EmergencyContactNumber1 is its own key, distinct from EmergencyContactNumber and from
        /// EmergencyPhone1; nothing links their texts, so each needs its own entry somewhere in the
        /// fallback chain to resolve.
        /// </summary>
        public static string EmergencyContactNumber1
        {
            get
            {
                return ResourceManager.GetString("EmergencyContactNumber1", resourceCulture);
            }
        }

        public static string EmergencyName1
        {
            get
            {
                return ResourceManager.GetString("EmergencyName1", resourceCulture);
            }
        }

        /// <summary>
        /// C# identifiers are case-sensitive, so emergencyName11 and EmergencyName1 coexist as
        /// different properties; their keys also differ in case and length, and with the default
        /// case-sensitive lookup each finds only the entry spelled exactly like its literal.
        /// </summary>
        public static string emergencyName11
        {
            get
            {
                return ResourceManager.GetString("emergencyName11", resourceCulture);
            }
        }

        public static string EmergencyName2
        {
            get
            {
                return ResourceManager.GetString("EmergencyName2", resourceCulture);
            }
        }

        public static string emergencyName21
        {
            get
            {
                return ResourceManager.GetString("emergencyName21", resourceCulture);
            }
        }

        public static string EmergencyPassword
        {
            get
            {
                return ResourceManager.GetString("EmergencyPassword", resourceCulture);
            }
        }

        public static string EmergencyPhone1
        {
            get
            {
                return ResourceManager.GetString("EmergencyPhone1", resourceCulture);
            }
        }

        /// <summary>
        /// emergencyPhone11 and EmergencyPhone1 are separate entries, and the lowercase first
        /// letter is part of the key; changing it to uppercase in the literal would look for a
        /// different resource.
        /// </summary>
        public static string emergencyPhone11
        {
            get
            {
                return ResourceManager.GetString("emergencyPhone11", resourceCulture);
            }
        }

        public static string EmergencyPhone2
        {
            get
            {
                return ResourceManager.GetString("EmergencyPhone2", resourceCulture);
            }
        }

        public static string emergencyPhone21
        {
            get
            {
                return ResourceManager.GetString("emergencyPhone21", resourceCulture);
            }
        }

        /// <summary>
        /// Employee is a full prefix of every key from here to the end of the class, which is why
        /// it sorts first among them; each longer key is still looked up only by its own exact
        /// literal.
        /// </summary>
        public static string Employee
        {
            get
            {
                return ResourceManager.GetString("Employee", resourceCulture);
            }
        }

        public static string EmployeeAbsenceUpdated
        {
            get
            {
                return ResourceManager.GetString("EmployeeAbsenceUpdated", resourceCulture);
            }
        }

        public static string EmployeeAddPageView
        {
            get
            {
                return ResourceManager.GetString("EmployeeAddPageView", resourceCulture);
            }
        }

        public static string EmployeeApproval
        {
            get
            {
                return ResourceManager.GetString("EmployeeApproval", resourceCulture);
            }
        }

        public static string EmployeeAttribNoSchedule
        {
            get
            {
                return ResourceManager.GetString("EmployeeAttribNoSchedule", resourceCulture);
            }
        }

        public static string EmployeeChanged
        {
            get
            {
                return ResourceManager.GetString("EmployeeChanged", resourceCulture);
            }
        }

        public static string EmployeeChangeHistory
        {
            get
            {
                return ResourceManager.GetString("EmployeeChangeHistory", resourceCulture);
            }
        }

        public static string EmployeeChangeRequestRejected
        {
            get
            {
                return ResourceManager.GetString("EmployeeChangeRequestRejected", resourceCulture);
            }
        }

        public static string EmployeeCreateContingent
        {
            get
            {
                return ResourceManager.GetString("EmployeeCreateContingent", resourceCulture);
            }
        }

        /// <summary>
        /// EmployeeCreateContingentValues precedes EmployeeCreated because after the common
        /// EmployeeCreate the letter C sorts before D; the ordering has no effect on lookup, which
        /// depends only on the literal.
        /// </summary>
        public static string EmployeeCreateContingentValues
        {
            get
            {
                return ResourceManager.GetString("EmployeeCreateContingentValues", resourceCulture);
            }
        }

        public static string EmployeeCreated
        {
            get
            {
                return ResourceManager.GetString("EmployeeCreated", resourceCulture);
            }
        }

        public static string EmployeeDashboardPageView
        {
            get
            {
                return ResourceManager.GetString("EmployeeDashboardPageView", resourceCulture);
            }
        }

        /// <summary>
        /// EmployeeDay sorts after EmployeeDashboardPageView because after EmployeeDa the letter Y
        /// follows S; like every getter here, it returns the entry for whatever resourceCulture
        /// holds at the moment of the read.
        /// </summary>
        public static string EmployeeDay
        {
            get
            {
                return ResourceManager.GetString("EmployeeDay", resourceCulture);
            }
        }

        /// <summary>
        /// New keys that sort after EmployeeDeleteAutomatic go below this property to keep the
        /// case-insensitive order of the class; the position of a getter never affects which entry
        /// it reads.
        /// </summary>
        public static string EmployeeDeleteAutomatic
        {
            get
            {
                return ResourceManager.GetString("EmployeeDeleteAutomatic", resourceCulture);
            }
        }
    }
}
