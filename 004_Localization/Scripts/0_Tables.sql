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

-- ===== Portal (012: login session, menu, About) =====
CREATE TABLE IF NOT EXISTS Employees (
    idEmployees CHAR(36) NOT NULL PRIMARY KEY,
    number INT NOT NULL DEFAULT 0,
    name VARCHAR(200) NOT NULL,
    idDepartment CHAR(36) NULL,
    enable BOOLEAN NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS UsersDepartments (
    idUsers CHAR(36) NOT NULL,
    idDepartment CHAR(36) NOT NULL,
    PRIMARY KEY (idUsers, idDepartment)
);

CREATE TABLE IF NOT EXISTS AlertsSended (
    idAlertsSended CHAR(36) NOT NULL PRIMARY KEY,
    isSMS BOOLEAN NOT NULL DEFAULT 0,
    destination VARCHAR(200) NULL,
    message TEXT NULL,
    date DATETIME NOT NULL
);
-- ===== end Portal =====

-- ===== Push server (009: ZKTeco PUSH devices; the portal shares Devices, CommandsDevices and Moviments) =====
ALTER TABLE Devices
    ADD COLUMN IF NOT EXISTS isAdms BOOLEAN NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS updatedAt DATETIME NULL,
    ADD COLUMN IF NOT EXISTS deleteMovimentsAfterImport BOOLEAN NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS useGroups BOOLEAN NOT NULL DEFAULT 1,
    ADD COLUMN IF NOT EXISTS defaultTimeZones CHAR(36) NULL,
    ADD COLUMN IF NOT EXISTS isTimeDevice BOOLEAN NOT NULL DEFAULT 1,
    ADD COLUMN IF NOT EXISTS isAccessDevice BOOLEAN NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS exclusiveTaskDevice BOOLEAN NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS idMovimentsDirection CHAR(36) NULL,
    ADD COLUMN IF NOT EXISTS isIntegrated BOOLEAN NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS integrationDevice CHAR(36) NULL,
    ADD COLUMN IF NOT EXISTS secondsToIgnoreMovementsFromIntegrationDevice INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS fleetActive BOOLEAN NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS fleetURL VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS fleetUsername VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS fleetPassword VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS fleetImei VARCHAR(50) NULL;

ALTER TABLE Employees
    ADD COLUMN IF NOT EXISTS deviceName VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS deviceNumber VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS password VARCHAR(100) NULL,
    ADD COLUMN IF NOT EXISTS privilege INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS photo VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS notes TEXT NULL;

CREATE TABLE IF NOT EXISTS CommandsDevicesType (
    idCommandsDevicesType CHAR(36) NOT NULL PRIMARY KEY,
    nameCommandsDevicesType VARCHAR(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS CommandsDevices (
    idCommandsDevices CHAR(36) NOT NULL PRIMARY KEY,
    idDevices CHAR(36) NOT NULL,
    idCommandsDevicesType CHAR(36) NOT NULL,
    parameters TEXT NULL,
    idUsers CHAR(36) NULL,
    description VARCHAR(500) NULL,
    requestDate DATETIME NOT NULL,
    done BOOLEAN NOT NULL DEFAULT 0,
    conclusionDate DATETIME NULL,
    result VARCHAR(500) NULL,
    deviceAnswer TEXT NULL,
    lastSendDate DATETIME NULL,
    KEY ixCommandsDevicesDevice (idDevices, done)
);

CREATE TABLE IF NOT EXISTS CommandsGRPS (
    idCommandsGRPS CHAR(36) NOT NULL PRIMARY KEY,
    serialNumber VARCHAR(100) NOT NULL,
    command TEXT NOT NULL,
    executed BOOLEAN NOT NULL DEFAULT 0,
    createdAt DATETIME NOT NULL
);

CREATE TABLE IF NOT EXISTS DevicesSynchronization (
    idDevicesSynchronization CHAR(36) NOT NULL PRIMARY KEY,
    idDevices CHAR(36) NOT NULL,
    idDevicesToSync CHAR(36) NOT NULL,
    idCommandsTypes CHAR(36) NULL,
    blockChangesAfterSyncConfigured BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS AuthenticationPathDevices (
    idAuthenticationPathDevices CHAR(36) NOT NULL PRIMARY KEY,
    idAuthenticationPath CHAR(36) NOT NULL,
    idDevices CHAR(36) NOT NULL,
    orderPath INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS DevicesEc16FloorConfigurations (
    idDevices CHAR(36) NOT NULL,
    floorNumber INT NOT NULL,
    doorDriverTime INT NOT NULL DEFAULT 5,
    doorKeepOpenTimeZone INT NOT NULL DEFAULT 0,
    idTimeZones CHAR(36) NULL,
    PRIMARY KEY (idDevices, floorNumber)
);

CREATE TABLE IF NOT EXISTS Visitors (
    idVisitors CHAR(36) NOT NULL PRIMARY KEY,
    number INT NOT NULL DEFAULT 0,
    name VARCHAR(200) NOT NULL,
    password VARCHAR(100) NULL,
    idVisitorCardRequisition CHAR(36) NULL
);

CREATE TABLE IF NOT EXISTS VisitorCardRequisition (
    idVisitorCardRequisition CHAR(36) NOT NULL PRIMARY KEY,
    cardNumber VARCHAR(50) NOT NULL
);

CREATE TABLE IF NOT EXISTS TaskManagement (
    idTaskManagement CHAR(36) NOT NULL PRIMARY KEY,
    code VARCHAR(50) NOT NULL,
    name VARCHAR(200) NOT NULL,
    card VARCHAR(50) NULL
);

CREATE TABLE IF NOT EXISTS `Groups` (
    idGroups CHAR(36) NOT NULL PRIMARY KEY,
    code VARCHAR(50) NULL,
    name VARCHAR(200) NOT NULL,
    enable BOOLEAN NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS GroupsEmployees (
    idGroups CHAR(36) NOT NULL,
    idEmployees CHAR(36) NOT NULL,
    PRIMARY KEY (idGroups, idEmployees)
);

CREATE TABLE IF NOT EXISTS GroupsVisitors (
    idGroups CHAR(36) NOT NULL,
    idVisitors CHAR(36) NOT NULL,
    PRIMARY KEY (idGroups, idVisitors)
);

CREATE TABLE IF NOT EXISTS RfidCards (
    idRfidCards CHAR(36) NOT NULL PRIMARY KEY,
    idEmployees CHAR(36) NOT NULL,
    employeeNumber INT NULL,
    number VARCHAR(50) NOT NULL,
    active BOOLEAN NOT NULL DEFAULT 1,
    idRfidCardsType CHAR(36) NULL
);

CREATE TABLE IF NOT EXISTS FingerPrint (
    idFingerPrint CHAR(36) NOT NULL PRIMARY KEY,
    idEmployees CHAR(36) NOT NULL,
    `index` INT NOT NULL,
    template MEDIUMTEXT NOT NULL,
    enable BOOLEAN NOT NULL DEFAULT 1,
    idFingerPrintType CHAR(36) NULL
);

CREATE TABLE IF NOT EXISTS Face (
    idFace CHAR(36) NOT NULL PRIMARY KEY,
    idEmployees CHAR(36) NOT NULL,
    `index` INT NOT NULL,
    template MEDIUMTEXT NOT NULL,
    enable BOOLEAN NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS FaceVisibleLight (
    idFaceVisibleLight CHAR(36) NOT NULL PRIMARY KEY,
    idEmployees CHAR(36) NOT NULL,
    `index` INT NOT NULL,
    template MEDIUMTEXT NOT NULL,
    enable BOOLEAN NOT NULL DEFAULT 1,
    majorVer INT NOT NULL DEFAULT 0,
    minorVer INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Palm (
    idPalm CHAR(36) NOT NULL PRIMARY KEY,
    idEmployees CHAR(36) NOT NULL,
    `index` INT NOT NULL,
    template MEDIUMTEXT NOT NULL,
    enable BOOLEAN NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS BioPhoto (
    idBioPhoto CHAR(36) NOT NULL PRIMARY KEY,
    idEmployees CHAR(36) NOT NULL,
    type INT NOT NULL DEFAULT 0,
    size INT NOT NULL DEFAULT 0,
    filename VARCHAR(200) NULL,
    content MEDIUMTEXT NULL
);

CREATE TABLE IF NOT EXISTS UsersInDevice (
    idDevices CHAR(36) NOT NULL,
    idEmployees CHAR(36) NOT NULL,
    number INT NOT NULL DEFAULT 0,
    doors INT NOT NULL DEFAULT 15,
    privilege INT NOT NULL DEFAULT 0,
    hasPassword INT NOT NULL DEFAULT 0,
    hasCard INT NOT NULL DEFAULT 0,
    hasFingerPrint INT NOT NULL DEFAULT 0,
    hasFace INT NOT NULL DEFAULT 0,
    hasPalm INT NOT NULL DEFAULT 0,
    hasFaceVisibleLight INT NOT NULL DEFAULT 0,
    hasBioPhoto INT NOT NULL DEFAULT 0,
    enable INT NOT NULL DEFAULT 1,
    PRIMARY KEY (idDevices, idEmployees)
);

CREATE TABLE IF NOT EXISTS VisitorsInDevice (
    idVisitors CHAR(36) NOT NULL,
    idDevices CHAR(36) NOT NULL,
    number INT NOT NULL DEFAULT 0,
    doors INT NOT NULL DEFAULT 15,
    privilege INT NOT NULL DEFAULT 0,
    hasPassword INT NOT NULL DEFAULT 0,
    hasCard INT NOT NULL DEFAULT 0,
    hasFingerPrint INT NOT NULL DEFAULT 0,
    hasFace INT NOT NULL DEFAULT 0,
    hasPalm INT NOT NULL DEFAULT 0,
    enable INT NOT NULL DEFAULT 1,
    PRIMARY KEY (idVisitors, idDevices)
);

CREATE TABLE IF NOT EXISTS TimeZones (
    idTimeZones CHAR(36) NOT NULL PRIMARY KEY,
    number INT NOT NULL,
    name VARCHAR(200) NOT NULL
);

CREATE TABLE IF NOT EXISTS TimeZoneSchedules (
    idTimeZones CHAR(36) NOT NULL,
    mon CHAR(36) NULL, tue CHAR(36) NULL, wed CHAR(36) NULL, thu CHAR(36) NULL,
    fri CHAR(36) NULL, sat CHAR(36) NULL, sun CHAR(36) NULL, hol CHAR(36) NULL
);

CREATE TABLE IF NOT EXISTS AccessSchedules (
    idAccessSchedules CHAR(36) NOT NULL PRIMARY KEY,
    code VARCHAR(50) NULL,
    name VARCHAR(200) NOT NULL,
    description VARCHAR(255) NULL,
    enable BOOLEAN NOT NULL DEFAULT 1,
    start DATETIME NOT NULL,
    stop DATETIME NOT NULL
);

CREATE TABLE IF NOT EXISTS EmployeesTimeZones (
    idEmployees CHAR(36) NOT NULL,
    idDevices CHAR(36) NOT NULL,
    idTimeZones CHAR(36) NOT NULL,
    doorsInBio INT NOT NULL DEFAULT 15,
    floorsInEc16 INT NULL,
    startDate DATETIME NOT NULL,
    endDate DATETIME NOT NULL
);

CREATE TABLE IF NOT EXISTS GroupsTimeZones (
    idGroups CHAR(36) NOT NULL,
    idDevices CHAR(36) NOT NULL,
    idTimeZones CHAR(36) NOT NULL,
    doorsInBio INT NOT NULL DEFAULT 15,
    floorsInEc16 INT NULL,
    startDate DATETIME NOT NULL,
    endDate DATETIME NOT NULL
);

CREATE TABLE IF NOT EXISTS VisitorsTimeZones (
    idVisitors CHAR(36) NOT NULL,
    idDevices CHAR(36) NOT NULL,
    idTimeZones CHAR(36) NOT NULL,
    doorsInBio INT NOT NULL DEFAULT 15,
    floorsInEc16 INT NULL,
    startDate DATETIME NOT NULL,
    endDate DATETIME NOT NULL
);

CREATE TABLE IF NOT EXISTS Moviments (
    idMoviments CHAR(36) NOT NULL PRIMARY KEY,
    idEmployees CHAR(36) NOT NULL,
    date DATETIME NOT NULL,
    movimentType CHAR(36) NULL,
    idDevices CHAR(36) NULL,
    idUser CHAR(36) NULL,
    doorID INT NOT NULL DEFAULT -1,
    workCode VARCHAR(20) NULL,
    status INT NOT NULL DEFAULT 0,
    idMovimentsDirection CHAR(36) NULL,
    isTime BOOLEAN NOT NULL DEFAULT 1,
    isAccess BOOLEAN NOT NULL DEFAULT 0,
    latitude VARCHAR(30) NULL,
    longitude VARCHAR(30) NULL,
    deviceEvent VARCHAR(20) NULL,
    KEY ixMovimentsEmployeeDate (idEmployees, date)
);

CREATE TABLE IF NOT EXISTS VisitorsMoviments (
    idVisitorsMoviments CHAR(36) NOT NULL PRIMARY KEY,
    idVisitors CHAR(36) NOT NULL,
    date DATETIME NOT NULL,
    movimentType CHAR(36) NULL,
    device CHAR(36) NULL,
    doorID INT NOT NULL DEFAULT -1,
    idMovimentsDirection CHAR(36) NULL
);

CREATE TABLE IF NOT EXISTS MovimentsFromDevice (
    idMovimentsFromDevice CHAR(36) NOT NULL PRIMARY KEY,
    idDevices CHAR(36) NOT NULL,
    pin VARCHAR(50) NOT NULL,
    verify VARCHAR(20) NULL,
    status VARCHAR(20) NULL,
    workCode VARCHAR(20) NULL,
    date DATETIME NOT NULL,
    doorId VARCHAR(20) NULL,
    imported INT NOT NULL DEFAULT 0,
    createdAt DATETIME NOT NULL
);

CREATE TABLE IF NOT EXISTS TemperatureRecord (
    idTemperatureRecord CHAR(36) NOT NULL PRIMARY KEY,
    idEmployees CHAR(36) NOT NULL,
    idDevices CHAR(36) NOT NULL,
    date DATETIME NOT NULL,
    pin VARCHAR(50) NULL,
    mask VARCHAR(10) NULL,
    temperature VARCHAR(10) NULL
);
-- ===== end Push server =====

-- ===== Portal pages (012: devices, zones, holidays, schedules, sport classes, services, warnings) =====
ALTER TABLE Devices
    ADD COLUMN IF NOT EXISTS commKey VARCHAR(20) NULL,
    ADD COLUMN IF NOT EXISTS communicationLogin VARCHAR(100) NULL,
    ADD COLUMN IF NOT EXISTS communicationPassword VARCHAR(100) NULL,
    ADD COLUMN IF NOT EXISTS anvizMode INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS supremaMode INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS importFingerPrints BOOLEAN NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS importFaces BOOLEAN NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS isCamDevice BOOLEAN NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS deviceTimeZone INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS valueAddInSummerTime INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS timeAndAccessMovementDefinedInDevice BOOLEAN NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS idDevicesTypeBrand CHAR(36) NULL,
    ADD COLUMN IF NOT EXISTS idDevicesTypeModel CHAR(36) NULL;

ALTER TABLE Employees
    ADD COLUMN IF NOT EXISTS initials VARCHAR(20) NULL,
    ADD COLUMN IF NOT EXISTS companyPhone VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS companyMobilePhone VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS companyEmail VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS dateBirth VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS auxiliar VARCHAR(10) NOT NULL DEFAULT '-1';

CREATE TABLE IF NOT EXISTS EmployeesPictures (
    idEmployees CHAR(36) NOT NULL PRIMARY KEY,
    imageBytes MEDIUMBLOB NOT NULL
);

CREATE TABLE IF NOT EXISTS UsersDevices (
    idUsers CHAR(36) NOT NULL,
    idDevices CHAR(36) NOT NULL,
    PRIMARY KEY (idUsers, idDevices)
);

CREATE TABLE IF NOT EXISTS DevicesTypeBrand (
    idDevicesTypeBrand CHAR(36) NOT NULL PRIMARY KEY,
    name VARCHAR(100) NOT NULL,
    position INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS DevicesTypeModel (
    idDevicesTypeModel CHAR(36) NOT NULL PRIMARY KEY,
    idDevicesTypeBrand CHAR(36) NOT NULL,
    reference VARCHAR(100) NULL,
    name VARCHAR(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS DevicesInbioConfigurations (
    idDevices CHAR(36) NOT NULL,
    doorNumber INT NOT NULL,
    doorName VARCHAR(100) NOT NULL,
    PRIMARY KEY (idDevices, doorNumber)
);

CREATE TABLE IF NOT EXISTS MovimentsDirection (
    idMovimentsDirection CHAR(36) NOT NULL PRIMARY KEY,
    nameMovimentsDirection VARCHAR(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS MovimentsType (
    idMovimentsType CHAR(36) NOT NULL PRIMARY KEY,
    name VARCHAR(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS AccessZones (
    idAccessZones CHAR(36) NOT NULL PRIMARY KEY,
    name VARCHAR(200) NOT NULL,
    enable BOOLEAN NOT NULL DEFAULT 1,
    maxCapacity INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS AccessZonesDevices (
    idAccessZones CHAR(36) NOT NULL,
    idDevices CHAR(36) NOT NULL,
    PRIMARY KEY (idAccessZones, idDevices)
);

CREATE TABLE IF NOT EXISTS AccessZonesCapacityLog (
    idAccessZonesCapacityLog CHAR(36) NOT NULL PRIMARY KEY,
    idAccessZones CHAR(36) NOT NULL,
    date DATETIME NOT NULL,
    maxCapacity INT NOT NULL DEFAULT 0,
    peopleInside INT NOT NULL DEFAULT 0,
    entries INT NOT NULL DEFAULT 0,
    exits INT NOT NULL DEFAULT 0,
    KEY ixAccessZonesCapacityLogDate (idAccessZones, date)
);

CREATE TABLE IF NOT EXISTS CountPeople (
    idCountPeople CHAR(36) NOT NULL PRIMARY KEY,
    idDevices CHAR(36) NOT NULL,
    registerDate DATETIME NOT NULL,
    entryValue INT NOT NULL DEFAULT 0,
    exitValue INT NOT NULL DEFAULT 0,
    manual BOOLEAN NOT NULL DEFAULT 0,
    KEY ixCountPeopleDevice (idDevices, registerDate)
);

CREATE TABLE IF NOT EXISTS AuthenticationPath (
    idAuthenticationPath CHAR(36) NOT NULL PRIMARY KEY,
    name VARCHAR(200) NOT NULL,
    type INT NOT NULL DEFAULT 1,
    validateEnable BOOLEAN NOT NULL DEFAULT 0,
    validateIdentityTicketDate BOOLEAN NOT NULL DEFAULT 0,
    validateAptitudeExams BOOLEAN NOT NULL DEFAULT 0,
    validateA1 BOOLEAN NOT NULL DEFAULT 0
);

ALTER TABLE AuthenticationPathDevices
    ADD COLUMN IF NOT EXISTS deviceType INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS idDevicesGranted CHAR(36) NULL,
    ADD COLUMN IF NOT EXISTS relayGranted INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS relayGrantedExit INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS idDevicesDenied CHAR(36) NULL,
    ADD COLUMN IF NOT EXISTS relayDenied INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS idDevicesPair TEXT NULL,
    ADD COLUMN IF NOT EXISTS idDevicesExit TEXT NULL;

CREATE TABLE IF NOT EXISTS Holidays (
    idHolidays CHAR(36) NOT NULL PRIMARY KEY,
    day INT NOT NULL,
    month INT NOT NULL,
    year INT NOT NULL DEFAULT 0,
    fixed BOOLEAN NOT NULL DEFAULT 0,
    name VARCHAR(200) NOT NULL,
    description VARCHAR(500) NULL
);

CREATE TABLE IF NOT EXISTS AptitudeExams (
    idAptitudeExams CHAR(36) NOT NULL PRIMARY KEY,
    name VARCHAR(200) NOT NULL
);

CREATE TABLE IF NOT EXISTS SportClasses (
    idSportClasses CHAR(36) NOT NULL PRIMARY KEY,
    code VARCHAR(50) NULL,
    name VARCHAR(200) NOT NULL,
    description VARCHAR(500) NULL,
    enable BOOLEAN NOT NULL DEFAULT 1,
    start DATETIME NOT NULL,
    stop DATETIME NOT NULL,
    daysWeek VARCHAR(20) NULL,
    maxUsers INT NOT NULL DEFAULT 0,
    idAccessZones CHAR(36) NULL,
    idEmployees CHAR(36) NULL
);

CREATE TABLE IF NOT EXISTS Schedules (
    idSchedules CHAR(36) NOT NULL PRIMARY KEY,
    name VARCHAR(200) NOT NULL,
    minWorkHours DATETIME NULL,
    entryHour DATETIME NULL,
    exitHour DATETIME NULL
);

CREATE TABLE IF NOT EXISTS SchedulesBreaks (
    idSchedulesBreaks CHAR(36) NOT NULL PRIMARY KEY,
    idSchedules CHAR(36) NOT NULL,
    duration DATETIME NOT NULL
);

CREATE TABLE IF NOT EXISTS EmployeesSchedules (
    idEmployees CHAR(36) NOT NULL,
    idSchedules CHAR(36) NOT NULL,
    startDate DATE NOT NULL,
    PRIMARY KEY (idEmployees, startDate)
);

CREATE TABLE IF NOT EXISTS SchedulesChanges (
    idEmployees CHAR(36) NOT NULL,
    date DATE NOT NULL,
    idScheduleBefore CHAR(36) NULL,
    idScheduleAfter CHAR(36) NOT NULL,
    PRIMARY KEY (idEmployees, date)
);

CREATE TABLE IF NOT EXISTS CloudServiceType (
    idCloudServiceType CHAR(36) NOT NULL PRIMARY KEY,
    description VARCHAR(200) NOT NULL
);

CREATE TABLE IF NOT EXISTS CloudService (
    idCloudService CHAR(36) NOT NULL PRIMARY KEY,
    idCloudServiceType CHAR(36) NULL,
    name VARCHAR(200) NOT NULL,
    time VARCHAR(20) NULL,
    date DATETIME NULL,
    active INT NOT NULL DEFAULT 1,
    `repeat` INT NOT NULL DEFAULT 0,
    daysToRepeat VARCHAR(20) NULL,
    numberDaysBack INT NOT NULL DEFAULT 0,
    repeatTime BOOLEAN NOT NULL DEFAULT 0,
    timeToRepeat VARCHAR(20) NULL,
    repeatDuration VARCHAR(20) NULL,
    proccessEmployeeData BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS Warnings (
    idWarnings CHAR(36) NOT NULL PRIMARY KEY,
    title VARCHAR(200) NOT NULL,
    description TEXT NULL,
    publishDate DATETIME NOT NULL
);

CREATE TABLE IF NOT EXISTS WarningsEmployees (
    idWarnings CHAR(36) NOT NULL,
    idEmployees CHAR(36) NOT NULL,
    PRIMARY KEY (idWarnings, idEmployees)
);

CREATE TABLE IF NOT EXISTS WarningsDepartments (
    idWarnings CHAR(36) NOT NULL,
    idDepartment CHAR(36) NOT NULL,
    PRIMARY KEY (idWarnings, idDepartment)
);

CREATE TABLE IF NOT EXISTS WarningsDocuments (
    idWarningsDocuments CHAR(36) NOT NULL PRIMARY KEY,
    idWarnings CHAR(36) NOT NULL,
    documentName VARCHAR(200) NOT NULL,
    documentBytes MEDIUMBLOB NULL
);
ALTER TABLE Departments
    ADD COLUMN IF NOT EXISTS css VARCHAR(100) NULL;

ALTER TABLE `Groups`
    ADD COLUMN IF NOT EXISTS description VARCHAR(500) NULL,
    ADD COLUMN IF NOT EXISTS daillyEntries INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS weekEntries INT NOT NULL DEFAULT 0;
ALTER TABLE Moviments
    ADD COLUMN IF NOT EXISTS ignored BOOLEAN NOT NULL DEFAULT 0;

ALTER TABLE VisitorsMoviments
    ADD COLUMN IF NOT EXISTS infoString VARCHAR(500) NULL;

ALTER TABLE Visitors
    ADD COLUMN IF NOT EXISTS enable BOOLEAN NOT NULL DEFAULT 1,
    ADD COLUMN IF NOT EXISTS company VARCHAR(500) NULL,
    ADD COLUMN IF NOT EXISTS privilege INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS allowAcess BOOLEAN NOT NULL DEFAULT 1,
    ADD COLUMN IF NOT EXISTS idCardProfile CHAR(36) NULL;
ALTER TABLE Employees
    ADD COLUMN IF NOT EXISTS city VARCHAR(200) NULL;

ALTER TABLE Visitors
    ADD COLUMN IF NOT EXISTS phone VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS cellphone VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS email VARCHAR(200) NULL;

ALTER TABLE Warnings
    ADD COLUMN IF NOT EXISTS createdDate DATETIME NULL;

CREATE TABLE IF NOT EXISTS NewsType (
    idNewsType CHAR(36) NOT NULL PRIMARY KEY,
    name VARCHAR(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS News (
    idNews CHAR(36) NOT NULL PRIMARY KEY,
    name VARCHAR(200) NOT NULL,
    description MEDIUMTEXT NULL,
    idNewsType CHAR(36) NULL,
    start DATETIME NOT NULL,
    stop DATETIME NOT NULL
);

CREATE TABLE IF NOT EXISTS AlertsEmail (
    idAlertsEmail CHAR(36) NOT NULL PRIMARY KEY,
    idAlerts CHAR(36) NULL,
    destination VARCHAR(200) NOT NULL,
    subject VARCHAR(500) NULL,
    body MEDIUMTEXT NULL,
    attachment VARCHAR(500) NULL,
    createdAt DATETIME NOT NULL,
    sent BOOLEAN NOT NULL DEFAULT 0
);
ALTER TABLE TimeZones
    ADD COLUMN IF NOT EXISTS active BOOLEAN NOT NULL DEFAULT 1;

ALTER TABLE TimeZoneSchedules
    ADD COLUMN IF NOT EXISTS position INT NOT NULL DEFAULT 0;
CREATE TABLE IF NOT EXISTS SportTeamClasses (
    idSportTeamClasses CHAR(36) NOT NULL PRIMARY KEY,
    code VARCHAR(50) NULL,
    name VARCHAR(200) NOT NULL,
    enable BOOLEAN NOT NULL DEFAULT 1
);

CREATE TABLE IF NOT EXISTS SportTeamClassesSportClasses (
    idSportTeamClassesSportClasses CHAR(36) NOT NULL PRIMARY KEY,
    idSportTeamClasses CHAR(36) NOT NULL,
    sun CHAR(36) NULL, mon CHAR(36) NULL, tue CHAR(36) NULL, wed CHAR(36) NULL,
    thu CHAR(36) NULL, fri CHAR(36) NULL, sat CHAR(36) NULL
);
ALTER TABLE Visitors
    ADD COLUMN IF NOT EXISTS observations TEXT NULL,
    ADD COLUMN IF NOT EXISTS idDocuments CHAR(36) NULL,
    ADD COLUMN IF NOT EXISTS docNumber VARCHAR(100) NULL,
    ADD COLUMN IF NOT EXISTS gender INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS master INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS dateBirth DATETIME NULL,
    ADD COLUMN IF NOT EXISTS profession VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS address VARCHAR(500) NULL,
    ADD COLUMN IF NOT EXISTS fiscalNumber VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS maritalStatus VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS protocol VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS package VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS family VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS dateRegistration DATETIME NULL,
    ADD COLUMN IF NOT EXISTS healthObservations TEXT NULL,
    ADD COLUMN IF NOT EXISTS emergencyName VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS emergencyPhone VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS weight VARCHAR(20) NULL,
    ADD COLUMN IF NOT EXISTS goals TEXT NULL,
    ADD COLUMN IF NOT EXISTS preferences TEXT NULL,
    ADD COLUMN IF NOT EXISTS personalTrainerName VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS personalTrainerSchedule VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS lastPayment DATETIME NULL,
    ADD COLUMN IF NOT EXISTS annuity DATETIME NULL,
    ADD COLUMN IF NOT EXISTS monthlyPayment DATETIME NULL,
    ADD COLUMN IF NOT EXISTS allowNegativeBalance BOOLEAN NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS allowMasterAssociation BOOLEAN NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS generateRandomQrcode BOOLEAN NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS idUser CHAR(36) NULL;

ALTER TABLE VisitorCardRequisition
    ADD COLUMN IF NOT EXISTS idVisitors CHAR(36) NULL,
    ADD COLUMN IF NOT EXISTS requestDate DATETIME NULL,
    ADD COLUMN IF NOT EXISTS idCardType CHAR(36) NULL,
    ADD COLUMN IF NOT EXISTS hexaCard VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS value INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS expiringDate DATETIME NULL,
    ADD COLUMN IF NOT EXISTS balance DECIMAL(12,2) NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS returned BOOLEAN NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS returnDate DATETIME NULL;

ALTER TABLE Users
    ADD COLUMN IF NOT EXISTS phone VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS idVisitors CHAR(36) NULL;

CREATE TABLE IF NOT EXISTS VisitorsPictures (
    idVisitors CHAR(36) NOT NULL PRIMARY KEY,
    fileName VARCHAR(200) NULL,
    imageBytes MEDIUMBLOB NOT NULL
);

CREATE TABLE IF NOT EXISTS VisitorsAssociations (
    idVisitors CHAR(36) NOT NULL,
    idVisitorsUnder CHAR(36) NOT NULL,
    PRIMARY KEY (idVisitors, idVisitorsUnder)
);

CREATE TABLE IF NOT EXISTS VisitorsSportAccessZones (
    idVisitorsSportAccessZones CHAR(36) NOT NULL PRIMARY KEY,
    idVisitors CHAR(36) NOT NULL,
    idAccessZones CHAR(36) NOT NULL,
    type INT NOT NULL DEFAULT 0,
    idType CHAR(36) NULL,
    startDate DATETIME NOT NULL,
    endDate DATETIME NOT NULL,
    classesLimit INT NOT NULL DEFAULT 0,
    dailyEntries INT NOT NULL DEFAULT 0,
    weekEntries INT NOT NULL DEFAULT 0,
    monthEntries INT NOT NULL DEFAULT 0,
    balance VARCHAR(20) NULL
);

CREATE TABLE IF NOT EXISTS Acounts (
    idAcounts CHAR(36) NOT NULL PRIMARY KEY,
    idVisitors CHAR(36) NOT NULL,
    credit DECIMAL(12,2) NOT NULL DEFAULT 0,
    debit DECIMAL(12,2) NOT NULL DEFAULT 0,
    description VARCHAR(500) NULL,
    date DATETIME NOT NULL,
    closed BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS CardProfiles (
    idCardProfile CHAR(36) NOT NULL PRIMARY KEY,
    name VARCHAR(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS Documents (
    idDocuments CHAR(36) NOT NULL PRIMARY KEY,
    name VARCHAR(100) NOT NULL
);
ALTER TABLE Employees
    ADD COLUMN IF NOT EXISTS gender INT NOT NULL DEFAULT 0,
    ADD COLUMN IF NOT EXISTS fiscalNumber VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS identityTicket VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS identityTicketDate DATETIME NULL,
    ADD COLUMN IF NOT EXISTS identityTicketCity VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS passportNumber VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS passportCountry VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS joinDate DATETIME NULL,
    ADD COLUMN IF NOT EXISTS nationality VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS address VARCHAR(500) NULL,
    ADD COLUMN IF NOT EXISTS postalCode VARCHAR(20) NULL,
    ADD COLUMN IF NOT EXISTS country VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS personalHousePhone VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS personalMobilePhone VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS personalEmail VARCHAR(500) NULL,
    ADD COLUMN IF NOT EXISTS emergencyName1 VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS emergencyPhone1 VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS emergencyName2 VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS emergencyPhone2 VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS bloodType VARCHAR(10) NULL,
    ADD COLUMN IF NOT EXISTS socialSecurity VARCHAR(50) NULL,
    ADD COLUMN IF NOT EXISTS companyName VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS insuranceType VARCHAR(100) NULL,
    ADD COLUMN IF NOT EXISTS insuranceCompany VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS insurancePolicy VARCHAR(100) NULL,
    ADD COLUMN IF NOT EXISTS insuranceStartDate DATETIME NULL,
    ADD COLUMN IF NOT EXISTS insuranceEndDate DATETIME NULL,
    ADD COLUMN IF NOT EXISTS exitDate DATETIME NULL,
    ADD COLUMN IF NOT EXISTS a1 DATETIME NULL,
    ADD COLUMN IF NOT EXISTS generateRandomQrcode BOOLEAN NOT NULL DEFAULT 0;

ALTER TABLE Users
    ADD COLUMN IF NOT EXISTS usernameAD VARCHAR(200) NULL,
    ADD COLUMN IF NOT EXISTS automaticApproval BOOLEAN NOT NULL DEFAULT 0;

CREATE TABLE IF NOT EXISTS EmployeesQRCode (
    idEmployees CHAR(36) NOT NULL,
    idVisitors CHAR(36) NULL,
    text VARCHAR(200) NOT NULL,
    imageName VARCHAR(200) NULL,
    imageBytes MEDIUMBLOB NULL,
    PRIMARY KEY (idEmployees)
);

CREATE TABLE IF NOT EXISTS EmployeesAptitudeExams (
    idAptitudeExamsEmployee CHAR(36) NOT NULL PRIMARY KEY,
    idEmployees CHAR(36) NOT NULL,
    idAptitudeExams CHAR(36) NOT NULL,
    expirationDate DATETIME NULL,
    exameDate DATETIME NULL,
    description VARCHAR(500) NULL
);

ALTER TABLE Users
    ADD COLUMN IF NOT EXISTS need2FA BOOLEAN NOT NULL DEFAULT 0;
-- ===== end Portal pages =====
