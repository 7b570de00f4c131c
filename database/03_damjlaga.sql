-- Production steps (011_DamjlagaInfo), which refer to the step groups of 013.

CREATE TABLE tDamjlagaInfo (
    DamjlagaInfoID int IDENTITY(1,1) PRIMARY KEY,
    DamjlagaName nvarchar(100) NOT NULL,
    DamjlagaGroupID int NULL REFERENCES tDamjlagaGroup (DamjlagaGroupID),
    [Desc] nvarchar(100) NULL,
    NotInUseDate datetime NULL,
    IsNotTimeFromQuantity bit NOT NULL DEFAULT 0,
    IsChanarDamjlaga bit NOT NULL DEFAULT 0,
    IsAfterCost bit NOT NULL DEFAULT 0,
    IsCanIgnore bit NOT NULL DEFAULT 0,
    [Order] float NULL
)
GO
