-- ==== Employees, devices and the 002 classes ====
-- Base rows of those tables: the parameters row, the movement types, alert types and the default
-- department, cost center, profile and the portal's own device (its punches) whose GUIDs the code
-- names (timetracklogic/src/Oids.cs), and the placeholders of the alerts' templates.
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [idParameters] = '0b2d4f8e-6a1c-4c3e-9f57-2a9d3c1e7b40')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('0b2d4f8e-6a1c-4c3e-9f57-2a9d3c1e7b40', N'IpServer', N'127.0.0.1', N'127.0.0.1', GETDATE())
 GO 
-- One row per parameter the logic reads (ParametersDto, named as Parameters.SaveParameters names it),
-- with the DTO's default: SaveParameters only updates the rows that exist.
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'SyncDevicesDate')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('201c9c23-3b12-520a-a8d7-22c63dbb3ed1', N'SyncDevicesDate', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'VerifyDataBaseConnection')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('3ad6c236-c053-50e5-a84a-a17b3072d513', N'VerifyDataBaseConnection', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AuthenticationTryPermited')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('af81db82-8ffd-58fa-ba7d-0cefe8a781e8', N'AuthenticationTryPermited', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'WebAccess')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('97faa056-996e-5f20-a04f-5c1ea39f0161', N'WebAccess', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'DefaultLookAndFeel')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5e8ee5c5-c015-5bd9-af1b-2023488b24f8', N'DefaultLookAndFeel', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'DiscountExtraHoursOnWorkHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('c662827c-503a-5e4c-9a9e-93fa0e9c22ff', N'DiscountExtraHoursOnWorkHours', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'CompanyLogo')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('1f5e15c7-5d2c-58fa-ab89-d82be6873a49', N'CompanyLogo', N'logologic.png', N'logologic.png', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'CompanyName')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('bae65dbd-8847-5cbc-bc3b-01a189e93f61', N'CompanyName', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'CompanyNIF')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('6ce155e4-9b89-5ede-b8f1-fe6ef8fdf5b3', N'CompanyNIF', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'CompanyAddress')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('3514f4d4-5198-5e7b-995d-fa83afac34fd', N'CompanyAddress', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'CompanyZipCode')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('ee3cba9d-512c-55c4-b7c5-603b679c5d0c', N'CompanyZipCode', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'CompanyCity')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('fd677877-d737-59cf-87e1-6750d5831772', N'CompanyCity', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'CompanyPhone')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('4034b4f4-3bf3-5fea-ae89-7ceff1386e11', N'CompanyPhone', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'CompanyFax')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('74d197ff-de28-53bb-89fb-5df5d408004c', N'CompanyFax', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'CompanyCountry')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('d9a95523-7125-5376-a991-2f8e6bebf16b', N'CompanyCountry', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'CompanyEmail')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('04bc8a92-0310-52ce-8a2a-376c1a60152c', N'CompanyEmail', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ManageIRS')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('0014ee6b-bf27-509a-afd7-4ff482d51967', N'ManageIRS', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'IgnoreHolidays')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('d5f2b750-df6a-5c3e-ae7a-91d309eb316b', N'IgnoreHolidays', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AutomaticAnalyseMovs')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('941561a0-1f21-5c2a-8f16-a7cd38740297', N'AutomaticAnalyseMovs', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AutomaticOutOnDayEnd')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('2af0cc90-65a3-5b13-b403-61a8a1c4259a', N'AutomaticOutOnDayEnd', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'SundayFaultsFD')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('c508be2f-82de-536a-805d-9f6f224f7582', N'SundayFaultsFD', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'GprsModule')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('2253e054-5dc1-5780-8552-886a9e365c18', N'GprsModule', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'GenerateExceptionsOnExtraHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('e2087a67-654d-5996-98b1-5c6b12ac3cf9', N'GenerateExceptionsOnExtraHours', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ScheduleEntryAndExitHourFixed')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('52fc9e9a-9ed8-504a-8c67-ab4e77ea960f', N'ScheduleEntryAndExitHourFixed', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'hiddeExtraHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('e2681ee3-10b5-5b33-aa69-20a674d51cdb', N'hiddeExtraHours', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'extraHour3030')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('0388a808-5108-5eaf-a0a7-4e60a0aab7b9', N'extraHour3030', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'RemoveLunchHour')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('1cc85c28-a868-580a-bead-d12434e9bfee', N'RemoveLunchHour', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'RemoveLunchHourIsent')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('cb7df75d-a180-558d-a47b-7c61a77aa6c8', N'RemoveLunchHourIsent', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'CheckMovsOnInit')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('2a50dea8-561b-5eda-acfd-58ef31538617', N'CheckMovsOnInit', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AutomaticRecalcData')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('4450e459-76fc-569d-b631-3b02c2a96715', N'AutomaticRecalcData', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ShowOnlyOneMovDay')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('2de334ef-0ba8-5dc9-a45d-3d95cea4c71a', N'ShowOnlyOneMovDay', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AllVacationsMarked')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b94d965f-85af-55e8-9d16-959d91da918e', N'AllVacationsMarked', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PreferenceTimeLimit')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('ee8ebf6c-d022-5205-a82f-e6a96b9f0937', N'PreferenceTimeLimit', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'SwitchTimeLimit')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b24ccfe5-a95f-5bc5-b366-9929805113a6', N'SwitchTimeLimit', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'DefaultHourPackage')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('767fb5a3-6038-5058-8294-e0628e429f5a', N'DefaultHourPackage', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'UseHourPackage')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('f6ce7715-164a-5f0a-8d90-5f8519399f2e', N'UseHourPackage', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageMaxDayMinutes')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('e0637a0a-46f5-5158-8a22-e2678065b1a0', N'HourPackageMaxDayMinutes', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageMaxMonthMinutes')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b2bf3cca-d528-5088-9b72-f47755d4dbdb', N'HourPackageMaxMonthMinutes', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageMaxMonthPass')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('38bbc49f-13b3-53c3-981b-6e896f0a0271', N'HourPackageMaxMonthPass', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageMaxQuarterPass')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5ae595cf-6528-5d3d-a111-1a3c563242ea', N'HourPackageMaxQuarterPass', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageUseAutomaticallyAbsences')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('bca01d4d-4777-5496-912d-c9a358b01c82', N'HourPackageUseAutomaticallyAbsences', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageUseAutomaticallyDelays')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('f2a095d3-69cc-53be-bc51-031a4ea916a1', N'HourPackageUseAutomaticallyDelays', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageDifferentValueSunday')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('7c7b9068-12c9-55c9-80e0-679006ea0d65', N'HourPackageDifferentValueSunday', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageFullDaySunday')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('920056f7-0eee-5abe-b544-8bacec7ecdcb', N'HourPackageFullDaySunday', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageHalfDaySunday')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('80b5099a-c442-5ca1-ae60-5be32619cfb9', N'HourPackageHalfDaySunday', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageFixedValueSunday')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('1a7433e4-b008-5876-9e8f-9f6de36a970e', N'HourPackageFixedValueSunday', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageFixedValueSundayMinutes')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('8c713898-067a-5afb-a4f1-20befb928706', N'HourPackageFixedValueSundayMinutes', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageMinDayMinutes')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('377ed690-f60c-5e59-b020-1253f46517a8', N'HourPackageMinDayMinutes', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageRoundValues')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('c2de2133-f45d-5a6f-9b55-93ec7e425621', N'HourPackageRoundValues', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageRoundValuesBlock')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('91eca112-8070-5a99-a03f-e1bddc72ea8c', N'HourPackageRoundValuesBlock', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageRoundLower')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('4bdb7428-1a67-5c37-9c1f-43a9a358ae89', N'HourPackageRoundLower', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageRoundHigher')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('cc15006d-bc69-5ed5-b74f-e467e064ec26', N'HourPackageRoundHigher', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackagePermitDiscountFullDayOfAbsence')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('bfd2d35f-0496-5c5d-af38-0b57fb9dfc68', N'HourPackagePermitDiscountFullDayOfAbsence', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageShowExtraHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('8cf1aad9-d931-53ca-a4ba-fecebe77740c', N'HourPackageShowExtraHours', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageFullDayHoliday')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5ee4e762-f44a-5490-ae34-90148d9ddfd7', N'HourPackageFullDayHoliday', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ExtraHoursDiscountTolerancePeriod')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('1f84d211-3f58-5a70-b482-20829a92ea44', N'ExtraHoursDiscountTolerancePeriod', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AbsenceInNotFullWork')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('2a8db5b8-3459-5e6c-8fd5-d0beaa2517ad', N'AbsenceInNotFullWork', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'IgnoreExtraHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('11c1494c-9796-5008-969a-350c42c06d8d', N'IgnoreExtraHours', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'FaultInCaseOfLateEntryOrEarlyExit')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b4097fdf-bf17-5ce5-bd44-040a8a6aacb1', N'FaultInCaseOfLateEntryOrEarlyExit', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'FaultInCaseOfLateEntryOrEarlyExitBreaks')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('be289022-e1da-517a-8f5f-e590b6aeff33', N'FaultInCaseOfLateEntryOrEarlyExitBreaks', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'FaultInCaseOfMissingFixedSchedule')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('4579ec1e-509e-504a-a605-1449c2eb9111', N'FaultInCaseOfMissingFixedSchedule', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ToleranceCountToLateEntry')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('dfa1bdca-8705-57c9-960d-02b6634f6897', N'ToleranceCountToLateEntry', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'BreakCountToLateTime')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('aaaa3244-00df-57d4-a9e1-35f3a1521fc9', N'BreakCountToLateTime', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AllDaysInReports')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('03a3012a-480c-5590-ac4c-9742d13b6d4c', N'AllDaysInReports', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'DiscountOneHourDinnerAfter20h')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('8b9968d1-41d5-5d44-aa4d-a2eb2157a910', N'DiscountOneHourDinnerAfter20h', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'DiscountAbsencesFromExpectedHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('0764b0a7-e4ce-5f64-a1ef-225eecaa19ff', N'DiscountAbsencesFromExpectedHours', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ShowAddMovimentsPage')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('ed358de5-5ffb-5cbc-b9ed-9a0ff8d75b76', N'ShowAddMovimentsPage', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'DiscountVacationsIfWork')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('fae8ade8-671f-50b8-9e5b-e0168fb3afde', N'DiscountVacationsIfWork', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HoursPackageAutomaticallyApproved')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('e860c6b0-8f63-510d-b0f9-36ce44afc1d1', N'HoursPackageAutomaticallyApproved', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HoursPackageNegativeValues')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('f8b1d141-dc9e-5976-9f8e-3ac34b02550b', N'HoursPackageNegativeValues', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MaxLateMonth')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('03e58457-8baf-5b5c-a831-9972982f13d6', N'MaxLateMonth', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ShowAbsencesColor')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('68ed1796-fa4e-5a67-b2eb-1eff3ff205c0', N'ShowAbsencesColor', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'VacationsWithoutSchedule')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('6ad2a7c4-32a2-5509-9cb1-46cd25cc7823', N'VacationsWithoutSchedule', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'NeedApprovedBySuperior')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('c78ef8c2-6ec2-5520-aa4b-7a47e9e6ee18', N'NeedApprovedBySuperior', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MaxExtraHoursWorkDays')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('c54a6f02-449d-5cd5-8f68-3254e82db1d6', N'MaxExtraHoursWorkDays', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MaxExtraHoursNotWorkDays')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('2c1e326a-cc66-5937-91ce-7d64a938f7d9', N'MaxExtraHoursNotWorkDays', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MaxExtraHoursWeek')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('6aca638b-264d-59a5-8737-35ee95044bbd', N'MaxExtraHoursWeek', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MaxExtraHoursMonth')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('060926ca-4e68-53b4-a4ab-fc5cf3aa571d', N'MaxExtraHoursMonth', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MaxExtraHoursYear')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5507d3ad-a4d4-5f2e-b486-765ef1536bc5', N'MaxExtraHoursYear', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ExtraHoursSundayFullTime')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('e3114efd-efd7-5d7d-b624-47abc39582ec', N'ExtraHoursSundayFullTime', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'TaskManagementIndexType')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('f8886561-e745-5ae2-893e-fc4c2a9c5ba8', N'TaskManagementIndexType', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'TaskManagementIndexValue')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5ae997f9-f08b-54ca-826e-0de02e518c12', N'TaskManagementIndexValue', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PlaySounds')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5b8ae218-e4be-5ac7-ba2b-74a159a3f276', N'PlaySounds', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'RoundParamExtraHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b5fb9bec-91c2-53ae-b2fd-152625e120f1', N'RoundParamExtraHours', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AutoLoadUSBfingers')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('ba0b61cc-c756-528c-aa40-8daed99965e5', N'AutoLoadUSBfingers', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AlwaysDiscountLateTime')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('ec2072ea-51f3-5be9-a521-7dfeccc749f8', N'AlwaysDiscountLateTime', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MinTimeForExtraHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('6e11146f-f340-5f66-9c18-984552f88c30', N'MinTimeForExtraHours', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageFirstToExtraHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('4946a581-9c1d-557c-a0ce-07755dff7fb2', N'HourPackageFirstToExtraHours', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageFirstToPackageHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('910809ea-4b31-5a33-b027-7fc7713df36f', N'HourPackageFirstToPackageHours', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HoursPackagePercent')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('c8e9d5de-1a3c-596e-9e9e-2d825f80ead4', N'HoursPackagePercent', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ExtraHoursOnSundayGoesNormal')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('409d17ef-d896-53e0-ab1b-85647c0dcc58', N'ExtraHoursOnSundayGoesNormal', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ExtraHoursOnSaturdayGoesNormal')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('20e2cf85-ba77-5dc8-a04d-bf28ae778888', N'ExtraHoursOnSaturdayGoesNormal', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ExtraHoursOnHolidaysGoesNormal')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('7d620f24-0fb9-5a4e-aa36-719457b1158c', N'ExtraHoursOnHolidaysGoesNormal', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'TasksAreExportedAsEmployees')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('0c4c7c78-7eef-525e-a441-d47e44f74a92', N'TasksAreExportedAsEmployees', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ToleranceForAssigningTasksToEmployees')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('f58a8922-81f4-5178-b97f-56101282cd58', N'ToleranceForAssigningTasksToEmployees', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'UseLocalTime')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('3184df82-84ad-51b1-9f0a-63e674e25bb9', N'UseLocalTime', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AllowTaskMode')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('1fd5632b-7c70-5903-b5c8-c6587d3d272a', N'AllowTaskMode', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageMaxDayMinutesNegative')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('6264308b-4d67-5b3a-aa96-424cfcb92d14', N'HourPackageMaxDayMinutesNegative', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageMaxMonthMinutesNegative')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('0c57ee81-49dd-54f7-9830-95c88d983b0d', N'HourPackageMaxMonthMinutesNegative', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AllowMultiSelect')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b1ef42fd-3421-5c16-9865-23543bdf6a41', N'AllowMultiSelect', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'CompensatoryBreakCalculatedThroughRestHoursBetweenShifts')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('cb15399e-112e-5ded-a180-2495acbc35d8', N'CompensatoryBreakCalculatedThroughRestHoursBetweenShifts', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ValueToDiscountFromExtraHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('4b991257-e205-5633-b8ad-68b56f4c4388', N'ValueToDiscountFromExtraHours', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'IgnoreCoordinates')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('a4759eaa-5098-5ddd-b57b-e53e66b4f4aa', N'IgnoreCoordinates', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'RequiredApprovalMovementsOutsideSchedule')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('4b5a891e-0107-5d18-9f86-0a30a1d77b4b', N'RequiredApprovalMovementsOutsideSchedule', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'RejectedMovementsOutsideScheduleCreateMovementOnSchedule')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('a2794622-2192-5f99-934d-1941fc575179', N'RejectedMovementsOutsideScheduleCreateMovementOnSchedule', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageNumberOfMinutesToAccumulateForEachExtraHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('a5cc76d3-f9f2-550e-9971-cade7291634a', N'HourPackageNumberOfMinutesToAccumulateForEachExtraHours', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageOnlyUnroundedTimeOfExtraHoursCounts')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b860dc0d-9dc4-575f-a731-9f6a36611521', N'HourPackageOnlyUnroundedTimeOfExtraHoursCounts', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageFirstHourPercentage')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('d5e42199-7ce4-59b4-a13b-353ba1c28855', N'HourPackageFirstHourPercentage', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageSecondHourPercentage')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('41a35710-cec0-51e4-a200-27fd9a6c6738', N'HourPackageSecondHourPercentage', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageThirdHourPercentage')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('62d505de-08d5-5691-92ba-b517f553c603', N'HourPackageThirdHourPercentage', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageSaturdayPercentage')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('eea99898-67c0-5357-9a7e-c67661b2ec23', N'HourPackageSaturdayPercentage', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageSundayPercentage')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('45f1bb1d-1461-57d5-a57b-d67795d38505', N'HourPackageSundayPercentage', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageHolidayPercentage')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('e9933f1f-b579-5678-89f4-e32224eb025d', N'HourPackageHolidayPercentage', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('2972a3fa-cf92-5c8a-9779-232f4482feac', N'AllWorkingTimeOutsideTheSchedulePeriodIsConsideredExtraHours', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageNeedEmployeeJustification')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('93735a05-1fd5-57a1-b754-005e52509c0e', N'HourPackageNeedEmployeeJustification', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ToleranceNightWork')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b08b4f71-ff0c-5d2e-84f8-649a9fd5b48a', N'ToleranceNightWork', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'TimeToRemoveOnDayWithoutSchedule')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b0fddfbf-6b77-51e5-ba3f-43551606a2fa', N'TimeToRemoveOnDayWithoutSchedule', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MinWorkTimeOnDayWithoutScheduleToRemoveTime')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('a93d9137-e408-57f7-b8ad-09633cbe6c1d', N'MinWorkTimeOnDayWithoutScheduleToRemoveTime', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MachinesSelectedInSectorsMovements')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('36639cca-bf81-5da6-a816-2273dd93d34a', N'MachinesSelectedInSectorsMovements', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageHolidayFixedValue')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('ccac0bc0-bcb6-5a75-9544-bd42c9008a10', N'HourPackageHolidayFixedValue', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageHolidayMinTimeToUseFixedValue')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('7ecc0d0f-2d45-5d29-a1bd-002ed91293a2', N'HourPackageHolidayMinTimeToUseFixedValue', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'RoundExtraHoursUp')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('c1d93f84-a4e6-5b84-9585-0671f8002e7c', N'RoundExtraHoursUp', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HolidayAsNormalDayIfEmployeeHasSchedule')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('de70122f-5a7e-5773-8da5-9b9b4d7661ea', N'HolidayAsNormalDayIfEmployeeHasSchedule', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'OnlyShowToRolesOnlyIsDataDaysWithErrors')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('702f6d8c-d467-5d34-bf5e-d5bc2f660d90', N'OnlyShowToRolesOnlyIsDataDaysWithErrors', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'NeedTaskManagementSectorsMovementsApproval')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('48c1e90c-dd60-5d59-93c0-29b1323e6343', N'NeedTaskManagementSectorsMovementsApproval', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'NeedMobileTaskManagementMovementsApproval')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b2ff59b1-8a8b-5c32-bf33-2524baaef9ac', N'NeedMobileTaskManagementMovementsApproval', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AutomaticallyApproveTaskManagementMovementsAfterXDays')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('250ae42b-c622-5741-bcf6-f01de45c359c', N'AutomaticallyApproveTaskManagementMovementsAfterXDays', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'TimeBeforeOrAfterScheduleAsDayOff')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('a0f92c9f-c147-5900-a78c-1578a95475a3', N'TimeBeforeOrAfterScheduleAsDayOff', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'RequiredObservationOnMobile')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('ef38d020-1026-57b6-8442-8e98e6f37090', N'RequiredObservationOnMobile', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AllowCanteenMode')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('14736cf8-9939-57d1-ab92-f56031449593', N'AllowCanteenMode', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AddAbsenceIfNoBreakMovements')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('aea32bdc-075c-5ef4-a4f7-127f6231e68b', N'AddAbsenceIfNoBreakMovements', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AutomaticMovements')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('465e2905-5eeb-5839-977c-a296c708f128', N'AutomaticMovements', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AutomaticTaskMovements')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('7c7e565d-238f-591f-bb9f-cb6763fcc676', N'AutomaticTaskMovements', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AutomaticMovementsInBackGround')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5a131721-6251-59b3-94ca-03af463072f8', N'AutomaticMovementsInBackGround', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MinimumDistanceCheckAutomaticMovements')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('77125753-b19a-5fae-b1f6-37432c8d2ba3', N'MinimumDistanceCheckAutomaticMovements', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MinimumTimeCheckAutomaticMovements')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('ba279481-9369-5b46-b802-a74f6c694252', N'MinimumTimeCheckAutomaticMovements', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MinimumWokTimeToCountMeal')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('38072e61-686c-5014-b95d-1488c82e8c43', N'MinimumWokTimeToCountMeal', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MinimumWokTimeOnDayOffToCountMeal')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('e53be175-9f10-52d0-8ac5-5a34b0da947f', N'MinimumWokTimeOnDayOffToCountMeal', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AddAbsenceIfBreakLongerThanDuration')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('9a887d20-e7ab-52a4-a489-b51a15825ee1', N'AddAbsenceIfBreakLongerThanDuration', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ApprovalByLevels')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('07e8c557-d496-5b8e-a12c-9941547129e1', N'ApprovalByLevels', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ApprovalByLevelsVacations')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('1684fe8f-4415-57d4-a0bf-bc4e80498ba8', N'ApprovalByLevelsVacations', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ApprovalByLevelsAbsences')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5ae6b6cc-2747-5d7c-a7b2-95a0ffb6a034', N'ApprovalByLevelsAbsences', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ApprovalByLevelsMoviments')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('a29f2178-b5ca-5202-9508-01750ffe027f', N'ApprovalByLevelsMoviments', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'NumberDaysRaiseApprovalLevel')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b1166746-1283-5d6e-9247-c4dc6403fd27', N'NumberDaysRaiseApprovalLevel', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'RequiredNumberOfApprovals')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('61912557-9380-551f-9f04-ef43783ea726', N'RequiredNumberOfApprovals', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'NumberOfApprovals')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('94d3a8a0-540b-585a-92d7-8ea31dbce826', N'NumberOfApprovals', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ApprovalVacationsRequired')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('de6288d2-d52a-5383-9b82-8819db6a116c', N'ApprovalVacationsRequired', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ApprovalAbsencesRequired')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('831f432a-c3f6-54c9-ab24-45248e9862d5', N'ApprovalAbsencesRequired', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ApprovalMovimentsRequired')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5928f6f6-4a1c-544e-b279-4b389e40b0d9', N'ApprovalMovimentsRequired', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ApprovalExtraHoursRequired')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('164e4df9-edfd-5e94-b3b3-0c28d63b5912', N'ApprovalExtraHoursRequired', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ApprovalNewEmployeesRequired')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('25be6881-769c-530c-8a5d-4780efd7e089', N'ApprovalNewEmployeesRequired', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ApprovalEditEmployeesRequired')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('4d9ac98b-96ac-5aad-86bf-36ef052982c6', N'ApprovalEditEmployeesRequired', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ApprovalDeleteEmployeesRequired')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('e7ebe880-7313-5de9-a9fd-057b920af325', N'ApprovalDeleteEmployeesRequired', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'TimeBetweenAccessMovs')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('dbac9ad3-e4b9-5231-8a3e-84783a0a4254', N'TimeBetweenAccessMovs', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AutomaticApproveSystemFaults')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('c2471b9b-0e6d-585f-ad34-7b00bfbb28f8', N'AutomaticApproveSystemFaults', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'WorkHoursOnlyInScheduleTime')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('7d9bd4b5-666f-518c-a83f-678d0932c78e', N'WorkHoursOnlyInScheduleTime', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ApprovalLevelUp')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('7c5a43e1-de4b-53f1-88f7-783df4dc56fd', N'ApprovalLevelUp', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AbsenceInNotApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('7226649f-8167-5997-9169-c4746eb7ce41', N'AbsenceInNotApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AccessTimeMovimentWithWorkCode')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('37ebd621-bf50-5679-8ced-376e2463902b', N'AccessTimeMovimentWithWorkCode', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'TimeIgnoreTaskMovs')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('ff5ca17b-1f49-5c57-bb53-6b669660074b', N'TimeIgnoreTaskMovs', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AutomaticCloseTask')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('1d89f8ac-33ce-526e-b88a-f30a8e53c3f3', N'AutomaticCloseTask', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AutomaticStartAssiduity')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('2183fb18-3575-56b9-a48d-54d827e8f0f7', N'AutomaticStartAssiduity', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('867aa008-9c8f-535b-ac88-4837b6ad6ce9', N'HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'FullEffectiveHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('d8c1e601-edfd-5338-b1e0-84be2ab8ce10', N'FullEffectiveHours', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'IgnoreMovimentsDateGreaterThanToday')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('42f08334-30f8-52ac-811f-631af91b579b', N'IgnoreMovimentsDateGreaterThanToday', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'NeedToBeInZoneForMovimentsBeAccepted')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('c3090d47-2ecc-59c3-8bfa-40bf409b31bd', N'NeedToBeInZoneForMovimentsBeAccepted', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'IgnoreSecondsOfMovements')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5e280c68-f53d-57b1-b6a3-e4ceca33ccac', N'IgnoreSecondsOfMovements', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'LoginAD')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('dca84853-6833-578c-810a-3722e259e03c', N'LoginAD', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'SendToCloud')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b64a904c-aa4a-59d3-9645-742e1c3d1aed', N'SendToCloud', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'UseMonitor')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('c0570803-3baf-5905-937a-8275fbaf0925', N'UseMonitor', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageNotCountNightWork')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('4246d311-a8d2-5cc8-889b-80f6bdd7404d', N'HourPackageNotCountNightWork', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MinExtraHoursWorkDays')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('fc099cfd-cf91-5790-8476-09b18eca9ee9', N'MinExtraHoursWorkDays', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MaxAbsencesWorkDays')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('af613293-f039-5fc5-868f-d5b4875ef8e4', N'MaxAbsencesWorkDays', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'TypologyExtraHoursOnlyOnDaysWithoutSchedule')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('dce537ba-3471-505e-89aa-decd88960b0a', N'TypologyExtraHoursOnlyOnDaysWithoutSchedule', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AddMonthlyAbsence')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('f290d9f1-e78b-5ef8-96ff-f6bba7642530', N'AddMonthlyAbsence', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MovimentsDashboardShowOnlyLastMov')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('6401b0bc-b47a-590e-a221-ce5389ce6b41', N'MovimentsDashboardShowOnlyLastMov', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MovimentsDashBoardNumberDays')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('bf894f39-eac2-5e75-b31c-5f39c2f05af8', N'MovimentsDashBoardNumberDays', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'StartDayOfPeriod')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('8718b17f-71f2-58cc-8fc5-6016aa85846b', N'StartDayOfPeriod', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'NumberOfDaysToChangePeriod')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('69c6fa04-3bf6-5423-ab65-221ed5076979', N'NumberOfDaysToChangePeriod', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AllowEmployeesChangeBackVacations')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('d7f1b890-4747-51ac-957a-d04dc93a893a', N'AllowEmployeesChangeBackVacations', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'SmtpSsl')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('89c53fbc-bc81-518d-9dfe-f6bd966da82d', N'SmtpSsl', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'SmtpUseCredentials')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('0f35b18e-21f3-5d70-8e2b-b7f9288e5f14', N'SmtpUseCredentials', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'SmtpTimeout')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('44f70e99-53e0-5610-8218-cd3e6d6755d2', N'SmtpTimeout', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'Need2FA')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('20e42bc5-bc0c-5ee8-a010-a5e2f66bbcf3', N'Need2FA', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'NumberMinutes2FA')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('35e01391-17b3-53cf-9a32-fa5c7b2c461b', N'NumberMinutes2FA', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'Send2FAByEmail')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5dfeb7d0-35d8-57d8-a459-b73209f1e62a', N'Send2FAByEmail', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'Send2FABySMS')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('18447853-37b8-5587-adff-66446025bb88', N'Send2FABySMS', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'SmtpRelay')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('aff9d6f6-29d3-5c66-82d9-7f7c15fb710c', N'SmtpRelay', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'SendEmailsInHtml')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('7f1b3845-8336-5561-a68d-39540ea30a77', N'SendEmailsInHtml', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalUseDemo')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('36e037fb-9947-5858-9d6b-8873f872f70b', N'PortalUseDemo', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalHideExtraHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('36c4bd53-ba26-5168-88bf-b406472cae6b', N'PortalHideExtraHours', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalHalfDayVacations')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('977fe5f9-3e9c-5ef7-a1b2-e90faf9dc179', N'PortalHalfDayVacations', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalUnmarkVacations')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5b597175-8972-5adf-8d99-d0c31ef2b814', N'PortalUnmarkVacations', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalShowBirthdays')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('d15788cf-ec7c-5122-9a5f-8fe01fbfee59', N'PortalShowBirthdays', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalShow3NamesBirthday')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b8b999c3-2440-56d7-8441-ae614e4a5ef9', N'PortalShow3NamesBirthday', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalOnlyViewPersonalData')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('f18dc7c0-cf10-56bc-ac37-164d6a4e5496', N'PortalOnlyViewPersonalData', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalDateBirthAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('f20afa3b-5e73-5b95-9021-4b7f404900ac', N'PortalDateBirthAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalGenderAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('7dac37d4-6026-5084-a0ad-ce40fe87438d', N'PortalGenderAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalMaritalStatusAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('1fa6d6c3-6f17-5a16-bad6-e81e08f1a259', N'PortalMaritalStatusAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalIdentityTicketAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('c2556c59-78b5-5d20-b6ac-cdabf91e8640', N'PortalIdentityTicketAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalIdentityTicketDateAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('15f1d142-4046-51ae-bec9-0eee1e71edd3', N'PortalIdentityTicketDateAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalIdentityTicketCityAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('174fcbcc-fab6-59f8-aa58-839c9c40b4e3', N'PortalIdentityTicketCityAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalFiscalNumberAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('a663b0c6-6679-55c5-93f1-1e0562a72624', N'PortalFiscalNumberAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalSocialSecurityAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('61f2183c-801f-5fdb-a559-51ac2c0451ef', N'PortalSocialSecurityAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalPassportNumberAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('53889c01-4256-5dff-b8df-ccb1596bafa0', N'PortalPassportNumberAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalDependenceNumberAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('9269e565-8c7e-568f-a0ad-bbb7ec00c88f', N'PortalDependenceNumberAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalNumberOfChildsAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('ae806185-ccea-5264-8990-f86fa202a308', N'PortalNumberOfChildsAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalNationalityAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b469367b-7e3c-502f-bf0d-27a540703035', N'PortalNationalityAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalAcademicDegreeAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('82682c11-cef3-5d5a-acb0-9516edc4740b', N'PortalAcademicDegreeAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalNibAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('ac94974d-3aaf-5837-9b27-70ed804da439', N'PortalNibAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalAddressAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('883288fa-dec6-538f-ba4b-2978259bccb5', N'PortalAddressAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalPostalCodeAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5b4daecc-0a3e-5e66-a7c1-26bd59fd6315', N'PortalPostalCodeAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalCityAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('8162593e-cd5a-5509-89c3-43c357b59098', N'PortalCityAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalPersonalHousePhoneAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('1a19ffdb-b35b-56e1-a6a3-6a30009d50f4', N'PortalPersonalHousePhoneAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalPersonalMobilePhoneAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('f32f2c68-937a-58ef-8852-cb789c44a0ac', N'PortalPersonalMobilePhoneAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalPersonalEmailAutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('fa083d5e-43d1-51c5-8ffe-9c233fa84faa', N'PortalPersonalEmailAutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalEmergencyName1AutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('c9ac48f9-9e4f-5835-9f98-12396533b3c0', N'PortalEmergencyName1AutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalEmergencyPhone1AutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('49501067-49c8-5271-afbf-8bc33f3e70df', N'PortalEmergencyPhone1AutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalEmergencyName2AutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b6ba8300-ec1d-5546-8464-e53f2a53a260', N'PortalEmergencyName2AutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalEmergencyPhone2AutomaticApprove')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('fa226da3-21d7-5417-90cb-366bc02a2892', N'PortalEmergencyPhone2AutomaticApprove', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalShowInfoHumanResources')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('4f4e4981-5306-53a2-87c9-69e80a13897a', N'PortalShowInfoHumanResources', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalShowWidgetAlerts')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('80d21363-aa8b-52e0-a507-91c8db16f2f7', N'PortalShowWidgetAlerts', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalShowWidgetNews')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('49700ea6-1dd4-5433-91fe-6a488ce80dca', N'PortalShowWidgetNews', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalShowWidgetMoviments')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('970a1215-765a-53a5-b6be-e2bfffa464f9', N'PortalShowWidgetMoviments', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalShowWidgetOccupation')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('8e865eb2-7384-574b-aff1-14acecc9b0b6', N'PortalShowWidgetOccupation', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalShowWidgetContingents')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('ee07bdc5-79d5-5a52-bc8e-c18978741022', N'PortalShowWidgetContingents', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalShowWidgetDevices')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('4ebf1a1a-0f61-567b-91e8-aa28888df7c4', N'PortalShowWidgetDevices', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalShowWidgetMail')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('90a87042-54f5-5597-a618-695bb7d1711e', N'PortalShowWidgetMail', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalShowWidgetAudit')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('64a5f0c5-9148-56f5-87ab-5ee8879f1b6a', N'PortalShowWidgetAudit', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalShowWidgetComms')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b4177f87-50f8-5ed2-85f9-885ec1651774', N'PortalShowWidgetComms', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalShowWidgetOccupationDevice')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('069ec937-01a5-57b0-a990-e58e96a29dde', N'PortalShowWidgetOccupationDevice', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalShowWidgetExceptions')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('da609626-c80b-5999-b3dd-7dfbda5028f1', N'PortalShowWidgetExceptions', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalShowWidgetOccupationZones')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('517af317-5d07-5037-a75b-987a2817954b', N'PortalShowWidgetOccupationZones', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'LimitDepartmentVacations')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('a7691d12-1c1f-57da-a017-ac76fdfbebdc', N'LimitDepartmentVacations', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'TimeMovementsClassifiedWithWorkCode')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('99f70ff2-a4d9-5a6e-af51-1855ffa29b2a', N'TimeMovementsClassifiedWithWorkCode', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ApprovalOlderVacationsRequired')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('66565ff2-5bb0-557b-83cd-3f98ecfb4750', N'ApprovalOlderVacationsRequired', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'VacationsDifferentColorsWhenMovements')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5a48276b-2bc4-5af5-a180-901afdd2a847', N'VacationsDifferentColorsWhenMovements', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'VacationsAlertsWhenMovements')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('cf2f60da-2fae-50aa-88c2-fe0edf5c8192', N'VacationsAlertsWhenMovements', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'DontAllowCancelApprovedVacations')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('e4bf3968-16e1-578f-9957-698be47eb5f0', N'DontAllowCancelApprovedVacations', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ApprovalByLevelsExtraHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('344f1827-5bf1-506e-945a-debf22c0cfc3', N'ApprovalByLevelsExtraHours', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MovementsInToleranceCountToWork')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('a63f0c3b-dad7-5347-ba65-e04df2765312', N'MovementsInToleranceCountToWork', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ShowExpectedHoursInAllReportDays')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('8ae18b1d-1b29-521e-8e84-fec5b75c672d', N'ShowExpectedHoursInAllReportDays', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'MovementsInBreakToleranceCountToWork')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('a67fa3f7-d9ca-506e-9b79-20587172b81f', N'MovementsInBreakToleranceCountToWork', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AllowSelectAllEmployeesInMobileMultipleMovements')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('c7a0a8df-be34-56b4-b6d5-b72669a8f1fb', N'AllowSelectAllEmployeesInMobileMultipleMovements', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AddAbsencesAndExtraHoursInExemptSchedules')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('bcc02033-3bd3-5056-9ce2-ad000ebe1cd0', N'AddAbsencesAndExtraHoursInExemptSchedules', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'NumberOfMonthsToKeepInEticadataTasksIntegration')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('bf76751d-6042-5e1d-a570-540c5198db3e', N'NumberOfMonthsToKeepInEticadataTasksIntegration', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'IgnoreAllMovimentsBetweenSeconds')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5aa15c90-1839-50c0-858c-f8a80f72cb77', N'IgnoreAllMovimentsBetweenSeconds', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ShowDetailedInformationInOutMobileMovements')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5cf4c3c9-1174-5df3-9c7a-376eccfebeaf', N'ShowDetailedInformationInOutMobileMovements', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'UseScheduleTimeIfMovementsInTolerancePeriod')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('1064cb09-ff13-5316-bd82-05a2caece001', N'UseScheduleTimeIfMovementsInTolerancePeriod', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'RemoveToleranceTimeFromExtraHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5aee493a-64ad-594e-9ad9-eaffc8817b97', N'RemoveToleranceTimeFromExtraHours', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'RoundEffectiveWork')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('628b1e08-9bbd-5903-ab7d-3a582df56fca', N'RoundEffectiveWork', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'RoundEffectiveWorkUp')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('0b636f1a-405b-56cb-b4b8-4128fcf79709', N'RoundEffectiveWorkUp', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'RoundEffectiveWorkTime')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('47969113-3cfe-5714-bdd0-6fc615d03608', N'RoundEffectiveWorkTime', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'RoundTaskWork')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('f45821d7-cfbc-50a3-92b7-323161b03cfa', N'RoundTaskWork', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'RoundTaskWorkUp')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('378f864d-f6da-5c9b-93b0-281e3be7d372', N'RoundTaskWorkUp', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'RoundTaskWorkTime')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('973b809a-11f8-5379-9ba2-c68346afd2d0', N'RoundTaskWorkTime', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ShowActiveDirectoryLoginPage')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('f2d2b684-0b5e-52d2-aeb5-de6eacf1d01e', N'ShowActiveDirectoryLoginPage', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ShowRhNumberInsteadNumberOnReports')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('46dc0887-b618-5923-b2ad-3e1f138457cf', N'ShowRhNumberInsteadNumberOnReports', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AllowToSendWarningsToAll')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('c750090c-c7ce-51a0-9b12-93b160202bc3', N'AllowToSendWarningsToAll', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'EmployeesOnlyEditWarningsCreatedByThem')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('108543f9-8211-5fb0-8c3a-e4ada80917a0', N'EmployeesOnlyEditWarningsCreatedByThem', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'OnlyAppearWarningsCreatedAndSentToEmployee')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('a38c8c73-6afb-5d3d-9219-8c1f127f74e6', N'OnlyAppearWarningsCreatedAndSentToEmployee', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ToleranceTimeDoesNotCountToEffectiveHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('55566499-dfef-5d24-95d8-0ea14a18a3ef', N'ToleranceTimeDoesNotCountToEffectiveHours', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ShowEmployeesDepartmentInAllReports')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('9e45d8b0-4bfa-5722-8d0a-f98ae06f7e00', N'ShowEmployeesDepartmentInAllReports', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AllowMultipleTasksSimultaneously')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('e69ca39f-37b4-51c4-bc2e-2c2da684f323', N'AllowMultipleTasksSimultaneously', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'RequiredMaterialRequestOptions')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('08288521-7d72-5407-88e0-4c69d4242a8f', N'RequiredMaterialRequestOptions', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'NumberDaysToJustifyAbsences')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('d5148615-3aed-5c58-91d8-81f0c14eaabc', N'NumberDaysToJustifyAbsences', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'AddFullDayAbsenceOnMaxLate')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('3fd56126-4b43-5106-8554-0ca581ea93c2', N'AddFullDayAbsenceOnMaxLate', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'TimeBetweenMovs')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('50a5fd27-b5e3-5541-8b56-53d42fb8e5a7', N'TimeBetweenMovs', N'5', N'5', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'VacationsDays')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('d25a1330-bad1-5190-8f32-045e11c8a55c', N'VacationsDays', N'22', N'22', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'VacationsCode')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('92f2f08d-5f10-5e50-86ce-06d5eb2770db', N'VacationsCode', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'GprsPort')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('4b1c1d9d-aa5e-5b48-80b0-d652e0dd45b1', N'GprsPort', N'4368', N'4368', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'TimeCheckMovs')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('fe5cee62-15fc-5941-8f80-1c1286415933', N'TimeCheckMovs', N'2000-01-01 00:00:00', N'2000-01-01 00:00:00', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourToChangeDay')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('f7d99a38-3ef9-5068-b6d9-ae4ebb36d4ec', N'HourToChangeDay', N'2000-01-01 00:00:00', N'2000-01-01 00:00:00', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'NrTryConnectionDevices')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('7b5c716e-2599-5c66-bac3-b737aab35331', N'NrTryConnectionDevices', N'3', N'3', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ScalesPublishDay')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('82d2e1a7-f42d-52ad-9ec6-d87e71e0b685', N'ScalesPublishDay', N'1', N'1', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ServerPort')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('6b5c7a1b-5f32-5c36-a233-8c0c40106863', N'ServerPort', N'8217', N'8217', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageDayToUse')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('55663708-9739-502f-82dc-83aefe1394bb', N'HourPackageDayToUse', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageDayToUseNegative')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('3840099d-50e7-58d4-a06e-220e5f63d2d4', N'HourPackageDayToUseNegative', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'BalanceType')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('9bb61a03-109e-5be4-bd4c-15423d9100bf', N'BalanceType', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'NightWorkCode')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('621b0b2a-b9a8-5f7c-85a5-28d07e5c9ff1', N'NightWorkCode', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'DoNotCountExtraHoursBefore')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('e254cbbe-e28b-5afe-bc06-fa78a72c88aa', N'DoNotCountExtraHoursBefore', N'2000-01-01 00:00:00', N'2000-01-01 00:00:00', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'initHourNightShift')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b7546a31-1422-5a14-a161-e77e39e171b4', N'initHourNightShift', N'2000-01-01 00:00:00', N'2000-01-01 00:00:00', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'endHourNightShift')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('a6dd5489-27b9-510f-8c7a-b1da944f8fd6', N'endHourNightShift', N'2000-01-01 00:00:00', N'2000-01-01 00:00:00', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'timeCheckBefore')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('26af596a-cf8a-5167-8e4a-9899f8457a01', N'timeCheckBefore', N'10', N'10', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PathBackupDB')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('01d854e1-23c2-5744-92e0-0d1dda16826c', N'PathBackupDB', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'DBName')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('c3d13a69-add5-52f2-87cb-c34b75cfeb61', N'DBName', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'GmtTime')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('e20d8700-376a-51af-953e-c629c5763d7e', N'GmtTime', N'GMT Standard Time', N'GMT Standard Time', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'DefaultSchedule')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('2f947170-3907-5a30-86c3-a7d92ceba14b', N'DefaultSchedule', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('1bda2ac0-1ab8-554a-9831-c45289fb74bd', N'HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'VacationsTextColor')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('2cb32724-e577-5c58-9282-b1eea1f786c1', N'VacationsTextColor', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'VacationsBackColor')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('2fcde796-6a8b-587d-a8aa-99cbebe14ce8', N'VacationsBackColor', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'DescriptionToAppearInDaysWithoutSchedule')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('c54c1a71-22ab-52cb-82ac-19350e390d88', N'DescriptionToAppearInDaysWithoutSchedule', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'WeekendsBackColor')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('94e33cf7-89f0-5892-9765-ccb343e073bf', N'WeekendsBackColor', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'WeekendsTextColor')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('a02d9c3e-3fad-5a18-92e2-c03cebddf12c', N'WeekendsTextColor', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HolidaysBackColor')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b4130629-285a-5fc4-95e3-23726542770d', N'HolidaysBackColor', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HolidaysTextColor')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('ed14235d-c27d-5274-a817-2f42f47f4563', N'HolidaysTextColor', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ExceptionsBackColor')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('acc1357f-d91c-5b15-8fc9-e4cb16ac0628', N'ExceptionsBackColor', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ExceptionsTextColor')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('aa0cfa8a-af57-5b91-b5d8-e721e2a57592', N'ExceptionsTextColor', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ApprovalsBackColor')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('aa310f3f-86d0-545a-b0ba-90291ade4902', N'ApprovalsBackColor', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ApprovalsTextColor')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('52659bd6-550a-5892-b8bf-0a111225d571', N'ApprovalsTextColor', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'SmtpPort')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('8e5f65ec-cd8a-5e8c-8c6e-ca476cb471f5', N'SmtpPort', N'25', N'25', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'SmtpServer')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('587ac85d-5304-5a46-a2e2-ece9ddf0e060', N'SmtpServer', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'SmtpLogin')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('1abdf7e6-650f-5aba-91a9-f7def36e2ab6', N'SmtpLogin', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'SmtpPassword')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('3972bd3d-d94e-53f9-ac52-da3ec1c17b96', N'SmtpPassword', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'SmtpEmail')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('f1027380-f425-5fb7-aa62-1e755cbe4e4a', N'SmtpEmail', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'SmtpName')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('8b349bd7-c45b-5b22-b34c-4ba4174529c5', N'SmtpName', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'PortalPasswordRegex')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('ae220c67-eb7f-58a4-a5ed-8598f3b38152', N'PortalPasswordRegex', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'VacationsTextColorWhenMovements')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('56433ff0-dbc3-5be0-893a-d1a0f1ab6d77', N'VacationsTextColorWhenMovements', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'VacationsBackColorWhenMovements')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('4e2b367a-9658-558b-ad6b-1e4e315d140f', N'VacationsBackColorWhenMovements', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'CustomReportHeaderText')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('df519686-a7fb-597a-90d3-cf6a71d3bbaf', N'CustomReportHeaderText', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'DateOfNextProofOfLife')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('6239195c-ca09-5f78-9fda-6146855deb02', N'DateOfNextProofOfLife', N'2999-01-01 00:00:00', N'2999-01-01 00:00:00', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'DefaultDomainName')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('2675a69f-2aba-5f2b-a4c7-8b4758908472', N'DefaultDomainName', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'ShowBirthdayInformation')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('c70e6254-a0eb-59f0-b480-87d40783d372', N'ShowBirthdayInformation', N'True', N'True', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'DefaultShowPopupsVacations')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('60fc65b3-fca2-5d97-aa7a-a772514e0268', N'DefaultShowPopupsVacations', N'True', N'True', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'FirstDayOfProcessingExtraHoursUntilAndAfterLimit')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('6ddb6ff9-5e4c-5037-bc27-dd6da9130c09', N'FirstDayOfProcessingExtraHoursUntilAndAfterLimit', N'1', N'1', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [MovimentsType] WHERE [idMovimentsType] = '47dbbf47-5a16-4c7b-85eb-f85f88e83cce')
INSERT INTO [MovimentsType] ([idMovimentsType], [name], [description], [createdAt]) VALUES ('47dbbf47-5a16-4c7b-85eb-f85f88e83cce', N'Entry Work', N'Entry Work', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [MovimentsType] WHERE [idMovimentsType] = '15fdeb65-f005-4af2-bce3-b65007b2044a')
INSERT INTO [MovimentsType] ([idMovimentsType], [name], [description], [createdAt]) VALUES ('15fdeb65-f005-4af2-bce3-b65007b2044a', N'Exit Work', N'Exit Work', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [MovimentsType] WHERE [idMovimentsType] = 'e1129b5a-e175-4e50-8a4c-01a4f89d5a53')
INSERT INTO [MovimentsType] ([idMovimentsType], [name], [description], [createdAt]) VALUES ('e1129b5a-e175-4e50-8a4c-01a4f89d5a53', N'Entry After Break', N'Entry After Break', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [MovimentsType] WHERE [idMovimentsType] = '0570cc01-35b1-4060-a64b-dc047fcb5276')
INSERT INTO [MovimentsType] ([idMovimentsType], [name], [description], [createdAt]) VALUES ('0570cc01-35b1-4060-a64b-dc047fcb5276', N'Exit For Break', N'Exit For Break', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [MovimentsType] WHERE [idMovimentsType] = 'efbee471-0088-4938-b963-2d3ef7b63a55')
INSERT INTO [MovimentsType] ([idMovimentsType], [name], [description], [createdAt]) VALUES ('efbee471-0088-4938-b963-2d3ef7b63a55', N'Entry Extra Hours', N'Entry Extra Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [MovimentsType] WHERE [idMovimentsType] = '537680e4-965b-4464-a75d-9571fca36bb5')
INSERT INTO [MovimentsType] ([idMovimentsType], [name], [description], [createdAt]) VALUES ('537680e4-965b-4464-a75d-9571fca36bb5', N'Exit Extra Hours', N'Exit Extra Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [MovimentsType] WHERE [idMovimentsType] = '5ff956ea-5919-43d4-98b9-b3d27ff32067')
INSERT INTO [MovimentsType] ([idMovimentsType], [name], [description], [createdAt]) VALUES ('5ff956ea-5919-43d4-98b9-b3d27ff32067', N'Not Classified', N'Not Classified', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [MovimentsType] WHERE [idMovimentsType] = '9143b070-d77b-4109-9998-0f3fa0d3e3f6')
INSERT INTO [MovimentsType] ([idMovimentsType], [name], [description], [createdAt]) VALUES ('9143b070-d77b-4109-9998-0f3fa0d3e3f6', N'Exit To Exterior Work', N'Exit To Exterior Work', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [MovimentsType] WHERE [idMovimentsType] = '85c61383-cda8-4aed-a743-0a4c2c2eb03b')
INSERT INTO [MovimentsType] ([idMovimentsType], [name], [description], [createdAt]) VALUES ('85c61383-cda8-4aed-a743-0a4c2c2eb03b', N'Entry After Exterior Work', N'Entry After Exterior Work', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [MovimentsType] WHERE [idMovimentsType] = '36fed3ea-aede-4fa4-b826-b2e647d372b4')
INSERT INTO [MovimentsType] ([idMovimentsType], [name], [description], [createdAt]) VALUES ('36fed3ea-aede-4fa4-b826-b2e647d372b4', N'Access Allowed', N'Access Allowed', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [MovimentsType] WHERE [idMovimentsType] = '1915450a-6903-4e24-9bfc-ef107adb1c11')
INSERT INTO [MovimentsType] ([idMovimentsType], [name], [description], [createdAt]) VALUES ('1915450a-6903-4e24-9bfc-ef107adb1c11', N'Access Denied', N'Access Denied', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [MovimentsType] WHERE [idMovimentsType] = '84d060d0-e5a8-45f9-b867-5f3553d9418c')
INSERT INTO [MovimentsType] ([idMovimentsType], [name], [description], [createdAt]) VALUES ('84d060d0-e5a8-45f9-b867-5f3553d9418c', N'Task Start', N'Task Start', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [MovimentsType] WHERE [idMovimentsType] = '414bd01e-d4f4-4873-a2f2-30b748b36440')
INSERT INTO [MovimentsType] ([idMovimentsType], [name], [description], [createdAt]) VALUES ('414bd01e-d4f4-4873-a2f2-30b748b36440', N'Task Stop', N'Task Stop', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = 'f2c5c798-6c3f-45f2-b943-00db280ca1a1')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('f2c5c798-6c3f-45f2-b943-00db280ca1a1', N'Approved Rejected Info', N'Approved Rejected Info', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '99212d54-b58a-46dd-9ea5-1459cf96f003')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('99212d54-b58a-46dd-9ea5-1459cf96f003', N'Month Faults', N'Month Faults', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '85651ab8-fb3b-4f41-b106-16970aef36bf')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('85651ab8-fb3b-4f41-b106-16970aef36bf', N'Month Extra Hours', N'Month Extra Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '85c40452-0eb8-40b8-a3b1-2ab9791e5391')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('85c40452-0eb8-40b8-a3b1-2ab9791e5391', N'Late Limite', N'Late Limite', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '3aea44ce-39e5-4fba-b13c-4493a5fb3071')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('3aea44ce-39e5-4fba-b13c-4493a5fb3071', N'Consecutives Lates', N'Consecutives Lates', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '47234c52-0764-42ae-8202-55e6d168c81e')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('47234c52-0764-42ae-8202-55e6d168c81e', N'Package Hours Available', N'Package Hours Available', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = 'a3c091dd-6fb4-44cd-9ee7-561ff38df8e2')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('a3c091dd-6fb4-44cd-9ee7-561ff38df8e2', N'Day Extra Hours', N'Day Extra Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '3610e268-2b8a-44ae-9ece-647569501c4a')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('3610e268-2b8a-44ae-9ece-647569501c4a', N'Year Extra Hours', N'Year Extra Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '76fb09a9-5686-4a33-931c-6aa55d710ecc')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('76fb09a9-5686-4a33-931c-6aa55d710ecc', N'Consecutive Faults', N'Consecutive Faults', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = 'cd5df96e-2a65-42b7-9369-7dde78d2419a')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('cd5df96e-2a65-42b7-9369-7dde78d2419a', N'Reports Availaible', N'Reports Availaible', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = 'd22cd6a4-51f5-4ad0-b1bf-921ac7d277c5')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('d22cd6a4-51f5-4ad0-b1bf-921ac7d277c5', N'Documents Ending', N'Documents Ending', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '7406a2d9-1f29-4953-8228-e6620f73b735')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('7406a2d9-1f29-4953-8228-e6620f73b735', N'Documents Not Filled', N'Documents Not Filled', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = 'a09ef9a1-0b2a-45eb-a11d-9d55572efee1')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('a09ef9a1-0b2a-45eb-a11d-9d55572efee1', N'Employees Vacations Faults', N'Employees Vacations Faults', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '27e955cd-6bda-4490-96e9-c1e7c53a4f1d')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('27e955cd-6bda-4490-96e9-c1e7c53a4f1d', N'Year Faults', N'Year Faults', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '27e955cd-6bda-4490-96e9-c1e7c53a4f1e')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('27e955cd-6bda-4490-96e9-c1e7c53a4f1e', N'Moviment Failure', N'Moviment Failure', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '27e955cd-6bda-4490-96e9-c1e7c53a4f1f')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('27e955cd-6bda-4490-96e9-c1e7c53a4f1f', N'Month Late', N'Month Late', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '520c60be-a294-4a5d-a37a-e2b20fafb567')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('520c60be-a294-4a5d-a37a-e2b20fafb567', N'Mark Vacations', N'Mark Vacations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '48dedf33-5a46-4842-a112-01c15a3f46bb')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('48dedf33-5a46-4842-a112-01c15a3f46bb', N'Approve Vacations', N'Approve Vacations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = 'c843159b-7162-46b3-93fa-6620b5e95190')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('c843159b-7162-46b3-93fa-6620b5e95190', N'Mark Absences', N'Mark Absences', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = 'b73c72d0-0f94-44cd-8a1c-74c43cf1f3fc')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('b73c72d0-0f94-44cd-8a1c-74c43cf1f3fc', N'Approve Abences', N'Approve Abences', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '6534b33a-e945-432a-90fa-645669c3eb03')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('6534b33a-e945-432a-90fa-645669c3eb03', N'Mark Moviments', N'Mark Moviments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '9b2888f4-b719-4c9c-9201-3964eab4e3e6')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('9b2888f4-b719-4c9c-9201-3964eab4e3e6', N'Approve Moviments', N'Approve Moviments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = 'c9426b24-ab5c-4660-a798-914547a27bd3')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('c9426b24-ab5c-4660-a798-914547a27bd3', N'Reactivation', N'Reactivation', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = 'b8641594-5837-4310-bd12-a21d1ccc7c5d')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('b8641594-5837-4310-bd12-a21d1ccc7c5d', N'Annuity', N'Annuity', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '773eaf06-ac37-4f37-b3e3-e32aef851850')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('773eaf06-ac37-4f37-b3e3-e32aef851850', N'Birthday', N'Birthday', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '18ef1359-54ce-4099-ba75-6ad3ed7779d7')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('18ef1359-54ce-4099-ba75-6ad3ed7779d7', N'Monthly Payment', N'Monthly Payment', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '956b1344-83c3-4a40-bdb6-8fb4583d92e8')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('956b1344-83c3-4a40-bdb6-8fb4583d92e8', N'Untrained Days', N'Untrained Days', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = 'cc298845-8754-4c4b-9227-28c1364be6db')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('cc298845-8754-4c4b-9227-28c1364be6db', N'Schedule Failure', N'Schedule Failure', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = 'ffcf7be3-257b-488b-bca7-2fea19a3353e')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('ffcf7be3-257b-488b-bca7-2fea19a3353e', N'Late', N'Late', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = 'ffcf7be3-257b-488b-bca7-2fea19a3353f')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('ffcf7be3-257b-488b-bca7-2fea19a3353f', N'Week Schedule Failure', N'Week Schedule Failure', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f09')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f09', N'Home Years', N'Home Years', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f10')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f10', N'Visitor Register', N'Visitor Register', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f11')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f11', N'Access On Unauthorized Doors', N'Access On Unauthorized Doors', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f12')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f12', N'Immediate Late', N'Immediate Late', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f13')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f13', N'Network Failure', N'Network Failure', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f14')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f14', N'Fixed Schedule Failure', N'Fixed Schedule Failure', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f15')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f15', N'Portal Warnings', N'Portal Warnings', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f16')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f16', N'Temperature', N'Temperature', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f17')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f17', N'Movements With Reasons', N'Movements With Reasons', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f18')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f18', N'Immediate When Movements Outside Schedule', N'Immediate When Movements Outside Schedule', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f19')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f19', N'Immediate When Missing Movements On Schedule', N'Immediate When Missing Movements On Schedule', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f20')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f20', N'Info Of Schedule', N'Info Of Schedule', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f21')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f21', N'Unmark Vacations', N'Unmark Vacations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f22')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f22', N'Moviment Missing', N'Moviment Missing', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f23')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f23', N'Movements Tasks To Be Approved', N'Movements Tasks To Be Approved', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f24')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f24', N'Immediate Moviment Failure', N'Immediate Moviment Failure', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f25')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f25', N'Proof Of Life Approaching Date', N'Proof Of Life Approaching Date', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f26')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f26', N'Proof Of Life Suspended', N'Proof Of Life Suspended', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f27')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f27', N'Proof Of Life Success', N'Proof Of Life Success', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f28')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f28', N'Vacations Exceeded', N'Vacations Exceeded', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f29')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f29', N'Travel Break Year Limit', N'Travel Break Year Limit', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f30')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f30', N'Travel Break Days Without Break', N'Travel Break Days Without Break', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f31')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f31', N'Travel Break Outside Home Area', N'Travel Break Outside Home Area', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f32')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f32', N'Count People Minimun People', N'Count People Minimun People', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f33')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f33', N'Count People Maximun People', N'Count People Maximun People', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f34')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f34', N'No Movements Until Entry Tolerance', N'No Movements Until Entry Tolerance', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f35')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f35', N'No Movements In Work Day', N'No Movements In Work Day', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsType] WHERE [idAlertType] = '08d8268f-7d1f-4cc5-9380-0238302a9f36')
INSERT INTO [AlertsType] ([idAlertType], [name], [description], [createdAt]) VALUES ('08d8268f-7d1f-4cc5-9380-0238302a9f36', N'Entry Exit Dependencies', N'Entry Exit Dependencies', GETDATE())
 GO 
-- The placeholders the alerts' templates may use (Utils.replaceStringTemplates) and what each becomes:
-- the portal's AddAlerts lists them, the back office's DetailAlerts adds one to a body.
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e800')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e800', N'#name#', N'The employee''s name (a visitor''s, for the visitors'' alerts); the service''s employee alerts give it as #value4#', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e801')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e801', N'#number#', N'The employee''s number; the service''s employee alerts give it as #value2#', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e802')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e802', N'#rhEmployeeNumber#', N'The employee''s HR number', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e803')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e803', N'#department#', N'The employee''s department; the service''s employee alerts give it as #value1#', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e804')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e804', N'#date#', N'The day of the occurrence', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e805')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e805', N'#hour#', N'The hour of the occurrence', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e806')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e806', N'#movimentFailure#', N'The type of the movement missing in the day', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e807')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e807', N'#alertLimit#', N'The alert''s limit (days, hours or times)', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e808')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e808', N'#hoursTotal#', N'The hours counted (extra hours, late hours)', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e809')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e809', N'#daysTotal#', N'The days counted (lates in a row, days with extra hours, faults)', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e80a')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e80a', N'#documentType#', N'The employee''s data left empty (NIF, CC/BI, address, ...)', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e80b')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e80b', N'#approvedDeleted#', N'Approved or Disapproved', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e80c')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e80c', N'#url#', N'The portal''s page of the request', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e80d')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e80d', N'#device#', N'The terminal''s name', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e80e')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e80e', N'#listOfDates#', N'The vacation days to approve or delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e80f')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e80f', N'#portalUrl#', N'The portal''s address', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e810')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e810', N'#notes#', N'The entry tolerance of the employee''s schedule (hh:mm)', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e811')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e811', N'#absencesVacationsMovements#', N'What the request is (absence, vacations, movement) or the dependant''s entry or exit', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e812')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e812', N'#reason#', N'The absence''s reason (the requests'' alerts); the employee''s e-mail (the service''s employee alerts)', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e813')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e813', N'#value1#', N'The employee''s department (the service''s employee alerts)', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e814')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e814', N'#value2#', N'The employee''s number (the service''s employee alerts)', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e815')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e815', N'#value3#', N'The employee''s mobile phone (the service''s employee alerts)', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e816')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e816', N'#value4#', N'The employee''s name (the service''s employee alerts)', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e817')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e817', N'#value5#', N'The employee''s company phone (the service''s employee alerts)', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [AlertsEmailTemplates] WHERE [idAlertsEmailTemplates] = '77e378e3-c942-4eb1-a997-b16a4647e818')
INSERT INTO [AlertsEmailTemplates] ([idAlertsEmailTemplates], [name], [value], [createdAt]) VALUES ('77e378e3-c942-4eb1-a997-b16a4647e818', N'#value6#', N'Empty (no alert gives it)', GETDATE())
 GO 
-- The rules of the services' scales whose GUIDs the code names (the portal's AddServices).
IF NOT EXISTS (SELECT * FROM [ScalesRules] WHERE [idScalesRules] = '8dad6c65-83f4-4890-a8e4-e6164ab7daa0')
INSERT INTO [ScalesRules] ([idScalesRules], [name]) VALUES ('8dad6c65-83f4-4890-a8e4-e6164ab7daa0', N'Weekly hours')
 GO 
