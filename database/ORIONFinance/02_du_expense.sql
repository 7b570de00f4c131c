-- Stand-in data of the finance program: the yarn expenses from its unfinished production ("ДУ"),
-- which 008's direct move posts for the cards leaving knitting (the resource OF_SaveUtas_DU_Zarlaga
-- of the program): a document and its lines, a yarn colour's kilograms for each card.

CREATE TABLE Inv_DU_Expense (
    id int IDENTITY(1,1) PRIMARY KEY,
    doc_date datetime NOT NULL,
    description nvarchar(200) NULL,
    user_id int NULL,
    created_date datetime NOT NULL DEFAULT GETDATE()
)
GO

CREATE TABLE Inv_DU_Expense_Line (
    id int IDENTITY(1,1) PRIMARY KEY,
    expense_id int NOT NULL REFERENCES Inv_DU_Expense (id) ON DELETE CASCADE,
    card_no nvarchar(50) NULL,
    item_code nvarchar(50) NOT NULL,
    item_name nvarchar(100) NULL,
    quantity numeric(18, 3) NOT NULL
)
GO
