-- ==== Employees, devices and the 002 classes ====
-- Tables named by the SQL of Data (Moviments, Alerts, Users, TaskManagement, Payroll, ...), by
-- Data.Employees and Data.Devices, with the columns their callers read. Each table is created only when
-- absent, so a table that another section also defines is made once.
 GO 
IF OBJECT_ID(N'Alarm') IS NULL
CREATE TABLE [Alarm] (
    [idAlarm] uniqueidentifier NOT NULL PRIMARY KEY,
    [active] int NULL,
    [allDevices] bit NULL,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [daysToRepeat] nvarchar(255) NULL,
    [deletedAt] datetime NULL,
    [devicesIds] nvarchar(255) NULL,
    [name] nvarchar(255) NULL,
    [relay] int NULL,
    [repeat] bit NULL,
    [secondsToPlay] int NULL,
    [time] nvarchar(50) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Alerts') IS NULL
CREATE TABLE [Alerts] (
    [idAlerts] uniqueidentifier NOT NULL PRIMARY KEY,
    [active] int NULL,
    [associateWithNewEmployees] bit NULL,
    [createdAt] datetime NULL,
    [date] datetime2 NULL,
    [dayOfMonth] int NULL,
    [daysToRepeat] nvarchar(255) NULL,
    [deletedAt] datetime NULL,
    [employeesBodyTemplate] nvarchar(max) NULL,
    [employeesSubjectTemplate] nvarchar(255) NULL,
    [idAlertType] uniqueidentifier NULL,
    [lastProcess] datetime NULL,
    [mergeEmailsIntoOne] bit NULL,
    [name] nvarchar(255) NULL,
    [oneTimePerMonth] bit NULL,
    [onlySendIfEmployeeHasFingerPrint] bit NULL,
    [onlySendOnScheduledTime] bit NULL,
    [properties] nvarchar(max) NULL,
    [repeat] bit NULL,
    [sendToEmployees] bit NULL,
    [sendToEmployeesSMS] bit NULL,
    [sendToSpecificEmail] nvarchar(255) NULL,
    [sendToSpecificSMS] nvarchar(255) NULL,
    [sendToSuperior] bit NULL,
    [sendToSuperiorSMS] bit NULL,
    [superiorBodyTemplate] nvarchar(max) NULL,
    [superiorSubjectTemplate] nvarchar(255) NULL,
    [time] nvarchar(50) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'AlertsEmail') IS NULL
CREATE TABLE [AlertsEmail] (
    [idAlertsEmail] uniqueidentifier NOT NULL PRIMARY KEY,
    [attachPath] nvarchar(max) NULL,
    [bodyToSend] nvarchar(max) NULL,
    [createdAt] datetime NULL,
    [dateSend] datetime NULL,
    [deletedAt] datetime NULL,
    [emailsToSend] nvarchar(max) NULL,
    [idEmployeesAlerts] uniqueidentifier NULL,
    [subjecToSend] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'AlertsEmailTemplates') IS NULL
CREATE TABLE [AlertsEmailTemplates] (
    [idAlertsEmailTemplates] uniqueidentifier NOT NULL PRIMARY KEY,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [value] nvarchar(max) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'AlertsSMS') IS NULL
CREATE TABLE [AlertsSMS] (
    [idAlertsSMS] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [dateConfirmation] datetime NULL,
    [dateSend] datetime NULL,
    [deletedAt] datetime NULL,
    [id] nvarchar(255) NULL,
    [idEmployeesAlerts] uniqueidentifier NULL,
    [messageToSend] nvarchar(max) NULL,
    [numberToSend] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'AlertsType') IS NULL
CREATE TABLE [AlertsType] (
    [idAlertType] uniqueidentifier NOT NULL PRIMARY KEY,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [description] nvarchar(max) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'AuthenticationPathDevices') IS NULL
CREATE TABLE [AuthenticationPathDevices] (
    [idAuthenticationPathDevices] uniqueidentifier NOT NULL PRIMARY KEY,
    [idAuthenticationPath] uniqueidentifier NULL,
    [idDevices] uniqueidentifier NULL,
    [deviceType] nvarchar(255) NULL,
    [orderPath] int NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'CHECKINOUT') IS NULL
CREATE TABLE [CHECKINOUT] (
    [idCHECKINOUT_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [CHECKTIME] datetime NULL,
    [CHECKTYPE] int NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [id] int NULL,
    [MACHINE] nvarchar(255) NULL,
    [Memoinfo] nvarchar(max) NULL,
    [SENSORID] int NULL,
    [TRATED] bit NULL,
    [updatedAt] datetime NULL,
    [USERID] int NULL,
    [VERIFYCODE] int NULL,
    [WorkCode] nvarchar(255) NULL
)
 GO 
IF OBJECT_ID(N'CompensatoryBreakManualAdjustments') IS NULL
CREATE TABLE [CompensatoryBreakManualAdjustments] (
    [idCompensatoryBreakManualAdjustments] uniqueidentifier NOT NULL PRIMARY KEY,
    [balance] int NULL,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [deletedAt] datetime NULL,
    [idEmployees] uniqueidentifier NULL
)
 GO 
IF OBJECT_ID(N'ConstructionCostCenter') IS NULL
CREATE TABLE [ConstructionCostCenter] (
    [idConstructionCostCenter_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [deletedAt] datetime NULL,
    [idCostCenter] uniqueidentifier NULL
)
 GO 
IF OBJECT_ID(N'ConstructionDevices') IS NULL
CREATE TABLE [ConstructionDevices] (
    [idConstructionDevices] uniqueidentifier NOT NULL PRIMARY KEY,
    [beginDate] datetime NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [endDate] datetime NULL,
    [idConstructions] uniqueidentifier NULL,
    [idDevices] uniqueidentifier NULL
)
 GO 
IF OBJECT_ID(N'ConstructionEmployees') IS NULL
CREATE TABLE [ConstructionEmployees] (
    [idConstructionEmployees] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idConstructions] uniqueidentifier NULL,
    [idEmployees] uniqueidentifier NULL
)
 GO 
IF OBJECT_ID(N'Constructions') IS NULL
CREATE TABLE [Constructions] (
    [idConstructions] uniqueidentifier NOT NULL PRIMARY KEY,
    [active] bit NULL,
    [beginDate] datetime NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [endDate] datetime NULL,
    [idCostCenter] uniqueidentifier NULL,
    [idDepartment] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [number] int NULL,
    [place] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'CostCenter') IS NULL
CREATE TABLE [CostCenter] (
    [idCostCenter] uniqueidentifier NOT NULL PRIMARY KEY,
    [code] int NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [idParent] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Department') IS NULL
CREATE TABLE [Department] (
    [idDepartment] uniqueidentifier NOT NULL PRIMARY KEY,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [idFather] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [code] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Devices') IS NULL
CREATE TABLE [Devices] (
    [idDevices] uniqueidentifier NOT NULL PRIMARY KEY,
    [name] nvarchar(255) NULL,
    [code] int NULL,
    [deletedAt] datetime NULL,
    [exclusiveTaskDevice] bit NULL,
    [idCostCenter] uniqueidentifier NULL,
    [location] nvarchar(255) NULL,
    [number] int NULL,
    [ethernet] bit NULL,
    [password] int NULL,
    [ipAddress] nvarchar(255) NULL,
    [port] int NULL,
    [portNumber] int NULL,
    [baundRate] int NULL,
    [type] nvarchar(255) NULL,
    [enable] bit NULL,
    [isGPRS] bit NULL,
    [gprsPort] int NULL,
    [importFingerPrints] bit NULL,
    [timerInterval] int NULL,
    [serialNumber] nvarchar(255) NULL,
    [enrollNumber] int NULL,
    [versionFingerPrint] int NULL,
    [deviceTimeZone] int NULL,
    [communicationLogin] nvarchar(255) NULL,
    [communicationPassword] nvarchar(255) NULL,
    [importFaces] bit NULL,
    [anvizMode] int NULL,
    [supremaMode] int NULL,
    [isTimeDevice] bit NULL,
    [isAccessDevice] bit NULL,
    [isAdms] bit NULL,
    [importPalm] bit NULL,
    [deleteMovimentsAfterImport] bit NULL,
    [idDevicesTypeBrand] uniqueidentifier NULL,
    [idDevicesTypeModel] uniqueidentifier NULL,
    [allMovsTimeAndAccess] bit NULL,
    [valueAddInSummerTime] int NULL,
    [timeAndAccessMovementDefinedInDevice] bit NULL,
    [timezonePushDevices] int NULL,
    [fleetActive] bit NULL,
    [fleetURL] nvarchar(255) NULL,
    [fleetUsername] nvarchar(255) NULL,
    [fleetPassword] nvarchar(255) NULL,
    [fleetImei] nvarchar(255) NULL,
    [supremaTimezone] int NULL,
    [supremaSyncTime] bit NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [lastEmailSend] datetime NULL
)
 GO 
IF OBJECT_ID(N'DevicesInbioConfigurations') IS NULL
CREATE TABLE [DevicesInbioConfigurations] (
    [idDevicesInbioConfigurations] uniqueidentifier NOT NULL PRIMARY KEY,
    [doorName] nvarchar(255) NULL,
    [doorNumber] int NULL,
    [idDevices] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeeProfile') IS NULL
CREATE TABLE [EmployeeProfile] (
    [idEmployeeProfile] uniqueidentifier NOT NULL PRIMARY KEY,
    [dataEnd] datetime NULL,
    [dataInit] datetime NULL,
    [deletedAt] datetime NULL,
    [idEmployee] uniqueidentifier NULL,
    [idProfile] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Employees') IS NULL
CREATE TABLE [Employees] (
    [idEmployees] uniqueidentifier NOT NULL PRIMARY KEY,
    [activeDirName] nvarchar(255) NULL,
    [address] nvarchar(255) NULL,
    [bloodType] nvarchar(255) NULL,
    [city] nvarchar(255) NULL,
    [companyEmail] nvarchar(255) NULL,
    [companyMobilePhone] nvarchar(255) NULL,
    [companyNumber] nvarchar(255) NULL,
    [companyPhone] nvarchar(255) NULL,
    [country] nvarchar(255) NULL,
    [dateBirth] datetime NULL,
    [deficiency] int NULL,
    [deletedAt] datetime NULL,
    [deviceName] nvarchar(255) NULL,
    [devicePrivilege] int NULL,
    [differentParameters] bit NULL DEFAULT 0,
    [emergencyName1] nvarchar(255) NULL,
    [emergencyName2] nvarchar(255) NULL,
    [emergencyPhone1] nvarchar(255) NULL,
    [emergencyPhone2] nvarchar(255) NULL,
    [enable] bit NULL,
    [exitDate] datetime NULL,
    [fiscalnumber] nvarchar(255) NULL,
    [gender] int NULL,
    [hoursPackage] int NULL,
    [id_ScalesServices] uniqueidentifier NULL,
    [idAcademicDegree] uniqueidentifier NULL,
    [idDepartment] uniqueidentifier NULL,
    [idEmployeePreferences] uniqueidentifier NULL,
    [identityTicket] nvarchar(255) NULL,
    [identityTicketCity] uniqueidentifier NULL,
    [identityTicketDate] datetime NULL,
    [idProfile] uniqueidentifier NULL,
    [idSuperior] uniqueidentifier NULL,
    [ignoreHolidays] bit NULL,
    [imported] int NULL,
    [initials] nvarchar(255) NULL,
    [joinDate] datetime NULL,
    [maritalStatus] int NULL,
    [minWeekHours] nvarchar(50) NULL,
    [name] nvarchar(255) NULL,
    [nationality] nvarchar(255) NULL,
    [notes] nvarchar(max) NULL,
    [number] int NULL,
    [oldEmployee] bit NULL,
    [passportCountry] nvarchar(255) NULL,
    [passportNumber] nvarchar(255) NULL,
    [password] nvarchar(255) NULL,
    [personalEmail] nvarchar(255) NULL,
    [personalHousePhone] nvarchar(255) NULL,
    [personalMobilePhone] nvarchar(255) NULL,
    [photo] nvarchar(max) NULL,
    [postalCode] nvarchar(255) NULL,
    [price] nvarchar(50) NULL,
    [quadro] bit NULL,
    [recicleDate] datetime NULL,
    [rhEmployeeNumber] nvarchar(255) NULL,
    [showdata] int NULL,
    [socialSecurity] nvarchar(255) NULL,
    [typeOfApproval] int NULL,
    [workCity] nvarchar(255) NULL,
    [workType] nvarchar(255) NULL,
    [vigilantNumber] nvarchar(255) NULL,
    [nib] nvarchar(255) NULL,
    [typeID1] int NULL,
    [typeID2] int NULL,
    [dependenceNumber] int NULL,
    [removeLunchHour] int NULL,
    [removeLunchHourWithoutMoviments] int NULL,
    [nib2] nvarchar(255) NULL,
    [nib3] nvarchar(255) NULL,
    [nib4] nvarchar(255) NULL,
    [publicFunctionJoinDate] datetime NULL,
    [professionalSituation] nvarchar(255) NULL,
    [numberProfessionalSituation] nvarchar(255) NULL,
    [ignoreExtraHours] bit NULL,
    [taskManagementDifferentValue] bit NULL,
    [taskManagementIndexType] int NULL,
    [taskManagementIndexValue] int NULL,
    [differentPackageHoursConfigurations] bit NULL,
    [deviceNumber] nvarchar(50) NULL,
    [allowAllZones] bit NULL,
    [allowAllTasks] bit NULL,
    [idCostCenter] uniqueidentifier NULL,
    [pharmaceuticalAssociationRegistrationNumber] nvarchar(255) NULL,
    [pharmaceuticalAssociationProfessionalCard] nvarchar(255) NULL,
    [insuranceType] nvarchar(255) NULL,
    [insuranceCompany] nvarchar(255) NULL,
    [insurancePolicy] nvarchar(255) NULL,
    [insuranceStartDate] datetime NULL,
    [insuranceEndDate] datetime NULL,
    [a1] datetime NULL,
    [differentTypeExtraHours] bit NULL,
    [dislocated] bit NULL,
    [measure] nvarchar(255) NULL,
    [measureDescription] nvarchar(255) NULL,
    [humanResourcesArea] nvarchar(255) NULL,
    [humanResourcesAreaDescription] nvarchar(255) NULL,
    [humanResourcesSubarea] nvarchar(255) NULL,
    [humanResourcesSubareaDescription] nvarchar(255) NULL,
    [employeeGroup] nvarchar(255) NULL,
    [employeeGroupDescription] nvarchar(255) NULL,
    [employeeSubgroup] nvarchar(255) NULL,
    [employeeSubgroupDescription] nvarchar(255) NULL,
    [processingArea] nvarchar(255) NULL,
    [processingAreaDescription] nvarchar(255) NULL,
    [position] nvarchar(255) NULL,
    [positionDescription] nvarchar(255) NULL,
    [profession] nvarchar(255) NULL,
    [professionDescription] nvarchar(255) NULL,
    [isPensioner] bit NULL,
    [isDeceased] bit NULL,
    [needConfirmData] bit NULL,
    [syncDatabase] nvarchar(255) NULL,
    [allowAllDocumentsType] bit NULL,
    [fixedCostCenter] bit NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [auxiliar] datetime NULL,
    [idScalesServices] uniqueidentifier NULL,
    [yearVacationDays] int NULL,
    [descGrupoProfissional] nvarchar(255) NULL,
    [idGrupoProfissional] uniqueidentifier NULL,
    [deleted] bit NULL,
    [hasAccess] bit NULL,
    [paymentDate] datetime NULL,
    [lunchAllowed] int NULL,
    [lunchEntryAllowed] int NULL,
    [companyName] nvarchar(255) NULL
)
 GO 
IF OBJECT_ID(N'EmployeesAlerts') IS NULL
CREATE TABLE [EmployeesAlerts] (
    [idEmployeesAlerts] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idAlerts] uniqueidentifier NULL,
    [idEmployees] uniqueidentifier NULL,
    [lastProcess] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeeSkill') IS NULL
CREATE TABLE [EmployeeSkill] (
    [idEmployeeSkill] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idEmployee] uniqueidentifier NULL,
    [idSkill] uniqueidentifier NULL,
    [recicleDate] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesScalesServices') IS NULL
CREATE TABLE [EmployeesScalesServices] (
    [idEmployeesScalesServices] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [endDate] datetime NULL,
    [id_ScalesServices] uniqueidentifier NULL,
    [idEmployees] uniqueidentifier NULL,
    [percentage] float NULL,
    [startDate] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeeSuperior') IS NULL
CREATE TABLE [EmployeeSuperior] (
    [idEmployeeSuperior] uniqueidentifier NOT NULL PRIMARY KEY,
    [deletedAt] datetime NULL,
    [idDepartment] uniqueidentifier NULL,
    [idEmployees] uniqueidentifier NULL,
    [idEmployeesSuperior] uniqueidentifier NULL,
    [nivel] int NULL,
    [typeOfLevel] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeeWarnings') IS NULL
CREATE TABLE [EmployeeWarnings] (
    [idEmployeeWarnings] uniqueidentifier NOT NULL PRIMARY KEY,
    [active] bit NULL,
    [createdAt] datetime NULL,
    [dateDownload] datetime NULL,
    [dateReaded] datetime NULL,
    [deletedAt] datetime NULL,
    [download] bit NULL,
    [idEmployees] uniqueidentifier NULL,
    [idWarnings] uniqueidentifier NULL,
    [idWarningsDocuments] uniqueidentifier NULL,
    [readed] bit NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmpWorkFunctions') IS NULL
CREATE TABLE [EmpWorkFunctions] (
    [idEmpWorkFunctions] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [idEmployees] uniqueidentifier NULL,
    [idWorkFunctions] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Exceptions') IS NULL
CREATE TABLE [Exceptions] (
    [idException] uniqueidentifier NOT NULL PRIMARY KEY,
    [comments] nvarchar(max) NULL,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [day] int NULL,
    [deletedAt] datetime NULL,
    [exceptionType] nvarchar(255) NULL,
    [idEmployee] uniqueidentifier NULL,
    [idMoviment] uniqueidentifier NULL,
    [ignored] bit NULL,
    [month] int NULL,
    [priority] int NULL,
    [trated] bit NULL,
    [updatedAt] datetime NULL,
    [year] int NULL
)
 GO 
IF OBJECT_ID(N'Functions') IS NULL
CREATE TABLE [Functions] (
    [idFunctions] uniqueidentifier NOT NULL PRIMARY KEY,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [name] nvarchar(255) NULL
)
 GO 
IF OBJECT_ID(N'HoursPackage') IS NULL
CREATE TABLE [HoursPackage] (
    [idHoursPackage] uniqueidentifier NOT NULL PRIMARY KEY,
    [balance] int NULL,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [deletedAt] datetime NULL,
    [idEmployee] uniqueidentifier NULL,
    [month] int NULL,
    [updatedAt] datetime NULL,
    [year] int NULL
)
 GO 
IF OBJECT_ID(N'HoursPackageManualAdjustments') IS NULL
CREATE TABLE [HoursPackageManualAdjustments] (
    [idHoursPackageManualAdjustments] uniqueidentifier NOT NULL PRIMARY KEY,
    [balance] int NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idEmployees] uniqueidentifier NULL,
    [month] int NULL,
    [year] int NULL
)
 GO 
IF OBJECT_ID(N'HoursPackageRealTime') IS NULL
CREATE TABLE [HoursPackageRealTime] (
    [idHoursPackageRealTime] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [deletedAt] datetime NULL,
    [idEmployees] uniqueidentifier NULL,
    [idType] uniqueidentifier NULL,
    [nMinutes] int NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'HoursPackageRealTimeResume') IS NULL
CREATE TABLE [HoursPackageRealTimeResume] (
    [idHoursPackageRealResume] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idEmployees] uniqueidentifier NULL,
    [idType] uniqueidentifier NULL,
    [month] int NULL,
    [Total] int NULL,
    [updatedAt] datetime NULL,
    [year] int NULL
)
 GO 
IF OBJECT_ID(N'HoursPackageResume') IS NULL
CREATE TABLE [HoursPackageResume] (
    [idHoursPackageResume] uniqueidentifier NOT NULL PRIMARY KEY,
    [approved] bit NULL,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [day] int NULL,
    [deletedAt] datetime NULL,
    [idEmployee] uniqueidentifier NULL,
    [idTypeHourPackageReal] uniqueidentifier NULL,
    [justificationByEmployee] bit NULL,
    [locked] bit NULL CONSTRAINT [DF_HoursPackageResume_locked] DEFAULT 0,
    [manual] bit NULL DEFAULT 0,
    [month] int NULL,
    [notesByEmployee] nvarchar(255) NULL,
    [total] int NULL,
    [totalManual] int NULL DEFAULT 0,
    [updatedAt] datetime NULL,
    [year] int NULL
)
 GO 
IF OBJECT_ID(N'JustificationLog') IS NULL
CREATE TABLE [JustificationLog] (
    [idJustificationLog_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [changeDate] datetime NULL,
    [deletedAt] datetime NULL,
    [idEmployees] uniqueidentifier NULL,
    [idJustLog] uniqueidentifier NULL,
    [idUser] uniqueidentifier NULL,
    [justification] nvarchar(max) NULL,
    [type] int NULL
)
 GO 
IF OBJECT_ID(N'LprInfoReceived') IS NULL
CREATE TABLE [LprInfoReceived] (
    [idLprInfoReceived] uniqueidentifier NOT NULL PRIMARY KEY,
    [idDevices] uniqueidentifier NULL,
    [idEmployees] uniqueidentifier NULL,
    [idMoviments] uniqueidentifier NULL,
    [idVisitors] uniqueidentifier NULL,
    [imageBytes] varbinary(max) NULL,
    [imageName] nvarchar(max) NULL,
    [plate] nvarchar(255) NULL
)
 GO 
IF OBJECT_ID(N'Machines') IS NULL
CREATE TABLE [Machines] (
    [idMachines] uniqueidentifier NOT NULL PRIMARY KEY,
    [code] int NULL,
    [name] nvarchar(255) NULL,
    [active] int NULL,
    [canWorkWithoutEmployee] bit NULL,
    [card] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [done] bit NULL,
    [iconBytes] varbinary(max) NULL,
    [iconName] nvarchar(255) NULL,
    [idEmployeesThatStarted] uniqueidentifier NULL,
    [idSectors] uniqueidentifier NULL,
    [idTaskManagement] uniqueidentifier NULL,
    [nameDevice] nvarchar(255) NULL,
    [price] int NULL,
    [serialNumber] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'MailBox') IS NULL
CREATE TABLE [MailBox] (
    [idMailBox] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idEmployees] uniqueidentifier NULL,
    [idEmployeesSuperior] uniqueidentifier NULL,
    [message] nvarchar(max) NULL,
    [occurrenceDate] datetime NULL,
    [readed] bit NULL,
    [typeMailBox] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'ManualSMS') IS NULL
CREATE TABLE [ManualSMS] (
    [idManualSMS] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [dateConfirmation] datetime NULL,
    [dateSend] datetime NULL,
    [deletedAt] datetime NULL,
    [id] nvarchar(255) NULL,
    [number] int NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'ManualSMSResponses') IS NULL
CREATE TABLE [ManualSMSResponses] (
    [idManualSMSResponses] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [dateReceived] datetime NULL,
    [idManualSMS] uniqueidentifier NULL,
    [message] nvarchar(max) NULL,
    [number] int NULL
)
 GO 
IF OBJECT_ID(N'MovementJustification') IS NULL
CREATE TABLE [MovementJustification] (
    [idMovementJustification] uniqueidentifier NOT NULL PRIMARY KEY,
    [deletedAt] datetime NULL,
    [idEmployees] uniqueidentifier NULL,
    [justification] nvarchar(max) NULL,
    [type] int NULL
)
 GO 
IF OBJECT_ID(N'Moviments') IS NULL
CREATE TABLE [Moviments] (
    [idMoviments] uniqueidentifier NOT NULL PRIMARY KEY,
    [approved] bit NULL,
    [approvedBySuperior] bit NULL,
    [aprovmentLevel] int NULL,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [day] int NULL,
    [deletedAt] datetime NULL,
    [descriptionA] nvarchar(255) NULL,
    [descriptionB] nvarchar(255) NULL,
    [descriptionC] nvarchar(255) NULL,
    [descriptionD] nvarchar(255) NULL,
    [descriptionE] nvarchar(255) NULL,
    [device] nvarchar(255) NULL,
    [done] bit NULL,
    [doorId] int NULL,
    [driveMovement] bit NULL,
    [exported] bit NULL DEFAULT 0,
    [idDoor] uniqueidentifier NULL,
    [idEmployee] uniqueidentifier NULL,
    [idMovimentsDirection] uniqueidentifier NULL,
    [idUser] nvarchar(50) NULL,
    [idUserJust] uniqueidentifier NULL,
    [IdZones] uniqueidentifier NULL,
    [ignored] bit NULL,
    [ignoreToBreakTime] bit NULL CONSTRAINT [DF_Moviments_ignoreToBreakTime] DEFAULT 0,
    [insertType] int NULL,
    [isAccessMoviment] bit NULL,
    [isTimeMoviment] bit NULL,
    [justification] nvarchar(max) NULL,
    [latitude] nvarchar(255) NULL,
    [longitude] nvarchar(255) NULL,
    [manualyClassified] bit NULL DEFAULT 0,
    [month] int NULL,
    [movimentType] nvarchar(50) NULL,
    [photo] nvarchar(max) NULL,
    [sentToEticadata] bit NULL,
    [streetName] nvarchar(255) NULL,
    [updatedAt] datetime NULL,
    [workcode] nvarchar(50) NULL,
    [year] int NULL,
    [manuallyClassified] bit NULL,
    [justificationObs] nvarchar(255) NULL,
    [dateAdd] datetime NULL,
    [automaticInOut] int NULL,
    [infoString] nvarchar(max) NULL,
    [eventType] int NULL
)
 GO 
IF OBJECT_ID(N'MovimentsFromDevice') IS NULL
CREATE TABLE [MovimentsFromDevice] (
    [idMovimentsFromDevice] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [doorID] int NULL,
    [dwDate] datetime NULL,
    [dwEnrollNumber] int NULL,
    [dwInOUTMode] int NULL,
    [dwVerifyMode] int NULL,
    [dwWorkCode] int NULL,
    [eventType] int NULL,
    [idDevices] uniqueidentifier NULL,
    [imported] bit NULL,
    [tnaEvent] int NULL
)
 GO 
IF OBJECT_ID(N'MovimentsFromMobile') IS NULL
CREATE TABLE [MovimentsFromMobile] (
    [idMovimentsFromMobile_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [activeDirName] nvarchar(255) NULL,
    [deletedAt] datetime NULL,
    [device] nvarchar(255) NULL,
    [idEmployee] uniqueidentifier NULL,
    [movimentType] nvarchar(255) NULL
)
 GO 
IF OBJECT_ID(N'MovimentsLogs') IS NULL
CREATE TABLE [MovimentsLogs] (
    [idMovimentsLogs] uniqueidentifier NOT NULL PRIMARY KEY,
    [accessMethod] int NULL,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [day] int NULL,
    [deletedAt] datetime NULL,
    [idDevice] uniqueidentifier NULL,
    [idEmployee] uniqueidentifier NULL,
    [ignored] bit NULL,
    [month] int NULL,
    [year] int NULL
)
 GO 
IF OBJECT_ID(N'MovimentsType') IS NULL
CREATE TABLE [MovimentsType] (
    [idMovimentsType] uniqueidentifier NOT NULL PRIMARY KEY,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [name] nvarchar(255) NULL,
    [code] nvarchar(50) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'MovimentSuggested') IS NULL
CREATE TABLE [MovimentSuggested] (
    [idMovimentSuggested] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [day] int NULL,
    [deletedAt] datetime NULL,
    [idEmployee] uniqueidentifier NULL,
    [idException] uniqueidentifier NULL,
    [month] int NULL,
    [movimentType] nvarchar(255) NULL,
    [year] int NULL
)
 GO 
IF OBJECT_ID(N'MovimentsVisitors') IS NULL
CREATE TABLE [MovimentsVisitors] (
    [idMovimentsVisitos] uniqueidentifier NOT NULL PRIMARY KEY,
    [deletedAt] datetime NULL,
    [device] nvarchar(255) NULL,
    [doorID] int NULL,
    [idMovimentsDirection] uniqueidentifier NULL,
    [idVisitors] uniqueidentifier NULL,
    [ignored] bit NULL,
    [infoString] nvarchar(max) NULL,
    [movimentType] nvarchar(255) NULL,
    [date] datetime NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'MovmentsChangeLogs') IS NULL
CREATE TABLE [MovmentsChangeLogs] (
    [idMovmentsChangeLogs_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [changeType] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [datechange] datetime NULL,
    [dateMov] datetime NULL,
    [idEmployeeMov] uniqueidentifier NULL,
    [idUserChange] uniqueidentifier NULL,
    [movType] nvarchar(255) NULL
)
 GO 
IF OBJECT_ID(N'OperationalRequirements') IS NULL
CREATE TABLE [OperationalRequirements] (
    [idOperationalRequirements] uniqueidentifier NOT NULL PRIMARY KEY,
    [name] nvarchar(255) NULL
)
 GO 
IF OBJECT_ID(N'OperatRequirementsService') IS NULL
CREATE TABLE [OperatRequirementsService] (
    [idOperatRequirementsService] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idOperationalRequirements] uniqueidentifier NULL,
    [idService] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Profile') IS NULL
CREATE TABLE [Profile] (
    [idProfile] uniqueidentifier NOT NULL PRIMARY KEY,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [code] nvarchar(255) NULL,
    [description] nvarchar(max) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'RH_EmployeeMonthSalary') IS NULL
CREATE TABLE [RH_EmployeeMonthSalary] (
    [idRH_EmployeeMonthSalary_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [baseSalary] nvarchar(255) NULL,
    [christmasAllowance] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [endDate] datetime NULL,
    [extraHours] datetime NULL,
    [extraHoursReal] nvarchar(255) NULL,
    [faults] nvarchar(255) NULL,
    [faultsReal] nvarchar(255) NULL,
    [idEmployee] uniqueidentifier NULL,
    [idEmployeeMonthSalary] uniqueidentifier NULL,
    [loan] nvarchar(255) NULL,
    [lock] bit NULL,
    [nib] nvarchar(255) NULL,
    [paymentMethod] nvarchar(255) NULL,
    [startDate] datetime NULL,
    [totalDiscount] nvarchar(255) NULL,
    [totalGross] nvarchar(255) NULL,
    [totalNet] nvarchar(255) NULL,
    [transporteAllowance] nvarchar(255) NULL,
    [updatedAt] datetime NULL,
    [vacations] nvarchar(255) NULL,
    [vacationsAllowance] nvarchar(255) NULL,
    [vacationsReal] nvarchar(255) NULL,
    [workingDays] nvarchar(255) NULL,
    [workingDaysReal] nvarchar(255) NULL
)
 GO 
IF OBJECT_ID(N'RH_EmployeePayroll') IS NULL
CREATE TABLE [RH_EmployeePayroll] (
    [idRH_EmployeePayroll_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [Dependents] nvarchar(255) NULL,
    [GrossSalary] nvarchar(255) NULL,
    [Holders] nvarchar(255) NULL,
    [idEmployee] uniqueidentifier NULL,
    [ManageSS] nvarchar(255) NULL,
    [payIRT] nvarchar(255) NULL,
    [RateFoodAllowance] float NULL,
    [RateIRS] float NULL,
    [SyndicateRate] nvarchar(255) NULL,
    [ValueHour] nvarchar(255) NULL
)
 GO 
IF OBJECT_ID(N'RH_EmployeeSalary') IS NULL
CREATE TABLE [RH_EmployeeSalary] (
    [idRH_EmployeeSalary_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [Code] nvarchar(255) NULL,
    [Description] nvarchar(255) NULL,
    [endDate] datetime NULL,
    [formula] nvarchar(max) NULL,
    [idEmployee] uniqueidentifier NULL,
    [idEmployeeSalary] uniqueidentifier NULL,
    [idPerfilEmployee] uniqueidentifier NULL,
    [Ord] int NULL,
    [startDate] datetime NULL,
    [Type] int NULL
)
 GO 
IF OBJECT_ID(N'RH_EmployeeTemplate') IS NULL
CREATE TABLE [RH_EmployeeTemplate] (
    [idRH_EmployeeTemplate_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [allowanceValue] float NULL,
    [createdAt] datetime NULL,
    [discountValue] float NULL,
    [endDate] datetime NULL,
    [idEmployee] uniqueidentifier NULL,
    [idEmployeeTemplate] uniqueidentifier NULL,
    [idTemplatePayroll] uniqueidentifier NULL,
    [incidence] nvarchar(255) NULL,
    [lock] bit NULL,
    [percentage] float NULL,
    [qtd] int NULL,
    [startDate] datetime NULL,
    [unitValue] float NULL,
    [updatedAt] datetime NULL,
    [visible] bit NULL
)
 GO 
IF OBJECT_ID(N'RH_ManageIRS') IS NULL
CREATE TABLE [RH_ManageIRS] (
    [idRH_ManageIRS_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [_fixed] bit NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [disabledPerson] nvarchar(255) NULL,
    [fixed] bit NULL,
    [holders] nvarchar(255) NULL,
    [idManageIRS] uniqueidentifier NULL,
    [incomeValue] float NULL,
    [maritalStatus] int NULL,
    [Ord] int NULL,
    [taxAbove] float NULL,
    [taxDependent0] float NULL,
    [taxDependent1] float NULL,
    [taxDependent2] float NULL,
    [taxDependent3] float NULL,
    [taxDependent4] float NULL,
    [taxDependent5] float NULL,
    [updatedAt] datetime NULL,
    [zone] nvarchar(255) NULL
)
 GO 
IF OBJECT_ID(N'RH_ManageSS') IS NULL
CREATE TABLE [RH_ManageSS] (
    [idRH_ManageSS_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [code] int NULL,
    [companyTax] float NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [employeeTax] float NULL,
    [enable] bit NULL,
    [idManageSS] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'RH_TaxGuide') IS NULL
CREATE TABLE [RH_TaxGuide] (
    [idTaxGuide] uniqueidentifier NOT NULL PRIMARY KEY,
    [code] nvarchar(255) NULL,
    [description] nvarchar(max) NULL,
    [value] float NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'RH_TemplatePayroll') IS NULL
CREATE TABLE [RH_TemplatePayroll] (
    [idRH_TemplatePayroll_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [Code] nvarchar(255) NULL,
    [Description] nvarchar(255) NULL,
    [Formula] nvarchar(max) NULL,
    [idPerfilEmployee] uniqueidentifier NULL,
    [idTemplatePayroll] uniqueidentifier NULL,
    [optional] bit NULL,
    [Ord] int NULL,
    [Type] int NULL
)
 GO 
IF OBJECT_ID(N'Roles') IS NULL
CREATE TABLE [Roles] (
    [idRoles] uniqueidentifier NOT NULL PRIMARY KEY,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [name] nvarchar(255) NULL,
    [system] bit NULL
)
 GO 
IF OBJECT_ID(N'SagePayrollAuthorizations') IS NULL
CREATE TABLE [SagePayrollAuthorizations] (
    [EMH_ID] uniqueidentifier NOT NULL PRIMARY KEY,
    [EMH_TYPE] int NULL,
    [EMH_EMPLOYEE] nvarchar(50) NULL,
    [EMH_YEARMONTH] nvarchar(6) NULL,
    [EMH_TIMESTAMP] datetime NULL
)
 GO 
IF OBJECT_ID(N'Scale') IS NULL
CREATE TABLE [Scale] (
    [idScale_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [deletedAt] datetime NULL,
    [id_scalesServices] uniqueidentifier NULL,
    [idEmployees] uniqueidentifier NULL,
    [idSchedules] uniqueidentifier NULL
)
 GO 
IF OBJECT_ID(N'ScalesRules') IS NULL
CREATE TABLE [ScalesRules] (
    [idScalesRules] uniqueidentifier NOT NULL PRIMARY KEY,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL
)
 GO 
IF OBJECT_ID(N'ScalesServices') IS NULL
CREATE TABLE [ScalesServices] (
    [id_ScalesServices] uniqueidentifier NOT NULL PRIMARY KEY,
    [abbreviation] nvarchar(255) NULL,
    [characterizationPhysicalSpace] nvarchar(max) NULL,
    [clientMail] nvarchar(255) NULL,
    [clientName] nvarchar(255) NULL,
    [clientPhone] nvarchar(255) NULL,
    [code] int NULL,
    [contactPerson] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [deliverReport] nvarchar(255) NULL,
    [description] nvarchar(max) NULL,
    [endDate] datetime NULL,
    [financeData] nvarchar(max) NULL,
    [id_Father] uniqueidentifier NULL,
    [idDepartment] uniqueidentifier NULL,
    [inspPeriod] nvarchar(255) NULL,
    [maxEmpQuant] int NULL,
    [minEmpQuant] int NULL,
    [name] nvarchar(255) NULL,
    [numberOfHoursPerWorkingDay] nvarchar(255) NULL,
    [observations] nvarchar(max) NULL,
    [otherText] nvarchar(max) NULL,
    [preferenceTimeLimit] nvarchar(255) NULL,
    [reportFrequency] nvarchar(255) NULL,
    [serviceLocal] nvarchar(255) NULL,
    [servicePeriod] nvarchar(255) NULL,
    [serviceResp] nvarchar(255) NULL,
    [servType] nvarchar(255) NULL,
    [startDate] datetime NULL,
    [switchTimeLimit] nvarchar(255) NULL,
    [unitary] bit NULL,
    [updatedAt] datetime NULL,
    [xmlRules] nvarchar(max) NULL
)
 GO 
IF OBJECT_ID(N'ScalesServicesRules') IS NULL
CREATE TABLE [ScalesServicesRules] (
    [idScalesServicesRules] uniqueidentifier NOT NULL PRIMARY KEY,
    [backColor] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idScalesRules] uniqueidentifier NULL,
    [idScalesServices] uniqueidentifier NULL,
    [restrictions] nvarchar(max) NULL,
    [textColor] nvarchar(255) NULL
)
 GO 
IF OBJECT_ID(N'ScalesServicesSchedules') IS NULL
CREATE TABLE [ScalesServicesSchedules] (
    [idScalesServicesSchedules] uniqueidentifier NOT NULL PRIMARY KEY,
    [aFer] bit NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [dom] bit NULL,
    [fer] bit NULL,
    [id_ScalesServices] uniqueidentifier NULL,
    [idSchedules] uniqueidentifier NULL,
    [numberOfEmpl] int NULL,
    [numberOfHoursCompensation] int NULL,
    [qua] bit NULL,
    [qui] bit NULL,
    [sab] bit NULL,
    [seg] bit NULL,
    [sex] bit NULL,
    [ter] bit NULL,
    [vFer] bit NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'ScalesServicesSkills') IS NULL
CREATE TABLE [ScalesServicesSkills] (
    [idScalesServicesSkills] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [id_ScalesServices] uniqueidentifier NULL,
    [idSkill] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'ScalesServicesWarnings') IS NULL
CREATE TABLE [ScalesServicesWarnings] (
    [idScalesServicesWarnings] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [id_ScalesServices] uniqueidentifier NULL,
    [idWarnings] uniqueidentifier NULL
)
 GO 
IF OBJECT_ID(N'Schedules') IS NULL
CREATE TABLE [Schedules] (
    [idSchedules] uniqueidentifier NOT NULL PRIMARY KEY,
    [abbreviation] nvarchar(255) NULL,
    [color] nvarchar(50) NULL,
    [deletedAt] datetime NULL,
    [entryHour] datetime NULL,
    [exitHour] datetime NULL,
    [isento] bit NULL,
    [maxEmpQuant] int NULL,
    [minEmpQuant] int NULL,
    [minWorkHours] datetime NULL,
    [name] nvarchar(255) NULL,
    [scaleSchedule] nvarchar(255) NULL,
    [startEntryHour] datetime NULL,
    [startExitHour] datetime NULL,
    [stopEntryHour] datetime NULL,
    [stopExitHour] datetime NULL,
    [textColor] nvarchar(50) NULL,
    [expectedWorkHours] datetime NULL,
    [ignoreBreakHours] bit NULL,
    [weekSchedule] bit NULL,
    [minWeekWorkHours] datetime NULL,
    [hourToChangeDay] datetime NULL,
    [code] nvarchar(50) NULL,
    [scheduleOrder] int NULL,
    [startPreviousDay] bit NULL,
    [fixed1] bit NULL,
    [fixed2] bit NULL,
    [weeklyComplementaryBreak] bit NULL,
    [weeklyRequiredBreak] bit NULL,
    [monthIsento] bit NULL,
    [isentoBreakTime] datetime NULL,
    [fixedStart1] datetime NULL,
    [fixedStop1] datetime NULL,
    [fixedStart2] datetime NULL,
    [fixedStop2] datetime NULL,
    [notDiscountBreakIfWorkLessThan] datetime NULL,
    [countAsNightHours] bit NULL,
    [availableToAllDepartments] bit NULL,
    [enabled] bit NULL,
    [toleranceWeekIsento] datetime NULL,
    [minMonthWorkHours] datetime NULL,
    [toleranceMonthIsento] datetime NULL,
    [startOfDay] datetime NULL,
    [endOfDay] datetime NULL,
    [entryHourDate] datetime NULL,
    [exitHourDate] datetime NULL,
    [startEntryHourDate] datetime NULL,
    [stopEntryHourDate] datetime NULL,
    [startExitHourDate] datetime NULL,
    [stopExitHourDate] datetime NULL,
    [fixedStart1Date] datetime NULL,
    [fixedStop1Date] datetime NULL,
    [fixedStart2Date] datetime NULL,
    [fixedStop2Date] datetime NULL,
    [tsExpectedWorkHours] nvarchar(255) NULL,
    [tsIsentoBreakTime] nvarchar(255) NULL,
    [notDiscountBreakIfWorkLessThanMinutes] int NULL,
    [breaksList] nvarchar(255) NULL
)
 GO 
IF OBJECT_ID(N'Sectors') IS NULL
CREATE TABLE [Sectors] (
    [idSectors] uniqueidentifier NOT NULL PRIMARY KEY,
    [active] bit NULL,
    [codeEticadata] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [lastSector] bit NULL,
    [name] nvarchar(255) NULL,
    [number] int NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'SectorsDependent') IS NULL
CREATE TABLE [SectorsDependent] (
    [idSectorsDependent] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idSectors] uniqueidentifier NULL,
    [idSectorsMain] uniqueidentifier NULL,
    [idSectorsSecondary] uniqueidentifier NULL
)
 GO 
IF OBJECT_ID(N'SectorsMachines') IS NULL
CREATE TABLE [SectorsMachines] (
    [idSectorsMachines] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idMachines] uniqueidentifier NULL,
    [idSectors] uniqueidentifier NULL
)
 GO 
IF OBJECT_ID(N'Skill') IS NULL
CREATE TABLE [Skill] (
    [idSkill] uniqueidentifier NOT NULL PRIMARY KEY,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'SkillsWarnings') IS NULL
CREATE TABLE [SkillsWarnings] (
    [idSkillsWarnings] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idSkills] uniqueidentifier NULL,
    [idWarnings] uniqueidentifier NULL
)
 GO 
IF OBJECT_ID(N'SyncToServer') IS NULL
CREATE TABLE [SyncToServer] (
    [oid] uniqueidentifier NOT NULL PRIMARY KEY,
    [crt_at] nvarchar(255) NULL,
    [query] nvarchar(max) NULL,
    [state] int NULL,
    [upl_at] nvarchar(255) NULL
)
 GO 
IF OBJECT_ID(N'TaskManagement') IS NULL
CREATE TABLE [TaskManagement] (
    [idTaskManagement] uniqueidentifier NOT NULL PRIMARY KEY,
    [active] int NULL,
    [barcodeNumber] nvarchar(255) NULL,
    [card] nvarchar(255) NULL,
    [closedOnSgm] bit NULL,
    [code] int NULL,
    [codeAuxiliar] nvarchar(255) NULL,
    [codExercicio] nvarchar(255) NULL,
    [codExercicio_encomenda] nvarchar(255) NULL,
    [codSeccao] nvarchar(255) NULL,
    [codSeccao_encomenda] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [expectedHours] datetime NULL,
    [iconBytes] varbinary(max) NULL,
    [iconName] nvarchar(255) NULL,
    [idCostCenter] uniqueidentifier NULL,
    [idEmployees] uniqueidentifier NULL,
    [idMachine] uniqueidentifier NULL,
    [idParent] uniqueidentifier NULL,
    [idTaskManagementProfile] uniqueidentifier NULL,
    [idTaskManagementUnits] uniqueidentifier NULL,
    [ignoreToSgm] bit NULL,
    [maxNumberEmployees] int NULL,
    [minNumberEmployees] int NULL,
    [name] nvarchar(255) NULL,
    [nameDevice] nvarchar(255) NULL,
    [numDoc] nvarchar(255) NULL,
    [numDoc_encomenda] nvarchar(255) NULL,
    [observations] nvarchar(max) NULL,
    [sendedEticadata] bit NULL,
    [taskManagementIndexType] int NULL,
    [taskManagementIndexValue] nvarchar(255) NULL,
    [taskNumber] int NULL,
    [tipoDoc] nvarchar(255) NULL,
    [tipoDoc_encomenda] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'TaskManagementEmployeesOrMachinesMovements') IS NULL
CREATE TABLE [TaskManagementEmployeesOrMachinesMovements] (
    [idTaskManagementEmployeesOrMachinesMovements] uniqueidentifier NOT NULL PRIMARY KEY,
    [approved] bit NULL,
    [breakHours] datetime NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [Done] bit NULL,
    [driveHours] datetime NULL,
    [endDate] datetime NULL,
    [extraHours] datetime NULL,
    [idEmployees] uniqueidentifier NULL,
    [idEmployeesThatFinished] uniqueidentifier NULL,
    [idEmployeesThatStarted] uniqueidentifier NULL,
    [idMachines] uniqueidentifier NULL,
    [idSectors] uniqueidentifier NULL,
    [idTaskManagement] uniqueidentifier NULL,
    [idTaskManagementSectors] uniqueidentifier NULL,
    [isAvailable] bit NULL,
    [normalHours] datetime NULL,
    [observations] nvarchar(max) NULL,
    [onBreak] bit NULL,
    [startDate] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'TaskManagementMoviments') IS NULL
CREATE TABLE [TaskManagementMoviments] (
    [idTaskManagementMoviments] uniqueidentifier NOT NULL PRIMARY KEY,
    [deletedAt] datetime NULL,
    [imported] bit NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'TaskManagementProfile') IS NULL
CREATE TABLE [TaskManagementProfile] (
    [idTaskManagementProfile] uniqueidentifier NOT NULL PRIMARY KEY,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL
)
 GO 
IF OBJECT_ID(N'TaskManagementSectors') IS NULL
CREATE TABLE [TaskManagementSectors] (
    [idTaskManagementSectors] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [done] bit NULL,
    [endDate] datetime NULL,
    [idEmployees] uniqueidentifier NULL,
    [idEmployeesThatFinished] uniqueidentifier NULL,
    [idEmployeesThatStarted] uniqueidentifier NULL,
    [idMachines] uniqueidentifier NULL,
    [idSectors] uniqueidentifier NULL,
    [idTaskManagement] uniqueidentifier NULL,
    [idTaskManagementEmployeesOrMachinesMovements] uniqueidentifier NULL,
    [isAvailable] bit NULL,
    [onBreak] bit NULL,
    [orderSectors] int NULL,
    [startDate] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'TeleworkPictures') IS NULL
CREATE TABLE [TeleworkPictures] (
    [idTeleworkPictures] uniqueidentifier NOT NULL PRIMARY KEY,
    [deletedAt] datetime NULL,
    [idMoviments] uniqueidentifier NULL,
    [picture] varbinary(max) NULL,
    [createdAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Users') IS NULL
CREATE TABLE [Users] (
    [idUsers] uniqueidentifier NOT NULL PRIMARY KEY,
    [active] bit NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [email] nvarchar(255) NULL,
    [idEmployees] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [password] nvarchar(255) NULL,
    [phone] nvarchar(255) NULL,
    [updatedAt] datetime NULL,
    [username] nvarchar(255) NULL,
    [usernameAD] nvarchar(255) NULL,
    [automaticApproval] bit NULL,
    [changePasswordNextLogin] bit NULL,
    [adminApproval] int NULL,
    [need2FA] bit NULL,
    [allReasonsAvailable] bit NULL,
    [allScalesAvailable] bit NULL,
    [allSectorsAvailable] bit NULL,
    [allowCloseTasks] bit NULL,
    [showAllTasks] bit NULL,
    [showAllSectorOnSectorsAddMovements] bit NULL,
    [notAppearOnSectorsAddMovements] bit NULL,
    [refreshToken] nvarchar(255) NULL,
    [accessToken] nvarchar(255) NULL,
    [expireInSeconds] int NULL,
    [client] nvarchar(255) NULL
)
 GO 
IF OBJECT_ID(N'UsersDepartment') IS NULL
CREATE TABLE [UsersDepartment] (
    [idUsersDepartment_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [idDepartment] uniqueidentifier NULL,
    [idUsers] uniqueidentifier NULL
)
 GO 
IF OBJECT_ID(N'UsersExternal') IS NULL
CREATE TABLE [UsersExternal] (
    [idUsersExternal_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [key] nvarchar(255) NULL,
    [login] nvarchar(255) NULL
)
 GO 
IF OBJECT_ID(N'UsersRoles') IS NULL
CREATE TABLE [UsersRoles] (
    [idUsersRoles_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [deletedAt] datetime NULL,
    [idRoles] uniqueidentifier NULL,
    [idUsers] uniqueidentifier NULL
)
 GO 
IF OBJECT_ID(N'UsersSectors') IS NULL
CREATE TABLE [UsersSectors] (
    [idUsersSectors_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [deletedAt] datetime NULL,
    [idSectors] uniqueidentifier NULL,
    [idUsers] uniqueidentifier NULL
)
 GO 
IF OBJECT_ID(N'Visitors') IS NULL
CREATE TABLE [Visitors] (
    [idVisitors] uniqueidentifier NOT NULL PRIMARY KEY,
    [name] nvarchar(255) NULL,
    [number] int NULL,
    [company] nvarchar(255) NULL,
    [observations] nvarchar(255) NULL,
    [idDocuments] uniqueidentifier NULL,
    [docNumber] nvarchar(255) NULL,
    [password] nvarchar(255) NULL,
    [template] nvarchar(max) NULL,
    [allowAcess] bit NULL,
    [idUsers] uniqueidentifier NULL,
    [active] bit NULL,
    [gender] int NULL,
    [idCardProfile] uniqueidentifier NULL,
    [master] int NULL,
    [dateBirth] datetime NULL,
    [profession] nvarchar(255) NULL,
    [address] nvarchar(255) NULL,
    [fiscalNumber] nvarchar(255) NULL,
    [maritalStatus] nvarchar(255) NULL,
    [phone] nvarchar(255) NULL,
    [cellphone] nvarchar(255) NULL,
    [email] nvarchar(255) NULL,
    [protocol] nvarchar(255) NULL,
    [package] nvarchar(255) NULL,
    [family] nvarchar(255) NULL,
    [dateRegistration] datetime NULL,
    [healthObservations] nvarchar(255) NULL,
    [emergencyName] nvarchar(255) NULL,
    [emergencyPhone] nvarchar(255) NULL,
    [weight] nvarchar(255) NULL,
    [goals] nvarchar(255) NULL,
    [preferences] nvarchar(255) NULL,
    [personalTrainerName] nvarchar(255) NULL,
    [personalTrainerSchedule] nvarchar(255) NULL,
    [lastPayment] datetime NULL,
    [annuity] datetime NULL,
    [monthlyPayment] datetime NULL,
    [allowNegativeBalance] bit NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'VisitorsAlerts') IS NULL
CREATE TABLE [VisitorsAlerts] (
    [idVisitorsAlerts] uniqueidentifier NOT NULL PRIMARY KEY,
    [deletedAt] datetime NULL,
    [idAlerts] uniqueidentifier NULL,
    [lastProcess] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Warnings') IS NULL
CREATE TABLE [Warnings] (
    [idWarnings] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [entryDate] datetime NULL,
    [idEmployees] nvarchar(255) NULL,
    [publishDate] datetime NULL,
    [title] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'WarningsDepartments') IS NULL
CREATE TABLE [WarningsDepartments] (
    [idWarningsDepartments_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [deletedAt] datetime NULL,
    [idDepartment] uniqueidentifier NULL,
    [idWarnings] uniqueidentifier NULL
)
 GO 
IF OBJECT_ID(N'WarningsDocuments') IS NULL
CREATE TABLE [WarningsDocuments] (
    [idWarningsDocuments] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [documentBytes] varbinary(max) NULL,
    [documentName] nvarchar(255) NULL,
    [idWarnings] uniqueidentifier NULL
)
 GO 
IF OBJECT_ID(N'WarningsDocumentsEmployees') IS NULL
CREATE TABLE [WarningsDocumentsEmployees] (
    [idWarningsDocumentsEmployees_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [createdAt] datetime NULL,
    [dateDownload] datetime NULL,
    [dateReaded] datetime NULL,
    [deletedAt] datetime NULL,
    [download] bit NULL,
    [id] nvarchar(255) NULL,
    [idEmployees] uniqueidentifier NULL,
    [idWarningsDocuments] uniqueidentifier NULL,
    [readed] bit NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'WorkFunctions') IS NULL
CREATE TABLE [WorkFunctions] (
    [idWorkFunctions] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'WorkResume') IS NULL
CREATE TABLE [WorkResume] (
    [idWorkResume] uniqueidentifier NOT NULL PRIMARY KEY,
    [compensatoryBreakSeconds] int NULL,
    [deletedAt] datetime NULL,
    [idEmployee] uniqueidentifier NULL,
    [employeeName] nvarchar(255) NULL,
    [minWorkHours] nvarchar(50) NULL,
    [effectiveWorkHours] nvarchar(255) NULL,
    [extraHours] datetime NULL,
    [balanceHours] nvarchar(255) NULL,
    [packageHours] nvarchar(255) NULL,
    [ignoredHours] nvarchar(255) NULL,
    [lateTimeHours] nvarchar(255) NULL,
    [compensationHours] nvarchar(255) NULL,
    [approved] bit NULL,
    [validated] bit NULL,
    [hasErrors] bit NULL,
    [recalculated] bit NULL,
    [month] int NULL,
    [year] int NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Absences') IS NULL
CREATE TABLE [Absences] (
    [idAbsences] uniqueidentifier NOT NULL PRIMARY KEY,
    [startDate] datetime NULL,
    [endDate] datetime NULL,
    [numberDays] int NULL,
    [idReasons] uniqueidentifier NULL,
    [comments] nvarchar(255) NULL,
    [approved] bit NULL,
    [hours] int NULL,
    [minutes] int NULL,
    [approvedBySuperior] bit NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL,
    [observations] nvarchar(255) NULL,
    [justification] nvarchar(max) NULL
)
 GO 
IF OBJECT_ID(N'EmployeeAbsences') IS NULL
CREATE TABLE [EmployeeAbsences] (
    [idEmployeeAbsences] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [idAbsences] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'AbsencesJustification') IS NULL
CREATE TABLE [AbsencesJustification] (
    [idAbsencesJustification] uniqueidentifier NOT NULL PRIMARY KEY,
    [fileName] nvarchar(255) NULL,
    [file] varbinary(max) NULL,
    [idEmployees] uniqueidentifier NULL,
    [idAbsences] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Vacations') IS NULL
CREATE TABLE [Vacations] (
    [idVacations] uniqueidentifier NOT NULL PRIMARY KEY,
    [startDate] datetime NULL,
    [endDate] datetime NULL,
    [numberDays] float NULL,
    [comments] nvarchar(255) NULL,
    [approved] bit NULL,
    [idVacationsType] uniqueidentifier NULL,
    [approvedBySuperior] bit NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL,
    [observations] nvarchar(255) NULL,
    [justification] nvarchar(max) NULL,
    [old] bit NOT NULL DEFAULT 0
)
 GO 
IF OBJECT_ID(N'EmployeeVacations') IS NULL
CREATE TABLE [EmployeeVacations] (
    [idEmployeeVacations] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [idVacations] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesNotAllowVacations') IS NULL
CREATE TABLE [EmployeesNotAllowVacations] (
    [idEmployeesNotAllowVacations] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [startDate] datetime NULL,
    [endDate] datetime NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'VacationsResume') IS NULL
CREATE TABLE [VacationsResume] (
    [idVacationsResume] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [year] int NULL,
    [total] float NULL,
    [used] float NULL,
    [older] float NULL,
    [code] nvarchar(255) NULL,
    [notes] nvarchar(255) NULL,
    [olderApproved] bit NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL,
    [manualyClassified] bit NULL DEFAULT 0
)
 GO 
IF OBJECT_ID(N'FingerPrint') IS NULL
CREATE TABLE [FingerPrint] (
    [idFingerPrint] uniqueidentifier NOT NULL PRIMARY KEY,
    [index] int NULL,
    [template] nvarchar(max) NULL,
    [active] bit NULL,
    [password] int NULL,
    [idFingerPrintType] uniqueidentifier NULL,
    [templateBytes] varbinary(max) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeeFingerPrint') IS NULL
CREATE TABLE [EmployeeFingerPrint] (
    [idEmployeeFingerPrint] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [idFingerPrint] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Face') IS NULL
CREATE TABLE [Face] (
    [idFace] uniqueidentifier NOT NULL PRIMARY KEY,
    [index] int NULL,
    [template] nvarchar(max) NULL,
    [active] bit NULL,
    [templateBytes] varbinary(max) NULL,
    [numOfTemplate] int NULL,
    [flag] int NULL,
    [imageLen] int NULL,
    [imageData] varbinary(max) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeeFace') IS NULL
CREATE TABLE [EmployeeFace] (
    [idEmployeeFace] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [idFace] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Palm') IS NULL
CREATE TABLE [Palm] (
    [idPalm] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [index] int NULL,
    [template] nvarchar(max) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'RfidCard') IS NULL
CREATE TABLE [RfidCard] (
    [idRfidCard] uniqueidentifier NOT NULL PRIMARY KEY,
    [number] nvarchar(255) NULL,
    [active] bit NULL,
    [customID] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeeRfidCards') IS NULL
CREATE TABLE [EmployeeRfidCards] (
    [idEmployeeRfidCards] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [idRfidCard] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesPictures') IS NULL
CREATE TABLE [EmployeesPictures] (
    [idEmployeesPictures] uniqueidentifier NOT NULL PRIMARY KEY,
    [fileName] nvarchar(255) NULL,
    [picture] varbinary(max) NULL,
    [idEmployees] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesQRCode') IS NULL
CREATE TABLE [EmployeesQRCode] (
    [idEmployeesQRCode] uniqueidentifier NOT NULL PRIMARY KEY,
    [text] nvarchar(255) NULL,
    [picture] varbinary(max) NULL,
    [idEmployees] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeeContracts') IS NULL
CREATE TABLE [EmployeeContracts] (
    [idEmployeeContracts] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [idContracts] uniqueidentifier NULL,
    [dateInit] datetime NULL,
    [dateEnd] datetime NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'AptitudeExamsEmployee') IS NULL
CREATE TABLE [AptitudeExamsEmployee] (
    [idAptitudeExamsEmployee] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [idAptitudeExams] uniqueidentifier NULL,
    [date] datetime NULL,
    [exameDate] datetime NULL,
    [description] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeeCareerFunction') IS NULL
CREATE TABLE [EmployeeCareerFunction] (
    [idEmployeeCareerFunction] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [idCareerFunction] uniqueidentifier NULL,
    [startDate] datetime NULL,
    [endDate] datetime NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeeOperationalSkill') IS NULL
CREATE TABLE [EmployeeOperationalSkill] (
    [idEmployeeOperationalSkill] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [idSkill] uniqueidentifier NULL,
    [date] datetime NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeeActivation') IS NULL
CREATE TABLE [EmployeeActivation] (
    [idEmployeeActivation] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [activation] nvarchar(255) NULL,
    [startDate] datetime NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Training') IS NULL
CREATE TABLE [Training] (
    [idTraining] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [trainingName] nvarchar(255) NULL,
    [trainingDate] datetime NULL,
    [trainingDescription] nvarchar(255) NULL,
    [numberOfHours] int NULL,
    [presence] bit NULL,
    [efficiency] bit NULL,
    [area] nvarchar(255) NULL,
    [initiative] nvarchar(255) NULL,
    [schedule] nvarchar(255) NULL,
    [entity] nvarchar(255) NULL,
    [certified] nvarchar(255) NULL,
    [theme] nvarchar(255) NULL,
    [entityName] nvarchar(255) NULL,
    [valueTraining] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesContingent') IS NULL
CREATE TABLE [EmployeesContingent] (
    [idEmployeesContingent] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [idContingent] uniqueidentifier NULL,
    [startDate] datetime NULL,
    [endDate] datetime NULL,
    [calcValues] int NULL,
    [fixedValue] float NULL,
    [period] int NULL,
    [daysOrHours] int NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesContingentValues') IS NULL
CREATE TABLE [EmployeesContingentValues] (
    [idEmployeesContingentValues] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployeesContingent] uniqueidentifier NULL,
    [idEmployees] uniqueidentifier NULL,
    [idContingent] uniqueidentifier NULL,
    [startDate] datetime NULL,
    [endDate] datetime NULL,
    [balanceDays] int NULL,
    [balanceHours] float NULL,
    [usedDays] int NULL,
    [usedHours] float NULL,
    [manual] int NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesDataChanged') IS NULL
CREATE TABLE [EmployeesDataChanged] (
    [idEmployeesDataChanged] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [value] nvarchar(max) NULL,
    [approved] bit NULL,
    [oldValue] nvarchar(255) NULL,
    [idUsers] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesComplaints') IS NULL
CREATE TABLE [EmployeesComplaints] (
    [idEmployeesComplaints] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [date] datetime NULL,
    [value] float NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesTaskManagementIndex') IS NULL
CREATE TABLE [EmployeesTaskManagementIndex] (
    [idEmployeesTaskManagementIndex] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [idTaskManagement] uniqueidentifier NULL,
    [taskManagementIndexType] int NULL,
    [taskManagementIndexValue] float NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesTaskManagement') IS NULL
CREATE TABLE [EmployeesTaskManagement] (
    [idEmployeesTaskManagement] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [idTaskManagement] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'TrackingRequests') IS NULL
CREATE TABLE [TrackingRequests] (
    [idTrackingRequests] uniqueidentifier NOT NULL PRIMARY KEY,
    [typeOfTracking] nvarchar(255) NULL,
    [idGeneral] uniqueidentifier NULL,
    [idEmployeesRequest] uniqueidentifier NULL,
    [dateRequest] datetime NULL,
    [idEmployeesWhoMadeTheRequest] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL,
    [approvedRejected] nvarchar(255) NULL,
    [idEmployeesApprovedRejected] uniqueidentifier NULL,
    [dateApprovedRejected] datetime NULL,
    [deleted] nvarchar(255) NULL,
    [idEmployeesDeleted] uniqueidentifier NULL,
    [dateDeleted] datetime NULL
)
 GO 
IF OBJECT_ID(N'Approvals') IS NULL
CREATE TABLE [Approvals] (
    [idApprovals] uniqueidentifier NOT NULL PRIMARY KEY,
    [typeOfApproval] nvarchar(255) NULL,
    [idGeneral] uniqueidentifier NULL,
    [idEmployeesWhoApproved] uniqueidentifier NULL,
    [numberOfApprovals] int NULL,
    [levelOfApproval] int NULL,
    [approved] bit NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesProofOfLife') IS NULL
CREATE TABLE [EmployeesProofOfLife] (
    [idEmployeesProofOfLife] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [dateProofOfLife] datetime NULL,
    [dateNextProofOfLife] datetime NULL,
    [dateRealProofOfLife] datetime NULL,
    [notes] nvarchar(255) NULL,
    [valid] bit NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesSalary') IS NULL
CREATE TABLE [EmployeesSalary] (
    [idEmployeesSalary] uniqueidentifier NOT NULL PRIMARY KEY,
    [idSalaryType] uniqueidentifier NULL,
    [idEmployees] uniqueidentifier NULL,
    [date] datetime NULL,
    [value] float NULL,
    [fileName] nvarchar(255) NULL,
    [fileBytes] varbinary(max) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesMonthBalance') IS NULL
CREATE TABLE [EmployeesMonthBalance] (
    [idEmployeesMonthBalance] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [balance] int NULL,
    [month] int NULL,
    [year] int NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesZones') IS NULL
CREATE TABLE [EmployeesZones] (
    [idEmployeesZones] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [idZones] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesCostCenter') IS NULL
CREATE TABLE [EmployeesCostCenter] (
    [idEmployeesCostCenter] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [idCostCenter] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesDocumentsType') IS NULL
CREATE TABLE [EmployeesDocumentsType] (
    [idEmployeesDocumentsType] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [idDocumentsType] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeeDocuments') IS NULL
CREATE TABLE [EmployeeDocuments] (
    [idDocuments] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [path] nvarchar(255) NULL,
    [documentBytes] varbinary(max) NULL,
    [expirationDate] datetime NULL,
    [idDocumentsType] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesAutomaticInsOuts') IS NULL
CREATE TABLE [EmployeesAutomaticInsOuts] (
    [idEmployeesAutomaticInsOuts] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [accordingToSchedule] int NULL,
    [movimentType] nvarchar(255) NULL,
    [time] nvarchar(255) NULL,
    [beginDate] datetime NULL,
    [endDate] datetime NULL,
    [active] int NULL,
    [repeat] int NULL,
    [daysToRepeat] nvarchar(255) NULL,
    [lastRun] datetime NULL,
    [onlyAddIfHaveMovements] bit NULL,
    [randomTime] datetime NULL,
    [addBreakMovements] bit NULL,
    [addEntryExitMovements] bit NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'DeviceUsers') IS NULL
CREATE TABLE [DeviceUsers] (
    [idDeviceUsers] uniqueidentifier NOT NULL PRIMARY KEY,
    [pin] nvarchar(255) NULL,
    [idDevice] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [privilege] nvarchar(255) NULL,
    [password] nvarchar(255) NULL,
    [card] nvarchar(255) NULL,
    [grp] nvarchar(255) NULL,
    [tz] nvarchar(255) NULL,
    [serialNumber] nvarchar(255) NULL,
    [cardNumber] nvarchar(255) NULL,
    [idDevices] uniqueidentifier NULL,
    [idUsers] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'DeviceUsersFP') IS NULL
CREATE TABLE [DeviceUsersFP] (
    [idDeviceUsersFP] uniqueidentifier NOT NULL PRIMARY KEY,
    [pin] nvarchar(255) NULL,
    [fpid] nvarchar(255) NULL,
    [idDevice] uniqueidentifier NULL,
    [valid] nvarchar(255) NULL,
    [TMP] nvarchar(255) NULL,
    [serialNumber] nvarchar(255) NULL,
    [idDevices] uniqueidentifier NULL,
    [idUsers] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'VisitorsNotification') IS NULL
CREATE TABLE [VisitorsNotification] (
    [idVisitorsNotification] uniqueidentifier NOT NULL PRIMARY KEY,
    [notified] bit NULL,
    [dateNotified] datetime NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idVisitors] uniqueidentifier NULL,
    [idEmployees] uniqueidentifier NULL
)
 GO 
IF OBJECT_ID(N'DevicesLog') IS NULL
CREATE TABLE [DevicesLog] (
    [idDevicesLog] uniqueidentifier NOT NULL PRIMARY KEY,
    [idDevices] uniqueidentifier NULL,
    [deviceName] nvarchar(255) NULL,
    [dateConected] datetime NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesInMobile') IS NULL
CREATE TABLE [EmployeesInMobile] (
    [idEmployeesInMobile] uniqueidentifier NOT NULL PRIMARY KEY,
    [idDevices] uniqueidentifier NULL,
    [idEmployees] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesInGPRS') IS NULL
CREATE TABLE [EmployeesInGPRS] (
    [idEmployeesInGPRS] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [idDevices] uniqueidentifier NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'PcMovementsTemp') IS NULL
CREATE TABLE [PcMovementsTemp] (
    [idPcMovementsTemp] uniqueidentifier NOT NULL PRIMARY KEY,
    [date] datetime NULL,
    [movementType] int NULL,
    [idDevices] uniqueidentifier NULL,
    [enrollNumber] int NULL,
    [obs] nvarchar(255) NULL,
    [activeDirName] nvarchar(255) NULL,
    [imported] bit NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesDependencies') IS NULL
CREATE TABLE [EmployeesDependencies] (
    [idEmployeesDependencies] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [idEmployeesChild] uniqueidentifier NULL,
    [relationship] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeeBioPhoto') IS NULL
CREATE TABLE [EmployeeBioPhoto] (
    [idEmployeeBioPhoto] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [photo] varbinary(max) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeeFaceVisibleLight') IS NULL
CREATE TABLE [EmployeeFaceVisibleLight] (
    [idEmployeeFaceVisibleLight] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [template] nvarchar(max) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Contracts') IS NULL
CREATE TABLE [Contracts] (
    [idContract] uniqueidentifier NOT NULL PRIMARY KEY,
    [name] nvarchar(255) NULL,
    [description] nvarchar(max) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'AptitudeExams') IS NULL
CREATE TABLE [AptitudeExams] (
    [idAptitudeExams] uniqueidentifier NOT NULL PRIMARY KEY,
    [name] nvarchar(255) NULL,
    [description] nvarchar(max) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'CareerFunctions') IS NULL
CREATE TABLE [CareerFunctions] (
    [idCareerFunction] uniqueidentifier NOT NULL PRIMARY KEY,
    [name] nvarchar(255) NULL,
    [description] nvarchar(max) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'SalaryType') IS NULL
CREATE TABLE [SalaryType] (
    [idSalaryType] uniqueidentifier NOT NULL PRIMARY KEY,
    [name] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesParameters') IS NULL
CREATE TABLE [EmployeesParameters] (
    [idEmployeesParameters] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [value] nvarchar(max) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeesPackageHours') IS NULL
CREATE TABLE [EmployeesPackageHours] (
    [idEmployeesPackageHours] uniqueidentifier NOT NULL PRIMARY KEY,
    [idEmployees] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [value] nvarchar(max) NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Contingent') IS NULL
CREATE TABLE [Contingent] (
    [idContingent] uniqueidentifier NOT NULL PRIMARY KEY,
    [name] nvarchar(255) NULL,
    [code] nvarchar(50) NULL,
    [description] nvarchar(max) NULL,
    [travelBreak] bit NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 

-- ==== Auxiliary tables and schedules ====
-- Tables named only by Data.AuxTables and Data.Schedules (lookups, schedules, breaks, month plans,
-- holidays, scales, roles/functions of users, canteen, zones, patrol, device commands, ...), created
-- when absent; the columns these classes use on tables that another section creates are added to
-- them when missing. DBVersion holds the version first, as UtilsDatabase.GetDatabaseVersion reads it.
 GO 
IF OBJECT_ID(N'DBVersion') IS NULL
CREATE TABLE [DBVersion] (
    [version] nvarchar(50) NULL,
    [app] nvarchar(50) NOT NULL PRIMARY KEY
)
 GO 
IF OBJECT_ID(N'AcademicDegree') IS NULL
CREATE TABLE [AcademicDegree] (
    [idAcademicDegree] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'AccessZones') IS NULL
CREATE TABLE [AccessZones] (
    [idAccessZones] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'AccessZonesDevices') IS NULL
CREATE TABLE [AccessZonesDevices] (
    [idAccessZonesDevices] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idAccessZones] uniqueidentifier NULL,
    [idDevices] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'AlertsEmail', N'dateSend') IS NULL ALTER TABLE [AlertsEmail] ADD [dateSend] datetime NULL
 GO 
IF COL_LENGTH(N'AlertsEmail', N'deletedAt') IS NULL ALTER TABLE [AlertsEmail] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'AlertsEmail', N'idEmployeesAlerts') IS NULL ALTER TABLE [AlertsEmail] ADD [idEmployeesAlerts] uniqueidentifier NULL
 GO 
IF OBJECT_ID(N'AppsVersion') IS NULL
CREATE TABLE [AppsVersion] (
    [idAppsVersion] uniqueidentifier NOT NULL PRIMARY KEY,
    [app] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [hardwareID] nvarchar(255) NULL,
    [ip] nvarchar(255) NULL,
    [updatedAt] datetime NULL,
    [version] nvarchar(50) NULL
)
 GO 
IF OBJECT_ID(N'AptitudeExams') IS NULL
CREATE TABLE [AptitudeExams] (
    [idAptitudeExams] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'AptitudeExams', N'idAptitudeExams') IS NULL ALTER TABLE [AptitudeExams] ADD [idAptitudeExams] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'AptitudeExams', N'createdAt') IS NULL ALTER TABLE [AptitudeExams] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'AptitudeExams', N'deletedAt') IS NULL ALTER TABLE [AptitudeExams] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'AptitudeExams', N'name') IS NULL ALTER TABLE [AptitudeExams] ADD [name] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'AptitudeExams', N'updatedAt') IS NULL ALTER TABLE [AptitudeExams] ADD [updatedAt] datetime NULL
 GO 
IF OBJECT_ID(N'BreakType') IS NULL
CREATE TABLE [BreakType] (
    [idBreakType] uniqueidentifier NOT NULL PRIMARY KEY,
    [name] nvarchar(255) NULL,
    [description] nvarchar(max) NULL,
    [defaultDuration] datetime NULL,
    [createdAt] datetime NULL,
    [updatedAt] datetime NULL,
    [deletedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Breaks') IS NULL
CREATE TABLE [Breaks] (
    [idBreaks] uniqueidentifier NOT NULL PRIMARY KEY,
    [breakType] nvarchar(255) NULL,
    [countToRemoveLunchHour] bit NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [duration] datetime NULL,
    [entryHour] datetime NULL,
    [exitHour] datetime NULL,
    [proccessTimeAndMovs] bit NULL,
    [startEntryHour] datetime NULL,
    [startExitHour] datetime NULL,
    [stopEntryHour] datetime NULL,
    [stopExitHour] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'CanteenMenu') IS NULL
CREATE TABLE [CanteenMenu] (
    [id] uniqueidentifier NOT NULL PRIMARY KEY,
    [allowSelectIndividualPlates] bit NULL,
    [createdAt] datetime NULL,
    [dayOfWeekUntilAllowReservation] int NULL,
    [deletedAt] datetime NULL,
    [endTime] datetime NULL,
    [minNumberDaysToMakeReservation] int NULL,
    [minNumberOfDaysToCancel] int NULL,
    [name] nvarchar(255) NULL,
    [onlyOnePlateType] bit NULL,
    [reservationsNeedToBeInWeekBefore] bit NULL,
    [startTime] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'CanteenMenuPlates') IS NULL
CREATE TABLE [CanteenMenuPlates] (
    [id] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [deletedAt] datetime NULL,
    [idCanteenMenu] uniqueidentifier NULL,
    [idCanteenPlates] uniqueidentifier NULL,
    [submenuNumber] int NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'CanteenMenuReservations') IS NULL
CREATE TABLE [CanteenMenuReservations] (
    [id] uniqueidentifier NOT NULL PRIMARY KEY,
    [canceled] bit NULL,
    [checkIn] bit NULL,
    [confirmed] bit NULL,
    [createdAt] datetime NULL,
    [dateCancel] datetime NULL,
    [dateCheckIn] datetime NULL,
    [dateReservation] datetime NULL,
    [deletedAt] datetime NULL,
    [idCanteenMenuPlates] uniqueidentifier NULL,
    [idEmployees] uniqueidentifier NULL,
    [sendToPhc] bit NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'CanteenPlates') IS NULL
CREATE TABLE [CanteenPlates] (
    [id] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idCanteenPlatesType] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'CanteenPlatesType') IS NULL
CREATE TABLE [CanteenPlatesType] (
    [id] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idFather] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'CareerFunctions') IS NULL
CREATE TABLE [CareerFunctions] (
    [idCareerFunction] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'CareerFunctions', N'idCareerFunction') IS NULL ALTER TABLE [CareerFunctions] ADD [idCareerFunction] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'CareerFunctions', N'createdAt') IS NULL ALTER TABLE [CareerFunctions] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'CareerFunctions', N'deletedAt') IS NULL ALTER TABLE [CareerFunctions] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'CareerFunctions', N'description') IS NULL ALTER TABLE [CareerFunctions] ADD [description] nvarchar(max) NULL
 GO 
IF COL_LENGTH(N'CareerFunctions', N'name') IS NULL ALTER TABLE [CareerFunctions] ADD [name] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'CareerFunctions', N'updatedAt') IS NULL ALTER TABLE [CareerFunctions] ADD [updatedAt] datetime NULL
 GO 
IF OBJECT_ID(N'Cities') IS NULL
CREATE TABLE [Cities] (
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idCity] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'CloudService') IS NULL
CREATE TABLE [CloudService] (
    [idCloudService] uniqueidentifier NOT NULL PRIMARY KEY,
    [active] int NULL,
    [allEmployees] bit NULL,
    [apiUrl] nvarchar(255) NULL,
    [companyCode] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [daysToRepeat] nvarchar(255) NULL,
    [deletedAt] datetime NULL,
    [fileName] nvarchar(255) NULL,
    [idCloudServiceType] uniqueidentifier NULL,
    [lastRun] datetime NULL,
    [name] nvarchar(255) NULL,
    [nextRun] datetime NULL,
    [numberDaysBack] int NULL,
    [onlyFromLastExport] bit NULL,
    [repeat] int NULL,
    [repeatDuration] nvarchar(50) NULL,
    [repeatTime] bit NULL,
    [sqlDatabase] nvarchar(255) NULL,
    [sqlInstance] nvarchar(255) NULL,
    [sqlLogin] nvarchar(255) NULL,
    [sqlPass] nvarchar(255) NULL,
    [time] nvarchar(50) NULL,
    [timeToRepeat] nvarchar(50) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'CloudServiceEmployees') IS NULL
CREATE TABLE [CloudServiceEmployees] (
    [idCloudServiceEmployees] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idCloudService] uniqueidentifier NULL,
    [idEmployees] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'CloudServiceTask') IS NULL
CREATE TABLE [CloudServiceTask] (
    [idCloudServiceTask] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deleteData] bit NULL,
    [deletedAt] datetime NULL,
    [idCloudService] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'CloudServiceType') IS NULL
CREATE TABLE [CloudServiceType] (
    [idCloudServiceType] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'CommandsDevices') IS NULL
CREATE TABLE [CommandsDevices] (
    [idCommandsDevices] uniqueidentifier NOT NULL PRIMARY KEY,
    [command] nvarchar(max) NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [done] int NULL,
    [idCommandsDevicesType] uniqueidentifier NULL,
    [idDevices] uniqueidentifier NULL,
    [idUsers] uniqueidentifier NULL,
    [lastMessage] nvarchar(max) NULL,
    [logMessage] nvarchar(max) NULL,
    [serialNumber] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Contingent') IS NULL
CREATE TABLE [Contingent] (
    [idContingent] uniqueidentifier NOT NULL PRIMARY KEY,
    [calcValues] int NULL,
    [code] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [daysOrHours] int NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [fixedValue] float NULL,
    [name] nvarchar(255) NULL,
    [period] int NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'Contingent', N'idContingent') IS NULL ALTER TABLE [Contingent] ADD [idContingent] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Contingent', N'calcValues') IS NULL ALTER TABLE [Contingent] ADD [calcValues] int NULL
 GO 
IF COL_LENGTH(N'Contingent', N'code') IS NULL ALTER TABLE [Contingent] ADD [code] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Contingent', N'createdAt') IS NULL ALTER TABLE [Contingent] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'Contingent', N'daysOrHours') IS NULL ALTER TABLE [Contingent] ADD [daysOrHours] int NULL
 GO 
IF COL_LENGTH(N'Contingent', N'deletedAt') IS NULL ALTER TABLE [Contingent] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Contingent', N'description') IS NULL ALTER TABLE [Contingent] ADD [description] nvarchar(max) NULL
 GO 
IF COL_LENGTH(N'Contingent', N'fixedValue') IS NULL ALTER TABLE [Contingent] ADD [fixedValue] float NULL
 GO 
IF COL_LENGTH(N'Contingent', N'name') IS NULL ALTER TABLE [Contingent] ADD [name] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Contingent', N'period') IS NULL ALTER TABLE [Contingent] ADD [period] int NULL
 GO 
IF COL_LENGTH(N'Contingent', N'updatedAt') IS NULL ALTER TABLE [Contingent] ADD [updatedAt] datetime NULL
 GO 
IF OBJECT_ID(N'Contracts') IS NULL
CREATE TABLE [Contracts] (
    [idContract] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'Contracts', N'idContract') IS NULL ALTER TABLE [Contracts] ADD [idContract] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Contracts', N'createdAt') IS NULL ALTER TABLE [Contracts] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'Contracts', N'deletedAt') IS NULL ALTER TABLE [Contracts] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Contracts', N'name') IS NULL ALTER TABLE [Contracts] ADD [name] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Contracts', N'updatedAt') IS NULL ALTER TABLE [Contracts] ADD [updatedAt] datetime NULL
 GO 
IF COL_LENGTH(N'CostCenter', N'code') IS NULL ALTER TABLE [CostCenter] ADD [code] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'CostCenter', N'deletedAt') IS NULL ALTER TABLE [CostCenter] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'CostCenter', N'idCostCenter') IS NULL ALTER TABLE [CostCenter] ADD [idCostCenter] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'CostCenter', N'name') IS NULL ALTER TABLE [CostCenter] ADD [name] nvarchar(255) NULL
 GO 
IF OBJECT_ID(N'CountPeopleRegister') IS NULL
CREATE TABLE [CountPeopleRegister] (
    [idCountPeopleRegister] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [deletedAt] datetime NULL,
    [entryValue] int NULL,
    [exitValue] int NULL,
    [idDevices] uniqueidentifier NULL,
    [total] int NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Countries') IS NULL
CREATE TABLE [Countries] (
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idCountry] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Department') IS NULL
CREATE TABLE [Department] (
    [idDepartment] uniqueidentifier NOT NULL PRIMARY KEY,
    [code] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [css] nvarchar(255) NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [idFather] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'Department', N'idDepartment') IS NULL ALTER TABLE [Department] ADD [idDepartment] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Department', N'code') IS NULL ALTER TABLE [Department] ADD [code] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Department', N'createdAt') IS NULL ALTER TABLE [Department] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'Department', N'css') IS NULL ALTER TABLE [Department] ADD [css] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Department', N'deletedAt') IS NULL ALTER TABLE [Department] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Department', N'description') IS NULL ALTER TABLE [Department] ADD [description] nvarchar(max) NULL
 GO 
IF COL_LENGTH(N'Department', N'idFather') IS NULL ALTER TABLE [Department] ADD [idFather] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Department', N'name') IS NULL ALTER TABLE [Department] ADD [name] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Department', N'updatedAt') IS NULL ALTER TABLE [Department] ADD [updatedAt] datetime NULL
 GO 
IF OBJECT_ID(N'DeviceUsers') IS NULL
CREATE TABLE [DeviceUsers] (
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idDevices] uniqueidentifier NULL,
    [pin] nvarchar(255) NULL,
    [tz] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'DeviceUsers', N'createdAt') IS NULL ALTER TABLE [DeviceUsers] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'DeviceUsers', N'deletedAt') IS NULL ALTER TABLE [DeviceUsers] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'DeviceUsers', N'idDevices') IS NULL ALTER TABLE [DeviceUsers] ADD [idDevices] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'DeviceUsers', N'pin') IS NULL ALTER TABLE [DeviceUsers] ADD [pin] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'DeviceUsers', N'tz') IS NULL ALTER TABLE [DeviceUsers] ADD [tz] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'DeviceUsers', N'updatedAt') IS NULL ALTER TABLE [DeviceUsers] ADD [updatedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Devices', N'deletedAt') IS NULL ALTER TABLE [Devices] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Devices', N'idDevices') IS NULL ALTER TABLE [Devices] ADD [idDevices] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Devices', N'ipAddress') IS NULL ALTER TABLE [Devices] ADD [ipAddress] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Devices', N'name') IS NULL ALTER TABLE [Devices] ADD [name] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Devices', N'serialNumber') IS NULL ALTER TABLE [Devices] ADD [serialNumber] nvarchar(255) NULL
 GO 
IF OBJECT_ID(N'DevicesType') IS NULL
CREATE TABLE [DevicesType] (
    [idDevicesType] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'DevicesTypeBrand') IS NULL
CREATE TABLE [DevicesTypeBrand] (
    [idDevicesTypeBrand] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'DevicesTypeModel') IS NULL
CREATE TABLE [DevicesTypeModel] (
    [idDevicesTypeModel] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idDevicesTypeBrand] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [type] nvarchar(50) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'DocumentsType') IS NULL
CREATE TABLE [DocumentsType] (
    [id] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'EmployeeProfile') IS NULL
CREATE TABLE [EmployeeProfile] (
    [idEmployeeProfile] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [dataEnd] datetime NULL,
    [dataInit] datetime NULL,
    [deletedAt] datetime NULL,
    [idEmployee] uniqueidentifier NULL,
    [idProfile] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'EmployeeProfile', N'idEmployeeProfile') IS NULL ALTER TABLE [EmployeeProfile] ADD [idEmployeeProfile] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'EmployeeProfile', N'createdAt') IS NULL ALTER TABLE [EmployeeProfile] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'EmployeeProfile', N'dataEnd') IS NULL ALTER TABLE [EmployeeProfile] ADD [dataEnd] datetime NULL
 GO 
IF COL_LENGTH(N'EmployeeProfile', N'dataInit') IS NULL ALTER TABLE [EmployeeProfile] ADD [dataInit] datetime NULL
 GO 
IF COL_LENGTH(N'EmployeeProfile', N'deletedAt') IS NULL ALTER TABLE [EmployeeProfile] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'EmployeeProfile', N'idEmployee') IS NULL ALTER TABLE [EmployeeProfile] ADD [idEmployee] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'EmployeeProfile', N'idProfile') IS NULL ALTER TABLE [EmployeeProfile] ADD [idProfile] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'EmployeeProfile', N'updatedAt') IS NULL ALTER TABLE [EmployeeProfile] ADD [updatedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Employees', N'deletedAt') IS NULL ALTER TABLE [Employees] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Employees', N'employeeGroup') IS NULL ALTER TABLE [Employees] ADD [employeeGroup] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Employees', N'employeeGroupDescription') IS NULL ALTER TABLE [Employees] ADD [employeeGroupDescription] nvarchar(max) NULL
 GO 
IF COL_LENGTH(N'Employees', N'enable') IS NULL ALTER TABLE [Employees] ADD [enable] bit NULL
 GO 
IF COL_LENGTH(N'Employees', N'idDepartment') IS NULL ALTER TABLE [Employees] ADD [idDepartment] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Employees', N'idEmployees') IS NULL ALTER TABLE [Employees] ADD [idEmployees] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Employees', N'name') IS NULL ALTER TABLE [Employees] ADD [name] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Employees', N'number') IS NULL ALTER TABLE [Employees] ADD [number] int NULL
 GO 
IF COL_LENGTH(N'Employees', N'position') IS NULL ALTER TABLE [Employees] ADD [position] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Employees', N'rhEmployeeNumber') IS NULL ALTER TABLE [Employees] ADD [rhEmployeeNumber] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Employees', N'updatedAt') IS NULL ALTER TABLE [Employees] ADD [updatedAt] datetime NULL
 GO 
IF COL_LENGTH(N'EmployeesAlerts', N'idEmployees') IS NULL ALTER TABLE [EmployeesAlerts] ADD [idEmployees] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'EmployeesAlerts', N'idEmployeesAlerts') IS NULL ALTER TABLE [EmployeesAlerts] ADD [idEmployeesAlerts] uniqueidentifier NULL
 GO 
IF OBJECT_ID(N'EmployeesTypeExtraHours') IS NULL
CREATE TABLE [EmployeesTypeExtraHours] (
    [idEmployeesTypeExtraHours] uniqueidentifier NOT NULL PRIMARY KEY,
    [code] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [factor] nvarchar(255) NULL,
    [idEmployees] uniqueidentifier NULL,
    [idTypeExtraHours] uniqueidentifier NULL,
    [numberHours] int NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'ExceptionType') IS NULL
CREATE TABLE [ExceptionType] (
    [idExceptionType] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'ExtraHours') IS NULL
CREATE TABLE [ExtraHours] (
    [idExtraHours] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [dateOfProccess] datetime NULL,
    [deletedAt] datetime NULL,
    [idEmployees] uniqueidentifier NULL,
    [idTypeExtraHours] uniqueidentifier NULL,
    [idTypeExtraHoursByCountry] uniqueidentifier NULL,
    [quantity] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Functions') IS NULL
CREATE TABLE [Functions] (
    [idFunctions] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'Functions', N'idFunctions') IS NULL ALTER TABLE [Functions] ADD [idFunctions] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Functions', N'createdAt') IS NULL ALTER TABLE [Functions] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'Functions', N'deletedAt') IS NULL ALTER TABLE [Functions] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Functions', N'description') IS NULL ALTER TABLE [Functions] ADD [description] nvarchar(max) NULL
 GO 
IF COL_LENGTH(N'Functions', N'name') IS NULL ALTER TABLE [Functions] ADD [name] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Functions', N'updatedAt') IS NULL ALTER TABLE [Functions] ADD [updatedAt] datetime NULL
 GO 
IF OBJECT_ID(N'FunctionsRoles') IS NULL
CREATE TABLE [FunctionsRoles] (
    [idFunctionsRoles] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idFunctions] uniqueidentifier NULL,
    [idRoles] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Geofences') IS NULL
CREATE TABLE [Geofences] (
    [idGeofences] uniqueidentifier NOT NULL PRIMARY KEY,
    [coordinates] nvarchar(max) NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idPolygons] uniqueidentifier NULL,
    [idZones] uniqueidentifier NULL,
    [radius] nvarchar(255) NULL,
    [type] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Holidays') IS NULL
CREATE TABLE [Holidays] (
    [idHolidays] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [day] int NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [fixed] bit NULL,
    [halfDay] bit NULL,
    [holidayCity] nvarchar(255) NULL,
    [month] int NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL,
    [year] int NULL
)
 GO 
IF OBJECT_ID(N'HoursPackageReasonsConfigurations') IS NULL
CREATE TABLE [HoursPackageReasonsConfigurations] (
    [id] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idReasons] uniqueidentifier NULL,
    [numberMinutes] int NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'MaterialRequest') IS NULL
CREATE TABLE [MaterialRequest] (
    [idMaterialRequest] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [files] nvarchar(max) NULL,
    [idEmployees] uniqueidentifier NULL,
    [idMaterialRequestOptions] uniqueidentifier NULL,
    [quantity] nvarchar(255) NULL,
    [size] nvarchar(255) NULL,
    [status] int NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'MaterialRequestFiles') IS NULL
CREATE TABLE [MaterialRequestFiles] (
    [idMaterialRequestFiles] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [fileBytes] varbinary(max) NULL,
    [fileName] nvarchar(255) NULL,
    [idMaterialRequest] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'MaterialRequestMessages') IS NULL
CREATE TABLE [MaterialRequestMessages] (
    [idMaterialRequestMessages] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idEmployees] uniqueidentifier NULL,
    [idMaterialRequest] uniqueidentifier NULL,
    [message] nvarchar(max) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'MaterialRequestOptions') IS NULL
CREATE TABLE [MaterialRequestOptions] (
    [id] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [enable] bit NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'MonthSchedules') IS NULL
CREATE TABLE [MonthSchedules] (
    [idMonthSchedules] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [day1] nvarchar(36) NULL,
    [day10] nvarchar(36) NULL,
    [day11] nvarchar(36) NULL,
    [day12] nvarchar(36) NULL,
    [day13] nvarchar(36) NULL,
    [day14] nvarchar(36) NULL,
    [day15] nvarchar(36) NULL,
    [day16] nvarchar(36) NULL,
    [day17] nvarchar(36) NULL,
    [day18] nvarchar(36) NULL,
    [day19] nvarchar(36) NULL,
    [day2] nvarchar(36) NULL,
    [day20] nvarchar(36) NULL,
    [day21] nvarchar(36) NULL,
    [day22] nvarchar(36) NULL,
    [day23] nvarchar(36) NULL,
    [day24] nvarchar(36) NULL,
    [day25] nvarchar(36) NULL,
    [day26] nvarchar(36) NULL,
    [day27] nvarchar(36) NULL,
    [day28] nvarchar(36) NULL,
    [day29] nvarchar(36) NULL,
    [day3] nvarchar(36) NULL,
    [day30] nvarchar(36) NULL,
    [day31] nvarchar(36) NULL,
    [day4] nvarchar(36) NULL,
    [day5] nvarchar(36) NULL,
    [day6] nvarchar(36) NULL,
    [day7] nvarchar(36) NULL,
    [day8] nvarchar(36) NULL,
    [day9] nvarchar(36) NULL,
    [deletedAt] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'Moviments', N'IdZones') IS NULL ALTER TABLE [Moviments] ADD [IdZones] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Moviments', N'date') IS NULL ALTER TABLE [Moviments] ADD [date] datetime NULL
 GO 
IF COL_LENGTH(N'Moviments', N'deletedAt') IS NULL ALTER TABLE [Moviments] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Moviments', N'device') IS NULL ALTER TABLE [Moviments] ADD [device] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Moviments', N'idEmployee') IS NULL ALTER TABLE [Moviments] ADD [idEmployee] uniqueidentifier NULL
 GO 
IF OBJECT_ID(N'MovimentsReasons') IS NULL
CREATE TABLE [MovimentsReasons] (
    [idMovimentsReasons] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'MovimentsType') IS NULL
CREATE TABLE [MovimentsType] (
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'MovimentsType', N'createdAt') IS NULL ALTER TABLE [MovimentsType] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'MovimentsType', N'deletedAt') IS NULL ALTER TABLE [MovimentsType] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'MovimentsType', N'name') IS NULL ALTER TABLE [MovimentsType] ADD [name] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'MovimentsType', N'updatedAt') IS NULL ALTER TABLE [MovimentsType] ADD [updatedAt] datetime NULL
 GO 
IF OBJECT_ID(N'Nationalities') IS NULL
CREATE TABLE [Nationalities] (
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idNationality] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'News') IS NULL
CREATE TABLE [News] (
    [idNews] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [idNewsType] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [start] datetime NULL,
    [stop] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'NewsType') IS NULL
CREATE TABLE [NewsType] (
    [idNewsType] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'OperationalRequirements') IS NULL
CREATE TABLE [OperationalRequirements] (
    [idOperationalRequirements] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'OperationalRequirements', N'idOperationalRequirements') IS NULL ALTER TABLE [OperationalRequirements] ADD [idOperationalRequirements] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'OperationalRequirements', N'createdAt') IS NULL ALTER TABLE [OperationalRequirements] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'OperationalRequirements', N'deletedAt') IS NULL ALTER TABLE [OperationalRequirements] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'OperationalRequirements', N'name') IS NULL ALTER TABLE [OperationalRequirements] ADD [name] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'OperationalRequirements', N'updatedAt') IS NULL ALTER TABLE [OperationalRequirements] ADD [updatedAt] datetime NULL
 GO 
IF OBJECT_ID(N'Parameters') IS NULL
CREATE TABLE [Parameters] (
    [idParameters] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [defaultValue] nvarchar(max) NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL,
    [value] nvarchar(max) NULL
)
 GO 
IF COL_LENGTH(N'Parameters', N'idParameters') IS NULL ALTER TABLE [Parameters] ADD [idParameters] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Parameters', N'createdAt') IS NULL ALTER TABLE [Parameters] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'Parameters', N'defaultValue') IS NULL ALTER TABLE [Parameters] ADD [defaultValue] nvarchar(max) NULL
 GO 
IF COL_LENGTH(N'Parameters', N'deletedAt') IS NULL ALTER TABLE [Parameters] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Parameters', N'description') IS NULL ALTER TABLE [Parameters] ADD [description] nvarchar(max) NULL
 GO 
IF COL_LENGTH(N'Parameters', N'name') IS NULL ALTER TABLE [Parameters] ADD [name] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Parameters', N'updatedAt') IS NULL ALTER TABLE [Parameters] ADD [updatedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Parameters', N'value') IS NULL ALTER TABLE [Parameters] ADD [value] nvarchar(max) NULL
 GO 
IF OBJECT_ID(N'PatrolEvents') IS NULL
CREATE TABLE [PatrolEvents] (
    [idPatrolEvents] uniqueidentifier NOT NULL PRIMARY KEY,
    [card] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'PatrolLogs') IS NULL
CREATE TABLE [PatrolLogs] (
    [idPatrolLogs] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [deletedAt] datetime NULL,
    [idEmployees] uniqueidentifier NULL,
    [idPatrolEvents] uniqueidentifier NULL,
    [idPatrolPoints] uniqueidentifier NULL,
    [idPatrolRoute] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'PatrolPoints') IS NULL
CREATE TABLE [PatrolPoints] (
    [idPatrolPoints] uniqueidentifier NOT NULL PRIMARY KEY,
    [card] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'PatrolRoute') IS NULL
CREATE TABLE [PatrolRoute] (
    [idPatrolRoute] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'PatrolRouteEvents') IS NULL
CREATE TABLE [PatrolRouteEvents] (
    [idPatrolRouteEvents] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idPatrolEvents] uniqueidentifier NULL,
    [idPatrolRoute] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'PatrolRoutePoints') IS NULL
CREATE TABLE [PatrolRoutePoints] (
    [idPatrolRoutePoints] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idPatrolPoints] uniqueidentifier NULL,
    [idPatrolRoute] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Profile') IS NULL
CREATE TABLE [Profile] (
    [idProfile] uniqueidentifier NOT NULL PRIMARY KEY,
    [availableToAllDepartments] bit NULL,
    [code] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [enabled] bit NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL,
    [workType] nvarchar(255) NULL
)
 GO 
IF COL_LENGTH(N'Profile', N'idProfile') IS NULL ALTER TABLE [Profile] ADD [idProfile] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Profile', N'availableToAllDepartments') IS NULL ALTER TABLE [Profile] ADD [availableToAllDepartments] bit NULL
 GO 
IF COL_LENGTH(N'Profile', N'code') IS NULL ALTER TABLE [Profile] ADD [code] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Profile', N'createdAt') IS NULL ALTER TABLE [Profile] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'Profile', N'deletedAt') IS NULL ALTER TABLE [Profile] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Profile', N'description') IS NULL ALTER TABLE [Profile] ADD [description] nvarchar(max) NULL
 GO 
IF COL_LENGTH(N'Profile', N'enabled') IS NULL ALTER TABLE [Profile] ADD [enabled] bit NULL
 GO 
IF COL_LENGTH(N'Profile', N'name') IS NULL ALTER TABLE [Profile] ADD [name] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Profile', N'updatedAt') IS NULL ALTER TABLE [Profile] ADD [updatedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Profile', N'workType') IS NULL ALTER TABLE [Profile] ADD [workType] nvarchar(255) NULL
 GO 
IF OBJECT_ID(N'ProfileDepartments') IS NULL
CREATE TABLE [ProfileDepartments] (
    [idProfileDepartments] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idDepartment] uniqueidentifier NULL,
    [idProfile] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'ProfileMonthSchedules') IS NULL
CREATE TABLE [ProfileMonthSchedules] (
    [idProfileMonthSchedules] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idMonthSchedules] uniqueidentifier NULL,
    [idProfile] uniqueidentifier NULL,
    [month] int NULL,
    [updatedAt] datetime NULL,
    [year] int NULL
)
 GO 
IF OBJECT_ID(N'Reasons') IS NULL
CREATE TABLE [Reasons] (
    [idReasons] uniqueidentifier NOT NULL PRIMARY KEY,
    [abbreviation] nvarchar(255) NULL,
    [absenceTimeIsAddedToTheEffectiveHoursColumn] bit NULL DEFAULT 0,
    [addAbsencesOnHolidaysIfHaveSchedule] bit NULL DEFAULT 0,
    [addToEffectiveHours] bit NULL DEFAULT 0,
    [adjustFixedPeriod] bit NULL DEFAULT 0,
    [alertsWhenMovements] bit NULL DEFAULT 0,
    [allSuperiorLevels] bit NULL DEFAULT 0,
    [allowEditHours] bit NULL DEFAULT 0,
    [backColor] nvarchar(255) NULL,
    [backColorWhenMovements] nvarchar(255) NULL,
    [backColorYellowExportGerhup] bit NULL DEFAULT 0,
    [calendarDays] bit NULL DEFAULT 0,
    [code] nvarchar(255) NULL,
    [countAbsenteeism] bit NULL DEFAULT 0,
    [countAsDayOff] bit NULL DEFAULT 0,
    [countAsPresence] bit NULL DEFAULT 0,
    [countBalanceReport] bit NULL CONSTRAINT [DF_Reasons_countBalanceReport] DEFAULT 0,
    [countToEffectiveHours] bit NULL DEFAULT 0,
    [countToMealAllowance] bit NULL DEFAULT 0,
    [createdAt] datetime NULL,
    [customApprovalLevels] nvarchar(255) NULL,
    [deleteVacationDay] bit NULL DEFAULT 0,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [differentColorsWhenMovements] bit NULL DEFAULT 0,
    [discountBalanceReport] bit NULL DEFAULT 0,
    [discountFromCompensatoryBreak] bit NULL DEFAULT 0,
    [discountFromExpectedHours] bit NULL DEFAULT 0,
    [discountFromPackageHours] bit NULL DEFAULT 0,
    [discountFromSalary] bit NULL DEFAULT 0,
    [discountFromVacations] bit NULL DEFAULT 0,
    [discountFromVacationsNextYear] bit NULL DEFAULT 0,
    [discountMealAllowance] bit NULL DEFAULT 0,
    [exportedInDays] bit NULL DEFAULT 0,
    [groupOnExport] bit NULL DEFAULT 0,
    [isExported] bit NULL DEFAULT 0,
    [justifiedAbsences] bit NULL DEFAULT 0,
    [mandatoryAddJustificationDocument] bit NULL DEFAULT 0,
    [maxDuration] int NULL DEFAULT 0,
    [maxDurationMinutes] int NULL DEFAULT 0,
    [minDuration] int NULL DEFAULT 0,
    [minDurationMinutes] int NULL DEFAULT 0,
    [name] nvarchar(255) NULL,
    [needContingent] bit NULL DEFAULT 0,
    [numberOfApprovalsRequired] int NULL DEFAULT 0,
    [separateFixedPeriod] bit NULL DEFAULT 0,
    [showInVacations] bit NULL DEFAULT 0,
    [standardReason] bit NULL DEFAULT 0,
    [textColor] nvarchar(max) NULL,
    [textColorWhenMovements] nvarchar(max) NULL,
    [updatedAt] datetime NULL,
    [workDays] bit NULL DEFAULT 0
)
 GO 
IF OBJECT_ID(N'ReasonsContingent') IS NULL
CREATE TABLE [ReasonsContingent] (
    [idReasonsContingent] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idContingent] uniqueidentifier NULL,
    [idReasons] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Roles') IS NULL
CREATE TABLE [Roles] (
    [idRoles] uniqueidentifier NOT NULL PRIMARY KEY,
    [accessRole] bit NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [name] nvarchar(255) NULL,
    [onlyIsData] int NULL,
    [system] bit NULL,
    [timeRole] bit NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'Roles', N'idRoles') IS NULL ALTER TABLE [Roles] ADD [idRoles] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Roles', N'accessRole') IS NULL ALTER TABLE [Roles] ADD [accessRole] bit NULL
 GO 
IF COL_LENGTH(N'Roles', N'createdAt') IS NULL ALTER TABLE [Roles] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'Roles', N'deletedAt') IS NULL ALTER TABLE [Roles] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Roles', N'description') IS NULL ALTER TABLE [Roles] ADD [description] nvarchar(max) NULL
 GO 
IF COL_LENGTH(N'Roles', N'name') IS NULL ALTER TABLE [Roles] ADD [name] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Roles', N'onlyIsData') IS NULL ALTER TABLE [Roles] ADD [onlyIsData] int NULL
 GO 
IF COL_LENGTH(N'Roles', N'system') IS NULL ALTER TABLE [Roles] ADD [system] bit NULL
 GO 
IF COL_LENGTH(N'Roles', N'timeRole') IS NULL ALTER TABLE [Roles] ADD [timeRole] bit NULL
 GO 
IF COL_LENGTH(N'Roles', N'updatedAt') IS NULL ALTER TABLE [Roles] ADD [updatedAt] datetime NULL
 GO 
IF OBJECT_ID(N'SSElement') IS NULL
CREATE TABLE [SSElement] (
    [idSSElement] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idSchedule] uniqueidentifier NULL,
    [idScheduleSequence] uniqueidentifier NULL,
    [number] int NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Scale') IS NULL
CREATE TABLE [Scale] (
    [idScale] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [deletedAt] datetime NULL,
    [idEmployees] uniqueidentifier NULL,
    [idSchedules] uniqueidentifier NULL,
    [id_scalesServices] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'Scale', N'idScale') IS NULL ALTER TABLE [Scale] ADD [idScale] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Scale', N'createdAt') IS NULL ALTER TABLE [Scale] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'Scale', N'date') IS NULL ALTER TABLE [Scale] ADD [date] datetime NULL
 GO 
IF COL_LENGTH(N'Scale', N'deletedAt') IS NULL ALTER TABLE [Scale] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Scale', N'idEmployees') IS NULL ALTER TABLE [Scale] ADD [idEmployees] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Scale', N'idSchedules') IS NULL ALTER TABLE [Scale] ADD [idSchedules] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Scale', N'id_scalesServices') IS NULL ALTER TABLE [Scale] ADD [id_scalesServices] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Scale', N'updatedAt') IS NULL ALTER TABLE [Scale] ADD [updatedAt] datetime NULL
 GO 
IF COL_LENGTH(N'ScalesServices', N'deletedAt') IS NULL ALTER TABLE [ScalesServices] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'ScalesServices', N'id_ScalesServices') IS NULL ALTER TABLE [ScalesServices] ADD [id_ScalesServices] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'ScalesServices', N'name') IS NULL ALTER TABLE [ScalesServices] ADD [name] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'ScalesServicesSchedules', N'deletedAt') IS NULL ALTER TABLE [ScalesServicesSchedules] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'ScalesServicesSchedules', N'idSchedules') IS NULL ALTER TABLE [ScalesServicesSchedules] ADD [idSchedules] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'ScalesServicesSchedules', N'id_ScalesServices') IS NULL ALTER TABLE [ScalesServicesSchedules] ADD [id_ScalesServices] uniqueidentifier NULL
 GO 
