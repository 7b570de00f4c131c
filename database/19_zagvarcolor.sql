-- A model's colour variants, their yarn colours and the weights per size (023_ZagvarColor).
-- tZagvarVar is in 14_zdcostfactor.sql, tZagvarColor in 07_utascolor.sql, tZagvarColorWeight in
-- 16_zagvar.sql; a variant's colours, and a colour's weights, go with it when it is deleted.
ALTER TABLE tZagvarColor ADD CONSTRAINT FK_tZagvarColor_tZagvarVar
    FOREIGN KEY (ZagvarVarID) REFERENCES tZagvarVar (ZagvarVarID) ON DELETE CASCADE
GO

-- The lines of the internal orders (005, 010): a line is for a model's variant. The order issue
-- adds the rest of its columns.
CREATE TABLE tOMListDotood (
    OMListDotoodID int IDENTITY(1,1) PRIMARY KEY,
    DotoodZahialgaID int NULL,
    ZagvarVarID int NOT NULL REFERENCES tZagvarVar (ZagvarVarID)
)
GO

-- The prices of a variant, deleted with it.
CREATE TABLE tZagvarPrice (
    ZagvarPriceID int IDENTITY(1,1) PRIMARY KEY,
    ZagvarVarID int NOT NULL REFERENCES tZagvarVar (ZagvarVarID),
    Price numeric(18, 2) NOT NULL,
    [Date] datetime NOT NULL
)
GO

-- The colour changes of the variants, which the trigger below writes: a colour added (no old
-- colour), removed (no new colour), or changed in its yarn colour or its share.
CREATE TABLE tZagvarColorLog (
    id int IDENTITY(1,1) PRIMARY KEY,
    ZagvarVarID int NOT NULL,
    ZagvarColorID int NOT NULL,
    ColorNumber int NULL,
    UtasColorID_old int NULL,
    UtasColorID_new int NULL,
    percent_done_old numeric(18, 2) NULL,
    percent_done_new numeric(18, 2) NULL,
    LogDate datetime NOT NULL DEFAULT GETDATE()
)
GO

CREATE TRIGGER trZagvarColor_Log ON tZagvarColor AFTER INSERT, UPDATE, DELETE
AS
INSERT INTO tZagvarColorLog (ZagvarVarID, ZagvarColorID, ColorNumber, UtasColorID_old, UtasColorID_new, percent_done_old, percent_done_new)
SELECT
    ISNULL(i.ZagvarVarID, d.ZagvarVarID),
    ISNULL(i.ZagvarColorID, d.ZagvarColorID),
    ISNULL(i.ColorNumber, d.ColorNumber),
    d.UtasColorID,
    i.UtasColorID,
    d.percent_done,
    i.percent_done
FROM inserted i
    FULL JOIN deleted d ON i.ZagvarColorID = d.ZagvarColorID
WHERE i.ZagvarColorID IS NULL OR d.ZagvarColorID IS NULL OR i.UtasColorID <> d.UtasColorID
    OR ISNULL(i.percent_done, -1) <> ISNULL(d.percent_done, -1)
GO

-- The name of variant @ZagvarVarID as 023 builds it from the colours: their names in ColorNumber
-- order, joined with "/".
CREATE FUNCTION dbo.fZagvarVarNameFromZVC (@ZagvarVarID int)
RETURNS nvarchar(1000)
AS
BEGIN
    DECLARE @name nvarchar(1000), @num int, @color nvarchar(100)
    SET @name = ''
    SELECT @num = MIN(ColorNumber) FROM tZagvarColor WHERE ZagvarVarID = @ZagvarVarID
    WHILE @num IS NOT NULL
    BEGIN
        SELECT @color = ISNULL(uc.ColorName, '')
        FROM tZagvarColor c
            INNER JOIN tUtasColor uc ON c.UtasColorID = uc.UtasColorID
        WHERE c.ZagvarVarID = @ZagvarVarID AND c.ColorNumber = @num
        SET @name = @name + '/' + @color
        SELECT @num = MIN(ColorNumber) FROM tZagvarColor WHERE ZagvarVarID = @ZagvarVarID AND ColorNumber > @num
    END
    RETURN SUBSTRING(@name, 2, 1000)
END
GO

-- Derives the weights of variant @var_id's other sizes from those just entered for size
-- @this_size_id: a size the variant has weights for keeps its total and takes the entered size's
-- split between the colours; a size only other variants of the model have gets the entered total
-- times the ratio of the two sizes on the latest such variant. Opens no transaction of its own
-- when the caller runs it inside one (@is_in_other_tran = 1).
CREATE PROCEDURE spUpdateZagvarColorWeight
    @var_id int,
    @this_size_id int,
    @is_in_other_tran bit = 0
AS
DECLARE @zagvar_id int, @this_total numeric(18, 3), @size_id int, @total numeric(18, 6), @ref_var_id int
SELECT @zagvar_id = ZagvarID FROM tZagvarVar WHERE ZagvarVarID = @var_id
SELECT @this_total = SUM(w.[weight])
FROM tZagvarColorWeight w
    INNER JOIN tZagvarColor c ON w.ZagvarColorID = c.ZagvarColorID
WHERE c.ZagvarVarID = @var_id AND w.ClothesSizeID = @this_size_id
IF ISNULL(@this_total, 0) = 0
    RETURN

IF @is_in_other_tran = 0
    BEGIN TRAN

SELECT @size_id = MIN(w.ClothesSizeID)
FROM tZagvarColorWeight w
    INNER JOIN tZagvarColor c ON w.ZagvarColorID = c.ZagvarColorID
    INNER JOIN tZagvarVar v ON c.ZagvarVarID = v.ZagvarVarID
