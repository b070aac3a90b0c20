-- The database of the console and the scanning service (SQL Server), only the tables and
-- columns that the code reads or writes. The SQL Server stand-in of stubs/ runs it too.

CREATE TABLE tsysConfig (
    ConfigID int IDENTITY(1,1) PRIMARY KEY,
    Schemaversion int NOT NULL,
    adminlogin bit NOT NULL,
    DoNotShrinkLogFiles bit NOT NULL,
    MigrateToNetworkDiscovery bit NOT NULL,
    Actionpath nvarchar(400) NOT NULL DEFAULT '',
    wolport int NOT NULL DEFAULT 9,
    Qrcodehostname nvarchar(400) NOT NULL DEFAULT '',
    AllowsAdvancedMetrics bit NOT NULL DEFAULT 0,
    MetricsScanServer nvarchar(150)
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

-- Asset pages, asset mapping and privacy options (configuration).
CREATE TABLE tsysStates (
    State int PRIMARY KEY,
    Statename nvarchar(100) NOT NULL,
    CloudId int
);
INSERT INTO tsysStates (State, Statename) VALUES (1, 'Active'), (2, 'Non-active'), (3, 'Broken'), (4, 'Stolen'), (5, 'Sold'), (6, 'Stock'), (7, 'Backup');

CREATE TABLE tsysactions (
    ActionID int IDENTITY(1,1) PRIMARY KEY,
    Description nvarchar(200) NOT NULL,
    Action nvarchar(1000) NOT NULL,
    Icon nvarchar(200) NOT NULL,
    Sortorder int NOT NULL,
    enabled bit NOT NULL,
    confirmation bit NOT NULL,
    advanced bit NOT NULL,
    ishyperlink bit NOT NULL
);

CREATE TABLE tsysCustomFieldTypes (
    typeid int PRIMARY KEY,
    typename nvarchar(50) NOT NULL
);
INSERT INTO tsysCustomFieldTypes (typeid, typename) VALUES (0, 'Text'), (1, 'Number'), (2, 'Date'), (3, 'Hyperlink'), (4, 'Drop-down list'), (5, 'Multiple choice');

CREATE TABLE tsysCustomNames (
    CustomID int IDENTITY(1,1) PRIMARY KEY,
    Customname nvarchar(50) NOT NULL,
    Displayname nvarchar(100) NOT NULL,
    Info nvarchar(500) NOT NULL DEFAULT '',
    Type int NOT NULL DEFAULT 0,
    [Values] nvarchar(2000) NOT NULL DEFAULT ''
);
INSERT INTO tsysCustomNames (Customname, Displayname) VALUES ('Custom1', 'Custom1'), ('Custom2', 'Custom2'), ('Custom3', 'Custom3'), ('Custom4', 'Custom4'), ('Custom5', 'Custom5'), ('Custom6', 'Custom6'), ('Custom7', 'Custom7'), ('Custom8', 'Custom8'), ('Custom9', 'Custom9'), ('Custom10', 'Custom10'), ('Custom11', 'Custom11'), ('Custom12', 'Custom12'), ('Custom13', 'Custom13'), ('Custom14', 'Custom14'), ('Custom15', 'Custom15'), ('Custom16', 'Custom16'), ('Custom17', 'Custom17'), ('Custom18', 'Custom18'), ('Custom19', 'Custom19'), ('Custom20', 'Custom20');

CREATE TABLE tsysassetlinks (
    Vendor nvarchar(150) PRIMARY KEY,
    Assetlink nvarchar(1000) NOT NULL
);

CREATE TABLE tsysAssetTypes (
    AssetType int PRIMARY KEY,
    AssetTypename nvarchar(100) NOT NULL,
    AssetTypeIcon10 nvarchar(100) NOT NULL,
    AssetTypeIcon16 nvarchar(100) NOT NULL,
    AssetTypeIcon48 nvarchar(100) NOT NULL,
    CloudId int
);

CREATE TABLE tsysCloudConfiguration (
    CloudConfigurationID int IDENTITY(1,1) PRIMARY KEY,
    SiteName nvarchar(150) NOT NULL
);

CREATE TABLE tsysASServers (
    Servername nvarchar(150) NOT NULL PRIMARY KEY
);

CREATE TABLE tsysMetrics (
    MetricID int IDENTITY(1,1) PRIMARY KEY,
    Title nvarchar(200) NOT NULL,
    Description nvarchar(1000),
    Data nvarchar(4000),
    SentDate datetime
);
