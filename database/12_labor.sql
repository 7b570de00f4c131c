-- The worker register (020_ManageLabor): workers, their positions and skill levels, and the
-- production steps a worker is limited to.

CREATE TABLE tLaborPosition (
    LaborPositionID int IDENTITY(1,1) PRIMARY KEY,
    PositionName nvarchar(100) NOT NULL UNIQUE,
    [Description] nvarchar(200) NULL
)
GO

CREATE TABLE tLaborLevel (
    LaborLevelID int IDENTITY(1,1) PRIMARY KEY,
    LevelName nvarchar(100) NOT NULL UNIQUE
)
GO

-- A branch's workers go with it (009 warns of this before it deletes a branch).
CREATE TABLE tLabor (
    LaborID int IDENTITY(1,1) PRIMARY KEY,
    FirstName nvarchar(100) NOT NULL,
    LastName nvarchar(100) NOT NULL,
    LaborCode nvarchar(100) NOT NULL UNIQUE,
    BranchID int NOT NULL REFERENCES tHostBranch (BranchID) ON DELETE CASCADE,
    LaborPositionID int NOT NULL REFERENCES tLaborPosition (LaborPositionID),
    LaborLevelID int NULL REFERENCES tLaborLevel (LaborLevelID),
    UserIDWorked int NULL,
    LastEditedDate datetime NULL,
    [Password] nvarchar(50) NULL,
    is_gadniih bit NULL,
    -- Acc_Partner.id in the finance program's database, when the program is linked to it.
    partner_id_of int NULL
)
GO

CREATE TABLE tLaborDamjlaga (
    LaborDamjlagaID int IDENTITY(1,1) PRIMARY KEY,
    LaborID int NOT NULL REFERENCES tLabor (LaborID) ON DELETE CASCADE,
    DamjlagaInfoID int NOT NULL REFERENCES tDamjlagaInfo (DamjlagaInfoID)
)
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'ManageLabor', N'Ажилчдын бүртгэл', N'8b1d4f60-2e9c-4a37-9c5b-3f7e1a6d0020', N'ManageLabor.dll', NULL, N'1.0', 1, 1)
GO
