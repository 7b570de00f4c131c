-- Internal orders (010_DotoodZahialga), their production plan and the production cards made from it
-- (005_ZahialgaToUildver). An order's lines (a model's colour variant each) are tOMListDotood in
-- 19_zagvarcolor.sql; tCard, tCardProperty, tCardDamjlaga and tCDWhoDo are in 14_zdcostfactor.sql.

-- An internal order; its description names it. IsForEhZagvar: an order of sample models (015 leaves
-- them out), whose cards are sample cards.
CREATE TABLE tDotoodZahialga (
    DotoodZahialgaID int IDENTITY(1,1) PRIMARY KEY,
    [Date] datetime NOT NULL,
    [Desc] nvarchar(100) NOT NULL UNIQUE,
    IsProductsBelenClothes bit NOT NULL DEFAULT 1,
    IsHereglegch bit NOT NULL DEFAULT 0,
    DateToEndFenlenix datetime NULL,
    DateToEndOyox datetime NULL,
    DateToEnd datetime NULL,
    IsForEhZagvar bit NULL
)
GO

ALTER TABLE tOMListDotood ADD CONSTRAINT FK_tOMListDotood_tDotoodZahialga
    FOREIGN KEY (DotoodZahialgaID) REFERENCES tDotoodZahialga (DotoodZahialgaID)
GO

-- The quantities of an order line by size. No code in this repository writes them.
CREATE TABLE tOMListCS (
    OMListCSID int IDENTITY(1,1) PRIMARY KEY,
    OMListDotoodID int NOT NULL REFERENCES tOMListDotood (OMListDotoodID) ON DELETE CASCADE,
    ClothesSizeID int NOT NULL REFERENCES tClothesSize (ClothesSizeID),
    Quantity int NOT NULL,
    UNIQUE (OMListDotoodID, ClothesSizeID)
)
GO

-- The production plan of an order: a plan line (a T-card) is a quantity of one size of an order
-- line (OMListCSID) to be made as cards.
CREATE TABLE tZahialgaPlanList (
    ZPLID int IDENTITY(1,1) PRIMARY KEY,
    ZahialgaID int NOT NULL REFERENCES tDotoodZahialga (DotoodZahialgaID),
    ZagvarID int NOT NULL REFERENCES tZagvar (ZagvarID),
    OMListCSID int NULL REFERENCES tOMListCS (OMListCSID),
    Quantity int NOT NULL
)
GO

-- A card: when and by whom it was made, its finishing deadline, the plan line it was made from.
ALTER TABLE tCard ADD CreatedDate datetime NULL, UserID int NULL, DateToEnd datetime NULL
GO

ALTER TABLE tCard ADD CONSTRAINT FK_tCard_tZahialgaPlanList FOREIGN KEY (ZPLID) REFERENCES tZahialgaPlanList (ZPLID)
GO