WHERE v.ZagvarID = @zagvar_id AND w.ClothesSizeID <> @this_size_id
WHILE @size_id IS NOT NULL
BEGIN
    SELECT @total = SUM(w.[weight])
    FROM tZagvarColorWeight w
        INNER JOIN tZagvarColor c ON w.ZagvarColorID = c.ZagvarColorID
    WHERE c.ZagvarVarID = @var_id AND w.ClothesSizeID = @size_id
    IF @total IS NULL
    BEGIN
        SELECT @ref_var_id = MAX(c.ZagvarVarID)
        FROM tZagvarColorWeight w
            INNER JOIN tZagvarColor c ON w.ZagvarColorID = c.ZagvarColorID
            INNER JOIN tZagvarVar v ON c.ZagvarVarID = v.ZagvarVarID
        WHERE v.ZagvarID = @zagvar_id AND w.ClothesSizeID = @size_id
        SELECT @total = @this_total * SUM(CASE WHEN w.ClothesSizeID = @size_id THEN w.[weight] END)
            / NULLIF(SUM(CASE WHEN w.ClothesSizeID = @this_size_id THEN w.[weight] END), 0)
        FROM tZagvarColorWeight w
            INNER JOIN tZagvarColor c ON w.ZagvarColorID = c.ZagvarColorID
        WHERE c.ZagvarVarID = @ref_var_id
    END
    IF @total IS NOT NULL
    BEGIN
        UPDATE w SET [weight] = @total * t.[weight] / @this_total
        FROM tZagvarColorWeight w
            INNER JOIN tZagvarColorWeight t ON t.ZagvarColorID = w.ZagvarColorID AND t.ClothesSizeID = @this_size_id
            INNER JOIN tZagvarColor c ON w.ZagvarColorID = c.ZagvarColorID
        WHERE c.ZagvarVarID = @var_id AND w.ClothesSizeID = @size_id

        INSERT INTO tZagvarColorWeight (ZagvarColorID, ClothesSizeID, [weight])
        SELECT t.ZagvarColorID, @size_id, @total * t.[weight] / @this_total
        FROM tZagvarColorWeight t
            INNER JOIN tZagvarColor c ON t.ZagvarColorID = c.ZagvarColorID
        WHERE c.ZagvarVarID = @var_id AND t.ClothesSizeID = @this_size_id
            AND NOT EXISTS (SELECT 1 FROM tZagvarColorWeight x WHERE x.ZagvarColorID = t.ZagvarColorID AND x.ClothesSizeID = @size_id)
    END
    SELECT @size_id = MIN(w.ClothesSizeID)
    FROM tZagvarColorWeight w
        INNER JOIN tZagvarColor c ON w.ZagvarColorID = c.ZagvarColorID
        INNER JOIN tZagvarVar v ON c.ZagvarVarID = v.ZagvarVarID
    WHERE v.ZagvarID = @zagvar_id AND w.ClothesSizeID <> @this_size_id AND w.ClothesSizeID > @size_id
END

IF @is_in_other_tran = 0
    COMMIT TRAN
GO

-- Fills the missing colour shares of model @zagvar_id's variants: a variant with a colour that
-- has no share takes the shares of the latest variant of the model that has as many colours, all
-- with a share, colour by colour in ColorNumber order.
CREATE PROCEDURE UpdateZagvarAllColorPercent
    @zagvar_id int
AS
DECLARE @var_id int, @src_id int, @count int
SELECT @var_id = MIN(v.ZagvarVarID)
FROM tZagvarVar v
WHERE v.ZagvarID = @zagvar_id
    AND EXISTS (SELECT 1 FROM tZagvarColor c WHERE c.ZagvarVarID = v.ZagvarVarID AND c.percent_done IS NULL)
WHILE @var_id IS NOT NULL
BEGIN
    SELECT @count = COUNT(*) FROM tZagvarColor WHERE ZagvarVarID = @var_id
    SELECT @src_id = MAX(v.ZagvarVarID)
    FROM tZagvarVar v
    WHERE v.ZagvarID = @zagvar_id
        AND (SELECT COUNT(*) FROM tZagvarColor c WHERE c.ZagvarVarID = v.ZagvarVarID) = @count
        AND NOT EXISTS (SELECT 1 FROM tZagvarColor c WHERE c.ZagvarVarID = v.ZagvarVarID AND c.percent_done IS NULL)
    IF @src_id IS NOT NULL
        UPDATE c SET percent_prog = s.percent_prog, percent_done = s.percent_done
        FROM tZagvarColor c
            INNER JOIN tZagvarColor s ON s.ZagvarVarID = @src_id
                AND (SELECT COUNT(*) FROM tZagvarColor x WHERE x.ZagvarVarID = @src_id AND x.ColorNumber <= s.ColorNumber)
                    = (SELECT COUNT(*) FROM tZagvarColor x WHERE x.ZagvarVarID = @var_id AND x.ColorNumber <= c.ColorNumber)
        WHERE c.ZagvarVarID = @var_id
    SELECT @var_id = MIN(v.ZagvarVarID)
    FROM tZagvarVar v
    WHERE v.ZagvarID = @zagvar_id AND v.ZagvarVarID > @var_id
        AND EXISTS (SELECT 1 FROM tZagvarColor c WHERE c.ZagvarVarID = v.ZagvarVarID AND c.percent_done IS NULL)
END
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'ZagvarColor', N'Загварын өнгө ба жин', N'b7d2e9c1-4a6f-4e38-8b15-2c9f6a3d0023', N'ZagvarColor.dll', NULL, N'1.0', 1, 1)
GO
