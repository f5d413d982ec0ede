-- Schema of the scan client's local store AnyClient.db3, written from the SQL of BillInfoWriter/BillInfoReader,
-- SequenceDal and SortBillWriter/SortBillReader (SQLiteDataContext creates the TOLS tables itself).
-- SQLiteHelper runs it when it opens the file; every statement is "if not exists".
CREATE TABLE IF NOT EXISTS BillInfo (
    Id INTEGER NOT NULL PRIMARY KEY,
    Code VARCHAR(64),
    Kind INTEGER,
    Status INTEGER,
    Remark VARCHAR(500),
    Message VARCHAR(500),
    Time DATETIME,
    SaveTime DATETIME,
    CreateTime DATETIME DEFAULT (datetime('now', 'localtime'))
);
CREATE INDEX IF NOT EXISTS BillInfo_Code ON BillInfo (Code, Kind);
CREATE INDEX IF NOT EXISTS BillInfo_SaveTime ON BillInfo (SaveTime);
CREATE TABLE IF NOT EXISTS BillInfoDetail (
    Id INTEGER NOT NULL,
    BillInfoId INTEGER NOT NULL,
    COLUMN VARCHAR(64),
    VALUE VARCHAR(500),
    SaveTime DATETIME
);
CREATE INDEX IF NOT EXISTS BillInfoDetail_BillInfoId ON BillInfoDetail (BillInfoId);
-- The scan sequence continues above the largest stored bill Id.
CREATE VIEW IF NOT EXISTS sequence AS SELECT Id AS ID FROM BillInfo;
CREATE TABLE IF NOT EXISTS SortLineData (
    BillID INTEGER,
    Id INTEGER,
    Sequence INTEGER,
    Bill VARCHAR(64),
    Weight INTEGER,
    SortingLine VARCHAR(64),
    IsScanIn INTEGER,
    Source VARCHAR(64),
    Time DATETIME,
    msg VARCHAR(500),
    SortStatus INTEGER,
    ScanTime DATETIME
);
CREATE VIEW IF NOT EXISTS T_Sorting AS SELECT BillID AS BillId, Bill AS BillCode, * FROM SortLineData;