IF OBJECT_ID(N'ScheduleSequence') IS NULL
CREATE TABLE [ScheduleSequence] (
    [idScheduleSequence] uniqueidentifier NOT NULL PRIMARY KEY,
    [code] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [enable] bit NULL,
    [name] nvarchar(255) NULL,
    [numberDays] int NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Schedules') IS NULL
CREATE TABLE [Schedules] (
    [idSchedules] uniqueidentifier NOT NULL PRIMARY KEY,
    [abbreviation] nvarchar(255) NULL,
    [availableToAllDepartments] bit NULL,
    [code] nvarchar(50) NULL,
    [color] nvarchar(50) NULL,
    [countAsNightHours] bit NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [enabled] bit NULL,
    [entryHour] datetime NULL,
    [exitHour] datetime NULL,
    [expectedWorkHours] datetime NULL,
    [fixed1] bit NULL,
    [fixed2] bit NULL,
    [fixedStart1] datetime NULL,
    [fixedStart2] datetime NULL,
    [fixedStop1] datetime NULL,
    [fixedStop2] datetime NULL,
    [hourToChangeDay] datetime NULL,
    [ignoreBreakHours] bit NULL,
    [isento] bit NULL,
    [isentoBreakTime] datetime NULL,
    [maxEmpQuant] int NULL,
    [minEmpQuant] int NULL,
    [minMonthWorkHours] datetime NULL,
    [minWeekWorkHours] datetime NULL,
    [minWorkHours] datetime NULL,
    [monthIsento] bit NULL,
    [name] nvarchar(255) NULL,
    [notDiscountBreakIfWorkLessThan] datetime NULL,
    [scaleSchedule] bit NULL,
    [scheduleOrder] int NULL,
    [startEntryHour] datetime NULL,
    [startExitHour] datetime NULL,
    [startPreviousDay] bit NULL,
    [stopEntryHour] datetime NULL,
    [stopExitHour] datetime NULL,
    [textColor] nvarchar(50) NULL,
    [toleranceMonthIsento] datetime NULL,
    [toleranceWeekIsento] datetime NULL,
    [updatedAt] datetime NULL,
    [weekSchedule] bit NULL,
    [weeklyComplementaryBreak] bit NULL,
    [weeklyRequiredBreak] bit NULL
)
 GO 
IF COL_LENGTH(N'Schedules', N'idSchedules') IS NULL ALTER TABLE [Schedules] ADD [idSchedules] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Schedules', N'abbreviation') IS NULL ALTER TABLE [Schedules] ADD [abbreviation] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Schedules', N'availableToAllDepartments') IS NULL ALTER TABLE [Schedules] ADD [availableToAllDepartments] bit NULL
 GO 
