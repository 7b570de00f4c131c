-- Production cards at work (008_FenlenixCardDuudah, 021_FenlenixCard): the completion of a card's
-- step records, their piece-rate lines, reworks, its moves between workshops, and the lookups of the
-- work entry (shifts, knitted details, outside organisations). tCard, tCardProperty, tCardDamjlaga
-- and tCDWhoDo are in 14_zdcostfactor.sql; the card's step plan (tCardRouter, tCardDamjlagaRouter),
-- workshop route (tCard_Tseh_Order) and moves (tCard_Move, tCard_Move_Line) in 21_zahialga.sql.

-- A worker's dismissal and the date a step record's pay was calculated (by the pay run, which is not
-- in this code): such a record can't be deleted.
ALTER TABLE tLabor ADD FiredDate datetime NULL
GO
ALTER TABLE tCDWhoDo ADD TsalinTootssonDate datetime NULL
GO

-- The end of a step record (its DateInState), the quantity done and the minutes entered with it.
CREATE TABLE tCDCompleted (
    CDCompletedID int IDENTITY(1,1) PRIMARY KEY,
    CDWhoDoID int NOT NULL UNIQUE REFERENCES tCDWhoDo (CDWhoDoID) ON DELETE CASCADE,
    DateInState datetime NOT NULL,
    QuantityCompleted int NULL,
    TimeWorked float NULL
)
GO

-- States a step record passed through; 008 deletes them with the record.
CREATE TABLE tCDState (
    CDStateID int IDENTITY(1,1) PRIMARY KEY,
    CDWhoDoID int NOT NULL REFERENCES tCDWhoDo (CDWhoDoID) ON DELETE CASCADE,
    DateInState datetime NOT NULL
)
GO

-- The piece-rate lines of a step record (008 FLineCost): a factor's rate (ZDCostID), how many, the
-- rate and minutes it was priced at and the rate without the sample multiplier.
CREATE TABLE tCDWhoDo_CF (
    id int IDENTITY(1,1) PRIMARY KEY,
    CDWhoDoID int NOT NULL REFERENCES tCDWhoDo (CDWhoDoID) ON DELETE CASCADE,
    FCount float NOT NULL,
    Cost float NULL,
    work_minute float NULL,
    ZDCostID int NOT NULL REFERENCES tZDCost (ZDCostID),
    CostRegular float NULL
)
GO

-- The cards a user is moving at ShiljuulegDate, read by spCardFaultyDatesMoved and
-- spCreateCardShiljuuleg (and the finance posting), deleted once the move is made.
CREATE TABLE tTemp_CardShiljuulegChoosed (
    ShiljuulegDate datetime NOT NULL,
    CardID int NOT NULL REFERENCES tCard (CardID) ON DELETE CASCADE,
    UserID int NOT NULL,
    weight_to float NULL,
    from_order float NULL,
    to_order float NULL
)
GO

-- The knitting shifts and the shift a worker works in.
CREATE TABLE tFenlenixAutoEelj (
    SAEID int IDENTITY(1,1) PRIMARY KEY,
    EeljName nvarchar(100) NOT NULL UNIQUE
)
GO

CREATE TABLE tLaborSAE (
    LaborID int NOT NULL PRIMARY KEY REFERENCES tLabor (LaborID) ON DELETE CASCADE,
    SAEID int NOT NULL REFERENCES tFenlenixAutoEelj (SAEID)
)
GO

-- The knitted details a knitting record can name.
CREATE TABLE tSuljmelDetail (
    SuljmelDetailID int IDENTITY(1,1) PRIMARY KEY,
    DetailName nvarchar(100) NOT NULL UNIQUE
)
GO

-- The staff who may enter a card's barcode.
CREATE TABLE tUserBarcode (
    UserID int NOT NULL PRIMARY KEY REFERENCES staff_list (id)
)
GO

-- Outside organisations that do a step for the factory; 008 lists them beside the workers.
CREATE TABLE tCommunicator (
    CommunicatorID int IDENTITY(1,1) PRIMARY KEY,
    CommName nvarchar(200) NOT NULL UNIQUE
)
GO

