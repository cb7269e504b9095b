-- Stand-in for the PHC ERP database the service imports works and machines/sectors from (tasks 'Import PHC
-- tasks' and 'Import PHC machines'): the two tables it reads, with the columns it reads, created as another
-- database on the SQL Server stand-in (stubs/SqlServer). The PHC task rows name it: sqlInstance 127.0.0.1,<port>,
-- sqlDatabase <this database>, sqlLogin/sqlPass as the stand-in accepts.
-- obras: works (active when inactivo = 0); fref is the work's reference, u_nos its number, nmfref its
-- designation, u_no/u_nome the cost centre's code and name.
CREATE TABLE obras (fref nvarchar(50) NULL, nmfref nvarchar(255) NULL, u_nos nvarchar(50) NULL, u_nome nvarchar(255) NULL, u_no nvarchar(50) NULL, u_desc nvarchar(255) NULL, inactivo bit NULL)
GO
-- artigos: items; familia OTIPOOPMAQ are machines, OTIPOTAREFA are sectors.
CREATE TABLE artigos (ref nvarchar(50) NULL, design nvarchar(255) NULL, familia nvarchar(50) NULL)
GO