IF NOT EXISTS (SELECT * FROM [ScalesRules] WHERE [idScalesRules] = '8dad6c65-83f4-4890-a8e4-e6164ab7daa1')
INSERT INTO [ScalesRules] ([idScalesRules], [name]) VALUES ('8dad6c65-83f4-4890-a8e4-e6164ab7daa1', N'Monthly hours')
 GO 
IF NOT EXISTS (SELECT * FROM [ScalesRules] WHERE [idScalesRules] = '8dad6c65-83f4-4890-a8e4-e6164ab7daa2')
INSERT INTO [ScalesRules] ([idScalesRules], [name]) VALUES ('8dad6c65-83f4-4890-a8e4-e6164ab7daa2', N'Hours of rest between shifts')
 GO 
IF NOT EXISTS (SELECT * FROM [ScalesRules] WHERE [idScalesRules] = '8dad6c65-83f4-4890-a8e4-e6164ab7daa3')
INSERT INTO [ScalesRules] ([idScalesRules], [name]) VALUES ('8dad6c65-83f4-4890-a8e4-e6164ab7daa3', N'Days of rest between different shifts')
 GO 
IF NOT EXISTS (SELECT * FROM [ScalesRules] WHERE [idScalesRules] = '8dad6c65-83f4-4890-a8e4-e6164ab7daa4')
INSERT INTO [ScalesRules] ([idScalesRules], [name]) VALUES ('8dad6c65-83f4-4890-a8e4-e6164ab7daa4', N'Days of mandatory rest after working days')
 GO 
