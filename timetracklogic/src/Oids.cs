/*
 * Holds GUID strings, all public const string members, that identify record kinds, reasons,
 * exception and movement types, roles, alert kinds, cloud job kinds, device types, brands, models
 * and commands, audit types and per-area function keys. The class has no state, methods or lookup,
 * so a kind is carried only by which constant a value equals. Many groups share a prefix and count
 * upward in the tail, some in hex and some as if decimal, with gaps and out-of-order runs. A few
 * values are held by two names, so uniqueness shows only in a search of the whole class.
 */
namespace time.track.logic
{
    /// <summary>
    /// Every member is a public const string, so the compiler copies each value into every assembly
    /// that reads it. An assembly that is not rebuilt after a value changes here keeps the old
    /// text. The values are lowercase and hyphen-separated, the shape Guid.ToString() gives by
    /// default. == and string.Equals with no options compare ordinally and case-sensitively, so an
    /// upper-case or brace-wrapped form of the same GUID does not match. Many values differ from a
    /// neighbour in a single character, and a few names share one value. Search for the whole
    /// string before adding or editing an entry.
    /// </summary>
    public class Oids {

        public const string Default     = "00000000-0000-0000-0000-000000000000"; // Standard por defeito
        public const string Default1    = "11111111-1111-1111-1111-111111111111"; // default "escolha"
        
        // Departamentos
        public const string oidDepartment                        = "623e6c22-5f51-469d-851e-818b95d5bf33";
        // Serviços de escalas
        public const string oidScalesServices                    = "34ecb278-a5de-463c-b623-f35231f15a07";
        /// <summary>
        /// Differs from oidDepartment, two lines up, only in the last character (…bf32 here, …bf33
        /// there). Both are plain strings, so a one-character slip when copying either value turns
        /// one key into the other without any compile error.
        /// </summary>
        public const string oidCostCenter                        = "623e6c22-5f51-469d-851e-818b95d5bf32";
        // Funcionarios
        public const string oidEmployee                          = "2f890c23-f934-4b95-ad6d-8a7cbda52b22";
        // Utilizadores
        public const string oidUsers                             = "4a4ba34f-3395-4544-843c-db227dd9c1fb";
        /// <summary>
        /// Differs from oidUsers only in the last character (…c1fc here, …c1fb there). The two are
        /// separate keys, and a check against one does not match the other.
        /// </summary>
        public const string oidUsersLP                           = "4a4ba34f-3395-4544-843c-db227dd9c1fc";
        // Horários
        public const string oidSchedules                         = "0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af";
        // Relógios
        public const string oidDevices                           = "1b427d1e-48e0-43b4-b960-30020af78eaa";
        // Perfil
        public const string oidProfile                           = "88ef540a-3a00-4187-9cd8-89bd5877e692";
        // Razões por falta
        public const string oidReasonsFault                      = "64696ecc-4ffd-4e76-b646-67b947444cbb";
        /// <summary>
        /// This key shares one prefix with oidReasonsFault, oidReasonsMonthAbsence and
        /// oidReasonsEarlyExit, and the four count up in hex in the last character: …cbb, …cbc,
        /// …cbd, …cbe. oidReasonsLate and oidReasonsHoursBalance, declared in between, are not part
        /// of that run, so the run does not tell which reason keys exist.
        /// </summary>
        public const string oidReasonsFaultFixedSchedule         = "64696ecc-4ffd-4e76-b646-67b947444cbc";
        /// <summary>
        /// The late and hours-balance reason keys are declared inside the 64696ecc run but are not
        /// part of it (de0032ab… here, ecc9338f… next). Counting declarations instead of reading
        /// values would put oidReasonsMonthAbsence two steps past the …cbd it holds, at …cbf. Read
        /// a run's next tail from the values, never from line positions.
        /// </summary>
        public const string oidReasonsLate                       = "de0032ab-357b-42e9-9188-d61592dbe2c5";
        /// <summary>
        /// A standalone reason key. Its place among the 64696ecc lines is only a matter of layout
        /// and means nothing at compile time or at run time.
        /// </summary>
        public const string oidReasonsHoursBalance               = "ecc9338f-64ed-4ce0-84df-4be195cd4757";
        /// <summary>
        /// Holds …cbd, one step after oidReasonsFaultFixedSchedule, so the hex run has no hole
        /// where the two unrelated keys are declared. The hex tail after the run's last member,
        /// …cbf, does not appear in this class.
        /// </summary>
        public const string oidReasonsMonthAbsence               = "64696ecc-4ffd-4e76-b646-67b947444cbd";
        /// <summary>
        /// Last member of the 64696ecc run. The justified-fault reason key declared much later uses
        /// the prefix d879bc82, so a StartsWith test on 64696ecc selects these four reason keys and
        /// misses late, hours balance and justify.
        /// </summary>
        public const string oidReasonsEarlyExit                  = "64696ecc-4ffd-4e76-b646-67b947444cbe";
        // Titularidades
        public const string oidAcademicDegree                    = "b556dbb3-1c92-41e6-a8b6-3b2ae5a4bc5c";
        // Cidades
        public const string oidCity                              = "34e64f4f-07a3-4723-a660-27a1eef32f0d";
        // Países
        public const string oidCountry                           = "45eebe60-f844-40e1-92d5-c1cc1527b450";
        // Nacionalidades
        public const string oidNationality                       = "56a231af-85fe-4511-aca6-8a823a0ee22a";
        // Exceções
        public const string oidExceptionTypeExtraHours           = "4c99d0aa-cc86-4d44-bcff-442817240f74";
        /// <summary>
        /// Exception-type keys are unrelated GUIDs apart from the last two. No ordering or
        /// arithmetic on the values says anything about the exception kind.
        /// </summary>
        public const string oidExceptionTypeForgotEntry          = "0f9a996e-dea4-407e-85f2-0b598c43934e";
        /// <summary>
        /// Forgot-entry and forgot-exit form a pair only by name: their values begin 0f9a996e… and
        /// f6b87ed0… and share no part. Code that maps one to its partner has to name both
        /// constants, because no operation on the string turns one into the other.
        /// </summary>
        public const string oidExceptionTypeForgotExit           = "f6b87ed0-1ce2-45d1-967b-102d0d031149";
        /// <summary>
        /// An ordinary literal compared by exact text, like the other exception keys. A value that
        /// equals no exception constant does not equal this one either, so a caller that wants
        /// unrecognised strings treated as not defined has to say so in its own branch.
        /// </summary>
        public const string oidExceptionTypeNotDefined           = "63a351e5-ead6-4ca1-8d97-84fb67d95865";
        /// <summary>
        /// This key and oidExceptionTypeOddMoviments below share every character except the last
        /// (…cd7 and …cd8). Check the final character when pasting either one.
        /// </summary>
        public const string oidExceptionTypeMovimentInAbsence    = "24c92363-f52f-44f1-b8c0-c10a09961cd7";
        /// <summary>
        /// Takes …cd8, one past the movement-in-absence key. The next hex tail, …cd9, does not
        /// appear in this class.
        /// </summary>
        public const string oidExceptionTypeOddMoviments         = "24c92363-f52f-44f1-b8c0-c10a09961cd8";
        // Perfil
        public const string oidFunctionsTotal                    = "b747f53c-2d7c-48df-be4f-5648aa5807dd";
        /// <summary>
        /// The three oidFunctions keys in this group differ from the oidRoles keys that follow,
        /// even where the name parts match. oidFunctionsEmployee and oidRolesEmployee hold
        /// different values, and so do the two Manager keys.
        /// </summary>
        public const string oidFunctionsEmployee                 = "60f91213-f1fd-404d-a8a6-fa74e43fee59";
        /// <summary>
        /// The three oidFunctions keys in this block (b747f53c…, 60f91213…, 7231ca01…) share no
        /// prefix. The per-area function keys further down all begin
        /// 6ed1555a-481d-41e7-aee1-a5eea3c4b, so a prefix test on that run never selects any of
        /// these three.
        /// </summary>
        public const string oidFunctionsManager                  = "7231ca01-e3fe-4162-8fbb-e8945fc0db81";
        // Roles
        public const string oidRolesAdmin                        = "d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d";
        /// <summary>
        /// Differs from oidRolesEmployeeMarketing only in the first character (b6c925d1… here,
        /// c6c925d1… there); the rest of the string is identical.
        /// </summary>
        public const string oidRolesEmployee                     = "b6c925d1-3dba-4679-9679-a6ab90d85930";
        /// <summary>
        /// The manager roles hold unrelated values: 1a59de1f… here, b09a5b71…, 740ed4fa…, and the
        /// ad689c02…00c value that has two names. No StartsWith or Contains test on the value
        /// gathers them, so each one has to be listed.
        /// </summary>
        public const string oidRolesManager                      = "1a59de1f-1038-4d53-8480-4c89d6f717dc";
        public const string oidRolesManagerRH                    = "b09a5b71-488c-49bf-8946-0c667cf3cabd";

        /// <summary>
        /// Declared after a blank line, with no value tie to the role above it (740ed4fa… against
        /// b09a5b71…). Blank lines and groupings in this class carry no meaning for the values.
        /// </summary>
        public const string oidRolesManagerAbsences              = "740ed4fa-ce88-4733-bc31-ca111dc4a972";
        /// <summary>
        /// Holds the same value as oidRolesEmployeesManager, declared further down, so both names
        /// stand for one key. A switch with both as case labels fails to compile with a duplicate
        /// case label. Dictionary.Add throws on the second of them, and assignment through the
        /// indexer leaves a single entry.
        /// </summary>
        public const string oidRolesManagerEmployees             = "ad689c02-5d35-4a97-ace3-5189e063800c";
        /// <summary>
        /// This key and the next three lines share the prefix ad689c02-5d35-4a97-ace3-5189e0638
        /// with oidRolesManagerEmployees on the line above. That one ends in 00c, and this line
        /// through oidRolesTechician end in 000 to 004 in line order.
        /// </summary>
        public const string oidRolesAccessManager                = "ad689c02-5d35-4a97-ace3-5189e0638000";
        /// <summary>
        /// Tails …000 to …004 sit below the …00c held by oidRolesManagerEmployees, and none of …005
        /// to …00b appears anywhere in this class. The tail is hex, so …00a and …00b fall between
        /// …009 and …00c.
        /// </summary>
        public const string oidRolesRegisterManager              = "ad689c02-5d35-4a97-ace3-5189e0638001";
        /// <summary>
        /// Ends in …002 in the ad689c02 run. It shares no value with any device-type key whose name
        /// contains USB, so a role check and a device-type check cannot match the same string.
        /// </summary>
        public const string oidRolesEmployeeUSB                  = "ad689c02-5d35-4a97-ace3-5189e0638002";
        /// <summary>
        /// The visitor-manager role, …003. oidVisitors in the access-control group is a different
        /// key (8821a767…), so a visitor record kind and this role never compare equal.
        /// </summary>
        public const string oidRolesVisitorManager               = "ad689c02-5d35-4a97-ace3-5189e0638003";
        /// <summary>
        /// Holds the same value as oidRolesTechnician, declared further down. Wherever a value is
        /// compared the two names are interchangeable, and they cannot both be case labels of one
        /// switch.
        /// </summary>
        public const string oidRolesTechician                    = "ad689c02-5d35-4a97-ace3-5189e0638004";

        /// <summary>
        /// Identical to oidRolesEmployee except for the first character. The sport-manager key two
        /// lines down differs from this one only in its last character (…930 here, …931 there).
        /// </summary>
        public const string oidRolesEmployeeMarketing            = "c6c925d1-3dba-4679-9679-a6ab90d85930";

        /// <summary>
        /// Three roles nearly match. oidRolesEmployee (b6c925d1…930) and oidRolesEmployeeMarketing
        /// (c6c925d1…930) differ in one character. The marketing key and this one (c6c925d1…931)
        /// also differ in one. oidRolesEmployee and this key differ in two, the first and the last.
        /// </summary>
        public const string oidRolesSportManager                 = "c6c925d1-3dba-4679-9679-a6ab90d85931";
        // Tipo moviments
        public const string oidMovimentsTypeEntryWork            = "47dbbf47-5a16-4c7b-85eb-f85f88e83cce";
        /// <summary>
        /// Movement-type keys are independent GUIDs. Whether a movement is an entry or an exit, and
        /// whether it is work, break, extra hours, exterior work or a task, is carried only by
        /// which constant it equals, not by any pattern in the value.
        /// </summary>
        public const string oidMovimentsTypeExitWork             = "15fdeb65-f005-4af2-bce3-b65007b2044a";
        /// <summary>
        /// Entry and exit come as separate constants with no shared part. To classify a movement as
        /// an entry, compare it with each Entry constant in turn: work, after break, extra hours
        /// and after exterior work. Each of these holds its own unrelated GUID.
        /// </summary>
        public const string oidMovimentsTypeEntryAfterBreak      = "e1129b5a-e175-4e50-8a4c-01a4f89d5a53";
        /// <summary>
        /// The exit-for-break key (0570cc01…) pairs with the entry-after-break key on the line
        /// above only by name.
        /// </summary>
        public const string oidMovimentsTypeExitForBreak         = "0570cc01-35b1-4060-a64b-dc047fcb5276";
        public const string oidMovimentsTypeEntryExtraHours      = "efbee471-0088-4938-b963-2d3ef7b63a55";
        public const string oidMovimentsTypeExitExtraHours       = "537680e4-965b-4464-a75d-9571fca36bb5";
        /// <summary>
        /// An ordinary constant, not a fallback. A movement value that matches no movement-type key
        /// is not equal to this one, so code that wants such values treated as not classified has
        /// to map them itself.
        /// </summary>
        public const string oidMovimentsTypeNotClassified        = "5ff956ea-5919-43d4-98b9-b3d27ff32067";
        /// <summary>
        /// The exterior-work exit key and the entry key on the next line are not adjacent in value,
        /// so each pair has to be matched by name.
        /// </summary>
        public const string oidMovimentsTypeExitToExteriorWork   = "9143b070-d77b-4109-9998-0f3fa0d3e3f6";
        public const string oidMovimentsTypeEntryAfterExteriorWork   = "85c61383-cda8-4aed-a743-0a4c2c2eb03b";

        /// <summary>
        /// Holds the same value as oidMovimentsTypeAccessGranted, declared under the later
        /// Moviments heading, so an allowed-access movement and a granted-access movement compare
        /// equal. The two names cannot both be case labels in one switch.
        /// </summary>
        public const string oidMovimentsTypeAccessAllowed        = "36fed3ea-aede-4fa4-b826-b2e647d372b4";
        /// <summary>
        /// Denied access has one name here. Allowed access has two, this block's
        /// oidMovimentsTypeAccessAllowed and oidMovimentsTypeAccessGranted further down. A set
        /// built from all three names therefore holds only two distinct values.
        /// </summary>
        public const string oidMovimentsTypeAccessDenied         = "1915450a-6903-4e24-9bfc-ef107adb1c11";
        
        /// <summary>
        /// Task start and stop are a pair only by name (84d060d0… and 414bd01e…). Neither shares a
        /// prefix with the work, break, extra-hours or access movement keys above.
        /// </summary>
        public const string oidMovimentsTypeTaskStart            = "84d060d0-e5a8-45f9-b867-5f3553d9418c";
        public const string oidMovimentsTypeTaskStop             = "414bd01e-d4f4-4873-a2f2-30b748b36440";
        // Tipo de interval
        public const string oidBreakType                         = "2651fc27-3a15-446d-8b5f-9d1e14e61e2d";
        /// <summary>
        /// oidBreakType, just above, differs from all three kinds below. A break whose kind is
        /// lunch, snack or dinner never compares equal to oidBreakType itself.
        /// </summary>
        public const string oidBreakTypeLunch                    = "272a6f64-53aa-4a69-bb2b-f7001d26bc4e";
        /// <summary>
        /// Snack, lunch and dinner hold unrelated values, so sorting break kinds by their keys
        /// gives no meaningful order. Any order has to come from the names or from data kept
        /// elsewhere.
        /// </summary>
        public const string oidBreakTypeSnack                    = "a0b3ad01-dd99-4e0a-a07b-2bc2218e9891";
        public const string oidBreakTypeDinner                   = "88f7ef69-39dd-4e0b-af49-035031396769";
        // Informacoes do dia
        public const string oidWorkInformationDefault            = "787b6557-0ebc-4309-9545-93c15d26323a";
        /// <summary>
        /// The day-information keys are independent GUIDs; none is a variant of
        /// oidWorkInformationDefault.
        /// </summary>
        public const string oidWorkInformationExtraHours         = "54a695ab-7a75-4aa3-864d-2058e8ac9d67";
        /// <summary>
        /// Normal, extra-hours and incomplete day information are three unrelated GUIDs. A day
        /// stored under one of them compares unequal to the other two and to
        /// oidWorkInformationDefault.
        /// </summary>
        public const string oidWorkInformationNormal             = "01f7bd9e-0211-4f53-bfb3-66cd91691d40";
        public const string oidWorkInformationIncomplet          = "cf4d81d2-7c9f-46bb-86ac-6b89ff6b267a";
        // Tipo impressao digital
        public const string oidFingerPrintTypeAnviz              = "6f9ae494-86dd-40ab-a97e-9c5cbd8bc5f2";
        /// <summary>
        /// Fingerprint-type keys form a set of their own. Each differs from the device-type and
        /// brand keys whose names carry the same vendor part, so one kind of key cannot be passed
        /// where another is expected.
        /// </summary>
        public const string oidFingerPrintTypeSuprema            = "e102b72f-02dc-4c99-8a80-b21f29e6879f";
        /// <summary>
        /// The first groups of the three fingerprint-type keys (6f9ae494, e102b72f, 9db46876) match
        /// none of the first groups of the device-type, brand or model keys. A prefix check
        /// therefore cannot confuse a fingerprint type with a device kind.
        /// </summary>
        public const string oidFingerPrintTypeZK                 = "9db46876-3e0e-4546-9180-c02a9e4c9180";
        // Horários por mês
        public const string oidMonthSchedules                    = "9e5d3f94-12a5-4cf1-aa48-b8624cecb6c4";
        // Tipos de férias
        public const string oidVacationsDay                      = "146ed7d9-3108-4b71-a3e1-7cef7698e43a";
        /// <summary>
        /// Morning and afternoon are separate keys, not values derived from oidVacationsDay. A
        /// check against oidVacationsDay alone does not match a morning or afternoon entry.
        /// </summary>
        public const string oidVacationsMorning                  = "7e09f287-2864-4e59-9fe6-39569fce063f";
        /// <summary>
        /// Afternoon, like morning, is a separate key from the whole-day key. A check that should
        /// cover any vacation entry has to test all three constants.
        /// </summary>
        public const string oidVacationsAfternoon                = "578db406-e5c7-45ed-b918-f88c85667185";
        // Tipos de horas extra
        public const string oidTypeExtraHoursDefault             = "195c9bcd-dd1d-4396-b276-58519eb3b540";
        /// <summary>
        /// The first, second and third extra-hour keys are unrelated GUIDs, so their order comes
        /// from the names, not from sorting the values.
        /// </summary>
        public const string oidTypeExtraHoursFirstExtraHour      = "053cca18-f573-4429-aef3-dec5258c3a5b";
        public const string oidTypeExtraHoursSecondExtraHour     = "79435897-22bf-496a-a950-08b513743935";
        /// <summary>
        /// The third-extra-hour key (61ca2efd…) has no Night variant in the auxiliary run below.
        /// Only the first, second and day-off keys have night counterparts there (…ff217, …ff218,
        /// …ff219).
        /// </summary>
        public const string oidTypeExtraHoursThirdExtraHour      = "61ca2efd-80c3-4d0c-b8ad-7a56159e3e0d";
        /// <summary>
        /// The Saturday, Sunday and holiday keys here differ from the WorkOnSaturdays,
        /// WorkOnSundays and WorkOnHolidays keys in the auxiliary group below. A value from one
        /// group never equals a value from the other.
        /// </summary>
        public const string oidTypeExtraHoursSaturdays           = "b529c03c-e0a1-4eac-923b-180d5942bc6b";
        public const string oidTypeExtraHoursSundays             = "7e730a39-1a9b-45c7-bc05-a38dab4ccaad";
        public const string oidTypeExtraHoursHolidays            = "ba0153ee-e7a4-462d-85c2-6fc198109114";
        // esta sao auxiliares no relatorio regime especial de horas extraordinárias
        public const string oidTypeExtraHoursDay                 = "a0e732e9-5ee6-47bf-92a3-b7db1920acea";
        /// <summary>
        /// The eleven keys from here to oidTypeExtraHoursOnDayOffNight share the prefix
        /// 20bc091b-dfce-43d9-b09d-d45a989ff2. This one continues with 9f. The other ten end in 10
        /// to 19 in line order, so they count in decimal: …ff210, …ff211, up to …ff219.
        /// </summary>
        public const string oidTypeExtraHoursNight               = "20bc091b-dfce-43d9-b09d-d45a989ff29f";
        /// <summary>
        /// Nocturnal is a different key from Night on the line above (…ff210 against …ff29f), even
        /// though the names read alike.
        /// </summary>
        public const string oidTypeExtraHoursNocturnal           = "20bc091b-dfce-43d9-b09d-d45a989ff210";
        /// <summary>
        /// UntilLimit and AfterLimit take adjacent tails, …ff211 and …ff212. Hours split at a limit
        /// are stored under one of two distinct keys, and nothing in either value records where the
        /// limit lies.
        /// </summary>
        public const string oidTypeExtraHoursUntilLimit          = "20bc091b-dfce-43d9-b09d-d45a989ff211";
        public const string oidTypeExtraHoursAfterLimit          = "20bc091b-dfce-43d9-b09d-d45a989ff212";
        /// <summary>
        /// Day off is …ff213 and its night variant is …ff219. The five tails between them hold the
        /// three WorkOn keys and two other Night keys. No fixed offset turns a daytime key into its
        /// night one, so each pair has to be matched by name.
        /// </summary>
        public const string oidTypeExtraHoursOnDayOff            = "20bc091b-dfce-43d9-b09d-d45a989ff213";
        /// <summary>
        /// The WorkOn keys run holidays …ff214, Sundays …ff215, Saturdays …ff216. That is the
        /// reverse of the Saturdays, Sundays, Holidays order of the standalone keys above, so
        /// pairing the two groups by position gives the wrong matches.
        /// </summary>
        public const string oidTypeExtraHoursWorkOnHolidays      = "20bc091b-dfce-43d9-b09d-d45a989ff214";
        public const string oidTypeExtraHoursWorkOnSundays       = "20bc091b-dfce-43d9-b09d-d45a989ff215";
        public const string oidTypeExtraHoursWorkOnSaturdays     = "20bc091b-dfce-43d9-b09d-d45a989ff216";
        /// <summary>
        /// The three Night variants end in …217, …218 and …219. Each one differs from the key with
        /// the same stem and no Night suffix.
        /// </summary>
        public const string oidTypeExtraHoursFirstExtraHourNight = "20bc091b-dfce-43d9-b09d-d45a989ff217";
        /// <summary>
        /// The second-extra-hour night key, …ff218, has its daytime counterpart by name in
        /// oidTypeExtraHoursSecondExtraHour. That key holds 79435897…, an unrelated value outside
        /// this run.
        /// </summary>
        public const string oidTypeExtraHoursSecondExtraHourNight= "20bc091b-dfce-43d9-b09d-d45a989ff218";
        /// <summary>
        /// …ff219 is the last tail in the 20bc091b run. …ff220 does not appear in this class.
        /// </summary>
        public const string oidTypeExtraHoursOnDayOffNight       = "20bc091b-dfce-43d9-b09d-d45a989ff219";
        // Serviços clouds dos registos automáticos
        public const string oidAlertsTypeApprovedRejectedInfo                            = "f2c5c798-6c3f-45f2-b943-00db280ca1a1";
        /// <summary>
        /// The alert-kind keys in this first group are independent GUIDs; an alert kind is carried
        /// only by which constant a value equals.
        /// </summary>
        public const string oidAlertsTypeMonthFaults                                     = "99212d54-b58a-46dd-9ea5-1459cf96f003";
        /// <summary>
        /// The day, month and year extra-hours alerts are three unrelated keys (a3c091dd…,
        /// 85651ab8… here, 3610e268…). No part of a value says which period an alert covers.
        /// </summary>
        public const string oidAlertsTypeMonthExtraHours                                 = "85651ab8-fb3b-4f41-b106-16970aef36bf";
        public const string oidAlertsTypeLateLimite                                      = "85c40452-0eb8-40b8-a3b1-2ab9791e5391";
        /// <summary>
        /// Consecutive lates (3aea44ce…) and consecutive faults (76fb09a9…), declared a few lines
        /// apart, are separate alerts with unrelated values.
        /// </summary>
        public const string oidAlertsTypeConsecutivesLates                               = "3aea44ce-39e5-4fba-b13c-4493a5fb3071";
        /// <summary>
        /// This alert key (47234c52…) differs from the function keys whose names mention available
        /// package hours, which end …b023 and …b334 in the 6ed1555a run. An alert kind and a
        /// function key never compare equal.
        /// </summary>
        public const string oidAlertsTypePackageHoursAvailable                           = "47234c52-0764-42ae-8202-55e6d168c81e";
        public const string oidAlertsTypeDayExtraHours                                   = "a3c091dd-6fb4-44cd-9ee7-561ff38df8e2";
        public const string oidAlertsTypeYearExtraHours                                  = "3610e268-2b8a-44ae-9ece-647569501c4a";
        public const string oidAlertsTypeConsecutiveFaults                               = "76fb09a9-5686-4a33-931c-6aa55d710ecc";
        /// <summary>
        /// The reports-available alert is cd5df96e…. It has no value tie to any report function key
        /// in the 6ed1555a run.
        /// </summary>
        public const string oidAlertsTypeReportsAvailaible                               = "cd5df96e-2a65-42b7-9369-7dde78d2419a";
        /// <summary>
        /// Documents ending and documents not filled are two independent alert keys (d22cd6a4… and
        /// 7406a2d9…). Neither equals oidDocuments or any of the document-kind keys.
        /// </summary>
        public const string oidAlertsTypeDocumentsEnding                                 = "d22cd6a4-51f5-4ad0-b1bf-921ac7d277c5";
        public const string oidAlertsTypeDocumentsNotFilled                              = "7406a2d9-1f29-4953-8228-e6620f73b735";
        /// <summary>
        /// The vacation-related alerts are spread over several prefixes. This key is a09ef9a1…,
        /// mark and approve are 520c60be… and 48dedf33…, and unmark and exceeded sit in the
        /// 08d8268f run. No single prefix test collects them.
        /// </summary>
        public const string oidAlertsTypeEmployeesVacationsFaults                        = "a09ef9a1-0b2a-45eb-a11d-9d55572efee1";

