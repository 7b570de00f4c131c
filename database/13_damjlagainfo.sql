-- Production steps (011_DamjlagaInfo): the workshops, the workshops and factor groups linked to a step,
-- and the step list that 011 and 018 read. tDamjlagaInfo itself is in 03_damjlaga.sql.

-- The code names workshops by code: 018 and 008 look for 'fenlenix' (knitting) and 'oyox' (sewing),
-- 008 moves cards to 'etses' and 'nyrav', dbo.GetTsehByCode finds 'created'; 011 FTseh leaves out
-- 'orooson', 'rejected', 'created' and 'nyrav'.
CREATE TABLE tTseh (
    TsehID int IDENTITY(1,1) PRIMARY KEY,
    TsehName nvarchar(100) NOT NULL,
    code varchar(50) NOT NULL UNIQUE
)
GO

INSERT INTO tTseh (TsehName, code) VALUES (N'Сүлжих', 'fenlenix')
INSERT INTO tTseh (TsehName, code) VALUES (N'Оёх', 'oyox')
INSERT INTO tTseh (TsehName, code) VALUES (N'Гүйцэтгэх', 'etses')
INSERT INTO tTseh (TsehName, code) VALUES (N'Нярав', 'nyrav')
INSERT INTO tTseh (TsehName, code) VALUES (N'Ороосон', 'orooson')
INSERT INTO tTseh (TsehName, code) VALUES (N'Акталсан', 'rejected')
INSERT INTO tTseh (TsehName, code) VALUES (N'Үүсгэсэн', 'created')
GO

-- A link is keyed by its step, or, while a new step is not saved yet, by the server time FManage
-- stamped on it (systemdate); saving the step fills DamjlagaInfoID. A workshop is linked to a step
-- once (2601 on a second link); the links go with their step.
CREATE TABLE tDamjlaga_Tseh (
    id int IDENTITY(1,1) PRIMARY KEY,
    TsehID int NOT NULL REFERENCES tTseh (TsehID),
    DamjlagaInfoID int NULL REFERENCES tDamjlagaInfo (DamjlagaInfoID) ON DELETE CASCADE,
    systemdate datetime NULL
)
GO

CREATE UNIQUE INDEX UX_tDamjlaga_Tseh_Info ON tDamjlaga_Tseh (DamjlagaInfoID, TsehID) WHERE DamjlagaInfoID IS NOT NULL
GO

CREATE UNIQUE INDEX UX_tDamjlaga_Tseh_Date ON tDamjlaga_Tseh (systemdate, TsehID) WHERE DamjlagaInfoID IS NULL
GO

-- The cost-factor groups (007) whose factors a step offers (008 FLineCost), linked as the workshops are.
CREATE TABLE tDamjlaga_FG (
    id int IDENTITY(1,1) PRIMARY KEY,
    FactorGroupID int NOT NULL REFERENCES tZDCFactorGroup (FactorGroupID),
    DamjlagaInfoID int NULL REFERENCES tDamjlagaInfo (DamjlagaInfoID) ON DELETE CASCADE,
    systemdate datetime NULL
)
GO

CREATE UNIQUE INDEX UX_tDamjlaga_FG_Info ON tDamjlaga_FG (DamjlagaInfoID, FactorGroupID) WHERE DamjlagaInfoID IS NOT NULL
GO

CREATE UNIQUE INDEX UX_tDamjlaga_FG_Date ON tDamjlaga_FG (systemdate, FactorGroupID) WHERE DamjlagaInfoID IS NULL
GO

-- The steps with their workshops' names in one text (tseh), as 011's list and 018's lookup show them.
CREATE VIEW vDamjlagaInfo AS
SELECT di.DamjlagaInfoID, di.DamjlagaName, di.DamjlagaGroupID, di.[Desc], di.NotInUseDate, di.[Order],
    (SELECT STRING_AGG(t.TsehName, N', ') FROM tDamjlaga_Tseh dt INNER JOIN tTseh t ON dt.TsehID = t.TsehID
     WHERE dt.DamjlagaInfoID = di.DamjlagaInfoID) AS tseh
FROM tDamjlagaInfo di
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'Damjlaga', N'Дамжлагууд', N'5e0b7c31-9a2d-4f18-b6c4-2d8e1a7f0011', N'DamjlagaInfo.dll', NULL, N'1.0', 1, 1)
GO