-- A card step's place in the card's order of steps, and its workshop (from the model's stage).
ALTER TABLE tCardDamjlaga ADD [Order] float NULL, TsehID int NULL REFERENCES tTseh (TsehID)
GO

-- A card's routes through its steps (021 FUpdateQuantity), each step of a route with its quantity,
-- its rate for that quantity (Cost) and its minutes (TimeToWork).
CREATE TABLE tCardRouter (
    CardRouterID int IDENTITY(1,1) PRIMARY KEY,
    CardID int NOT NULL REFERENCES tCard (CardID) ON DELETE CASCADE
)
GO

CREATE TABLE tCardDamjlagaRouter (
    CDRID int IDENTITY(1,1) PRIMARY KEY,
    CardRouterID int NOT NULL REFERENCES tCardRouter (CardRouterID) ON DELETE CASCADE,
    CardDamjlagaID int NOT NULL REFERENCES tCardDamjlaga (CardDamjlagaID),
    Quantity int NULL,
    Cost float NULL,
    TimeToWork float NULL
)
GO

-- A card's workshops in the order it goes through them (008): when it was moved into one, when the
-- work there was completed, the deadline there, and the weights entered.
CREATE TABLE tCard_Tseh_Order (
    id int IDENTITY(1,1) PRIMARY KEY,
    CardID int NOT NULL REFERENCES tCard (CardID) ON DELETE CASCADE,
    [Order] float NOT NULL,
    TsehID int NOT NULL REFERENCES tTseh (TsehID),
    date_to_end datetime NULL,
    date_completed datetime NULL,
    date_moved datetime NULL,
    temp_weight_in float NULL,
    temp_weight_out float NULL
)
GO

-- The moves of cards between workshops (008), each card of a move with the route's order it left and
-- entered and its weight.
CREATE TABLE tCard_Move (
    id int IDENTITY(1,1) PRIMARY KEY,
    from_tseh_id int NULL REFERENCES tTseh (TsehID),
    to_tseh_id int NOT NULL REFERENCES tTseh (TsehID),
    date_moved datetime NOT NULL,
    UserID int NULL
)
GO

CREATE TABLE tCard_Move_Line (
    id int IDENTITY(1,1) PRIMARY KEY,
    move_id int NOT NULL REFERENCES tCard_Move (id) ON DELETE CASCADE,
    CardID int NOT NULL REFERENCES tCard (CardID) ON DELETE CASCADE,
    from_order float NULL,
    to_order float NOT NULL,
    weight_out float NULL
)
GO

-- An order's list for planning (FManageZahListPivot): with @IsLoadTCards = 0 each size of each order
-- line with the quantity not yet on a T-card; with 1 each T-card with its quantity and the numbers of
-- the cards made from it. @ZagvarCode (NULL: all) keeps one model. Цех is the workshop of the model's
-- first stage.
CREATE PROCEDURE spLoadZahListForPlan
    @ZahialgaID int,
    @IsLoadTCards bit,
    @ZagvarCode nvarchar(200) = NULL
AS
SELECT s.[Size] [Размер],
    CASE WHEN @IsLoadTCards = 1 THEN p.Quantity
        ELSE cs.Quantity - ISNULL((SELECT SUM(x.Quantity) FROM tZahialgaPlanList x WHERE x.OMListCSID = cs.OMListCSID), 0) END [Тоо],
    z.ZagvarID [Загвар ID], z.ZagvarCode [Загвар], g.name [Гэйч],
    (SELECT TOP 1 t.TsehName FROM tZagvarDamjlaga zd INNER JOIN tTseh t ON zd.TsehID = t.TsehID
     WHERE zd.ZagvarID = z.ZagvarID ORDER BY zd.[Order]) [Цех],
    v.VarName [Өнгө], p.ZPLID [Т-Карт],
    (SELECT STRING_AGG(c.CardNo, N', ') FROM tCard c WHERE c.ZPLID = p.ZPLID) [Карт],
    v.ZagvarVarID
FROM tOMListCS cs
    INNER JOIN tOMListDotood ol ON cs.OMListDotoodID = ol.OMListDotoodID
    INNER JOIN tZagvarVar v ON ol.ZagvarVarID = v.ZagvarVarID
    INNER JOIN tZagvar z ON v.ZagvarID = z.ZagvarID
    INNER JOIN tClothesSize s ON cs.ClothesSizeID = s.ClothesSizeID
    LEFT JOIN tGage g ON z.gg_id = g.id
    LEFT JOIN tZahialgaPlanList p ON @IsLoadTCards = 1 AND p.OMListCSID = cs.OMListCSID
WHERE ol.DotoodZahialgaID = @ZahialgaID
    AND (@ZagvarCode IS NULL OR z.ZagvarCode = @ZagvarCode)
    AND (CASE WHEN @IsLoadTCards = 1 THEN p.Quantity
        ELSE cs.Quantity - ISNULL((SELECT SUM(x.Quantity) FROM tZahialgaPlanList x WHERE x.OMListCSID = cs.OMListCSID), 0) END) > 0
GO

-- Makes the card of plan line @ZPLID, for @Quantity of the order line's size @ListID (tOMListCS):
-- - its number yy.mm-N of the month of @CreatedDate, N one above the month's highest; a number
--   another card took meanwhile fails on tCard's unique key (2627), and nothing is kept;
-- - its property row (model, colour variant, size, order line); a card of a sample order is a sample;
-- - its steps, the model's stages in their order, each with one route row and one work row (no worker
--   yet) for the card's quantity. A step's rate and minutes per piece are those of the stage's factors
--   that hold for the card's size and colour group (the latest rate of each times its count, a sample's
--   rate times the factor's ParamForEhZagvar, as spUpdateCardUnelgee_ZDCostFactor prices), or else the
--   stage's direct rate for that size and colour group;
-- - its workshop route: 'created', which it enters at once (its first move), then the workshops of the
--   stages in stage order, with the knitting, sewing and finishing deadlines given or else the order's.
CREATE PROCEDURE spCreateCardByFullAction
    @CreatedDate datetime,
    @Quantity int,
    @ListID int,
    @UserID int,
    @ManualDateToEnd datetime = NULL,
    @ManualDateToEndOyox datetime = NULL,
    @ManualDateToEndFenlenix datetime = NULL,
    @Desc nvarchar(200),
    @ZPLID int