IF NOT EXISTS (SELECT * FROM [ScalesRules] WHERE [idScalesRules] = '8dad6c65-83f4-4890-a8e4-e6164ab7daa5')
INSERT INTO [ScalesRules] ([idScalesRules], [name]) VALUES ('8dad6c65-83f4-4890-a8e4-e6164ab7daa5', N'Birthdays')
 GO 
IF NOT EXISTS (SELECT * FROM [Department] WHERE [idDepartment] = '623e6c22-5f51-469d-851e-818b95d5bf33')
INSERT INTO [Department] ([idDepartment], [name], [description]) VALUES ('623e6c22-5f51-469d-851e-818b95d5bf33', N'Department', N'Default department')
 GO 
IF NOT EXISTS (SELECT * FROM [CostCenter] WHERE [idCostCenter] = '623e6c22-5f51-469d-851e-818b95d5bf32')
INSERT INTO [CostCenter] ([idCostCenter], [name], [description], [code], [createdAt]) VALUES ('623e6c22-5f51-469d-851e-818b95d5bf32', N'Cost center', N'Default cost center', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Profile] WHERE [idProfile] = '88ef540a-3a00-4187-9cd8-89bd5877e692')
INSERT INTO [Profile] ([idProfile], [name]) VALUES ('88ef540a-3a00-4187-9cd8-89bd5877e692', N'Profile')
 GO 
IF NOT EXISTS (SELECT * FROM [Devices] WHERE [idDevices] = '1b427d1e-48e0-43b4-b960-30020af78eaa')
INSERT INTO [Devices] ([idDevices], [name], [enable], [isTimeDevice], [isAccessDevice], [allMovsTimeAndAccess], [exclusiveTaskDevice], [createdAt]) VALUES ('1b427d1e-48e0-43b4-b960-30020af78eaa', N'Portal', 0, 1, 0, 0, 0, GETDATE())
 GO 