IF COL_LENGTH(N'Schedules', N'code') IS NULL ALTER TABLE [Schedules] ADD [code] nvarchar(50) NULL
 GO 
IF COL_LENGTH(N'Schedules', N'color') IS NULL ALTER TABLE [Schedules] ADD [color] nvarchar(50) NULL
 GO 
IF COL_LENGTH(N'Schedules', N'countAsNightHours') IS NULL ALTER TABLE [Schedules] ADD [countAsNightHours] bit NULL
 GO 
IF COL_LENGTH(N'Schedules', N'createdAt') IS NULL ALTER TABLE [Schedules] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'deletedAt') IS NULL ALTER TABLE [Schedules] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'enabled') IS NULL ALTER TABLE [Schedules] ADD [enabled] bit NULL
 GO 
IF COL_LENGTH(N'Schedules', N'entryHour') IS NULL ALTER TABLE [Schedules] ADD [entryHour] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'exitHour') IS NULL ALTER TABLE [Schedules] ADD [exitHour] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'expectedWorkHours') IS NULL ALTER TABLE [Schedules] ADD [expectedWorkHours] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'fixed1') IS NULL ALTER TABLE [Schedules] ADD [fixed1] bit NULL
 GO 
IF COL_LENGTH(N'Schedules', N'fixed2') IS NULL ALTER TABLE [Schedules] ADD [fixed2] bit NULL
 GO 
