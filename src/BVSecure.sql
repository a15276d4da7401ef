-- The store schema of BVSecureModel (BVSecureModel.ssdl) for SQLite: sqlite3 BVSecure.db < src/BVSecure.sql
-- UserName and ApplicationCode compare without regard to case, as the repositories match them.
CREATE TABLE Applications (
    ApplicationId INTEGER PRIMARY KEY AUTOINCREMENT,
    ApplicationCode nvarchar COLLATE NOCASE,
    ApplicationDescription nvarchar,
    Active bit NOT NULL,
    CreatedOn datetime,
    CreatedBy nvarchar,
    UpdatedOn datetime,
    UpdatedBy nvarchar
);

CREATE TABLE Users (
    UserId INTEGER PRIMARY KEY AUTOINCREMENT,
    UserName nvarchar NOT NULL COLLATE NOCASE,
    Password nvarchar,
    FirstName nvarchar,
    MiddleName nvarchar,
    Surname nvarchar,
    Active bit NOT NULL,
    CreatedOn datetime,
    CreatedBy nvarchar,
    UpdatedOn datetime,
    UpdatedBy nvarchar,
    LocationID int,
    DefaultDivisionID smallint,
    DefaultRoleID int,
    Email nvarchar,
    Flags int,
    TimeZone nvarchar
);

CREATE TABLE UserToApplication (
    UserId integer NOT NULL REFERENCES Users (UserId),
    ApplicationId integer NOT NULL REFERENCES Applications (ApplicationId),
    Active bit,
    PRIMARY KEY (UserId, ApplicationId)
);

CREATE TABLE AuditDetails (
    AuditDetailId INTEGER PRIMARY KEY AUTOINCREMENT,
    RecordId int,
    BelongsTo nvarchar,
    Description nvarchar,
    Active bit NOT NULL,
    Flags int,
    CreatedOn datetime,
    CreatedBy nvarchar,
    LastUpdatedOn datetime,
    LastUpdatedBy nvarchar
);
