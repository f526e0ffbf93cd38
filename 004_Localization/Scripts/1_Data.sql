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
-- Its employee 2f890c23-..., in the root department, is the one FormLogin lets in even when disabled.
INSERT INTO Employees (idEmployees, number, name, idDepartment) VALUES
('2f890c23-f934-4b95-ad6d-8a7cbda52b22', 0, 'Administrator', '623e6c22-5f51-469d-851e-818b95d5bf33');
INSERT INTO Users (idUsers, username, password, name, active, enable, idEmployees, changePasswordNextLogin) VALUES
('8e1f0a52-6a4b-4c35-9d0e-2f5a0c7b1d11', 'admin', SHA2('admin', 256), 'Administrator', 1, 1, '2f890c23-f934-4b95-ad6d-8a7cbda52b22', 1);

INSERT INTO UsersRoles (idUsers, idRoles) VALUES
('8e1f0a52-6a4b-4c35-9d0e-2f5a0c7b1d11', 'd6368de2-7c4b-4ca1-a3a1-9f4d8b74ca2d');

-- The "none" rows that lists hide.
INSERT INTO Cities (idCity, name) VALUES ('34e64f4f-07a3-4723-a660-27a1eef32f0d', '-');
INSERT INTO Countries (idCountry, name) VALUES ('45eebe60-f844-40e1-92d5-c1cc1527b450', '-');
INSERT INTO Nationalities (idNationality, name) VALUES ('56a231af-85fe-4511-aca6-8a823a0ee22a', '-');
-- ===== end Core =====

-- ===== Portal (012) =====
-- Functions of the portal's menu (SupportDocs/XML/menu.sitemap) and of the pages' "new" buttons.
INSERT INTO Functions (idFunctions, name) VALUES
('6ed1555a-481d-41e7-aee1-a5eea3c4b740', 'Employees'),
('6ed1555a-481d-41e7-aee1-a5eea3c4b744', 'Add employees'),
('6ed1555a-481d-41e7-aee1-a5eea3c4b750', 'Devices'),
('6ed1555a-481d-41e7-aee1-a5eea3c4b752', 'Add devices'),
('6ed1555a-481d-41e7-aee1-a5eea3c4b760', 'Visitors'),
('6ed1555a-481d-41e7-aee1-a5eea3c4b764', 'Add visitors'),
('6ed1555a-481d-41e7-aee1-a5eea3c4b770', 'Schedules'),
('6ed1555a-481d-41e7-aee1-a5eea3c4b780', 'Monitoring'),
('6ed1555a-481d-41e7-aee1-a5eea3c4b790', 'Configurations'),
('6ed1555a-481d-41e7-aee1-a5eea3c4b7a0', 'Profiles'),
('6ed1555a-481d-41e7-aee1-a5eea3c4b7b0', 'Account');
-- ===== end Portal =====

