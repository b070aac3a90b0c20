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

-- Website access (configuration/WebUsers)
ALTER TABLE tsysConfig ADD ForceHttps bit NOT NULL DEFAULT 0;
ALTER TABLE tsysConfig ADD showbanner bit NOT NULL DEFAULT 0;
ALTER TABLE tsysConfig ADD banner nvarchar(260) NOT NULL DEFAULT '';

CREATE TABLE tsysLoginLayout (
    LoginLayoutID int IDENTITY(1,1) PRIMARY KEY,
    showloginheader bit NOT NULL,
    loginlogo nvarchar(260) NOT NULL,
    loginheaderheight int NOT NULL,
    loginheaderimg nvarchar(260) NOT NULL,
    loginheadercolor nvarchar(20) NOT NULL,
    showloginfooter bit NOT NULL,
    loginfootertext nvarchar(500) NOT NULL,
    loginfootertextcolor nvarchar(20) NOT NULL,
    loginfooterheight int NOT NULL,
    loginfooterimg nvarchar(260) NOT NULL,
    loginfootercolor nvarchar(20) NOT NULL,
    showloginmessage bit NOT NULL,
    loginmessage nvarchar(4000) NOT NULL,
    loginmessagecolor nvarchar(20) NOT NULL,
    loginmessageposition int NOT NULL
);
INSERT INTO tsysLoginLayout (showloginheader, loginlogo, loginheaderheight, loginheaderimg, loginheadercolor, showloginfooter, loginfootertext, loginfootertextcolor, loginfooterheight, loginfooterimg, loginfootercolor, showloginmessage, loginmessage, loginmessagecolor, loginmessageposition)
VALUES (1, '', 35, '', '#FFFFFF', 0, '', '#000000', 35, '', '#FFFFFF', 0, '', '#000000', 1);

CREATE TABLE tsysCloudConfiguration (
    CloudConfigurationID int IDENTITY(1,1) PRIMARY KEY,
    SiteName nvarchar(150) NOT NULL
);

CREATE TABLE tsysWebsiteAccessGroups (
    GroupID int IDENTITY(1,1) PRIMARY KEY,
    GroupName nvarchar(300) NOT NULL,
    WebsiteAccess bit NOT NULL
);

-- Help desk API keys and mailboxes
CREATE TABLE htblapikeys (
    keyid int IDENTITY(1,1) PRIMARY KEY,
    description nvarchar(150) NOT NULL,
    [key] nvarchar(100) NOT NULL
);

CREATE TABLE htblmailboxes (
    mailboxid int IDENTITY(1,1) PRIMARY KEY,
    email nvarchar(300) NOT NULL,
    server nvarchar(300) NOT NULL,
    port int NOT NULL,
    username nvarchar(300) NOT NULL
);

-- Asset groups
CREATE TABLE tsysAssetTypes (
    AssetType int PRIMARY KEY,
    AssetTypename nvarchar(100) NOT NULL
);
INSERT INTO tsysAssetTypes (AssetType, AssetTypename) VALUES (-1, 'Windows');
INSERT INTO tsysAssetTypes (AssetType, AssetTypename) VALUES (1, 'Linux');
INSERT INTO tsysAssetTypes (AssetType, AssetTypename) VALUES (2, 'Printer');

CREATE TABLE tblAssetGroups (
    AssetGroupID int IDENTITY(1,1) PRIMARY KEY,
    AssetGroup nvarchar(150) NOT NULL
);

CREATE TABLE tblAssetGroupLink (
    AssetGroupLinkID int IDENTITY(1,1) PRIMARY KEY,
    AssetID int NOT NULL,
    AssetGroupID int NOT NULL
);
