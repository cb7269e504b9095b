-- ==== Employees, devices and the 002 classes ====
-- Portuguese names of the base rows of data.sql.
 GO 
UPDATE [MovimentsType] SET [name] = N'Entrada', [description] = N'Entrada' WHERE [idMovimentsType] = '47dbbf47-5a16-4c7b-85eb-f85f88e83cce'
 GO 
UPDATE [MovimentsType] SET [name] = N'Saída', [description] = N'Saída' WHERE [idMovimentsType] = '15fdeb65-f005-4af2-bce3-b65007b2044a'
 GO 
UPDATE [MovimentsType] SET [name] = N'Entrada após intervalo', [description] = N'Entrada após intervalo' WHERE [idMovimentsType] = 'e1129b5a-e175-4e50-8a4c-01a4f89d5a53'
 GO 
UPDATE [MovimentsType] SET [name] = N'Saída para intervalo', [description] = N'Saída para intervalo' WHERE [idMovimentsType] = '0570cc01-35b1-4060-a64b-dc047fcb5276'
 GO 
UPDATE [MovimentsType] SET [name] = N'Entrada horas extra', [description] = N'Entrada horas extra' WHERE [idMovimentsType] = 'efbee471-0088-4938-b963-2d3ef7b63a55'
 GO 
UPDATE [MovimentsType] SET [name] = N'Saída horas extra', [description] = N'Saída horas extra' WHERE [idMovimentsType] = '537680e4-965b-4464-a75d-9571fca36bb5'
 GO 
UPDATE [MovimentsType] SET [name] = N'Não classificado', [description] = N'Não classificado' WHERE [idMovimentsType] = '5ff956ea-5919-43d4-98b9-b3d27ff32067'
 GO 
UPDATE [MovimentsType] SET [name] = N'Saída para serviço externo', [description] = N'Saída para serviço externo' WHERE [idMovimentsType] = '9143b070-d77b-4109-9998-0f3fa0d3e3f6'
 GO 
UPDATE [MovimentsType] SET [name] = N'Entrada após serviço externo', [description] = N'Entrada após serviço externo' WHERE [idMovimentsType] = '85c61383-cda8-4aed-a743-0a4c2c2eb03b'
 GO 
UPDATE [MovimentsType] SET [name] = N'Acesso permitido', [description] = N'Acesso permitido' WHERE [idMovimentsType] = '36fed3ea-aede-4fa4-b826-b2e647d372b4'
 GO 
UPDATE [MovimentsType] SET [name] = N'Acesso negado', [description] = N'Acesso negado' WHERE [idMovimentsType] = '1915450a-6903-4e24-9bfc-ef107adb1c11'
 GO 
UPDATE [MovimentsType] SET [name] = N'Início de tarefa', [description] = N'Início de tarefa' WHERE [idMovimentsType] = '84d060d0-e5a8-45f9-b867-5f3553d9418c'
 GO 
UPDATE [MovimentsType] SET [name] = N'Fim de tarefa', [description] = N'Fim de tarefa' WHERE [idMovimentsType] = '414bd01e-d4f4-4873-a2f2-30b748b36440'
 GO 
UPDATE [Department] SET [name] = N'Departamento', [description] = N'Departamento por omissão' WHERE [idDepartment] = '623e6c22-5f51-469d-851e-818b95d5bf33'
 GO 
UPDATE [CostCenter] SET [name] = N'Centro de custo', [description] = N'Centro de custo por omissão' WHERE [idCostCenter] = '623e6c22-5f51-469d-851e-818b95d5bf32'
 GO 
UPDATE [Profile] SET [name] = N'Perfil' WHERE [idProfile] = '88ef540a-3a00-4187-9cd8-89bd5877e692'
 GO 

-- ==== Auxiliary tables and schedules ====
-- Portuguese names of the base rows of data.sql; the default country and nationality of the
-- language chosen.
 GO 
UPDATE [BreakType] SET [name] = N'Intervalo', [description] = N'Intervalo' WHERE [idBreakType] = '2651fc27-3a15-446d-8b5f-9d1e14e61e2d'
 GO 
UPDATE [BreakType] SET [name] = N'Almoço', [description] = N'Almoço' WHERE [idBreakType] = '272a6f64-53aa-4a69-bb2b-f7001d26bc4e'
 GO 
UPDATE [BreakType] SET [name] = N'Lanche', [description] = N'Lanche' WHERE [idBreakType] = 'a0b3ad01-dd99-4e0a-a07b-2bc2218e9891'
 GO 
UPDATE [BreakType] SET [name] = N'Jantar', [description] = N'Jantar' WHERE [idBreakType] = '88f7ef69-39dd-4e0b-af49-035031396769'
 GO 
UPDATE [VacationsType] SET [name] = N'Dia', [description] = N'Dia' WHERE [idVacationsType] = '146ed7d9-3108-4b71-a3e1-7cef7698e43a'
 GO 
UPDATE [VacationsType] SET [name] = N'Manhã', [description] = N'Manhã' WHERE [idVacationsType] = '7e09f287-2864-4e59-9fe6-39569fce063f'
 GO 
UPDATE [VacationsType] SET [name] = N'Tarde', [description] = N'Tarde' WHERE [idVacationsType] = '578db406-e5c7-45ed-b918-f88c85667185'
 GO 
UPDATE [Schedules] SET [name] = N'Folga' WHERE [idSchedules] = '0c4ee874-5dfc-4f9d-8b8f-be71e65fb8af'
 GO 
UPDATE [Countries] SET [name] = N'Moçambique' WHERE [idCountry] = '45eebe60-f844-40e1-92d5-c1cc1527b450'
 GO 
UPDATE [Nationalities] SET [name] = N'Moçambicana' WHERE [idNationality] = '56a231af-85fe-4511-aca6-8a823a0ee22a'
