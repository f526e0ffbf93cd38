-- Country data for Angola (UtilsDatabase.RunScripts 2, language AO).
INSERT INTO Countries (idCountry, name) VALUES
(UUID(), 'Angola'), (UUID(), 'Portugal'), (UUID(), 'Moçambique'), (UUID(), 'Brasil');
INSERT INTO Cities (idCity, name) VALUES
(UUID(), 'Luanda'), (UUID(), 'Benguela'), (UUID(), 'Huambo'), (UUID(), 'Lubango');
INSERT INTO Nationalities (idNationality, name) VALUES
(UUID(), 'Angolana'), (UUID(), 'Portuguesa'), (UUID(), 'Moçambicana'), (UUID(), 'Brasileira');
