-- Tables of the application (MariaDB). Run by UtilsDatabase.RunScripts 0 on a new database and again by
-- RunScripts 3 (update) on an existing one, so every table is "CREATE TABLE IF NOT EXISTS" and every added column
-- "ALTER TABLE ... ADD COLUMN IF NOT EXISTS". Ids are GUID strings (CHAR(36)); booleans are BOOLEAN.
-- Each program's tables come in its own marked block at the end of this file.

-- ===== Core (AccessTrack, DataLayerAccess, UtilsDatabase) =====
CREATE TABLE IF NOT EXISTS DatabaseVersion (
    idDatabaseVersion INT NOT NULL PRIMARY KEY,
    version VARCHAR(50) NOT NULL
);

CREATE TABLE IF NOT EXISTS Parameters (
    idParameters CHAR(36) NOT NULL PRIMARY KEY,
    name VARCHAR(100) NOT NULL,
    value TEXT NULL
);

CREATE TABLE IF NOT EXISTS AuditTypes (
    idAuditTypes CHAR(36) NOT NULL PRIMARY KEY,
    name VARCHAR(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS SystemAudit (
    idSystemAudit CHAR(36) NOT NULL PRIMARY KEY,
    idAuditType CHAR(36) NOT NULL,
    description TEXT NULL,
    idUsers CHAR(36) NULL,
    source VARCHAR(100) NULL,
    date DATETIME NOT NULL,
    KEY ixSystemAuditDate (date)
);

CREATE TABLE IF NOT EXISTS Users (
    idUsers CHAR(36) NOT NULL PRIMARY KEY,
    username VARCHAR(100) NOT NULL UNIQUE,
    password VARCHAR(128) NOT NULL,
    name VARCHAR(200) NULL,
    email VARCHAR(200) NULL,
    active BOOLEAN NOT NULL DEFAULT 1,
    enable BOOLEAN NOT NULL DEFAULT 1,
    idEmployees CHAR(36) NULL,
    changePasswordNextLogin BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Roles (
    idRoles CHAR(36) NOT NULL PRIMARY KEY,
    name VARCHAR(100) NOT NULL,
    description VARCHAR(255) NULL,
    onlyIsData BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS UsersRoles (
    idUsers CHAR(36) NOT NULL,
    idRoles CHAR(36) NOT NULL,
    PRIMARY KEY (idUsers, idRoles)
);

CREATE TABLE IF NOT EXISTS Functions (
    idFunctions VARCHAR(100) NOT NULL PRIMARY KEY,
    name VARCHAR(200) NOT NULL
);

CREATE TABLE IF NOT EXISTS RolesFunctions (
    idRoles CHAR(36) NOT NULL,
    idFunctions VARCHAR(100) NOT NULL,
    PRIMARY KEY (idRoles, idFunctions)
);

CREATE TABLE IF NOT EXISTS Departments (
    idDepartment CHAR(36) NOT NULL PRIMARY KEY,
    idFather CHAR(36) NULL,
    name VARCHAR(200) NOT NULL,
    description VARCHAR(255) NULL
);

CREATE TABLE IF NOT EXISTS Devices (
    idDevices CHAR(36) NOT NULL PRIMARY KEY,
    name VARCHAR(200) NOT NULL,
    location VARCHAR(200) NULL,
    enable BOOLEAN NOT NULL DEFAULT 1,
    type VARCHAR(50) NULL,
    number INT NULL,
    ipAddress VARCHAR(100) NULL,
    port INT NULL,
    serialNumber VARCHAR(100) NULL,
    lastCommunication DATETIME NULL
);

CREATE TABLE IF NOT EXISTS Countries (
    idCountry CHAR(36) NOT NULL PRIMARY KEY,
    name VARCHAR(200) NOT NULL
);

CREATE TABLE IF NOT EXISTS Cities (
    idCity CHAR(36) NOT NULL PRIMARY KEY,
    name VARCHAR(200) NOT NULL
);

CREATE TABLE IF NOT EXISTS Nationalities (
    idNationality CHAR(36) NOT NULL PRIMARY KEY,
    name VARCHAR(200) NOT NULL
);

CREATE TABLE IF NOT EXISTS CloudClients (
    accountId VARCHAR(100) NOT NULL PRIMARY KEY,
    connection VARCHAR(500) NOT NULL,
    expirationDate DATETIME NOT NULL,
    accessCloud BOOLEAN NOT NULL DEFAULT 0
);
-- ===== end Core =====