CREATE VIEW vCommunicator AS
SELECT CommunicatorID, CommName FROM tCommunicator
GO

CREATE FUNCTION dbo.GetTsehByCode (@code varchar(50))
RETURNS int
AS
BEGIN
    DECLARE @id int
    SELECT @id = TsehID FROM tTseh WHERE code = @code
    RETURN @id
END
GO

-- The card's latest move (the latest date, then the highest id).
CREATE FUNCTION dbo.GetCardLastMove (@CardID int)
RETURNS int
AS
BEGIN
    DECLARE @id int
    SELECT TOP 1 @id = m.id FROM tCard_Move m INNER JOIN tCard_Move_Line l ON m.id = l.move_id
    WHERE l.CardID = @CardID ORDER BY m.date_moved DESC, m.id DESC
    RETURN @id
END
GO

-- A factor group and every group under it.
CREATE FUNCTION dbo.GetChildFactorGroups (@FactorGroupID int)
RETURNS TABLE
AS
RETURN
    WITH g AS (
        SELECT FactorGroupID FROM tZDCFactorGroup WHERE FactorGroupID = @FactorGroupID
        UNION ALL
        SELECT c.FactorGroupID FROM tZDCFactorGroup c INNER JOIN g ON c.HeadID = g.FactorGroupID
    )
    SELECT FactorGroupID FROM g
GO

-- Whether the card may go on: a workshop of its route is completed once the card is in it and every
-- record of its steps there is completed (steps that may be skipped aside), at the latest end; a
-- workshop without steps is completed when the card arrives. A rework line or a deleted end makes
-- it open again.
CREATE PROCEDURE spUpdateCardCanGoToNext
    @CardID int
AS
BEGIN
    UPDATE o SET date_completed = CASE
        WHEN o.date_moved IS NULL THEN NULL
        WHEN EXISTS (SELECT 1 FROM tCDWhoDo cw
                INNER JOIN tCardDamjlaga cd ON cw.CardDamjlagaID = cd.CardDamjlagaID
                INNER JOIN tDamjlagaInfo di ON cd.DamjlagaInfoID = di.DamjlagaInfoID
            WHERE cd.CardID = o.CardID AND cd.TsehID = o.TsehID AND di.IsCanIgnore = 0
                AND NOT EXISTS (SELECT 1 FROM tCDCompleted cc WHERE cc.CDWhoDoID = cw.CDWhoDoID)) THEN NULL
        ELSE ISNULL((SELECT MAX(cc.DateInState) FROM tCDCompleted cc
                INNER JOIN tCDWhoDo cw ON cc.CDWhoDoID = cw.CDWhoDoID
                INNER JOIN tCardDamjlaga cd ON cw.CardDamjlagaID = cd.CardDamjlagaID
            WHERE cd.CardID = o.CardID AND cd.TsehID = o.TsehID), o.date_moved)
        END
    FROM tCard_Tseh_Order o
    WHERE o.CardID = @CardID
END
GO

CREATE PROCEDURE spInsertCardDamjlagaCompleted
    @CDWhoDoID int,
    @DateEnd datetime,
    @TimeWorked float = NULL
AS
BEGIN
    DECLARE @CardID int
    SELECT @CardID = cd.CardID FROM tCDWhoDo cw INNER JOIN tCardDamjlaga cd ON cw.CardDamjlagaID = cd.CardDamjlagaID
    WHERE cw.CDWhoDoID = @CDWhoDoID
    INSERT INTO tCDCompleted (CDWhoDoID, DateInState, QuantityCompleted, TimeWorked)
    SELECT CDWhoDoID, @DateEnd, Quantity, @TimeWorked FROM tCDWhoDo WHERE CDWhoDoID = @CDWhoDoID
    EXEC spUpdateCardCanGoToNext @CardID
END
GO

-- The card's header in 008.
CREATE PROCEDURE spLoadOneCard
    @CardID int
