-- Group tables of the modules 013_DamjlagaGroup, 007_ZDCFactorGroup and 024_UtasGroup.

-- 013 inserts without a column list: exactly these three columns, in this order.
CREATE TABLE tDamjlagaGroup (
    DamjlagaGroupID int IDENTITY(1,1) PRIMARY KEY,
    GroupName nvarchar(100) NOT NULL UNIQUE,
    [Desc] nvarchar(100) NULL
)
GO

CREATE TABLE tZDCFactorGroup (
    FactorGroupID int IDENTITY(1,1) PRIMARY KEY,
    HeadID int NULL REFERENCES tZDCFactorGroup (FactorGroupID),
    GroupDesc nvarchar(200) NOT NULL UNIQUE
)
GO

CREATE TABLE tUtasGroup (
    UtasGroupID int IDENTITY(1,1) PRIMARY KEY,
    code nvarchar(50) NULL,
    UtasGroupName nvarchar(200) NOT NULL UNIQUE,
    [Desc] nvarchar(200) NULL
)
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'DamjlagaGroup', N'Дамжлагын бүлэг', N'6f1c2a40-0d3b-4c55-9a61-13a0c8d2e013', N'DamjlagaGroup.dll', NULL, N'1.0', 1, 1)
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'ZDCFactorGroup', N'Загварын үнэлгээний хүчин зүйлийн бүлэг', N'2b7e9d10-5c4f-4e1a-8f3d-6a2b9c1d0007', N'ZDCFactorGroup.dll', NULL, N'1.0', 1, 1)
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'UtasGroup', N'Утасны бүлэг', N'9d4a3e20-7b1c-4f6e-b2a5-8c0e1f3a0024', N'UtasGroup.dll', NULL, N'1.0', 1, 1)
GO