IF COL_LENGTH(N'Schedules', N'fixedStart1') IS NULL ALTER TABLE [Schedules] ADD [fixedStart1] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'fixedStart2') IS NULL ALTER TABLE [Schedules] ADD [fixedStart2] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'fixedStop1') IS NULL ALTER TABLE [Schedules] ADD [fixedStop1] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'fixedStop2') IS NULL ALTER TABLE [Schedules] ADD [fixedStop2] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'hourToChangeDay') IS NULL ALTER TABLE [Schedules] ADD [hourToChangeDay] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'ignoreBreakHours') IS NULL ALTER TABLE [Schedules] ADD [ignoreBreakHours] bit NULL
 GO 
IF COL_LENGTH(N'Schedules', N'isento') IS NULL ALTER TABLE [Schedules] ADD [isento] bit NULL
 GO 
IF COL_LENGTH(N'Schedules', N'isentoBreakTime') IS NULL ALTER TABLE [Schedules] ADD [isentoBreakTime] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'maxEmpQuant') IS NULL ALTER TABLE [Schedules] ADD [maxEmpQuant] int NULL
 GO 
IF COL_LENGTH(N'Schedules', N'minEmpQuant') IS NULL ALTER TABLE [Schedules] ADD [minEmpQuant] int NULL
 GO 