-- ==== Auxiliary tables and schedules ====
-- Base rows of those tables: the database version row that CheckDatabaseVersion stamps, the roles
-- and functions whose GUIDs the code names (timetracklogic/src/Oids.cs; the administrator role
-- holds every function), break types, exception types, extra-hour types, service types, the
-- reasons the code names, document and vacation types, the terminal kinds (DevicesType, those the
-- device connections are built for), the audit types (their resource {0} keeps the description
-- the code gives), the default country and nationality, the day-off schedule, the CompanyLogo
-- (the reports' default logo) and DatabaseEncrypted parameters.
 GO 
IF NOT EXISTS (SELECT * FROM [DBVersion] WHERE [app] = 'time')
INSERT INTO [DBVersion] ([version], [app]) VALUES ('VERSION_NUMBER', 'time')
 GO 
IF NOT EXISTS (SELECT * FROM [Roles] WHERE [idRoles] = 'd6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d')
INSERT INTO [Roles] ([idRoles], [name], [description], [system], [timeRole], [accessRole], [onlyIsData], [createdAt]) VALUES ('d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d', N'Admin', N'Admin', 1, 1, 0, -1, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Roles] WHERE [idRoles] = 'b6c925d1-3dba-4679-9679-a6ab90d85930')
INSERT INTO [Roles] ([idRoles], [name], [description], [system], [timeRole], [accessRole], [onlyIsData], [createdAt]) VALUES ('b6c925d1-3dba-4679-9679-a6ab90d85930', N'Employee', N'Employee', 1, 1, 0, -1, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Roles] WHERE [idRoles] = '1a59de1f-1038-4d53-8480-4c89d6f717dc')
INSERT INTO [Roles] ([idRoles], [name], [description], [system], [timeRole], [accessRole], [onlyIsData], [createdAt]) VALUES ('1a59de1f-1038-4d53-8480-4c89d6f717dc', N'Manager', N'Manager', 1, 1, 0, -1, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Roles] WHERE [idRoles] = 'b09a5b71-488c-49bf-8946-0c667cf3cabd')
INSERT INTO [Roles] ([idRoles], [name], [description], [system], [timeRole], [accessRole], [onlyIsData], [createdAt]) VALUES ('b09a5b71-488c-49bf-8946-0c667cf3cabd', N'Manager RH', N'Manager RH', 1, 1, 0, -1, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Roles] WHERE [idRoles] = '740ed4fa-ce88-4733-bc31-ca111dc4a972')
INSERT INTO [Roles] ([idRoles], [name], [description], [system], [timeRole], [accessRole], [onlyIsData], [createdAt]) VALUES ('740ed4fa-ce88-4733-bc31-ca111dc4a972', N'Manager Absences', N'Manager Absences', 1, 1, 0, -1, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Roles] WHERE [idRoles] = 'ad689c02-5d35-4a97-ace3-5189e063800c')
INSERT INTO [Roles] ([idRoles], [name], [description], [system], [timeRole], [accessRole], [onlyIsData], [createdAt]) VALUES ('ad689c02-5d35-4a97-ace3-5189e063800c', N'Manager Employees', N'Manager Employees', 1, 1, 0, -1, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Roles] WHERE [idRoles] = 'ad689c02-5d35-4a97-ace3-5189e0638000')
INSERT INTO [Roles] ([idRoles], [name], [description], [system], [timeRole], [accessRole], [onlyIsData], [createdAt]) VALUES ('ad689c02-5d35-4a97-ace3-5189e0638000', N'Access Manager', N'Access Manager', 1, 1, 1, -1, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Roles] WHERE [idRoles] = 'ad689c02-5d35-4a97-ace3-5189e0638001')
INSERT INTO [Roles] ([idRoles], [name], [description], [system], [timeRole], [accessRole], [onlyIsData], [createdAt]) VALUES ('ad689c02-5d35-4a97-ace3-5189e0638001', N'Register Manager', N'Register Manager', 1, 1, 1, -1, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Roles] WHERE [idRoles] = 'ad689c02-5d35-4a97-ace3-5189e0638002')
INSERT INTO [Roles] ([idRoles], [name], [description], [system], [timeRole], [accessRole], [onlyIsData], [createdAt]) VALUES ('ad689c02-5d35-4a97-ace3-5189e0638002', N'Employee USB', N'Employee USB', 1, 1, 0, -1, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Roles] WHERE [idRoles] = 'ad689c02-5d35-4a97-ace3-5189e0638003')
INSERT INTO [Roles] ([idRoles], [name], [description], [system], [timeRole], [accessRole], [onlyIsData], [createdAt]) VALUES ('ad689c02-5d35-4a97-ace3-5189e0638003', N'Visitor Manager', N'Visitor Manager', 1, 1, 1, -1, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Roles] WHERE [idRoles] = 'ad689c02-5d35-4a97-ace3-5189e0638004')
INSERT INTO [Roles] ([idRoles], [name], [description], [system], [timeRole], [accessRole], [onlyIsData], [createdAt]) VALUES ('ad689c02-5d35-4a97-ace3-5189e0638004', N'Techician', N'Techician', 1, 1, 1, -1, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Roles] WHERE [idRoles] = 'c6c925d1-3dba-4679-9679-a6ab90d85930')
INSERT INTO [Roles] ([idRoles], [name], [description], [system], [timeRole], [accessRole], [onlyIsData], [createdAt]) VALUES ('c6c925d1-3dba-4679-9679-a6ab90d85930', N'Employee Marketing', N'Employee Marketing', 1, 1, 0, -1, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Roles] WHERE [idRoles] = 'c6c925d1-3dba-4679-9679-a6ab90d85931')
INSERT INTO [Roles] ([idRoles], [name], [description], [system], [timeRole], [accessRole], [onlyIsData], [createdAt]) VALUES ('c6c925d1-3dba-4679-9679-a6ab90d85931', N'Sport Manager', N'Sport Manager', 1, 1, 0, -1, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = 'b747f53c-2d7c-48df-be4f-5648aa5807dd')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('b747f53c-2d7c-48df-be4f-5648aa5807dd', N'Total', N'Total', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '60f91213-f1fd-404d-a8a6-fa74e43fee59')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('60f91213-f1fd-404d-a8a6-fa74e43fee59', N'Employee', N'Employee', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '7231ca01-e3fe-4162-8fbb-e8945fc0db81')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('7231ca01-e3fe-4162-8fbb-e8945fc0db81', N'Manager', N'Manager', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b000')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b000', N'timetrack App Monitor', N'timetrack App Monitor', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b001')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b001', N'timetrack App Statistics', N'timetrack App Statistics', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b002')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b002', N'timetrack App Add Moviment', N'timetrack App Add Moviment', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b003')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b003', N'timetrack App Employees Read', N'timetrack App Employees Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b004')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b004', N'timetrack App Employees Create', N'timetrack App Employees Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b005')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b005', N'timetrack App Employees Update', N'timetrack App Employees Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b006')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b006', N'timetrack App Employees Delete', N'timetrack App Employees Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b007')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b007', N'timetrack App Absences Read', N'timetrack App Absences Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b008')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b008', N'timetrack App Absences Create', N'timetrack App Absences Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b009')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b009', N'timetrack App Absences Update', N'timetrack App Absences Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b010')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b010', N'timetrack App Absences Delete', N'timetrack App Absences Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b011')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b011', N'timetrack App Absences Approve', N'timetrack App Absences Approve', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b012')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b012', N'timetrack App Vacations Read', N'timetrack App Vacations Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b013')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b013', N'timetrack App Vacations Create', N'timetrack App Vacations Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b014')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b014', N'timetrack App Vacations Update', N'timetrack App Vacations Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b015')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b015', N'timetrack App Vacations Delete', N'timetrack App Vacations Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b016')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b016', N'timetrack App Vacations Approve', N'timetrack App Vacations Approve', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b017')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b017', N'timetrack App Moviments Forgotten', N'timetrack App Moviments Forgotten', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b018')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b018', N'timetrack App Employees Schedules', N'timetrack App Employees Schedules', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b019')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b019', N'timetrack App Employees Moviments', N'timetrack App Employees Moviments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b020')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b020', N'timetrack App Moviments Approve', N'timetrack App Moviments Approve', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b021')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b021', N'timetrack App Superior', N'timetrack App Superior', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b022')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b022', N'timetrack App Work Resume', N'timetrack App Work Resume', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b023')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b023', N'timetrack App Hours Package Available', N'timetrack App Hours Package Available', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b024')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b024', N'timetrack App Hours Package', N'timetrack App Hours Package', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b025')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b025', N'timetrack App Hours Package Approve', N'timetrack App Hours Package Approve', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b026')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b026', N'timetrack App Hours Package Configurations', N'timetrack App Hours Package Configurations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b027')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b027', N'timetrack App Hours Package Manual', N'timetrack App Hours Package Manual', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b028')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b028', N'timetrack App Hours Package Work Resume', N'timetrack App Hours Package Work Resume', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b029')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b029', N'timetrack App Schedule Read', N'timetrack App Schedule Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b030')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b030', N'timetrack App Schedule Create', N'timetrack App Schedule Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b031')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b031', N'timetrack App Schedule Update', N'timetrack App Schedule Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b032')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b032', N'timetrack App Schedule Delete', N'timetrack App Schedule Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b033')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b033', N'timetrack App Schedule Consult', N'timetrack App Schedule Consult', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b034')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b034', N'timetrack App Scale Read', N'timetrack App Scale Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b035')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b035', N'timetrack App Scale Create', N'timetrack App Scale Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b036')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b036', N'timetrack App Sequential Scales', N'timetrack App Sequential Scales', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b037')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b037', N'timetrack App Sequential Scales Apply', N'timetrack App Sequential Scales Apply', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b038')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b038', N'timetrack App Exceptions', N'timetrack App Exceptions', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b039')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b039', N'timetrack App Exceptions Treatment', N'timetrack App Exceptions Treatment', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b040')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b040', N'timetrack App Work Plan Update', N'timetrack App Work Plan Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b041')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b041', N'timetrack App Holidays Read', N'timetrack App Holidays Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b319')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b319', N'timetrack App Holidays Create', N'timetrack App Holidays Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b320')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b320', N'timetrack App Holidays Update', N'timetrack App Holidays Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b321')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b321', N'timetrack App Holidays Delete', N'timetrack App Holidays Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b042')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b042', N'timetrack App Devices Read', N'timetrack App Devices Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b043')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b043', N'timetrack App Devices Create', N'timetrack App Devices Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b044')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b044', N'timetrack App Devices Update', N'timetrack App Devices Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b045')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b045', N'timetrack App Devices Delete', N'timetrack App Devices Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b046')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b046', N'timetrack App Devices Employees', N'timetrack App Devices Employees', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b047')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b047', N'timetrack App Devices Moviments', N'timetrack App Devices Moviments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b048')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b048', N'timetrack App Devices Search Edit', N'timetrack App Devices Search Edit', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b049')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b049', N'timetrack App Alerts Read', N'timetrack App Alerts Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b050')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b050', N'timetrack App Alerts Create', N'timetrack App Alerts Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b051')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b051', N'timetrack App Alerts Update', N'timetrack App Alerts Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b052')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b052', N'timetrack App Alerts Delete', N'timetrack App Alerts Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b053')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b053', N'timetrack App Construction Read', N'timetrack App Construction Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b054')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b054', N'timetrack App Construction Create', N'timetrack App Construction Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b055')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b055', N'timetrack App Construction Update', N'timetrack App Construction Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b056')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b056', N'timetrack App Construction Delete', N'timetrack App Construction Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b057')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b057', N'timetrack App Construction Cost Center', N'timetrack App Construction Cost Center', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b058')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b058', N'timetrack App Construction Devices', N'timetrack App Construction Devices', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b059')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b059', N'timetrack App Construction Report Cost Center', N'timetrack App Construction Report Cost Center', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b060')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b060', N'timetrack App Construction Report Employees', N'timetrack App Construction Report Employees', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b061')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b061', N'timetrack App Alarm Read', N'timetrack App Alarm Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b062')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b062', N'timetrack App Alarm Create', N'timetrack App Alarm Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b063')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b063', N'timetrack App Alarm Update', N'timetrack App Alarm Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b064')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b064', N'timetrack App Alarm Delete', N'timetrack App Alarm Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b065')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b065', N'timetrack App Task Management Production', N'timetrack App Task Management Production', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b066')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b066', N'timetrack App Task Management Read', N'timetrack App Task Management Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b067')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b067', N'timetrack App Task Management Create', N'timetrack App Task Management Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b068')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b068', N'timetrack App Task Management Update', N'timetrack App Task Management Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b069')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b069', N'timetrack App Task Management Delete', N'timetrack App Task Management Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b070')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b070', N'timetrack App Task Management Machines Read', N'timetrack App Task Management Machines Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b071')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b071', N'timetrack App Task Management Machines Create', N'timetrack App Task Management Machines Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b072')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b072', N'timetrack App Task Management Machines Update', N'timetrack App Task Management Machines Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b073')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b073', N'timetrack App Task Management Machines Delete', N'timetrack App Task Management Machines Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b074')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b074', N'timetrack App Task Management Profile', N'timetrack App Task Management Profile', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b075')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b075', N'timetrack App Task Management Devices', N'timetrack App Task Management Devices', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b076')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b076', N'timetrack App Task Management Exceptions', N'timetrack App Task Management Exceptions', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b077')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b077', N'timetrack App Task Management Units', N'timetrack App Task Management Units', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b078')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b078', N'timetrack App Task Management Report Employees', N'timetrack App Task Management Report Employees', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b079')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b079', N'timetrack App Task Management Report Task', N'timetrack App Task Management Report Task', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b080')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b080', N'timetrack App Task Management Report Print Code', N'timetrack App Task Management Report Print Code', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b081')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b081', N'timetrack App Task Management Report Task Detail', N'timetrack App Task Management Report Task Detail', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b082')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b082', N'timetrack App Task Management Report Production', N'timetrack App Task Management Report Production', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b083')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b083', N'timetrack App Payroll Order Sheet', N'timetrack App Payroll Order Sheet', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b084')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b084', N'timetrack App Payroll Remuneration Receipts', N'timetrack App Payroll Remuneration Receipts', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b085')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b085', N'timetrack App Payroll Social Security Scheme', N'timetrack App Payroll Social Security Scheme', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b086')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b086', N'timetrack App Payroll Tax Table', N'timetrack App Payroll Tax Table', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b087')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b087', N'timetrack App Service Read', N'timetrack App Service Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b088')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b088', N'timetrack App Service Create', N'timetrack App Service Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b089')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b089', N'timetrack App Service Update', N'timetrack App Service Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b090')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b090', N'timetrack App Service Delete', N'timetrack App Service Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b091')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b091', N'timetrack App Reports Details', N'timetrack App Reports Details', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b092')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b092', N'timetrack App Reports Individual Details', N'timetrack App Reports Individual Details', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b093')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b093', N'timetrack App Reports Week Scale', N'timetrack App Reports Week Scale', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b094')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b094', N'timetrack App Reports Month Scale', N'timetrack App Reports Month Scale', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b095')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b095', N'timetrack App Reports Year Scale', N'timetrack App Reports Year Scale', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b096')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b096', N'timetrack App Reports Employee Register', N'timetrack App Reports Employee Register', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b097')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b097', N'timetrack App Reports Work Days', N'timetrack App Reports Work Days', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b098')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b098', N'timetrack App Reports Work Hours', N'timetrack App Reports Work Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b099')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b099', N'timetrack App Reports Month Work Resume', N'timetrack App Reports Month Work Resume', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b100')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b100', N'timetrack App Reports Extra Hours', N'timetrack App Reports Extra Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b101')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b101', N'timetrack App Reports Extra Hours Characterized', N'timetrack App Reports Extra Hours Characterized', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b102')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b102', N'timetrack App Reports Extra Hours Special', N'timetrack App Reports Extra Hours Special', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b103')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b103', N'timetrack App Reports Vacations', N'timetrack App Reports Vacations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b104')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b104', N'timetrack App Reports Absences', N'timetrack App Reports Absences', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b105')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b105', N'timetrack App Reports Absences Types', N'timetrack App Reports Absences Types', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b106')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b106', N'timetrack App Reports Absences Year', N'timetrack App Reports Absences Year', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b107')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b107', N'timetrack App Reports Absenteeism', N'timetrack App Reports Absenteeism', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b108')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b108', N'timetrack App Reports Moviments', N'timetrack App Reports Moviments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b109')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b109', N'timetrack App Reports Day Work Resume', N'timetrack App Reports Day Work Resume', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b110')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b110', N'timetrack App Reports Efective Work', N'timetrack App Reports Efective Work', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b111')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b111', N'timetrack App Reports Day Work Resume Simp', N'timetrack App Reports Day Work Resume Simp', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b112')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b112', N'timetrack App Reports Week Resume', N'timetrack App Reports Week Resume', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b113')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b113', N'timetrack App Reports Absences Exceptions', N'timetrack App Reports Absences Exceptions', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b114')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b114', N'timetrack App Configurations Parameters', N'timetrack App Configurations Parameters', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b115')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b115', N'timetrack App Configurations Import Export', N'timetrack App Configurations Import Export', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b116')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b116', N'timetrack App Configurations Users', N'timetrack App Configurations Users', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b117')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b117', N'timetrack App Configurations Nationality', N'timetrack App Configurations Nationality', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b118')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b118', N'timetrack App Configurations City', N'timetrack App Configurations City', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b119')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b119', N'timetrack App Configurations Country', N'timetrack App Configurations Country', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b120')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b120', N'timetrack App Configurations Departments', N'timetrack App Configurations Departments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b121')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b121', N'timetrack App Configurations Academic Degree', N'timetrack App Configurations Academic Degree', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b122')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b122', N'timetrack App Configurations Aptitude Exams', N'timetrack App Configurations Aptitude Exams', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b123')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b123', N'timetrack App Configurations Contracts', N'timetrack App Configurations Contracts', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b124')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b124', N'timetrack App Configurations Skills', N'timetrack App Configurations Skills', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b125')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b125', N'timetrack App Configurations Career Functions', N'timetrack App Configurations Career Functions', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b126')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b126', N'timetrack App Configurations Operational Requirements', N'timetrack App Configurations Operational Requirements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b127')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b127', N'timetrack App Configurations Break Type', N'timetrack App Configurations Break Type', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b128')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b128', N'timetrack App Configurations Type Absences', N'timetrack App Configurations Type Absences', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b129')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b129', N'timetrack App Configurations Scales', N'timetrack App Configurations Scales', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b130')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b130', N'timetrack App Configurations Type Extra Hours', N'timetrack App Configurations Type Extra Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b131')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b131', N'timetrack Portal Dashboard', N'timetrack Portal Dashboard', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b132')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b132', N'timetrack Portal Maps Moviments', N'timetrack Portal Maps Moviments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b133')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b133', N'timetrack Portal Contact List', N'timetrack Portal Contact List', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b134')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b134', N'timetrack Portal Employees Read', N'timetrack Portal Employees Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b135')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b135', N'timetrack Portal Employees Create', N'timetrack Portal Employees Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b136')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b136', N'timetrack Portal Employees Update', N'timetrack Portal Employees Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b137')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b137', N'timetrack Portal Personal Info', N'timetrack Portal Personal Info', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b138')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b138', N'timetrack Portal Devices Sync', N'timetrack Portal Devices Sync', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b139')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b139', N'timetrack Portal Approve Personal Info', N'timetrack Portal Approve Personal Info', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b140')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b140', N'timetrack Portal Moviments Read', N'timetrack Portal Moviments Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b141')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b141', N'timetrack Portal Moviments Update', N'timetrack Portal Moviments Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b142')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b142', N'timetrack Portal Exceptions', N'timetrack Portal Exceptions', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b143')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b143', N'timetrack Portal Day Resume', N'timetrack Portal Day Resume', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b144')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b144', N'timetrack Portal Month Resume', N'timetrack Portal Month Resume', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b145')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b145', N'timetrack Portal Approve Moviments', N'timetrack Portal Approve Moviments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b146')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b146', N'timetrack Portal Tracking Requests', N'timetrack Portal Tracking Requests', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b147')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b147', N'timetrack Portal Approve Moviments Admin', N'timetrack Portal Approve Moviments Admin', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b148')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b148', N'timetrack Portal Warnings Read', N'timetrack Portal Warnings Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b149')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b149', N'timetrack Portal Warnings Create', N'timetrack Portal Warnings Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b150')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b150', N'timetrack Portal Warnings Update', N'timetrack Portal Warnings Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b151')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b151', N'timetrack Portal Warnings Delete', N'timetrack Portal Warnings Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b152')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b152', N'timetrack Portal News Read', N'timetrack Portal News Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b153')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b153', N'timetrack Portal News Create', N'timetrack Portal News Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b154')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b154', N'timetrack Portal News Update', N'timetrack Portal News Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b155')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b155', N'timetrack Portal News Delete', N'timetrack Portal News Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b156')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b156', N'timetrack Portal Schedules Read', N'timetrack Portal Schedules Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b157')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b157', N'timetrack Portal Schedules Create', N'timetrack Portal Schedules Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b158')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b158', N'timetrack Portal Schedules Update', N'timetrack Portal Schedules Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b159')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b159', N'timetrack Portal Schedules Employees', N'timetrack Portal Schedules Employees', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b160')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b160', N'timetrack Portal Scales Read', N'timetrack Portal Scales Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b161')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b161', N'timetrack Portal Scales Create', N'timetrack Portal Scales Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b162')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b162', N'timetrack Portal Scales Update', N'timetrack Portal Scales Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b163')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b163', N'timetrack Portal Build Scales', N'timetrack Portal Build Scales', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b164')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b164', N'timetrack Portal Change Work Plan', N'timetrack Portal Change Work Plan', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b165')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b165', N'timetrack Portal Absences Read', N'timetrack Portal Absences Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b166')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b166', N'timetrack Portal Absences Create', N'timetrack Portal Absences Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b167')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b167', N'timetrack Portal Absences Update', N'timetrack Portal Absences Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b168')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b168', N'timetrack Portal Absences Delete', N'timetrack Portal Absences Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b169')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b169', N'timetrack Portal Vacations Read', N'timetrack Portal Vacations Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b170')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b170', N'timetrack Portal Vacations Create', N'timetrack Portal Vacations Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b171')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b171', N'timetrack Portal Vacations Delete', N'timetrack Portal Vacations Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b172')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b172', N'timetrack Portal Vacations Group', N'timetrack Portal Vacations Group', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b173')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b173', N'timetrack Portal Vacations Approve Group', N'timetrack Portal Vacations Approve Group', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b174')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b174', N'timetrack Portal Approve Absences', N'timetrack Portal Approve Absences', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b175')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b175', N'timetrack Portal Approve Vacations', N'timetrack Portal Approve Vacations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b176')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b176', N'timetrack Portal Reports Day Resume', N'timetrack Portal Reports Day Resume', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b177')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b177', N'timetrack Portal Reports Late Resume', N'timetrack Portal Reports Late Resume', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b178')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b178', N'timetrack Portal Reports Extra Hours', N'timetrack Portal Reports Extra Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b179')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b179', N'timetrack Portal Reports Employees Resume', N'timetrack Portal Reports Employees Resume', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b180')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b180', N'timetrack Portal Reports Moviments', N'timetrack Portal Reports Moviments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b181')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b181', N'timetrack Portal Reports Employees', N'timetrack Portal Reports Employees', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b182')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b182', N'timetrack Portal Reports Employees Details', N'timetrack Portal Reports Employees Details', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b183')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b183', N'timetrack Portal Reports Week Scale', N'timetrack Portal Reports Week Scale', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b184')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b184', N'timetrack Portal Reports Absences', N'timetrack Portal Reports Absences', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b185')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b185', N'timetrack Portal Reports Vacations', N'timetrack Portal Reports Vacations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b186')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b186', N'timetrack Portal Reports Work Days', N'timetrack Portal Reports Work Days', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b187')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b187', N'timetrack Portal Reports Work Hours', N'timetrack Portal Reports Work Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b188')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b188', N'timetrack Portal Reports Week Resume', N'timetrack Portal Reports Week Resume', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b189')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b189', N'timetrack Portal Reports Month Resume', N'timetrack Portal Reports Month Resume', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b190')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b190', N'timetrack Portal Reports Absences Exceptions', N'timetrack Portal Reports Absences Exceptions', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b191')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b191', N'timetrack Portal Configurations Parameters', N'timetrack Portal Configurations Parameters', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b192')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b192', N'timetrack Portal Configurations Departments Read', N'timetrack Portal Configurations Departments Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b193')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b193', N'timetrack Portal Configurations Departments Create', N'timetrack Portal Configurations Departments Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b194')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b194', N'timetrack Portal Configurations Departments Update', N'timetrack Portal Configurations Departments Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b195')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b195', N'timetrack Portal Configurations Departments Delete', N'timetrack Portal Configurations Departments Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b196')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b196', N'timetrack Portal Configurations Holidays Read', N'timetrack Portal Configurations Holidays Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b197')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b197', N'timetrack Portal Configurations Holidays Create', N'timetrack Portal Configurations Holidays Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b198')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b198', N'timetrack Portal Configurations Holidays Update', N'timetrack Portal Configurations Holidays Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b199')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b199', N'timetrack Portal Configurations Holidays Delete', N'timetrack Portal Configurations Holidays Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b200')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b200', N'timetrack Portal Configurations Devices Read', N'timetrack Portal Configurations Devices Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b201')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b201', N'timetrack Portal Configurations Devices Create', N'timetrack Portal Configurations Devices Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b202')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b202', N'timetrack Portal Configurations Devices Update', N'timetrack Portal Configurations Devices Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b203')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b203', N'timetrack Portal Configurations Break Type Read', N'timetrack Portal Configurations Break Type Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b204')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b204', N'timetrack Portal Configurations Break Type Create', N'timetrack Portal Configurations Break Type Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b205')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b205', N'timetrack Portal Configurations Break Type Update', N'timetrack Portal Configurations Break Type Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b206')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b206', N'timetrack Portal Configurations Break Type Delete', N'timetrack Portal Configurations Break Type Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b207')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b207', N'timetrack Portal Configurations Change Password', N'timetrack Portal Configurations Change Password', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b208')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b208', N'accesstrack App Monitor', N'accesstrack App Monitor', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b209')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b209', N'accesstrack App Dashboard', N'accesstrack App Dashboard', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b210')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b210', N'accesstrack App Employees Read', N'accesstrack App Employees Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b211')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b211', N'accesstrack App Employees Create', N'accesstrack App Employees Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b212')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b212', N'accesstrack App Employees Update', N'accesstrack App Employees Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b213')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b213', N'accesstrack App Employees Delete', N'accesstrack App Employees Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b214')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b214', N'accesstrack App Quick Add', N'accesstrack App Quick Add', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b215')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b215', N'accesstrack App Moviments', N'accesstrack App Moviments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b216')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b216', N'accesstrack App Absences Vacations', N'accesstrack App Absences Vacations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b217')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b217', N'accesstrack App Alerts Read', N'accesstrack App Alerts Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b218')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b218', N'accesstrack App Alerts Create', N'accesstrack App Alerts Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b219')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b219', N'accesstrack App Alerts Update', N'accesstrack App Alerts Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b220')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b220', N'accesstrack App Alerts Delete', N'accesstrack App Alerts Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b221')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b221', N'accesstrack App Devices Read', N'accesstrack App Devices Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b222')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b222', N'accesstrack App Devices Create', N'accesstrack App Devices Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b223')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b223', N'accesstrack App Devices Update', N'accesstrack App Devices Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b224')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b224', N'accesstrack App Devices Delete', N'accesstrack App Devices Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b225')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b225', N'accesstrack App Devices Employees', N'accesstrack App Devices Employees', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b226')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b226', N'accesstrack App Devices Moviments', N'accesstrack App Devices Moviments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b227')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b227', N'accesstrack App Devices Search Edit', N'accesstrack App Devices Search Edit', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b228')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b228', N'accesstrack App Access Control Day Schedule Read', N'accesstrack App Access Control Day Schedule Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b229')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b229', N'accesstrack App Access Control Day Schedule Create', N'accesstrack App Access Control Day Schedule Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b230')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b230', N'accesstrack App Access Control Day Schedule Update', N'accesstrack App Access Control Day Schedule Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b231')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b231', N'accesstrack App Access Control Week Schedule Read', N'accesstrack App Access Control Week Schedule Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b232')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b232', N'accesstrack App Access Control Week Schedule Create', N'accesstrack App Access Control Week Schedule Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b233')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b233', N'accesstrack App Access Control Week Schedule Update', N'accesstrack App Access Control Week Schedule Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b234')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b234', N'accesstrack App Access Control Employees Schedules', N'accesstrack App Access Control Employees Schedules', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b235')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b235', N'accesstrack App Access Control View Schedules', N'accesstrack App Access Control View Schedules', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b236')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b236', N'accesstrack App Access Control Delete Schedules', N'accesstrack App Access Control Delete Schedules', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b237')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b237', N'accesstrack App Access Control Employees Schedules Read', N'accesstrack App Access Control Employees Schedules Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b238')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b238', N'accesstrack App Access Control Employees Schedules Delete', N'accesstrack App Access Control Employees Schedules Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b239')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b239', N'accesstrack App Access Control Groups Read', N'accesstrack App Access Control Groups Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b240')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b240', N'accesstrack App Access Control Groups Create', N'accesstrack App Access Control Groups Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b241')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b241', N'accesstrack App Access Control Groups Update', N'accesstrack App Access Control Groups Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b242')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b242', N'accesstrack App Access Control Acess Zones Read', N'accesstrack App Access Control Acess Zones Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b243')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b243', N'accesstrack App Access Control Acess Zones Create', N'accesstrack App Access Control Acess Zones Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b244')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b244', N'accesstrack App Access Control Acess Zones Update', N'accesstrack App Access Control Acess Zones Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b245')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b245', N'accesstrack App Access Control Devices Employees', N'accesstrack App Access Control Devices Employees', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b246')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b246', N'accesstrack App Access Control Devices Schedules Restriction', N'accesstrack App Access Control Devices Schedules Restriction', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b247')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b247', N'accesstrack App Visitors Read', N'accesstrack App Visitors Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b248')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b248', N'accesstrack App Visitors Create', N'accesstrack App Visitors Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b249')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b249', N'accesstrack App Visitors Update', N'accesstrack App Visitors Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b250')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b250', N'accesstrack App Visitors Delete', N'accesstrack App Visitors Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b251')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b251', N'accesstrack App Visitors Devices', N'accesstrack App Visitors Devices', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b252')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b252', N'accesstrack App Visitors Charge Card', N'accesstrack App Visitors Charge Card', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b253')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b253', N'accesstrack App Visitors Return Card', N'accesstrack App Visitors Return Card', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b254')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b254', N'accesstrack App Visitors Create Moviments', N'accesstrack App Visitors Create Moviments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b255')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b255', N'accesstrack App Visitors Reports Access', N'accesstrack App Visitors Reports Access', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b256')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b256', N'accesstrack App Visitors Reports Sales', N'accesstrack App Visitors Reports Sales', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b257')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b257', N'accesstrack App Ticketing Read', N'accesstrack App Ticketing Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b258')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b258', N'accesstrack App Ticketing Crete', N'accesstrack App Ticketing Crete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b259')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b259', N'accesstrack App Ticketing Update', N'accesstrack App Ticketing Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b260')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b260', N'accesstrack App Ticketing Delete', N'accesstrack App Ticketing Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b261')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b261', N'accesstrack App Ticketing App', N'accesstrack App Ticketing App', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b262')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b262', N'accesstrack App Ticketing Reports Devices Print', N'accesstrack App Ticketing Reports Devices Print', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b263')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b263', N'accesstrack App Ticketing Reports Print Tickets', N'accesstrack App Ticketing Reports Print Tickets', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b264')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b264', N'accesstrack App Ticketing Access Details', N'accesstrack App Ticketing Access Details', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b265')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b265', N'accesstrack App Ticketing Key Activation', N'accesstrack App Ticketing Key Activation', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b266')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b266', N'accesstrack App Parks Read', N'accesstrack App Parks Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b267')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b267', N'accesstrack App Parks Create', N'accesstrack App Parks Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b268')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b268', N'accesstrack App Parks Update', N'accesstrack App Parks Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b269')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b269', N'accesstrack App Parks Delete', N'accesstrack App Parks Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b270')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b270', N'accesstrack App Sport Dashboard', N'accesstrack App Sport Dashboard', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b271')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b271', N'accesstrack App Sport Clients Read', N'accesstrack App Sport Clients Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b272')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b272', N'accesstrack App Sport Clients Create', N'accesstrack App Sport Clients Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b273')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b273', N'accesstrack App Sport Clients Update', N'accesstrack App Sport Clients Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b274')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b274', N'accesstrack App Sport Clients Delete', N'accesstrack App Sport Clients Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b275')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b275', N'accesstrack App Sport Clients Charge Card', N'accesstrack App Sport Clients Charge Card', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b276')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b276', N'accesstrack App Sport Clients Return Card', N'accesstrack App Sport Clients Return Card', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b277')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b277', N'accesstrack App Sport Classes Read', N'accesstrack App Sport Classes Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b278')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b278', N'accesstrack App Sport Classes Create', N'accesstrack App Sport Classes Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b279')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b279', N'accesstrack App Sport Classes Update', N'accesstrack App Sport Classes Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b280')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b280', N'accesstrack App Sport Team Classes Read', N'accesstrack App Sport Team Classes Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b281')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b281', N'accesstrack App Sport Team Classes Create', N'accesstrack App Sport Team Classes Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b282')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b282', N'accesstrack App Sport Team Classes Update', N'accesstrack App Sport Team Classes Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b283')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b283', N'accesstrack App Sport Groups Read', N'accesstrack App Sport Groups Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b284')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b284', N'accesstrack App Sport Groups Create', N'accesstrack App Sport Groups Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b285')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b285', N'accesstrack App Sport Groups Update', N'accesstrack App Sport Groups Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b286')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b286', N'accesstrack App Sport Day Schedule Read', N'accesstrack App Sport Day Schedule Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b287')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b287', N'accesstrack App Sport Day Schedule Create', N'accesstrack App Sport Day Schedule Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b288')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b288', N'accesstrack App Sport Day Schedule Update', N'accesstrack App Sport Day Schedule Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b289')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b289', N'accesstrack App Sport Week Schedule Read', N'accesstrack App Sport Week Schedule Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b290')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b290', N'accesstrack App Sport Week Schedule Create', N'accesstrack App Sport Week Schedule Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b291')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b291', N'accesstrack App Sport Week Schedule Update', N'accesstrack App Sport Week Schedule Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b292')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b292', N'accesstrack App Sport Clients Schedules', N'accesstrack App Sport Clients Schedules', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b293')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b293', N'accesstrack App Sport Send To Devices', N'accesstrack App Sport Send To Devices', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b294')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b294', N'accesstrack App Sport Reports Clients', N'accesstrack App Sport Reports Clients', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b295')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b295', N'accesstrack App Sport Reports Clients Access', N'accesstrack App Sport Reports Clients Access', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b296')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b296', N'accesstrack App Sport Reports Access Hour', N'accesstrack App Sport Reports Access Hour', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b297')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b297', N'accesstrack App Sport Reports Classes', N'accesstrack App Sport Reports Classes', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b298')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b298', N'accesstrack App Sport Reports Clients Classes', N'accesstrack App Sport Reports Clients Classes', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b299')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b299', N'accesstrack App Reports Details', N'accesstrack App Reports Details', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b300')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b300', N'accesstrack App Reports Details Employees', N'accesstrack App Reports Details Employees', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b301')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b301', N'accesstrack App Reports Moviments', N'accesstrack App Reports Moviments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b302')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b302', N'accesstrack App Reports Access Users', N'accesstrack App Reports Access Users', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b303')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b303', N'accesstrack App Reports Access Time', N'accesstrack App Reports Access Time', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b304')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b304', N'accesstrack App Reports Devices Access', N'accesstrack App Reports Devices Access', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b305')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b305', N'accesstrack App Reports Day Access', N'accesstrack App Reports Day Access', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b306')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b306', N'accesstrack App Reports Departments Access', N'accesstrack App Reports Departments Access', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b307')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b307', N'accesstrack App Configurations Parameters', N'accesstrack App Configurations Parameters', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b308')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b308', N'accesstrack App Configurations Import Export', N'accesstrack App Configurations Import Export', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b309')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b309', N'accesstrack App Configurations Users', N'accesstrack App Configurations Users', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b310')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b310', N'accesstrack App Configurations Departments', N'accesstrack App Configurations Departments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b311')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b311', N'accesstrack App Configurations Type Absences', N'accesstrack App Configurations Type Absences', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b312')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b312', N'accesstrack App Configurations Holidays', N'accesstrack App Configurations Holidays', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b313')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b313', N'accesstrack App Configurations Nationality', N'accesstrack App Configurations Nationality', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b314')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b314', N'accesstrack App Configurations Card Profile', N'accesstrack App Configurations Card Profile', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b315')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b315', N'accesstrack App Configurations Parking Lot', N'accesstrack App Configurations Parking Lot', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b316')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b316', N'timetrack App Configurations Roles Functions', N'timetrack App Configurations Roles Functions', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b317')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b317', N'accesstrack App Configurations Roles Functions', N'accesstrack App Configurations Roles Functions', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b318')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b318', N'timetrack App Reports Contracts', N'timetrack App Reports Contracts', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b322')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b322', N'timetrack App Updates', N'timetrack App Updates', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b323')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b323', N'timetrack Portal Menu Employees', N'timetrack Portal Menu Employees', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b324')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b324', N'timetrack Portal Menu Time', N'timetrack Portal Menu Time', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b325')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b325', N'timetrack Portal Menu Messages', N'timetrack Portal Menu Messages', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b326')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b326', N'timetrack Portal Menu Schedules', N'timetrack Portal Menu Schedules', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b327')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b327', N'timetrack Portal Menu Absences Vacations', N'timetrack Portal Menu Absences Vacations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b328')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b328', N'timetrack Portal Menu Reports', N'timetrack Portal Menu Reports', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b329')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b329', N'timetrack Portal Menu Configurations', N'timetrack Portal Menu Configurations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b330')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b330', N'timetrack App Task Management Report Production Employees', N'timetrack App Task Management Report Production Employees', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b331')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b331', N'timetrack Portal Approve Absences Admin', N'timetrack Portal Approve Absences Admin', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b332')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b332', N'timetrack Portal Approve Vacations Admin', N'timetrack Portal Approve Vacations Admin', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b333')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b333', N'timetrack App Task Management Dashboard', N'timetrack App Task Management Dashboard', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b334')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b334', N'timetrack Portal Package Hours Available', N'timetrack Portal Package Hours Available', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b335')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b335', N'timetrack Portal Package Hours Resume', N'timetrack Portal Package Hours Resume', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b336')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b336', N'timetrack Portal Package Hours Configurations', N'timetrack Portal Package Hours Configurations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b337')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b337', N'timetrack Portal Package Hours Report', N'timetrack Portal Package Hours Report', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b338')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b338', N'timetrack Portal Package Hours Approve', N'timetrack Portal Package Hours Approve', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b339')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b339', N'timetrack Portal Reports Balance', N'timetrack Portal Reports Balance', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b340')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b340', N'timetrack Portal Zones Read', N'timetrack Portal Zones Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b341')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b341', N'timetrack Portal Zones Create', N'timetrack Portal Zones Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b342')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b342', N'timetrack Portal Zones Update', N'timetrack Portal Zones Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b343')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b343', N'timetrack Portal Zones Delete', N'timetrack Portal Zones Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b344')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b344', N'timetrack Portal Reports Month Scale', N'timetrack Portal Reports Month Scale', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b345')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b345', N'timetrack Portal Reports Year Scale', N'timetrack Portal Reports Year Scale', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b357')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b357', N'timetrack App Employees Separator Personal Data', N'timetrack App Employees Separator Personal Data', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b358')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b358', N'timetrack App Employees Separator Contacts', N'timetrack App Employees Separator Contacts', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b359')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b359', N'timetrack App Employees Separator Others', N'timetrack App Employees Separator Others', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b360')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b360', N'timetrack App Employees Separator Company Data', N'timetrack App Employees Separator Company Data', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b361')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b361', N'timetrack App Employees Separator Superior', N'timetrack App Employees Separator Superior', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b362')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b362', N'timetrack App Employees Separator Vacations', N'timetrack App Employees Separator Vacations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b363')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b363', N'timetrack App Employees Separator Schedules', N'timetrack App Employees Separator Schedules', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b364')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b364', N'timetrack App Employees Separator Access Method', N'timetrack App Employees Separator Access Method', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b365')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b365', N'timetrack App Employees Separator Package Hours', N'timetrack App Employees Separator Package Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b366')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b366', N'timetrack App Employees Separator Package Hours Configuration', N'timetrack App Employees Separator Package Hours Configuration', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b367')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b367', N'timetrack App Employees Separator Contingents', N'timetrack App Employees Separator Contingents', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b368')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b368', N'timetrack App Employees Separator Automatic Ins Outs', N'timetrack App Employees Separator Automatic Ins Outs', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b369')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b369', N'timetrack App Employees Separator Task Management', N'timetrack App Employees Separator Task Management', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b370')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b370', N'timetrack App Employees Separator Contract', N'timetrack App Employees Separator Contract', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b371')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b371', N'timetrack App Employees Separator Skills', N'timetrack App Employees Separator Skills', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b372')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b372', N'timetrack App Employees Separator Professional Category', N'timetrack App Employees Separator Professional Category', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b373')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b373', N'timetrack App Employees Separator Exams', N'timetrack App Employees Separator Exams', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b374')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b374', N'timetrack App Employees Separator Documents', N'timetrack App Employees Separator Documents', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b375')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b375', N'timetrack App Employees Separator Formation', N'timetrack App Employees Separator Formation', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b376')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b376', N'timetrack App Employees Separator Operational Skills', N'timetrack App Employees Separator Operational Skills', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b377')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b377', N'timetrack App Employees Separator Index Task Management', N'timetrack App Employees Separator Index Task Management', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b378')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b378', N'timetrack App Employees Separator Payroll', N'timetrack App Employees Separator Payroll', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b379')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b379', N'timetrack App Employees Separator Salary', N'timetrack App Employees Separator Salary', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b380')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b380', N'timetrack App Employees Separator Compensatory Break', N'timetrack App Employees Separator Compensatory Break', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b381')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b381', N'timetrack Portal Moviments Update Add Moviment', N'timetrack Portal Moviments Update Add Moviment', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b382')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b382', N'timetrack Portal Moviments Update Edit Moviment', N'timetrack Portal Moviments Update Edit Moviment', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b383')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b383', N'timetrack Portal Moviments Update Delete Moviment', N'timetrack Portal Moviments Update Delete Moviment', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b384')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b384', N'timetrack App Employees Separator Parameters', N'timetrack App Employees Separator Parameters', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b385')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b385', N'timetrack Portal Configurations Alerts Read', N'timetrack Portal Configurations Alerts Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b386')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b386', N'timetrack Portal Configurations Alerts Create', N'timetrack Portal Configurations Alerts Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b387')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b387', N'timetrack Portal Configurations Alerts Update', N'timetrack Portal Configurations Alerts Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b388')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b388', N'timetrack Portal Configurations Alerts Delete', N'timetrack Portal Configurations Alerts Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b389')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b389', N'timetrack Portal Reports Accumulated Per Week', N'timetrack Portal Reports Accumulated Per Week', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b390')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b390', N'timetrack App Reports Accumulated Per Week', N'timetrack App Reports Accumulated Per Week', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b391')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b391', N'timetrack Portal Reports Audit', N'timetrack Portal Reports Audit', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b392')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b392', N'timetrack App Configurations Vacations', N'timetrack App Configurations Vacations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b393')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b393', N'timetrack App Configurations Audit', N'timetrack App Configurations Audit', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b394')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b394', N'timetrack App Employees Extra Hours Resume', N'timetrack App Employees Extra Hours Resume', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b395')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b395', N'timetrack App Totals Period', N'timetrack App Totals Period', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b396')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b396', N'timetrack App Accumulated Period', N'timetrack App Accumulated Period', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b397')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b397', N'timetrack App Task Scheduling', N'timetrack App Task Scheduling', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b398')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b398', N'timetrack App Task Movements', N'timetrack App Task Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b399')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b399', N'timetrack App Schedules Service Scales', N'timetrack App Schedules Service Scales', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b400')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b400', N'timetrack App Schedules School', N'timetrack App Schedules School', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b401')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b401', N'timetrack App Schedules Report Scales', N'timetrack App Schedules Report Scales', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b402')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b402', N'timetrack App Schedules Report Changes', N'timetrack App Schedules Report Changes', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b403')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b403', N'timetrack App Reports Extra Hours Holiday Night', N'timetrack App Reports Extra Hours Holiday Night', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b404')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b404', N'timetrack App Reports Extra Hours Details', N'timetrack App Reports Extra Hours Details', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b405')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b405', N'timetrack App Reports Balance', N'timetrack App Reports Balance', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b406')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b406', N'timetrack App Reports Totals', N'timetrack App Reports Totals', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b407')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b407', N'timetrack App Reports Employees Historic', N'timetrack App Reports Employees Historic', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b408')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b408', N'timetrack App Reports Employees Birthdays', N'timetrack App Reports Employees Birthdays', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b409')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b409', N'timetrack App Reports Employees Professional Category', N'timetrack App Reports Employees Professional Category', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b410')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b410', N'timetrack App Reports Employees Training', N'timetrack App Reports Employees Training', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b411')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b411', N'timetrack App Reports Employees Salary', N'timetrack App Reports Employees Salary', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b412')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b412', N'timetrack App Reports Employees Meal Allowance', N'timetrack App Reports Employees Meal Allowance', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b413')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b413', N'timetrack App Auxiliar Tables Contingents', N'timetrack App Auxiliar Tables Contingents', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b414')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b414', N'timetrack App Devices Report Movements', N'timetrack App Devices Report Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b415')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b415', N'timetrack App Devices Report Access Movements', N'timetrack App Devices Report Access Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b416')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b416', N'timetrack App Dashboard Movements', N'timetrack App Dashboard Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b417')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b417', N'timetrack App Task Management Day Resume', N'timetrack App Task Management Day Resume', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b418')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b418', N'timetrack App Employees Approvals', N'timetrack App Employees Approvals', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b419')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b419', N'timetrack App Vacations Not Allowed', N'timetrack App Vacations Not Allowed', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b420')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b420', N'timetrack App Employees Movements Approvals', N'timetrack App Employees Movements Approvals', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b421')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b421', N'timetrack App Employees Vacations Not Allowed', N'timetrack App Employees Vacations Not Allowed', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b423')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b423', N'accesstrack App Application Dashboard Movements', N'accesstrack App Application Dashboard Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b424')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b424', N'accesstrack App Application Dashboard Users', N'accesstrack App Application Dashboard Users', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b425')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b425', N'accesstrack App Employees Assign Departments', N'accesstrack App Employees Assign Departments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b426')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b426', N'accesstrack App Devices Communications', N'accesstrack App Devices Communications', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b427')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b427', N'accesstrack App Visitors Notify', N'accesstrack App Visitors Notify', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b428')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b428', N'accesstrack App Visitors Reports Time Acesss', N'accesstrack App Visitors Reports Time Acesss', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b429')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b429', N'accesstrack App Application Entries Control', N'accesstrack App Application Entries Control', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b430')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b430', N'accesstrack Application Reports Count Entries Outs', N'accesstrack Application Reports Count Entries Outs', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b431')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b431', N'accesstrack App Parks Dashboard', N'accesstrack App Parks Dashboard', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b432')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b432', N'accesstrack App Parks Reports Users Access', N'accesstrack App Parks Reports Users Access', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b433')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b433', N'accesstrack App Parks Reports Visitors Access', N'accesstrack App Parks Reports Visitors Access', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b434')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b434', N'accesstrack App Reports Dependencies Access', N'accesstrack App Reports Dependencies Access', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b435')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b435', N'accesstrack App Reports Evacuation', N'accesstrack App Reports Evacuation', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b436')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b436', N'accesstrack App Reports Canteen', N'accesstrack App Reports Canteen', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b437')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b437', N'accesstrack App Reports Manual Openings', N'accesstrack App Reports Manual Openings', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b438')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b438', N'accesstrack App Reports Movements Record', N'accesstrack App Reports Movements Record', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b439')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b439', N'accesstrack App Reports Audit', N'accesstrack App Reports Audit', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b440')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b440', N'accesstrack App Configurations Service', N'accesstrack App Configurations Service', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b441')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b441', N'accesstrack App Configurations Vehicles', N'accesstrack App Configurations Vehicles', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b442')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b442', N'accesstrack App Configurations Trailer', N'accesstrack App Configurations Trailer', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b443')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b443', N'accesstrack App Configurations Vehicles Service', N'accesstrack App Configurations Vehicles Service', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b444')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b444', N'accesstrack App Visitors Dashboard', N'accesstrack App Visitors Dashboard', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b445')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b445', N'accesstrack App Application Movements Dashboard Access Movements', N'accesstrack App Application Movements Dashboard Access Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b446')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b446', N'timetrack App Temperature Dashboard', N'timetrack App Temperature Dashboard', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b447')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b447', N'timetrack App Temperature Report', N'timetrack App Temperature Report', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b448')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b448', N'timetrack App Employees Treatment', N'timetrack App Employees Treatment', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b449')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b449', N'timetrack App Employees Data Assignment', N'timetrack App Employees Data Assignment', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b450')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b450', N'timetrack App Schedules Service Scales Consult', N'timetrack App Schedules Service Scales Consult', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b451')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b451', N'timetrack App Schedules Service Scales Services', N'timetrack App Schedules Service Scales Services', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b452')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b452', N'timetrack App Devices Accumulated Per Device', N'timetrack App Devices Accumulated Per Device', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b453')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b453', N'timetrack App Devices Communications', N'timetrack App Devices Communications', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b454')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b454', N'timetrack App Schedules School Scales', N'timetrack App Schedules School Scales', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b455')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b455', N'timetrack App Schedules School New', N'timetrack App Schedules School New', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b456')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b456', N'timetrack App Schedules School Edit', N'timetrack App Schedules School Edit', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b457')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b457', N'timetrack App Schedules School Delete', N'timetrack App Schedules School Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b458')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b458', N'timetrack App Schedules School Report', N'timetrack App Schedules School Report', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b459')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b459', N'timetrack Portal Import Export', N'timetrack Portal Import Export', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b460')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b460', N'timetrack Portal Import Export Excel', N'timetrack Portal Import Export Excel', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b461')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b461', N'timetrack Portal Import Export Scales Excel', N'timetrack Portal Import Export Scales Excel', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b462')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b462', N'timetrack Portal Report Accumulated Per Zone', N'timetrack Portal Report Accumulated Per Zone', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b463')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b463', N'timetrack Portal Services', N'timetrack Portal Services', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b464')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b464', N'timetrack Portal Service Scales', N'timetrack Portal Service Scales', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b465')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b465', N'timetrack Portal Consult Service Scales', N'timetrack Portal Consult Service Scales', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b466')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b466', N'timetrack Portal Service Scales New', N'timetrack Portal Service Scales New', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b467')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b467', N'timetrack Portal Configurations Auxiliary Tables', N'timetrack Portal Configurations Auxiliary Tables', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b468')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b468', N'timetrack Portal Configurations Auxiliary Tables Cost Center', N'timetrack Portal Configurations Auxiliary Tables Cost Center', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b469')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b469', N'timetrack Portal Configurations Auxiliary Tables Nationalities', N'timetrack Portal Configurations Auxiliary Tables Nationalities', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b470')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b470', N'timetrack Portal Configurations Auxiliary Tables Cities', N'timetrack Portal Configurations Auxiliary Tables Cities', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b471')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b471', N'timetrack Portal Configurations Auxiliary Tables Countries', N'timetrack Portal Configurations Auxiliary Tables Countries', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b472')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b472', N'timetrack Portal Configurations Auxiliary Tables Qualifications', N'timetrack Portal Configurations Auxiliary Tables Qualifications', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b473')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b473', N'timetrack Portal Configurations Auxiliary Tables Aptitude Exams', N'timetrack Portal Configurations Auxiliary Tables Aptitude Exams', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b474')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b474', N'timetrack Portal Configurations Auxiliary Tables Contracts', N'timetrack Portal Configurations Auxiliary Tables Contracts', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b475')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b475', N'timetrack Portal Configurations Auxiliary Tables Skills', N'timetrack Portal Configurations Auxiliary Tables Skills', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b476')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b476', N'timetrack Portal Configurations Auxiliary Tables Professional Category', N'timetrack Portal Configurations Auxiliary Tables Professional Category', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b477')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b477', N'timetrack Portal Configurations Auxiliary Tables Operational Requirements', N'timetrack Portal Configurations Auxiliary Tables Operational Requirements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b478')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b478', N'timetrack Portal Configurations Auxiliary Tables Contingents', N'timetrack Portal Configurations Auxiliary Tables Contingents', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b479')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b479', N'timetrack Portal Sequential Scales', N'timetrack Portal Sequential Scales', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b480')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b480', N'timetrack Portal Consult Sequential Scales', N'timetrack Portal Consult Sequential Scales', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b481')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b481', N'timetrack Portal Apply Sequential Scales', N'timetrack Portal Apply Sequential Scales', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b482')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b482', N'timetrack Portal Telewok', N'timetrack Portal Telewok', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b483')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b483', N'timetrack Portal Telework Dashboard', N'timetrack Portal Telework Dashboard', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b484')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b484', N'timetrack Portal Telework Report', N'timetrack Portal Telework Report', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b485')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b485', N'timetrack Portal Import Export Primavera', N'timetrack Portal Import Export Primavera', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b486')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b486', N'timetrack Portal Import Export Phc', N'timetrack Portal Import Export Phc', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b487')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b487', N'timetrack Portal Import Export Eticadata', N'timetrack Portal Import Export Eticadata', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b488')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b488', N'timetrack Portal Configurations Reasons For Absence', N'timetrack Portal Configurations Reasons For Absence', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b489')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b489', N'timetrack Portal Configurations Reasons For Absence Update', N'timetrack Portal Configurations Reasons For Absence Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b490')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b490', N'timetrack Portal Configurations Reasons For Absence Delete', N'timetrack Portal Configurations Reasons For Absence Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b491')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b491', N'timetrack Portal Configurations Reasons For Absence New', N'timetrack Portal Configurations Reasons For Absence New', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b492')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b492', N'timetrack Portal Import Export Win GSL', N'timetrack Portal Import Export Win GSL', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b493')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b493', N'timetrack Portal Import Export CASO', N'timetrack Portal Import Export CASO', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b494')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b494', N'timetrack Portal Import Export TSR', N'timetrack Portal Import Export TSR', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b495')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b495', N'timetrack Portal Import Export2 Soft', N'timetrack Portal Import Export2 Soft', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b496')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b496', N'timetrack Portal Import Export Sirhus', N'timetrack Portal Import Export Sirhus', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b497')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b497', N'timetrack Portal Configurations Vacations', N'timetrack Portal Configurations Vacations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b498')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b498', N'timetrack Portal Import Export Meta4', N'timetrack Portal Import Export Meta4', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b499')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b499', N'timetrack Portal Import Export MEDIDATA', N'timetrack Portal Import Export MEDIDATA', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b500')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b500', N'timetrack Portal Temperature', N'timetrack Portal Temperature', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b501')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b501', N'timetrack Portal Temperature Dashboard', N'timetrack Portal Temperature Dashboard', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b502')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b502', N'timetrack Portal Temperature Report', N'timetrack Portal Temperature Report', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b503')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b503', N'timetrack Portal Approve Personal Info Administrator', N'timetrack Portal Approve Personal Info Administrator', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b504')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b504', N'timetrack Portal Employees Reports', N'timetrack Portal Employees Reports', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b505')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b505', N'timetrack Portal Schedules Delete', N'timetrack Portal Schedules Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b506')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b506', N'timetrack Portal Menu Task Management', N'timetrack Portal Menu Task Management', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b507')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b507', N'timetrack Portal Task Management Tasks', N'timetrack Portal Task Management Tasks', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b508')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b508', N'timetrack Portal Task Management Machines', N'timetrack Portal Task Management Machines', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b509')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b509', N'timetrack Portal Task Management Profile', N'timetrack Portal Task Management Profile', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b510')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b510', N'timetrack Portal Task Management Units', N'timetrack Portal Task Management Units', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b511')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b511', N'timetrack Portal Task Management Movements', N'timetrack Portal Task Management Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b512')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b512', N'timetrack Portal Task Management Devices', N'timetrack Portal Task Management Devices', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b513')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b513', N'timetrack Portal Task Management Reports', N'timetrack Portal Task Management Reports', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b514')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b514', N'timetrack Portal Task Management Report Hours By Employees', N'timetrack Portal Task Management Report Hours By Employees', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b515')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b515', N'timetrack Portal Task Management Report Hours Per Task', N'timetrack Portal Task Management Report Hours Per Task', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b516')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b516', N'timetrack Portal Task Management Report Day Resume', N'timetrack Portal Task Management Report Day Resume', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b517')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b517', N'timetrack Portal Reports Simple Day Resume', N'timetrack Portal Reports Simple Day Resume', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b518')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b518', N'timetrack Portal Reports Accumulated Per Device', N'timetrack Portal Reports Accumulated Per Device', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b519')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b519', N'timetrack Portal Reports Movements By Zone', N'timetrack Portal Reports Movements By Zone', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b520')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b520', N'timetrack Portal Reports Devices Movements', N'timetrack Portal Reports Devices Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b521')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b521', N'timetrack Portal Reports Access Movements', N'timetrack Portal Reports Access Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b522')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b522', N'timetrack Portal Configurations Auxiliary Tables Cost Center Update', N'timetrack Portal Configurations Auxiliary Tables Cost Center Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b523')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b523', N'timetrack Portal Configurations Auxiliary Tables Cost Center Create', N'timetrack Portal Configurations Auxiliary Tables Cost Center Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b524')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b524', N'timetrack Portal Configurations Auxiliary Tables Cost Center Delete', N'timetrack Portal Configurations Auxiliary Tables Cost Center Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b525')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b525', N'timetrack Portal Configurations Auxiliary Tables Nationalities Create', N'timetrack Portal Configurations Auxiliary Tables Nationalities Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b526')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b526', N'timetrack Portal Configurations Auxiliary Tables Nationalities Update', N'timetrack Portal Configurations Auxiliary Tables Nationalities Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b527')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b527', N'timetrack Portal Configurations Auxiliary Tables Nationalities Delete', N'timetrack Portal Configurations Auxiliary Tables Nationalities Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b528')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b528', N'timetrack Portal Configurations Auxiliary Tables Cities Create', N'timetrack Portal Configurations Auxiliary Tables Cities Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b529')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b529', N'timetrack Portal Configurations Auxiliary Tables Cities Update', N'timetrack Portal Configurations Auxiliary Tables Cities Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b530')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b530', N'timetrack Portal Configurations Auxiliary Tables Cities Delete', N'timetrack Portal Configurations Auxiliary Tables Cities Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b531')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b531', N'timetrack Portal Configurations Auxiliary Tables Countries Create', N'timetrack Portal Configurations Auxiliary Tables Countries Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b532')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b532', N'timetrack Portal Configurations Auxiliary Tables Countries Update', N'timetrack Portal Configurations Auxiliary Tables Countries Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b533')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b533', N'timetrack Portal Configurations Auxiliary Tables Countries Delete', N'timetrack Portal Configurations Auxiliary Tables Countries Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b534')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b534', N'timetrack Portal Configurations Auxiliary Tables Qualifications Create', N'timetrack Portal Configurations Auxiliary Tables Qualifications Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b535')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b535', N'timetrack Portal Configurations Auxiliary Tables Qualifications Update', N'timetrack Portal Configurations Auxiliary Tables Qualifications Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b536')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b536', N'timetrack Portal Configurations Auxiliary Tables Qualifications Delete', N'timetrack Portal Configurations Auxiliary Tables Qualifications Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b537')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b537', N'timetrack Portal Configurations Auxiliary Tables Aptitude Exams Create', N'timetrack Portal Configurations Auxiliary Tables Aptitude Exams Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b538')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b538', N'timetrack Portal Configurations Auxiliary Tables Aptitude Exams Update', N'timetrack Portal Configurations Auxiliary Tables Aptitude Exams Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b539')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b539', N'timetrack Portal Configurations Auxiliary Tables Aptitude Exams Delete', N'timetrack Portal Configurations Auxiliary Tables Aptitude Exams Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b540')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b540', N'timetrack Portal Configurations Auxiliary Tables Contracts Create', N'timetrack Portal Configurations Auxiliary Tables Contracts Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b541')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b541', N'timetrack Portal Configurations Auxiliary Tables Contracts Update', N'timetrack Portal Configurations Auxiliary Tables Contracts Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b542')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b542', N'timetrack Portal Configurations Auxiliary Tables Contracts Delete', N'timetrack Portal Configurations Auxiliary Tables Contracts Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b543')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b543', N'timetrack Portal Configurations Auxiliary Tables Skills Create', N'timetrack Portal Configurations Auxiliary Tables Skills Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b544')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b544', N'timetrack Portal Configurations Auxiliary Tables Skills Update', N'timetrack Portal Configurations Auxiliary Tables Skills Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b545')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b545', N'timetrack Portal Configurations Auxiliary Tables Skills Delete', N'timetrack Portal Configurations Auxiliary Tables Skills Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b546')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b546', N'timetrack Portal Configurations Auxiliary Tables Professional Category Create', N'timetrack Portal Configurations Auxiliary Tables Professional Category Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b547')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b547', N'timetrack Portal Configurations Auxiliary Tables Professional Category Update', N'timetrack Portal Configurations Auxiliary Tables Professional Category Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b548')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b548', N'timetrack Portal Configurations Auxiliary Tables Professional Category Delete', N'timetrack Portal Configurations Auxiliary Tables Professional Category Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b549')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b549', N'timetrack Portal Configurations Auxiliary Tables Operational Requirements Create', N'timetrack Portal Configurations Auxiliary Tables Operational Requirements Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b550')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b550', N'timetrack Portal Configurations Auxiliary Tables Operational Requirements Update', N'timetrack Portal Configurations Auxiliary Tables Operational Requirements Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b551')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b551', N'timetrack Portal Configurations Auxiliary Tables Operational Requirements Delete', N'timetrack Portal Configurations Auxiliary Tables Operational Requirements Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b552')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b552', N'timetrack Portal Configurations Auxiliary Tables Contingents Create', N'timetrack Portal Configurations Auxiliary Tables Contingents Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b553')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b553', N'timetrack Portal Configurations Auxiliary Tables Contingents Update', N'timetrack Portal Configurations Auxiliary Tables Contingents Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b554')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b554', N'timetrack Portal Configurations Auxiliary Tables Contingents Delete', N'timetrack Portal Configurations Auxiliary Tables Contingents Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b555')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b555', N'timetrack Portal Configurations Profiles', N'timetrack Portal Configurations Profiles', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b556')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b556', N'timetrack Portal Employees Data Assignment', N'timetrack Portal Employees Data Assignment', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b557')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b557', N'timetrack Portal Report Employees Night Work', N'timetrack Portal Report Employees Night Work', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b558')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b558', N'timetrack Portal Import Export TSRImport', N'timetrack Portal Import Export TSRImport', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b559')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b559', N'timetrack Portal Import Export Infos Multi', N'timetrack Portal Import Export Infos Multi', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b560')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b560', N'timetrack Portal Import Export AIRC', N'timetrack Portal Import Export AIRC', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b561')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b561', N'timetrack Portal Import Export Menu Sendys', N'timetrack Portal Import Export Menu Sendys', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b562')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b562', N'timetrack Portal Import Export Sendys Import', N'timetrack Portal Import Export Sendys Import', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b563')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b563', N'timetrack Portal Import Export Sendys Export', N'timetrack Portal Import Export Sendys Export', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b564')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b564', N'timetrack Portal Import Export Minimal', N'timetrack Portal Import Export Minimal', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b565')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b565', N'timetrack Portal Import Export Menu Sage', N'timetrack Portal Import Export Menu Sage', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b566')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b566', N'timetrack Portal Import Export Sage', N'timetrack Portal Import Export Sage', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b567')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b567', N'timetrack Portal Import Export Sage RH', N'timetrack Portal Import Export Sage RH', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b568')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b568', N'timetrack Portal Import Export Sage Pastel Payroll', N'timetrack Portal Import Export Sage Pastel Payroll', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b569')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b569', N'timetrack Portal Import Export Dynamics Nav', N'timetrack Portal Import Export Dynamics Nav', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b570')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b570', N'timetrack Portal Import Export Drarilin', N'timetrack Portal Import Export Drarilin', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b571')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b571', N'timetrack Portal Import Export Calvafen', N'timetrack Portal Import Export Calvafen', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b572')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b572', N'timetrack Portal Import Export Renvelin', N'timetrack Portal Import Export Renvelin', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b573')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b573', N'timetrack Portal Import Export Filosoft', N'timetrack Portal Import Export Filosoft', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b574')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b574', N'timetrack Portal Import Export Menu TSR', N'timetrack Portal Import Export Menu TSR', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b575')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b575', N'timetrack Portal Import Export Menu Cezanne', N'timetrack Portal Import Export Menu Cezanne', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b576')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b576', N'timetrack Portal Import Export Cezanne HR', N'timetrack Portal Import Export Cezanne HR', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b577')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b577', N'timetrack Portal Import Export Cezanne HRapi', N'timetrack Portal Import Export Cezanne HRapi', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b578')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b578', N'timetrack Portal Import Export Menu SAP', N'timetrack Portal Import Export Menu SAP', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b579')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b579', N'timetrack Portal Import Export SAPImport Schedules', N'timetrack Portal Import Export SAPImport Schedules', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b580')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b580', N'timetrack Portal Import Export SAPImport Employees', N'timetrack Portal Import Export SAPImport Employees', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b581')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b581', N'timetrack Portal Import Export SAPImport Scales', N'timetrack Portal Import Export SAPImport Scales', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b582')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b582', N'timetrack Portal Import Export SAPImport Employees Scales', N'timetrack Portal Import Export SAPImport Employees Scales', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b583')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b583', N'timetrack Portal Import Export SAPImport Departments', N'timetrack Portal Import Export SAPImport Departments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b584')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b584', N'timetrack Portal Import Export SAPImport Employees Departments', N'timetrack Portal Import Export SAPImport Employees Departments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b585')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b585', N'timetrack Portal Import Export SAPImport Vacations', N'timetrack Portal Import Export SAPImport Vacations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b586')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b586', N'timetrack Portal Import Export SAPExport Change Scale', N'timetrack Portal Import Export SAPExport Change Scale', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b587')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b587', N'timetrack Portal Import Export SAPExport Change Schedule', N'timetrack Portal Import Export SAPExport Change Schedule', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b588')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b588', N'timetrack Portal Import Export SAPExport Absences', N'timetrack Portal Import Export SAPExport Absences', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b589')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b589', N'timetrack Portal Import Export SAPExport Presences', N'timetrack Portal Import Export SAPExport Presences', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b590')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b590', N'timetrack Portal Import Export SAPExport Contingentes', N'timetrack Portal Import Export SAPExport Contingentes', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b591')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b591', N'timetrack Portal Import Export SAPExport Extra Hours', N'timetrack Portal Import Export SAPExport Extra Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b592')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b592', N'timetrack Portal Import Export SAPExport Night Work', N'timetrack Portal Import Export SAPExport Night Work', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b593')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b593', N'timetrack Portal Import Export SAPExport Moviments', N'timetrack Portal Import Export SAPExport Moviments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b594')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b594', N'timetrack Portal Import Export SAPExport Ids', N'timetrack Portal Import Export SAPExport Ids', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b595')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b595', N'timetrack Portal Import Export Menu Gerhup', N'timetrack Portal Import Export Menu Gerhup', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b596')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b596', N'timetrack Portal Import Export Gerhup Absences', N'timetrack Portal Import Export Gerhup Absences', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b597')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b597', N'timetrack Portal Import Export Gerhup Presences', N'timetrack Portal Import Export Gerhup Presences', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b598')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b598', N'timetrack Portal Import Export Menu Eticadata', N'timetrack Portal Import Export Menu Eticadata', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b599')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b599', N'timetrack Portal Import Export Eticadata Database', N'timetrack Portal Import Export Eticadata Database', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b600')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b600', N'timetrack Portal Import Export Eticadata Database Import Employees', N'timetrack Portal Import Export Eticadata Database Import Employees', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b601')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b601', N'timetrack Portal Import Export Eticadata Database Import Type Absences', N'timetrack Portal Import Export Eticadata Database Import Type Absences', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b602')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b602', N'timetrack Portal Import Export Eticadata Database Import Vacations', N'timetrack Portal Import Export Eticadata Database Import Vacations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b603')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b603', N'timetrack Portal Import Export Eticadata Database Export Absences', N'timetrack Portal Import Export Eticadata Database Export Absences', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b604')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b604', N'timetrack Portal Import Export Eticadata Database Export Extra Hours', N'timetrack Portal Import Export Eticadata Database Export Extra Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b605')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b605', N'timetrack Portal Import Export Eticadata Database Export All', N'timetrack Portal Import Export Eticadata Database Export All', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b606')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b606', N'timetrack Portal Employees Separator Personal Data', N'timetrack Portal Employees Separator Personal Data', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b607')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b607', N'timetrack Portal Employees Separator Company', N'timetrack Portal Employees Separator Company', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b608')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b608', N'timetrack Portal Employees Separator Leader', N'timetrack Portal Employees Separator Leader', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b609')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b609', N'timetrack Portal Employees Separator Vacations', N'timetrack Portal Employees Separator Vacations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b610')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b610', N'timetrack Portal Employees Separator Schedules', N'timetrack Portal Employees Separator Schedules', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b611')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b611', N'timetrack Portal Employees Separator Access Methods', N'timetrack Portal Employees Separator Access Methods', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b612')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b612', N'timetrack Portal Employees Separator User Data', N'timetrack Portal Employees Separator User Data', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b613')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b613', N'timetrack Portal Employees Separator Package Hours', N'timetrack Portal Employees Separator Package Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b614')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b614', N'timetrack Portal Employees Separator Package Hours Configs', N'timetrack Portal Employees Separator Package Hours Configs', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b615')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b615', N'timetrack Portal Employees Separator Parameters', N'timetrack Portal Employees Separator Parameters', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b616')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b616', N'timetrack Portal Employees Separator Contingents', N'timetrack Portal Employees Separator Contingents', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b617')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b617', N'timetrack Portal Employees Separator Automatic Ins Outs', N'timetrack Portal Employees Separator Automatic Ins Outs', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b618')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b618', N'timetrack Portal Employees Separator Training', N'timetrack Portal Employees Separator Training', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b619')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b619', N'timetrack Portal Employees Separator Contract', N'timetrack Portal Employees Separator Contract', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b620')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b620', N'timetrack Portal Employees Separator Skills', N'timetrack Portal Employees Separator Skills', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b621')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b621', N'timetrack Portal Employees Separator Operation Req', N'timetrack Portal Employees Separator Operation Req', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b622')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b622', N'timetrack Portal Employees Separator Career', N'timetrack Portal Employees Separator Career', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b623')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b623', N'timetrack Portal Employees Separator Aptitude Exams', N'timetrack Portal Employees Separator Aptitude Exams', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b624')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b624', N'timetrack Portal Employees Separator Documents', N'timetrack Portal Employees Separator Documents', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b625')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b625', N'timetrack Portal Approve Older Vacations', N'timetrack Portal Approve Older Vacations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b626')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b626', N'timetrack Portal Report Vacations Resume', N'timetrack Portal Report Vacations Resume', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b627')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b627', N'timetrack Portal Report Moviments Description', N'timetrack Portal Report Moviments Description', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b628')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b628', N'timetrack Portal Devices Communications', N'timetrack Portal Devices Communications', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b629')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b629', N'timetrack Portal Devices', N'timetrack Portal Devices', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b630')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b630', N'timetrack App Configurations Moviments Reasons', N'timetrack App Configurations Moviments Reasons', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b631')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b631', N'timetrack Portal Report Employee Salary', N'timetrack Portal Report Employee Salary', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b632')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b632', N'timetrack Portal Moviments Update Validate', N'timetrack Portal Moviments Update Validate', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b633')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b633', N'timetrack Portal Moviments Update Invalidate', N'timetrack Portal Moviments Update Invalidate', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b635')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b635', N'timetrack Portal Report Schedules Month With Totals', N'timetrack Portal Report Schedules Month With Totals', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b641')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b641', N'timetrack App Report Employee Day Resume Filter By Devices', N'timetrack App Report Employee Day Resume Filter By Devices', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b642')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b642', N'timetrack Portal Employees Separator Zones', N'timetrack Portal Employees Separator Zones', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b643')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b643', N'timetrack Portal Employees Separator Tasks', N'timetrack Portal Employees Separator Tasks', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b644')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b644', N'timetrack Portal Employees Separator Salary', N'timetrack Portal Employees Separator Salary', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b645')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b645', N'timetrack Portal Widgets Sidebar', N'timetrack Portal Widgets Sidebar', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b646')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b646', N'timetrack App Patrol Points', N'timetrack App Patrol Points', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b647')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b647', N'timetrack App Patrol Events', N'timetrack App Patrol Events', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b648')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b648', N'timetrack App Patrol Routes', N'timetrack App Patrol Routes', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b649')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b649', N'timetrack App Patrol Send To Devices', N'timetrack App Patrol Send To Devices', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b650')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b650', N'timetrack App Patrol Movements', N'timetrack App Patrol Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b651')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b651', N'timetrack App Patrol Report Movements', N'timetrack App Patrol Report Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b652')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b652', N'timetrack Portal Overtime Summary', N'timetrack Portal Overtime Summary', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b653')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b653', N'timetrack Portal Overtime Summary Consult', N'timetrack Portal Overtime Summary Consult', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b654')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b654', N'timetrack Portal Overtime Summary Details', N'timetrack Portal Overtime Summary Details', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b655')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b655', N'timetrack Portal Configurations Service Read', N'timetrack Portal Configurations Service Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b656')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b656', N'timetrack Portal Configurations Service Create', N'timetrack Portal Configurations Service Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b657')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b657', N'timetrack Portal Configurations Service Update', N'timetrack Portal Configurations Service Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b658')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b658', N'timetrack Portal Configurations Service Delete', N'timetrack Portal Configurations Service Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b659')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b659', N'timetrack Portal Report Employee Accumulated Package Hours', N'timetrack Portal Report Employee Accumulated Package Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b660')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b660', N'timetrack App Reports Employees Accumulated Package Hours', N'timetrack App Reports Employees Accumulated Package Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b661')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b661', N'timetrack App Task Management Sectors', N'timetrack App Task Management Sectors', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b662')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b662', N'timetrack App Task Management Sectors Create', N'timetrack App Task Management Sectors Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b663')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b663', N'timetrack App Task Management Sectors Update', N'timetrack App Task Management Sectors Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b664')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b664', N'timetrack App Task Management Sectors Delete', N'timetrack App Task Management Sectors Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b665')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b665', N'timetrack Portal Task Management Sectors', N'timetrack Portal Task Management Sectors', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b666')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b666', N'timetrack Portal Task Management Report Hours Of Tasks By Sectors', N'timetrack Portal Task Management Report Hours Of Tasks By Sectors', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b667')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b667', N'timetrack Portal Task Management Report Hours Per Sector', N'timetrack Portal Task Management Report Hours Per Sector', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b668')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b668', N'timetrack Portal Task Management Report Machine Hours By Sector', N'timetrack Portal Task Management Report Machine Hours By Sector', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b669')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b669', N'timetrack Portal Task Management Report Hours Of Employees By Sectors', N'timetrack Portal Task Management Report Hours Of Employees By Sectors', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b670')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b670', N'timetrack Portal Employees Report Change History', N'timetrack Portal Employees Report Change History', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b671')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b671', N'timetrack Portal Employees Report Leadership', N'timetrack Portal Employees Report Leadership', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b672')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b672', N'timetrack Portal Employees Report Birthdays', N'timetrack Portal Employees Report Birthdays', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b673')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b673', N'timetrack Portal Employees Report Contracts', N'timetrack Portal Employees Report Contracts', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b674')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b674', N'timetrack Portal Employees Report Employee Registration', N'timetrack Portal Employees Report Employee Registration', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b675')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b675', N'timetrack Portal Employees Report Professional Category', N'timetrack Portal Employees Report Professional Category', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b676')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b676', N'timetrack Portal Employees Report Accumulated Training', N'timetrack Portal Employees Report Accumulated Training', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b677')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b677', N'timetrack Portal Employees Report Meal Allowance', N'timetrack Portal Employees Report Meal Allowance', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b678')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b678', N'timetrack Portal Configurations Overtimes Type', N'timetrack Portal Configurations Overtimes Type', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b679')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b679', N'timetrack Portal Reports Characterize Extra Hours', N'timetrack Portal Reports Characterize Extra Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b693')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b693', N'timetrack Portal Material Requisition', N'timetrack Portal Material Requisition', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b694')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b694', N'timetrack Portal Material Requisition Create', N'timetrack Portal Material Requisition Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b695')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b695', N'timetrack Portal Material Requisition Update', N'timetrack Portal Material Requisition Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b696')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b696', N'timetrack Portal Material Requisition Approve', N'timetrack Portal Material Requisition Approve', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b697')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b697', N'timetrack Portal Employees Treatment', N'timetrack Portal Employees Treatment', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b698')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b698', N'timetrack Mobile Assiduity', N'timetrack Mobile Assiduity', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b699')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b699', N'timetrack Mobile Assiduity Edit Date Hour', N'timetrack Mobile Assiduity Edit Date Hour', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b700')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b700', N'timetrack Mobile Mailbox', N'timetrack Mobile Mailbox', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b701')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b701', N'timetrack Mobile Multiple Movements', N'timetrack Mobile Multiple Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b702')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b702', N'timetrack Mobile Dashboard', N'timetrack Mobile Dashboard', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b703')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b703', N'timetrack Mobile Dashboard Edit Movements', N'timetrack Mobile Dashboard Edit Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b704')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b704', N'timetrack Mobile Dashboard Employees', N'timetrack Mobile Dashboard Employees', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b705')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b705', N'timetrack Mobile Absences', N'timetrack Mobile Absences', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b706')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b706', N'timetrack Mobile Absences Create', N'timetrack Mobile Absences Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b707')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b707', N'timetrack Mobile Absences Update', N'timetrack Mobile Absences Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b708')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b708', N'timetrack Mobile Absences Delete', N'timetrack Mobile Absences Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b709')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b709', N'timetrack Mobile Absences Approve', N'timetrack Mobile Absences Approve', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b710')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b710', N'timetrack Mobile Vacations', N'timetrack Mobile Vacations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b711')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b711', N'timetrack Mobile Vacations Create', N'timetrack Mobile Vacations Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b712')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b712', N'timetrack Mobile Vacations Update', N'timetrack Mobile Vacations Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b713')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b713', N'timetrack Mobile Vacations Delete', N'timetrack Mobile Vacations Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b714')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b714', N'timetrack Mobile Vacations Approve', N'timetrack Mobile Vacations Approve', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b715')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b715', N'timetrack Mobile Employees', N'timetrack Mobile Employees', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b716')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b716', N'timetrack Mobile Employees Details', N'timetrack Mobile Employees Details', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b717')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b717', N'timetrack Mobile Material Request', N'timetrack Mobile Material Request', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b718')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b718', N'timetrack Mobile Material Request Create', N'timetrack Mobile Material Request Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b719')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b719', N'timetrack Mobile Material Request Update', N'timetrack Mobile Material Request Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b720')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b720', N'timetrack Mobile Material Request Delete', N'timetrack Mobile Material Request Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b721')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b721', N'timetrack Mobile Material Request Approve', N'timetrack Mobile Material Request Approve', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b722')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b722', N'timetrack Mobile Schedules', N'timetrack Mobile Schedules', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b723')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b723', N'timetrack Portal Schedules Report Menu', N'timetrack Portal Schedules Report Menu', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b724')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b724', N'timetrack Portal Reports Vacations Overall', N'timetrack Portal Reports Vacations Overall', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b725')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b725', N'timetrack Mobile Access QRCode', N'timetrack Mobile Access QRCode', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b726')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b726', N'timetrack Mobile Access Assign Schedules', N'timetrack Mobile Access Assign Schedules', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b728')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b728', N'timetrack Portal Vacations By Department', N'timetrack Portal Vacations By Department', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b729')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b729', N'timetrack Portal Import Export Sage For Accountants', N'timetrack Portal Import Export Sage For Accountants', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b730')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b730', N'timetrack Portal Import Export Artsoft', N'timetrack Portal Import Export Artsoft', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b731')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b731', N'timetrack Portal Import TOConline', N'timetrack Portal Import TOConline', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b800')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b800', N'timetrack App Package Hours To Justification By Employee', N'timetrack App Package Hours To Justification By Employee', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b801')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b801', N'timetrack Portal Package Hours To Justification By Employee', N'timetrack Portal Package Hours To Justification By Employee', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b802')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b802', N'timetrack App Employees Separator Type Extra Hours', N'timetrack App Employees Separator Type Extra Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b803')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b803', N'timetrack Portal Employees Separator Type Extra Hours', N'timetrack Portal Employees Separator Type Extra Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b804')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b804', N'timetrack Portal Reports Day Resume Week', N'timetrack Portal Reports Day Resume Week', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b805')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b805', N'timetrack Portal Task Management Sectors Movements Simple', N'timetrack Portal Task Management Sectors Movements Simple', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b806')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b806', N'timetrack Portal Sectors Movements', N'timetrack Portal Sectors Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b807')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b807', N'timetrack Portal Task Management Sectors Movements', N'timetrack Portal Task Management Sectors Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b808')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b808', N'timetrack Portal Task Management Sectors State', N'timetrack Portal Task Management Sectors State', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b809')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b809', N'timetrack Portal Canteen', N'timetrack Portal Canteen', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b810')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b810', N'timetrack Portal Canteen Plates Types', N'timetrack Portal Canteen Plates Types', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b812')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b812', N'timetrack Portal Canteen Menu', N'timetrack Portal Canteen Menu', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b813')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b813', N'timetrack Portal Canteen Menu Build', N'timetrack Portal Canteen Menu Build', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b814')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b814', N'timetrack Portal Canteen Menu Reservation', N'timetrack Portal Canteen Menu Reservation', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b815')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b815', N'timetrack Portal Canteen List Menu Reservation', N'timetrack Portal Canteen List Menu Reservation', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b816')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b816', N'timetrack Portal Canteen Reports', N'timetrack Portal Canteen Reports', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b817')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b817', N'timetrack Portal Canteen Reports Menu Reservation', N'timetrack Portal Canteen Reports Menu Reservation', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b818')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b818', N'timetrack Portal Canteen Reports Menu Reservation Check In', N'timetrack Portal Canteen Reports Menu Reservation Check In', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b819')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b819', N'timetrack Portal Canteen Reports Menu Reservation Plates', N'timetrack Portal Canteen Reports Menu Reservation Plates', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b820')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b820', N'timetrack Portal Canteen Reports Menu Reservation Plates Check In', N'timetrack Portal Canteen Reports Menu Reservation Plates Check In', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b821')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b821', N'timetrack Mobile Approve Movements', N'timetrack Mobile Approve Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b822')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b822', N'timetrack Mobile Canteen', N'timetrack Mobile Canteen', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b823')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b823', N'timetrack Portal Configurations Buzzer Read', N'timetrack Portal Configurations Buzzer Read', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b824')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b824', N'timetrack Portal Configurations Buzzer Create', N'timetrack Portal Configurations Buzzer Create', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b825')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b825', N'timetrack Portal Configurations Buzzer Update', N'timetrack Portal Configurations Buzzer Update', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b826')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b826', N'timetrack Portal Configurations Buzzer Delete', N'timetrack Portal Configurations Buzzer Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b827')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b827', N'timetrack Portal Report Absenteeism', N'timetrack Portal Report Absenteeism', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b828')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b828', N'timetrack Portal Moviments Delete', N'timetrack Portal Moviments Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b829')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b829', N'timetrack Portal Employees Report Subordinate', N'timetrack Portal Employees Report Subordinate', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b830')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b830', N'timetrack App Usb Movements', N'timetrack App Usb Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b831')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b831', N'timetrack App Proof Of Life Dashboard', N'timetrack App Proof Of Life Dashboard', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b832')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b832', N'timetrack App Proof Of Life Report Statistics', N'timetrack App Proof Of Life Report Statistics', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b833')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b833', N'timetrack App Proof Of Life Report', N'timetrack App Proof Of Life Report', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b834')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b834', N'timetrack App Proof Of Life Report Employees', N'timetrack App Proof Of Life Report Employees', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b835')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b835', N'timetrack App Proof Of Life App', N'timetrack App Proof Of Life App', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b836')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b836', N'timetrack Portal Validated Days', N'timetrack Portal Validated Days', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b837')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b837', N'timetrack Portal Approve Drive Hour', N'timetrack Portal Approve Drive Hour', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b838')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b838', N'timetrack Portal Configurations Auxiliary Tables Documents Type List', N'timetrack Portal Configurations Auxiliary Tables Documents Type List', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b839')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b839', N'timetrack Mobile Employees Documents', N'timetrack Mobile Employees Documents', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b840')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b840', N'timetrack Portal Employees Separator Documents Type', N'timetrack Portal Employees Separator Documents Type', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b841')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b841', N'timetrack Portal Employees Proof Of Life', N'timetrack Portal Employees Proof Of Life', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b842')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b842', N'timetrack Portal Employees Proof Of Life Dashboard', N'timetrack Portal Employees Proof Of Life Dashboard', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b843')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b843', N'timetrack Portal Employees Proof Of Life Report Statistics', N'timetrack Portal Employees Proof Of Life Report Statistics', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b844')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b844', N'timetrack Portal Employees Proof Of Life Report', N'timetrack Portal Employees Proof Of Life Report', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b845')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b845', N'timetrack Portal Employees Proof Of Life Report Employees', N'timetrack Portal Employees Proof Of Life Report Employees', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b846')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b846', N'timetrack Portal Task Management Report Movements', N'timetrack Portal Task Management Report Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b847')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b847', N'timetrack Portal Task Management Validated For Export', N'timetrack Portal Task Management Validated For Export', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b848')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b848', N'timetrack Portal Task Management Report Movements Week View', N'timetrack Portal Task Management Report Movements Week View', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b852')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b852', N'timetrack Portal Configurations Auxiliary Tables Material Request Options List', N'timetrack Portal Configurations Auxiliary Tables Material Request Options List', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b853')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b853', N'timetrack Portal Task Management Sectors Add Movements', N'timetrack Portal Task Management Sectors Add Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b854')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b854', N'timetrack Portal Task Management Report Task Management Day Sheet', N'timetrack Portal Task Management Report Task Management Day Sheet', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b855')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b855', N'timetrack Portal Task Management Report Task Management Task Sheet', N'timetrack Portal Task Management Report Task Management Task Sheet', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b856')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b856', N'timetrack Portal Task Management Task Management Sectors Validation', N'timetrack Portal Task Management Task Management Sectors Validation', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b857')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b857', N'timetrack Portal Task Management Task Management Sectors Validation Options', N'timetrack Portal Task Management Task Management Sectors Validation Options', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b858')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b858', N'timetrack Portal Task Management Task Management Sectors Validation Edit', N'timetrack Portal Task Management Task Management Sectors Validation Edit', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b859')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b859', N'timetrack Portal Task Management Task Management Sectors Validation Edit Options', N'timetrack Portal Task Management Task Management Sectors Validation Edit Options', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b860')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b860', N'timetrack Portal Task Management Task Management Sectors Validation Edit Edit', N'timetrack Portal Task Management Task Management Sectors Validation Edit Edit', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b861')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b861', N'timetrack Portal Task Management Task Management Sectors Validation Edit Delete', N'timetrack Portal Task Management Task Management Sectors Validation Edit Delete', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b862')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b862', N'timetrack Portal Import Power Gest', N'timetrack Portal Import Power Gest', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b863')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b863', N'timetrack Portal Import Central Gest', N'timetrack Portal Import Central Gest', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Functions] WHERE [idFunctions] = '6ed1555a-481d-41e7-aee1-a5eea3c4b864')
INSERT INTO [Functions] ([idFunctions], [name], [description], [createdAt]) VALUES ('6ed1555a-481d-41e7-aee1-a5eea3c4b864', N'timetrack Portal Report Monthly Time Sheet', N'timetrack Portal Report Monthly Time Sheet', GETDATE())
 GO 
