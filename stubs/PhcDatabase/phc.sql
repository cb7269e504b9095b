-- Stand-in for the PHC ERP database the service imports works and machines/sectors from (tasks 'Import PHC
-- tasks' and 'Import PHC machines'): the two tables it reads, with the columns it reads, created as another
-- database on the SQL Server stand-in (stubs/SqlServer). The PHC task rows name it: sqlInstance 127.0.0.1,<port>,
-- sqlDatabase <this database>, sqlLogin/sqlPass as the stand-in accepts.
-- obras: works (active when inactivo = 0); fref is the work's reference, u_nos its number, nmfref its
-- designation, u_no/u_nome the cost centre's code and name, ousrdata/ousrhora the day and hour it was made
-- (the back office's PHC tasks screen lists them by that day).
CREATE TABLE obras (fref nvarchar(50) NULL, nmfref nvarchar(255) NULL, u_nos nvarchar(50) NULL, u_nome nvarchar(255) NULL, u_no nvarchar(50) NULL, u_desc nvarchar(255) NULL, inactivo bit NULL, ousrdata datetime NULL, ousrhora nvarchar(8) NULL)
GO
-- artigos: items; familia OTIPOOPMAQ are machines, OTIPOTAREFA are sectors.
CREATE TABLE artigos (ref nvarchar(50) NULL, design nvarchar(255) NULL, familia nvarchar(50) NULL)
GO
-- The works made from day @start to day @end (the back office's PHC tasks screen, PhcTasks).
CREATE OR ALTER PROCEDURE PHC_GetTask @start datetime, @end datetime AS
SELECT fref, nmfref, u_nos, inactivo, ousrdata, ousrhora, u_nome, u_no, u_desc FROM obras WHERE ousrdata >= @start AND ousrdata < DATEADD(day, 1, @end) ORDER BY fref
GO
-- Deletes the works of cost centre @number (the screen's Delete, for each work it lists).
CREATE OR ALTER PROCEDURE PHC_Task_Del @number int AS
DELETE FROM obras WHERE u_no = CAST(@number AS nvarchar(50))
GO
