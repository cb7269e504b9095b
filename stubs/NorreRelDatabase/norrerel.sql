-- Stand-in for the NorreRel (Kamae) ERP's SQL Server database that the back office's NorreRel integration
-- (Integration_NorreRel and its operations) reaches with the instance, login and database chosen there:
-- NorreRelEmployees imports the ERP's employees and departments through the procedures GetAllEmployees and
-- GetAllDepartments; NorreRelWorkResumes writes the program's work resumes into WorkResumes. Made on the SQL
-- Server stand-in (stubs/SqlServer) as a database of its own, with this script run in it; it can run again.
-- Departments: the ERP's departments (DeptID is the employees' department).
IF OBJECT_ID(N'Departments') IS NULL CREATE TABLE Departments (DeptID int NOT NULL PRIMARY KEY, Name nvarchar(255) NULL)
GO
-- Employees: the ERP's employees (FuncID its key, Number the payroll number, Sex 0 male / 1 female).
IF OBJECT_ID(N'Employees') IS NULL CREATE TABLE Employees (FuncID int NOT NULL PRIMARY KEY, Number nvarchar(20) NULL, Name nvarchar(255) NULL, Address nvarchar(255) NULL, PostalCode nvarchar(20) NULL, Phone nvarchar(50) NULL, MobilePhone nvarchar(50) NULL, Email nvarchar(255) NULL, Sex int NULL, DeptID int NULL)
GO
-- WorkResumes: the work resumes received, one per employee and day (WorkResumeID numbered by the sender).
IF OBJECT_ID(N'WorkResumes') IS NULL CREATE TABLE WorkResumes (WorkResumeID int NOT NULL PRIMARY KEY, IdWorkResume nvarchar(36) NULL, IdEmployee nvarchar(36) NULL, FuncID int NULL, Date datetime NULL, OnAbsences bit NULL, OnVacancies bit NULL, Isento bit NULL, ExpectedWorkHours datetime NULL, EfectiveWorkHours datetime NULL, ExtraHours datetime NULL, Late bit NULL, Fault bit NULL, LateTime datetime NULL)
GO
-- The employees with their department's name.
CREATE OR ALTER PROCEDURE GetAllEmployees AS
SELECT e.FuncID, e.Number, e.Name, e.Address, e.PostalCode, e.Phone, e.MobilePhone, e.Email, e.Sex, e.DeptID, d.Name AS DeptName FROM Employees e LEFT JOIN Departments d ON d.DeptID = e.DeptID ORDER BY e.Number
GO
CREATE OR ALTER PROCEDURE GetAllDepartments AS
SELECT DeptID, Name FROM Departments ORDER BY DeptID
GO
