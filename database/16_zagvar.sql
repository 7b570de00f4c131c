-- The garment models (001_Zagvar): the model register, its groups, gauges, levels and designers,
-- sizes, and the tables of a model's stages (018), colour variants (023) and accessories (004,
-- tZagvarOtherThing in 06_otherthing.sql) that a copy of a model fills.

CREATE TABLE tZagvarGroup (
    ZagvarGroupID int IDENTITY(1,1) PRIMARY KEY,
    GroupName nvarchar(100) NOT NULL UNIQUE,
    [Desc] nvarchar(200) NULL
)
GO

-- Knitting gauges.
CREATE TABLE tGage (
    id int IDENTITY(1,1) PRIMARY KEY,
    name nvarchar(50) NOT NULL UNIQUE
)
GO

-- Difficulty levels; FEditRow adds a typed name it doesn't find.
CREATE TABLE tZagvarLevel (
    ZagvarLevelID int IDENTITY(1,1) PRIMARY KEY,
    LevelName nvarchar(50) NOT NULL
)
GO

-- The worker positions whose workers design models.
CREATE TABLE tDesignerPosition (
    LaborPositionID int NOT NULL PRIMARY KEY REFERENCES tLaborPosition (LaborPositionID)
)
GO

-- A model. IsSubmitted: the model is approved, and its dialogs show it can't be edited.
CREATE TABLE tZagvar (
    ZagvarID int IDENTITY(1,1) PRIMARY KEY,
    ZagvarCode nvarchar(100) NOT NULL UNIQUE,
    ZagvarName nvarchar(200) NULL,
    ZagvarNameEng nvarchar(200) NULL,
    ZagvarNameRus nvarchar(200) NULL,
    SuljmelType nvarchar(100) NULL,
    LaborID int NULL REFERENCES tLabor (LaborID),
    IsHyber bit NULL,
    gg_id int NULL REFERENCES tGage (id),
    UtasNo nvarchar(50) NULL,
    InDate datetime NULL,
    ZagvarLevelID int NULL REFERENCES tZagvarLevel (ZagvarLevelID),
    IsInStoll bit NULL,
    ZagvarGroupID int NULL REFERENCES tZagvarGroup (ZagvarGroupID),
    DetailCountIxBie int NULL,
    DetailCountZax int NULL,
    DetailCountOther int NULL,
    [Desc] nvarchar(100) NULL,
    SMGID int NULL REFERENCES tFenlenixMachineGroup (SMGID),
    minute_body float NULL,
    minute_other float NULL,
    Programmer nvarchar(100) NULL,
    has_OT bit NULL,
    IsSubmitted bit NOT NULL DEFAULT 0
)
GO

-- tClothesSize, tZagvarDamjlaga, tZDCF and tZagvarVar are in 14_zdcostfactor.sql; FClothesSize
-- shows a size's note too.
ALTER TABLE tClothesSize ADD [Desc] nvarchar(200) NULL
GO

-- A model stage's direct rates (018).
CREATE TABLE tDirectCost (
    id int IDENTITY(1,1) PRIMARY KEY,
    ZagvarDamjlagaID int NOT NULL REFERENCES tZagvarDamjlaga (ZagvarDamjlagaID),
    ClothesSizeID int NULL,
    color_group_id int NULL,
    Cost float NULL,
    work_minute float NULL,
    convert_percent float NULL
)
GO

CREATE TABLE tZagvarColorWeight (
    ZagvarColorWeightID int IDENTITY(1,1) PRIMARY KEY,
    ZagvarColorID int NOT NULL REFERENCES tZagvarColor (ZagvarColorID) ON DELETE CASCADE,
    ClothesSizeID int NOT NULL,
    [weight] numeric(18, 3) NULL
)
GO

