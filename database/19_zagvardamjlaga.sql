-- A model's production stages (018_ZagvarDamjlaga): the cost factors of a stage not saved yet, the
-- factors of a stage with their rates, the hourly wage rates, and the procedures that save a stage's
-- direct rate and price the card steps of a stage again. tZagvarDamjlaga and tZDCF are in
-- 14_zdcostfactor.sql, tDirectCost in 16_zagvar.sql.

-- The factors FManageRow adds to a stage before the stage is saved; saving copies them into tZDCF.
CREATE TABLE tTemp_ZDCF (
    ZDCostFactorID int NOT NULL REFERENCES tZDCostFactor (ZDCostFactorID),
    ZDCostFactorCount float NOT NULL,
    color_group_id int NULL REFERENCES tZagvarVarGroup (id),
    size_id int NULL REFERENCES tClothesSize (ClothesSizeID)
)
GO

-- A stage's factors for each size and colour group the factor has a rate for (a NULL size or colour
-- group of the stage's row holds for all of them); Cost is the latest rate (latest [Date], then the
-- highest ZDCostID) times the count, as spUpdateCardUnelgee_ZDCostFactor prices a card step.
-- color_group and size are those of the stage's row (empty: all).
CREATE VIEW vZDCF AS
SELECT cf.ZDCFID, cf.ZagvarDamjlagaID, cf.ZDCostFactorID, c.ClothesSizeID, c.color_group_id,
    f.code, f.FactorDesc, cf.ZDCostFactorCount, f.UnitName, c.Cost * cf.ZDCostFactorCount AS Cost,
    g.name AS color_group, s.[Size] AS size
FROM tZDCF cf
INNER JOIN tZDCostFactor f ON cf.ZDCostFactorID = f.ZDCostFactorID
INNER JOIN tZDCost c ON c.ZDCostFactorID = cf.ZDCostFactorID
    AND (cf.size_id IS NULL OR c.ClothesSizeID = cf.size_id)
    AND (cf.color_group_id IS NULL OR c.color_group_id = cf.color_group_id)
    AND c.ZDCostID = (SELECT MAX(c1.ZDCostID) FROM tZDCost c1
        WHERE c1.ZDCostFactorID = c.ZDCostFactorID AND c1.ClothesSizeID = c.ClothesSizeID AND c1.color_group_id = c.color_group_id
            AND c1.[Date] = (SELECT MAX(c2.[Date]) FROM tZDCost c2
                WHERE c2.ZDCostFactorID = c.ZDCostFactorID AND c2.ClothesSizeID = c.ClothesSizeID AND c2.color_group_id = c.color_group_id))
LEFT JOIN tZagvarVarGroup g ON cf.color_group_id = g.id
LEFT JOIN tClothesSize s ON cf.size_id = s.ClothesSizeID
GO

-- The same for the factors of a stage not saved yet.
CREATE VIEW vTemp_ZDCF AS
SELECT cf.ZDCostFactorID, c.ClothesSizeID, c.color_group_id,
    f.code, f.FactorDesc, cf.ZDCostFactorCount, f.UnitName, c.Cost * cf.ZDCostFactorCount AS Cost,
    g.name AS color_group, s.[Size] AS size
FROM tTemp_ZDCF cf
INNER JOIN tZDCostFactor f ON cf.ZDCostFactorID = f.ZDCostFactorID
INNER JOIN tZDCost c ON c.ZDCostFactorID = cf.ZDCostFactorID
    AND (cf.size_id IS NULL OR c.ClothesSizeID = cf.size_id)
    AND (cf.color_group_id IS NULL OR c.color_group_id = cf.color_group_id)
    AND c.ZDCostID = (SELECT MAX(c1.ZDCostID) FROM tZDCost c1
        WHERE c1.ZDCostFactorID = c.ZDCostFactorID AND c1.ClothesSizeID = c.ClothesSizeID AND c1.color_group_id = c.color_group_id
            AND c1.[Date] = (SELECT MAX(c2.[Date]) FROM tZDCost c2
                WHERE c2.ZDCostFactorID = c.ZDCostFactorID AND c2.ClothesSizeID = c.ClothesSizeID AND c2.color_group_id = c.color_group_id))
LEFT JOIN tZagvarVarGroup g ON cf.color_group_id = g.id
LEFT JOIN tClothesSize s ON cf.size_id = s.ClothesSizeID
GO

-- The hourly wage rates of knitting (TimeParamSuljih) and of the other workshops (TimeParamOyox),
-- by which FOneCost turns a rate into minutes. The knitting settings module that sets them is not
-- in this code, so the one row starts empty.
CREATE TABLE tParams (
    id int IDENTITY(1,1) PRIMARY KEY,
    TimeParamSuljih float NULL,
    TimeParamOyox float NULL
)
GO

INSERT INTO tParams (TimeParamSuljih, TimeParamOyox) VALUES (NULL, NULL)
GO

-- Saves a stage's direct rate for a size and colour group (FOneCost), with its work minutes by the
-- hourly rate of the stage's workshop as FOneCost's calculator turns a rate into minutes (none while
-- the rate is not set).
CREATE PROCEDURE spUpdateZagvarDirectCost
    @ZagvarDamjlagaID int,
    @SizeID int,
    @group_id int,
    @Cost float
AS
DECLARE @rate float
SELECT @rate = CASE WHEN t.code = 'fenlenix' THEN p.TimeParamSuljih ELSE p.TimeParamOyox END
FROM tZagvarDamjlaga z LEFT JOIN tTseh t ON z.TsehID = t.TsehID, tParams p
WHERE z.ZagvarDamjlagaID = @ZagvarDamjlagaID
IF EXISTS (SELECT 1 FROM tDirectCost WHERE ZagvarDamjlagaID = @ZagvarDamjlagaID AND ClothesSizeID = @SizeID AND color_group_id = @group_id)
    UPDATE tDirectCost SET Cost = @Cost, work_minute = @Cost / NULLIF(@rate, 0) * 60
    WHERE ZagvarDamjlagaID = @ZagvarDamjlagaID AND ClothesSizeID = @SizeID AND color_group_id = @group_id
ELSE
    INSERT INTO tDirectCost (ZagvarDamjlagaID, ClothesSizeID, color_group_id, Cost, work_minute)
    VALUES (@ZagvarDamjlagaID, @SizeID, @group_id, @Cost, @Cost / NULLIF(@rate, 0) * 60)
GO

-- After a stage's cost factors or direct rates change (018): prices again, by vCardDamjlagaCost, the
-- card steps of the stage (the steps of its production step on the cards of its model).
-- Runs in the caller's transaction; a stage not saved yet (-1) has no card steps.
CREATE PROCEDURE spUpdateCardUnelgee_ZDCF
    @ZagvarDamjlagaID int
AS
BEGIN
    UPDATE w SET
        UnelgeeFirst = r.Cost,
        UnelgeeRegular = r.CostRegular
    FROM tCDWhoDo w
    INNER JOIN vCardDamjlagaCost r ON w.CardDamjlagaID = r.CardDamjlagaID
    WHERE r.ZagvarDamjlagaID = @ZagvarDamjlagaID
END
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'ZagvarDamjlaga', N'Загварын дамжлага', N'4b9d2f70-8c3e-4a15-a6d2-1e7f5c9b0018', N'ZagvarDamjlaga.dll', NULL, N'1.0', 1, 1)
GO
