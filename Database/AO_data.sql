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
