-- The AI project import database: PDFs, their pages, and the members and connections read from them.
CREATE TABLE Pdfs (
    PK_ID INTEGER PRIMARY KEY,
    FileName NVARCHAR(400) NOT NULL,
    Name NVARCHAR(200),
    TimeStamp DATETIME NOT NULL,
    Type NUMERIC NOT NULL DEFAULT 0
);
CREATE TABLE Pages (
    PK_ID INTEGER PRIMARY KEY,
    FK_Pdf INT NOT NULL REFERENCES Pdfs (PK_ID),
    Page INT NOT NULL
);
CREATE TABLE Members (
    PK_ID INTEGER PRIMARY KEY,
    FK_Pdf INT NOT NULL REFERENCES Pdfs (PK_ID),
    FK_Page INT NOT NULL REFERENCES Pages (PK_ID),
    Type NVARCHAR(50),
    Shape NVARCHAR(50),
    StartX DECIMAL(18, 4) NOT NULL,
    StartY DECIMAL(18, 4) NOT NULL,
    StartZ DECIMAL(18, 4) NOT NULL,
    EndX DECIMAL(18, 4) NOT NULL,
    EndY DECIMAL(18, 4) NOT NULL,
    EndZ DECIMAL(18, 4) NOT NULL
);
CREATE TABLE Connections (
    PK_ID INTEGER PRIMARY KEY,
    FK_SupportingMember INT NOT NULL REFERENCES Members (PK_ID),
    Angle FLOAT NOT NULL,
    FK_LeftMember INT,
    FK_RightMember INT,
    FK_UpperLeftBrace INT,
    FK_LowerLeftBrace INT,
    FK_UpperRightBrace INT,
    FK_LowerRightBrace INT,
    X DECIMAL(18, 4) NOT NULL,
    Y DECIMAL(18, 4) NOT NULL,
    Z DECIMAL(18, 4) NOT NULL,
    Type NVARCHAR(50),
    NodeID INT
);
