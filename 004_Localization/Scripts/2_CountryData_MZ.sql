-- Country data for Mozambique (UtilsDatabase.RunScripts 2, language MZ).
INSERT INTO Countries (idCountry, name) VALUES
(UUID(), 'Moçambique'), (UUID(), 'Portugal'), (UUID(), 'Angola'), (UUID(), 'África do Sul');
INSERT INTO Cities (idCity, name) VALUES
(UUID(), 'Maputo'), (UUID(), 'Beira'), (UUID(), 'Nampula'), (UUID(), 'Quelimane');
INSERT INTO Nationalities (idNationality, name) VALUES
(UUID(), 'Moçambicana'), (UUID(), 'Portuguesa'), (UUID(), 'Angolana'), (UUID(), 'Sul-africana');
