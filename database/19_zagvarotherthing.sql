-- A model's accessories (004_ZagvarOtherThing). tZagvarOtherThing and vOtherThing are in
-- 06_otherthing.sql.

-- The accessories of model @ZagvarID with each material's unit, its latest price (vOtherThing: the
-- latest Date, then the highest id) as UnitCost, and TotalCost = UnitCost x Quantity.
CREATE PROCEDURE spLoadOneZagvarOtherThing
    @ZagvarID int
AS
SELECT
    zt.ZOTID,
    zt.ZagvarID,
    zt.OtherThingID,
    zt.Quantity,
    v.UnitName,
    v.Price UnitCost,
    v.Price * zt.Quantity TotalCost
FROM tZagvarOtherThing zt
    INNER JOIN vOtherThing v ON zt.OtherThingID = v.OtherThingID
WHERE zt.ZagvarID = @ZagvarID
ORDER BY zt.ZOTID
GO

-- Copies the accessories of model @CopyZagvarID to model @ZagvarID: the materials @ZagvarID
-- doesn't have yet, with their quantities; a material it has keeps its own quantity.
CREATE PROCEDURE spCopyOT_From_OtherZagvar
    @CopyZagvarID int,
    @ZagvarID int
AS
INSERT INTO tZagvarOtherThing (ZagvarID, OtherThingID, Quantity)
SELECT @ZagvarID, c.OtherThingID, c.Quantity
FROM tZagvarOtherThing c
WHERE c.ZagvarID = @CopyZagvarID
    AND NOT EXISTS (SELECT 1 FROM tZagvarOtherThing t WHERE t.ZagvarID = @ZagvarID AND t.OtherThingID = c.OtherThingID)
ORDER BY c.ZOTID
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'ZagvarOtherThing', N'Загварын туслах материал', N'e4b1c7a2-6d3f-4a85-9c20-1f8d3b5a0004', N'ZagvarOtherThing.dll', NULL, N'1.0', 1, 1)
GO