AS
DECLARE @prefix nvarchar(10), @CardNo nvarchar(50), @CardID int, @RouterID int, @MoveID int, @created int,
    @ZagvarID int, @ZagvarVarID int, @SizeID int, @GroupID int, @IsSample bit,
    @DateToEnd datetime, @DateToEndOyox datetime, @DateToEndFenlenix datetime
DECLARE @rate TABLE (ZagvarDamjlagaID int, Cost float, CostRegular float, Minute float)

SELECT @ZagvarID = v.ZagvarID, @ZagvarVarID = v.ZagvarVarID, @GroupID = v.group_id, @SizeID = cs.ClothesSizeID,
    @IsSample = ISNULL(z.IsForEhZagvar, 0),
    @DateToEnd = ISNULL(@ManualDateToEnd, z.DateToEnd),
    @DateToEndOyox = ISNULL(@ManualDateToEndOyox, z.DateToEndOyox),
    @DateToEndFenlenix = ISNULL(@ManualDateToEndFenlenix, z.DateToEndFenlenix)
FROM tOMListCS cs
    INNER JOIN tOMListDotood ol ON cs.OMListDotoodID = ol.OMListDotoodID
    INNER JOIN tZagvarVar v ON ol.ZagvarVarID = v.ZagvarVarID
    LEFT JOIN tDotoodZahialga z ON ol.DotoodZahialgaID = z.DotoodZahialgaID
WHERE cs.OMListCSID = @ListID
SELECT @created = TsehID FROM tTseh WHERE code = 'created'
SET @prefix = RIGHT(CONVERT(nvarchar(4), YEAR(@CreatedDate)), 2) + N'.' + RIGHT(N'0' + CONVERT(nvarchar(2), MONTH(@CreatedDate)), 2) + N'-'

INSERT INTO @rate (ZagvarDamjlagaID, Cost, CostRegular, Minute)
SELECT zd.ZagvarDamjlagaID, ISNULL(f.Cost, d.Cost), ISNULL(f.CostRegular, d.Cost), ISNULL(f.Minute, d.work_minute)
FROM tZagvarDamjlaga zd
    LEFT JOIN (
        SELECT cf.ZagvarDamjlagaID,
            SUM(c.Cost * cf.ZDCostFactorCount * (CASE WHEN @IsSample = 1 THEN k.ParamForEhZagvar ELSE 1.0 END)) Cost,
            SUM(c.Cost * cf.ZDCostFactorCount) CostRegular,
            SUM(c.work_minute * cf.ZDCostFactorCount) Minute
        FROM tZDCF cf
            INNER JOIN tZDCostFactor k ON cf.ZDCostFactorID = k.ZDCostFactorID
            INNER JOIN tZDCost c ON c.ZDCostID = (
                SELECT MAX(c1.ZDCostID) FROM tZDCost c1
                WHERE c1.ZDCostFactorID = cf.ZDCostFactorID AND c1.ClothesSizeID = @SizeID AND c1.color_group_id = @GroupID
                    AND c1.[Date] = (SELECT MAX(c2.[Date]) FROM tZDCost c2
                        WHERE c2.ZDCostFactorID = cf.ZDCostFactorID AND c2.ClothesSizeID = @SizeID AND c2.color_group_id = @GroupID))
        WHERE (cf.color_group_id IS NULL OR cf.color_group_id = @GroupID) AND (cf.size_id IS NULL OR cf.size_id = @SizeID)
        GROUP BY cf.ZagvarDamjlagaID
    ) f ON zd.ZagvarDamjlagaID = f.ZagvarDamjlagaID
    LEFT JOIN tDirectCost d ON zd.ZagvarDamjlagaID = d.ZagvarDamjlagaID AND d.ClothesSizeID = @SizeID AND d.color_group_id = @GroupID
WHERE zd.ZagvarID = @ZagvarID

