-- The database of the console and the scanning service (SQL Server), only the tables and
-- columns that the code reads or writes. The SQL Server stand-in of stubs/ runs it too.

CREATE TABLE tsysConfig (
    ConfigID int IDENTITY(1,1) PRIMARY KEY,
    Schemaversion int NOT NULL,
    adminlogin bit NOT NULL,
    DoNotShrinkLogFiles bit NOT NULL,
    MigrateToNetworkDiscovery bit NOT NULL
);
INSERT INTO tsysConfig (Schemaversion, adminlogin, DoNotShrinkLogFiles, MigrateToNetworkDiscovery) VALUES (1, 1, 0, 0);

CREATE TABLE tblAssets (
    AssetID int IDENTITY(1,1) PRIMARY KEY,
    AssetName nvarchar(150) NOT NULL,
    Assettype int NOT NULL DEFAULT -1,
    IPAddress nvarchar(50),
    Mac nvarchar(50),
    Domain nvarchar(150),
    Lastseen datetime
);

CREATE TABLE tsysLicenses (
    LicenseID int IDENTITY(1,1) PRIMARY KEY,
    LicenseType int NOT NULL,
    ServiceName nvarchar(100) NOT NULL,
    Amount int NOT NULL,
    Validto datetime NOT NULL
);

CREATE TABLE htblagents (
    agentid int IDENTITY(1,1) PRIMARY KEY,
    username nvarchar(150) NOT NULL,
    active bit NOT NULL
);

CREATE TABLE Tsys_custom_filescanning (
    Id int IDENTITY(1,1) PRIMARY KEY,
    FilePath nvarchar(300) NOT NULL,
    Enabled int NOT NULL DEFAULT 1
);

CREATE TABLE Tsys_registry (
    RegID int IDENTITY(1,1) PRIMARY KEY,
    Rootkey nvarchar(50) NOT NULL,
    RegPath nvarchar(300) NOT NULL,
    Regvalue nvarchar(150),
    Enabled int NOT NULL DEFAULT 1
);

CREATE TABLE tsysASServers (
    Servername nvarchar(150) NOT NULL PRIMARY KEY,
    AssetRadarEnabled bit NOT NULL DEFAULT 0,
    AssetRadarRange nvarchar(300)
);

CREATE TABLE tsysCredentials (
    CredID int IDENTITY(1,1) PRIMARY KEY,
    CredName nvarchar(150) NOT NULL,
    CredType nvarchar(50),
    Username nvarchar(150)
);

CREATE TABLE tsysCredentialMappings (
    MappingID int IDENTITY(1,1) PRIMARY KEY,
    CredID int NOT NULL,
    Target nvarchar(300) NOT NULL
);

CREATE TABLE tsysCustomOids (
    CustomOidID int IDENTITY(1,1) PRIMARY KEY,
    Name nvarchar(150) NOT NULL,
    Oid nvarchar(300) NOT NULL,
    Enabled bit NOT NULL
);

CREATE TABLE tsysCustomOidTargets (
    TargetID int IDENTITY(1,1) PRIMARY KEY,
    CustomOidID int NOT NULL,
    Target nvarchar(150) NOT NULL
);
