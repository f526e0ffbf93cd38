-- Rows the code needs in a new database (UtilsDatabase.RunScripts 1). Each program's rows come in its own marked
-- block at the end of this file.

-- ===== Core =====
-- Version placeholder: FormDatabase stores the application's version right after the scripts.
INSERT INTO DatabaseVersion (idDatabaseVersion, version) VALUES (1, 'VERSION_NUMBER');

INSERT INTO AuditTypes (idAuditTypes, name) VALUES
('4a6e396f-1d89-4f5d-b315-097aa408b851', 'No permission'),
('4a6e396f-1d89-4f5d-b315-097aa408b852', 'Login'),
('4a6e396f-1d89-4f5d-b315-097aa408b853', 'Logout'),
('4a6e396f-1d89-4f5d-b315-097aa408b854', 'Login failed'),
('4a6e396f-1d89-4f5d-b315-097aa408b855', 'Add'),
('4a6e396f-1d89-4f5d-b315-097aa408b856', 'Open detail'),
('4a6e396f-1d89-4f5d-b315-097aa408b857', 'Change'),
('4a6e396f-1d89-4f5d-b315-097aa408b858', 'Delete'),
('4a6e396f-1d89-4f5d-b315-097aa408b859', 'View page');

INSERT INTO Roles (idRoles, name, description, onlyIsData) VALUES
('d6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d', 'Administrator', 'All functions', 0);

INSERT INTO Departments (idDepartment, idFather, name, description) VALUES
('623e6c22-5f51-469d-851e-818b95d5bf33', NULL, 'Company', '');

INSERT INTO Devices (idDevices, name, location, enable, type) VALUES
('1b427d1e-48e0-43b4-b960-30020af78eaa', 'Access application', '', 1, 'APP');

-- First administrator: login admin, password admin (SHA-256), to be changed at the first login.
-- Its employee 2f890c23-... is the one FormLogin lets in even when disabled.
INSERT INTO Users (idUsers, username, password, name, active, enable, idEmployees, changePasswordNextLogin) VALUES
('8e1f0a52-6a4b-4c35-9d0e-2f5a0c7b1d11', 'admin', SHA2('admin', 256), 'Administrator', 1, 1, '2f890c23-f934-4b95-ad6d-8a7cbda52b22', 1);

INSERT INTO UsersRoles (idUsers, idRoles) VALUES
('8e1f0a52-6a4b-4c35-9d0e-2f5a0c7b1d11', 'd6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d');

-- The "none" rows that lists hide.
INSERT INTO Cities (idCity, name) VALUES ('34e64f4f-07a3-4723-a660-27a1eef32f0d', '-');
INSERT INTO Countries (idCountry, name) VALUES ('45eebe60-f844-40e1-92d5-c1cc1527b450', '-');
INSERT INTO Nationalities (idNationality, name) VALUES ('56a231af-85fe-4511-aca6-8a823a0ee22a', '-');
-- ===== end Core =====