BEGIN TRY
    BEGIN TRAN
    SELECT @CardNo = @prefix + CONVERT(nvarchar(10), ISNULL(MAX(CONVERT(int, SUBSTRING(CardNo, LEN(@prefix) + 1, 10))), 0) + 1)
    FROM tCard
    WHERE CardNo LIKE @prefix + N'%' AND ISNUMERIC(SUBSTRING(CardNo, LEN(@prefix) + 1, 10)) = 1

    INSERT INTO tCard (CardNo, Quantity, QuantityOld, IsSample, [Desc], ZPLID, CreatedDate, UserID, DateToEnd)
    VALUES (@CardNo, @Quantity, @Quantity, @IsSample, @Desc, @ZPLID, @CreatedDate, @UserID, @DateToEnd)
    SET @CardID = SCOPE_IDENTITY()
    INSERT INTO tCardProperty (CardID, ZagvarID, ZagvarVarID, ClothesSizeID, ListID)
    VALUES (@CardID, @ZagvarID, @ZagvarVarID, @SizeID, @ListID)

    INSERT INTO tCardDamjlaga (CardID, DamjlagaInfoID, Quantity, [Order], TsehID)
    SELECT @CardID, DamjlagaInfoID, @Quantity, [Order], TsehID FROM tZagvarDamjlaga WHERE ZagvarID = @ZagvarID
    INSERT INTO tCardRouter (CardID) VALUES (@CardID)
    SET @RouterID = SCOPE_IDENTITY()
    INSERT INTO tCardDamjlagaRouter (CardRouterID, CardDamjlagaID, Quantity, Cost, TimeToWork)
    SELECT @RouterID, cd.CardDamjlagaID, @Quantity, ISNULL(r.Cost, 0) * @Quantity, ISNULL(r.Minute, 0) * @Quantity
    FROM tCardDamjlaga cd
        INNER JOIN tZagvarDamjlaga zd ON zd.ZagvarID = @ZagvarID AND cd.DamjlagaInfoID = zd.DamjlagaInfoID
        LEFT JOIN @rate r ON zd.ZagvarDamjlagaID = r.ZagvarDamjlagaID
    WHERE cd.CardID = @CardID
    INSERT INTO tCDWhoDo (CardDamjlagaID, Quantity, UnelgeeFirst, UnelgeeRegular, TimeWorked)
    SELECT cd.CardDamjlagaID, @Quantity, ISNULL(r.Cost, 0) * @Quantity, ISNULL(r.CostRegular, 0) * @Quantity, ISNULL(r.Minute, 0) * @Quantity
    FROM tCardDamjlaga cd
        INNER JOIN tZagvarDamjlaga zd ON zd.ZagvarID = @ZagvarID AND cd.DamjlagaInfoID = zd.DamjlagaInfoID
        LEFT JOIN @rate r ON zd.ZagvarDamjlagaID = r.ZagvarDamjlagaID
    WHERE cd.CardID = @CardID

    INSERT INTO tCard_Tseh_Order (CardID, [Order], TsehID, date_completed, date_moved)
    VALUES (@CardID, 0, @created, @CreatedDate, @CreatedDate)
    INSERT INTO tCard_Tseh_Order (CardID, [Order], TsehID, date_to_end)
    SELECT @CardID, MIN(zd.[Order]), t.TsehID,
        CASE t.code WHEN 'fenlenix' THEN @DateToEndFenlenix WHEN 'oyox' THEN @DateToEndOyox WHEN 'etses' THEN @DateToEnd END
    FROM tZagvarDamjlaga zd INNER JOIN tTseh t ON zd.TsehID = t.TsehID
    WHERE zd.ZagvarID = @ZagvarID
    GROUP BY t.TsehID, t.code
    INSERT INTO tCard_Move (from_tseh_id, to_tseh_id, date_moved, UserID) VALUES (NULL, @created, @CreatedDate, @UserID)
    SET @MoveID = SCOPE_IDENTITY()
    INSERT INTO tCard_Move_Line (move_id, CardID, from_order, to_order) VALUES (@MoveID, @CardID, NULL, 0)
    COMMIT TRAN
END TRY
BEGIN CATCH
    IF @@TRANCOUNT > 0
        ROLLBACK TRAN;
    THROW
END CATCH
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'DotoodZahialga', N'Дотоод захиалга', N'e992745c-16a3-44f3-a29f-85c174030010', N'DotoodZahialga.dll', NULL, N'1.0', 1, 1)
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'ZahialgaToUildver', N'Захиалгыг үйлдвэрлэлд', N'99bd2da0-f9ed-4e06-9b18-2f4d04720005', N'ZahialgaToUildver.dll', NULL, N'1.0', 1, 1)
GO
