-- Country data in English (UtilsDatabase.RunScripts 2, language EN and any language without its own file).
INSERT INTO Countries (idCountry, name) VALUES
(UUID(), 'United Kingdom'), (UUID(), 'Ireland'), (UUID(), 'United States'), (UUID(), 'Portugal'), (UUID(), 'Spain'), (UUID(), 'France');
INSERT INTO Cities (idCity, name) VALUES
(UUID(), 'London'), (UUID(), 'Manchester'), (UUID(), 'Dublin'), (UUID(), 'New York');
INSERT INTO Nationalities (idNationality, name) VALUES
(UUID(), 'British'), (UUID(), 'Irish'), (UUID(), 'American'), (UUID(), 'Portuguese'), (UUID(), 'Spanish'), (UUID(), 'French');