        /// <summary>
        /// This key, oidAlertsTypeMovimentFailure and oidAlertsTypeMonthLate share one prefix and
        /// end in …4f1d, …4f1e and …4f1f. The run crosses the two section headings in between, so a
        /// heading does not mark where a range of values stops.
        /// </summary>
        public const string oidAlertsTypeYearFaults                                      = "27e955cd-6bda-4490-96e9-c1e7c53a4f1d";
        // Serviços clouds dos relogios
        public const string oidDevicesTypeRaspberry                                      = "874a4bb1-4c4b-43e6-8207-e575c8643e44";
        // Serviços clouds dos software
        public const string oidAlertsTypeMovimentFailure                                 = "27e955cd-6bda-4490-96e9-c1e7c53a4f1e";
        /// <summary>
        /// Ends the 27e955cd run at …4f1f. …4f20 does not appear in this class.
        /// </summary>
        public const string oidAlertsTypeMonthLate                                       = "27e955cd-6bda-4490-96e9-c1e7c53a4f1f";
        /// <summary>
        /// Vacations, absences and movements each have a Mark alert and an Approve alert, and every
        /// member of those three pairs is an unrelated GUID. Moving an alert from marking to
        /// approval means switching the whole constant.
        /// </summary>
        public const string oidAlertsTypeMarkVacations                                   = "520c60be-a294-4a5d-a37a-e2b20fafb567";
        public const string oidAlertsTypeApproveVacations                                = "48dedf33-5a46-4842-a112-01c15a3f46bb";
        public const string oidAlertsTypeMarkAbsences                                    = "c843159b-7162-46b3-93fa-6620b5e95190";
        public const string oidAlertsTypeApproveAbences                                  = "b73c72d0-0f94-44cd-8a1c-74c43cf1f3fc";
        /// <summary>
        /// Movement marking (6534b33a…) and approval (9b2888f4…) are the last Mark/Approve pair.
        /// The alerts that follow cover unrelated kinds.
        /// </summary>
        public const string oidAlertsTypeMarkMoviments                                   = "6534b33a-e945-432a-90fa-645669c3eb03";
        public const string oidAlertsTypeApproveMoviments                                = "9b2888f4-b719-4c9c-9201-3964eab4e3e6";
        public const string oidAlertsTypeReactivation                                    = "c9426b24-ab5c-4660-a798-914547a27bd3";
        public const string oidAlertsTypeAnnuity                                         = "b8641594-5837-4310-bd12-a21d1ccc7c5d";
        /// <summary>
        /// The birthday alert (773eaf06…) differs from the employee-birthday scale-rule key (…daa5
        /// in the 8dad6c65 run) and from the birthday report function keys (…b408 and …b672). A
        /// match across these groups never succeeds.
        /// </summary>
        public const string oidAlertsTypeBirthday                                        = "773eaf06-ac37-4f37-b3e3-e32aef851850";
        public const string oidAlertsTypeMonthlyPayment                                  = "18ef1359-54ce-4099-ba75-6ad3ed7779d7";
        public const string oidAlertsTypeUntrainedDays                                   = "956b1344-83c3-4a40-bdb6-8fb4583d92e8";
        /// <summary>
        /// Schedule failure (cc298845…), week schedule failure (ffcf7be3…353f) and fixed schedule
        /// failure (…9f14 in the 08d8268f run) are three separate alerts with unrelated prefixes.
        /// </summary>
        public const string oidAlertsTypeScheduleFailure                                 = "cc298845-8754-4c4b-9227-28c1364be6db";
        /// <summary>
        /// Several alerts concern lateness: this one, oidAlertsTypeMonthLate (…4f1f),
        /// oidAlertsTypeImmediateLate (…9f12), oidAlertsTypeLateLimite (85c40452…) and
        /// oidAlertsTypeConsecutivesLates (3aea44ce…). All five values are distinct, so a
        /// late-related check has to list each of them.
        /// </summary>
        public const string oidAlertsTypeLate                                            = "ffcf7be3-257b-488b-bca7-2fea19a3353e";
        /// <summary>
        /// Differs from oidAlertsTypeLate, on the line above, only in the last character (…353e
        /// there, …353f here).
        /// </summary>
        public const string oidAlertsTypeWeekScheduleFailure                             = "ffcf7be3-257b-488b-bca7-2fea19a3353f";

        /// <summary>
        /// The twenty-eight keys from here through oidAlertsTypeEntryExitDependencies share the
        /// prefix 08d8268f-7d1f-4cc5-9380-0238302a9f. Their last two characters run from 09 to 36,
        /// counting in decimal, so the hex letters a to f never appear in those places in this run.
        /// </summary>
        public const string oidAlertsTypeHomeYears                                       = "08d8268f-7d1f-4cc5-9380-0238302a9f09";
        public const string oidAlertsTypeVisitorRegister                                 = "08d8268f-7d1f-4cc5-9380-0238302a9f10";
        public const string oidAlertsTypeAccessOnUnauthorizedDoors                       = "08d8268f-7d1f-4cc5-9380-0238302a9f11";
        public const string oidAlertsTypeImmediateLate                                   = "08d8268f-7d1f-4cc5-9380-0238302a9f12";
        public const string oidAlertsTypeNetworkFailure                                  = "08d8268f-7d1f-4cc5-9380-0238302a9f13";
        public const string oidAlertsTypeFixedScheduleFailure                            = "08d8268f-7d1f-4cc5-9380-0238302a9f14";
        public const string oidAlertsTypePortalWarnings                                  = "08d8268f-7d1f-4cc5-9380-0238302a9f15";
        /// <summary>
        /// The temperature alert, …9f16, is unrelated to the temperature function keys (…b446,
        /// …b447 and …b500 to …b502 in the 6ed1555a run).
        /// </summary>
        public const string oidAlertsTypeTemperature                                     = "08d8268f-7d1f-4cc5-9380-0238302a9f16";
        public const string oidAlertsTypeMovementsWithReasons                            = "08d8268f-7d1f-4cc5-9380-0238302a9f17";
        /// <summary>
        /// The immediate alerts are scattered through the run at …9f12, …9f18, …9f19 and …9f24
        /// instead of forming one block. A range check over tails does not select exactly the
        /// immediate ones.
        /// </summary>
        public const string oidAlertsTypeImmediateWhenMovementsOutsideSchedule           = "08d8268f-7d1f-4cc5-9380-0238302a9f18";
        public const string oidAlertsTypeImmediateWhenMissingMovementsOnSchedule         = "08d8268f-7d1f-4cc5-9380-0238302a9f19";
        public const string oidAlertsTypeInfoOfSchedule                                  = "08d8268f-7d1f-4cc5-9380-0238302a9f20";
        /// <summary>
        /// Unmark sits in the 08d8268f run, while the mark-vacations alert earlier is 520c60be…, so
        /// the mark and unmark alerts share no prefix.
        /// </summary>
        public const string oidAlertsTypeUnmarkVacations                                 = "08d8268f-7d1f-4cc5-9380-0238302a9f21";
        /// <summary>
        /// Four alerts deal with movements that were not made: this one (…9f22), …9f19 for a
        /// schedule, …9f34 until the entry tolerance and …9f35 for a whole workday. Each holds its
        /// own tail.
        /// </summary>
        public const string oidAlertsTypeMovimentMissing                                 = "08d8268f-7d1f-4cc5-9380-0238302a9f22";
        public const string oidAlertsTypeMovementsTasksToBeApproved                      = "08d8268f-7d1f-4cc5-9380-0238302a9f23";
        /// <summary>
        /// The immediate movement-failure alert (…9f24) and the plain movement-failure alert (…4f1e
        /// in the 27e955cd run) differ in prefix as well as tail. No shared part of their values
        /// groups them.
        /// </summary>
        public const string oidAlertsTypeImmediateMovimentFailure                        = "08d8268f-7d1f-4cc5-9380-0238302a9f24";
        /// <summary>
        /// The proof-of-life alerts take three consecutive tails: …9f25 approaching date, …9f26
        /// suspended and …9f27 success. The proof-of-life function keys (…b831 to …b835 and …b841
        /// to …b845 in the 6ed1555a run) are unrelated to them.
        /// </summary>
        public const string oidAlertsTypeProofOfLifeApproachingDate                      = "08d8268f-7d1f-4cc5-9380-0238302a9f25";
        public const string oidAlertsTypeProofOfLifeSuspended                            = "08d8268f-7d1f-4cc5-9380-0238302a9f26";
        public const string oidAlertsTypeProofOfLifeSuccess                              = "08d8268f-7d1f-4cc5-9380-0238302a9f27";

        /// <summary>
        /// Vacations exceeded, …9f28, follows the proof-of-life keys after a blank line. The blank
        /// line does not mark a gap in the tails.
        /// </summary>
        public const string oidAlertsTypeVacationsExceeded                               = "08d8268f-7d1f-4cc5-9380-0238302a9f28";
        /// <summary>
        /// The travel-break keys take …9f29, …9f30 and …9f31. The step from 29 to 30, with no 2a,
        /// is the decimal counting this run uses throughout.
        /// </summary>
        public const string oidAlertsTypeTravelBreakYearLimit                            = "08d8268f-7d1f-4cc5-9380-0238302a9f29";
        public const string oidAlertsTypeTravelBreakDaysWithoutBreak                     = "08d8268f-7d1f-4cc5-9380-0238302a9f30";
        public const string oidAlertsTypeTravelBreakOutsideHomeArea                      = "08d8268f-7d1f-4cc5-9380-0238302a9f31";

        /// <summary>
        /// The minimum and maximum people-count alerts are …9f32 and …9f33. The device type for
        /// people counting is …3e53 in the 784a4bb1 run, a different key.
        /// </summary>
        public const string oidAlertsTypeCountPeopleMinimunPeople                        = "08d8268f-7d1f-4cc5-9380-0238302a9f32";
        public const string oidAlertsTypeCountPeopleMaximunPeople                        = "08d8268f-7d1f-4cc5-9380-0238302a9f33";
        public const string oidAlertsTypeNoMovementsUntilEntryTolerance                  = "08d8268f-7d1f-4cc5-9380-0238302a9f34";
        public const string oidAlertsTypeNoMovementsInWorkDay                            = "08d8268f-7d1f-4cc5-9380-0238302a9f35";
        /// <summary>
        /// Last in the 08d8268f run at …9f36. A key that continued the decimal pattern would take
        /// …9f37, which does not appear in this class.
        /// </summary>
        public const string oidAlertsTypeEntryExitDependencies                           = "08d8268f-7d1f-4cc5-9380-0238302a9f36";

        // Tipo associar pacote horas
        public const string oidTypeHoursPackageRealIgnore                                = "68ede2c3-9336-47dd-96c3-5f966c6eca6e";
        /// <summary>
        /// The three hours-package handling keys (ignore, package hours, extra hours) hold
        /// unrelated values: 68ede2c3…, 28e78659… and 4bca956b…. Which handling applies is carried
        /// only by which of the three a value equals.
        /// </summary>
        public const string oidTypeHoursPackageRealPackageHours                          = "28e78659-e182-484f-9a16-3db0aaffd012";
        public const string oidTypeHoursPackageRealExtraHours                            = "4bca956b-1ab0-414c-ac2a-30579d86ce2f";
        // Serviços da cloud
        public const string oidCloudServiceTypeRecalcStatistics                          = "23b969b5-500c-4d36-9922-059586f2e2fc";
        /// <summary>
        /// oidCloudServiceTypeRecalcStatistics, just above, ends in …e2fc. The job kinds from
        /// oidCloudServiceTypeSendTaskToDevices onward continue from it under the same prefix.
        /// </summary>
        public const string oidCloudServiceTypeSyncTime                                  = "f596eae8-9ebd-40fe-b2e3-6cb2762b0a9a";
        /// <summary>
        /// The time-sync job (f596eae8…) and the movement-import job (6873f7f2… on the next line)
        /// stand outside both the 23b969b5 run and the f5304b trio below.
        /// </summary>
        public const string oidCloudServiceTypeImportMoviments                           = "6873f7f2-e8c2-4629-8b64-caa930dbdcb8";
        /// <summary>
        /// Three recalculation jobs hold unrelated values: statistics (23b969b5…e2fc), data
        /// (7d01f826… here) and movements (88f5304b…cd). A check for any recalculation has to list
        /// all three.
        /// </summary>
        public const string oidCloudServiceTypeRecalcData                                = "7d01f826-bdfd-41da-b566-d086514c4c6c";
        /// <summary>
        /// ExportFiles, Alerts and RecalcMovimets differ only in their first two characters and
        /// their last: 98f5304b…cc, 99f5304b…cc and 88f5304b…cd. When matching these, check the
        /// opening characters as well as the tail.
        /// </summary>
        public const string oidCloudServiceTypeExportFiles                               = "98f5304b-b660-484f-b31b-e81493ccd8cc";
        /// <summary>
        /// This cloud job kind equals none of the oidAlertsType keys. A job that processes alerts
        /// and an alert kind are different strings.
        /// </summary>
        public const string oidCloudServiceTypeAlerts                                    = "99f5304b-b660-484f-b31b-e81493ccd8cc";
        public const string oidCloudServiceTypeRecalcMovimets                            = "88f5304b-b660-484f-b31b-e81493ccd8cd";
        /// <summary>
        /// The backup job (5fca278c…) stands alone. It sits in no run and no other key shares its
        /// first group.
        /// </summary>
        public const string oidCloudServiceTypeBackupDatabase                            = "5fca278c-2f7c-467c-bc20-094aa4d92826";
        /// <summary>
        /// Continues the 23b969b5-500c-4d36-9922-059586f2 run from RecalcStatistics. The tail first
        /// counts in hex (e2fd, e2fe, e2ff) and carries to e300. From there it counts as if
        /// decimal, e301 to e310, so e30a to e30f are not used in this run.
        /// </summary>
        public const string oidCloudServiceTypeSendTaskToDevices                         = "23b969b5-500c-4d36-9922-059586f2e2fd";
        /// <summary>
        /// The restart-devices job ends …e2fe. The device commands for restart (19023c07…419e) and
        /// restart service (de90a658…a8fb) are different keys, so a job kind and a command kind
        /// never compare equal.
        /// </summary>
        public const string oidCloudServiceTypeRestartDevices                            = "23b969b5-500c-4d36-9922-059586f2e2fe";
        public const string oidCloudServiceTypeSyncEmployeesData                         = "23b969b5-500c-4d36-9922-059586f2e2ff";
        /// <summary>
        /// The hex carry in this run: …e2ff on the line above becomes …e300 here. From …e301 the
        /// tails use only decimal digits.
        /// </summary>
        public const string oidCloudServiceTypeSyncReservations                          = "23b969b5-500c-4d36-9922-059586f2e300";
        public const string oidCloudServiceTypeImportPhcTaks                             = "23b969b5-500c-4d36-9922-059586f2e301";
        public const string oidCloudServiceTypeExportTasksSGM                            = "23b969b5-500c-4d36-9922-059586f2e302";
        public const string oidCloudServiceTypeImportPhcCanteen                          = "23b969b5-500c-4d36-9922-059586f2e303";
        /// <summary>
        /// The canteen import and export jobs hold …e303 and …e304, and a further canteen import
        /// follows at …e305. These job keys are unrelated to oidCanteenPlatesType and to the
        /// canteen function keys …b809 to …b822.
        /// </summary>
        public const string oidCloudServiceTypeExportPhcCanteen                          = "23b969b5-500c-4d36-9922-059586f2e304";
        public const string oidCloudServiceTypeImportPhcEmployeesCanteen                 = "23b969b5-500c-4d36-9922-059586f2e305";
        /// <summary>
        /// The job that deletes device movements (…e306) differs from the device command for
        /// deleting movements (9ade2240…). Each kind of key is matched only within its own set.
        /// </summary>
        public const string oidCloudServiceTypeDeleteDeviceMovements                     = "23b969b5-500c-4d36-9922-059586f2e306";
        public const string oidCloudServiceTypeImportPhcMachinesSectors                  = "23b969b5-500c-4d36-9922-059586f2e307";
        /// <summary>
        /// The CSV movement export is …e308. Decimal counting gives the next two jobs …e309 and
        /// …e310, not …e30a.
        /// </summary>
        public const string oidCloudServiceTypeExportMovementsCSV                        = "23b969b5-500c-4d36-9922-059586f2e308";
        public const string oidCloudServiceTypeImportEmployeesTalentia                   = "23b969b5-500c-4d36-9922-059586f2e309";
        public const string oidCloudServiceTypeExportMovementsTalentia                   = "23b969b5-500c-4d36-9922-059586f2e310";
        /// <summary>
        /// The run passes over …e311; this key ends in …e312. Whether a tail is free shows up only
        /// in a search for the full string, not in a key's position in the list.
        /// </summary>
        public const string oidCloudServiceTypeImportEmployeesGiaf                       = "23b969b5-500c-4d36-9922-059586f2e312";
        /// <summary>
        /// The highest tail of the 23b969b5 run in this class. …e314 does not appear here.
        /// </summary>
        public const string oidCloudServiceTypeExportAbsencesExtraHoursGiaf              = "23b969b5-500c-4d36-9922-059586f2e313";
        // Tipos de relogios
        public const string oidDevicesType                                              =   "ef7d0dac-8a14-409a-9ea6-55cbafc80aa2";
        /// <summary>
        /// oidDevicesType, oidDevicesType_, oidDevicesType__ and oidDevicesType___ are four
        /// separate identifiers with unrelated values; the trailing underscores are part of the
        /// names. From this line to the last ff856601 key, the lines run in ascending order of the
        /// final hex group: …2041, …bb6a, …9faf, and so on.
        /// </summary>
        public const string oidDevicesType_                                             =   "66618cdf-c0c6-4ff8-8713-0279668e2041";
        /// <summary>
        /// Each device-type key is matched only by its full text. The ascending final-group order
        /// is a layout convention that neither the compiler nor any code in this class checks, so a
        /// key placed out of that order still compiles.
        /// </summary>
        public const string oidDevicesTypeSupremaXPass                                  =   "ea4d23bd-b9a6-46c1-ad5e-083a0860bb6a";
        public const string oidDevicesTypeSupremaFacestation                            =   "8413ca58-45f0-411b-b85b-19c57ab09faf";
        /// <summary>
        /// The double-underscore constant is separate from oidDevicesType, oidDevicesType_ and
        /// oidDevicesType___. In the ordering it sits at …7fd8, between the …9faf key above and the
        /// …9e33 key below.
        /// </summary>
        public const string oidDevicesType__                                            =   "32f2a553-f95e-4261-8f29-1bfe89257fd8";
        public const string oidDevicesTypeZKBio                                         =   "bf77c7a5-301c-41d2-bd5f-1ffae2229e33";
        public const string oidDevicesTypeT53                                           =   "649f5530-56c2-4c03-b248-2209301b010f";
        public const string oidDevicesTypeZKUSBv10                                      =   "dfb2ae7d-5e68-4949-80b5-27b790528e3f";
        public const string oidDevicesTypePromagUSB                                     =   "c071bd14-7f3f-44b8-b8ea-3a8d951cae14";
        public const string oidDevicesTypeSupremaUSB                                    =   "b78dd4f5-d508-4f75-ab6d-3b21553ca296";
        public const string oidDevicesTypeSupremaBiostation2                            =   "8ee29a9c-3c15-434b-a35b-41405b338530";
        public const string oidDevicesTypeZKUSBv9                                       =   "6ad93fd3-90c9-4534-a679-41b10616f713";
        public const string oidDevicesTypeZKiFace                                       =   "7d2495a1-fa23-40a0-a1f2-5f387ebd768b";
        public const string oidDevicesTypeSupremaBiostation                             =   "0e0d5693-15e4-41fe-8d58-5fce70077ef5";
        public const string oidDevicesTypeAnvizT50                                      =   "60124f46-0695-47be-a207-6082c344fb71";
        public const string oidDevicesTypeSupremaBioEntry                               =   "f34daccb-5441-495d-a9e5-67ad7234d0d5";
        /// <summary>
        /// Differs from the key on the next line only in the last character (…2991 here, …2992
        /// there).
        /// </summary>
        public const string oidDevicesTypeZKiClock                                      =   "00df803b-453f-489a-a052-68c4a76d2991";
        /// <summary>
        /// Two device types carry WorkCode in their names: this one (…2992) and a second further
        /// down the block under prefix d43e88a2. Their values are unrelated.
        /// </summary>
        public const string oidDevicesTypeZKiClockWorkCode                              =   "00df803b-453f-489a-a052-68c4a76d2992";
        public const string oidDevicesTypeSupremaXStation                               =   "6e18502a-e9b0-4f3d-b271-7c69b9cac668";
        /// <summary>
        /// The mobile device-type key and oidDevicesTypeModelMobile in the model block hold
        /// different values. A type key never equals a model key, whatever their names share.
        /// </summary>
        public const string oidDevicesTypeMobile                                        =   "424325e1-33d0-4f6c-b9fb-830f97f8743a";
        public const string oidDevicesTypeSupremaUSBv2                                  =   "35c2ce91-1194-438e-9a1a-850c1ac6f60f";
        public const string oidDevicesTypeAnvizUSB                                      =   "a2c8850d-13e6-4d48-b0d0-8db90c63abdb";
        public const string oidDevicesTypeSupremaXPassSlim                              =   "4ce6cb71-bf6e-4301-b08b-95d424592084";
        public const string oidDevicesTypeZKWorkCode                                    =   "d43e88a2-0717-401e-a640-96aa4d337ab8";
        /// <summary>
        /// Two device types name RFID (1425918c… here and 2c15c7ac…), and the model block has a
        /// third RFID-bearing name (…6085). All three values differ.
        /// </summary>
        public const string oidDevicesTypeZKBioRFID                                     =   "1425918c-d245-47c5-be23-9cae40e31862";
        /// <summary>
        /// The GPRS and PC device types (724be287…, 0c4a8184…) are placed by the ascending
        /// final-group order like the other device types, not grouped by kind.
        /// </summary>
        public const string oidDevicesTypeGPRS                                          =   "724be287-1cc6-4454-b7c1-b5f9e64c391c";
        /// <summary>
        /// The PC device type and the PCboxTV device type (784a4bb1…3e57) share part of a name but
        /// no part of a value.
        /// </summary>
        public const string oidDevicesTypePC                                            =   "0c4a8184-6382-4108-90f6-b7b542dd563d";
        public const string oidDevicesTypeSupremaBiolite                                =   "4691422f-76b5-423b-a221-bfbc28aa8830";
        public const string oidDevicesTypeZKRFID                                        =   "2c15c7ac-8fbc-4f47-8f47-c18269bfcf03";
        public const string oidDevicesTypeTA50                                          =   "6dddb65e-ad3f-493e-9949-d0259ab38168";
        public const string oidDevicesTypeSupremaDStation                               =   "fd056a54-eed3-4ea0-97b9-da7e9734b6c9";
        /// <summary>
        /// The triple-underscore constant, …46f4. It is one of four oidDevicesType names that
        /// differ only by trailing underscores.
        /// </summary>
        public const string oidDevicesType___                                           =   "1060fbc4-1d8e-463e-936b-dc56459946f4";
        public const string oidDevicesTypeSupremaBioEntryW                              =   "c0598826-2bcd-49a3-84e3-e143a55d1c3b";
        public const string oidDevicesTypeAnviz                                         =   "f6af72fb-4bc6-4e94-a056-e1c89efebdfd";
        public const string oidDevicesTypeZKInbio                                       =   "57da021f-b2a9-4104-93c2-f4a38d73524b";
        /// <summary>
        /// …fdcd0e1455f0 is the highest final group before the ff856601 run, whose final groups
        /// begin fefa5654, so the ascending order carries on into that run.
        /// </summary>
        public const string oidDevicesTypeZKC3                                          =   "304014cd-fdd7-4996-ad41-fdcd0e1455f0";
        /// <summary>
        /// This key and the four after it share the prefix ff856601-7068-4aaf-b59e-fefa5654e9d and
        /// end in 3 to 7 in line order. This key also differs from the model-block key with the
        /// same name part.
        /// </summary>
        public const string oidDevicesTypeT58                                           =   "ff856601-7068-4aaf-b59e-fefa5654e9d3";
        public const string oidDevicesTypeIngecom                                       =   "ff856601-7068-4aaf-b59e-fefa5654e9d4";
        public const string oidDevicesTypeKimaldi                                       =   "ff856601-7068-4aaf-b59e-fefa5654e9d5";
        public const string oidDevicesTypeKimaldiBiomax2                                =   "ff856601-7068-4aaf-b59e-fefa5654e9d6";
        /// <summary>
        /// Last of the ff856601 run at …e9d7. …e9d8 does not appear in this class.
        /// </summary>
        public const string oidDevicesTypeMarkTraceNew                                  =   "ff856601-7068-4aaf-b59e-fefa5654e9d7";
        
        /// <summary>
        /// The two UHF keys are unrelated GUIDs; the USB variant cannot be derived from the other.
        /// </summary>
        public const string oidDevicesTypeUHF                                           =    "902af75d-f4fc-49b5-a0e1-7ec9a7bb8726";
        /// <summary>
        /// This UHF key and the one on the line above break the ascending final-group order.
        /// …7ec9a7bb8726 above is lower than the …fefa5654e9d7 declared before it, and
        /// …5c3c9defcf48 here is lower still. New keys after this point follow no ordering.
        /// </summary>
        public const string oidDevicesTypeUHFUSB                                        =    "f110b6e1-489f-471f-86f7-5c3c9defcf48";
        public const string oidDevicesTypeKMTronic                                      =   "5d317201-bb42-4227-a37d-781d55cb125f";

