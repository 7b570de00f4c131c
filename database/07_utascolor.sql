-- Yarn colours and their prices (022_UtasColor). The yarn groups (tUtasGroup) are in
-- 02_groups.sql; dbo.DateToStr is in 06_otherthing.sql.

CREATE TABLE tUtasColor (
    UtasColorID int IDENTITY(1,1) PRIMARY KEY,
    ColorCode nvarchar(20) NOT NULL UNIQUE,
    ColorName nvarchar(100) NULL,
    ColorNameEng nvarchar(100) NULL,
    UtasGroupID int NULL REFERENCES tUtasGroup (UtasGroupID),
    [Desc] nvarchar(100) NULL,
    group_num_of nvarchar(200) NULL,
    is_active bit NULL
)
GO

-- The part of a garment a yarn price is for.
CREATE TABLE tUtasColorPart (
    id int IDENTITY(1,1) PRIMARY KEY,
    name nvarchar(100) NOT NULL
)
GO

-- A price of a colour not saved yet has no UtasColorID: SystemDate, the time its dialog was
-- opened, ties it to the colour until the colour's insert sets the id.
CREATE TABLE tUtasPrice (
    UtasPriceID int IDENTITY(1,1) PRIMARY KEY,
    UtasColorID int NULL REFERENCES tUtasColor (UtasColorID) ON DELETE CASCADE,
    SystemDate datetime NULL,
    Price numeric(18, 2) NOT NULL,
    [Date] datetime NOT NULL,
    part_id int NULL REFERENCES tUtasColorPart (id),
    [Desc] nvarchar(200) NULL
)
GO

-- The yarn colours of a model variant (023_ZagvarColor adds its module later): a colour in use
-- can't be deleted.
CREATE TABLE tZagvarColor (
    ZagvarColorID int IDENTITY(1,1) PRIMARY KEY,
    ZagvarVarID int NOT NULL,
    UtasColorID int NOT NULL REFERENCES tUtasColor (UtasColorID),
    ColorNumber int NULL,
    percent_prog numeric(18, 2) NULL,
    percent_done numeric(18, 2) NULL
)
GO

-- Each colour with its group's name and its latest price (latest Date, then the highest id).
CREATE VIEW vUtasColor AS
SELECT
    c.UtasColorID,
    c.ColorCode,
    c.ColorName,
    c.ColorNameEng,
    c.UtasGroupID,
    g.UtasGroupName,
    c.[Desc],
    (SELECT TOP 1 p.Price FROM tUtasPrice p WHERE p.UtasColorID = c.UtasColorID ORDER BY p.[Date] DESC, p.UtasPriceID DESC) Price,
    c.group_num_of,
    c.is_active
FROM tUtasColor c
    LEFT JOIN tUtasGroup g ON c.UtasGroupID = g.UtasGroupID
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'UtasColor', N'Утасны өнгө', N'5a9d2c74-e1b8-4f03-a6c2-7b4e8d1f0022', N'UtasColor.dll', NULL, N'1.0', 1, 1)
GO
