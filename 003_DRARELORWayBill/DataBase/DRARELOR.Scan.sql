-- Schema of DRARELOR.Scan.db (StartupPath\DataBase), written from the entity classes under src/Model and the SQL the code runs.
-- The start command creates the database from this file where it is missing.
CREATE TABLE IF NOT EXISTS [DRARELOR_PIC_SCAN] (
    [ID] VARCHAR2(200),
    [COMPUTER_ID] NUMBER(18,2),
    [SCAN_SITE] VARCHAR2(200),
    [CUSTOMER_NAME] VARCHAR2(200),
    [BL_LOCK] NUMBER(18,2),
    [MAN] VARCHAR2(200),
    [LOCK_DATE] DATE,
    [MAN_CODE] VARCHAR2(200),
    [BILL_CODE] VARCHAR2(200),
    [LOCK_USER] VARCHAR2(200),
    [BL_SIGN] NUMBER(18,2),
    [PDA_CODE] VARCHAR2(200),
    [SCAN_DATE] DATE,
    [SCAN_SITE_ID] NUMBER(18,2),
    [DATA_FROM] VARCHAR2(200),
    [PIC_TYPE] NUMBER(18,2),
    [PHONE] VARCHAR2(200),
    [REGISTER_DATE] DATE,
    [SAVE_POS] VARCHAR2(200)
);
