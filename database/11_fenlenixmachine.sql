-- Knitting and other machines (014_FenlenixMachine) and their groups, which 001 reads too.

CREATE TABLE tFenlenixMachineGroup (
    SMGID int IDENTITY(1,1) PRIMARY KEY,
    GroupName nvarchar(100) NOT NULL UNIQUE,
    [Desc] nvarchar(100) NULL
)
GO

CREATE TABLE tFenlenixMachine (
    FenlenixMachineID int IDENTITY(1,1) PRIMARY KEY,
    MachineName nvarchar(100) NOT NULL UNIQUE,
    SMGID int NULL REFERENCES tFenlenixMachineGroup (SMGID),
    [Desc] nvarchar(100) NULL
)
GO

-- The number a machine shows: its ID with leading zeros to four digits (12 -> '0012').
CREATE FUNCTION dbo.MakeIDNo (@ID int)
RETURNS nvarchar(20)
AS
BEGIN
    DECLARE @s nvarchar(20)
    SET @s = CAST(@ID AS nvarchar(20))
    IF LEN(@s) < 4
        SET @s = REPLICATE(N'0', 4 - LEN(@s)) + @s
    RETURN @s
END
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'FenlenixMachine', N'Сүлжих болон бусад машинууд', N'c3a8e5f1-4b7d-4e92-a016-5d9f2b8e0014', N'FenlenixMachine.dll', NULL, N'1.0', 1, 1)
GO
