-- Country data for Portugal (UtilsDatabase.RunScripts 2, language PT).
INSERT INTO Countries (idCountry, name) VALUES
(UUID(), 'Portugal'), (UUID(), 'Espanha'), (UUID(), 'França'), (UUID(), 'Angola'), (UUID(), 'Moçambique'), (UUID(), 'Brasil');
INSERT INTO Cities (idCity, name) VALUES
(UUID(), 'Lisboa'), (UUID(), 'Porto'), (UUID(), 'Coimbra'), (UUID(), 'Braga'), (UUID(), 'Faro');
INSERT INTO Nationalities (idNationality, name) VALUES
(UUID(), 'Portuguesa'), (UUID(), 'Espanhola'), (UUID(), 'Francesa'), (UUID(), 'Angolana'), (UUID(), 'Moçambicana'), (UUID(), 'Brasileira');