        /// <summary>
        /// The twelve keys from here to oidDevicesTypePCboxTV share the prefix
        /// 784a4bb1-4c4b-43e6-8207-e575c8643e and end in 46 to 57, counting in decimal. The
        /// device-type key declared among the alert kinds nearly matches this run: 874a4bb1…3e44
        /// there, 784a4bb1…3e46 here, with the first three characters in a different order.
        /// </summary>
        public const string oidDevicesTypeSuprema2                                      =    "784a4bb1-4c4b-43e6-8207-e575c8643e46";
        public const string oidDevicesTypeVirdiUSB                                      =    "784a4bb1-4c4b-43e6-8207-e575c8643e47";
        public const string oidDevicesTypeVirdi                                         =    "784a4bb1-4c4b-43e6-8207-e575c8643e48";
        public const string oidDevicesTypeZkUniversal                                   =    "784a4bb1-4c4b-43e6-8207-e575c8643e49";
        /// <summary>
        /// The task device type is …3e50 and the people-counting type is …3e53. They differ from
        /// the task function keys and the people-count alerts (…9f32, …9f33) that share words in
        /// their names.
        /// </summary>
        public const string oidDevicesTypeTaskDevice                                    =    "784a4bb1-4c4b-43e6-8207-e575c8643e50";
        public const string oidDevicesTypeZKUSBSLK                                      =    "784a4bb1-4c4b-43e6-8207-e575c8643e51";
        public const string oidDevicesTypeLPR                                           =    "784a4bb1-4c4b-43e6-8207-e575c8643e52";
        public const string oidDevicesTypeCountPeople                                   =    "784a4bb1-4c4b-43e6-8207-e575c8643e53";
        /// <summary>
        /// The NG type key differs from oidDevicesTypeModelNG. Type keys and model keys are
        /// separate sets even where the names match.
        /// </summary>
        public const string oidDevicesTypeNG                                            =    "784a4bb1-4c4b-43e6-8207-e575c8643e54";
        /// <summary>
        /// The LED panel key (…3e55) and the key after it (…3e56) fall between …3e54 and …3e57. The
        /// run has no gaps from …3e46 to …3e57.
        /// </summary>
        public const string oidDevicesTypeLedPanel                                      =    "784a4bb1-4c4b-43e6-8207-e575c8643e55";
        public const string oidDevicesTypeZKPatrol                                      =    "784a4bb1-4c4b-43e6-8207-e575c8643e56";
        /// <summary>
        /// oidDevicesTypePCboxTV and oidDevicesTypeModelPCBoxTV differ in letter case as well as in
        /// value. C# identifiers are case-sensitive, so each spelling names only its own constant.
        /// </summary>
        public const string oidDevicesTypePCboxTV                                       =    "784a4bb1-4c4b-43e6-8207-e575c8643e57";
        
         /// <summary>
         /// A reason key that stands apart from the 64696ecc run near the top of the class and does
         /// not continue it.
         /// </summary>
         public const string oidReasonsFaultJustify                                      =   "d879bc82-d68f-4033-bfd3-d07b0d4d4b50";
         // Roles
         public const string oidRolesEmployeesManager                                    =   "ad689c02-5d35-4a97-ace3-5189e063800c";
         /// <summary>
         /// Same value as oidRolesTechician in the first roles group. oidRolesEmployeesManager,
         /// just above, likewise has the same value as oidRolesManagerEmployees there. The names
         /// differ but the keys do not, so a value written under either name compares equal to the
         /// other.
         /// </summary>
         public const string oidRolesTechnician                                          =   "ad689c02-5d35-4a97-ace3-5189e0638004";
         // Moviments
         public const string oidMovimentsTypeAccessGranted                               =   "36fed3ea-aede-4fa4-b826-b2e647d372b4";
         // Documents
         public const string oidDocuments                                                =   "751555e7-8331-42e8-ab82-f13a9ec54684";
         /// <summary>
         /// oidDocuments, just above, differs from all three document kinds, so no document kind
         /// ever compares equal to it.
         /// </summary>
         public const string oidDocumentsBI                                              =   "5b1b89e1-9c9f-46de-a572-83174d9ee1cd";
         /// <summary>
         /// The CC key (fae3a929…) and the BI key (5b1b89e1…) are unrelated. A document kind is
         /// identified by its full string, and oidDocuments above is none of them.
         /// </summary>
         public const string oidDocumentsCC                                              =   "fae3a929-502f-458b-8125-13bfacf553b1";
         public const string oidDocumentsDriverLicence                                   =   "ac19ce30-9bb2-4996-8194-eb1c27f5b192";
         // CardType
         public const string oidCardTypeEight                                            =   "86a42c4c-6c88-4048-abb6-3cf5bcec09c9";
         /// <summary>
         /// The card-type keys are unrelated GUIDs, and the word in each name is not recoverable
         /// from its value.
         /// </summary>
         public const string oidCardTypeTen                                              =   "c5700ffc-1019-48e1-963d-734b9aa61a16";
         public const string oidCardTypeThirteen                                         =   "74bff63c-4f8c-441c-a8dd-d081ed08254f";
         public const string oidCardTypeMifare                                           =   "a507cfc5-53bf-4eed-a970-6e0cc12bd8b1";
         // DoorMovimentType
         public const string oidDoorMovimentTypeEntryExit                                =   "5b50af2f-4ffb-4e5a-bc8c-e1c053c232ef";
         /// <summary>
         /// The door movement keys here and the direction keys under the next heading use the same
         /// three name parts, EntryExit, Entry and Exit, but different values. A door setting and a
         /// movement direction never compare equal.
         /// </summary>
         public const string oidDoorMovimentTypeEntry                                    =   "f7d54d48-65c3-4f13-8bb9-90cc9e27f57b";
         /// <summary>
         /// Door exit (0f123128…) is also unrelated to the exit movement types. The word Exit
         /// appears in many names across the class and never implies a shared value.
         /// </summary>
         public const string oidDoorMovimentTypeExit                                     =   "0f123128-449c-4c6a-b401-43aa66ba91ae";
         // MovimentsDirection
         public const string oidMovimentsDirectionEntryExit                              =   "6140760b-0c4b-46d3-9cf9-4b00e8ffb793";
         /// <summary>
         /// Same name parts as the door movement keys above, with different values, so converting
         /// between the two sets needs an explicit mapping.
         /// </summary>
         public const string oidMovimentsDirectionEntry                                  =   "9e2bd17b-a423-48be-b412-8d1b898cd3df";
         /// <summary>
         /// Direction exit (d4a7affe…) makes three unrelated direction keys with entry and
         /// entry-exit. The both-ways direction is a key of its own, not a combination of the entry
         /// and exit values.
         /// </summary>
         public const string oidMovimentsDirectionExit                                   =   "d4a7affe-5bb3-421f-a164-9165291a737f";
         //DoorType
         public const string oidDoorType                                                 =   "3814ac4a-6a46-4667-9931-988f5fb44813";
         /// <summary>
         /// The four door-type keys are independent values; the 0 and 1 in the names are not
         /// encoded in them.
         /// </summary>
         public const string oidDoorTypeUart0                                            =   "64a108da-5c5a-4f34-86f8-35360db0e5e7";
         public const string oidDoorTypeUart1                                            =   "16fe1091-f309-4b04-8c30-b18acc332981";
         /// <summary>
         /// UART and TTL each come in 0 and 1 variants. oidDoorType, just above them, is a fifth
         /// and separate value, so a check listing only the four numbered keys does not match
         /// oidDoorType.
         /// </summary>
         public const string oidDoorTypeTtl0                                             =   "28d1ab9f-0957-4799-bf29-508086d36dd4";
         public const string oidDoorTypeTtl1                                             =   "ebb56629-cf0d-4e53-a36e-df543ff84f56";
         // Relay
         public const string oidRelay                                                    =   "ecffe567-52e9-4cd7-ac77-81eb4bb0f8fe";
         /// <summary>
         /// A relay number cannot be derived from its key. Relay 1 is aac4f646… and relay 2 is
         /// 7bb77d99…, and oidRelay above differs from all four, so a relay index has to be mapped
         /// to its key by name.
         /// </summary>
         public const string oidRelay1                                                   =   "aac4f646-cdd6-443a-90b1-f71b2478bdf0";
         public const string oidRelay2                                                   =   "7bb77d99-ad72-4984-829f-302519267a11";
         public const string oidRelay3                                                   =   "d53a23f4-df46-4612-a5d7-1f12b476f1fc";
         /// <summary>
         /// oidRelay4 (0912054b…) is the last relay key. No relay index beyond four has a constant
         /// here to map to.
         /// </summary>
         public const string oidRelay4                                                   =   "0912054b-3003-4eec-b7e3-999e64527190";
         // Reader
         public const string oidReaders                                                  =   "7bef7420-e622-43d0-8127-d397b91d9ffd";
         /// <summary>
         /// Reader kinds are independent GUIDs, and oidReaders above differs from all of them.
         /// </summary>
         public const string oidReadersEM                                                =   "b42f756e-0e06-4048-9699-5157cb136b1c";
         /// <summary>
         /// Reader kinds share no part of their values with one another, so code that branches on
         /// the reader kind needs one comparison for each constant.
         /// </summary>
         public const string oidReadersMifare                                            =   "1f409d18-e34a-49fa-8875-755b9bea8983";
         public const string oidReadersMagstripe                                         =   "ac9a0453-b31b-47a7-a3a4-c9bfc1de70c6";
         public const string oidReadersH10302                                            =   "28aba2b8-67ba-4787-abf2-0051159dab05";
         public const string oidReadersPromacMifare                                      =   "badf77f8-8218-41a0-80f3-f5b6abf9d95f";
         /// <summary>
         /// The barcode reader key (aefa8459…) is the last of six reader kinds. Like the others, it
         /// shares no prefix with oidReaders.
         /// </summary>
         public const string oidReadersBarcode                                           =   "aefa8459-6c6f-42c8-ae8d-70556c7e716d";
         // Door
         public const string oidDoors                                                    =   "f1bf845e-6b3b-4dfc-a383-1c2ed984b8fb";
         // CardProfile
         public const string oidCardProfile                                              =   "2c795b56-1eb4-4a72-b8b3-e4e489b0c05a";
         // Visitor
         public const string oidVisitors                                                 =   "8821a767-a260-452e-a11e-eb37b6f33315";
         // AutenticationTypes
         public const string oidAutenticationTypesCardCode                               =   "4650020c-9fc2-4d38-afa6-fadcef548dab";
         /// <summary>
         /// CardCode, Card and Password are three separate keys. No key in this group is built from
         /// the values of the others.
         /// </summary>
         public const string oidAutenticationTypesCard                                   =   "0c0b19ae-9446-4869-889d-6f9b53ea398a";
         /// <summary>
         /// Password authentication (6347dfc0…) is separate from the card key and the CardCode key.
         /// A setting stored as CardCode compares equal to neither single-method key.
         /// </summary>
         public const string oidAutenticationTypesPassword                               =   "6347dfc0-a5b6-450b-9b49-f83e7d2ca9f9";
         // ParkingLotsState
         public const string oidParkingLotsStatesEmpty                                   =   "0f102624-1cda-4f92-a902-4fbc25952021";
         /// <summary>
         /// Empty and full are the only parking-lot state keys in this class, and they share no
         /// prefix (0f102624… and e42ca81b…).
         /// </summary>
         public const string oidParkingLotsStatesFull                                    =   "e42ca81b-7020-4fff-bdd3-f98a8a070b45";
         // Sensor
         public const string oidSensors                                                  =   "ceea0493-af39-439b-8d9e-666961f5d5f9";
         /// <summary>
         /// oidSensors, just above, and the three numbered sensor keys hold unrelated values, and
         /// the number in each name is not encoded in its value. oid4, on the line after them, is
         /// unrelated to all four as well.
         /// </summary>
         public const string oidSensors1                                                 =   "20c6caa0-7c2a-4958-b158-5990e481cb61";
         public const string oidSensors2                                                 =   "15da8d89-6445-41a7-8271-7fcb77372941";
         public const string oidSensors3                                                 =   "88f385ea-76dc-4d14-bc67-1d3ff91cedaf";
         public const string oid4                                                        =   "c58415b2-9dc0-4610-acba-45f94bdbf068";
         //ArticleType
         public const string oidArticleTypeNormal                                        =   "abbe7d74-9626-45fe-ab00-fb9fd8d44f78";
         /// <summary>
         /// Normal and multiple-entry are the only article-type keys in this class, and they share
         /// no prefix (abbe7d74… and 6affc5ee…).
         /// </summary>
         public const string oidArticleTypeMultipleEntry                                 =   "6affc5ee-0087-4aa5-acfe-5092653072e2";
        // Funções do software timetrack
         public const string   oidFunctionstimetrackAppMonitor                           =   "6ed1555a-481d-41e7-aee1-a5eea3c4b000";
         /// <summary>
         /// The function keys start at …b000 on the line above and continue here at …b001. Across
         /// the 6ed1555a run the three characters after b are decimal digits, so no tail in it
         /// contains the letters a to f.
         /// </summary>
         public const string   oidFunctionstimetrackAppStatistics                        =   "6ed1555a-481d-41e7-aee1-a5eea3c4b001";
         /// <summary>
         /// The App add-movement key is …b002. The Portal add-movement key …b381 and the App USB
         /// movements key …b830 are separate function keys.
         /// </summary>
         public const string   oidFunctionstimetrackAppAddMoviment                       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b002";
         /// <summary>
         /// Read, Create, Update and Delete for one area take consecutive tails, as here: b003,
         /// b004, b005, b006.
         /// </summary>
         public const string   oidFunctionstimetrackAppEmployeesRead                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b003";
         public const string   oidFunctionstimetrackAppEmployeesCreate                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b004";
         public const string   oidFunctionstimetrackAppEmployeesUpdate                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b005";
         public const string   oidFunctionstimetrackAppEmployeesDelete                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b006";
         /// <summary>
         /// Absences begin at …b007, straight after employee delete at …b006, so there is no spare
         /// tail between the two areas.
         /// </summary>
         public const string   oidFunctionstimetrackAppAbsencesRead                      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b007";
         public const string   oidFunctionstimetrackAppAbsencesCreate                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b008";
         public const string   oidFunctionstimetrackAppAbsencesUpdate                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b009";
         /// <summary>
         /// Shows the decimal counting: b009 on the line above is followed by b010 here, not b00a.
         /// </summary>
         public const string   oidFunctionstimetrackAppAbsencesDelete                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b010";
         /// <summary>
         /// Absences and vacations each have an Approve key after Delete (…b011 here, …b016 for
         /// vacations). These two areas take five tails each, where the employee area takes four.
         /// </summary>
         public const string   oidFunctionstimetrackAppAbsencesApprove                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b011";
         public const string   oidFunctionstimetrackAppVacationsRead                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b012";
         public const string   oidFunctionstimetrackAppVacationsCreate                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b013";
         public const string   oidFunctionstimetrackAppVacationsUpdate                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b014";
         public const string   oidFunctionstimetrackAppVacationsDelete                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b015";
         public const string   oidFunctionstimetrackAppVacationsApprove                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b016";
         /// <summary>
         /// Forgotten movements (…b017), employees schedules (…b018) and employees movements
         /// (…b019) are single keys without a CRUD set. They sit between the vacation and approval
         /// keys in value as well as in line order.
         /// </summary>
         public const string   oidFunctionstimetrackAppMovimentsForgotten                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b017";
         public const string   oidFunctionstimetrackAppEmployeesSchedules                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b018";
         public const string   oidFunctionstimetrackAppEmployeesMoviments                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b019";
         /// <summary>
         /// App movement approval is …b020. The Portal approval keys are …b145 and, for the
         /// admin-named one, …b147, and the Mobile one is …b821, so each area is checked against
         /// its own key.
         /// </summary>
         public const string   oidFunctionstimetrackAppMovimentsApprove                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b020";
         /// <summary>
         /// The App superior key …b021 differs from the App superior separator …b361 and from the
         /// Portal leader separator …b608.
         /// </summary>
         public const string   oidFunctionstimetrackAppSuperior                          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b021";
         public const string   oidFunctionstimetrackAppWorkResume                        =   "6ed1555a-481d-41e7-aee1-a5eea3c4b022";
         /// <summary>
         /// App package-hours keys run …b023 to …b028. The Portal package-hours keys are …b334 to
         /// …b338, so the two areas never share a value.
         /// </summary>
         public const string   oidFunctionstimetrackAppHoursPackageAvailable             =   "6ed1555a-481d-41e7-aee1-a5eea3c4b023";
         public const string   oidFunctionstimetrackAppHoursPackage                      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b024";
         public const string   oidFunctionstimetrackAppHoursPackageApprove               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b025";
         public const string   oidFunctionstimetrackAppHoursPackageConfigurations        =   "6ed1555a-481d-41e7-aee1-a5eea3c4b026";
         public const string   oidFunctionstimetrackAppHoursPackageManual                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b027";
         public const string   oidFunctionstimetrackAppHoursPackageWorkResume            =   "6ed1555a-481d-41e7-aee1-a5eea3c4b028";
         /// <summary>
         /// The App schedule area has five keys, Read, Create, Update, Delete and Consult, at …b029
         /// to …b033. Consult is an extra tail after the CRUD four.
         /// </summary>
         public const string   oidFunctionstimetrackAppScheduleRead                      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b029";
         public const string   oidFunctionstimetrackAppScheduleCreate                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b030";
         public const string   oidFunctionstimetrackAppScheduleUpdate                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b031";
         public const string   oidFunctionstimetrackAppScheduleDelete                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b032";
         public const string   oidFunctionstimetrackAppScheduleConsult                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b033";
         /// <summary>
         /// The App scale area has only Read (…b034) and Create (…b035). No App scale Update or
         /// Delete constant exists in this class.
         /// </summary>
         public const string   oidFunctionstimetrackAppScaleRead                         =   "6ed1555a-481d-41e7-aee1-a5eea3c4b034";
         public const string   oidFunctionstimetrackAppScaleCreate                       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b035";
         /// <summary>
         /// App sequential scales are …b036 and …b037. The Portal sequential-scale keys are …b479
         /// to …b481.
         /// </summary>
         public const string   oidFunctionstimetrackAppSequentialScales                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b036";
         public const string   oidFunctionstimetrackAppSequentialScalesApply             =   "6ed1555a-481d-41e7-aee1-a5eea3c4b037";
         /// <summary>
         /// App exceptions and exception treatment are …b038 and …b039. The Portal exceptions key
         /// is …b142 and the task-management exceptions key …b076.
         /// </summary>
         public const string   oidFunctionstimetrackAppExceptions                        =   "6ed1555a-481d-41e7-aee1-a5eea3c4b038";
         public const string   oidFunctionstimetrackAppExceptionsTreatment               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b039";
         /// <summary>
         /// App work-plan update is …b040, while the Portal change-work-plan key is …b164.
         /// </summary>
         public const string   oidFunctionstimetrackAppWorkPlanUpdate                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b040";
         /// <summary>
         /// App holiday read is …b041. The Portal holiday CRUD keys are …b196 to …b199 and the
         /// access holidays configuration is …b312.
         /// </summary>
         public const string   oidFunctionstimetrackAppHolidaysRead                      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b041";
         /// <summary>
         /// The holiday create, update and delete keys break the line order. They end in b319, b320
         /// and b321, while the read key above ends in b041 and the device keys below resume at
         /// b042.
         /// </summary>
         public const string   oidFunctionstimetrackAppHolidaysCreate                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b319";
         public const string   oidFunctionstimetrackAppHolidaysUpdate                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b320";
         public const string   oidFunctionstimetrackAppHolidaysDelete                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b321";
         /// <summary>
         /// App devices take seven tails, …b042 to …b048: the four CRUD keys plus employees,
         /// movements and search-edit.
         /// </summary>
         public const string   oidFunctionstimetrackAppDevicesRead                       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b042";
         public const string   oidFunctionstimetrackAppDevicesCreate                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b043";
         public const string   oidFunctionstimetrackAppDevicesUpdate                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b044";
         public const string   oidFunctionstimetrackAppDevicesDelete                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b045";
         public const string   oidFunctionstimetrackAppDevicesEmployees                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b046";
         public const string   oidFunctionstimetrackAppDevicesMoviments                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b047";
         public const string   oidFunctionstimetrackAppDevicesSearchEdit                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b048";
         /// <summary>
         /// App alerts are …b049 to …b052. Access alerts are …b217 to …b220 and Portal alert
         /// configuration …b385 to …b388.
         /// </summary>
         public const string   oidFunctionstimetrackAppAlertsRead                        =   "6ed1555a-481d-41e7-aee1-a5eea3c4b049";
         public const string   oidFunctionstimetrackAppAlertsCreate                      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b050";
         public const string   oidFunctionstimetrackAppAlertsUpdate                      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b051";
         public const string   oidFunctionstimetrackAppAlertsDelete                      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b052";

         /// <summary>
         /// Construction takes …b053 to …b060: CRUD, cost center, devices and two report keys.
         /// </summary>
         public const string   oidFunctionstimetrackAppConstructionRead                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b053";
         public const string   oidFunctionstimetrackAppConstructionCreate                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b054";
         public const string   oidFunctionstimetrackAppConstructionUpdate                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b055";
         public const string   oidFunctionstimetrackAppConstructionDelete                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b056";
         /// <summary>
         /// This construction cost-center key is a function key. oidCostCenter (623e6c22…bf32) is
         /// unrelated to it, and so are the Portal cost-center table keys …b468 and …b522 to …b524.
         /// </summary>
         public const string   oidFunctionstimetrackAppConstructionCostCenter            =   "6ed1555a-481d-41e7-aee1-a5eea3c4b057";
         public const string   oidFunctionstimetrackAppConstructionDevices               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b058";
         public const string   oidFunctionstimetrackAppConstructionReportCostCenter      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b059";
         public const string   oidFunctionstimetrackAppConstructionReportEmployees       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b060";
         
         /// <summary>
         /// The alarm area uses …b061 to …b064. Alarm keys and alert keys are separate sets.
         /// </summary>
         public const string   oidFunctionstimetrackAppAlarmRead                         =   "6ed1555a-481d-41e7-aee1-a5eea3c4b061";
         public const string   oidFunctionstimetrackAppAlarmCreate                       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b062";
         public const string   oidFunctionstimetrackAppAlarmUpdate                       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b063";
         public const string   oidFunctionstimetrackAppAlarmDelete                       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b064";

         /// <summary>
         /// The task-management area opens with Production (…b065) before its Read key (…b066), so
         /// its CRUD block runs …b066 to …b069.
         /// </summary>
         public const string   oidFunctionstimetrackAppTaskManagementProduction          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b065";
         public const string   oidFunctionstimetrackAppTaskManagementRead                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b066";
         public const string   oidFunctionstimetrackAppTaskManagementCreate              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b067";
         public const string   oidFunctionstimetrackAppTaskManagementUpdate              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b068";
         public const string   oidFunctionstimetrackAppTaskManagementDelete              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b069";
         /// <summary>
         /// App task-management machines are …b070 to …b073. The Portal machines key is …b508.
         /// </summary>
         public const string   oidFunctionstimetrackAppTaskManagementMachinesRead        =   "6ed1555a-481d-41e7-aee1-a5eea3c4b070";
         public const string   oidFunctionstimetrackAppTaskManagementMachinesCreate      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b071";
         public const string   oidFunctionstimetrackAppTaskManagementMachinesUpdate      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b072";
         public const string   oidFunctionstimetrackAppTaskManagementMachinesDelete      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b073";
         /// <summary>
         /// The task-management profile function key (…b074) and the Portal one (…b509) are
         /// unrelated to the three oidTaskManagementProfile keys near the end of the class.
         /// </summary>
         public const string   oidFunctionstimetrackAppTaskManagementProfile             =   "6ed1555a-481d-41e7-aee1-a5eea3c4b074";
         public const string   oidFunctionstimetrackAppTaskManagementDevices             =   "6ed1555a-481d-41e7-aee1-a5eea3c4b075";
         public const string   oidFunctionstimetrackAppTaskManagementExceptions          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b076";
         public const string   oidFunctionstimetrackAppTaskManagementUnits               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b077";
         /// <summary>
         /// The App task-management reports take …b078 to …b082. A further App report on production
         /// by employees is declared much later at …b330.
         /// </summary>
         public const string   oidFunctionstimetrackAppTaskManagementReportEmployees     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b078";
         public const string   oidFunctionstimetrackAppTaskManagementReportTask          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b079";
         public const string   oidFunctionstimetrackAppTaskManagementReportPrintCode     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b080";
         public const string   oidFunctionstimetrackAppTaskManagementReportTaskDetail    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b081";
         public const string   oidFunctionstimetrackAppTaskManagementReportProduction    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b082";

         /// <summary>
         /// Payroll takes …b083 to …b086. The App payroll separator key is …b378 and the App salary
         /// separator …b379.
         /// </summary>
         public const string   oidFunctionstimetrackAppPayrollOrderSheet                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b083";
         public const string   oidFunctionstimetrackAppPayrollRemunerationReceipts       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b084";
         public const string   oidFunctionstimetrackAppPayrollSocialSecurityScheme       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b085";
         public const string   oidFunctionstimetrackAppPayrollTaxTable                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b086";

         /// <summary>
         /// App service CRUD is …b087 to …b090. Portal service configuration is …b655 to …b658 and
         /// access service configuration is …b440.
         /// </summary>
         public const string   oidFunctionstimetrackAppServiceRead                       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b087";
         public const string   oidFunctionstimetrackAppServiceCreate                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b088";
         public const string   oidFunctionstimetrackAppServiceUpdate                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b089";
         public const string   oidFunctionstimetrackAppServiceDelete                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b090";

         /// <summary>
         /// App reports begin at …b091 and run without a gap to …b113. Later App report keys land
         /// in scattered tails such as …b318, …b390 and …b403 onward.
         /// </summary>
         public const string   oidFunctionstimetrackAppReportsDetails                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b091";
         public const string   oidFunctionstimetrackAppReportsIndividualDetails          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b092";
         public const string   oidFunctionstimetrackAppReportsWeekScale                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b093";
         public const string   oidFunctionstimetrackAppReportsMonthScale                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b094";
         public const string   oidFunctionstimetrackAppReportsYearScale                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b095";
         public const string   oidFunctionstimetrackAppReportsEmployeeRegister           =   "6ed1555a-481d-41e7-aee1-a5eea3c4b096";
         public const string   oidFunctionstimetrackAppReportsWorkDays                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b097";
         public const string   oidFunctionstimetrackAppReportsWorkHours                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b098";
         public const string   oidFunctionstimetrackAppReportsMonthWorkResume            =   "6ed1555a-481d-41e7-aee1-a5eea3c4b099";
         /// <summary>
         /// App extra-hours reports are …b100 plain, …b101 characterized, …b102 special, …b403
         /// holiday night and …b404 details. The Portal ones are …b178 and …b679.
         /// </summary>
         public const string   oidFunctionstimetrackAppReportsExtraHours                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b100";
         public const string   oidFunctionstimetrackAppReportsExtraHoursCharacterized    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b101";
         public const string   oidFunctionstimetrackAppReportsExtraHoursSpecial          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b102";
         public const string   oidFunctionstimetrackAppReportsVacations                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b103";
         /// <summary>
         /// App absences report is …b104, while the Portal absences report is …b184.
         /// </summary>
         public const string   oidFunctionstimetrackAppReportsAbsences                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b104";
         public const string   oidFunctionstimetrackAppReportsAbsencesTypes               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b105";
         public const string   oidFunctionstimetrackAppReportsAbsencesYear               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b106";
         /// <summary>
         /// App absenteeism report is …b107, while the Portal one is …b827.
         /// </summary>
         public const string   oidFunctionstimetrackAppReportsAbsenteeism                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b107";
         public const string   oidFunctionstimetrackAppReportsMoviments                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b108";
         /// <summary>
         /// App day work resume (…b109) and its simplified form (…b111) are separated by effective
         /// work at …b110.
         /// </summary>
         public const string   oidFunctionstimetrackAppReportsDayWorkResume              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b109";
         public const string   oidFunctionstimetrackAppReportsEfectiveWork               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b110";
         public const string   oidFunctionstimetrackAppReportsDayWorkResumeSimp          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b111";
         public const string   oidFunctionstimetrackAppReportsWeekResume                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b112";
         /// <summary>
         /// …b113 ends the App report block. App configuration keys start at …b114 on the next
         /// line.
         /// </summary>
         public const string   oidFunctionstimetrackAppReportsAbsencesExceptions         =   "6ed1555a-481d-41e7-aee1-a5eea3c4b113";

