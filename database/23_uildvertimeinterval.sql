-- The factory's output over time (015_UildverTimeInterval): the model segments and the quantities of
-- the cards moved into each workshop stage. The card moves are tCard_Move and tCard_Move_Line
-- (008), the cards' orders tZahialgaPlanList and tDotoodZahialga (005, 010).

-- A model segment; a name "Эр:Цамц" belongs to the short segment before the ':' ("Эр").
CREATE TABLE tZagvarSegment (
    id int IDENTITY(1,1) PRIMARY KEY,
    name nvarchar(100) NOT NULL UNIQUE
)
GO

ALTER TABLE tZagvar ADD ZagvarSegmentID int NULL REFERENCES tZagvarSegment (id)
GO

-- The quantities of the cards that reached a workshop stage from @date_start to @date_end (whole
-- days), per interval ('month': yyyy-MM, 'week': the Monday yyyy-MM-dd, 'day': yyyy-MM-dd), order,
-- stage, model group and segment. A stage is reached by a move into its workshop: knitted when the
-- card goes to sewing ('oyox'), sewn when it goes to finishing ('etses'), handed in at the store
-- ('nyrav'), or rejected or wound back ('other': 'rejected', 'orooson'). Orders of sample models
-- are left out; a NULL filter keeps all.
CREATE PROCEDURE spLoadUildverTimeInterval
    @date_start datetime,
    @date_end datetime,
    @interval_type varchar(10),
    @ZahialgaID int,
    @ZagvarSegmentID int,
    @SegmentNameShort nvarchar(50) = NULL,
    @ZagvarGroupID int,
    @TsehCode varchar(10) = NULL
AS
SELECT ZahialgaID, ZahDesc, TsehID, TsehName, ZagvarGroupID, GroupName, ZagvarSegmentID, SegmentName,
    SegmentNameShort, interval_name, SUM(Quantity) Quantity
FROM (
    SELECT ISNULL(dz.DotoodZahialgaID, 0) ZahialgaID, ISNULL(dz.[Desc], N'') ZahDesc, t.TsehID,
        CASE t.code WHEN 'oyox' THEN N'1. Сүлжсэн' WHEN 'etses' THEN N'2. Оёсон' WHEN 'nyrav' THEN N'3. Тушаасан'
            ELSE N'4. Акталсан/Ороосон' END TsehName,
        ISNULL(z.ZagvarGroupID, 0) ZagvarGroupID, ISNULL(g.GroupName, N'') GroupName,
        ISNULL(z.ZagvarSegmentID, 0) ZagvarSegmentID, ISNULL(s.name, N'') SegmentName,
        ISNULL(CASE WHEN CHARINDEX(':', s.name) > 0 THEN SUBSTRING(s.name, 1, CHARINDEX(':', s.name) - 1) ELSE s.name END, N'') SegmentNameShort,
        CASE @interval_type
            WHEN 'week' THEN CONVERT(varchar(10), DATEADD(day, -(DATEDIFF(day, '19000101', m.date_moved) % 7), m.date_moved), 120)
            WHEN 'day' THEN CONVERT(varchar(10), m.date_moved, 120)
            ELSE CONVERT(varchar(7), m.date_moved, 120) END interval_name,
        c.Quantity
    FROM tCard_Move m
        INNER JOIN tCard_Move_Line l ON l.move_id = m.id
        INNER JOIN tTseh t ON m.to_tseh_id = t.TsehID
        INNER JOIN tCard c ON l.CardID = c.CardID
        LEFT JOIN tCardProperty cp ON c.CardID = cp.CardID
        LEFT JOIN tZahialgaPlanList p ON c.ZPLID = p.ZPLID
        LEFT JOIN tDotoodZahialga dz ON p.ZahialgaID = dz.DotoodZahialgaID
        LEFT JOIN tZagvar z ON z.ZagvarID = ISNULL(cp.ZagvarID, p.ZagvarID)
        LEFT JOIN tZagvarGroup g ON z.ZagvarGroupID = g.ZagvarGroupID
        LEFT JOIN tZagvarSegment s ON z.ZagvarSegmentID = s.id
    WHERE t.code IN ('oyox', 'etses', 'nyrav', 'rejected', 'orooson')
        AND DATEDIFF(day, @date_start, m.date_moved) >= 0 AND DATEDIFF(day, m.date_moved, @date_end) >= 0
        AND ISNULL(dz.IsForEhZagvar, 0) = 0
        AND (@ZahialgaID IS NULL OR p.ZahialgaID = @ZahialgaID)
        AND (@ZagvarSegmentID IS NULL OR z.ZagvarSegmentID = @ZagvarSegmentID)
        AND (@ZagvarGroupID IS NULL OR z.ZagvarGroupID = @ZagvarGroupID)
        AND (@TsehCode IS NULL OR t.code = @TsehCode OR (@TsehCode = 'other' AND t.code IN ('rejected', 'orooson')))
) r
WHERE @SegmentNameShort IS NULL OR SegmentNameShort = @SegmentNameShort
GROUP BY ZahialgaID, ZahDesc, TsehID, TsehName, ZagvarGroupID, GroupName, ZagvarSegmentID, SegmentName, SegmentNameShort, interval_name
ORDER BY interval_name, ZahialgaID, TsehName
GO

INSERT INTO Rm_Module (ModuleName, ModuleNameMon, ModuleGuid, FileName, WritedBy, [Version], IsAdd, IsOperate)
VALUES (N'UildverTimeInterval', N'Сүлжих үйлдвэрийн гүйцэтгэл: График', N'5b8e2d47-9c1a-4f3e-a6d0-7e4c2b910015', N'UildverTimeInterval.dll', NULL, N'1.0', 1, 1)
GO
