-- Auxiliary materials and their prices (016_OtherThing), the units they are measured in, and the
-- date format the price lists show.

CREATE FUNCTION dbo.DateToStr (@date datetime)
RETURNS nvarchar(10)
AS
BEGIN
    RETURN CONVERT(nvarchar(10), @date, 102)
END
GO

CREATE TABLE tUnitInfo (
    UnitInfoID int IDENTITY(1,1) PRIMARY KEY,
    UnitName nvarchar(50) NOT NULL UNIQUE
)
GO

CREATE TABLE tOtherThing (
    OtherThingID int IDENTITY(1,1) PRIMARY KEY,
    OtherThingName nvarchar(100) NOT NULL,
    OtherThingCode nvarchar(50) NOT NULL UNIQUE,
    UnitInfoID int NOT NULL REFERENCES tUnitInfo (UnitInfoID),
    [Desc] nvarchar(200) NULL,
    group_num_of nvarchar(200) NULL,
    is_active bit NULL
)
GO

-- A price of a material not saved yet has no OtherThingID: SystemDate, the time its dialog was
-- opened, ties it to the material until the material's insert sets the id.
CREATE TABLE tOTPrice (
    OTPriceID int IDENTITY(1,1) PRIMARY KEY,
    OtherThingID int NULL REFERENCES tOtherThing (OtherThingID) ON DELETE CASCADE,
    Price numeric(18, 2) NOT NULL,
    [Date] datetime NOT NULL,
    [Desc] nvarchar(200) NULL,
    SystemDate datetime NULL
)
GO

-- The materials of a model (004_ZagvarOtherThing): a material in use can't be deleted.
CREATE TABLE tZagvarOtherThing (
    ZOTID int IDENTITY(1,1) PRIMARY KEY,
    ZagvarID int NOT NULL,
    OtherThingID int NOT NULL REFERENCES tOtherThing (OtherThingID),
    Quantity float NULL
)
GO

-- Each material with its unit's name and its latest price (latest Date, then the highest id).
CREATE VIEW vOtherThing AS
SELECT
    ot.OtherThingID,
    ot.OtherThingName,
    ot.OtherThingCode,
    ot.UnitInfoID,
    ui.UnitName,
    (SELECT TOP 1 p.Price FROM tOTPrice p WHERE p.OtherThingID = ot.OtherThingID ORDER BY p.[Date] DESC, p.OTPriceID DESC) Price,
    ot.[Desc],
    ot.is_active,
    CASE WHEN ot.is_active = 1 THEN N'Идэвхитэй' ELSE N'Идэвхигүй' END is_active_str,
    ot.group_num_of
FROM tOtherThing ot
    LEFT JOIN tUnitInfo ui ON ot.UnitInfoID = ui.UnitInfoID
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'OtherThing', N'Туслах материал', N'c3e58f61-2a7d-4b90-9e14-5d6f0a7b0016', N'OtherThing.dll', NULL, N'1.0', 1, 1)
GO
