-- The main database: licences, users, seats, AlbeRex settings, trial log and Nerv calculations.
CREATE TABLE CompanyLicense (
    PK_CompanyLicense INTEGER PRIMARY KEY,
    CompanyName NVARCHAR(200) NOT NULL,
    LogoLocation NVARCHAR(400)
);
CREATE TABLE UserLicense (
    PK_UserLicense INTEGER PRIMARY KEY,
    UserEmail NVARCHAR(200) NOT NULL UNIQUE,
    UserPassword NVARCHAR(200),
    FK_UserLicense_CompanyLicense INT NOT NULL REFERENCES CompanyLicense (PK_CompanyLicense),
    FirstName NVARCHAR(100) NOT NULL DEFAULT '',
    LastName NVARCHAR(100) NOT NULL DEFAULT '',
    Status INT,
    PWResetCode NVARCHAR(50),
    Activated SMALLINT NOT NULL DEFAULT 0,
    UserComputer NVARCHAR(200),
    Activated_2 SMALLINT NOT NULL DEFAULT 0,
    UserComputer_2 NVARCHAR(200),
    WelvatroVersion NVARCHAR(50)
);
CREATE TABLE Software (
    PK_ID INTEGER PRIMARY KEY,
    Level1 NVARCHAR(50) NOT NULL
);
CREATE TABLE Seat (
    PK_Seat INTEGER PRIMARY KEY,
    FK_Seat_CompanyLicense INT NOT NULL REFERENCES CompanyLicense (PK_CompanyLicense),
    FK_Seat_Software INT NOT NULL REFERENCES Software (PK_ID),
    Seats INT NOT NULL,
    StartDate DATETIME NOT NULL,
    EndDate DATETIME NOT NULL
);
CREATE TABLE SeatItems (
    PK_SeatItems INTEGER PRIMARY KEY,
    FK_SeatItems_UserLicenseLocked INT NOT NULL REFERENCES UserLicense (PK_UserLicense),
    LastLoginDate DATETIME
);
CREATE TABLE SuiteSetting (
    PK_SuiteSetting INTEGER PRIMARY KEY,
    FK_SuiteSetting_UserLicense INT NOT NULL REFERENCES UserLicense (PK_UserLicense),
    StatusCurrent NVARCHAR(50) NOT NULL,
    StatusUser NVARCHAR(50) NOT NULL,
    StartupSite NVARCHAR(50) NOT NULL,
    RunAtStartup BIT NOT NULL
);
CREATE TABLE SuiteWebsite (
    PK_SuiteWebsite INTEGER PRIMARY KEY,
    WebsiteName NVARCHAR(100) NOT NULL,
    WebsiteURL NVARCHAR(400) NOT NULL
);
CREATE TABLE SuiteWebsiteList (
    FK_SuiteWebsiteList_SuiteWebsite INT NOT NULL REFERENCES SuiteWebsite (PK_SuiteWebsite),
    FK_SuiteWebsiteList_SuiteSetting INT NOT NULL REFERENCES SuiteSetting (PK_SuiteSetting)
);
CREATE TABLE UserTrialLog (
    PK_UserTrialLog INTEGER PRIMARY KEY,
    UserEmail NVARCHAR(200) NOT NULL,
    WelvatroVersion NVARCHAR(50) NOT NULL,
    ComputerID NVARCHAR(200) NOT NULL,
    FirstLoginDate DATETIME NOT NULL,
    LastLoginDate DATETIME NOT NULL
);
CREATE TABLE NervCalculation (
    PK_NervCalculation INTEGER PRIMARY KEY,
    FK_NervCalculation_UserLicense INT NOT NULL REFERENCES UserLicense (PK_UserLicense),
    CalculationName NVARCHAR(200) NOT NULL,
    ProjectName NVARCHAR(200) NOT NULL,
    JobNumber NVARCHAR(100) NOT NULL,
    Description NVARCHAR(400) NOT NULL,
    CalculationHTML NVARCHAR NOT NULL,
    CreatedDate DATETIME NOT NULL,
    ModifiedDate DATETIME NOT NULL
);
