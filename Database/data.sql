-- ==== Employees, devices and the 002 classes ====
-- Base rows of those tables: the parameters row, the movement types, alert types and the default
-- department, cost center and profile whose GUIDs the code names (006_timetracklogic/src/Oids.cs).
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [idParameters] = '0b2d4f8e-6a1c-4c3e-9f57-2a9d3c1e7b40')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('0b2d4f8e-6a1c-4c3e-9f57-2a9d3c1e7b40', N'IpServer', N'127.0.0.1', N'127.0.0.1', GETDATE())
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
IF NOT EXISTS (SELECT * FROM [Devices] WHERE [idDevices] = '1b427d1e-48e0-43b4-b960-30020af78eaa')
INSERT INTO [Devices] ([idDevices], [name]) VALUES ('1b427d1e-48e0-43b4-b960-30020af78eaa', N'Administrador')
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
IF NOT EXISTS (SELECT * FROM [Department] WHERE [idDepartment] = '623e6c22-5f51-469d-851e-818b95d5bf33')
INSERT INTO [Department] ([idDepartment], [name], [description]) VALUES ('623e6c22-5f51-469d-851e-818b95d5bf33', N'Department', N'Default department')
 GO 
IF NOT EXISTS (SELECT * FROM [CostCenter] WHERE [idCostCenter] = '623e6c22-5f51-469d-851e-818b95d5bf32')
INSERT INTO [CostCenter] ([idCostCenter], [name], [description], [code], [createdAt]) VALUES ('623e6c22-5f51-469d-851e-818b95d5bf32', N'Cost center', N'Default cost center', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Profile] WHERE [idProfile] = '88ef540a-3a00-4187-9cd8-89bd5877e692')
INSERT INTO [Profile] ([idProfile], [name]) VALUES ('88ef540a-3a00-4187-9cd8-89bd5877e692', N'Profile')
 GO 

