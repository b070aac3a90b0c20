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
    MetricsScanServer nvarchar(150),
    DeploymentRunMode int,
    ForceHttps bit NOT NULL DEFAULT 0,
    showbanner bit NOT NULL DEFAULT 0,
    banner nvarchar(260) NOT NULL DEFAULT '',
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
    AssetRadarRange nvarchar(300),
    ClearQueue bit NOT NULL DEFAULT 0
);

-- The time each scanning section last scanned an asset; the scanning service writes it.
CREATE TABLE tsysAssetScanTimes (
    AssetID int NOT NULL,
    Section nvarchar(100) NOT NULL,
    ScanTime datetime NOT NULL,
    PRIMARY KEY (AssetID, Section)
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
    AssetTypeIcon10 nvarchar(100) NOT NULL DEFAULT '',
    AssetTypeIcon16 nvarchar(100) NOT NULL DEFAULT '',
    AssetTypeIcon48 nvarchar(100) NOT NULL DEFAULT '',
    CloudId int
);

CREATE TABLE tsysCloudConfiguration (
    CloudConfigurationID int IDENTITY(1,1) PRIMARY KEY,
    SiteName nvarchar(150) NOT NULL
);

CREATE TABLE tsysMetrics (
    MetricID int IDENTITY(1,1) PRIMARY KEY,
    Title nvarchar(200) NOT NULL,
    Description nvarchar(1000),
    Data nvarchar(4000),
    SentDate datetime
);

-- Website access (configuration/WebUsers)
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

CREATE TABLE tsysCurrentScans (
    ScanID int IDENTITY(1,1) PRIMARY KEY,
    Target nvarchar(150) NOT NULL,
    ScanServer nvarchar(150) NOT NULL,
    Priority bit NOT NULL,
    ScanType int NOT NULL,
    IPAddress nvarchar(50)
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