-- A new model @ZagvarCode copied from model @CopyZagvarID: its basic data, its stages with their
-- cost factors and direct rates, its times (the programmed minutes and the rates' work minutes),
-- its colour variants with their colours and weights, and its accessories, as the flags say.
-- Returns the new model's id. A code already used fails on tZagvar's unique key.
CREATE PROCEDURE spCopyZagvar
    @ZagvarCode nvarchar(100),
    @CopyZagvarID int,
    @IsCopyGeneral bit,
    @IsCopyDamjlaga bit,
    @IsCopyTime bit,
    @IsCopyColor bit,
    @IsCopyOtherThing bit
AS
DECLARE @ZagvarID int, @OldID int, @NewID int, @OldColorID int, @NewColorID int
IF @IsCopyGeneral = 1
    INSERT INTO tZagvar (ZagvarCode, ZagvarName, ZagvarNameEng, ZagvarNameRus, SuljmelType, LaborID, IsHyber,
        gg_id, UtasNo, InDate, ZagvarLevelID, IsInStoll, ZagvarGroupID, DetailCountIxBie, DetailCountZax,
        DetailCountOther, [Desc], SMGID, minute_body, minute_other, Programmer, has_OT)
    SELECT @ZagvarCode, ZagvarName, ZagvarNameEng, ZagvarNameRus, SuljmelType, LaborID, IsHyber,
        gg_id, UtasNo, GETDATE(), ZagvarLevelID, IsInStoll, ZagvarGroupID, DetailCountIxBie, DetailCountZax,
        DetailCountOther, [Desc], SMGID,
        CASE WHEN @IsCopyTime = 1 THEN minute_body END, CASE WHEN @IsCopyTime = 1 THEN minute_other END,
        Programmer, CASE WHEN @IsCopyOtherThing = 1 THEN has_OT ELSE 0 END
    FROM tZagvar WHERE ZagvarID = @CopyZagvarID
ELSE
    INSERT INTO tZagvar (ZagvarCode, InDate, minute_body, minute_other)
    SELECT @ZagvarCode, GETDATE(), CASE WHEN @IsCopyTime = 1 THEN minute_body END, CASE WHEN @IsCopyTime = 1 THEN minute_other END
    FROM tZagvar WHERE ZagvarID = @CopyZagvarID
SET @ZagvarID = SCOPE_IDENTITY()

IF @IsCopyDamjlaga = 1
BEGIN
    SELECT @OldID = MIN(ZagvarDamjlagaID) FROM tZagvarDamjlaga WHERE ZagvarID = @CopyZagvarID
    WHILE @OldID IS NOT NULL
    BEGIN
        INSERT INTO tZagvarDamjlaga (ZagvarID, DamjlagaInfoID, [Order], [Desc], TsehID)
        SELECT @ZagvarID, DamjlagaInfoID, [Order], [Desc], TsehID FROM tZagvarDamjlaga WHERE ZagvarDamjlagaID = @OldID
        SET @NewID = SCOPE_IDENTITY()
        INSERT INTO tZDCF (ZagvarDamjlagaID, ZDCostFactorID, ZDCostFactorCount, color_group_id, size_id)
        SELECT @NewID, ZDCostFactorID, ZDCostFactorCount, color_group_id, size_id FROM tZDCF WHERE ZagvarDamjlagaID = @OldID
        INSERT INTO tDirectCost (ZagvarDamjlagaID, ClothesSizeID, color_group_id, Cost, work_minute, convert_percent)
        SELECT @NewID, ClothesSizeID, color_group_id, Cost, CASE WHEN @IsCopyTime = 1 THEN work_minute END, convert_percent
        FROM tDirectCost WHERE ZagvarDamjlagaID = @OldID
        SELECT @OldID = MIN(ZagvarDamjlagaID) FROM tZagvarDamjlaga WHERE ZagvarID = @CopyZagvarID AND ZagvarDamjlagaID > @OldID
    END
END

IF @IsCopyColor = 1
BEGIN
    SELECT @OldID = MIN(ZagvarVarID) FROM tZagvarVar WHERE ZagvarID = @CopyZagvarID
    WHILE @OldID IS NOT NULL
    BEGIN
        INSERT INTO tZagvarVar (ZagvarID, VarName, group_id)
        SELECT @ZagvarID, VarName, group_id FROM tZagvarVar WHERE ZagvarVarID = @OldID
        SET @NewID = SCOPE_IDENTITY()
        SELECT @OldColorID = MIN(ZagvarColorID) FROM tZagvarColor WHERE ZagvarVarID = @OldID
        WHILE @OldColorID IS NOT NULL
        BEGIN
            INSERT INTO tZagvarColor (ZagvarVarID, UtasColorID, ColorNumber, percent_prog, percent_done)
            SELECT @NewID, UtasColorID, ColorNumber, percent_prog, percent_done FROM tZagvarColor WHERE ZagvarColorID = @OldColorID
            SET @NewColorID = SCOPE_IDENTITY()
            INSERT INTO tZagvarColorWeight (ZagvarColorID, ClothesSizeID, [weight])
            SELECT @NewColorID, ClothesSizeID, [weight] FROM tZagvarColorWeight WHERE ZagvarColorID = @OldColorID
            SELECT @OldColorID = MIN(ZagvarColorID) FROM tZagvarColor WHERE ZagvarVarID = @OldID AND ZagvarColorID > @OldColorID
        END
        SELECT @OldID = MIN(ZagvarVarID) FROM tZagvarVar WHERE ZagvarID = @CopyZagvarID AND ZagvarVarID > @OldID
    END
END

IF @IsCopyOtherThing = 1
    INSERT INTO tZagvarOtherThing (ZagvarID, OtherThingID, Quantity)
    SELECT @ZagvarID, OtherThingID, Quantity FROM tZagvarOtherThing WHERE ZagvarID = @CopyZagvarID

SELECT @ZagvarID ZagvarID
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'Zagvar', N'Загвар', N'6f1625aa-37f3-4f1a-b04a-251c50066293', N'Zagvar.dll', NULL, N'1.0', 1, 1)
GO