IF COL_LENGTH(N'Schedules', N'minMonthWorkHours') IS NULL ALTER TABLE [Schedules] ADD [minMonthWorkHours] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'minWeekWorkHours') IS NULL ALTER TABLE [Schedules] ADD [minWeekWorkHours] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'minWorkHours') IS NULL ALTER TABLE [Schedules] ADD [minWorkHours] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'monthIsento') IS NULL ALTER TABLE [Schedules] ADD [monthIsento] bit NULL
 GO 
IF COL_LENGTH(N'Schedules', N'name') IS NULL ALTER TABLE [Schedules] ADD [name] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Schedules', N'notDiscountBreakIfWorkLessThan') IS NULL ALTER TABLE [Schedules] ADD [notDiscountBreakIfWorkLessThan] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'scaleSchedule') IS NULL ALTER TABLE [Schedules] ADD [scaleSchedule] bit NULL
 GO 
IF COL_LENGTH(N'Schedules', N'scheduleOrder') IS NULL ALTER TABLE [Schedules] ADD [scheduleOrder] int NULL
 GO 
IF COL_LENGTH(N'Schedules', N'startEntryHour') IS NULL ALTER TABLE [Schedules] ADD [startEntryHour] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'startExitHour') IS NULL ALTER TABLE [Schedules] ADD [startExitHour] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'startPreviousDay') IS NULL ALTER TABLE [Schedules] ADD [startPreviousDay] bit NULL
 GO 