         /// <summary>
         /// App configuration keys run …b114 to …b130. The access configuration keys are …b307 to
         /// …b317, and the Portal configuration keys are spread across many tails.
         /// </summary>
         public const string   oidFunctionstimetrackAppConfigurationsParameters           =  "6ed1555a-481d-41e7-aee1-a5eea3c4b114";
         public const string   oidFunctionstimetrackAppConfigurationsImportExport         =  "6ed1555a-481d-41e7-aee1-a5eea3c4b115";
         /// <summary>
         /// The App users configuration key …b116 is unrelated to oidUsers (4a4ba34f…) and to the
         /// access users configuration …b309.
         /// </summary>
         public const string   oidFunctionstimetrackAppConfigurationsUsers                =  "6ed1555a-481d-41e7-aee1-a5eea3c4b116";
         public const string   oidFunctionstimetrackAppConfigurationsNationality          =  "6ed1555a-481d-41e7-aee1-a5eea3c4b117";
         public const string   oidFunctionstimetrackAppConfigurationsCity                 =  "6ed1555a-481d-41e7-aee1-a5eea3c4b118";
         public const string   oidFunctionstimetrackAppConfigurationsCountry              =  "6ed1555a-481d-41e7-aee1-a5eea3c4b119";
         /// <summary>
         /// The App departments configuration key is …b120. oidDepartment is 623e6c22…, Portal
         /// department CRUD …b192 to …b195 and access departments …b310.
         /// </summary>
         public const string   oidFunctionstimetrackAppConfigurationsDepartments          =  "6ed1555a-481d-41e7-aee1-a5eea3c4b120";
         public const string   oidFunctionstimetrackAppConfigurationsAcademicDegree       =  "6ed1555a-481d-41e7-aee1-a5eea3c4b121";
         public const string   oidFunctionstimetrackAppConfigurationsAptitudeExams        =  "6ed1555a-481d-41e7-aee1-a5eea3c4b122";
         public const string   oidFunctionstimetrackAppConfigurationsContracts            =  "6ed1555a-481d-41e7-aee1-a5eea3c4b123";
         public const string   oidFunctionstimetrackAppConfigurationsSkills               =  "6ed1555a-481d-41e7-aee1-a5eea3c4b124";
         public const string   oidFunctionstimetrackAppConfigurationsCareerFunctions      =  "6ed1555a-481d-41e7-aee1-a5eea3c4b125";
         public const string   oidFunctionstimetrackAppConfigurationsOperationalRequirements=  "6ed1555a-481d-41e7-aee1-a5eea3c4b126";
         /// <summary>
         /// The App break-type configuration key …b127 is unrelated to oidBreakType (2651fc27…) and
         /// to Portal break-type CRUD …b203 to …b206.
         /// </summary>
         public const string   oidFunctionstimetrackAppConfigurationsBreakType            =  "6ed1555a-481d-41e7-aee1-a5eea3c4b127";
         public const string   oidFunctionstimetrackAppConfigurationsTypeAbsences         =  "6ed1555a-481d-41e7-aee1-a5eea3c4b128";
         public const string   oidFunctionstimetrackAppConfigurationsScales               =  "6ed1555a-481d-41e7-aee1-a5eea3c4b129";
         /// <summary>
         /// The last App configuration key in this block, …b130. The Portal extra-hours-type
         /// configuration is …b678.
         /// </summary>
         public const string   oidFunctionstimetrackAppConfigurationsTypeExtraHours       =  "6ed1555a-481d-41e7-aee1-a5eea3c4b130";
        // Funçoes do timetrack portal
         public const string   oidFunctionstimetrackPortalDashboard                      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b131";
         public const string   oidFunctionstimetrackPortalMapsMoviments                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b132";
         public const string   oidFunctionstimetrackPortalContactList                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b133";
         /// <summary>
         /// The Portal employees keys are Read, Create and Update (…b134 to …b136). No Portal
         /// employees Delete constant exists in this class.
         /// </summary>
         public const string   oidFunctionstimetrackPortalEmployeesRead                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b134";
         public const string   oidFunctionstimetrackPortalEmployeesCreate                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b135";
         public const string   oidFunctionstimetrackPortalEmployeesUpdate                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b136";
         /// <summary>
         /// Personal info is …b137, approving it …b139, and the admin-named approval …b503.
         /// </summary>
         public const string   oidFunctionstimetrackPortalPersonalInfo                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b137";
         public const string   oidFunctionstimetrackPortalDevicesSync                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b138";
         public const string   oidFunctionstimetrackPortalApprovePersonalInfo            =   "6ed1555a-481d-41e7-aee1-a5eea3c4b139";
         /// <summary>
         /// Portal movements read and update are …b140 and …b141. Finer update keys come later:
         /// add, edit and delete …b381 to …b383, validate and invalidate …b632 and …b633, and
         /// movements delete …b828.
         /// </summary>
         public const string   oidFunctionstimetrackPortalMovimentsRead                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b140";
         public const string   oidFunctionstimetrackPortalMovimentsUpdate                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b141";
         public const string   oidFunctionstimetrackPortalExceptions                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b142";
         /// <summary>
         /// Portal day resume and month resume (…b143, …b144) differ from the Portal day and month
         /// resume reports (…b176, …b189).
         /// </summary>
         public const string   oidFunctionstimetrackPortalDayResume                      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b143";
         public const string   oidFunctionstimetrackPortalMonthResume                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b144";
         public const string   oidFunctionstimetrackPortalApproveMoviments               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b145";
         public const string   oidFunctionstimetrackPortalTrackingRequests               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b146";
         public const string   oidFunctionstimetrackPortalApproveMovimentsAdmin          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b147";
         /// <summary>
         /// Warnings (…b148 to …b151) and news (…b152 to …b155) each take four CRUD tails in Read,
         /// Create, Update, Delete order.
         /// </summary>
         public const string   oidFunctionstimetrackPortalWarningsRead                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b148";
         public const string   oidFunctionstimetrackPortalWarningsCreate                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b149";
         public const string   oidFunctionstimetrackPortalWarningsUpdate                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b150";
         public const string   oidFunctionstimetrackPortalWarningsDelete                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b151";
         public const string   oidFunctionstimetrackPortalNewsRead                       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b152";
         public const string   oidFunctionstimetrackPortalNewsCreate                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b153";
         public const string   oidFunctionstimetrackPortalNewsUpdate                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b154";
         public const string   oidFunctionstimetrackPortalNewsDelete                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b155";
         /// <summary>
         /// Portal schedules are Read, Create, Update and Employees (…b156 to …b159). The Portal
         /// schedules Delete key is …b505, much further on.
         /// </summary>
         public const string   oidFunctionstimetrackPortalSchedulesRead                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b156";
         public const string   oidFunctionstimetrackPortalSchedulesCreate                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b157";
         public const string   oidFunctionstimetrackPortalSchedulesUpdate                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b158";
         public const string   oidFunctionstimetrackPortalSchedulesEmployees             =   "6ed1555a-481d-41e7-aee1-a5eea3c4b159";
         /// <summary>
         /// Portal scales are Read, Create and Update (…b160 to …b162), then build scales …b163 and
         /// change work plan …b164.
         /// </summary>
         public const string   oidFunctionstimetrackPortalScalesRead                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b160";
         public const string   oidFunctionstimetrackPortalScalesCreate                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b161";
         public const string   oidFunctionstimetrackPortalScalesUpdate                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b162";
         public const string   oidFunctionstimetrackPortalBuildScales                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b163";
         public const string   oidFunctionstimetrackPortalChangeWorkPlan                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b164";
         /// <summary>
         /// Portal absences take the four CRUD tails …b165 to …b168.
         /// </summary>
         public const string   oidFunctionstimetrackPortalAbsencesRead                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b165";
         public const string   oidFunctionstimetrackPortalAbsencesCreate                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b166";
         public const string   oidFunctionstimetrackPortalAbsencesUpdate                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b167";
         public const string   oidFunctionstimetrackPortalAbsencesDelete                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b168";
         /// <summary>
         /// The Portal vacation keys are Read, Create, Delete, Group and ApproveGroup (…b169 to
         /// …b173). No Portal vacations Update constant exists, though the Mobile vacation keys
         /// include one at …b712.
         /// </summary>
         public const string   oidFunctionstimetrackPortalVacationsRead                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b169";
         public const string   oidFunctionstimetrackPortalVacationsCreate                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b170";
         public const string   oidFunctionstimetrackPortalVacationsDelete                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b171";
         public const string   oidFunctionstimetrackPortalVacationsGroup                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b172";
         public const string   oidFunctionstimetrackPortalVacationsApproveGroup          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b173";
         /// <summary>
         /// Portal absence and vacation approval are …b174 and …b175. The admin-named variants are
         /// …b331 and …b332.
         /// </summary>
         public const string   oidFunctionstimetrackPortalApproveAbsences                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b174";
         public const string   oidFunctionstimetrackPortalApproveVacations               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b175";
         /// <summary>
         /// Portal reports take …b176 to …b190. Later Portal report keys are scattered from …b339
         /// onward.
         /// </summary>
         public const string   oidFunctionstimetrackPortalReportsDayResume               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b176";
         public const string   oidFunctionstimetrackPortalReportsLateResume              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b177";
         public const string   oidFunctionstimetrackPortalReportsExtraHours              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b178";
         public const string   oidFunctionstimetrackPortalReportsEmployeesResume         =   "6ed1555a-481d-41e7-aee1-a5eea3c4b179";
         public const string   oidFunctionstimetrackPortalReportsMoviments               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b180";
         public const string   oidFunctionstimetrackPortalReportsEmployees               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b181";
         public const string   oidFunctionstimetrackPortalReportsEmployeesDetails        =   "6ed1555a-481d-41e7-aee1-a5eea3c4b182";
         public const string   oidFunctionstimetrackPortalReportsWeekScale               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b183";
         public const string   oidFunctionstimetrackPortalReportsAbsences                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b184";
         public const string   oidFunctionstimetrackPortalReportsVacations               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b185";
         public const string   oidFunctionstimetrackPortalReportsWorkDays                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b186";
         public const string   oidFunctionstimetrackPortalReportsWorkHours               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b187";
         public const string   oidFunctionstimetrackPortalReportsWeekResume              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b188";
         public const string   oidFunctionstimetrackPortalReportsMonthResume             =   "6ed1555a-481d-41e7-aee1-a5eea3c4b189";
         public const string   oidFunctionstimetrackPortalReportsAbsencesExceptions      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b190";
         public const string   oidFunctionstimetrackPortalConfigurationsParameters       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b191";
         /// <summary>
         /// Portal department CRUD (…b192 to …b195) and holiday CRUD (…b196 to …b199) each follow
         /// Read, Create, Update, Delete order.
         /// </summary>
         public const string   oidFunctionstimetrackPortalConfigurationsDepartmentsRead  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b192";
         public const string   oidFunctionstimetrackPortalConfigurationsDepartmentsCreate=   "6ed1555a-481d-41e7-aee1-a5eea3c4b193";
         public const string   oidFunctionstimetrackPortalConfigurationsDepartmentsUpdate=   "6ed1555a-481d-41e7-aee1-a5eea3c4b194";
         public const string   oidFunctionstimetrackPortalConfigurationsDepartmentsDelete=   "6ed1555a-481d-41e7-aee1-a5eea3c4b195";
         public const string   oidFunctionstimetrackPortalConfigurationsHolidaysRead     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b196";
         public const string   oidFunctionstimetrackPortalConfigurationsHolidaysCreate   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b197";
         public const string   oidFunctionstimetrackPortalConfigurationsHolidaysUpdate   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b198";
         public const string   oidFunctionstimetrackPortalConfigurationsHolidaysDelete   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b199";
         /// <summary>
         /// Portal device configuration is Read, Create and Update (…b200 to …b202). Portal devices
         /// and device communications are separate keys at …b629 and …b628.
         /// </summary>
         public const string   oidFunctionstimetrackPortalConfigurationsDevicesRead      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b200";
         public const string   oidFunctionstimetrackPortalConfigurationsDevicesCreate    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b201";
         public const string   oidFunctionstimetrackPortalConfigurationsDevicesUpdate    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b202";
         /// <summary>
         /// Portal break-type CRUD is …b203 to …b206.
         /// </summary>
         public const string   oidFunctionstimetrackPortalConfigurationsBreakTypeRead    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b203";
         public const string   oidFunctionstimetrackPortalConfigurationsBreakTypeCreate  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b204";
         public const string   oidFunctionstimetrackPortalConfigurationsBreakTypeUpdate  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b205";
         public const string   oidFunctionstimetrackPortalConfigurationsBreakTypeDelete  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b206";
         /// <summary>
         /// Change password, …b207, is the last Portal key before the access keys start at …b208.
         /// </summary>
         public const string   oidFunctionstimetrackPortalConfigurationsChangePassword   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b207";
         // Funcoes do software accesstrack
         public const string   oidFunctionsaccesstrackAppMonitor                         =   "6ed1555a-481d-41e7-aee1-a5eea3c4b208";
         public const string   oidFunctionsaccesstrackAppDashboard                       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b209";
         /// <summary>
         /// Access employees take the four CRUD tails …b210 to …b213. They share no value with the
         /// App employee keys …b003 to …b006.
         /// </summary>
         public const string   oidFunctionsaccesstrackAppEmployeesRead                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b210";
         public const string   oidFunctionsaccesstrackAppEmployeesCreate                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b211";
         public const string   oidFunctionsaccesstrackAppEmployeesUpdate                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b212";
         public const string   oidFunctionsaccesstrackAppEmployeesDelete                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b213";
         public const string   oidFunctionsaccesstrackAppQuickAdd                        =   "6ed1555a-481d-41e7-aee1-a5eea3c4b214";
         public const string   oidFunctionsaccesstrackAppMoviments                       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b215";
         public const string   oidFunctionsaccesstrackAppAbsencesVacations               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b216";
         public const string   oidFunctionsaccesstrackAppAlertsRead                      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b217";
         public const string   oidFunctionsaccesstrackAppAlertsCreate                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b218";
         public const string   oidFunctionsaccesstrackAppAlertsUpdate                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b219";
         public const string   oidFunctionsaccesstrackAppAlertsDelete                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b220";
         /// <summary>
         /// Access devices use the same seven name parts as App devices. Here the access tail
         /// happens to be the App tail plus 179: read is …b042 in App and …b221 here. That offset
         /// holds for no other area, since alerts are …b049 in App against …b217 in access.
         /// </summary>
         public const string   oidFunctionsaccesstrackAppDevicesRead                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b221";
         public const string   oidFunctionsaccesstrackAppDevicesCreate                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b222";
         public const string   oidFunctionsaccesstrackAppDevicesUpdate                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b223";
         public const string   oidFunctionsaccesstrackAppDevicesDelete                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b224";
         public const string   oidFunctionsaccesstrackAppDevicesEmployees                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b225";
         public const string   oidFunctionsaccesstrackAppDevicesMoviments                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b226";
         public const string   oidFunctionsaccesstrackAppDevicesSearchEdit               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b227";
         /// <summary>
         /// Access-control day schedules (…b228 to …b230) and week schedules (…b231 to …b233) each
         /// have Read, Create and Update only.
         /// </summary>
         public const string   oidFunctionsaccesstrackAppAccessControlDayScheduleRead    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b228";
         public const string   oidFunctionsaccesstrackAppAccessControlDayScheduleCreate  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b229";
         public const string   oidFunctionsaccesstrackAppAccessControlDayScheduleUpdate  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b230";
         public const string   oidFunctionsaccesstrackAppAccessControlWeekScheduleRead   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b231";
         public const string   oidFunctionsaccesstrackAppAccessControlWeekScheduleCreate =   "6ed1555a-481d-41e7-aee1-a5eea3c4b232";
         public const string   oidFunctionsaccesstrackAppAccessControlWeekScheduleUpdate =   "6ed1555a-481d-41e7-aee1-a5eea3c4b233";
         /// <summary>
         /// Access-control employees schedules is …b234. Its read and delete keys come after view
         /// and delete schedules, at …b237 and …b238.
         /// </summary>
         public const string   oidFunctionsaccesstrackAppAccessControlEmployeesSchedules =   "6ed1555a-481d-41e7-aee1-a5eea3c4b234";
         public const string   oidFunctionsaccesstrackAppAccessControlViewSchedules      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b235";
         public const string   oidFunctionsaccesstrackAppAccessControlDeleteSchedules    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b236";
         public const string   oidFunctionsaccesstrackAppAccessControlEmployeesSchedulesRead    =  "6ed1555a-481d-41e7-aee1-a5eea3c4b237";
         public const string   oidFunctionsaccesstrackAppAccessControlEmployeesSchedulesDelete  =  "6ed1555a-481d-41e7-aee1-a5eea3c4b238";
         /// <summary>
         /// Access-control groups and zones each take Read, Create and Update: …b239 to …b241 and
         /// …b242 to …b244. The Portal zone keys are …b340 to …b343.
         /// </summary>
         public const string   oidFunctionsaccesstrackAppAccessControlGroupsRead         =   "6ed1555a-481d-41e7-aee1-a5eea3c4b239";
         public const string   oidFunctionsaccesstrackAppAccessControlGroupsCreate       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b240";
         public const string   oidFunctionsaccesstrackAppAccessControlGroupsUpdate       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b241";
         public const string   oidFunctionsaccesstrackAppAccessControlAcessZonesRead     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b242";
         public const string   oidFunctionsaccesstrackAppAccessControlAcessZonesCreate   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b243";
         public const string   oidFunctionsaccesstrackAppAccessControlAcessZonesUpdate   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b244";
         public const string   oidFunctionsaccesstrackAppAccessControlDevicesEmployees   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b245";
         public const string   oidFunctionsaccesstrackAppAccessControlDevicesSchedulesRestriction   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b246";
         /// <summary>
         /// Visitor keys run …b247 to …b256. CRUD is followed by devices, charge card, return card,
         /// create movements and two reports.
         /// </summary>
         public const string   oidFunctionsaccesstrackAppVisitorsRead                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b247";
         public const string   oidFunctionsaccesstrackAppVisitorsCreate                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b248";
         public const string   oidFunctionsaccesstrackAppVisitorsUpdate                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b249";
         public const string   oidFunctionsaccesstrackAppVisitorsDelete                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b250";
         public const string   oidFunctionsaccesstrackAppVisitorsDevices                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b251";
         /// <summary>
         /// The visitor charge and return card keys (…b252, …b253) differ from the sport-client
         /// ones (…b275, …b276).
         /// </summary>
         public const string   oidFunctionsaccesstrackAppVisitorsChargeCard              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b252";
         public const string   oidFunctionsaccesstrackAppVisitorsReturnCard              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b253";
         public const string   oidFunctionsaccesstrackAppVisitorsCreateMoviments         =   "6ed1555a-481d-41e7-aee1-a5eea3c4b254";
         public const string   oidFunctionsaccesstrackAppVisitorsReportsAccess           =   "6ed1555a-481d-41e7-aee1-a5eea3c4b255";
         public const string   oidFunctionsaccesstrackAppVisitorsReportsSales            =   "6ed1555a-481d-41e7-aee1-a5eea3c4b256";
         /// <summary>
         /// Ticketing takes …b257 to …b265, and parks take …b266 to …b269. Later park keys start at
         /// …b431.
         /// </summary>
         public const string   oidFunctionsaccesstrackAppTicketingRead                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b257";
         public const string   oidFunctionsaccesstrackAppTicketingCrete                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b258";
         public const string   oidFunctionsaccesstrackAppTicketingUpdate                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b259";
         public const string   oidFunctionsaccesstrackAppTicketingDelete                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b260";
         public const string   oidFunctionsaccesstrackAppTicketingApp                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b261";
         public const string   oidFunctionsaccesstrackAppTicketingReportsDevicesPrint    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b262";
         public const string   oidFunctionsaccesstrackAppTicketingReportsPrintTickets    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b263";
         public const string   oidFunctionsaccesstrackAppTicketingAccessDetails          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b264";
         public const string   oidFunctionsaccesstrackAppTicketingKeyActivation          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b265";
         public const string   oidFunctionsaccesstrackAppParksRead                       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b266";
         public const string   oidFunctionsaccesstrackAppParksCreate                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b267";
         public const string   oidFunctionsaccesstrackAppParksUpdate                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b268";
         public const string   oidFunctionsaccesstrackAppParksDelete                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b269";
         /// <summary>
         /// The sport keys run …b270 to …b298 in one unbroken block.
         /// </summary>
         public const string   oidFunctionsaccesstrackAppSportDashboard                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b270";
         public const string   oidFunctionsaccesstrackAppSportClientsRead                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b271";
         public const string   oidFunctionsaccesstrackAppSportClientsCreate              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b272";
         public const string   oidFunctionsaccesstrackAppSportClientsUpdate              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b273";
         public const string   oidFunctionsaccesstrackAppSportClientsDelete              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b274";
         public const string   oidFunctionsaccesstrackAppSportClientsChargeCard          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b275";
         public const string   oidFunctionsaccesstrackAppSportClientsReturnCard          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b276";
         /// <summary>
         /// Sport classes, team classes and groups each have Read, Create and Update only (…b277 to
         /// …b285).
         /// </summary>
         public const string   oidFunctionsaccesstrackAppSportClassesRead                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b277";
         public const string   oidFunctionsaccesstrackAppSportClassesCreate              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b278";
         public const string   oidFunctionsaccesstrackAppSportClassesUpdate              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b279";
         public const string   oidFunctionsaccesstrackAppSportTeamClassesRead            =   "6ed1555a-481d-41e7-aee1-a5eea3c4b280";
         public const string   oidFunctionsaccesstrackAppSportTeamClassesCreate          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b281";
         public const string   oidFunctionsaccesstrackAppSportTeamClassesUpdate          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b282";
         public const string   oidFunctionsaccesstrackAppSportGroupsRead                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b283";
         public const string   oidFunctionsaccesstrackAppSportGroupsCreate               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b284";
         public const string   oidFunctionsaccesstrackAppSportGroupsUpdate               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b285";
         /// <summary>
         /// Sport day and week schedules (…b286 to …b291) differ from the access-control day and
         /// week schedules (…b228 to …b233).
         /// </summary>
         public const string   oidFunctionsaccesstrackAppSportDayScheduleRead            =   "6ed1555a-481d-41e7-aee1-a5eea3c4b286";
         public const string   oidFunctionsaccesstrackAppSportDayScheduleCreate          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b287";
         public const string   oidFunctionsaccesstrackAppSportDayScheduleUpdate          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b288";
         public const string   oidFunctionsaccesstrackAppSportWeekScheduleRead           =   "6ed1555a-481d-41e7-aee1-a5eea3c4b289";
         public const string   oidFunctionsaccesstrackAppSportWeekScheduleCreate         =   "6ed1555a-481d-41e7-aee1-a5eea3c4b290";
         public const string   oidFunctionsaccesstrackAppSportWeekScheduleUpdate         =   "6ed1555a-481d-41e7-aee1-a5eea3c4b291";
         public const string   oidFunctionsaccesstrackAppSportClientsSchedules           =   "6ed1555a-481d-41e7-aee1-a5eea3c4b292";
         /// <summary>
         /// Sport send to devices (…b293) differs from patrol send to devices (…b649) and from
         /// device commands, which use separate GUIDs.
         /// </summary>
         public const string   oidFunctionsaccesstrackAppSportSendToDevices              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b293";
         public const string   oidFunctionsaccesstrackAppSportReportsClients             =   "6ed1555a-481d-41e7-aee1-a5eea3c4b294";
         public const string   oidFunctionsaccesstrackAppSportReportsClientsAccess       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b295";
         public const string   oidFunctionsaccesstrackAppSportReportsAccessHour          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b296";
         public const string   oidFunctionsaccesstrackAppSportReportsClasses             =   "6ed1555a-481d-41e7-aee1-a5eea3c4b297";
         public const string   oidFunctionsaccesstrackAppSportReportsClientsClasses      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b298";
         /// <summary>
         /// Access reports take …b299 to …b306. Further access report keys appear at …b430 and
         /// …b432 to …b439.
         /// </summary>
         public const string   oidFunctionsaccesstrackAppReportsDetails                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b299";
         public const string   oidFunctionsaccesstrackAppReportsDetailsEmployees         =   "6ed1555a-481d-41e7-aee1-a5eea3c4b300";
         public const string   oidFunctionsaccesstrackAppReportsMoviments                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b301";
         public const string   oidFunctionsaccesstrackAppReportsAccessUsers              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b302";
         public const string   oidFunctionsaccesstrackAppReportsAccessTime               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b303";
         public const string   oidFunctionsaccesstrackAppReportsDevicesAccess            =   "6ed1555a-481d-41e7-aee1-a5eea3c4b304";
         public const string   oidFunctionsaccesstrackAppReportsDayAccess                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b305";
         public const string   oidFunctionsaccesstrackAppReportsDepartmentsAccess        =   "6ed1555a-481d-41e7-aee1-a5eea3c4b306";
         /// <summary>
         /// Access configuration keys run …b307 to …b315. The access roles-functions key is …b317,
         /// after an App key at …b316.
         /// </summary>
         public const string   oidFunctionsaccesstrackAppConfigurationsParameters        =   "6ed1555a-481d-41e7-aee1-a5eea3c4b307";
         public const string   oidFunctionsaccesstrackAppConfigurationsImportExport      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b308";
         public const string   oidFunctionsaccesstrackAppConfigurationsUsers             =   "6ed1555a-481d-41e7-aee1-a5eea3c4b309";
         public const string   oidFunctionsaccesstrackAppConfigurationsDepartments       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b310";
         public const string   oidFunctionsaccesstrackAppConfigurationsTypeAbsences      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b311";
         public const string   oidFunctionsaccesstrackAppConfigurationsHolidays          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b312";
         public const string   oidFunctionsaccesstrackAppConfigurationsNationality       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b313";
         public const string   oidFunctionsaccesstrackAppConfigurationsCardProfile       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b314";
         /// <summary>
         /// The access parking-lot configuration key …b315 is unrelated to the parking-lot state
         /// keys (0f102624…, e42ca81b…).
         /// </summary>
         public const string   oidFunctionsaccesstrackAppConfigurationsParkingLot        =   "6ed1555a-481d-41e7-aee1-a5eea3c4b315";
         /// <summary>
         /// A desktop key at b316 declared among access keys, with the access counterpart at b317
         /// on the next line. Neither line position nor name prefix shows which area owns a tail.
         /// </summary>
         public const string   oidFunctionstimetrackAppConfigurationsRolesFunctions      =  "6ed1555a-481d-41e7-aee1-a5eea3c4b316";
         public const string   oidFunctionsaccesstrackAppConfigurationsRolesFunctions    =  "6ed1555a-481d-41e7-aee1-a5eea3c4b317";
         /// <summary>
         /// An App contracts report at …b318, declared among access keys. The Portal contracts
         /// report is …b673.
         /// </summary>
         public const string   oidFunctionstimetrackAppReportsContracts                  =  "6ed1555a-481d-41e7-aee1-a5eea3c4b318";
         
        