-- ===== Push server (009) =====
-- The device command types the push server turns into ZK PUSH commands (PushServer.ProcessCommandToDevices).
INSERT INTO CommandsDevicesType (idCommandsDevicesType, nameCommandsDevicesType) VALUES
('6836ad22-94ad-4fc4-a224-44c427df0883', 'CONNECTION_TO_ADMS'),
('b7c30de8-bbfc-473a-8aef-c72b5fdc827a', 'DELETE_OPERATION_LOG'),
('2e29a153-d60f-4904-a477-ed4ddee32390', 'DELETE_ACCESS_RECORD'),
('9ade2240-66c5-470b-8f2d-3683878151fd', 'DELETE_ALL_ATT_LOG'),
('1a76a818-5086-4d40-8ec5-f0917758f475', 'DELETE_FIRST_CARD'),
('81cc691b-22a2-4b42-8e55-370511a927bb', 'DELETE_ONE_USER'),
('c30c74d3-cec3-4357-90dd-500d439d353a', 'DELETE_PROC_INFO'),
('99320812-c2c9-4ef2-b328-31e3d35329bc', 'REFRESH_OPTION'),
('e14d30a5-ec57-4c23-b450-ffffbb0a9078', 'REQUEST_ATT_LOG'),
('d32be881-fadb-4622-b80b-daa66d11d4a3', 'REQUEST_CPU_INFORMATION'),
('f080e568-b1bc-48ad-a13e-3d2baeed800f', 'REQUEST_USER'),
('8fe7c711-c634-447f-8c12-a7ee75424ec6', 'REQUEST_USERINFO'),
('d3d2366e-534b-4bd2-b47c-45610355e557', 'REQUEST_VERIFY_INFO'),
('65a0021e-39ce-48f9-848d-e876a34e51f1', 'REQUEST_VERSION'),
('b93fb58c-a207-4c97-b970-2ba7dad41eb0', 'REQUEST_WORKCODE'),
('de90a658-eff5-4202-8e63-53bea3e7a890', 'SEND_WORKCODE'),
('de90a658-eff5-4202-8e63-53bea3e7a891', 'DELETE_WORKCODE'),
('add7ddcc-15c5-44a1-a766-b4a42aefc29a', 'SEND_USER'),
('9b189498-a490-49b4-a3da-1c5a0de4e853', 'REQUEST_DEVICEINFO'),
('43773ea1-84d6-4de0-a93e-d634213cfcc6', 'SEND_EVENT_LOG'),
('6ff99b06-ac19-40a0-9dbf-fdd070886a0d', 'STATUS'),
('0a4517cf-8f9e-493e-90ad-e46872986e08', 'UPDATE_ACCESS_RECORD'),
('19023c07-3c3b-4a30-b17f-63a8ed6d419f', 'EXEC_SQL'),
('1a4ab30f-d908-4d55-9923-8de1ed05e43e', 'UPDATE_FIRST_CARD'),
('b0a3e42d-8a76-4406-9765-10eda5a29059', 'UPDATE_OPTIONS'),
('f3e4d5c6-b7a8-4901-82ec-160000000001', 'SEND_SECURITY_PARAMETERS'),
('0f11008f-8e34-454e-94c5-f1e5d3041204', 'SEND_USER_SCHEDULE'),
('e038527a-4e99-4b5e-bca8-7651c9ac6149', 'REMOVE_USER_SCHEDULE'),
('f99e85a0-24f2-49c7-bc3b-e194e113e0ef', 'REMOVE_USER_SCHEDULE'),
('19023c07-3c3b-4a30-b17f-63a8ed6d419e', 'REBOOT'),
('9ce0f001-2c14-4790-8dcf-e6831de47aa1', 'DELETE_ALL_DATA'),
('00000000-0000-0000-0000-000000000000', 'SHELL_COMMAND'),
('de90a658-eff5-4202-8e63-53bea3e7a8f4', 'RESET_DEVICE'),
('de90a658-eff5-4202-8e63-53bea3e7a8f7', 'SEND_EMD_CARD'),
('de90a658-eff5-4202-8e63-53bea3e7a8f8', 'DELETE_EMD_CARD');
-- ===== end Push server =====

-- ===== Portal pages (012) =====
-- Directions of a clocking (the add-device page folds 5b50af2f, f7d54d48 and 0f123128 onto the first three).
INSERT INTO MovimentsDirection (idMovimentsDirection, nameMovimentsDirection) VALUES
('6140760b-0c4b-46d3-9cf9-4b00e8ffb793', 'Entry/Exit'),
('9e2bd17b-a423-48be-b412-8d1b898cd3df', 'Entry'),
('d4a7affe-5bb3-421f-a164-9165291a737f', 'Exit');

