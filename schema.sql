-- The database of the console and the scanning service (SQL Server), only the tables and
-- columns that the code reads or writes. The SQL Server stand-in of stubs/ runs it too.

CREATE TABLE tsysConfig (
    ConfigID int IDENTITY(1,1) PRIMARY KEY,
    Schemaversion int NOT NULL,
    adminlogin bit NOT NULL,
    DoNotShrinkLogFiles bit NOT NULL,
    MigrateToNetworkDiscovery bit NOT NULL,
    MaxDeploymentThreads int NOT NULL DEFAULT 5,
    DisableScanQueue bit NOT NULL DEFAULT 0,
    AsServersUpdateDate datetime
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

CREATE TABLE tsysAssetScanTimes (
    AssetID int NOT NULL,
    Section nvarchar(100) NOT NULL,
    ScanTime datetime
);

CREATE TABLE tsysCurrentScans (
    ScanID int IDENTITY(1,1) PRIMARY KEY,
    Target nvarchar(150) NOT NULL,
    ScanServer nvarchar(150) NOT NULL,
    Priority bit NOT NULL,
    ScanType int NOT NULL,
    IPAddress nvarchar(50)
);

CREATE TABLE tsysASServers (
    Servername nvarchar(150) NOT NULL PRIMARY KEY,
    ClearQueue bit NOT NULL DEFAULT 0
);

CREATE TABLE tblFirewallRule (
    FirewallRuleID int IDENTITY(1,1) PRIMARY KEY,
    AssetID int NOT NULL,
    KeyName nvarchar(300) NOT NULL,
    Name nvarchar(300),
    Direction nvarchar(10),
    Action nvarchar(10),
    Enabled bit,
    Protocol nvarchar(20),
    LocalPorts nvarchar(300)
);

CREATE TABLE tsysADDomains (
    ADSIPath nvarchar(400) NOT NULL,
    NetbiosName nvarchar(150) NOT NULL
);
