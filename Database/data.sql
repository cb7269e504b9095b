-- ==== Employees, devices and the 002 classes ====
-- Base rows of those tables: the parameters row, the movement types, alert types and the default
-- department, cost center and profile whose GUIDs the code names (006_timetracklogic/src/Oids.cs).
 GO 
IF NOT EXISTS (SELECT * FROM [Parameters] WHERE [idParameters] = '0b2d4f8e-6a1c-4c3e-9f57-2a9d3c1e7b40')
INSERT INTO [Parameters] ([idParameters], [ipServer]) VALUES ('0b2d4f8e-6a1c-4c3e-9f57-2a9d3c1e7b40', N'127.0.0.1')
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
IF NOT EXISTS (SELECT * FROM [Department] WHERE [idDepartment] = '623e6c22-5f51-469d-851e-818b95d5bf33')
INSERT INTO [Department] ([idDepartment], [name], [description]) VALUES ('623e6c22-5f51-469d-851e-818b95d5bf33', N'Department', N'Default department')
 GO 
IF NOT EXISTS (SELECT * FROM [CostCenter] WHERE [idCostCenter] = '623e6c22-5f51-469d-851e-818b95d5bf32')
INSERT INTO [CostCenter] ([idCostCenter], [name], [description], [code], [createdAt]) VALUES ('623e6c22-5f51-469d-851e-818b95d5bf32', N'Cost center', N'Default cost center', N'0', GETDATE())
 GO 
IF NOT EXISTS (SELECT * FROM [Profile] WHERE [idProfile] = '88ef540a-3a00-4187-9cd8-89bd5877e692')
INSERT INTO [Profile] ([idProfile], [name]) VALUES ('88ef540a-3a00-4187-9cd8-89bd5877e692', N'Profile')
 GO 