AS
SELECT z.ZagvarCode, c.Quantity, s.[Size], zv.VarName, c.[Desc], dz.[Desc] ZahDesc, z.UtasNo, g.name Gage,
    dbo.DateToStr(c.CreatedDate) DateStr, c.IsSample
FROM tCard c
    LEFT JOIN tCardProperty cp ON c.CardID = cp.CardID
    LEFT JOIN tZagvar z ON cp.ZagvarID = z.ZagvarID
    LEFT JOIN tZagvarVar zv ON cp.ZagvarVarID = zv.ZagvarVarID
    LEFT JOIN tClothesSize s ON cp.ClothesSizeID = s.ClothesSizeID
    LEFT JOIN tGage g ON z.gg_id = g.id
    LEFT JOIN tZahialgaPlanList zp ON c.ZPLID = zp.ZPLID
    LEFT JOIN tDotoodZahialga dz ON zp.ZahialgaID = dz.DotoodZahialgaID
WHERE c.CardID = @CardID
GO

-- The records of the card's steps in 008's work entry, in the steps' order; for a user linked to
-- workshops (tUserTseh) only the steps of those workshops. A step is frozen while the card has not
-- been moved into its workshop; LaborCount: the workers limited to the step in the user's branches,
-- not dismissed.
CREATE PROCEDURE spLoadOneCardDamjlagaSmall
    @CardID int,
    @UserID int
AS
SELECT
    (SELECT MIN(r.CDRID) FROM tCardDamjlagaRouter r WHERE r.CardDamjlagaID = cd.CardDamjlagaID) CDRID,
    cd.CardDamjlagaID, cw.CDWhoDoID, cc.CDCompletedID, cd.DamjlagaInfoID, di.DamjlagaName, t.TsehName,
    ISNULL(t.code, '') TsehCode, cw.Quantity, CAST(cw.Quantity AS float) QuantityOld,
    CAST(CASE WHEN cw.CommID IS NULL THEN 1 ELSE 0 END AS bit) IsLabor,
    ISNULL(cw.LaborID, -cw.CommID) WhoDoneID, ISNULL(l.LaborCode, vc.CommName) WhoDoneCode, cw.CommID,
    cw.FenlenixMachineID, m.MachineName, cw.SuljmelDetailID, sd.DetailName, cw.DateStart, cc.DateInState DateEnd,
    cw.TimeWorked, cw.UnelgeeFirst, cw.UnelgeeRegular, cw.UnelgeeFirst Cost, cw.UnelgeeRegular CostRegular,
    di.IsAfterCost, di.IsChanarDamjlaga,
    CAST(CASE WHEN EXISTS (SELECT 1 FROM tCard_Tseh_Order o WHERE o.CardID = cd.CardID AND o.TsehID = cd.TsehID)
        AND NOT EXISTS (SELECT 1 FROM tCard_Tseh_Order o WHERE o.CardID = cd.CardID AND o.TsehID = cd.TsehID AND o.date_moved IS NOT NULL)
        THEN 1 ELSE 0 END AS bit) IsFreezeRow,
    CAST(CASE WHEN cw.TsalinTootssonDate IS NULL THEN 0 ELSE 1 END AS bit) IsTsalinTootsson,
    cd.[Order],
    (SELECT COUNT(DISTINCT ld.LaborID) FROM tLaborDamjlaga ld
        INNER JOIN tLabor w ON ld.LaborID = w.LaborID
        INNER JOIN tUserBranch ub ON w.BranchID = ub.BranchID
     WHERE ld.DamjlagaInfoID = cd.DamjlagaInfoID AND ub.UserID = @UserID AND w.FiredDate IS NULL) LaborCount,
    cw.[Desc], dbo.DateToStr(cw.TsalinTootssonDate) TsalinTootssonDate,
    CASE WHEN EXISTS (SELECT 1 FROM tCard_Tseh_Order o WHERE o.CardID = cd.CardID AND o.TsehID = cd.TsehID AND o.date_completed IS NOT NULL)
        THEN N'Хаагдсан' ELSE N'' END StrHaalt,
    GETDATE() serverdate