IF COL_LENGTH(N'Schedules', N'stopEntryHour') IS NULL ALTER TABLE [Schedules] ADD [stopEntryHour] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'stopExitHour') IS NULL ALTER TABLE [Schedules] ADD [stopExitHour] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'textColor') IS NULL ALTER TABLE [Schedules] ADD [textColor] nvarchar(50) NULL
 GO 
IF COL_LENGTH(N'Schedules', N'toleranceMonthIsento') IS NULL ALTER TABLE [Schedules] ADD [toleranceMonthIsento] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'toleranceWeekIsento') IS NULL ALTER TABLE [Schedules] ADD [toleranceWeekIsento] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'updatedAt') IS NULL ALTER TABLE [Schedules] ADD [updatedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Schedules', N'weekSchedule') IS NULL ALTER TABLE [Schedules] ADD [weekSchedule] bit NULL
 GO 
IF COL_LENGTH(N'Schedules', N'weeklyComplementaryBreak') IS NULL ALTER TABLE [Schedules] ADD [weeklyComplementaryBreak] bit NULL
 GO 
IF COL_LENGTH(N'Schedules', N'weeklyRequiredBreak') IS NULL ALTER TABLE [Schedules] ADD [weeklyRequiredBreak] bit NULL
 GO 
IF OBJECT_ID(N'SchedulesBreaks') IS NULL
CREATE TABLE [SchedulesBreaks] (
    [idSchedulesBreaks] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idBreaks] uniqueidentifier NULL,
    [idSchedules] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'SchedulesChanges') IS NULL
CREATE TABLE [SchedulesChanges] (
    [idSchedulesChange] uniqueidentifier NOT NULL PRIMARY KEY,
    [comments] nvarchar(max) NULL,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [deletedAt] datetime NULL,
    [idEmployee] uniqueidentifier NULL,
    [idScheduleAfter] uniqueidentifier NULL,
    [idScheduleBefore] uniqueidentifier NULL,
    [isBossJustification] int NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'SchedulesDepartments') IS NULL
CREATE TABLE [SchedulesDepartments] (
    [idSchedulesDepartments] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idDepartment] uniqueidentifier NULL,
    [idSchedules] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'SchedulingTasks') IS NULL
CREATE TABLE [SchedulingTasks] (
    [idSchedulingTasks] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [endDate] datetime NULL,
    [fridayTasks] nvarchar(max) NULL,
    [idDevices] uniqueidentifier NULL,
    [mondayTasks] nvarchar(max) NULL,
    [saturdayTasks] nvarchar(max) NULL,
    [startDate] datetime NULL,
    [sundayTasks] nvarchar(max) NULL,
    [thursdayTasks] nvarchar(max) NULL,
    [tuesdayTasks] nvarchar(max) NULL,
    [updatedAt] datetime NULL,
    [wednesdayTasks] nvarchar(max) NULL
)
 GO 