         /// <summary>
         /// Ends in b322, because b319 to b321 are taken by the holiday keys declared much earlier.
         /// </summary>
         public const string   oidFunctionstimetrackAppUpdates                           =   "6ed1555a-481d-41e7-aee1-a5eea3c4b322";
         
        // Funçoes sep Menus do portal
         public const string   oidFunctionstimetrackPortalMenuEmployees                  =  "6ed1555a-481d-41e7-aee1-a5eea3c4b323";
         /// <summary>
         /// The portal menu keys, which start at b323 on the line above, are separate strings from
         /// the item keys listed under each area. Nothing in a value links a menu to its items.
         /// </summary>
         public const string   oidFunctionstimetrackPortalMenuTime                       =  "6ed1555a-481d-41e7-aee1-a5eea3c4b324";
         public const string   oidFunctionstimetrackPortalMenuMessages                   =  "6ed1555a-481d-41e7-aee1-a5eea3c4b325";
         public const string   oidFunctionstimetrackPortalMenuSchedules                  =  "6ed1555a-481d-41e7-aee1-a5eea3c4b326";
         public const string   oidFunctionstimetrackPortalMenuAbsencesVacations          =  "6ed1555a-481d-41e7-aee1-a5eea3c4b327";
         public const string   oidFunctionstimetrackPortalMenuReports                    =  "6ed1555a-481d-41e7-aee1-a5eea3c4b328";
         /// <summary>
         /// The configurations menu, …b329, is the last Portal menu in this block. The
         /// task-management menu key is …b506.
         /// </summary>
         public const string   oidFunctionstimetrackPortalMenuConfigurations             =  "6ed1555a-481d-41e7-aee1-a5eea3c4b329";
         // Funcoes do timetrack
         public const string   oidFunctionstimetrackAppTaskManagementReportProductionEmployees   = "6ed1555a-481d-41e7-aee1-a5eea3c4b330";

         /// <summary>
         /// The admin-named absence and vacation approvals are …b331 and …b332, unrelated to the
         /// plain approvals …b174 and …b175.
         /// </summary>
         public const string   oidFunctionstimetrackPortalApproveAbsencesAdmin           =   "6ed1555a-481d-41e7-aee1-a5eea3c4b331";
         public const string   oidFunctionstimetrackPortalApproveVacationsAdmin          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b332";
         // Opcao carregada consoante o perfil do utilizador
         public const string   oidFunctionstimetrackAppTaskManagementDashboard           =   "6ed1555a-481d-41e7-aee1-a5eea3c4b333";
         /// <summary>
         /// Portal package-hours keys take …b334 to …b338. The App package-hours keys are …b023 to
         /// …b028.
         /// </summary>
         public const string   oidFunctionstimetrackPortalPackageHoursAvailable          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b334";
         public const string   oidFunctionstimetrackPortalPackageHoursResume             =   "6ed1555a-481d-41e7-aee1-a5eea3c4b335";
         public const string   oidFunctionstimetrackPortalPackageHoursConfigurations     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b336";
         public const string   oidFunctionstimetrackPortalPackageHoursReport             =   "6ed1555a-481d-41e7-aee1-a5eea3c4b337";
         public const string   oidFunctionstimetrackPortalPackageHoursApprove            =   "6ed1555a-481d-41e7-aee1-a5eea3c4b338";
         
         /// <summary>
         /// The Portal balance report is …b339, while the App balance report is …b405.
         /// </summary>
         public const string   oidFunctionstimetrackPortalReportsBalance                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b339";
         /// <summary>
         /// Portal zones take the four CRUD tails …b340 to …b343.
         /// </summary>
         public const string   oidFunctionstimetrackPortalZonesRead                      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b340";
         public const string   oidFunctionstimetrackPortalZonesCreate                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b341";
         public const string   oidFunctionstimetrackPortalZonesUpdate                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b342";
         public const string   oidFunctionstimetrackPortalZonesDelete                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b343";
         /// <summary>
         /// The Portal month and year scale reports (…b344, …b345) differ from the App ones (…b094,
         /// …b095).
         /// </summary>
         public const string   oidFunctionstimetrackPortalReportsMonthScale              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b344";
         public const string   oidFunctionstimetrackPortalReportsYearScale               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b345";
         
        
         /// <summary>
         /// After b345 above, this group starts at b357; tails b346 to b356 do not appear in this
         /// class.
         /// </summary>
         public const string   oidFunctionstimetrackAppEmployeesSeparatorPersonalData                         =  "6ed1555a-481d-41e7-aee1-a5eea3c4b357";
         /// <summary>
         /// App employee separators run …b357 to …b380, with a blank line before …b378, then
         /// parameters at …b384 and extra-hours type at …b802.
         /// </summary>
         public const string   oidFunctionstimetrackAppEmployeesSeparatorContacts                             =  "6ed1555a-481d-41e7-aee1-a5eea3c4b358";
         public const string   oidFunctionstimetrackAppEmployeesSeparatorOthers                               =  "6ed1555a-481d-41e7-aee1-a5eea3c4b359";
         public const string   oidFunctionstimetrackAppEmployeesSeparatorCompanyData                          =  "6ed1555a-481d-41e7-aee1-a5eea3c4b360";
         public const string   oidFunctionstimetrackAppEmployeesSeparatorSuperior                             =  "6ed1555a-481d-41e7-aee1-a5eea3c4b361";
         public const string   oidFunctionstimetrackAppEmployeesSeparatorVacations                            =  "6ed1555a-481d-41e7-aee1-a5eea3c4b362";
         public const string   oidFunctionstimetrackAppEmployeesSeparatorSchedules                            =  "6ed1555a-481d-41e7-aee1-a5eea3c4b363";
         public const string   oidFunctionstimetrackAppEmployeesSeparatorAccessMethod                         =  "6ed1555a-481d-41e7-aee1-a5eea3c4b364";
         public const string   oidFunctionstimetrackAppEmployeesSeparatorPackageHours                         =  "6ed1555a-481d-41e7-aee1-a5eea3c4b365";
         public const string   oidFunctionstimetrackAppEmployeesSeparatorPackageHoursConfiguration            =  "6ed1555a-481d-41e7-aee1-a5eea3c4b366";
         /// <summary>
         /// The contingents separator (…b367) is unrelated to the App contingents table key …b413
         /// and to the Portal contingents keys …b478 and …b552 to …b554.
         /// </summary>
         public const string   oidFunctionstimetrackAppEmployeesSeparatorContingents                          =  "6ed1555a-481d-41e7-aee1-a5eea3c4b367";
         public const string   oidFunctionstimetrackAppEmployeesSeparatorAutomaticInsOuts                     =  "6ed1555a-481d-41e7-aee1-a5eea3c4b368";
         public const string   oidFunctionstimetrackAppEmployeesSeparatorTaskManagement                       =  "6ed1555a-481d-41e7-aee1-a5eea3c4b369";
         public const string   oidFunctionstimetrackAppEmployeesSeparatorContract                             =  "6ed1555a-481d-41e7-aee1-a5eea3c4b370";
         public const string   oidFunctionstimetrackAppEmployeesSeparatorSkills                               =  "6ed1555a-481d-41e7-aee1-a5eea3c4b371"; 
         public const string   oidFunctionstimetrackAppEmployeesSeparatorProfessionalCategory                 =  "6ed1555a-481d-41e7-aee1-a5eea3c4b372";  
         public const string   oidFunctionstimetrackAppEmployeesSeparatorExams                                =  "6ed1555a-481d-41e7-aee1-a5eea3c4b373"; 
         public const string   oidFunctionstimetrackAppEmployeesSeparatorDocuments                            =  "6ed1555a-481d-41e7-aee1-a5eea3c4b374"; 
         public const string   oidFunctionstimetrackAppEmployeesSeparatorFormation                            =  "6ed1555a-481d-41e7-aee1-a5eea3c4b375";  
         public const string   oidFunctionstimetrackAppEmployeesSeparatorOperationalSkills                    =  "6ed1555a-481d-41e7-aee1-a5eea3c4b376";  
         public const string   oidFunctionstimetrackAppEmployeesSeparatorIndexTaskManagement                  =  "6ed1555a-481d-41e7-aee1-a5eea3c4b377";

         /// <summary>
         /// The payroll separator …b378 is a separate key from the payroll function keys …b083 to
         /// …b086.
         /// </summary>
         public const string   oidFunctionstimetrackAppEmployeesSeparatorPayroll                              =  "6ed1555a-481d-41e7-aee1-a5eea3c4b378";
         public const string   oidFunctionstimetrackAppEmployeesSeparatorSalary                               =  "6ed1555a-481d-41e7-aee1-a5eea3c4b379";
         public const string   oidFunctionstimetrackAppEmployeesSeparatorCompensatoryBreak                    =  "6ed1555a-481d-41e7-aee1-a5eea3c4b380";


         /// <summary>
         /// Add, edit and delete movement under Portal movement update take …b381 to …b383. They
         /// sit apart from the Portal update key itself, …b141.
         /// </summary>
         public const string   oidFunctionstimetrackPortalMovimentsUpdateAddMoviment                          =  "6ed1555a-481d-41e7-aee1-a5eea3c4b381";
         public const string   oidFunctionstimetrackPortalMovimentsUpdateEditMoviment                         =  "6ed1555a-481d-41e7-aee1-a5eea3c4b382";
         public const string   oidFunctionstimetrackPortalMovimentsUpdateDeleteMoviment                       =  "6ed1555a-481d-41e7-aee1-a5eea3c4b383";

         /// <summary>
         /// An App separator at …b384 placed among Portal alert keys. Line position does not show
         /// which area a tail belongs to.
         /// </summary>
         public const string   oidFunctionstimetrackAppEmployeesSeparatorParameters                           =  "6ed1555a-481d-41e7-aee1-a5eea3c4b384";
         /// <summary>
         /// Portal alert configuration CRUD is …b385 to …b388.
         /// </summary>
         public const string   oidFunctionstimetrackPortalConfigurationsAlertsRead                            =  "6ed1555a-481d-41e7-aee1-a5eea3c4b385";
         public const string   oidFunctionstimetrackPortalConfigurationsAlertsCreate                          =  "6ed1555a-481d-41e7-aee1-a5eea3c4b386";
         public const string   oidFunctionstimetrackPortalConfigurationsAlertsUpdate                          =  "6ed1555a-481d-41e7-aee1-a5eea3c4b387";
         public const string   oidFunctionstimetrackPortalConfigurationsAlertsDelete                          =  "6ed1555a-481d-41e7-aee1-a5eea3c4b388";
         
         /// <summary>
         /// The portal and desktop accumulated-per-week keys are neighbours (b389 and b390) with
         /// different values, so a check for the portal key does not match the desktop key.
         /// </summary>
         public const string   oidFunctionstimetrackPortalReportsAccumulatedPerWeek                          =  "6ed1555a-481d-41e7-aee1-a5eea3c4b389";
         public const string   oidFunctionstimetrackAppReportsAccumulatedPerWeek                              =  "6ed1555a-481d-41e7-aee1-a5eea3c4b390";

         /// <summary>
         /// Four audit-related function keys exist: Portal report …b391, App configuration …b393
         /// and access report …b439. All are unrelated to the 4a6e396f system audit-type keys.
         /// </summary>
         public const string   oidFunctionstimetrackPortalReportsAudit                                        =  "6ed1555a-481d-41e7-aee1-a5eea3c4b391";
         /// <summary>
         /// App vacation configuration is …b392, while the Portal one is …b497.
         /// </summary>
         public const string   oidFunctionstimetrackAppConfigurationsVacations                                =  "6ed1555a-481d-41e7-aee1-a5eea3c4b392";
         public const string   oidFunctionstimetrackAppConfigurationsAudit                                    =  "6ed1555a-481d-41e7-aee1-a5eea3c4b393";
 
         /// <summary>
         /// App employees extra-hours resume, …b394.
         /// </summary>
         public const string   oidFunctionstimetrackAppEmployeesExtraHoursResume                              =  "6ed1555a-481d-41e7-aee1-a5eea3c4b394";
         
         /// <summary>
         /// Totals per period and accumulated per period take …b395 and …b396.
         /// </summary>
         public const string   oidFunctionstimetrackAppTotalsPeriod                   					=  "6ed1555a-481d-41e7-aee1-a5eea3c4b395";
         public const string   oidFunctionstimetrackAppAccumulatedPeriod               					=  "6ed1555a-481d-41e7-aee1-a5eea3c4b396";

         /// <summary>
         /// App task scheduling and task movements are …b397 and …b398.
         /// </summary>
         public const string   oidFunctionstimetrackAppTaskScheduling          						        =  "6ed1555a-481d-41e7-aee1-a5eea3c4b397";
         public const string   oidFunctionstimetrackAppTaskMovements                                          =  "6ed1555a-481d-41e7-aee1-a5eea3c4b398";

         // new Schedules modules
         public const string   oidFunctionstimetrackAppSchedulesServiceScales								 =  "6ed1555a-481d-41e7-aee1-a5eea3c4b399";
         /// <summary>
         /// App school schedules is …b400. The school scale, new, edit, delete and report keys come
         /// later at …b454 to …b458.
         /// </summary>
         public const string   oidFunctionstimetrackAppSchedulesSchool                                        =  "6ed1555a-481d-41e7-aee1-a5eea3c4b400";
       

         /// <summary>
         /// App schedule reports for scales and changes are …b401 and …b402.
         /// </summary>
         public const string   oidFunctionstimetrackAppSchedulesReportScales                                  =  "6ed1555a-481d-41e7-aee1-a5eea3c4b401";
         public const string   oidFunctionstimetrackAppSchedulesReportChanges                                 =  "6ed1555a-481d-41e7-aee1-a5eea3c4b402";

         public const string   oidFunctionstimetrackAppReportsExtraHoursHolidayNight                          =  "6ed1555a-481d-41e7-aee1-a5eea3c4b403";
         public const string   oidFunctionstimetrackAppReportsExtraHoursDetails                               =  "6ed1555a-481d-41e7-aee1-a5eea3c4b404";

         /// <summary>
         /// App balance and totals reports are …b405 and …b406. The Portal balance report is …b339.
         /// </summary>
         public const string   oidFunctionstimetrackAppReportsBalance          					            =  "6ed1555a-481d-41e7-aee1-a5eea3c4b405";
         public const string   oidFunctionstimetrackAppReportsTotals          					            =  "6ed1555a-481d-41e7-aee1-a5eea3c4b406";
         
         /// <summary>
         /// App employee reports take …b407 to …b412. The Portal employee reports are …b670 to
         /// …b677, with a separate Portal report key at …b504.
         /// </summary>
         public const string   oidFunctionstimetrackAppReportsEmployeesHistoric          					=  "6ed1555a-481d-41e7-aee1-a5eea3c4b407";
         public const string   oidFunctionstimetrackAppReportsEmployeesBirthdays          					=  "6ed1555a-481d-41e7-aee1-a5eea3c4b408";
         public const string   oidFunctionstimetrackAppReportsEmployeesProfessionalCategory 					=  "6ed1555a-481d-41e7-aee1-a5eea3c4b409";
         public const string   oidFunctionstimetrackAppReportsEmployeesTraining      					    =  "6ed1555a-481d-41e7-aee1-a5eea3c4b410";
         public const string   oidFunctionstimetrackAppReportsEmployeesSalary          					    =  "6ed1555a-481d-41e7-aee1-a5eea3c4b411";
         public const string   oidFunctionstimetrackAppReportsEmployeesMealAllowance          				=  "6ed1555a-481d-41e7-aee1-a5eea3c4b412";
         /// <summary>
         /// The App contingents table key, …b413.
         /// </summary>
         public const string   oidFunctionstimetrackAppAuxiliarTablesContingents                              =  "6ed1555a-481d-41e7-aee1-a5eea3c4b413";
         /// <summary>
         /// App device movement and access movement reports are …b414 and …b415. The Portal ones
         /// are …b520 and …b521.
         /// </summary>
         public const string   oidFunctionstimetrackAppDevicesReportMovements                                 =  "6ed1555a-481d-41e7-aee1-a5eea3c4b414";
         public const string   oidFunctionstimetrackAppDevicesReportAccessMovements                           =  "6ed1555a-481d-41e7-aee1-a5eea3c4b415";
         /// <summary>
         /// The App movements dashboard is …b416. The access dashboards are …b423, …b424 and …b445.
         /// </summary>
         public const string   oidFunctionstimetrackAppDashboardMovements                     	            =  "6ed1555a-481d-41e7-aee1-a5eea3c4b416";
         /// <summary>
         /// App task-management day resume is …b417, while the Portal task-management day resume
         /// report is …b516.
         /// </summary>
         public const string   oidFunctionstimetrackAppTaskManagementDayResume          					=  "6ed1555a-481d-41e7-aee1-a5eea3c4b417";
         /// <summary>
         /// The App approvals group runs …b418 to …b422, with the two vacations-not-allowed keys at
         /// …b419 and …b421.
         /// </summary>
         public const string   oidFunctionstimetrackAppEmployeesApprovals          					        =  "6ed1555a-481d-41e7-aee1-a5eea3c4b418";
         public const string   oidFunctionstimetrackAppVacationsNotAllowed          					    =  "6ed1555a-481d-41e7-aee1-a5eea3c4b419";
         public const string   oidFunctionstimetrackAppEmployeesMovementsApprovals          			    =  "6ed1555a-481d-41e7-aee1-a5eea3c4b420";
         public const string   oidFunctionstimetrackAppEmployeesVacationsNotAllowed          			    =  "6ed1555a-481d-41e7-aee1-a5eea3c4b421";
         public const string   oidFunctiontimetrackAppEmployeesMarksApprovals                                 =  "6ed1555a-481d-41e7-aee1-a5eea3c4b422";

         /// <summary>
         /// The access dashboards for movements and users are …b423 and …b424.
         /// </summary>
         public const string   oidFunctionsaccesstrackAppApplicationDashboardMovements          			    =  "6ed1555a-481d-41e7-aee1-a5eea3c4b423";
         public const string   oidFunctionsaccesstrackAppApplicationDashboardUsers          			        =  "6ed1555a-481d-41e7-aee1-a5eea3c4b424";
         public const string   oidFunctionsaccesstrackAppEmployeesAssignDepartments                           =  "6ed1555a-481d-41e7-aee1-a5eea3c4b425";
         /// <summary>
         /// Device communications has three keys: access …b426, App …b453 and Portal …b628.
         /// </summary>
         public const string   oidFunctionsaccesstrackAppDevicesCommunications                                =  "6ed1555a-481d-41e7-aee1-a5eea3c4b426";
         
         /// <summary>
         /// Visitor notification and the visitor time report are …b427 and …b428, after the visitor
         /// block …b247 to …b256.
         /// </summary>
         public const string   oidFunctionsaccesstrackAppVisitorsNotify                                        =  "6ed1555a-481d-41e7-aee1-a5eea3c4b427";
         public const string   oidFunctionsaccesstrackAppVisitorsReportsTimeAcesss                             =  "6ed1555a-481d-41e7-aee1-a5eea3c4b428";

         /// <summary>
         /// Access entries control and the entries-and-exits count report are …b429 and …b430.
         /// </summary>
         public const string   oidFunctionsaccesstrackAppApplicationEntriesControl                             =  "6ed1555a-481d-41e7-aee1-a5eea3c4b429";
         public const string   oidFunctionsaccesstrackApplicationReportsCountEntriesOuts                       =  "6ed1555a-481d-41e7-aee1-a5eea3c4b430";
         /// <summary>
         /// Parks dashboard and park reports take …b431 to …b433, after the park CRUD keys …b266 to
         /// …b269.
         /// </summary>
         public const string   oidFunctionsaccesstrackAppParksDashboard                                        =  "6ed1555a-481d-41e7-aee1-a5eea3c4b431";
         public const string   oidFunctionsaccesstrackAppParksReportsUsersAccess                               =  "6ed1555a-481d-41e7-aee1-a5eea3c4b432";
         public const string   oidFunctionsaccesstrackAppParksReportsVisitorsAccess                            =  "6ed1555a-481d-41e7-aee1-a5eea3c4b433";
         /// <summary>
         /// Access reports for dependencies, evacuation, canteen, manual openings, movement records
         /// and audit take …b434 to …b439.
         /// </summary>
         public const string   oidFunctionsaccesstrackAppReportsDependenciesAccess                             =  "6ed1555a-481d-41e7-aee1-a5eea3c4b434";
         public const string   oidFunctionsaccesstrackAppReportsEvacuation                                     =  "6ed1555a-481d-41e7-aee1-a5eea3c4b435";
         public const string   oidFunctionsaccesstrackAppReportsCanteen                                        =  "6ed1555a-481d-41e7-aee1-a5eea3c4b436";
         public const string   oidFunctionsaccesstrackAppReportsManualOpenings                                 =  "6ed1555a-481d-41e7-aee1-a5eea3c4b437";
         public const string   oidFunctionsaccesstrackAppReportsMovementsRecord                                =  "6ed1555a-481d-41e7-aee1-a5eea3c4b438";
         public const string   oidFunctionsaccesstrackAppReportsAudit                                          =  "6ed1555a-481d-41e7-aee1-a5eea3c4b439";
         /// <summary>
         /// Access configuration for service, vehicles, trailers and vehicle service takes …b440 to
         /// …b443.
         /// </summary>
         public const string   oidFunctionsaccesstrackAppConfigurationsService                                 =  "6ed1555a-481d-41e7-aee1-a5eea3c4b440";
         public const string   oidFunctionsaccesstrackAppConfigurationsVehicles                                =  "6ed1555a-481d-41e7-aee1-a5eea3c4b441";
         public const string   oidFunctionsaccesstrackAppConfigurationsTrailer                                 =  "6ed1555a-481d-41e7-aee1-a5eea3c4b442";
         public const string   oidFunctionsaccesstrackAppConfigurationsVehiclesService                         =  "6ed1555a-481d-41e7-aee1-a5eea3c4b443";
         public const string   oidFunctionsaccesstrackAppVisitorsDashboard                                     =  "6ed1555a-481d-41e7-aee1-a5eea3c4b444";
         public const string   oidFunctionsaccesstrackAppApplicationMovementsDashboardAccessMovements          =  "6ed1555a-481d-41e7-aee1-a5eea3c4b445";
         /// <summary>
         /// The App temperature dashboard and report are …b446 and …b447. The Portal temperature
         /// keys are …b500 to …b502.
         /// </summary>
         public const string   oidFunctionstimetrackAppTemperatureDashboard                                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b446";
         public const string   oidFunctionstimetrackAppTemperatureReport                                       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b447";
         /// <summary>
         /// App employees treatment is …b448, while the Portal one is …b697.
         /// </summary>
         public const string   oidFunctionstimetrackAppEmployeesTreatment                                      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b448";
         /// <summary>
         /// App employees data assignment is …b449, while the Portal one is …b556.
         /// </summary>
         public const string   oidFunctionstimetrackAppEmployeesDataAssignment                                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b449";

         /// <summary>
         /// App service-scale consult and services are …b450 and …b451. The App service-scale key
         /// is …b399, and the Portal service-scale keys are …b463 to …b466.
         /// </summary>
         public const string   oidFunctionstimetrackAppSchedulesServiceScalesConsult                           =   "6ed1555a-481d-41e7-aee1-a5eea3c4b450";
         public const string   oidFunctionstimetrackAppSchedulesServiceScalesServices                          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b451";

         /// <summary>
         /// App accumulated per device is …b452, while the Portal one is …b518.
         /// </summary>
         public const string   oidFunctionstimetrackAppDevicesAccumulatedPerDevice          					=  "6ed1555a-481d-41e7-aee1-a5eea3c4b452";
         public const string   oidFunctionstimetrackAppDevicesCommunications                                   =  "6ed1555a-481d-41e7-aee1-a5eea3c4b453";

         /// <summary>
         /// The App school scale, new, edit, delete and report keys take …b454 to …b458, apart from
         /// App school schedules …b400.
         /// </summary>
         public const string   oidFunctionstimetrackAppSchedulesSchoolScales                                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b454";
         public const string   oidFunctionstimetrackAppSchedulesSchoolNew                                      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b455";
         public const string   oidFunctionstimetrackAppSchedulesSchoolEdit                                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b456";
         public const string   oidFunctionstimetrackAppSchedulesSchoolDelete                                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b457";
         public const string   oidFunctionstimetrackAppSchedulesSchoolReport                                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b458";
        //importExport

         public const string   oidFunctionstimetrackPortalImportExport                                        =   "6ed1555a-481d-41e7-aee1-a5eea3c4b459";
         /// <summary>
         /// Portal import-export Excel and scales Excel are …b460 and …b461. The Portal
         /// import-export key itself is …b459.
         /// </summary>
         public const string   oidFunctionstimetrackPortalImportExportExcel                                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b460";
         
         public const string   oidFunctionstimetrackPortalImportExportScalesExcel                             =   "6ed1555a-481d-41e7-aee1-a5eea3c4b461";

        
         /// <summary>
         /// Portal accumulated per zone is …b462, and Portal movements by zone is …b519.
         /// </summary>
         public const string   oidFunctionstimetrackPortalReportAccumulatedPerZone                            =   "6ed1555a-481d-41e7-aee1-a5eea3c4b462";
         