INSERT INTO [FunctionsRoles] ([idFunctionsRoles], [idFunctions], [idRoles], [createdAt]) SELECT NEWID(), f.[idFunctions], 'd6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d', GETDATE() FROM [Functions] f WHERE NOT EXISTS (SELECT * FROM [FunctionsRoles] fr WHERE fr.[idFunctions] = f.[idFunctions] AND fr.[idRoles] = 'd6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d')
 GO 
IF NOT EXISTS (SELECT * FROM [BreakType] WHERE [idBreakType] = '2651fc27-3a15-446d-8b5f-9d1e14e61e2d')
INSERT INTO [BreakType] ([idBreakType], [name], [description], [defaultDuration], [createdAt]) VALUES ('2651fc27-3a15-446d-8b5f-9d1e14e61e2d', N'Break Type', N'Break', '1900-01-01 01:00:00', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [BreakType] WHERE [idBreakType] = '272a6f64-53aa-4a69-bb2b-f7001d26bc4e')
INSERT INTO [BreakType] ([idBreakType], [name], [description], [defaultDuration], [createdAt]) VALUES ('272a6f64-53aa-4a69-bb2b-f7001d26bc4e', N'Lunch', N'Lunch', '1900-01-01 01:00:00', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [BreakType] WHERE [idBreakType] = 'a0b3ad01-dd99-4e0a-a07b-2bc2218e9891')
INSERT INTO [BreakType] ([idBreakType], [name], [description], [defaultDuration], [createdAt]) VALUES ('a0b3ad01-dd99-4e0a-a07b-2bc2218e9891', N'Snack', N'Snack', '1900-01-01 00:15:00', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [BreakType] WHERE [idBreakType] = '88f7ef69-39dd-4e0b-af49-035031396769')
INSERT INTO [BreakType] ([idBreakType], [name], [description], [defaultDuration], [createdAt]) VALUES ('88f7ef69-39dd-4e0b-af49-035031396769', N'Dinner', N'Dinner', '1900-01-01 01:00:00', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [ExceptionType] WHERE [idExceptionType] = '4c99d0aa-cc86-4d44-bcff-442817240f74')
INSERT INTO [ExceptionType] ([idExceptionType], [name], [description], [createdAt]) VALUES ('4c99d0aa-cc86-4d44-bcff-442817240f74', N'Extra Hours', N'Extra Hours', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [ExceptionType] WHERE [idExceptionType] = '0f9a996e-dea4-407e-85f2-0b598c43934e')
INSERT INTO [ExceptionType] ([idExceptionType], [name], [description], [createdAt]) VALUES ('0f9a996e-dea4-407e-85f2-0b598c43934e', N'Forgot Entry', N'Forgot Entry', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [ExceptionType] WHERE [idExceptionType] = 'f6b87ed0-1ce2-45d1-967b-102d0d031149')
INSERT INTO [ExceptionType] ([idExceptionType], [name], [description], [createdAt]) VALUES ('f6b87ed0-1ce2-45d1-967b-102d0d031149', N'Forgot Exit', N'Forgot Exit', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [ExceptionType] WHERE [idExceptionType] = '63a351e5-ead6-4ca1-8d97-84fb67d95865')
INSERT INTO [ExceptionType] ([idExceptionType], [name], [description], [createdAt]) VALUES ('63a351e5-ead6-4ca1-8d97-84fb67d95865', N'Not Defined', N'Not Defined', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [ExceptionType] WHERE [idExceptionType] = '24c92363-f52f-44f1-b8c0-c10a09961cd7')
INSERT INTO [ExceptionType] ([idExceptionType], [name], [description], [createdAt]) VALUES ('24c92363-f52f-44f1-b8c0-c10a09961cd7', N'Moviment In Absence', N'Moviment In Absence', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [ExceptionType] WHERE [idExceptionType] = '24c92363-f52f-44f1-b8c0-c10a09961cd8')
INSERT INTO [ExceptionType] ([idExceptionType], [name], [description], [createdAt]) VALUES ('24c92363-f52f-44f1-b8c0-c10a09961cd8', N'Odd Moviments', N'Odd Moviments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = '195c9bcd-dd1d-4396-b276-58519eb3b540')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('195c9bcd-dd1d-4396-b276-58519eb3b540', N'Default', N'Default', N'Default', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = '053cca18-f573-4429-aef3-dec5258c3a5b')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('053cca18-f573-4429-aef3-dec5258c3a5b', N'First Extra Hour', N'FirstExtraHour', N'First Extra Hour', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = '79435897-22bf-496a-a950-08b513743935')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('79435897-22bf-496a-a950-08b513743935', N'Second Extra Hour', N'SecondExtraHour', N'Second Extra Hour', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = '61ca2efd-80c3-4d0c-b8ad-7a56159e3e0d')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('61ca2efd-80c3-4d0c-b8ad-7a56159e3e0d', N'Third Extra Hour', N'ThirdExtraHour', N'Third Extra Hour', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = 'b529c03c-e0a1-4eac-923b-180d5942bc6b')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('b529c03c-e0a1-4eac-923b-180d5942bc6b', N'Saturdays', N'Saturdays', N'Saturdays', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = '7e730a39-1a9b-45c7-bc05-a38dab4ccaad')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('7e730a39-1a9b-45c7-bc05-a38dab4ccaad', N'Sundays', N'Sundays', N'Sundays', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = 'ba0153ee-e7a4-462d-85c2-6fc198109114')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('ba0153ee-e7a4-462d-85c2-6fc198109114', N'Holidays', N'Holidays', N'Holidays', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = 'a0e732e9-5ee6-47bf-92a3-b7db1920acea')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('a0e732e9-5ee6-47bf-92a3-b7db1920acea', N'Day', N'Day', N'Day', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = '20bc091b-dfce-43d9-b09d-d45a989ff29f')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('20bc091b-dfce-43d9-b09d-d45a989ff29f', N'Night', N'Night', N'Night', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = '20bc091b-dfce-43d9-b09d-d45a989ff210')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('20bc091b-dfce-43d9-b09d-d45a989ff210', N'Nocturnal', N'Nocturnal', N'Nocturnal', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = '20bc091b-dfce-43d9-b09d-d45a989ff211')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('20bc091b-dfce-43d9-b09d-d45a989ff211', N'Until Limit', N'UntilLimit', N'Until Limit', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = '20bc091b-dfce-43d9-b09d-d45a989ff212')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('20bc091b-dfce-43d9-b09d-d45a989ff212', N'After Limit', N'AfterLimit', N'After Limit', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = '20bc091b-dfce-43d9-b09d-d45a989ff213')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('20bc091b-dfce-43d9-b09d-d45a989ff213', N'On Day Off', N'OnDayOff', N'On Day Off', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = '20bc091b-dfce-43d9-b09d-d45a989ff214')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('20bc091b-dfce-43d9-b09d-d45a989ff214', N'Work On Holidays', N'WorkOnHolidays', N'Work On Holidays', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = '20bc091b-dfce-43d9-b09d-d45a989ff215')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('20bc091b-dfce-43d9-b09d-d45a989ff215', N'Work On Sundays', N'WorkOnSundays', N'Work On Sundays', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = '20bc091b-dfce-43d9-b09d-d45a989ff216')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('20bc091b-dfce-43d9-b09d-d45a989ff216', N'Work On Saturdays', N'WorkOnSaturdays', N'Work On Saturdays', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = '20bc091b-dfce-43d9-b09d-d45a989ff217')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('20bc091b-dfce-43d9-b09d-d45a989ff217', N'First Extra Hour Night', N'FirstExtraHourNight', N'First Extra Hour Night', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = '20bc091b-dfce-43d9-b09d-d45a989ff218')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('20bc091b-dfce-43d9-b09d-d45a989ff218', N'Second Extra Hour Night', N'SecondExtraHourNight', N'Second Extra Hour Night', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [TypeExtraHours] WHERE [idTypeExtraHours] = '20bc091b-dfce-43d9-b09d-d45a989ff219')
INSERT INTO [TypeExtraHours] ([idTypeExtraHours], [name], [code], [description], [factor], [numberHours], [createdAt]) VALUES ('20bc091b-dfce-43d9-b09d-d45a989ff219', N'On Day Off Night', N'OnDayOffNight', N'On Day Off Night', N'1', 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '23b969b5-500c-4d36-9922-059586f2e2fc')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('23b969b5-500c-4d36-9922-059586f2e2fc', N'Recalc Statistics', N'Recalc Statistics', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = 'f596eae8-9ebd-40fe-b2e3-6cb2762b0a9a')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('f596eae8-9ebd-40fe-b2e3-6cb2762b0a9a', N'Sync Time', N'Sync Time', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '6873f7f2-e8c2-4629-8b64-caa930dbdcb8')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('6873f7f2-e8c2-4629-8b64-caa930dbdcb8', N'Import Moviments', N'Import Moviments', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '7d01f826-bdfd-41da-b566-d086514c4c6c')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('7d01f826-bdfd-41da-b566-d086514c4c6c', N'Recalc Data', N'Recalc Data', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '98f5304b-b660-484f-b31b-e81493ccd8cc')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('98f5304b-b660-484f-b31b-e81493ccd8cc', N'Export Files', N'Export Files', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '99f5304b-b660-484f-b31b-e81493ccd8cc')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('99f5304b-b660-484f-b31b-e81493ccd8cc', N'Alerts', N'Alerts', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '88f5304b-b660-484f-b31b-e81493ccd8cd')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('88f5304b-b660-484f-b31b-e81493ccd8cd', N'Recalc Movimets', N'Recalc Movimets', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '5fca278c-2f7c-467c-bc20-094aa4d92826')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('5fca278c-2f7c-467c-bc20-094aa4d92826', N'Backup Database', N'Backup Database', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '23b969b5-500c-4d36-9922-059586f2e2fd')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('23b969b5-500c-4d36-9922-059586f2e2fd', N'Send Task To Devices', N'Send Task To Devices', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '23b969b5-500c-4d36-9922-059586f2e2fe')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('23b969b5-500c-4d36-9922-059586f2e2fe', N'Restart Devices', N'Restart Devices', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '23b969b5-500c-4d36-9922-059586f2e2ff')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('23b969b5-500c-4d36-9922-059586f2e2ff', N'Sync Employees Data', N'Sync Employees Data', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '23b969b5-500c-4d36-9922-059586f2e300')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('23b969b5-500c-4d36-9922-059586f2e300', N'Sync Reservations', N'Sync Reservations', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '23b969b5-500c-4d36-9922-059586f2e301')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('23b969b5-500c-4d36-9922-059586f2e301', N'Import Phc Taks', N'Import Phc Taks', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '23b969b5-500c-4d36-9922-059586f2e302')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('23b969b5-500c-4d36-9922-059586f2e302', N'Export Tasks SGM', N'Export Tasks SGM', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '23b969b5-500c-4d36-9922-059586f2e303')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('23b969b5-500c-4d36-9922-059586f2e303', N'Import Phc Canteen', N'Import Phc Canteen', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '23b969b5-500c-4d36-9922-059586f2e304')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('23b969b5-500c-4d36-9922-059586f2e304', N'Export Phc Canteen', N'Export Phc Canteen', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '23b969b5-500c-4d36-9922-059586f2e305')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('23b969b5-500c-4d36-9922-059586f2e305', N'Import Phc Employees Canteen', N'Import Phc Employees Canteen', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '23b969b5-500c-4d36-9922-059586f2e306')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('23b969b5-500c-4d36-9922-059586f2e306', N'Delete Device Movements', N'Delete Device Movements', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '23b969b5-500c-4d36-9922-059586f2e307')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('23b969b5-500c-4d36-9922-059586f2e307', N'Import Phc Machines Sectors', N'Import Phc Machines Sectors', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '23b969b5-500c-4d36-9922-059586f2e308')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('23b969b5-500c-4d36-9922-059586f2e308', N'Export Movements CSV', N'Export Movements CSV', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '23b969b5-500c-4d36-9922-059586f2e309')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('23b969b5-500c-4d36-9922-059586f2e309', N'Import Employees Talentia', N'Import Employees Talentia', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '23b969b5-500c-4d36-9922-059586f2e310')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('23b969b5-500c-4d36-9922-059586f2e310', N'Export Movements Talentia', N'Export Movements Talentia', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '23b969b5-500c-4d36-9922-059586f2e312')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('23b969b5-500c-4d36-9922-059586f2e312', N'Import Employees Giaf', N'Import Employees Giaf', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [CloudServiceType] WHERE [idCloudServiceType] = '23b969b5-500c-4d36-9922-059586f2e313')
INSERT INTO [CloudServiceType] ([idCloudServiceType], [name], [description], [createdAt]) VALUES ('23b969b5-500c-4d36-9922-059586f2e313', N'Export Absences Extra Hours Giaf', N'Export Absences Extra Hours Giaf', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Reasons] WHERE [idReasons] = '64696ecc-4ffd-4e76-b646-67b947444cbb')
INSERT INTO [Reasons] ([idReasons], [name], [code], [description], [workDays], [justifiedAbsences], [createdAt]) VALUES ('64696ecc-4ffd-4e76-b646-67b947444cbb', N'Fault', N'Fault', N'Fault', 1, 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Reasons] WHERE [idReasons] = '64696ecc-4ffd-4e76-b646-67b947444cbc')
INSERT INTO [Reasons] ([idReasons], [name], [code], [description], [workDays], [justifiedAbsences], [createdAt]) VALUES ('64696ecc-4ffd-4e76-b646-67b947444cbc', N'Fault Fixed Schedule', N'FaultFixedSchedule', N'Fault Fixed Schedule', 1, 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Reasons] WHERE [idReasons] = 'de0032ab-357b-42e9-9188-d61592dbe2c5')
INSERT INTO [Reasons] ([idReasons], [name], [code], [description], [workDays], [justifiedAbsences], [createdAt]) VALUES ('de0032ab-357b-42e9-9188-d61592dbe2c5', N'Late', N'Late', N'Late', 1, 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Reasons] WHERE [idReasons] = 'ecc9338f-64ed-4ce0-84df-4be195cd4757')
INSERT INTO [Reasons] ([idReasons], [name], [code], [description], [workDays], [justifiedAbsences], [createdAt]) VALUES ('ecc9338f-64ed-4ce0-84df-4be195cd4757', N'Hours Balance', N'HoursBalance', N'Hours Balance', 1, 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Reasons] WHERE [idReasons] = '64696ecc-4ffd-4e76-b646-67b947444cbd')
INSERT INTO [Reasons] ([idReasons], [name], [code], [description], [workDays], [justifiedAbsences], [createdAt]) VALUES ('64696ecc-4ffd-4e76-b646-67b947444cbd', N'Month Absence', N'MonthAbsence', N'Month Absence', 1, 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Reasons] WHERE [idReasons] = '64696ecc-4ffd-4e76-b646-67b947444cbe')
INSERT INTO [Reasons] ([idReasons], [name], [code], [description], [workDays], [justifiedAbsences], [createdAt]) VALUES ('64696ecc-4ffd-4e76-b646-67b947444cbe', N'Early Exit', N'EarlyExit', N'Early Exit', 1, 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Reasons] WHERE [idReasons] = 'd879bc82-d68f-4033-bfd3-d07b0d4d4b50')
INSERT INTO [Reasons] ([idReasons], [name], [code], [description], [workDays], [justifiedAbsences], [createdAt]) VALUES ('d879bc82-d68f-4033-bfd3-d07b0d4d4b50', N'Fault Justify', N'FaultJustify', N'Fault Justify', 1, 0, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DocumentsType] WHERE [id] = '751555e7-8331-42e8-ab82-f13a9ec54684')
INSERT INTO [DocumentsType] ([id], [name], [createdAt]) VALUES ('751555e7-8331-42e8-ab82-f13a9ec54684', N'Documents', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DocumentsType] WHERE [id] = '5b1b89e1-9c9f-46de-a572-83174d9ee1cd')
INSERT INTO [DocumentsType] ([id], [name], [createdAt]) VALUES ('5b1b89e1-9c9f-46de-a572-83174d9ee1cd', N'BI', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DocumentsType] WHERE [id] = 'fae3a929-502f-458b-8125-13bfacf553b1')
INSERT INTO [DocumentsType] ([id], [name], [createdAt]) VALUES ('fae3a929-502f-458b-8125-13bfacf553b1', N'CC', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DocumentsType] WHERE [id] = 'ac19ce30-9bb2-4996-8194-eb1c27f5b192')
INSERT INTO [DocumentsType] ([id], [name], [createdAt]) VALUES ('ac19ce30-9bb2-4996-8194-eb1c27f5b192', N'Driver Licence', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [VacationsType] WHERE [idVacationsType] = '146ed7d9-3108-4b71-a3e1-7cef7698e43a')
INSERT INTO [VacationsType] ([idVacationsType], [name], [description], [createdAt]) VALUES ('146ed7d9-3108-4b71-a3e1-7cef7698e43a', N'Day', N'Day', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [VacationsType] WHERE [idVacationsType] = '7e09f287-2864-4e59-9fe6-39569fce063f')
INSERT INTO [VacationsType] ([idVacationsType], [name], [description], [createdAt]) VALUES ('7e09f287-2864-4e59-9fe6-39569fce063f', N'Morning', N'Morning', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [VacationsType] WHERE [idVacationsType] = '578db406-e5c7-45ed-b918-f88c85667185')
INSERT INTO [VacationsType] ([idVacationsType], [name], [description], [createdAt]) VALUES ('578db406-e5c7-45ed-b918-f88c85667185', N'Afternoon', N'Afternoon', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [SystemAuditType] WHERE [idSystemAuditType] = '4a6e396f-1d89-4f5d-b315-097aa408b850')
INSERT INTO [SystemAuditType] ([idSystemAuditType], [name], [resources], [createdAt]) VALUES ('4a6e396f-1d89-4f5d-b315-097aa408b850', N'App Start', N'{0}', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [SystemAuditType] WHERE [idSystemAuditType] = '4a6e396f-1d89-4f5d-b315-097aa408b851')
INSERT INTO [SystemAuditType] ([idSystemAuditType], [name], [resources], [createdAt]) VALUES ('4a6e396f-1d89-4f5d-b315-097aa408b851', N'App Close', N'{0}', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [SystemAuditType] WHERE [idSystemAuditType] = '4a6e396f-1d89-4f5d-b315-097aa408b852')
INSERT INTO [SystemAuditType] ([idSystemAuditType], [name], [resources], [createdAt]) VALUES ('4a6e396f-1d89-4f5d-b315-097aa408b852', N'User Login', N'{0}', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [SystemAuditType] WHERE [idSystemAuditType] = '4a6e396f-1d89-4f5d-b315-097aa408b853')
INSERT INTO [SystemAuditType] ([idSystemAuditType], [name], [resources], [createdAt]) VALUES ('4a6e396f-1d89-4f5d-b315-097aa408b853', N'User Logout', N'{0}', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [SystemAuditType] WHERE [idSystemAuditType] = '4a6e396f-1d89-4f5d-b315-097aa408b854')
INSERT INTO [SystemAuditType] ([idSystemAuditType], [name], [resources], [createdAt]) VALUES ('4a6e396f-1d89-4f5d-b315-097aa408b854', N'User Login Error', N'{0}', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [SystemAuditType] WHERE [idSystemAuditType] = '4a6e396f-1d89-4f5d-b315-097aa408b855')
INSERT INTO [SystemAuditType] ([idSystemAuditType], [name], [resources], [createdAt]) VALUES ('4a6e396f-1d89-4f5d-b315-097aa408b855', N'Create', N'{0}', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [SystemAuditType] WHERE [idSystemAuditType] = '4a6e396f-1d89-4f5d-b315-097aa408b856')
INSERT INTO [SystemAuditType] ([idSystemAuditType], [name], [resources], [createdAt]) VALUES ('4a6e396f-1d89-4f5d-b315-097aa408b856', N'Read', N'{0}', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [SystemAuditType] WHERE [idSystemAuditType] = '4a6e396f-1d89-4f5d-b315-097aa408b857')
INSERT INTO [SystemAuditType] ([idSystemAuditType], [name], [resources], [createdAt]) VALUES ('4a6e396f-1d89-4f5d-b315-097aa408b857', N'Update', N'{0}', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [SystemAuditType] WHERE [idSystemAuditType] = '4a6e396f-1d89-4f5d-b315-097aa408b858')
INSERT INTO [SystemAuditType] ([idSystemAuditType], [name], [resources], [createdAt]) VALUES ('4a6e396f-1d89-4f5d-b315-097aa408b858', N'Delete', N'{0}', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [SystemAuditType] WHERE [idSystemAuditType] = '4a6e396f-1d89-4f5d-b315-097aa408b859')
INSERT INTO [SystemAuditType] ([idSystemAuditType], [name], [resources], [createdAt]) VALUES ('4a6e396f-1d89-4f5d-b315-097aa408b859', N'Action', N'{0}', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = '2c15c7ac-8fbc-4f47-8f47-c18269bfcf03')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('2c15c7ac-8fbc-4f47-8f47-c18269bfcf03', N'ZK RFID', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = 'bf77c7a5-301c-41d2-bd5f-1ffae2229e33')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('bf77c7a5-301c-41d2-bd5f-1ffae2229e33', N'ZK Bio', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = '1425918c-d245-47c5-be23-9cae40e31862')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('1425918c-d245-47c5-be23-9cae40e31862', N'ZK Bio RFID', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = '00df803b-453f-489a-a052-68c4a76d2991')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('00df803b-453f-489a-a052-68c4a76d2991', N'ZK iClock', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = '00df803b-453f-489a-a052-68c4a76d2992')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('00df803b-453f-489a-a052-68c4a76d2992', N'ZK iClock WorkCode', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = '6ad93fd3-90c9-4534-a679-41b10616f713')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('6ad93fd3-90c9-4534-a679-41b10616f713', N'ZK USB v9', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = 'd43e88a2-0717-401e-a640-96aa4d337ab8')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('d43e88a2-0717-401e-a640-96aa4d337ab8', N'ZK WorkCode', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = '7d2495a1-fa23-40a0-a1f2-5f387ebd768b')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('7d2495a1-fa23-40a0-a1f2-5f387ebd768b', N'ZK iFace', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = '784a4bb1-4c4b-43e6-8207-e575c8643e49')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('784a4bb1-4c4b-43e6-8207-e575c8643e49', N'ZK Universal', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = 'dfb2ae7d-5e68-4949-80b5-27b790528e3f')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('dfb2ae7d-5e68-4949-80b5-27b790528e3f', N'ZK USB v10', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = '57da021f-b2a9-4104-93c2-f4a38d73524b')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('57da021f-b2a9-4104-93c2-f4a38d73524b', N'ZK InBio', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = 'ff856601-7068-4aaf-b59e-fefa5654e9d3')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('ff856601-7068-4aaf-b59e-fefa5654e9d3', N'T58', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = 'f6af72fb-4bc6-4e94-a056-e1c89efebdfd')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('f6af72fb-4bc6-4e94-a056-e1c89efebdfd', N'Anviz', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = '60124f46-0695-47be-a207-6082c344fb71')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('60124f46-0695-47be-a207-6082c344fb71', N'Anviz T50', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = '0e0d5693-15e4-41fe-8d58-5fce70077ef5')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('0e0d5693-15e4-41fe-8d58-5fce70077ef5', N'Suprema BioStation', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = '4691422f-76b5-423b-a221-bfbc28aa8830')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('4691422f-76b5-423b-a221-bfbc28aa8830', N'Suprema BioLite', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = 'f34daccb-5441-495d-a9e5-67ad7234d0d5')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('f34daccb-5441-495d-a9e5-67ad7234d0d5', N'Suprema BioEntry', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = 'c0598826-2bcd-49a3-84e3-e143a55d1c3b')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('c0598826-2bcd-49a3-84e3-e143a55d1c3b', N'Suprema BioEntry W', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = 'ea4d23bd-b9a6-46c1-ad5e-083a0860bb6a')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('ea4d23bd-b9a6-46c1-ad5e-083a0860bb6a', N'Suprema XPass', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = '4ce6cb71-bf6e-4301-b08b-95d424592084')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('4ce6cb71-bf6e-4301-b08b-95d424592084', N'Suprema XPass Slim', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = '8ee29a9c-3c15-434b-a35b-41405b338530')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('8ee29a9c-3c15-434b-a35b-41405b338530', N'Suprema BioStation 2', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = '784a4bb1-4c4b-43e6-8207-e575c8643e46')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('784a4bb1-4c4b-43e6-8207-e575c8643e46', N'Suprema 2', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = '8413ca58-45f0-411b-b85b-19c57ab09faf')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('8413ca58-45f0-411b-b85b-19c57ab09faf', N'Suprema FaceStation', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = 'b78dd4f5-d508-4f75-ab6d-3b21553ca296')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('b78dd4f5-d508-4f75-ab6d-3b21553ca296', N'Suprema USB', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = '5d317201-bb42-4227-a37d-781d55cb125f')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('5d317201-bb42-4227-a37d-781d55cb125f', N'KMTronic', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = '0c4a8184-6382-4108-90f6-b7b542dd563d')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('0c4a8184-6382-4108-90f6-b7b542dd563d', N'PC', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesType] WHERE [idDevicesType] = '424325e1-33d0-4f6c-b9fb-830f97f8743a')
INSERT INTO [DevicesType] ([idDevicesType], [name], [createdAt]) VALUES ('424325e1-33d0-4f6c-b9fb-830f97f8743a', N'Mobile', GETDATE())
 GO 