IF OBJECT_ID(N'SchoolSchedules') IS NULL
CREATE TABLE [SchoolSchedules] (
    [idSchoolSchedules] uniqueidentifier NOT NULL PRIMARY KEY,
    [academicGroup] nvarchar(255) NULL,
    [classSection] nvarchar(255) NULL,
    [course] nvarchar(255) NULL,
    [courseNumber] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [endTime] datetime NULL,
    [idCostCenter] uniqueidentifier NULL,
    [matter] nvarchar(255) NULL,
    [model] nvarchar(255) NULL,
    [name] nvarchar(255) NULL,
    [number] nvarchar(255) NULL,
    [startTime] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'SchoolSchedulesScales') IS NULL
CREATE TABLE [SchoolSchedulesScales] (
    [idSchoolSchedulesScales] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [endDate] datetime NULL,
    [fridaySchoolSchedules] nvarchar(255) NULL,
    [idEmployees] uniqueidentifier NULL,
    [mondaySchoolSchedules] nvarchar(255) NULL,
    [saturdaySchoolSchedules] nvarchar(255) NULL,
    [startDate] datetime NULL,
    [sundaySchoolSchedules] nvarchar(255) NULL,
    [thursdaySchoolSchedules] nvarchar(255) NULL,
    [tuesdaySchoolSchedules] nvarchar(255) NULL,
    [updatedAt] datetime NULL,
    [wednesdaySchoolSchedules] nvarchar(255) NULL
)
 GO 
IF COL_LENGTH(N'Sectors', N'deletedAt') IS NULL ALTER TABLE [Sectors] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Sectors', N'idSectors') IS NULL ALTER TABLE [Sectors] ADD [idSectors] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Sectors', N'name') IS NULL ALTER TABLE [Sectors] ADD [name] nvarchar(255) NULL
 GO 
IF OBJECT_ID(N'Skill') IS NULL
CREATE TABLE [Skill] (
    [idSkill] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'Skill', N'idSkill') IS NULL ALTER TABLE [Skill] ADD [idSkill] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Skill', N'createdAt') IS NULL ALTER TABLE [Skill] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'Skill', N'deletedAt') IS NULL ALTER TABLE [Skill] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Skill', N'name') IS NULL ALTER TABLE [Skill] ADD [name] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Skill', N'updatedAt') IS NULL ALTER TABLE [Skill] ADD [updatedAt] datetime NULL
 GO 
IF OBJECT_ID(N'Statistics') IS NULL
CREATE TABLE [Statistics] (
    [idStatistics] uniqueidentifier NOT NULL PRIMARY KEY,
    [connectedDevices] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [deletedAt] datetime NULL,
    [employeesAbsences] nvarchar(max) NULL,
    [employeesExtraHours] nvarchar(max) NULL,
    [employeesFault] nvarchar(max) NULL,
    [employeesIn] nvarchar(max) NULL,
    [employeesLate] nvarchar(max) NULL,
    [employeesLateOut] nvarchar(max) NULL,
    [employeesOnBreak] nvarchar(max) NULL,
    [employeesOthers] nvarchar(max) NULL,
    [employeesVacation] nvarchar(max) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'SystemAudit') IS NULL
CREATE TABLE [SystemAudit] (
    [idSystemAudit] uniqueidentifier NOT NULL PRIMARY KEY,
    [app] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [deletedAt] datetime NULL,
    [descriptionEN] nvarchar(max) NULL,
    [descriptionES] nvarchar(max) NULL,
    [descriptionFR] nvarchar(max) NULL,
    [descriptionPT] nvarchar(max) NULL,
    [idSystemAuditType] uniqueidentifier NULL,
    [idUsers] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'SystemAuditType') IS NULL
CREATE TABLE [SystemAuditType] (
    [idSystemAuditType] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [resources] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'TaskManagement', N'code') IS NULL ALTER TABLE [TaskManagement] ADD [code] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'TaskManagement', N'deletedAt') IS NULL ALTER TABLE [TaskManagement] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'TaskManagement', N'idEmployees') IS NULL ALTER TABLE [TaskManagement] ADD [idEmployees] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'TaskManagement', N'idTaskManagement') IS NULL ALTER TABLE [TaskManagement] ADD [idTaskManagement] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'TaskManagement', N'name') IS NULL ALTER TABLE [TaskManagement] ADD [name] nvarchar(255) NULL
 GO 
IF OBJECT_ID(N'TaskManagementProduction') IS NULL
CREATE TABLE [TaskManagementProduction] (
    [idTaskManagementProduction] uniqueidentifier NOT NULL PRIMARY KEY,
    [average] float NULL,
    [countToPackageHours] bit NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [endDate] datetime NULL,
    [idEmployees] uniqueidentifier NULL,
    [idTaskManagement] uniqueidentifier NULL,
    [idTaskManagementUnits] uniqueidentifier NULL,
    [indexProduction] float NULL,
    [numberMinutes] float NULL,
    [observations] nvarchar(max) NULL,
    [packageHours] float NULL,
    [quantity] float NULL,
    [startDate] datetime NULL,
    [updatedAt] datetime NULL,
    [waste] float NULL
)
 GO 
IF OBJECT_ID(N'TaskManagementProductionUnfinished') IS NULL
CREATE TABLE [TaskManagementProductionUnfinished] (
    [idTaskManagementProductionUnfinished] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [endDate] nvarchar(255) NULL,
    [idEmployees] uniqueidentifier NULL,
    [idTaskManagement] uniqueidentifier NULL,
    [idTaskManagementUnits] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [number] nvarchar(255) NULL,
    [parent] nvarchar(255) NULL,
    [pause] int NULL,
    [quantity] float NULL,
    [startDate] nvarchar(255) NULL,
    [taskManagementName] nvarchar(255) NULL,
    [units] nvarchar(255) NULL,
    [updatedAt] datetime NULL,
    [waste] float NULL
)
 GO 
IF OBJECT_ID(N'TaskManagementProductionUnfinishedTime') IS NULL
CREATE TABLE [TaskManagementProductionUnfinishedTime] (
    [idTaskManagementProductionUnfinishedTime] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [endDate] nvarchar(255) NULL,
    [finished] nvarchar(255) NULL,
    [idTaskManagementProductionUnfinished] uniqueidentifier NULL,
    [startDate] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'TaskManagementProfile') IS NULL
CREATE TABLE [TaskManagementProfile] (
    [idTaskManagementProfile] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'TaskManagementProfile', N'idTaskManagementProfile') IS NULL ALTER TABLE [TaskManagementProfile] ADD [idTaskManagementProfile] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'TaskManagementProfile', N'createdAt') IS NULL ALTER TABLE [TaskManagementProfile] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'TaskManagementProfile', N'deletedAt') IS NULL ALTER TABLE [TaskManagementProfile] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'TaskManagementProfile', N'name') IS NULL ALTER TABLE [TaskManagementProfile] ADD [name] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'TaskManagementProfile', N'updatedAt') IS NULL ALTER TABLE [TaskManagementProfile] ADD [updatedAt] datetime NULL
 GO 
IF OBJECT_ID(N'TaskManagementUnits') IS NULL
CREATE TABLE [TaskManagementUnits] (
    [idTaskManagementUnits] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'TemperatureRecord') IS NULL
CREATE TABLE [TemperatureRecord] (
    [idTemperatureRecord] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [deletedAt] datetime NULL,
    [idDevices] uniqueidentifier NULL,
    [idEmployees] uniqueidentifier NULL,
    [temperature] float NULL,
    [type] int NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'TypeExtraHours') IS NULL
CREATE TABLE [TypeExtraHours] (
    [idTypeExtraHours] uniqueidentifier NOT NULL PRIMARY KEY,
    [code] nvarchar(50) NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(255) NULL,
    [factor] nvarchar(50) NULL,
    [name] nvarchar(255) NULL,
    [numberHours] int NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'TypeExtraHoursByCountry') IS NULL
CREATE TABLE [TypeExtraHoursByCountry] (
    [idTypeExtraHoursByCountry] uniqueidentifier NOT NULL PRIMARY KEY,
    [code] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [factor] nvarchar(255) NULL,
    [idCountry] uniqueidentifier NULL,
    [idTypeExtraHours] uniqueidentifier NULL,
    [numberHours] int NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'Users') IS NULL
CREATE TABLE [Users] (
    [idUsers] uniqueidentifier NOT NULL PRIMARY KEY,
    [active] bit NULL,
    [adminApproval] int NULL,
    [allReasonsAvailable] bit NULL,
    [allScalesAvailable] bit NULL,
    [allSectorsAvailable] bit NULL,
    [allowCloseTasks] bit NULL,
    [automaticApproval] bit NULL,
    [changePasswordNextLogin] bit NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [email] nvarchar(255) NULL,
    [idEmployees] uniqueidentifier NULL,
    [name] nvarchar(255) NULL,
    [need2FA] bit NULL,
    [notAppearOnSectorsAddMovements] bit NULL,
    [password] nvarchar(255) NULL,
    [phone] nvarchar(255) NULL,
    [showAllSectorOnSectorsAddMovements] bit NULL,
    [showAllTasks] bit NULL,
    [updatedAt] datetime NULL,
    [username] nvarchar(255) NULL,
    [usernameAD] nvarchar(255) NULL
)
 GO 
IF COL_LENGTH(N'Users', N'idUsers') IS NULL ALTER TABLE [Users] ADD [idUsers] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Users', N'active') IS NULL ALTER TABLE [Users] ADD [active] bit NULL
 GO 
IF COL_LENGTH(N'Users', N'adminApproval') IS NULL ALTER TABLE [Users] ADD [adminApproval] int NULL
 GO 
IF COL_LENGTH(N'Users', N'allReasonsAvailable') IS NULL ALTER TABLE [Users] ADD [allReasonsAvailable] bit NULL
 GO 
IF COL_LENGTH(N'Users', N'allScalesAvailable') IS NULL ALTER TABLE [Users] ADD [allScalesAvailable] bit NULL
 GO 
IF COL_LENGTH(N'Users', N'allSectorsAvailable') IS NULL ALTER TABLE [Users] ADD [allSectorsAvailable] bit NULL
 GO 
IF COL_LENGTH(N'Users', N'allowCloseTasks') IS NULL ALTER TABLE [Users] ADD [allowCloseTasks] bit NULL
 GO 
IF COL_LENGTH(N'Users', N'automaticApproval') IS NULL ALTER TABLE [Users] ADD [automaticApproval] bit NULL
 GO 
IF COL_LENGTH(N'Users', N'changePasswordNextLogin') IS NULL ALTER TABLE [Users] ADD [changePasswordNextLogin] bit NULL
 GO 
IF COL_LENGTH(N'Users', N'createdAt') IS NULL ALTER TABLE [Users] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'Users', N'deletedAt') IS NULL ALTER TABLE [Users] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Users', N'email') IS NULL ALTER TABLE [Users] ADD [email] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Users', N'idEmployees') IS NULL ALTER TABLE [Users] ADD [idEmployees] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'Users', N'name') IS NULL ALTER TABLE [Users] ADD [name] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Users', N'need2FA') IS NULL ALTER TABLE [Users] ADD [need2FA] bit NULL
 GO 
IF COL_LENGTH(N'Users', N'notAppearOnSectorsAddMovements') IS NULL ALTER TABLE [Users] ADD [notAppearOnSectorsAddMovements] bit NULL
 GO 
IF COL_LENGTH(N'Users', N'password') IS NULL ALTER TABLE [Users] ADD [password] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Users', N'phone') IS NULL ALTER TABLE [Users] ADD [phone] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Users', N'showAllSectorOnSectorsAddMovements') IS NULL ALTER TABLE [Users] ADD [showAllSectorOnSectorsAddMovements] bit NULL
 GO 
IF COL_LENGTH(N'Users', N'showAllTasks') IS NULL ALTER TABLE [Users] ADD [showAllTasks] bit NULL
 GO 
IF COL_LENGTH(N'Users', N'updatedAt') IS NULL ALTER TABLE [Users] ADD [updatedAt] datetime NULL
 GO 
IF COL_LENGTH(N'Users', N'username') IS NULL ALTER TABLE [Users] ADD [username] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Users', N'usernameAD') IS NULL ALTER TABLE [Users] ADD [usernameAD] nvarchar(255) NULL
 GO 
IF OBJECT_ID(N'UsersCostCenter') IS NULL
CREATE TABLE [UsersCostCenter] (
    [idUsersCostCenter] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idCostCenter] uniqueidentifier NULL,
    [idUsers] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'UsersDepartment') IS NULL
CREATE TABLE [UsersDepartment] (
    [idUsersDepartment] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idDepartment] uniqueidentifier NULL,
    [idUsers] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'UsersDepartment', N'idUsersDepartment') IS NULL ALTER TABLE [UsersDepartment] ADD [idUsersDepartment] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'UsersDepartment', N'createdAt') IS NULL ALTER TABLE [UsersDepartment] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'UsersDepartment', N'deletedAt') IS NULL ALTER TABLE [UsersDepartment] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'UsersDepartment', N'idDepartment') IS NULL ALTER TABLE [UsersDepartment] ADD [idDepartment] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'UsersDepartment', N'idUsers') IS NULL ALTER TABLE [UsersDepartment] ADD [idUsers] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'UsersDepartment', N'updatedAt') IS NULL ALTER TABLE [UsersDepartment] ADD [updatedAt] datetime NULL
 GO 
IF OBJECT_ID(N'UsersDevices') IS NULL
CREATE TABLE [UsersDevices] (
    [idUsersDevices] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idDevices] uniqueidentifier NULL,
    [idUsers] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'UsersFunctions') IS NULL
CREATE TABLE [UsersFunctions] (
    [idUsersFunctions] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idFunctions] uniqueidentifier NULL,
    [idUsers] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'UsersPasswordRequestChange') IS NULL
CREATE TABLE [UsersPasswordRequestChange] (
    [idUsersPasswordRequestChange] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idUsers] uniqueidentifier NULL,
    [passwordChanged] bit NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'UsersReasons') IS NULL
CREATE TABLE [UsersReasons] (
    [idUsersReasons] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idReasons] uniqueidentifier NULL,
    [idUsers] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'UsersRoles') IS NULL
CREATE TABLE [UsersRoles] (
    [idUsersRoles] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idRoles] uniqueidentifier NULL,
    [idUsers] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'UsersRoles', N'idUsersRoles') IS NULL ALTER TABLE [UsersRoles] ADD [idUsersRoles] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'UsersRoles', N'createdAt') IS NULL ALTER TABLE [UsersRoles] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'UsersRoles', N'deletedAt') IS NULL ALTER TABLE [UsersRoles] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'UsersRoles', N'idRoles') IS NULL ALTER TABLE [UsersRoles] ADD [idRoles] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'UsersRoles', N'idUsers') IS NULL ALTER TABLE [UsersRoles] ADD [idUsers] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'UsersRoles', N'updatedAt') IS NULL ALTER TABLE [UsersRoles] ADD [updatedAt] datetime NULL
 GO 
IF OBJECT_ID(N'UsersScales') IS NULL
CREATE TABLE [UsersScales] (
    [idUsersScales] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idUsers] uniqueidentifier NULL,
    [id_ScalesServices] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'UsersSectors') IS NULL
CREATE TABLE [UsersSectors] (
    [idUsersSectors] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idSectors] uniqueidentifier NULL,
    [idUsers] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF COL_LENGTH(N'UsersSectors', N'idUsersSectors') IS NULL ALTER TABLE [UsersSectors] ADD [idUsersSectors] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'UsersSectors', N'createdAt') IS NULL ALTER TABLE [UsersSectors] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'UsersSectors', N'deletedAt') IS NULL ALTER TABLE [UsersSectors] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'UsersSectors', N'idSectors') IS NULL ALTER TABLE [UsersSectors] ADD [idSectors] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'UsersSectors', N'idUsers') IS NULL ALTER TABLE [UsersSectors] ADD [idUsers] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'UsersSectors', N'updatedAt') IS NULL ALTER TABLE [UsersSectors] ADD [updatedAt] datetime NULL
 GO 
IF OBJECT_ID(N'UsersVerificationCode') IS NULL
CREATE TABLE [UsersVerificationCode] (
    [idUsersVerificationCode] uniqueidentifier NOT NULL PRIMARY KEY,
    [code] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idUsers] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'VacationsConfiguration') IS NULL
CREATE TABLE [VacationsConfiguration] (
    [idVacationsConfiguration] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [firstYear] int NULL,
    [lastYear] int NULL,
    [numberDaysToAdd] int NULL,
    [oneDayForEachMonthOfWork] int NULL,
    [twoDayForEachMonthOfWork] int NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'VacationsType') IS NULL
CREATE TABLE [VacationsType] (
    [idVacationsType] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [description] nvarchar(max) NULL,
    [name] nvarchar(255) NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'WorkResume') IS NULL
CREATE TABLE [WorkResume] (
    [idWorkResume] uniqueidentifier NOT NULL PRIMARY KEY,
    [absenceDescription] nvarchar(max) NULL,
    [absenceDescriptionCode] nvarchar(max) NULL,
    [absenceDescriptionDetails] nvarchar(max) NULL,
    [absenceDescriptionOnlyName] nvarchar(max) NULL,
    [absenceHours] int NULL,
    [absenceMinutes] int NULL,
    [backColor] nvarchar(255) NULL,
    [breakHours] datetime NULL,
    [changedSchedule] bit NULL,
    [closedState] bit NULL,
    [closedToEmployeesState] bit NULL,
    [comments] nvarchar(max) NULL,
    [compensation] nvarchar(255) NULL,
    [compensatoryBreak] datetime NULL,
    [compensatoryBreakSeconds] int NULL,
    [createdAt] datetime NULL,
    [date] datetime NULL,
    [deletedAt] datetime NULL,
    [driveHour] bit NULL CONSTRAINT [DF_WorkResume_driveHour] DEFAULT 0,
    [efectiveWorkHours] datetime NULL,
    [efectiveWorkHoursManual] bit NULL,
    [efectiveWorkHoursManualValue] datetime NULL,
    [endOfDay] datetime NULL,
    [existExceptions] bit NULL,
    [expectedBreakHours] datetime NULL,
    [expectedWorkHours] datetime NULL,
    [extraDiurnal] datetime NULL,
    [extraEnd] datetime NULL,
    [extraHours] datetime NULL,
    [extraHoursAproved] bit NULL,
    [extraHoursManual] bit NULL,
    [extraHoursManualValue] datetime NULL,
    [extraHoursToDisplay] nvarchar(255) NULL,
    [extraNight] datetime NULL,
    [extraNightEnd] datetime NULL,
    [extraNightStart] datetime NULL,
    [extraStart] datetime NULL,
    [fault] bit NULL,
    [fullEfectiveWorkHours] datetime NULL,
    [fundament] nvarchar(255) NULL,
    [hasAbsencesToApprove] bit NULL,
    [hasExceptions] bit NULL,
    [hasHoursPackageToApprove] bit NULL,
    [hasMovementsToApprove] bit NULL,
    [hasVacationsToApprove] bit NULL,
    [holidayAfter8h] datetime NULL,
    [holidayUntil8h] datetime NULL,
    [hoursPackage] datetime NULL,
    [idEmployee] uniqueidentifier NULL,
    [idSchedule] uniqueidentifier NULL,
    [isHoliday] bit NULL,
    [isPackageHoursDay] bit NULL,
    [isento] bit NULL,
    [late] bit NULL,
    [lateTime] datetime NULL,
    [m1] datetime NULL,
    [m10] datetime NULL,
    [m2] datetime NULL,
    [m3] datetime NULL,
    [m4] datetime NULL,
    [m5] datetime NULL,
    [m6] datetime NULL,
    [m7] datetime NULL,
    [m8] datetime NULL,
    [m9] datetime NULL,
    [meal] int NULL,
    [nightWork] datetime NULL,
    [observations] nvarchar(max) NULL,
    [onAbsences] bit NULL,
    [onVacancies] bit NULL,
    [removeBreakHour] bit NULL,
    [resumeInfo] nvarchar(max) NULL,
    [startOfDay] datetime NULL,
    [textColor] nvarchar(max) NULL,
    [updatedAt] datetime NULL,
    [validatedForExport] bit NULL CONSTRAINT [DF_WorkResume_validatedForExport] DEFAULT 0,
    [validationObs] nvarchar(255) NULL,
    [weeklyComplementaryBreakAfter8h] datetime NULL,
    [weeklyComplementaryBreakUntil8h] datetime NULL,
    [weeklyRequiredBreakAfter8h] datetime NULL,
    [weeklyRequiredBreakUntil8h] datetime NULL
)
 GO 