         /// <summary>
         /// Portal services, service scales, consult and new take …b463 to …b466.
         /// </summary>
         public const string   oidFunctionstimetrackPortalServices                                            =   "6ed1555a-481d-41e7-aee1-a5eea3c4b463";
         public const string   oidFunctionstimetrackPortalServiceScales                                       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b464";
         public const string   oidFunctionstimetrackPortalConsultServiceScales                                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b465";
        
         public const string   oidFunctionstimetrackPortalServiceScalesNew                                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b466";
       
         /// <summary>
         /// The Portal auxiliary-table keys take …b467 to …b478. Their create, update and delete
         /// keys come much later, at …b522 to …b554.
         /// </summary>
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTables                       =   "6ed1555a-481d-41e7-aee1-a5eea3c4b467";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenter             =   "6ed1555a-481d-41e7-aee1-a5eea3c4b468";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesNationalities          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b469";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCities                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b470";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountries              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b471";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesQualifications         =   "6ed1555a-481d-41e7-aee1-a5eea3c4b472";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExams          =   "6ed1555a-481d-41e7-aee1-a5eea3c4b473";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContracts              =   "6ed1555a-481d-41e7-aee1-a5eea3c4b474";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesSkills                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b475";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesProfessionalCategory   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b476";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesOperationalRequirements=   "6ed1555a-481d-41e7-aee1-a5eea3c4b477";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContingents            =   "6ed1555a-481d-41e7-aee1-a5eea3c4b478";
        
         /// <summary>
         /// Portal sequential scales, consult and apply are …b479 to …b481. The App ones are …b036
         /// and …b037.
         /// </summary>
         public const string   oidFunctionstimetrackPortalSequentialScales                                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b479";
         public const string   oidFunctionstimetrackPortalConsultSequentialScales                             =   "6ed1555a-481d-41e7-aee1-a5eea3c4b480";
         public const string   oidFunctionstimetrackPortalApplySequentialScales                               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b481";
        
         /// <summary>
         /// Portal telework, its dashboard and its report take …b482 to …b484.
         /// </summary>
         public const string   oidFunctionstimetrackPortalTelewok                                             =   "6ed1555a-481d-41e7-aee1-a5eea3c4b482";
         public const string   oidFunctionstimetrackPortalTeleworkDashboard                                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b483";
         public const string   oidFunctionstimetrackPortalTeleworkReport                                      =   "6ed1555a-481d-41e7-aee1-a5eea3c4b484";
        
         public const string   oidFunctionstimetrackPortalImportExportPrimavera                               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b485";
         public const string   oidFunctionstimetrackPortalImportExportPhc                                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b486";
         public const string   oidFunctionstimetrackPortalImportExportEticadata                               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b487";

         /// <summary>
         /// Absence-reason configuration runs base, Update, Delete, New at …b488 to …b491. Create
         /// is named New here and comes last. The App movement-reasons configuration is …b630.
         /// </summary>
         public const string   oidFunctionstimetrackPortalConfigurationsReasonsForAbsence                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b488";
         public const string   oidFunctionstimetrackPortalConfigurationsReasonsForAbsenceUpdate               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b489";
         public const string   oidFunctionstimetrackPortalConfigurationsReasonsForAbsenceDelete               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b490";
         public const string   oidFunctionstimetrackPortalConfigurationsReasonsForAbsenceNew                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b491";
         public const string   oidFunctionstimetrackPortalImportExportWinGSL                                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b492";
         // Exportar para CASO
         public const string   oidFunctionstimetrackPortalImportExportCASO                                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b493";
         public const string   oidFunctionstimetrackPortalImportExportTSR                                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b494";
         public const string   oidFunctionstimetrackPortalImportExport2Soft                                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b495";
         public const string   oidFunctionstimetrackPortalImportExportSirhus                                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b496";
         /// <summary>
         /// Portal vacation configuration, …b497. The App one is …b392.
         /// </summary>
         public const string   oidFunctionstimetrackPortalConfigurationsVacations                            =   "6ed1555a-481d-41e7-aee1-a5eea3c4b497";
         public const string   oidFunctionstimetrackPortalImportExportMeta4                                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b498";
         public const string   oidFunctionstimetrackPortalImportExportMEDIDATA                                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b499";
         /// <summary>
         /// The Portal temperature keys take …b500 to …b502.
         /// </summary>
         public const string   oidFunctionstimetrackPortalTemperature                                         =   "6ed1555a-481d-41e7-aee1-a5eea3c4b500";
         public const string   oidFunctionstimetrackPortalTemperatureDashboard                                =   "6ed1555a-481d-41e7-aee1-a5eea3c4b501";
         public const string   oidFunctionstimetrackPortalTemperatureReport                                   =   "6ed1555a-481d-41e7-aee1-a5eea3c4b502";
         /// <summary>
         /// The admin-named personal-info approval is …b503, apart from the plain approval …b139.
         /// </summary>
         public const string   oidFunctionstimetrackPortalApprovePersonalInfoAdministrator                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b503";
         /// <summary>
         /// A Portal employees reports key at …b504. The individual Portal employee reports are
         /// …b670 to …b677.
         /// </summary>
         public const string   oidFunctionstimetrackPortalEmployeesReports                                    =   "6ed1555a-481d-41e7-aee1-a5eea3c4b504";

         /// <summary>
         /// The Portal schedules Delete key, …b505, far from the other Portal schedule keys …b156
         /// to …b159.
         /// </summary>
         public const string   oidFunctionstimetrackPortalSchedulesDelete                                     =   "6ed1555a-481d-41e7-aee1-a5eea3c4b505";


         // Menus do Portal
         public const string   oidFunctionstimetrackPortalMenuTaskManagement                                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b506";
         /// <summary>
         /// The Portal task-management keys begin with the menu at …b506 and run to …b516, separate
         /// from the App task-management keys …b065 to …b082.
         /// </summary>
         public const string   oidFunctionstimetrackPortalTaskManagementTasks                                 =   "6ed1555a-481d-41e7-aee1-a5eea3c4b507";
         public const string   oidFunctionstimetrackPortalTaskManagementMachines                              =    "6ed1555a-481d-41e7-aee1-a5eea3c4b508";
         public const string   oidFunctionstimetrackPortalTaskManagementProfile                               =    "6ed1555a-481d-41e7-aee1-a5eea3c4b509";
         public const string   oidFunctionstimetrackPortalTaskManagementUnits                                 =    "6ed1555a-481d-41e7-aee1-a5eea3c4b510";
         public const string   oidFunctionstimetrackPortalTaskManagementMovements                             =    "6ed1555a-481d-41e7-aee1-a5eea3c4b511";
         public const string   oidFunctionstimetrackPortalTaskManagementDevices                               =    "6ed1555a-481d-41e7-aee1-a5eea3c4b512";
         public const string   oidFunctionstimetrackPortalTaskManagementReports                               =    "6ed1555a-481d-41e7-aee1-a5eea3c4b513";
         /// <summary>
         /// The Portal task-management hours reports by employees and per task, and the day resume,
         /// take …b514 to …b516.
         /// </summary>
         public const string   oidFunctionstimetrackPortalTaskManagementReportHoursByEmployees                =    "6ed1555a-481d-41e7-aee1-a5eea3c4b514";
         public const string   oidFunctionstimetrackPortalTaskManagementReportHoursPerTask                    =    "6ed1555a-481d-41e7-aee1-a5eea3c4b515";
         public const string   oidFunctionstimetrackPortalTaskManagementReportDayResume                       =    "6ed1555a-481d-41e7-aee1-a5eea3c4b516";
         /// <summary>
         /// Portal simple day resume, accumulated per device, movements by zone, device movements
         /// and access movements reports take …b517 to …b521.
         /// </summary>
         public const string   oidFunctionstimetrackPortalReportsSimpleDayResume                              =    "6ed1555a-481d-41e7-aee1-a5eea3c4b517";
         public const string   oidFunctionstimetrackPortalReportsAccumulatedPerDevice                         =    "6ed1555a-481d-41e7-aee1-a5eea3c4b518";
         public const string   oidFunctionstimetrackPortalReportsMovementsByZone                              =    "6ed1555a-481d-41e7-aee1-a5eea3c4b519";
         public const string   oidFunctionstimetrackPortalReportsDevicesMovements                             =    "6ed1555a-481d-41e7-aee1-a5eea3c4b520";
         public const string   oidFunctionstimetrackPortalReportsAccessMovements                              =    "6ed1555a-481d-41e7-aee1-a5eea3c4b521";
         /// <summary>
         /// The cost-center keys run Update, Create, Delete (…b522 to …b524). Every auxiliary table
         /// after it uses Create, Update, Delete order, so the position of a tail does not show the
         /// action.
         /// </summary>
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenterUpdate       =    "6ed1555a-481d-41e7-aee1-a5eea3c4b522";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenterCreate       =    "6ed1555a-481d-41e7-aee1-a5eea3c4b523";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCostCenterDelete       =    "6ed1555a-481d-41e7-aee1-a5eea3c4b524";
         /// <summary>
         /// From nationalities onward each auxiliary table takes three tails in Create, Update,
         /// Delete order, ending with contingents at …b552 to …b554.
         /// </summary>
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesNationalitiesCreate    =    "6ed1555a-481d-41e7-aee1-a5eea3c4b525";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesNationalitiesUpdate    =    "6ed1555a-481d-41e7-aee1-a5eea3c4b526";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesNationalitiesDelete    =    "6ed1555a-481d-41e7-aee1-a5eea3c4b527";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCitiesCreate           =    "6ed1555a-481d-41e7-aee1-a5eea3c4b528";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCitiesUpdate           =    "6ed1555a-481d-41e7-aee1-a5eea3c4b529";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCitiesDelete           =    "6ed1555a-481d-41e7-aee1-a5eea3c4b530";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountriesCreate        =    "6ed1555a-481d-41e7-aee1-a5eea3c4b531";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountriesUpdate        =    "6ed1555a-481d-41e7-aee1-a5eea3c4b532";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesCountriesDelete        =    "6ed1555a-481d-41e7-aee1-a5eea3c4b533";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesQualificationsCreate   =    "6ed1555a-481d-41e7-aee1-a5eea3c4b534";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesQualificationsUpdate   =    "6ed1555a-481d-41e7-aee1-a5eea3c4b535";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesQualificationsDelete   =    "6ed1555a-481d-41e7-aee1-a5eea3c4b536";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExamsCreate    =    "6ed1555a-481d-41e7-aee1-a5eea3c4b537";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExamsUpdate    =    "6ed1555a-481d-41e7-aee1-a5eea3c4b538";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesAptitudeExamsDelete    =    "6ed1555a-481d-41e7-aee1-a5eea3c4b539";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContractsCreate        =    "6ed1555a-481d-41e7-aee1-a5eea3c4b540";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContractsUpdate        =    "6ed1555a-481d-41e7-aee1-a5eea3c4b541";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContractsDelete        =    "6ed1555a-481d-41e7-aee1-a5eea3c4b542";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesSkillsCreate           =    "6ed1555a-481d-41e7-aee1-a5eea3c4b543";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesSkillsUpdate           =    "6ed1555a-481d-41e7-aee1-a5eea3c4b544";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesSkillsDelete           =    "6ed1555a-481d-41e7-aee1-a5eea3c4b545";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesProfessionalCategoryCreate   =    "6ed1555a-481d-41e7-aee1-a5eea3c4b546";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesProfessionalCategoryUpdate   =    "6ed1555a-481d-41e7-aee1-a5eea3c4b547";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesProfessionalCategoryDelete   =    "6ed1555a-481d-41e7-aee1-a5eea3c4b548";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesOperationalRequirementsCreate   =    "6ed1555a-481d-41e7-aee1-a5eea3c4b549";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesOperationalRequirementsUpdate   =    "6ed1555a-481d-41e7-aee1-a5eea3c4b550";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesOperationalRequirementsDelete   =    "6ed1555a-481d-41e7-aee1-a5eea3c4b551";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContingentsCreate      =    "6ed1555a-481d-41e7-aee1-a5eea3c4b552";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContingentsUpdate      =    "6ed1555a-481d-41e7-aee1-a5eea3c4b553";
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesContingentsDelete      =    "6ed1555a-481d-41e7-aee1-a5eea3c4b554";
         /// <summary>
         /// The Portal profiles configuration is …b555, unrelated to oidProfile (88ef540a…).
         /// </summary>
         public const string   oidFunctionstimetrackPortalConfigurationsProfiles                              =    "6ed1555a-481d-41e7-aee1-a5eea3c4b555";
         public const string   oidFunctionstimetrackPortalEmployeesDataAssignment                             =  "6ed1555a-481d-41e7-aee1-a5eea3c4b556";
         /// <summary>
         /// The Portal night-work report, …b557.
         /// </summary>
         public const string   oidFunctionstimetrackPortalReportEmployeesNightWork                           =  "6ed1555a-481d-41e7-aee1-a5eea3c4b557";
         
         /// <summary>
         /// From here to …b605 the keys name import and export integrations. Menu keys (…b561,
         /// …b565, …b574, …b575, …b578, …b595, …b598) are values separate from their action keys. A
         /// menu key does not always come first: …b574 follows action keys with the same
         /// integration part at …b494 and …b558.
         /// </summary>
         public const string   oidFunctionstimetrackPortalImportExportTSRImport                              =  "6ed1555a-481d-41e7-aee1-a5eea3c4b558";
         public const string   oidFunctionstimetrackPortalImportExportInfosMulti                             =  "6ed1555a-481d-41e7-aee1-a5eea3c4b559";
         public const string   oidFunctionstimetrackPortalImportExportAIRC                                   =  "6ed1555a-481d-41e7-aee1-a5eea3c4b560";
         public const string   oidFunctionstimetrackPortalImportExportMenuSendys                             =  "6ed1555a-481d-41e7-aee1-a5eea3c4b561";
         public const string   oidFunctionstimetrackPortalImportExportSendysImport                           =  "6ed1555a-481d-41e7-aee1-a5eea3c4b562";
         public const string   oidFunctionstimetrackPortalImportExportSendysExport                           =  "6ed1555a-481d-41e7-aee1-a5eea3c4b563";

         public const string   oidFunctionstimetrackPortalImportExportMinimal                                =  "6ed1555a-481d-41e7-aee1-a5eea3c4b564";

         public const string   oidFunctionstimetrackPortalImportExportMenuSage                               =  "6ed1555a-481d-41e7-aee1-a5eea3c4b565";
         public const string   oidFunctionstimetrackPortalImportExportSage                                    =  "6ed1555a-481d-41e7-aee1-a5eea3c4b566";
         public const string   oidFunctionstimetrackPortalImportExportSageRH                                  =  "6ed1555a-481d-41e7-aee1-a5eea3c4b567";
         public const string   oidFunctionstimetrackPortalImportExportSagePastelPayroll                       =  "6ed1555a-481d-41e7-aee1-a5eea3c4b568";
         
         public const string   oidFunctionstimetrackPortalImportExportDynamicsNav                             =  "6ed1555a-481d-41e7-aee1-a5eea3c4b569";
         public const string   oidFunctionstimetrackPortalImportExportDrarilin                                  =  "6ed1555a-481d-41e7-aee1-a5eea3c4b570";
         public const string   oidFunctionstimetrackPortalImportExportCalvafen                               =  "6ed1555a-481d-41e7-aee1-a5eea3c4b571";
         public const string   oidFunctionstimetrackPortalImportExportRenvelin                                 =  "6ed1555a-481d-41e7-aee1-a5eea3c4b572";
         public const string   oidFunctionstimetrackPortalImportExportFilosoft                                =  "6ed1555a-481d-41e7-aee1-a5eea3c4b573";

         public const string   oidFunctionstimetrackPortalImportExportMenuTSR                                 =  "6ed1555a-481d-41e7-aee1-a5eea3c4b574";
         public const string   oidFunctionstimetrackPortalImportExportMenuCezanne                             =  "6ed1555a-481d-41e7-aee1-a5eea3c4b575";
         public const string   oidFunctionstimetrackPortalImportExportCezanneHR                               =  "6ed1555a-481d-41e7-aee1-a5eea3c4b576";
         public const string   oidFunctionstimetrackPortalImportExportCezanneHRapi                            =  "6ed1555a-481d-41e7-aee1-a5eea3c4b577";


         public const string   oidFunctionstimetrackPortalImportExportMenuSAP                                 =  "6ed1555a-481d-41e7-aee1-a5eea3c4b578";
         public const string   oidFunctionstimetrackPortalImportExportSAPImportSchedules                      =  "6ed1555a-481d-41e7-aee1-a5eea3c4b579";
         public const string   oidFunctionstimetrackPortalImportExportSAPImportEmployees                      =  "6ed1555a-481d-41e7-aee1-a5eea3c4b580";
         public const string   oidFunctionstimetrackPortalImportExportSAPImportScales                         =  "6ed1555a-481d-41e7-aee1-a5eea3c4b581";
         public const string   oidFunctionstimetrackPortalImportExportSAPImportEmployeesScales                =  "6ed1555a-481d-41e7-aee1-a5eea3c4b582";
         public const string   oidFunctionstimetrackPortalImportExportSAPImportDepartments                    =  "6ed1555a-481d-41e7-aee1-a5eea3c4b583";
         public const string   oidFunctionstimetrackPortalImportExportSAPImportEmployeesDepartments           =  "6ed1555a-481d-41e7-aee1-a5eea3c4b584";
         public const string   oidFunctionstimetrackPortalImportExportSAPImportVacations                      =  "6ed1555a-481d-41e7-aee1-a5eea3c4b585";
         /// <summary>
         /// Under the menu key at …b578, imports take …b579 to …b585 and exports take …b586 to
         /// …b594, in one unbroken range.
         /// </summary>
         public const string   oidFunctionstimetrackPortalImportExportSAPExportChangeScale                    =  "6ed1555a-481d-41e7-aee1-a5eea3c4b586";
         public const string   oidFunctionstimetrackPortalImportExportSAPExportChangeSchedule                 =  "6ed1555a-481d-41e7-aee1-a5eea3c4b587";
         public const string   oidFunctionstimetrackPortalImportExportSAPExportAbsences                       =  "6ed1555a-481d-41e7-aee1-a5eea3c4b588";
         public const string   oidFunctionstimetrackPortalImportExportSAPExportPresences                      =  "6ed1555a-481d-41e7-aee1-a5eea3c4b589";
         public const string   oidFunctionstimetrackPortalImportExportSAPExportContingentes                   =  "6ed1555a-481d-41e7-aee1-a5eea3c4b590";
         public const string   oidFunctionstimetrackPortalImportExportSAPExportExtraHours                     =  "6ed1555a-481d-41e7-aee1-a5eea3c4b591";
         public const string   oidFunctionstimetrackPortalImportExportSAPExportNightWork                      =  "6ed1555a-481d-41e7-aee1-a5eea3c4b592";
         public const string   oidFunctionstimetrackPortalImportExportSAPExportMoviments                      =  "6ed1555a-481d-41e7-aee1-a5eea3c4b593";
         public const string   oidFunctionstimetrackPortalImportExportSAPExportIds                            =  "6ed1555a-481d-41e7-aee1-a5eea3c4b594";

         public const string   oidFunctionstimetrackPortalImportExportMenuGerhup                              =  "6ed1555a-481d-41e7-aee1-a5eea3c4b595";
         public const string   oidFunctionstimetrackPortalImportExportGerhupAbsences                          =  "6ed1555a-481d-41e7-aee1-a5eea3c4b596";
         public const string   oidFunctionstimetrackPortalImportExportGerhupPresences                         =  "6ed1555a-481d-41e7-aee1-a5eea3c4b597";

         public const string   oidFunctionstimetrackPortalImportExportMenuEticadata                           =  "6ed1555a-481d-41e7-aee1-a5eea3c4b598";
         public const string   oidFunctionstimetrackPortalImportExportEticadataDatabase                       =  "6ed1555a-481d-41e7-aee1-a5eea3c4b599";
         public const string   oidFunctionstimetrackPortalImportExportEticadataDatabaseImportEmployees        =  "6ed1555a-481d-41e7-aee1-a5eea3c4b600";
         public const string   oidFunctionstimetrackPortalImportExportEticadataDatabaseImportTypeAbsences     =  "6ed1555a-481d-41e7-aee1-a5eea3c4b601";
         public const string   oidFunctionstimetrackPortalImportExportEticadataDatabaseImportVacations        =  "6ed1555a-481d-41e7-aee1-a5eea3c4b602";
         public const string   oidFunctionstimetrackPortalImportExportEticadataDatabaseExportAbsences         =  "6ed1555a-481d-41e7-aee1-a5eea3c4b603";
         public const string   oidFunctionstimetrackPortalImportExportEticadataDatabaseExportExtraHours      =  "6ed1555a-481d-41e7-aee1-a5eea3c4b604";
         /// <summary>
         /// …b605 ends the integration group headed by the menu key at …b598, whose import and
         /// export keys run …b600 to …b605.
         /// </summary>
         public const string   oidFunctionstimetrackPortalImportExportEticadataDatabaseExportAll               =  "6ed1555a-481d-41e7-aee1-a5eea3c4b605";
         
         /// <summary>
         /// The portal separator keys, from b606, hold different values from the desktop separator
         /// keys with the same name parts, which start at b357. The personal-data separators, for
         /// example, are b606 here and b357 there.
         /// </summary>
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorPersonalData                       =  "6ed1555a-481d-41e7-aee1-a5eea3c4b606";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorCompany                            =  "6ed1555a-481d-41e7-aee1-a5eea3c4b607";
         /// <summary>
         /// The Portal and App separator sets do not line up word for word. Portal Company, Leader,
         /// AccessMethods and PackageHoursConfigs stand against App CompanyData, Superior,
         /// AccessMethod and PackageHoursConfiguration, so mapping one set onto the other needs an
         /// explicit table.
         /// </summary>
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorLeader                             =  "6ed1555a-481d-41e7-aee1-a5eea3c4b608";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorVacations                         =  "6ed1555a-481d-41e7-aee1-a5eea3c4b609";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorSchedules                          =  "6ed1555a-481d-41e7-aee1-a5eea3c4b610";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorAccessMethods                      =  "6ed1555a-481d-41e7-aee1-a5eea3c4b611";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorUserData                           =  "6ed1555a-481d-41e7-aee1-a5eea3c4b612";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorPackageHours                       =  "6ed1555a-481d-41e7-aee1-a5eea3c4b613";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorPackageHoursConfigs                =  "6ed1555a-481d-41e7-aee1-a5eea3c4b614";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorParameters                         =  "6ed1555a-481d-41e7-aee1-a5eea3c4b615";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorContingents                        =  "6ed1555a-481d-41e7-aee1-a5eea3c4b616";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorAutomaticInsOuts                   =  "6ed1555a-481d-41e7-aee1-a5eea3c4b617";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorTraining                           =  "6ed1555a-481d-41e7-aee1-a5eea3c4b618";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorContract                           =  "6ed1555a-481d-41e7-aee1-a5eea3c4b619";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorSkills                             =  "6ed1555a-481d-41e7-aee1-a5eea3c4b620";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorOperationReq                       =  "6ed1555a-481d-41e7-aee1-a5eea3c4b621";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorCareer                             =  "6ed1555a-481d-41e7-aee1-a5eea3c4b622";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorAptitudeExams                      =  "6ed1555a-481d-41e7-aee1-a5eea3c4b623";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorDocuments                          =  "6ed1555a-481d-41e7-aee1-a5eea3c4b624";

         /// <summary>
         /// Approving older vacations, …b625, is separate from the other vacation approval keys
         /// …b175, …b332 and …b714.
         /// </summary>
         public const string   oidFunctionstimetrackPortalApproveOlderVacations                                =  "6ed1555a-481d-41e7-aee1-a5eea3c4b625";


         /// <summary>
         /// The Portal vacations resume and movements description reports are …b626 and …b627.
         /// </summary>
         public const string   oidFunctionstimetrackPortalReportVacationsResume                                =  "6ed1555a-481d-41e7-aee1-a5eea3c4b626";
         public const string   oidFunctionstimetrackPortalReportMovimentsDescription                            =  "6ed1555a-481d-41e7-aee1-a5eea3c4b627";

         /// <summary>
         /// Portal device communications and devices are …b628 and …b629, apart from Portal device
         /// configuration …b200 to …b202.
         /// </summary>
         public const string   oidFunctionstimetrackPortalDevicesCommunications                                 =  "6ed1555a-481d-41e7-aee1-a5eea3c4b628";
         public const string   oidFunctionstimetrackPortalDevices                                               =  "6ed1555a-481d-41e7-aee1-a5eea3c4b629";
         /// <summary>
         /// An App configuration key at …b630 declared among Portal keys.
         /// </summary>
         public const string   oidFunctionstimetrackAppConfigurationsMovimentsReasons                           =  "6ed1555a-481d-41e7-aee1-a5eea3c4b630";

         /// <summary>
         /// The Portal employee salary report, …b631. The App salary report is …b411.
         /// </summary>
         public const string   oidFunctionstimetrackPortalReportEmployeeSalary                                  =   "6ed1555a-481d-41e7-aee1-a5eea3c4b631";
       

         /// <summary>
         /// Portal movement validate and invalidate, …b632 and …b633.
         /// </summary>
         public const string   oidFunctionstimetrackPortalMovimentsUpdateValidate                               =   "6ed1555a-481d-41e7-aee1-a5eea3c4b632";
         public const string   oidFunctionstimetrackPortalMovimentsUpdateInvalidate                             =   "6ed1555a-481d-41e7-aee1-a5eea3c4b633";
         /// <summary>
         /// Ends in b635; b634 is not used in this class.
         /// </summary>
         public const string   oidFunctionstimetrackPortalReportSchedulesMonthWithTotals                        =   "6ed1555a-481d-41e7-aee1-a5eea3c4b635";
         /// <summary>
         /// Ends in b641; b636 to b640 are not used in this class.
         /// </summary>
         public const string   oidFunctionstimetrackAppReportEmployeeDayResumeFilterByDevices                   =    "6ed1555a-481d-41e7-aee1-a5eea3c4b641";
      
         /// <summary>
         /// The Portal separator set continues here with zones, tasks and salary (…b642 to …b644),
         /// well after its main block …b606 to …b624.
         /// </summary>
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorZones               =    "6ed1555a-481d-41e7-aee1-a5eea3c4b642";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorTasks               =    "6ed1555a-481d-41e7-aee1-a5eea3c4b643";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorSalary              =    "6ed1555a-481d-41e7-aee1-a5eea3c4b644";