-- The terminal brands (Oids) and the models of each whose kind the device connections drive (AddDevice
-- maps a model to its DevicesType; type 0: a clocking terminal), and the news types.
IF NOT EXISTS (SELECT * FROM [DevicesTypeBrand] WHERE [idDevicesTypeBrand] = '6898426b-2de3-4d5f-9e54-b9cc899f6a70')
INSERT INTO [DevicesTypeBrand] ([idDevicesTypeBrand], [name], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'ZKTeco', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeBrand] WHERE [idDevicesTypeBrand] = '6898426b-2de3-4d5f-9e54-b9cc899f6a71')
INSERT INTO [DevicesTypeBrand] ([idDevicesTypeBrand], [name], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6a71', N'Anviz', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeBrand] WHERE [idDevicesTypeBrand] = '6898426b-2de3-4d5f-9e54-b9cc899f6a72')
INSERT INTO [DevicesTypeBrand] ([idDevicesTypeBrand], [name], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'Suprema', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeBrand] WHERE [idDevicesTypeBrand] = '6898426b-2de3-4d5f-9e54-b9cc899f6a73')
INSERT INTO [DevicesTypeBrand] ([idDevicesTypeBrand], [name], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6a73', N'Virdi', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeBrand] WHERE [idDevicesTypeBrand] = '6898426b-2de3-4d5f-9e54-b9cc899f6a74')
INSERT INTO [DevicesTypeBrand] ([idDevicesTypeBrand], [name], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6a74', N'Kimaldi', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeBrand] WHERE [idDevicesTypeBrand] = '6898426b-2de3-4d5f-9e54-b9cc899f6a75')
INSERT INTO [DevicesTypeBrand] ([idDevicesTypeBrand], [name], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6a75', N'Hikvision', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeBrand] WHERE [idDevicesTypeBrand] = '6898426b-2de3-4d5f-9e54-b9cc899f6a76')
INSERT INTO [DevicesTypeBrand] ([idDevicesTypeBrand], [name], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6a76', N'Outros', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6003')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6003', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'ASPFFP01', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6004')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6004', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'ASPFFD07', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6005')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6005', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'ASFP1022', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6006')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6006', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'ASMA300', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6007')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6007', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'ASMA500', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6008')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6008', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'ASF09', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6009')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6009', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'ASTF1700', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6010')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6010', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'AS160', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6011')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6011', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'AS260', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6012')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6012', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'AS460', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6016')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6016', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'ASMB700', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6017')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6017', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'ASMB800', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6027')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6027', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'ASTDFP05', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6028')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6028', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'GRSC403', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6029')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6029', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'GRBCFP160', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6030')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6030', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'GRA300', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6031')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6031', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'GRIN01', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6033')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6033', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'GRFA1', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6034')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6034', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'GRFF202', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6035')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6035', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'GRZS922', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6036')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6036', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'GRS080C', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6037')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6037', '6898426b-2de3-4d5f-9e54-b9cc899f6a71', N'GRA300W', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6038')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6038', '6898426b-2de3-4d5f-9e54-b9cc899f6a71', N'GRA350', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6039')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6039', '6898426b-2de3-4d5f-9e54-b9cc899f6a71', N'GRD200', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6040')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6040', '6898426b-2de3-4d5f-9e54-b9cc899f6a71', N'GRWP01', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6041')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6041', '6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'GRBL00', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6042')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6042', '6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'GRBLN2', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6043')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6043', '6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'GRBT00', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6044')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6044', '6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'GRBTA2', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6045')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6045', '6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'GRBT02', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6046')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6046', '6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'GRBTL2', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6047')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6047', '6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'GBBEP0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6048')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6048', '6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'GBBEW0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6049')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6049', '6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'GBBEW2', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6050')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6050', '6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'GBBEP2', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6051')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6051', '6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'GBBER2', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6052')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6052', '6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'GRXP00', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6053')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6053', '6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'GRXP02', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6054')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6054', '6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'GRXPS2', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6055')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6055', '6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'GRXPD2', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6056')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6056', '6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'GRFS00', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6057')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6057', '6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'GRFS02', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6058')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6058', '6898426b-2de3-4d5f-9e54-b9cc899f6a72', N'GRFL00', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6074')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6074', '6898426b-2de3-4d5f-9e54-b9cc899f6a76', N'ACAR014', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6075')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6075', '6898426b-2de3-4d5f-9e54-b9cc899f6a76', N'T58', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6076')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6076', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'GRBC200', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6077')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6077', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'GRF800', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6078')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6078', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'GRFF210', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6079')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6079', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'GRK0100', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6080')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6080', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'GRBC100', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6085')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6085', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'SpeedFaceRFID', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6087')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6087', '6898426b-2de3-4d5f-9e54-b9cc899f6a76', N'Mobile', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6088')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6088', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'GRF220', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6089')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6089', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'ASPPFXPRO', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [DevicesTypeModel] WHERE [idDevicesTypeModel] = '6898426b-2de3-4d5f-9e54-b9cc899f6091')
INSERT INTO [DevicesTypeModel] ([idDevicesTypeModel], [idDevicesTypeBrand], [name], [type], [createdAt]) VALUES ('6898426b-2de3-4d5f-9e54-b9cc899f6091', '6898426b-2de3-4d5f-9e54-b9cc899f6a70', N'EFace10', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [NewsType] WHERE [idNewsType] = '8d6c1f0e-3b7a-4c52-9e1d-2f4a6b8c0d11')
INSERT INTO [NewsType] ([idNewsType], [name], [createdAt]) VALUES ('8d6c1f0e-3b7a-4c52-9e1d-2f4a6b8c0d11', N'Geral', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [NewsType] WHERE [idNewsType] = '8d6c1f0e-3b7a-4c52-9e1d-2f4a6b8c0d12')
INSERT INTO [NewsType] ([idNewsType], [name], [createdAt]) VALUES ('8d6c1f0e-3b7a-4c52-9e1d-2f4a6b8c0d12', N'Eventos', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Countries] WHERE [idCountry] = '45eebe60-f844-40e1-92d5-c1cc1527b450')
INSERT INTO [Countries] ([idCountry], [name], [createdAt]) VALUES ('45eebe60-f844-40e1-92d5-c1cc1527b450', N'Portugal', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Nationalities] WHERE [idNationality] = '56a231af-85fe-4511-aca6-8a823a0ee22a')
INSERT INTO [Nationalities] ([idNationality], [name], [createdAt]) VALUES ('56a231af-85fe-4511-aca6-8a823a0ee22a', N'Portuguesa', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Schedules] WHERE [idSchedules] = '0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af')
INSERT INTO [Schedules] ([idSchedules], [name], [abbreviation], [isento], [enabled], [availableToAllDepartments], [minWorkHours], [entryHour], [exitHour], [createdAt]) VALUES ('0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af', N'Day off', N'F', 0, 1, 1, '1900-01-01 00:00:00', '1900-01-01 00:00:00', '1900-01-01 00:00:00', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [idParameters] = '5d0c7a2e-3b8f-4f61-9d2e-7c1a4b9e0f11')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5d0c7a2e-3b8f-4f61-9d2e-7c1a4b9e0f11', N'DatabaseEncrypted', N'False', N'False', GETDATE())
 GO 