FROM tCardDamjlaga cd
    INNER JOIN tCDWhoDo cw ON cd.CardDamjlagaID = cw.CardDamjlagaID
    INNER JOIN tDamjlagaInfo di ON cd.DamjlagaInfoID = di.DamjlagaInfoID
    LEFT JOIN tTseh t ON cd.TsehID = t.TsehID
    LEFT JOIN tCDCompleted cc ON cw.CDWhoDoID = cc.CDWhoDoID
    LEFT JOIN tLabor l ON cw.LaborID = l.LaborID
    LEFT JOIN vCommunicator vc ON cw.CommID = vc.CommunicatorID
    LEFT JOIN tFenlenixMachine m ON cw.FenlenixMachineID = m.FenlenixMachineID
    LEFT JOIN tSuljmelDetail sd ON cw.SuljmelDetailID = sd.SuljmelDetailID
WHERE cd.CardID = @CardID
    AND (NOT EXISTS (SELECT 1 FROM tUserTseh ut WHERE ut.UserID = @UserID)
        OR cd.TsehID IN (SELECT ut.TsehID FROM tUserTseh ut WHERE ut.UserID = @UserID))
ORDER BY cd.[Order], cd.CardDamjlagaID, cw.CDWhoDoID
GO

-- The weights of the card in each workshop of its route.
CREATE PROCEDURE spOneCardWeightGV
    @CardID int
AS
SELECT o.id, t.TsehName WeightName, o.temp_weight_in, o.temp_weight_out
FROM tCard_Tseh_Order o INNER JOIN tTseh t ON o.TsehID = t.TsehID
WHERE o.CardID = @CardID
ORDER BY o.[Order]
GO

-- The cards (all, or @CardID) that can be moved at @Date from workshop @FromTsehID to @ToTsehID: the
-- card's latest move brought it into @FromTsehID before @Date, its work there is completed and
-- @ToTsehID is the next workshop of its route, not entered yet. weight_to: the weight the card left
-- @FromTsehID with. Only the regular move along the route is known here.
CREATE PROCEDURE spLoadShiljuulehCards
    @FromTsehID int,
    @ToTsehID int,
    @UserID int,
    @Date datetime,
    @ShiljuulegType varchar(20) = 'regular',
    @CardID int = NULL
AS
SELECT c.CardID, c.CardNo, f.temp_weight_out weight_to, f.[Order] from_order, nx.[Order] to_order
FROM tCard c
    INNER JOIN tCard_Move_Line l ON c.CardID = l.CardID
    INNER JOIN tCard_Move m ON l.move_id = m.id
    INNER JOIN tCard_Tseh_Order f ON f.CardID = c.CardID AND f.[Order] = l.to_order
    INNER JOIN tCard_Tseh_Order nx ON nx.CardID = c.CardID
        AND nx.[Order] = (SELECT MIN(o.[Order]) FROM tCard_Tseh_Order o WHERE o.CardID = c.CardID AND o.[Order] > f.[Order])
WHERE m.id = dbo.GetCardLastMove(c.CardID) AND m.to_tseh_id = @FromTsehID AND m.date_moved <= @Date
    AND f.date_completed IS NOT NULL AND nx.TsehID = @ToTsehID AND nx.date_moved IS NULL
    AND @ShiljuulegType = 'regular' AND (@CardID IS NULL OR c.CardID = @CardID)
ORDER BY c.CardNo
GO

-- The chosen cards (tTemp_CardShiljuulegChoosed) that already have a move dated after @SendDate.
CREATE PROCEDURE spCardFaultyDatesMoved
    @ShiljuulegDate datetime,
    @SendDate datetime,
    @UserID int
AS
SELECT c.CardID, c.CardNo, m.date_moved
FROM tTemp_CardShiljuulegChoosed t
    INNER JOIN tCard c ON t.CardID = c.CardID
    INNER JOIN tCard_Move_Line l ON t.CardID = l.CardID
    INNER JOIN tCard_Move m ON l.move_id = m.id
WHERE t.ShiljuulegDate = @ShiljuulegDate AND t.UserID = @UserID AND m.date_moved > @SendDate
GO

