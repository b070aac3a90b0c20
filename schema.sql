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

CREATE TABLE tsysPackages (
    PackageID int IDENTITY(1,1) PRIMARY KEY,
    PackageName nvarchar(150) NOT NULL
);

CREATE TABLE tsysPackageSteps (
    StepID int IDENTITY(1,1) PRIMARY KEY,
    PackageID int NOT NULL,
    StepNr int NOT NULL,
    StepName nvarchar(150) NOT NULL,
    Command nvarchar(1000)
);

CREATE TABLE tsysPackageSchedules (
    ScheduleID int IDENTITY(1,1) PRIMARY KEY,
    ScheduleName nvarchar(150) NOT NULL,
    PackageID int NOT NULL,
    ScheduleTime datetime NOT NULL
);

CREATE TABLE tsysPackageShares (
    DefaultPackageShare nvarchar(260),
    DefaultShareUsername nvarchar(150),
    DefaultSharePassword nvarchar(500),
    DefaultShareKeyHash nvarchar(64)
);
INSERT INTO tsysPackageShares (DefaultPackageShare) VALUES (NULL);

CREATE TABLE tsysIPLocations (
    LocationID int IDENTITY(1,1) PRIMARY KEY,
    IPLocation nvarchar(150) NOT NULL,
    StartIP nvarchar(50) NOT NULL,
    EndIP nvarchar(50) NOT NULL,
    PackageShare nvarchar(260),
    ShareUsername nvarchar(150),
    SharePassword nvarchar(500),
    ShareKeyHash nvarchar(64)
);

CREATE TABLE tsysASServers (
    Servername nvarchar(150) NOT NULL PRIMARY KEY,
    MaxDeploymentThreads int NOT NULL DEFAULT 10,
    AssetRadarEnabled bit NOT NULL DEFAULT 0,
    AssetRadarRange nvarchar(300)
);

ALTER TABLE tsysConfig ADD DeploymentRunMode int;

-- The time each scanning section last scanned an asset; the scanning service writes it.
CREATE TABLE tsysAssetScanTimes (
    AssetID int NOT NULL,
    Section nvarchar(100) NOT NULL,
    ScanTime datetime NOT NULL,
    PRIMARY KEY (AssetID, Section)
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

CREATE TABLE htbltickets (
    ticketid int IDENTITY(1,1) PRIMARY KEY,
    subject nvarchar(250) NOT NULL,
    state nvarchar(50) NOT NULL,
    subtype int NOT NULL DEFAULT 0
);

CREATE TABLE htblnotes (
    noteid int IDENTITY(1,1) PRIMARY KEY,
    ticketid int NOT NULL,
    username nvarchar(150) NOT NULL,
    note nvarchar(4000) NOT NULL,
    isinternal bit NOT NULL DEFAULT 0,
    added datetime NOT NULL
);

CREATE TABLE tblSoftwareUni (
    SoftID int IDENTITY(1,1) PRIMARY KEY,
    softwareName nvarchar(300) NOT NULL
);

CREATE TABLE tblSoftware (
    SoftwareID int IDENTITY(1,1) PRIMARY KEY,
    AssetID int NOT NULL,
    SoftID int NOT NULL
);

-- Software licences: the seats bought for one software.
CREATE TABLE tblLicenses (
    LicenseID int IDENTITY(1,1) PRIMARY KEY,
    LicenseName nvarchar(150) NOT NULL,
    SoftID int NOT NULL,
    Seats int NOT NULL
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
