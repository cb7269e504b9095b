-- Stand-in for the PHC canteen database "cantina" (beside the PHC database, on the same server) that the
-- service's PHC canteen tasks reach as cantina.[dbo]: 'Import PHC canteen' reads the dishes of the menus
-- through sp_cantina_ementas, 'Import PHC canteen employees' the canteen's users through sp_cantina_utentes2,
-- and 'Export PHC canteen' writes the reservations into cmarcacoes. Made on the SQL Server stand-in
-- (stubs/SqlServer) as the database cantina, with this script run in it; it can run again.
-- ementas: the dishes of the menus, by day.
IF OBJECT_ID(N'ementas') IS NULL CREATE TABLE ementas (data datetime NULL, u_ementa nvarchar(255) NULL)
GO
-- utentes: the canteen's users: number, name, company, type and state; inactivo for those who left.
IF OBJECT_ID(N'utentes') IS NULL CREATE TABLE utentes (no nvarchar(20) NULL, nome nvarchar(255) NULL, empresa nvarchar(255) NULL, tipo nvarchar(255) NULL, dstatus nvarchar(255) NULL, inactivo bit NULL)
GO
-- cmarcacoes: the reservations (marcada '1'), one per user, dish and day.
IF OBJECT_ID(N'cmarcacoes') IS NULL CREATE TABLE cmarcacoes (empresa nvarchar(255) NULL, nome nvarchar(255) NULL, no nvarchar(20) NULL, dstatus nvarchar(255) NULL, tipo nvarchar(255) NULL, ementa nvarchar(255) NULL, ecomplemento1 nvarchar(255) NULL, ecomplemento2 nvarchar(255) NULL, rdata datetime NULL, marcada bit NULL)
GO
-- The dishes from the day given on (every dish when it is '').
CREATE OR ALTER PROCEDURE sp_cantina_ementas @data nvarchar(20) AS
SELECT data, u_ementa FROM ementas WHERE @data = '' OR data >= @data ORDER BY data
GO
-- The users that are inactive or not (@inactivo), whose name holds @nome (all of them when it is '').
CREATE OR ALTER PROCEDURE sp_cantina_utentes2 @inactivo bit, @nome nvarchar(255) AS
SELECT no, nome, empresa, tipo, dstatus FROM utentes WHERE ISNULL(inactivo, 0) = @inactivo AND (@nome = '' OR nome LIKE '%' + @nome + '%') ORDER BY no