IF COL_LENGTH(N'WorkResume', N'idWorkResume') IS NULL ALTER TABLE [WorkResume] ADD [idWorkResume] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'absenceDescription') IS NULL ALTER TABLE [WorkResume] ADD [absenceDescription] nvarchar(max) NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'absenceDescriptionCode') IS NULL ALTER TABLE [WorkResume] ADD [absenceDescriptionCode] nvarchar(max) NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'absenceDescriptionDetails') IS NULL ALTER TABLE [WorkResume] ADD [absenceDescriptionDetails] nvarchar(max) NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'absenceDescriptionOnlyName') IS NULL ALTER TABLE [WorkResume] ADD [absenceDescriptionOnlyName] nvarchar(max) NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'absenceHours') IS NULL ALTER TABLE [WorkResume] ADD [absenceHours] int NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'absenceMinutes') IS NULL ALTER TABLE [WorkResume] ADD [absenceMinutes] int NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'backColor') IS NULL ALTER TABLE [WorkResume] ADD [backColor] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'breakHours') IS NULL ALTER TABLE [WorkResume] ADD [breakHours] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'changedSchedule') IS NULL ALTER TABLE [WorkResume] ADD [changedSchedule] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'closedState') IS NULL ALTER TABLE [WorkResume] ADD [closedState] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'closedToEmployeesState') IS NULL ALTER TABLE [WorkResume] ADD [closedToEmployeesState] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'comments') IS NULL ALTER TABLE [WorkResume] ADD [comments] nvarchar(max) NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'compensation') IS NULL ALTER TABLE [WorkResume] ADD [compensation] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'compensatoryBreak') IS NULL ALTER TABLE [WorkResume] ADD [compensatoryBreak] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'compensatoryBreakSeconds') IS NULL ALTER TABLE [WorkResume] ADD [compensatoryBreakSeconds] int NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'createdAt') IS NULL ALTER TABLE [WorkResume] ADD [createdAt] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'date') IS NULL ALTER TABLE [WorkResume] ADD [date] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'deletedAt') IS NULL ALTER TABLE [WorkResume] ADD [deletedAt] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'driveHour') IS NULL ALTER TABLE [WorkResume] ADD [driveHour] bit NULL CONSTRAINT [DF_WorkResume_driveHour] DEFAULT 0
 GO 
IF COL_LENGTH(N'WorkResume', N'efectiveWorkHours') IS NULL ALTER TABLE [WorkResume] ADD [efectiveWorkHours] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'efectiveWorkHoursManual') IS NULL ALTER TABLE [WorkResume] ADD [efectiveWorkHoursManual] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'efectiveWorkHoursManualValue') IS NULL ALTER TABLE [WorkResume] ADD [efectiveWorkHoursManualValue] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'endOfDay') IS NULL ALTER TABLE [WorkResume] ADD [endOfDay] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'existExceptions') IS NULL ALTER TABLE [WorkResume] ADD [existExceptions] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'expectedBreakHours') IS NULL ALTER TABLE [WorkResume] ADD [expectedBreakHours] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'expectedWorkHours') IS NULL ALTER TABLE [WorkResume] ADD [expectedWorkHours] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'extraDiurnal') IS NULL ALTER TABLE [WorkResume] ADD [extraDiurnal] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'extraEnd') IS NULL ALTER TABLE [WorkResume] ADD [extraEnd] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'extraHours') IS NULL ALTER TABLE [WorkResume] ADD [extraHours] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'extraHoursAproved') IS NULL ALTER TABLE [WorkResume] ADD [extraHoursAproved] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'extraHoursManual') IS NULL ALTER TABLE [WorkResume] ADD [extraHoursManual] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'extraHoursManualValue') IS NULL ALTER TABLE [WorkResume] ADD [extraHoursManualValue] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'extraHoursToDisplay') IS NULL ALTER TABLE [WorkResume] ADD [extraHoursToDisplay] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'extraNight') IS NULL ALTER TABLE [WorkResume] ADD [extraNight] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'extraNightEnd') IS NULL ALTER TABLE [WorkResume] ADD [extraNightEnd] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'extraNightStart') IS NULL ALTER TABLE [WorkResume] ADD [extraNightStart] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'extraStart') IS NULL ALTER TABLE [WorkResume] ADD [extraStart] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'fault') IS NULL ALTER TABLE [WorkResume] ADD [fault] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'fullEfectiveWorkHours') IS NULL ALTER TABLE [WorkResume] ADD [fullEfectiveWorkHours] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'fundament') IS NULL ALTER TABLE [WorkResume] ADD [fundament] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'hasAbsencesToApprove') IS NULL ALTER TABLE [WorkResume] ADD [hasAbsencesToApprove] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'hasExceptions') IS NULL ALTER TABLE [WorkResume] ADD [hasExceptions] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'hasHoursPackageToApprove') IS NULL ALTER TABLE [WorkResume] ADD [hasHoursPackageToApprove] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'hasMovementsToApprove') IS NULL ALTER TABLE [WorkResume] ADD [hasMovementsToApprove] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'hasVacationsToApprove') IS NULL ALTER TABLE [WorkResume] ADD [hasVacationsToApprove] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'holidayAfter8h') IS NULL ALTER TABLE [WorkResume] ADD [holidayAfter8h] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'holidayUntil8h') IS NULL ALTER TABLE [WorkResume] ADD [holidayUntil8h] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'hoursPackage') IS NULL ALTER TABLE [WorkResume] ADD [hoursPackage] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'idEmployee') IS NULL ALTER TABLE [WorkResume] ADD [idEmployee] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'idSchedule') IS NULL ALTER TABLE [WorkResume] ADD [idSchedule] uniqueidentifier NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'isHoliday') IS NULL ALTER TABLE [WorkResume] ADD [isHoliday] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'isPackageHoursDay') IS NULL ALTER TABLE [WorkResume] ADD [isPackageHoursDay] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'isento') IS NULL ALTER TABLE [WorkResume] ADD [isento] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'late') IS NULL ALTER TABLE [WorkResume] ADD [late] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'lateTime') IS NULL ALTER TABLE [WorkResume] ADD [lateTime] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'm1') IS NULL ALTER TABLE [WorkResume] ADD [m1] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'm10') IS NULL ALTER TABLE [WorkResume] ADD [m10] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'm2') IS NULL ALTER TABLE [WorkResume] ADD [m2] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'm3') IS NULL ALTER TABLE [WorkResume] ADD [m3] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'm4') IS NULL ALTER TABLE [WorkResume] ADD [m4] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'm5') IS NULL ALTER TABLE [WorkResume] ADD [m5] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'm6') IS NULL ALTER TABLE [WorkResume] ADD [m6] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'm7') IS NULL ALTER TABLE [WorkResume] ADD [m7] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'm8') IS NULL ALTER TABLE [WorkResume] ADD [m8] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'm9') IS NULL ALTER TABLE [WorkResume] ADD [m9] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'meal') IS NULL ALTER TABLE [WorkResume] ADD [meal] int NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'nightWork') IS NULL ALTER TABLE [WorkResume] ADD [nightWork] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'observations') IS NULL ALTER TABLE [WorkResume] ADD [observations] nvarchar(max) NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'onAbsences') IS NULL ALTER TABLE [WorkResume] ADD [onAbsences] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'onVacancies') IS NULL ALTER TABLE [WorkResume] ADD [onVacancies] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'removeBreakHour') IS NULL ALTER TABLE [WorkResume] ADD [removeBreakHour] bit NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'resumeInfo') IS NULL ALTER TABLE [WorkResume] ADD [resumeInfo] nvarchar(max) NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'startOfDay') IS NULL ALTER TABLE [WorkResume] ADD [startOfDay] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'textColor') IS NULL ALTER TABLE [WorkResume] ADD [textColor] nvarchar(max) NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'updatedAt') IS NULL ALTER TABLE [WorkResume] ADD [updatedAt] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'validatedForExport') IS NULL ALTER TABLE [WorkResume] ADD [validatedForExport] bit NULL CONSTRAINT [DF_WorkResume_validatedForExport] DEFAULT 0
 GO 
IF COL_LENGTH(N'WorkResume', N'validationObs') IS NULL ALTER TABLE [WorkResume] ADD [validationObs] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'weeklyComplementaryBreakAfter8h') IS NULL ALTER TABLE [WorkResume] ADD [weeklyComplementaryBreakAfter8h] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'weeklyComplementaryBreakUntil8h') IS NULL ALTER TABLE [WorkResume] ADD [weeklyComplementaryBreakUntil8h] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'weeklyRequiredBreakAfter8h') IS NULL ALTER TABLE [WorkResume] ADD [weeklyRequiredBreakAfter8h] datetime NULL
 GO 
IF COL_LENGTH(N'WorkResume', N'weeklyRequiredBreakUntil8h') IS NULL ALTER TABLE [WorkResume] ADD [weeklyRequiredBreakUntil8h] datetime NULL
 GO 
IF OBJECT_ID(N'WorkResumeExtraHours') IS NULL
CREATE TABLE [WorkResumeExtraHours] (
    [idWorkResumeExtraHours] uniqueidentifier NOT NULL PRIMARY KEY,
    [compensation] nvarchar(255) NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [extraEnd] datetime NULL,
    [extraHours] datetime NULL,
    [extraHoursApproved] bit NULL,
    [extraStart] datetime NULL,
    [fundament] nvarchar(255) NULL,
    [idWorkResume] uniqueidentifier NULL,
    [updatedAt] datetime NULL,
    [validationObs] nvarchar(255) NULL
)
 GO 
IF OBJECT_ID(N'Zones') IS NULL
CREATE TABLE [Zones] (
    [idZones] uniqueidentifier NOT NULL PRIMARY KEY,
    [active] bit NULL,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [endHour] datetime NULL,
    [idEmployees] nvarchar(max) NULL,
    [name] nvarchar(255) NULL,
    [radius] nvarchar(50) NULL,
    [startHour] datetime NULL,
    [updatedAt] datetime NULL
)
 GO 
IF OBJECT_ID(N'ZonesTaskManagement') IS NULL
CREATE TABLE [ZonesTaskManagement] (
    [idZonesTaskManagement] uniqueidentifier NOT NULL PRIMARY KEY,
    [createdAt] datetime NULL,
    [deletedAt] datetime NULL,
    [idTaskManagement] uniqueidentifier NULL,
    [idZones] uniqueidentifier NULL,
    [updatedAt] datetime NULL
)
 GO 
-- ==== SAP Brisalor export (010) ====
-- SAPBrisalorExport's SQL names the tables of another database, given here over the tables of this one:
-- departments is Department (id: its row number, number: its code), absence_reason_codes is Reasons
-- (id: its row number; with the supplementary, quantity and factor it reads), system_settings is the
-- parameter CompanyName (company). Its employees and schedules are BrisalorEmployees (Employees: id the
-- employee number, number the RH number, id_department the department's row number) and BrisalorSchedules (a row
-- of each employee's absence: its start day, employee, reason and times), which its data context
-- (FrameworkUtils.GetData) names so, as Employees and Schedules here are other tables.
 GO 
IF COL_LENGTH(N'Reasons', N'supplementary') IS NULL ALTER TABLE [Reasons] ADD [supplementary] nvarchar(255) NULL
 GO 
IF COL_LENGTH(N'Reasons', N'quantity') IS NULL ALTER TABLE [Reasons] ADD [quantity] decimal(10,2) NULL
 GO 
IF COL_LENGTH(N'Reasons', N'factor') IS NULL ALTER TABLE [Reasons] ADD [factor] nvarchar(255) NULL
 GO 
CREATE OR ALTER VIEW [departments] AS SELECT CAST(ROW_NUMBER() OVER (ORDER BY [createdAt], [idDepartment]) AS int) AS [id], [idDepartment], [name], [code] AS [number] FROM [Department]
 GO 
CREATE OR ALTER VIEW [absence_reason_codes] AS SELECT CAST(ROW_NUMBER() OVER (ORDER BY [createdAt], [idReasons]) AS int) AS [id], [idReasons], [name], [code], [supplementary], [quantity], [factor] FROM [Reasons]
 GO 
CREATE OR ALTER VIEW [system_settings] AS SELECT [value] AS [company] FROM [Parameters] WHERE [name] = N'CompanyName'
 GO 
CREATE OR ALTER VIEW [BrisalorEmployees] AS SELECT e.[number] AS [id], e.[name], CAST(NULL AS nvarchar(255)) AS [middle_name], CAST(NULL AS nvarchar(255)) AS [last_name], e.[rhEmployeeNumber] AS [number], d.[id] AS [id_department] FROM [Employees] e LEFT JOIN [departments] d ON d.[idDepartment] = e.[idDepartment] WHERE e.[deletedAt] IS NULL
 GO 
CREATE OR ALTER VIEW [BrisalorSchedules] AS SELECT a.[startDate] AS [date], e.[number] AS [id_employee], r.[id] AS [id_absence_reason_code], a.[startDate] AS [start_time], a.[startDate] AS [start_working_date], a.[endDate] AS [end_working_date] FROM [EmployeeAbsences] ea INNER JOIN [Absences] a ON a.[idAbsences] = ea.[idAbsences] INNER JOIN [Employees] e ON e.[idEmployees] = ea.[idEmployees] LEFT JOIN [absence_reason_codes] r ON r.[idReasons] = a.[idReasons] WHERE ea.[deletedAt] IS NULL AND a.[deletedAt] IS NULL
 GO 
-- ==== Task import (010) ====
-- ImportTasks' SQL names the tables of another database: Tasks, the task list it fills from a
-- spreadsheet (Number, Name, ExpectedHours, Observations), and Settings, whose UserTasks tells it to
-- match tasks by Observations rather than by ExpectedHours. They are tables of their own here
-- (TaskManagement holds the tasks of this database).
 GO 
IF OBJECT_ID(N'Tasks') IS NULL
CREATE TABLE [Tasks] (
    [idTasks_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [Number] nvarchar(255) NULL,
    [Name] nvarchar(255) NULL,
    [ExpectedHours] int NULL,
    [Observations] nvarchar(max) NULL
)
 GO 
IF OBJECT_ID(N'Settings') IS NULL
CREATE TABLE [Settings] (
    [idSettings_] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [UserTasks] bit NULL
)
 GO 
-- ==== Service (005) ====
-- Columns the service reads that the sections above lack: the terminal options LoadDevices reads from
-- Devices, the note it leaves on each imported terminal record, and the date the untreated task
-- movements are read in order of.
 GO 
IF COL_LENGTH(N'Devices', N'isIntegrated') IS NULL ALTER TABLE [Devices] ADD [isIntegrated] bit NULL
 GO 
IF COL_LENGTH(N'Devices', N'needCardConversion') IS NULL ALTER TABLE [Devices] ADD [needCardConversion] bit NULL
 GO 
IF COL_LENGTH(N'Devices', N'needSentTwoCards') IS NULL ALTER TABLE [Devices] ADD [needSentTwoCards] bit NULL
 GO 
IF COL_LENGTH(N'Devices', N'useGroups') IS NULL ALTER TABLE [Devices] ADD [useGroups] bit NULL
 GO 
IF COL_LENGTH(N'Devices', N'addHoursInDaylightSavings') IS NULL ALTER TABLE [Devices] ADD [addHoursInDaylightSavings] bit NULL
 GO 
IF COL_LENGTH(N'Devices', N'numberToAddTwoCards') IS NULL ALTER TABLE [Devices] ADD [numberToAddTwoCards] int NULL
 GO 
IF COL_LENGTH(N'TaskManagementMoviments', N'date') IS NULL ALTER TABLE [TaskManagementMoviments] ADD [date] datetime NULL
 GO 
IF COL_LENGTH(N'MovimentsFromDevice', N'description') IS NULL ALTER TABLE [MovimentsFromDevice] ADD [description] nvarchar(max) NULL
 GO 
IF COL_LENGTH(N'MovimentsFromDevice', N'updatedAt') IS NULL ALTER TABLE [MovimentsFromDevice] ADD [updatedAt] datetime NULL
 GO 
-- ==== Task exceptions (010) ====
-- EMPLOYEES_MOVIMENTS, which the task exceptions screen's SQL updates: the task movements (movements
-- with the code of a task) with the employee's number, the day and IO 1 for an entry (a task's start),
-- 0 for an exit (its stop); an IO set makes the movement a task's start or stop.
IF OBJECT_ID(N'EMPLOYEES_MOVIMENTS') IS NOT NULL DROP VIEW [EMPLOYEES_MOVIMENTS]
 GO 
CREATE VIEW [EMPLOYEES_MOVIMENTS] AS
SELECT m.idMoviments AS ID_MOVIMENTS, e.number AS ID_EMPLOYEES, CONVERT(datetime, CONVERT(date, m.date)) AS [DATE],
    CASE WHEN m.movimentType = '84d060d0-e5a8-45f9-b867-5f3553d9418c' THEN 1 ELSE 0 END AS IO
FROM [Moviments] m INNER JOIN [Employees] e ON m.idEmployee = e.idEmployees
WHERE m.deletedAt IS NULL AND m.workcode IN (SELECT code FROM [TaskManagement] WHERE deletedAt IS NULL)
 GO 
CREATE TRIGGER [EMPLOYEES_MOVIMENTS_UPDATE] ON [EMPLOYEES_MOVIMENTS] INSTEAD OF UPDATE AS
UPDATE [Moviments] SET movimentType = CASE WHEN (SELECT IO FROM inserted WHERE ID_MOVIMENTS = [Moviments].idMoviments) = 1 THEN '84d060d0-e5a8-45f9-b867-5f3553d9418c' ELSE '414bd01e-d4f4-4873-a2f2-30b748b36440' END, updatedAt = GETDATE()
WHERE idMoviments IN (SELECT i.ID_MOVIMENTS FROM inserted i INNER JOIN deleted d ON i.ID_MOVIMENTS = d.ID_MOVIMENTS WHERE i.IO <> d.IO)
 GO 
-- ==== Report designers (010) ====
-- ReportType, which the extra hours' report designers read (DataBaseSQLite.getDataRow): a report's
-- description and its layout file, under REPORTS in the reports' folder beside the program.
 GO 
IF OBJECT_ID(N'ReportType') IS NULL
CREATE TABLE [ReportType] (
    [idReportType] uniqueidentifier NOT NULL DEFAULT NEWID() PRIMARY KEY,
    [description] nvarchar(255) NULL,
    [ReportLayout] nvarchar(255) NULL
)
 GO 
