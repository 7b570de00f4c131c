-- Cost factors and their rates (019_ZDCostFactor), the sizes and colour groups the rates are given for,
-- the model stages that count factors (018) and the production cards whose steps are priced by them (008).

CREATE TABLE tClothesSize (
    ClothesSizeID int IDENTITY(1,1) PRIMARY KEY,
    [Size] nvarchar(50) NOT NULL UNIQUE,
    [Order] int NULL
)
GO

-- Colour groups ("Өнгөний хэв шинж"): a rate is given per size and per colour group.
CREATE TABLE tZagvarVarGroup (
    id int IDENTITY(1,1) PRIMARY KEY,
    name nvarchar(100) NOT NULL UNIQUE
)
GO

-- ParamForEhZagvar multiplies the rate on a sample card (008 FLineCost).
CREATE TABLE tZDCostFactor (
    ZDCostFactorID int IDENTITY(1,1) PRIMARY KEY,
    code nvarchar(50) NOT NULL UNIQUE,
    FactorDesc nvarchar(200) NOT NULL,
    IsUnitCost bit NOT NULL DEFAULT 0,
    UnitName nvarchar(50) NULL,
    ParamForEhZagvar float NOT NULL DEFAULT 1,
    FactorGroupID int NOT NULL REFERENCES tZDCFactorGroup (FactorGroupID)
)
GO

-- The rates of a factor, a dated history: the rate in force is the one of the latest [Date]
-- (then the highest ZDCostID) for the factor, size and colour group.
CREATE TABLE tZDCost (
    ZDCostID int IDENTITY(1,1) PRIMARY KEY,
    ZDCostFactorID int NOT NULL REFERENCES tZDCostFactor (ZDCostFactorID) ON DELETE CASCADE,
    ClothesSizeID int NOT NULL REFERENCES tClothesSize (ClothesSizeID),
    Cost float NOT NULL,
    work_minute float NULL,
    [Date] datetime NOT NULL,
    UserID int NULL,
    color_group_id int NOT NULL REFERENCES tZagvarVarGroup (id)
)
GO

-- A colour variant of a model (023), with its colour group.
CREATE TABLE tZagvarVar (
    ZagvarVarID int IDENTITY(1,1) PRIMARY KEY,
    ZagvarID int NULL,
    VarName nvarchar(100) NULL,
    group_id int NULL REFERENCES tZagvarVarGroup (id)
)
GO

-- The production stages of a model (018).
CREATE TABLE tZagvarDamjlaga (
    ZagvarDamjlagaID int IDENTITY(1,1) PRIMARY KEY,
    ZagvarID int NOT NULL,
    DamjlagaInfoID int NOT NULL REFERENCES tDamjlagaInfo (DamjlagaInfoID),
    [Order] float NULL,
    [Desc] nvarchar(200) NULL,
    TsehID int NULL REFERENCES tTseh (TsehID)
)
GO

-- The factors a model stage counts: 018 inserts without a column list, so exactly these columns in
-- this order. A NULL colour group or size counts for every colour group or size.
CREATE TABLE tZDCF (
    ZDCFID int IDENTITY(1,1) PRIMARY KEY,
    ZagvarDamjlagaID int NOT NULL REFERENCES tZagvarDamjlaga (ZagvarDamjlagaID) ON DELETE CASCADE,
    ZDCostFactorID int NOT NULL REFERENCES tZDCostFactor (ZDCostFactorID),
    ZDCostFactorCount float NOT NULL,
    color_group_id int NULL REFERENCES tZagvarVarGroup (id),
    size_id int NULL REFERENCES tClothesSize (ClothesSizeID)
)
GO

-- Production cards (008, 021).
CREATE TABLE tCard (
    CardID int IDENTITY(1,1) PRIMARY KEY,
    CardNo nvarchar(50) NOT NULL UNIQUE,
    Quantity int NULL,
    QuantityOld int NULL,
    HeadCardID int NULL,
    IsCanAlter bit NOT NULL DEFAULT 1,
    IsSample bit NOT NULL DEFAULT 0,
    StikerNo nvarchar(50) NULL,
    [Desc] nvarchar(200) NULL,
    ZPLID int NULL
)
GO

-- What a card makes: the model, its colour variant and the size.
CREATE TABLE tCardProperty (
    CardID int NOT NULL PRIMARY KEY REFERENCES tCard (CardID) ON DELETE CASCADE,
    ZagvarID int NULL,
    ZagvarVarID int NULL REFERENCES tZagvarVar (ZagvarVarID),
    ClothesSizeID int NULL REFERENCES tClothesSize (ClothesSizeID),
    ListID int NULL
)
GO