-- ==== Auxiliary tables and schedules ====
-- Base rows of those tables: the database version row that CheckDatabaseVersion stamps, the roles
-- and functions whose GUIDs the code names (006_timetracklogic/src/Oids.cs; the administrator role
-- holds every function), break types, exception types, extra-hour types, service types, the
-- reasons the code names, document and vacation types, the default country and nationality, the day-off
-- schedule and the DatabaseEncrypted parameter.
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
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'UseHourPackage')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('e3d8acf8-308f-43a8-841a-bb3001a019bf', N'UseHourPackage', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HoursPackageAutomaticallyApproved')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('9d5f1448-6412-45f4-b999-9ba9e04ff76a', N'HoursPackageAutomaticallyApproved', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageNeedEmployeeJustification')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('d9bdfec8-231f-429c-862d-a3aeb9e396e0', N'HourPackageNeedEmployeeJustification', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageDayToUse')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('3611f70e-5212-4186-98e1-5acdc7fcf72c', N'HourPackageDayToUse', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageMinDayMinutes')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('e791442a-c4c7-424c-87d5-c323826edb41', N'HourPackageMinDayMinutes', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageMaxDayMinutes')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('7f07a94a-4a28-4e04-b340-09c5caa54485', N'HourPackageMaxDayMinutes', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageMaxMonthMinutes')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('0a6a8760-4025-40ef-9559-a120a8cc1ca7', N'HourPackageMaxMonthMinutes', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageMaxMonthPass')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('2052aead-1045-4080-8aa5-929535147ff6', N'HourPackageMaxMonthPass', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageMaxQuarterPass')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('28c01c94-bb63-4081-9570-99542904d01e', N'HourPackageMaxQuarterPass', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HoursPackageNegativeValues')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('4ee61f20-c3f9-4be8-8f46-5a6d2db3c37a', N'HoursPackageNegativeValues', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageDayToUseNegative')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('10f49a6d-1730-4348-b0ed-09fdf6211ccd', N'HourPackageDayToUseNegative', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageMaxDayMinutesNegative')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('31d67212-142e-4535-b938-ce8211778da6', N'HourPackageMaxDayMinutesNegative', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageMaxMonthMinutesNegative')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5e2ec1ff-326f-45cd-9c44-f31a0b6d8951', N'HourPackageMaxMonthMinutesNegative', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageUseAutomaticallyAbsences')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('18b1138b-9376-4a06-b80d-09d24a32357b', N'HourPackageUseAutomaticallyAbsences', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageUseAutomaticallyDelays')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b7bb1a35-0a72-4bf7-b0cc-cca831e919df', N'HourPackageUseAutomaticallyDelays', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackagePermitDiscountFullDayOfAbsence')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('75d3ff45-0d45-48a1-9f56-d4e630265ffb', N'HourPackagePermitDiscountFullDayOfAbsence', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('954f7616-2cdc-4ec4-9c23-c0b3470e179d', N'HourPackagePermitDiscountEffectiveWorkLessThanExpectedWork', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageShowExtraHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('468530a2-8ef2-4b35-a6cb-cc2d9ba16713', N'HourPackageShowExtraHours', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageNotCountNightWork')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('de8b68ce-b2d2-4872-8c08-7a78f5efa0bc', N'HourPackageNotCountNightWork', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageFullDayHoliday')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('b6c7ac6e-f791-4bb3-a6bc-b20fed094537', N'HourPackageFullDayHoliday', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageDifferentValueSunday')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('1173e7e9-2e29-4f3d-a539-68fcef19c99b', N'HourPackageDifferentValueSunday', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageFullDaySunday')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('7cff8b95-12aa-47d0-893a-9ba6c645737c', N'HourPackageFullDaySunday', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageHalfDaySunday')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('37b89f6b-b478-47fe-8357-b9ca393b8404', N'HourPackageHalfDaySunday', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageFixedValueSunday')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('653aa8ce-3632-4f65-a5af-45664511268a', N'HourPackageFixedValueSunday', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageFixedValueSundayMinutes')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('a73c52a0-e6ba-450d-b378-3816b10131db', N'HourPackageFixedValueSundayMinutes', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageRoundValues')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('e4ffa126-fe22-4267-8297-f68268a0eadc', N'HourPackageRoundValues', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageRoundLower')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('e3954082-8d15-4907-ae6d-e7f4cd595bbf', N'HourPackageRoundLower', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageRoundHigher')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('371ee146-d5d6-4697-9fa5-1a1d23160c68', N'HourPackageRoundHigher', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageRoundValuesBlock')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('e81e6370-6e4a-4732-b296-d8cf901aeafc', N'HourPackageRoundValuesBlock', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageFirstToExtraHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('28739f06-20db-4f7e-8a43-72daf653a081', N'HourPackageFirstToExtraHours', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageFirstToPackageHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('4e3085f4-8dfc-483f-8483-29ae34f2adc1', N'HourPackageFirstToPackageHours', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HoursPackagePercent')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('dbf93843-3de4-44cc-af00-3a8aaea64a46', N'HoursPackagePercent', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageNumberOfMinutesToAccumulateForEachExtraHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('dc2f046b-d9bb-4684-98a6-47f50db5cdbf', N'HourPackageNumberOfMinutesToAccumulateForEachExtraHours', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('bcd733aa-363a-46c6-b873-a295c419d8a1', N'HourPackageDaysToUseNumberOfMinutesToAccumulateForEachExtraHours', N'', N'', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageOnlyUnroundedTimeOfExtraHoursCounts')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('aafc1d11-a9cc-4558-9812-741a537cbcd1', N'HourPackageOnlyUnroundedTimeOfExtraHoursCounts', N'False', N'False', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageFirstHourPercentage')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('c42ce232-f083-460f-af67-50b5a2d40660', N'HourPackageFirstHourPercentage', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageSecondHourPercentage')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5623cd6e-ad54-4458-b641-3fb557fa98a1', N'HourPackageSecondHourPercentage', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageThirdHourPercentage')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('e9c8b8d2-32bc-4048-a004-fb8879433d28', N'HourPackageThirdHourPercentage', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageSaturdayPercentage')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('72502993-65ec-4196-8e6e-e1a0e79ffb40', N'HourPackageSaturdayPercentage', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageSundayPercentage')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('06b69d7c-fc75-4e4a-b99e-b8ffe202bc02', N'HourPackageSundayPercentage', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageHolidayPercentage')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('d2d5e5b5-5f45-42e8-90ee-d6c40846b910', N'HourPackageHolidayPercentage', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageHolidayFixedValue')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5a0f33a3-4180-468e-9ea7-afce5a5a9d84', N'HourPackageHolidayFixedValue', N'0', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [name] = N'HourPackageHolidayMinTimeToUseFixedValue')
INSERT INTO [Parameters] ([idParameters], [name], [value], [defaultValue], [createdAt]) VALUES ('5d165312-0293-49a5-bcc6-049e8d3a02a8', N'HourPackageHolidayMinTimeToUseFixedValue', N'0', N'0', GETDATE())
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