-- Moves the chosen cards (tTemp_CardShiljuulegChoosed) at @date_moved: one move for each pair of
-- workshops, from where the card's latest move brought it to the workshop of its to_order, with a
-- line for each card; the workshops entered get date_moved, and the cards' completion is worked out
-- again (a workshop without steps is completed on arrival). Runs in the caller's transaction.
CREATE PROCEDURE spCreateCardShiljuuleg
    @date_moved datetime,
    @ShiljuulegDate datetime,
    @UserID int
AS
BEGIN
    DECLARE @lines TABLE (CardID int, from_tseh_id int, to_tseh_id int, from_order float, to_order float, weight_out float)
    DECLARE @from int, @to int, @move_id int, @CardID int

    INSERT INTO @lines (CardID, from_tseh_id, to_tseh_id, from_order, to_order, weight_out)
    SELECT t.CardID, m.to_tseh_id, o.TsehID, t.from_order, t.to_order, t.weight_to
    FROM tTemp_CardShiljuulegChoosed t
        INNER JOIN tCard_Move m ON m.id = dbo.GetCardLastMove(t.CardID)
        INNER JOIN tCard_Tseh_Order o ON o.CardID = t.CardID AND o.[Order] = t.to_order
    WHERE t.ShiljuulegDate = @ShiljuulegDate AND t.UserID = @UserID

    WHILE EXISTS (SELECT 1 FROM @lines)
    BEGIN
        SELECT TOP 1 @from = from_tseh_id, @to = to_tseh_id FROM @lines ORDER BY from_tseh_id, to_tseh_id
        INSERT INTO tCard_Move (from_tseh_id, to_tseh_id, date_moved, UserID) VALUES (@from, @to, @date_moved, @UserID)
        SET @move_id = SCOPE_IDENTITY()
        INSERT INTO tCard_Move_Line (move_id, CardID, from_order, to_order, weight_out)
        SELECT @move_id, CardID, from_order, to_order, weight_out FROM @lines WHERE from_tseh_id = @from AND to_tseh_id = @to
        UPDATE o SET date_moved = @date_moved
        FROM tCard_Tseh_Order o INNER JOIN @lines l ON o.CardID = l.CardID AND o.[Order] = l.to_order
        WHERE l.from_tseh_id = @from AND l.to_tseh_id = @to
        DELETE FROM @lines WHERE from_tseh_id = @from AND to_tseh_id = @to
    END

    SELECT @CardID = MIN(CardID) FROM tTemp_CardShiljuulegChoosed WHERE ShiljuulegDate = @ShiljuulegDate AND UserID = @UserID
    WHILE @CardID IS NOT NULL
    BEGIN
        EXEC spUpdateCardCanGoToNext @CardID
        SELECT @CardID = MIN(CardID) FROM tTemp_CardShiljuulegChoosed
        WHERE ShiljuulegDate = @ShiljuulegDate AND UserID = @UserID AND CardID > @CardID
    END
END
GO

-- The quantity of each size of an order line (ListID: tOMListCS) that no card holds yet; a sub-card
-- (HeadCardID) is part of its head card's quantity.
CREATE VIEW vPosibleZahialga AS
SELECT cs.OMListCSID ListID,
    cs.Quantity - ISNULL((SELECT SUM(c.Quantity) FROM tCard c INNER JOIN tCardProperty cp ON c.CardID = cp.CardID
        WHERE cp.ListID = cs.OMListCSID AND c.HeadCardID IS NULL), 0) Quantity
FROM tOMListCS cs
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'FenlenixCardDuudah', N'Карт дуудах ЖД', N'4d8e2a61-7c3b-4f05-9a1e-6b2c8d0f0008', N'FenlenixCardDuudah.dll', NULL, N'1.0', 1, 1)
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'FenlenixCard', N'Сүлжих карт', N'e91c5b07-3a4d-4c28-8f6e-2d7a1b9c0021', N'FenlenixCard.dll', NULL, N'1.0', 1, 1)
GO