         /// <summary>
         /// The Portal sidebar widgets key, …b645.
         /// </summary>
         public const string   oidFunctionstimetrackPortalWidgetsSidebar                        =    "6ed1555a-481d-41e7-aee1-a5eea3c4b645";

         /// <summary>
         /// The App patrol keys take …b646 to …b651. None of them shares a value with any
         /// device-type or command key.
         /// </summary>
         public const string   oidFunctionstimetrackAppPatrolPoints                             =    "6ed1555a-481d-41e7-aee1-a5eea3c4b646";
         public const string   oidFunctionstimetrackAppPatrolEvents                             =    "6ed1555a-481d-41e7-aee1-a5eea3c4b647";
         public const string   oidFunctionstimetrackAppPatrolRoutes                             =    "6ed1555a-481d-41e7-aee1-a5eea3c4b648";
         public const string   oidFunctionstimetrackAppPatrolSendToDevices                      =    "6ed1555a-481d-41e7-aee1-a5eea3c4b649";
         public const string   oidFunctionstimetrackAppPatrolMovements                          =    "6ed1555a-481d-41e7-aee1-a5eea3c4b650";
         public const string   oidFunctionstimetrackAppPatrolReportMovements                    =    "6ed1555a-481d-41e7-aee1-a5eea3c4b651";

         /// <summary>
         /// The Portal overtime summary, consult and details take …b652 to …b654.
         /// </summary>
         public const string   oidFunctionstimetrackPortalOvertimeSummary                       =    "6ed1555a-481d-41e7-aee1-a5eea3c4b652";
         public const string   oidFunctionstimetrackPortalOvertimeSummaryConsult                =    "6ed1555a-481d-41e7-aee1-a5eea3c4b653";
         public const string   oidFunctionstimetrackPortalOvertimeSummaryDetails                =    "6ed1555a-481d-41e7-aee1-a5eea3c4b654";

         /// <summary>
         /// Portal service configuration CRUD is …b655 to …b658, separate from App service …b087 to
         /// …b090.
         /// </summary>
         public const string   oidFunctionstimetrackPortalConfigurationsServiceRead             =    "6ed1555a-481d-41e7-aee1-a5eea3c4b655";
         public const string   oidFunctionstimetrackPortalConfigurationsServiceCreate           =    "6ed1555a-481d-41e7-aee1-a5eea3c4b656";
         public const string   oidFunctionstimetrackPortalConfigurationsServiceUpdate           =    "6ed1555a-481d-41e7-aee1-a5eea3c4b657";
         public const string   oidFunctionstimetrackPortalConfigurationsServiceDelete           =    "6ed1555a-481d-41e7-aee1-a5eea3c4b658";

         /// <summary>
         /// Accumulated package hours: Portal …b659 and App …b660.
         /// </summary>
         public const string   oidFunctionstimetrackPortalReportEmployeeAccumulatedPackageHours =    "6ed1555a-481d-41e7-aee1-a5eea3c4b659";
         public const string   oidFunctionstimetrackAppReportsEmployeesAccumulatedPackageHours  =    "6ed1555a-481d-41e7-aee1-a5eea3c4b660";

         /// <summary>
         /// The App sector keys are base, Create, Update and Delete (…b661 to …b664). No separate
         /// sector Read key exists.
         /// </summary>
         public const string   oidFunctionstimetrackAppTaskManagementSectors                    =    "6ed1555a-481d-41e7-aee1-a5eea3c4b661";
         public const string   oidFunctionstimetrackAppTaskManagementSectorsCreate              =    "6ed1555a-481d-41e7-aee1-a5eea3c4b662";
         public const string   oidFunctionstimetrackAppTaskManagementSectorsUpdate              =    "6ed1555a-481d-41e7-aee1-a5eea3c4b663";
         public const string   oidFunctionstimetrackAppTaskManagementSectorsDelete              =    "6ed1555a-481d-41e7-aee1-a5eea3c4b664";

         /// <summary>
         /// The Portal sector keys start at …b665 and its sector reports follow at …b666 to …b669.
         /// Later sector keys sit at …b805 to …b808, …b853 and …b856 to …b861.
         /// </summary>
         public const string   oidFunctionstimetrackPortalTaskManagementSectors                 =    "6ed1555a-481d-41e7-aee1-a5eea3c4b665";
         public const string   oidFunctionstimetrackPortalTaskManagementReportHoursOfTasksBySectors =  "6ed1555a-481d-41e7-aee1-a5eea3c4b666";
         public const string   oidFunctionstimetrackPortalTaskManagementReportHoursPerSector       =     "6ed1555a-481d-41e7-aee1-a5eea3c4b667";
         public const string   oidFunctionstimetrackPortalTaskManagementReportMachineHoursBySector =     "6ed1555a-481d-41e7-aee1-a5eea3c4b668";
         public const string   oidFunctionstimetrackPortalTaskManagementReportHoursOfEmployeesBySectors=  "6ed1555a-481d-41e7-aee1-a5eea3c4b669";
        
         /// <summary>
         /// The Portal employee reports take …b670 to …b677. Each differs from the App report with
         /// a matching name, for example birthdays …b672 against …b408.
         /// </summary>
         public const string   oidFunctionstimetrackPortalEmployeesReportChangeHistory              =    "6ed1555a-481d-41e7-aee1-a5eea3c4b670";
         public const string   oidFunctionstimetrackPortalEmployeesReportLeadership                 =    "6ed1555a-481d-41e7-aee1-a5eea3c4b671";
         public const string   oidFunctionstimetrackPortalEmployeesReportBirthdays                  =    "6ed1555a-481d-41e7-aee1-a5eea3c4b672";
         public const string   oidFunctionstimetrackPortalEmployeesReportContracts                  =    "6ed1555a-481d-41e7-aee1-a5eea3c4b673";
         public const string   oidFunctionstimetrackPortalEmployeesReportEmployeeRegistration       =    "6ed1555a-481d-41e7-aee1-a5eea3c4b674";
         public const string   oidFunctionstimetrackPortalEmployeesReportProfessionalCategory       =    "6ed1555a-481d-41e7-aee1-a5eea3c4b675";
         public const string   oidFunctionstimetrackPortalEmployeesReportAccumulatedTraining        =    "6ed1555a-481d-41e7-aee1-a5eea3c4b676";
         public const string   oidFunctionstimetrackPortalEmployeesReportMealAllowance              =    "6ed1555a-481d-41e7-aee1-a5eea3c4b677";

         /// <summary>
         /// Portal extra-hours type configuration is …b678. The App one is …b130.
         /// </summary>
         public const string   oidFunctionstimetrackPortalConfigurationsOvertimesType               =    "6ed1555a-481d-41e7-aee1-a5eea3c4b678";
         /// <summary>
         /// The Portal characterize-extra-hours report is …b679. The App characterized report is
         /// …b101.
         /// </summary>
         public const string   oidFunctionstimetrackPortalReportsCharacterizeExtraHours             =    "6ed1555a-481d-41e7-aee1-a5eea3c4b679";



         //Requisição de material

         public const string   oidFunctionstimetrackPortalMaterialRequisition                        =    "6ed1555a-481d-41e7-aee1-a5eea3c4b693";
         /// <summary>
         /// The requisition key on the line above ends in b693, and the line before its heading
         /// ends in b679, so b680 to b692 are not used in this class.
         /// </summary>
         public const string   oidFunctionstimetrackPortalMaterialRequisitionCreate                  =    "6ed1555a-481d-41e7-aee1-a5eea3c4b694";
         /// <summary>
         /// The Portal material requisition keys are …b693 to …b696. The Mobile material-request
         /// keys are …b717 to …b721, and the auxiliary options key is …b852.
         /// </summary>
         public const string   oidFunctionstimetrackPortalMaterialRequisitionUpdate                  =    "6ed1555a-481d-41e7-aee1-a5eea3c4b695";
         public const string   oidFunctionstimetrackPortalMaterialRequisitionApprove                 =    "6ed1555a-481d-41e7-aee1-a5eea3c4b696";

         /// <summary>
         /// Portal employees treatment, …b697. The App one is …b448.
         /// </summary>
         public const string   oidFunctionstimetrackPortalEmployeesTreatment                         =    "6ed1555a-481d-41e7-aee1-a5eea3c4b697";


         /// <summary>
         /// Mobile keys take tails b698 to b726 in the shared sequence. Mobile, portal and desktop
         /// keys with matching name parts never share a value.
         /// </summary>
         public const string   oidFunctionstimetrackMobileAssiduity                                  =    "6ed1555a-481d-41e7-aee1-a5eea3c4b698";
         public const string   oidFunctionstimetrackMobileAssiduityEditDateHour                      =    "6ed1555a-481d-41e7-aee1-a5eea3c4b699";
         public const string   oidFunctionstimetrackMobileMailbox                                    =    "6ed1555a-481d-41e7-aee1-a5eea3c4b700";
         public const string   oidFunctionstimetrackMobileMultipleMovements                          =    "6ed1555a-481d-41e7-aee1-a5eea3c4b701";
         public const string   oidFunctionstimetrackMobileDashboard                                  =    "6ed1555a-481d-41e7-aee1-a5eea3c4b702";
         public const string   oidFunctionstimetrackMobileDashboardEditMovements                     =    "6ed1555a-481d-41e7-aee1-a5eea3c4b703";
         public const string   oidFunctionstimetrackMobileDashboardEmployees                         =    "6ed1555a-481d-41e7-aee1-a5eea3c4b704";
         /// <summary>
         /// Mobile absences and vacations each take five tails, base, Create, Update, Delete,
         /// Approve: …b705 to …b709 and …b710 to …b714.
         /// </summary>
         public const string   oidFunctionstimetrackMobileAbsences                                   =    "6ed1555a-481d-41e7-aee1-a5eea3c4b705";
         public const string   oidFunctionstimetrackMobileAbsencesCreate                             =    "6ed1555a-481d-41e7-aee1-a5eea3c4b706";
         public const string   oidFunctionstimetrackMobileAbsencesUpdate                             =    "6ed1555a-481d-41e7-aee1-a5eea3c4b707";
         public const string   oidFunctionstimetrackMobileAbsencesDelete                             =    "6ed1555a-481d-41e7-aee1-a5eea3c4b708";
         public const string   oidFunctionstimetrackMobileAbsencesApprove                            =    "6ed1555a-481d-41e7-aee1-a5eea3c4b709";
         public const string   oidFunctionstimetrackMobileVacations                                  =    "6ed1555a-481d-41e7-aee1-a5eea3c4b710";
         public const string   oidFunctionstimetrackMobileVacationsCreate                            =    "6ed1555a-481d-41e7-aee1-a5eea3c4b711";
         public const string   oidFunctionstimetrackMobileVacationsUpdate                            =    "6ed1555a-481d-41e7-aee1-a5eea3c4b712";
         public const string   oidFunctionstimetrackMobileVacationsDelete                            =    "6ed1555a-481d-41e7-aee1-a5eea3c4b713";
         public const string   oidFunctionstimetrackMobileVacationsApprove                           =    "6ed1555a-481d-41e7-aee1-a5eea3c4b714";
         /// <summary>
         /// Mobile employees and details are …b715 and …b716. Mobile employee documents is …b839.
         /// </summary>
         public const string   oidFunctionstimetrackMobileEmployees                                  =    "6ed1555a-481d-41e7-aee1-a5eea3c4b715";
         public const string   oidFunctionstimetrackMobileEmployeesDetails                           =    "6ed1555a-481d-41e7-aee1-a5eea3c4b716";

         /// <summary>
         /// The Mobile material-request keys take …b717 to …b721 in the same five-key shape as the
         /// Mobile absence and vacation keys.
         /// </summary>
         public const string   oidFunctionstimetrackMobileMaterialRequest                            =    "6ed1555a-481d-41e7-aee1-a5eea3c4b717";
         public const string   oidFunctionstimetrackMobileMaterialRequestCreate                      =    "6ed1555a-481d-41e7-aee1-a5eea3c4b718";
         public const string   oidFunctionstimetrackMobileMaterialRequestUpdate                      =    "6ed1555a-481d-41e7-aee1-a5eea3c4b719";
         public const string   oidFunctionstimetrackMobileMaterialRequestDelete                      =    "6ed1555a-481d-41e7-aee1-a5eea3c4b720";
         public const string   oidFunctionstimetrackMobileMaterialRequestApprove                     =    "6ed1555a-481d-41e7-aee1-a5eea3c4b721";


         /// <summary>
         /// Mobile schedules, …b722.
         /// </summary>
         public const string   oidFunctionstimetrackMobileSchedules                                  =     "6ed1555a-481d-41e7-aee1-a5eea3c4b722";

         /// <summary>
         /// Two Portal keys, …b723 and …b724, sit inside the Mobile tails. The Mobile keys continue
         /// at …b725.
         /// </summary>
         public const string   oidFunctionstimetrackPortalSchedulesReportMenu                        =     "6ed1555a-481d-41e7-aee1-a5eea3c4b723";

         public const string   oidFunctionstimetrackPortalReportsVacationsOverall                   =     "6ed1555a-481d-41e7-aee1-a5eea3c4b724";
         
         /// <summary>
         /// The Mobile QR-code access and schedule assignment keys are …b725 and …b726.
         /// </summary>
         public const string   oidFunctionstimetrackMobileAccessQRCode                               =     "6ed1555a-481d-41e7-aee1-a5eea3c4b725";
         public const string   oidFunctionstimetrackMobileAccessAssignSchedules                      =     "6ed1555a-481d-41e7-aee1-a5eea3c4b726";

         /// <summary>
         /// Ends in b728; b727 is not used in this class.
         /// </summary>
         public const string   oidFunctionstimetrackPortalVacationsByDepartment                      =     "6ed1555a-481d-41e7-aee1-a5eea3c4b728";

         public const string   oidFunctionstimetrackPortalImportExportSageForAccountants             =     "6ed1555a-481d-41e7-aee1-a5eea3c4b729";
         public const string   oidFunctionstimetrackPortalImportExportArtsoft                        =     "6ed1555a-481d-41e7-aee1-a5eea3c4b730";

         public const string   oidFunctionstimetrackPortalImportTOConline                             =     "6ed1555a-481d-41e7-aee1-a5eea3c4b731";

         /// <summary>
         /// Jumps from b731 on the line above to b800, so b732 to b799 are not used in this class.
         /// The desktop key here and the portal key on the next line are distinct (b800 and b801).
         /// </summary>
         public const string   oidFunctionstimetrackAppPackageHoursToJustificationByEmployee          =     "6ed1555a-481d-41e7-aee1-a5eea3c4b800";
         public const string   oidFunctionstimetrackPortalPackageHoursToJustificationByEmployee       =     "6ed1555a-481d-41e7-aee1-a5eea3c4b801";

         /// <summary>
         /// The App and Portal extra-hours-type separator keys are neighbours (…b802, …b803) with
         /// different values.
         /// </summary>
         public const string   oidFunctionstimetrackAppEmployeesSeparatorTypeExtraHours               =     "6ed1555a-481d-41e7-aee1-a5eea3c4b802";
         public const string   oidFunctionstimetrackPortalEmployeesSeparatorTypeExtraHours            =     "6ed1555a-481d-41e7-aee1-a5eea3c4b803";

         /// <summary>
         /// The Portal day resume by week, …b804.
         /// </summary>
         public const string   oidFunctionstimetrackPortalReportsDayResumeWeek                        =     "6ed1555a-481d-41e7-aee1-a5eea3c4b804";
        
         /// <summary>
         /// The Portal sector movement keys take …b805 to …b808, split between task-management and
         /// plain sector names.
         /// </summary>
         public const string   oidFunctionstimetrackPortalTaskManagementSectorsMovementsSimple        =     "6ed1555a-481d-41e7-aee1-a5eea3c4b805";
         public const string   oidFunctionstimetrackPortalSectorsMovements                            =     "6ed1555a-481d-41e7-aee1-a5eea3c4b806";
         public const string   oidFunctionstimetrackPortalTaskManagementSectorsMovements              =     "6ed1555a-481d-41e7-aee1-a5eea3c4b807";
         public const string   oidFunctionstimetrackPortalTaskManagementSectorsState                  =     "6ed1555a-481d-41e7-aee1-a5eea3c4b808";

         /// <summary>
         /// The Portal canteen keys take …b809 to …b820. The Mobile canteen key is …b822, and
         /// oidCanteenPlatesType is unrelated to all of them.
         /// </summary>
         public const string   oidFunctionstimetrackPortalCanteen                                     =     "6ed1555a-481d-41e7-aee1-a5eea3c4b809";
         public const string   oidFunctionstimetrackPortalCanteenPlatesTypes                          =     "6ed1555a-481d-41e7-aee1-a5eea3c4b810";
         public const string   oidFunctionstimetrackPortalCanteenPlates                               =     "6ed1555a-481d-41e7-aee1-a5eea3c4b811";
         public const string   oidFunctionstimetrackPortalCanteenMenu                                 =     "6ed1555a-481d-41e7-aee1-a5eea3c4b812";
         public const string   oidFunctionstimetrackPortalCanteenMenuBuild                            =     "6ed1555a-481d-41e7-aee1-a5eea3c4b813";
         public const string   oidFunctionstimetrackPortalCanteenMenuReservation                      =     "6ed1555a-481d-41e7-aee1-a5eea3c4b814";
         public const string   oidFunctionstimetrackPortalCanteenListMenuReservation                  =     "6ed1555a-481d-41e7-aee1-a5eea3c4b815";
         public const string   oidFunctionstimetrackPortalCanteenReports                              =     "6ed1555a-481d-41e7-aee1-a5eea3c4b816";
         public const string   oidFunctionstimetrackPortalCanteenReportsMenuReservation               =     "6ed1555a-481d-41e7-aee1-a5eea3c4b817";
         public const string   oidFunctionstimetrackPortalCanteenReportsMenuReservationCheckIn        =     "6ed1555a-481d-41e7-aee1-a5eea3c4b818";
         public const string   oidFunctionstimetrackPortalCanteenReportsMenuReservationPlates         =     "6ed1555a-481d-41e7-aee1-a5eea3c4b819";
         public const string   oidFunctionstimetrackPortalCanteenReportsMenuReservationPlatesCheckIn  =     "6ed1555a-481d-41e7-aee1-a5eea3c4b820";

         /// <summary>
         /// Mobile movement approval is …b821, apart from App …b020 and Portal …b145 and …b147.
         /// </summary>
         public const string   oidFunctionstimetrackMobileApproveMovements                            =     "6ed1555a-481d-41e7-aee1-a5eea3c4b821";

         public const string   oidFunctionstimetrackMobileCanteen                                     =     "6ed1555a-481d-41e7-aee1-a5eea3c4b822";

         /// <summary>
         /// Portal buzzer configuration CRUD is …b823 to …b826.
         /// </summary>
         public const string   oidFunctionstimetrackPortalConfigurationsBuzzerRead                   =     "6ed1555a-481d-41e7-aee1-a5eea3c4b823";
         public const string   oidFunctionstimetrackPortalConfigurationsBuzzerCreate                 =     "6ed1555a-481d-41e7-aee1-a5eea3c4b824";
         public const string   oidFunctionstimetrackPortalConfigurationsBuzzerUpdate                 =     "6ed1555a-481d-41e7-aee1-a5eea3c4b825";
         public const string   oidFunctionstimetrackPortalConfigurationsBuzzerDelete                 =     "6ed1555a-481d-41e7-aee1-a5eea3c4b826";

         public const string   oidFunctionstimetrackPortalReportAbsenteeism                          =     "6ed1555a-481d-41e7-aee1-a5eea3c4b827";

         /// <summary>
         /// The Portal movements Delete key is …b828. The delete under movement update is …b383, a
         /// different key.
         /// </summary>
         public const string   oidFunctionstimetrackPortalMovimentsDelete                             =     "6ed1555a-481d-41e7-aee1-a5eea3c4b828";

         /// <summary>
         /// The Portal subordinate employees report, …b829.
         /// </summary>
         public const string   oidFunctionstimetrackPortalEmployeesReportSubordinate                  =     "6ed1555a-481d-41e7-aee1-a5eea3c4b829";

         /// <summary>
         /// App USB movements is …b830. No USB device-type key shares its value.
         /// </summary>
         public const string   oidFunctionstimetrackAppUsbMovements                                   =     "6ed1555a-481d-41e7-aee1-a5eea3c4b830";

         /// <summary>
         /// The App proof-of-life keys take …b831 to …b835. The Portal ones are …b841 to …b845,
         /// with no single offset between name-matched pairs.
         /// </summary>
         public const string   oidFunctionstimetrackAppProofOfLifeDashboard                           =     "6ed1555a-481d-41e7-aee1-a5eea3c4b831";
         public const string   oidFunctionstimetrackAppProofOfLifeReportStatistics                    =     "6ed1555a-481d-41e7-aee1-a5eea3c4b832";
         public const string   oidFunctionstimetrackAppProofOfLifeReport                              =     "6ed1555a-481d-41e7-aee1-a5eea3c4b833";
         public const string   oidFunctionstimetrackAppProofOfLifeReportEmployees                     =     "6ed1555a-481d-41e7-aee1-a5eea3c4b834";
         public const string   oidFunctionstimetrackAppProofOfLifeApp                                 =     "6ed1555a-481d-41e7-aee1-a5eea3c4b835";

         /// <summary>
         /// Portal validated days (…b836) is a different key from task-management validated for
         /// export (…b847).
         /// </summary>
         public const string   oidFunctionstimetrackPortalValidatedDays                               =     "6ed1555a-481d-41e7-aee1-a5eea3c4b836";

         public const string   oidFunctionstimetrackPortalApproveDriveHour                            =     "6ed1555a-481d-41e7-aee1-a5eea3c4b837";

         /// <summary>
         /// The Portal document-type list (…b838), Mobile employee documents (…b839) and the Portal
         /// document-type separator (…b840) are three separate keys.
         /// </summary>
         public const string   oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesDocumentsTypeList = "6ed1555a-481d-41e7-aee1-a5eea3c4b838";

         public const string   oidFunctionstimetrackMobileEmployeesDocuments                          =     "6ed1555a-481d-41e7-aee1-a5eea3c4b839";

         public const string   oidFunctionstimetrackPortalEmployeesSeparatorDocumentsType             =     "6ed1555a-481d-41e7-aee1-a5eea3c4b840";

         /// <summary>
         /// The Portal proof-of-life keys take …b841 to …b845, with the base key first.
         /// </summary>
         public const string   oidFunctionstimetrackPortalEmployeesProofOfLife                        =    "6ed1555a-481d-41e7-aee1-a5eea3c4b841";
         public const string   oidFunctionstimetrackPortalEmployeesProofOfLifeDashboard               =    "6ed1555a-481d-41e7-aee1-a5eea3c4b842";
         public const string   oidFunctionstimetrackPortalEmployeesProofOfLifeReportStatistics        =    "6ed1555a-481d-41e7-aee1-a5eea3c4b843";
         public const string   oidFunctionstimetrackPortalEmployeesProofOfLifeReport                  =    "6ed1555a-481d-41e7-aee1-a5eea3c4b844";
         public const string   oidFunctionstimetrackPortalEmployeesProofOfLifeReportEmployees         =    "6ed1555a-481d-41e7-aee1-a5eea3c4b845";
         
         /// <summary>
         /// The Portal task-management movement reports and validated-for-export key take …b846 to
         /// …b848.
         /// </summary>
         public const string   oidFunctionstimetrackPortalTaskManagementReportMovements               =    "6ed1555a-481d-41e7-aee1-a5eea3c4b846";
         public const string   oidFunctionstimetrackPortalTaskManagementValidatedForExport            =    "6ed1555a-481d-41e7-aee1-a5eea3c4b847";
         public const string   oidFunctionstimetrackPortalTaskManagementReportMovementsWeekView        =    "6ed1555a-481d-41e7-aee1-a5eea3c4b848";

         // Opçoes e opções das opçoes relativas à requisição de material e secção das auxiliares
         public const string oidFunctionstimetrackPortalConfigurationsAuxiliaryTablesMaterialRequestOptionsList = "6ed1555a-481d-41e7-aee1-a5eea3c4b852";

         /// <summary>
         /// Ends in b853. The key above ends in b852 and the task-management keys before it end in
         /// b848, so b849 to b851 are not used in this class.
         /// </summary>
         public const string   oidFunctionstimetrackPortalTaskManagementSectorsAddMovements               =    "6ed1555a-481d-41e7-aee1-a5eea3c4b853";

         /// <summary>
         /// The Portal task-management day sheet and task sheet reports are …b854 and …b855.
         /// </summary>
         public const string oidFunctionstimetrackPortalTaskManagementReportTaskManagementDaySheet       =    "6ed1555a-481d-41e7-aee1-a5eea3c4b854";
         public const string oidFunctionstimetrackPortalTaskManagementReportTaskManagementTaskSheet       =    "6ed1555a-481d-41e7-aee1-a5eea3c4b855";

         /// <summary>
         /// The Portal sector validation keys take …b856 to …b861, a base key plus options and edit
         /// keys.
         /// </summary>
         public const string oidFunctionstimetrackPortalTaskManagementTaskManagementSectorsValidation           =     "6ed1555a-481d-41e7-aee1-a5eea3c4b856";
         public const string oidFunctionstimetrackPortalTaskManagementTaskManagementSectorsValidationOptions    =     "6ed1555a-481d-41e7-aee1-a5eea3c4b857";
         public const string oidFunctionstimetrackPortalTaskManagementTaskManagementSectorsValidationEdit        =     "6ed1555a-481d-41e7-aee1-a5eea3c4b858";
         public const string oidFunctionstimetrackPortalTaskManagementTaskManagementSectorsValidationEditOptions =     "6ed1555a-481d-41e7-aee1-a5eea3c4b859";
         public const string oidFunctionstimetrackPortalTaskManagementTaskManagementSectorsValidationEditEdit    =     "6ed1555a-481d-41e7-aee1-a5eea3c4b860";
         public const string oidFunctionstimetrackPortalTaskManagementTaskManagementSectorsValidationEditDelete  =     "6ed1555a-481d-41e7-aee1-a5eea3c4b861";

         public const string oidFunctionstimetrackPortalImportPowerGest                                          = "6ed1555a-481d-41e7-aee1-a5eea3c4b862";

         public const string oidFunctionstimetrackPortalImportCentralGest                                        = "6ed1555a-481d-41e7-aee1-a5eea3c4b863";
         