-- The steps of a card.
CREATE TABLE tCardDamjlaga (
    CardDamjlagaID int IDENTITY(1,1) PRIMARY KEY,
    CardID int NOT NULL REFERENCES tCard (CardID) ON DELETE CASCADE,
    DamjlagaInfoID int NOT NULL REFERENCES tDamjlagaInfo (DamjlagaInfoID),
    Quantity int NULL
)
GO

-- Who did a card's step, how many, and its piece rate (UnelgeeFirst; UnelgeeRegular without the
-- sample multiplier).
CREATE TABLE tCDWhoDo (
    CDWhoDoID int IDENTITY(1,1) PRIMARY KEY,
    CardDamjlagaID int NOT NULL REFERENCES tCardDamjlaga (CardDamjlagaID) ON DELETE CASCADE,
    LaborID int NULL,
    CommID int NULL,
    Quantity int NULL,
    FenlenixMachineID int NULL REFERENCES tFenlenixMachine (FenlenixMachineID),
    DateStart datetime NULL,
    UnelgeeFirst float NULL,
    UnelgeeRegular float NULL,
    UnelgeeHand float NULL,
    [Desc] nvarchar(200) NULL,
    SuljmelDetailID int NULL,
    FenlenixAutoEeljID int NULL,
    TimeWorked float NULL,
    DateUnelgee datetime NULL,
    DescUnelgee nvarchar(200) NULL,
    UserIDUnelgee int NULL,
    CDWhoDoIDChanar int NULL,
    CreatedDateForReDo datetime NULL
)
GO

-- A card step's rate by 008 FLineCost's rule: the sum over its model stage's tZDCF rows that hold for the
-- card's size and colour group of the latest tZDCost of the factor for that size and colour group times
-- its count; a sample card's rate is multiplied by the factor's ParamForEhZagvar.
CREATE VIEW vCardDamjlagaCost AS
SELECT cd.CardDamjlagaID, zd.ZagvarDamjlagaID,
    SUM(c.Cost * cf.ZDCostFactorCount * (CASE WHEN k.IsSample = 1 THEN f.ParamForEhZagvar ELSE 1.0 END)) Cost,
    SUM(c.Cost * cf.ZDCostFactorCount) CostRegular
FROM tCardDamjlaga cd
INNER JOIN tCard k ON cd.CardID = k.CardID
INNER JOIN tCardProperty cp ON cd.CardID = cp.CardID
INNER JOIN tZagvarVar zv ON cp.ZagvarVarID = zv.ZagvarVarID
INNER JOIN tZagvarDamjlaga zd ON cp.ZagvarID = zd.ZagvarID AND cd.DamjlagaInfoID = zd.DamjlagaInfoID
INNER JOIN tZDCF cf ON zd.ZagvarDamjlagaID = cf.ZagvarDamjlagaID
    AND (cf.color_group_id IS NULL OR zv.group_id = cf.color_group_id)
    AND (cf.size_id IS NULL OR cp.ClothesSizeID = cf.size_id)
INNER JOIN tZDCostFactor f ON cf.ZDCostFactorID = f.ZDCostFactorID
INNER JOIN tZDCost c ON c.ZDCostID = (
    SELECT MAX(c1.ZDCostID) FROM tZDCost c1
    WHERE c1.ZDCostFactorID = cf.ZDCostFactorID AND c1.ClothesSizeID = cp.ClothesSizeID AND c1.color_group_id = zv.group_id
        AND c1.[Date] = (SELECT MAX(c2.[Date]) FROM tZDCost c2
            WHERE c2.ZDCostFactorID = cf.ZDCostFactorID AND c2.ClothesSizeID = cp.ClothesSizeID AND c2.color_group_id = zv.group_id))
GROUP BY cd.CardDamjlagaID, zd.ZagvarDamjlagaID
GO

-- After a new rate of a factor (019 FManageCost, FOneCost): prices again, by vCardDamjlagaCost, every
-- card step whose model stage counts the factor.
CREATE PROCEDURE spUpdateCardUnelgee_ZDCostFactor
    @ZDCostFactorID int
AS
BEGIN
    UPDATE w SET
        UnelgeeFirst = r.Cost,
        UnelgeeRegular = r.CostRegular
    FROM tCDWhoDo w
    INNER JOIN vCardDamjlagaCost r ON w.CardDamjlagaID = r.CardDamjlagaID
    WHERE EXISTS (SELECT 1 FROM tZDCF u WHERE u.ZagvarDamjlagaID = r.ZagvarDamjlagaID AND u.ZDCostFactorID = @ZDCostFactorID)
END
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'ZDCostFactor', N'Өртгийн хүчин зүйлс', N'a7c2e9d4-3f61-4b8a-9e05-7d1b6c4f0019', N'ZDCostFactor.dll', NULL, N'1.0', 1, 1)
GO
