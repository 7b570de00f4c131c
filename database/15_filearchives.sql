-- The file archives the program is joined to (003 reads whether archive 1 is set up: then its
-- archive folder can no longer be changed).

CREATE TABLE FOnlineFileArchives (
    FOnlineFileArchivesId int NOT NULL PRIMARY KEY
)
GO