         /// <summary>
         /// …b864 is the highest tail in the 6ed1555a run in this class. …b865 does not appear.
         /// </summary>
         public const string oidFunctionstimetrackPortalReportMonthlyTimeSheet                                   = "6ed1555a-481d-41e7-aee1-a5eea3c4b864";


         // Tipos de auditoria
         public const string   oidSystemAuditTypeAppStart                      = "4a6e396f-1d89-4f5d-b315-097aa408b850";
         /// <summary>
         /// The ten audit-type keys share the prefix 4a6e396f-1d89-4f5d-b315-097aa408b8 and end in
         /// 50 to 59 in line order. None of them equals a function key.
         /// </summary>
         public const string   oidSystemAuditTypeAppClose                      = "4a6e396f-1d89-4f5d-b315-097aa408b851";
        
         /// <summary>
         /// Audit tails end in the same four characters, b852 to b859, as function keys such as
         /// …c4b852 to …c4b859. Only the longer prefix tells them apart, so matching on the last
         /// few characters alone confuses the two sets.
         /// </summary>
         public const string   oidSystemAuditTypeUserLogin                     = "4a6e396f-1d89-4f5d-b315-097aa408b852";
         public const string   oidSystemAuditTypeUserLogout                    = "4a6e396f-1d89-4f5d-b315-097aa408b853";
         /// <summary>
         /// Login error is its own key, one above logout in the last character (…b854 against
         /// …b853), so it never matches the login key.
         /// </summary>
         public const string   oidSystemAuditTypeUserLoginError                = "4a6e396f-1d89-4f5d-b315-097aa408b854";
        
         /// <summary>
         /// Create, read, update and delete end in …b855 to …b858 in that order, and
         /// oidSystemAuditTypeAction below ends in …b859.
         /// </summary>
         public const string   oidSystemAuditTypeCreate                        = "4a6e396f-1d89-4f5d-b315-097aa408b855";
         public const string   oidSystemAuditTypeRead                          = "4a6e396f-1d89-4f5d-b315-097aa408b856";
         public const string   oidSystemAuditTypeUpdate                        = "4a6e396f-1d89-4f5d-b315-097aa408b857";
         public const string   oidSystemAuditTypeDelete                        = "4a6e396f-1d89-4f5d-b315-097aa408b858";
         
         /// <summary>
         /// Action, …b859, is the last audit tail. No audit key ends …b860, though a function key
         /// does.
         /// </summary>
         public const string   oidSystemAuditTypeAction                        = "4a6e396f-1d89-4f5d-b315-097aa408b859";

         /// <summary>
         /// The three task-management profile keys are independent GUIDs, unrelated to the function
         /// keys whose names contain TaskManagementProfile.
         /// </summary>
         public const string   oidTaskManagementProfileTask                    = "0c478f84-30b1-4ee7-a636-295799c9be24";
         /// <summary>
         /// The three task-management profile keys (0c478f84…, 3d0f3d00…, 5b2c9ea8…) share no
         /// prefix.
         /// </summary>
         public const string   oidTaskManagementProfileProduction              = "3d0f3d00-6d80-4c0f-b522-40a37c6c5e56";
         public const string   oidTaskManagementProfileService                 = "5b2c9ea8-bd65-4dec-871d-fabed6ebfccd";

         
         //Comandos dos relógios
         public const string   oidCommandsSendUser                             = "add7ddcc-15c5-44a1-a766-b4a42aefc29a";
         /// <summary>
         /// Device command keys are mostly independent GUIDs; only the groups noted below share
         /// prefixes. A command is identified solely by which constant it equals.
         /// </summary>
         public const string   oidCommandsConnect                              = "6836ad22-94ad-4fc4-a224-44c427df0883";
         /// <summary>
         /// Connect and disconnect are a pair only by name (6836ad22…, c30c74d3…).
         /// </summary>
         public const string   oidCommandsDisconnect                           = "c30c74d3-cec3-4357-90dd-500d439d353a";
         /// <summary>
         /// Get movements (e14d30a5…) and delete movements (9ade2240…) are unrelated commands. The
         /// cloud job for deleting device movements is another key again.
         /// </summary>
         public const string   oidCommandsGetMovements                         = "e14d30a5-ec57-4c23-b450-ffffbb0a9078";
         /// <summary>
         /// The user commands (send, get, delete, enroll, delete-and-sync) hold five unrelated
         /// values, so a user-related check has to list each one.
         /// </summary>
         public const string   oidCommandsGetUsers                             = "f080e568-b1bc-48ad-a13e-3d2baeed800f";
         public const string   oidCommandsGetStatus                            = "d32be881-fadb-4622-b80b-daa66d11d4a3";
         /// <summary>
         /// The grant-access command (8fe7c711…) differs from the granted and allowed access
         /// movement types (36fed3ea…).
         /// </summary>
         public const string   oidCommandsGrantAccess                          = "8fe7c711-c634-447f-8c12-a7ee75424ec6";
         /// <summary>
         /// Set access time (9b189498…), set clock time (43773ea1…) and the time-sync cloud job
         /// (f596eae8…) are three distinct keys.
         /// </summary>
         public const string   oidCommandsSetAccessTime                        = "9b189498-a490-49b4-a3da-1c5a0de4e853";
         public const string   oidCommandsSetClockTime                         = "43773ea1-84d6-4de0-a93e-d634213cfcc6";
         public const string   oidCommandsDeleteMovements                      = "9ade2240-66c5-470b-8f2d-3683878151fd";
         /// <summary>
         /// Schedule commands come in three keys with unrelated values: general (0f11008f…), user
         /// (f99e85a0…) and device (6ff99b06…).
         /// </summary>
         public const string   oidCommandsSetSchedule                          = "0f11008f-8e34-454e-94c5-f1e5d3041204";
         public const string   oidCommandsSetUserSchedule                      = "f99e85a0-24f2-49c7-bc3b-e194e113e0ef";
         public const string   oidCommandsSetDeviceSchedule                    = "6ff99b06-ac19-40a0-9dbf-fdd070886a0d";
         public const string   oidCommandsSetParameters                        = "b0a3e42d-8a76-4406-9765-10eda5a29059";
         /// <summary>
         /// Set events and delete events are a pair only by name (0a4517cf…, 2e29a153…).
         /// </summary>
         public const string   oidCommandsSetEvents                            = "0a4517cf-8f9e-493e-90ad-e46872986e08";
         public const string   oidCommandsDeleteEvents                         = "2e29a153-d60f-4904-a477-ed4ddee32390";
         public const string   oidCommandsDeleteUsers                          = "81cc691b-22a2-4b42-8e55-370511a927bb";
         public const string   oidCommandsEnrollUsers                          = "99320812-c2c9-4ef2-b328-31e3d35329bc";
         public const string   oidCommandsReadCard                             = "d3d2366e-534b-4bd2-b47c-45610355e557";
         public const string   oidCommandsDeleteAdministrators                 = "b7c30de8-bbfc-473a-8aef-c72b5fdc827a";
         /// <summary>
         /// Read system info (b93fb58c…), read config (65a0021e…) and set system info (e038527a…)
         /// hold unrelated values.
         /// </summary>
         public const string   oidCommandsReadSystemInfo                       = "b93fb58c-a207-4c97-b970-2ba7dad41eb0";
         public const string   oidCommandsReadConfig                           = "65a0021e-39ce-48f9-848d-e876a34e51f1";
         public const string   oidCommandsSetSystemInfo                        = "e038527a-4e99-4b5e-bca8-7651c9ac6149";

         /// <summary>
         /// SetMulticard and DeleteMulticard both begin with 1a but differ after that, so compare
         /// whole strings.
         /// </summary>
         public const string   oidCommandsSetMulticard                         = "1a4ab30f-d908-4d55-9923-8de1ed05e43e";
         public const string   oidCommandsDeleteMulticard                      = "1a76a818-5086-4d40-8ec5-f0917758f475";
         
         /// <summary>
         /// This key and oidCommandsRestart on the next line differ only in the last character:
         /// …419f here, …419e there. Restart holds the lower value even though it is declared
         /// second.
         /// </summary>
         public const string   oidCommandsSetInbioData                         = "19023c07-3c3b-4a30-b17f-63a8ed6d419f";
         /// <summary>
         /// Restart (…419e), restart service (…a8fb) and the restart-devices cloud job (…e2fe) are
         /// three distinct keys.
         /// </summary>
         public const string   oidCommandsRestart                              = "19023c07-3c3b-4a30-b17f-63a8ed6d419e";
         /// <summary>
         /// Delete all data (9ce0f001…) is separate from every narrower delete command.
         /// </summary>
         public const string   oidCommandsDeleteAllData                        = "9ce0f001-2c14-4790-8dcf-e6831de47aa1";
         /// <summary>
         /// Delete-and-sync users (bcf25e2a…) is its own key, not a combination of the delete-users
         /// and send-user values.
         /// </summary>
         public const string   oidCommandsDeleteAndSyncUsers                   = "bcf25e2a-967d-471a-90cf-af284fcea024";
         /// <summary>
         /// RestartService ends in …a8fb. The seven command keys after it share its prefix and end
         /// in …a8f0 to …a8f6 in line order.
         /// </summary>
         public const string   oidCommandsRestartService                       = "de90a658-eff5-4202-8e63-53bea3e7a8fb";


         public const string   oidCommandsSupremaSetDoor                       = "de90a658-eff5-4202-8e63-53bea3e7a8f0";
         public const string   oidCommandsSupremaAuthConfig                    = "de90a658-eff5-4202-8e63-53bea3e7a8f1";

         /// <summary>
         /// Process reserves is …a8f2. The reservation sync cloud job (…e300) is a different key.
         /// </summary>
         public const string   oidCommandsProcessReserves                      = "de90a658-eff5-4202-8e63-53bea3e7a8f2";

         /// <summary>
         /// Import mobile movements is …a8f3. The movement-import cloud job (6873f7f2…) is
         /// unrelated.
         /// </summary>
         public const string   oidCommandsImportMobileMovements                = "de90a658-eff5-4202-8e63-53bea3e7a8f3";

         public const string   oidCommandsDefaultInbioSettings                 = "de90a658-eff5-4202-8e63-53bea3e7a8f4";

         /// <summary>
         /// Rebuild devices, …a8f5. None of …a8f7 to …a8fa appears in this class.
         /// </summary>
         public const string   oidCommandsRebuildDevices                       = "de90a658-eff5-4202-8e63-53bea3e7a8f5";

         public const string   oidCommandsSupremaSystemConfig                  = "de90a658-eff5-4202-8e63-53bea3e7a8f6";

         //Caracteristicas Relógio Fabricante
         public const string   oidDevicesTypeBrandZK                           = "6898426b-2de3-4d5f-9e54-b9cc899f6a70";
         /// <summary>
         /// Brand keys share the prefix 6898426b-2de3-4d5f-9e54-b9cc899f6 with the model keys
         /// below. Brands continue with a7 and end in 0 to 6 (…f6a70 to …f6a76). Models continue
         /// with 0 and count in decimal (…f6000 to …f6093). The letter a in that place keeps the
         /// two runs apart.
         /// </summary>
         public const string   oidDevicesTypeBrandAnviz                        = "6898426b-2de3-4d5f-9e54-b9cc899f6a71";
         public const string   oidDevicesTypeBrandSuprema                      = "6898426b-2de3-4d5f-9e54-b9cc899f6a72";
         public const string   oidDevicesTypeBrandVirdi                        = "6898426b-2de3-4d5f-9e54-b9cc899f6a73";
         public const string   oidDevicesTypeBrandKimaldi                      = "6898426b-2de3-4d5f-9e54-b9cc899f6a74";
         public const string   oidDevicesTypeBrandHikivision                   = "6898426b-2de3-4d5f-9e54-b9cc899f6a75";
         /// <summary>
         /// The catch-all brand is …a76, the last brand tail. …a77 does not appear in this class.
         /// </summary>
         public const string   oidDevicesTypeBrandOthers                       = "6898426b-2de3-4d5f-9e54-b9cc899f6a76";

         //Modelo Relógios Suprema e ZK 
         public const string   oidDevicesTypeModelASFR1200                     = "6898426b-2de3-4d5f-9e54-b9cc899f6000";
         /// <summary>
         /// Model tails count in decimal from …6000 on the line above to …6093 on the last model,
         /// so the hex letters a to f never appear in the last three places. A model's value does
         /// not encode which brand it belongs to.
         /// </summary>
         public const string   oidDevicesTypeModelASFR1500                     = "6898426b-2de3-4d5f-9e54-b9cc899f6001";
         public const string   oidDevicesTypeModelASRPEH2                      = "6898426b-2de3-4d5f-9e54-b9cc899f6002";
         public const string   oidDevicesTypeModelASPFFP01                     = "6898426b-2de3-4d5f-9e54-b9cc899f6003";
         public const string   oidDevicesTypeModelASPFFD07                     = "6898426b-2de3-4d5f-9e54-b9cc899f6004";
         public const string   oidDevicesTypeModelASFP1022                     = "6898426b-2de3-4d5f-9e54-b9cc899f6005";
         public const string   oidDevicesTypeModelASMA300                      = "6898426b-2de3-4d5f-9e54-b9cc899f6006";
         public const string   oidDevicesTypeModelASMA500                      = "6898426b-2de3-4d5f-9e54-b9cc899f6007";
         public const string   oidDevicesTypeModelASF09                        = "6898426b-2de3-4d5f-9e54-b9cc899f6008";
         public const string   oidDevicesTypeModelASTF1700                     = "6898426b-2de3-4d5f-9e54-b9cc899f6009";
         /// <summary>
         /// …6009 on the line above is followed by …6010 here, the decimal step the model run uses
         /// throughout.
         /// </summary>
         public const string   oidDevicesTypeModelAS160                        = "6898426b-2de3-4d5f-9e54-b9cc899f6010";
         public const string   oidDevicesTypeModelAS260                        = "6898426b-2de3-4d5f-9e54-b9cc899f6011";
         public const string   oidDevicesTypeModelAS460                        = "6898426b-2de3-4d5f-9e54-b9cc899f6012";
         public const string   oidDevicesTypeModelASC31                        = "6898426b-2de3-4d5f-9e54-b9cc899f6013";
         public const string   oidDevicesTypeModelASC32                        = "6898426b-2de3-4d5f-9e54-b9cc899f6014";
         public const string   oidDevicesTypeModelASC33                        = "6898426b-2de3-4d5f-9e54-b9cc899f6015";
         public const string   oidDevicesTypeModelASMB700                      = "6898426b-2de3-4d5f-9e54-b9cc899f6016";
         public const string   oidDevicesTypeModelASMB800                      = "6898426b-2de3-4d5f-9e54-b9cc899f6017";
         public const string   oidDevicesTypeModelASTRULA06                    = "6898426b-2de3-4d5f-9e54-b9cc899f6018";
         public const string   oidDevicesTypeModelASTRULA12                    = "6898426b-2de3-4d5f-9e54-b9cc899f6019";
         public const string   oidDevicesTypeModelASTLULA03                    = "6898426b-2de3-4d5f-9e54-b9cc899f6020";
         public const string   oidDevicesTypeModelACCR10E                      = "6898426b-2de3-4d5f-9e54-b9cc899f6021";
         public const string   oidDevicesTypeModelACCR10M                      = "6898426b-2de3-4d5f-9e54-b9cc899f6022";
         public const string   oidDevicesTypeModelACCR10MW                     = "6898426b-2de3-4d5f-9e54-b9cc899f6023";
         public const string   oidDevicesTypeModelAC9500                       = "6898426b-2de3-4d5f-9e54-b9cc899f6024";
         public const string   oidDevicesTypeModelAC4500                       = "6898426b-2de3-4d5f-9e54-b9cc899f6025";
         public const string   oidDevicesTypeModelACS20R                       = "6898426b-2de3-4d5f-9e54-b9cc899f6026";
         public const string   oidDevicesTypeModelASTDFP05                     = "6898426b-2de3-4d5f-9e54-b9cc899f6027";
         public const string   oidDevicesTypeModelGRSC403                      = "6898426b-2de3-4d5f-9e54-b9cc899f6028";
         public const string   oidDevicesTypeModelGRBCFP160                    = "6898426b-2de3-4d5f-9e54-b9cc899f6029";
         public const string   oidDevicesTypeModelGRA300                       = "6898426b-2de3-4d5f-9e54-b9cc899f6030";
         public const string   oidDevicesTypeModelGRIN01                       = "6898426b-2de3-4d5f-9e54-b9cc899f6031";
         public const string   oidDevicesTypeModelGRF101                       = "6898426b-2de3-4d5f-9e54-b9cc899f6032";
         public const string   oidDevicesTypeModelGRFA1                        = "6898426b-2de3-4d5f-9e54-b9cc899f6033";
         public const string   oidDevicesTypeModelGRFF202                      = "6898426b-2de3-4d5f-9e54-b9cc899f6034";
         public const string   oidDevicesTypeModelGRZS922                      = "6898426b-2de3-4d5f-9e54-b9cc899f6035";
         public const string   oidDevicesTypeModelGRS080C                      = "6898426b-2de3-4d5f-9e54-b9cc899f6036";
         public const string   oidDevicesTypeModelGRA300W                      = "6898426b-2de3-4d5f-9e54-b9cc899f6037";
         public const string   oidDevicesTypeModelGRA350                       = "6898426b-2de3-4d5f-9e54-b9cc899f6038";
         public const string   oidDevicesTypeModelGRD200                       = "6898426b-2de3-4d5f-9e54-b9cc899f6039";
         public const string   oidDevicesTypeModelGRWP01                       = "6898426b-2de3-4d5f-9e54-b9cc899f6040";
         public const string   oidDevicesTypeModelGRBL00                       = "6898426b-2de3-4d5f-9e54-b9cc899f6041";
         public const string   oidDevicesTypeModelGRBLN2                       = "6898426b-2de3-4d5f-9e54-b9cc899f6042";
         public const string   oidDevicesTypeModelGRBT00                       = "6898426b-2de3-4d5f-9e54-b9cc899f6043";
         public const string   oidDevicesTypeModelGRBTA2                       = "6898426b-2de3-4d5f-9e54-b9cc899f6044";
         public const string   oidDevicesTypeModelGRBT02                       = "6898426b-2de3-4d5f-9e54-b9cc899f6045";
         public const string   oidDevicesTypeModelGRBTL2                       = "6898426b-2de3-4d5f-9e54-b9cc899f6046";
         public const string   oidDevicesTypeModelGBBEP0                       = "6898426b-2de3-4d5f-9e54-b9cc899f6047";
         public const string   oidDevicesTypeModelGBBEW0                       = "6898426b-2de3-4d5f-9e54-b9cc899f6048";
         public const string   oidDevicesTypeModelGBBEW2                       = "6898426b-2de3-4d5f-9e54-b9cc899f6049";
         public const string   oidDevicesTypeModelGBBEP2                       = "6898426b-2de3-4d5f-9e54-b9cc899f6050";
         public const string   oidDevicesTypeModelGBBER2                       = "6898426b-2de3-4d5f-9e54-b9cc899f6051";
         public const string   oidDevicesTypeModelGRXP00                       = "6898426b-2de3-4d5f-9e54-b9cc899f6052";
         public const string   oidDevicesTypeModelGRXP02                       = "6898426b-2de3-4d5f-9e54-b9cc899f6053";
         public const string   oidDevicesTypeModelGRXPS2                       = "6898426b-2de3-4d5f-9e54-b9cc899f6054";
         public const string   oidDevicesTypeModelGRXPD2                       = "6898426b-2de3-4d5f-9e54-b9cc899f6055";
         public const string   oidDevicesTypeModelGRFS00                       = "6898426b-2de3-4d5f-9e54-b9cc899f6056";
         public const string   oidDevicesTypeModelGRFS02                       = "6898426b-2de3-4d5f-9e54-b9cc899f6057";
         public const string   oidDevicesTypeModelGRFL00                       = "6898426b-2de3-4d5f-9e54-b9cc899f6058";
         public const string   oidDevicesTypeModelGRBM00                       = "6898426b-2de3-4d5f-9e54-b9cc899f6059";
         public const string   oidDevicesTypeModelGRBMP2                       = "6898426b-2de3-4d5f-9e54-b9cc899f6060";
         public const string   oidDevicesTypeModelGRAC500                      = "6898426b-2de3-4d5f-9e54-b9cc899f6061";
         public const string   oidDevicesTypeModelGRAC510                      = "6898426b-2de3-4d5f-9e54-b9cc899f6062";
         public const string   oidDevicesTypeModelGRAC200                      = "6898426b-2de3-4d5f-9e54-b9cc899f6063";
         public const string   oidDevicesTypeModelGRAC210                      = "6898426b-2de3-4d5f-9e54-b9cc899f6064";
         public const string   oidDevicesTypeModelGRAC220                      = "6898426b-2de3-4d5f-9e54-b9cc899f6065";
         public const string   oidDevicesTypeModelGRFOH02                      = "6898426b-2de3-4d5f-9e54-b9cc899f6066";
         public const string   oidDevicesTypeModelACPB02                       = "6898426b-2de3-4d5f-9e54-b9cc899f6067";
         public const string   oidDevicesTypeModelASTLPR01                     = "6898426b-2de3-4d5f-9e54-b9cc899f6068";
         public const string   oidDevicesTypeModelASTLPR02                     = "6898426b-2de3-4d5f-9e54-b9cc899f6069";
         public const string   oidDevicesTypeModelASTLPR03                     = "6898426b-2de3-4d5f-9e54-b9cc899f6070";
         public const string   oidDevicesTypeModelASTPCC01                     = "6898426b-2de3-4d5f-9e54-b9cc899f6071";
         public const string   oidDevicesTypeModelASTPCC02                     = "6898426b-2de3-4d5f-9e54-b9cc899f6072";
         public const string   oidDevicesTypeModelGRATRBC                      = "6898426b-2de3-4d5f-9e54-b9cc899f6073";
         public const string   oidDevicesTypeModelACAR014                      = "6898426b-2de3-4d5f-9e54-b9cc899f6074";
         /// <summary>
         /// The model key on this line (…6075) differs from the device-type key with the same name
         /// part in the device-type block.
         /// </summary>
         public const string   oidDevicesTypeModelT58                          = "6898426b-2de3-4d5f-9e54-b9cc899f6075";
         public const string   oidDevicesTypeModelGRBC200                      = "6898426b-2de3-4d5f-9e54-b9cc899f6076";
         public const string   oidDevicesTypeModelGRF800                       = "6898426b-2de3-4d5f-9e54-b9cc899f6077";
         public const string   oidDevicesTypeModelGRFF210                      = "6898426b-2de3-4d5f-9e54-b9cc899f6078";
         public const string   oidDevicesTypeModelGRK0100                      = "6898426b-2de3-4d5f-9e54-b9cc899f6079";
         public const string   oidDevicesTypeModelGRBC100                      = "6898426b-2de3-4d5f-9e54-b9cc899f6080";
         public const string   oidDevicesTypeModelGRFT100                      = "6898426b-2de3-4d5f-9e54-b9cc899f6081";
         public const string   oidDevicesTypeModelQMPP102                      = "6898426b-2de3-4d5f-9e54-b9cc899f6082";
         /// <summary>
         /// The NG and PCBoxTV model keys likewise differ from the device-type keys with matching
         /// names.
         /// </summary>
         public const string   oidDevicesTypeModelNG                           = "6898426b-2de3-4d5f-9e54-b9cc899f6083";
         public const string   oidDevicesTypeModelPCBoxTV                      = "6898426b-2de3-4d5f-9e54-b9cc899f6084";
         public const string   oidDevicesTypeModelSpeedFaceRFID                = "6898426b-2de3-4d5f-9e54-b9cc899f6085";
         public const string   oidDevicesTypeModelQMPP103                      = "6898426b-2de3-4d5f-9e54-b9cc899f6086";
         /// <summary>
         /// The mobile model key (…6087) is not the mobile device-type key; both exist and compare
         /// unequal.
         /// </summary>
         public const string   oidDevicesTypeModelMobile                       = "6898426b-2de3-4d5f-9e54-b9cc899f6087";
         public const string   oidDevicesTypeModelGRF220                       = "6898426b-2de3-4d5f-9e54-b9cc899f6088";
         public const string   oidDevicesTypeModelASPPFXPRO                    = "6898426b-2de3-4d5f-9e54-b9cc899f6089";
         /// <summary>
         /// This model key and the device-type key declared among the alert kinds share a name part
         /// but not a value.
         /// </summary>
         public const string   oidDevicesTypeModelRaspberry                    = "6898426b-2de3-4d5f-9e54-b9cc899f6090";
         public const string   oidDevicesTypeModelEFace10                      = "6898426b-2de3-4d5f-9e54-b9cc899f6091";
         public const string   oidDevicesTypeModelFaceStationF2                = "6898426b-2de3-4d5f-9e54-b9cc899f6092";

         /// <summary>
         /// The last model tail, …6093. …6094 does not appear in this class.
         /// </summary>
         public const string   oidDevicesTypeModelDahua                        = "6898426b-2de3-4d5f-9e54-b9cc899f6093";


         //Ids para registo de parâmetros de escalas 

         public const string oidScalesRulesNumberWeekHours                     = "8dad6c65-83f4-4890-a8e4-e6164ab7daa0";
         /// <summary>
         /// The scale-rule keys share the prefix 8dad6c65-83f4-4890-a8e4-e6164ab7daa and end in 0
         /// to 5 in line order, counted from the key on the line above.
         /// </summary>
         public const string oidScalesRulesNumberMonthHours                    = "8dad6c65-83f4-4890-a8e4-e6164ab7daa1";
         public const string oidScalesRulesNumberOfHoursOfRestBetweenShifts    = "8dad6c65-83f4-4890-a8e4-e6164ab7daa2";
         public const string oidScalesRulesNumberOfDaysBetweenDifferentShifts  = "8dad6c65-83f4-4890-a8e4-e6164ab7daa3";
         public const string oidScalesRulesNumberOfDaysOfMandatoryRestAfterXWorkingDays = "8dad6c65-83f4-4890-a8e4-e6164ab7daa4";
         /// <summary>
         /// The employee-birthday rule, …daa5, is the last scale-rule tail. …daa6 does not appear
         /// in this class.
         /// </summary>
         public const string oidScalesRulesEmployeeBirthday                    = "8dad6c65-83f4-4890-a8e4-e6164ab7daa5";

         /// <summary>
         /// oidCanteenPlatesType (f218c7c4…) is not in the 6ed1555a run and differs from the
         /// canteen plates-type function key …b810.
         /// </summary>
         public const string oidCanteenPlatesType                              = "f218c7c4-a0dc-44e6-9b59-e14d0fc546f0";





    }
}
