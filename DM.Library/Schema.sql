-- Tables of the script database. Plain form for the SQL Server Compact stand-in (SQLite):
--   sqlite3 AilDb.sdf < Schema.sql
-- On SQL Server, put the schema before each table name and make each Id BIGINT IDENTITY(1,1) PRIMARY KEY.
CREATE TABLE [Package] (
    [Id] INTEGER PRIMARY KEY,
    [Name] NVARCHAR(100) NOT NULL
);

CREATE TABLE [DispatchMessageType] (
    [Id] INTEGER PRIMARY KEY,
    [Name] NVARCHAR(100) NOT NULL,
    [Description] NVARCHAR(500),
    [MessageType] NVARCHAR(50) NOT NULL,
    [Configuration] NTEXT,
    [Active] BIT NOT NULL,
    [IsSyncMessage] BIT NOT NULL,
    [PackageId] BIGINT
);

-- Stored versions of each script: the newest is the development script, IsActive 1 the production one.
CREATE TABLE [DispatchMessageScript] (
    [Id] INTEGER PRIMARY KEY,
    [DispatchMessageTypeId] BIGINT NOT NULL,
    [Version] INT NOT NULL,
    [Script] NTEXT,
    [CreateTime] DATETIME NOT NULL,
    [IsActive] INT NOT NULL
);
