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