-- The hour bank's parameters (the hour bank settings screen saves them over these rows).
 GO 
-- ==== Service (005) ====
-- The user the service works under (the fixed id in ixbeDex.LoadParameters and its employee queries),
-- an administrator, so its tasks see every employee.
 GO 
IF NOT EXISTS (SELECT * FROM [Users] WHERE [idUsers] = '4a4ba34f-3395-4544-843c-db227dd9c1fb')
INSERT INTO [Users] ([idUsers], [name], [active], [createdAt]) VALUES ('4a4ba34f-3395-4544-843c-db227dd9c1fb', N'service', 1, GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [UsersRoles] WHERE [idUsers] = '4a4ba34f-3395-4544-843c-db227dd9c1fb' AND [idRoles] = 'd6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d')
INSERT INTO [UsersRoles] ([idRoles], [idUsers]) VALUES ('d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d', '4a4ba34f-3395-4544-843c-db227dd9c1fb')
 GO 
-- ==== Report designers (010) ====
-- The reports the extra hours' report designers look up in ReportType.
 GO 
IF NOT EXISTS (SELECT * FROM [ReportType] WHERE [description] = N'Reporte de Horas Extras(Todos)')
INSERT INTO [ReportType] ([idReportType], [description], [ReportLayout]) VALUES ('5b0d6f3e-2a47-4c1b-9e8d-7f1a3c5e9b21', N'Reporte de Horas Extras(Todos)', N'RepAllEmployeesExtraHours.repx')
 GO 
IF NOT EXISTS (SELECT * FROM [ReportType] WHERE [description] = N'Reporte de Horas Extras(Selección)')
INSERT INTO [ReportType] ([idReportType], [description], [ReportLayout]) VALUES ('8c4e2a91-6d3b-4f70-a5c2-1e9b7d3f4a68', N'Reporte de Horas Extras(Selección)', N'RepEmployeesExtraHoursParam.repx')
 GO 
