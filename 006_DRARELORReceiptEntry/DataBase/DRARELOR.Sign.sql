-- Schema of DRARELOR.Sign.db (StartupPath\DataBase): the local receipts (DRARELOR_SIGNEntity) and the parameters that
-- VersionUpgrade and UploadSign keep there. DATA_STATE_CODE is the column VersionUpgrade.Upgrade520141022 adds.
-- The start command creates the database from this file where it is missing.
CREATE TABLE IF NOT EXISTS [DRARELOR_SIGN] (
    [ID] VARCHAR2(50),
    [BILL_CODE] VARCHAR2(30) NOT NULL,
    [RECORD_MAN] VARCHAR2(50),
    [SIGN_MAN] VARCHAR2(50),
    [RECORD_SITE] VARCHAR2(100),
    [RECORD_SITE_ID] NUMBER(10),
    [RECORD_SITE_CODE] VARCHAR2(20),
    [RECORD_MAN_CODE] VARCHAR2(20),
    [SIGN_DATE] DATE,
    [SIGN_TYPE] NUMBER(2),
    [PICTURE_PATH] VARCHAR2(300),
    [DATA_STATE] VARCHAR2(200),
    [DATA_STATE_CODE] NUMBER(2)
);
CREATE TABLE IF NOT EXISTS [BaseParameter] (
    [Id] VARCHAR2(50) PRIMARY KEY,
    [CategoryCode] VARCHAR2(50),
    [ParameterId] VARCHAR2(50),
    [ParameterCode] VARCHAR2(50),
    [ParameterContent] VARCHAR2(2000),
    [Worked] NUMBER(1) DEFAULT 0,
    [Enabled] NUMBER(1) DEFAULT 1,
    [DeletionStateCode] NUMBER(1) DEFAULT 0,
    [SortCode] INTEGER,
    [Description] VARCHAR2(200),
    [CreateOn] DATE,
    [CreateUserId] VARCHAR2(50),
    [CreateBy] VARCHAR2(50),
    [ModifiedOn] DATE,
    [ModifiedUserId] VARCHAR2(50),
    [ModifiedBy] VARCHAR2(50)
);