-- Brands in the order the add-device page shows their images.
INSERT INTO DevicesTypeBrand (idDevicesTypeBrand, name, position) VALUES
('7c0e1a10-5d1e-4c8e-9a51-000000000001', 'ZKTeco', 1),
('7c0e1a10-5d1e-4c8e-9a51-000000000002', 'Anviz', 2),
('7c0e1a10-5d1e-4c8e-9a51-000000000003', 'Suprema', 3),
('7c0e1a10-5d1e-4c8e-9a51-000000000004', 'Virdi', 4),
('7c0e1a10-5d1e-4c8e-9a51-000000000005', 'Bravero', 5),
('7c0e1a10-5d1e-4c8e-9a51-000000000006', 'Hikvision', 6),
('7c0e1a10-5d1e-4c8e-9a51-000000000007', 'Others', 7);
-- The first brand's models, in the order the add-device page shows their images (ids as the dashboard knows them).
INSERT INTO DevicesTypeModel (idDevicesTypeModel, idDevicesTypeBrand, reference, name) VALUES
('6898426b-2de3-4d5f-9e54-b9cc899f6000', '7c0e1a10-5d1e-4c8e-9a51-000000000001', 'ASFR1200', 'ASFR1200'),
('6898426b-2de3-4d5f-9e54-b9cc899f6001', '7c0e1a10-5d1e-4c8e-9a51-000000000001', 'ASFR1500', 'ASFR1500'),
('6898426b-2de3-4d5f-9e54-b9cc899f6002', '7c0e1a10-5d1e-4c8e-9a51-000000000001', 'ASRPEH2', 'ASRPEH2'),
('6898426b-2de3-4d5f-9e54-b9cc899f6003', '7c0e1a10-5d1e-4c8e-9a51-000000000001', 'ASPFFP01', 'ASPFFP01'),
('6898426b-2de3-4d5f-9e54-b9cc899f6004', '7c0e1a10-5d1e-4c8e-9a51-000000000001', 'ASPFFD07', 'ASPFFD07'),
('6898426b-2de3-4d5f-9e54-b9cc899f6005', '7c0e1a10-5d1e-4c8e-9a51-000000000001', 'ASFP1022', 'ASFP1022'),
('6898426b-2de3-4d5f-9e54-b9cc899f6006', '7c0e1a10-5d1e-4c8e-9a51-000000000001', 'ASMA300', 'ASMA300');

-- Parameters of the configuration page (Configurations_Configuration).
INSERT INTO Parameters (idParameters, name, value) VALUES
(UUID(), 'companyLogo', ''), (UUID(), 'companyName', ''), (UUID(), 'companyZipCode', ''), (UUID(), 'companyEmail', ''),
(UUID(), 'companyNIF', ''), (UUID(), 'companyCity', ''), (UUID(), 'companyPhone', ''), (UUID(), 'companyAddress', ''),
(UUID(), 'companyCountry', ''), (UUID(), 'companyFax', ''), (UUID(), 'portalPasswordRegex', '^.{4,}$'), (UUID(), 'ipServer', '127.0.0.1'),
(UUID(), 'serverPort', '0'), (UUID(), 'minIntervalVisitors', '0'), (UUID(), 'maxIntervalVisitors', '0'), (UUID(), 'smtpServer', ''),
(UUID(), 'smtpPort', '25'), (UUID(), 'smtpRelay', 'False'), (UUID(), 'sendEmailsInHtml', 'False'), (UUID(), 'smtpSsl', 'False'),
(UUID(), 'smtpUseCredentials', 'False'), (UUID(), 'smtpLogin', ''), (UUID(), 'smtpPassword', ''), (UUID(), 'smtpTimeout', '100'),
(UUID(), 'smtpEmail', ''), (UUID(), 'smtpName', '');
-- Kinds of news (AddEditNews).
INSERT INTO NewsType (idNewsType, name) VALUES
('3f2b7a61-0c1d-4e55-8a0b-000000000001', 'News'),
('3f2b7a61-0c1d-4e55-8a0b-000000000002', 'Announcement');
-- Kinds of scheduled service (AddService).
INSERT INTO CloudServiceType (idCloudServiceType, description) VALUES
('5b8e2c40-7d1a-4f63-9c2e-000000000001', 'Import clockings'),
('5b8e2c40-7d1a-4f63-9c2e-000000000002', 'Process attendance');
-- The defaults the visitor page selects (VisitorsDetails).
INSERT INTO CardProfiles (idCardProfile, name) VALUES ('2c795b56-1eb4-4a72-b8b3-e4e489b0c05a', 'Normal');
INSERT INTO Documents (idDocuments, name) VALUES ('751555e7-8331-42e8-ab82-f13a9ec54684', 'Identity card');
-- ===== end Portal pages =====
