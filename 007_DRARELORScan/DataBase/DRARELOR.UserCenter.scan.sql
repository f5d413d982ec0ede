-- User-centre table that the scale-scan forms (007) read besides the shell's schema (011 DataBase/DRARELOR.UserCenter.sql):
-- the shifts (班次) listed in the scan forms' class box (FrmElectronicBalanceScan/FrmHaseeBalanceScan/FrmHaseeRecWeighScan/
-- FrmSiteFeeScan Load, UCHelper class-code lookup). Same item-table shape as the shell's other ITEMS* tables.
CREATE TABLE IF NOT EXISTS [ITEMSZTOCLASS]
    (
    [ID] NUMBER(10,0) NOT NULL ,
    [PARENTID] NUMBER(10,0),
    [ITEMCODE] VARCHAR2(20 ),
    [ITEMNAME] VARCHAR2(30 ) NOT NULL ,
    [ITEMVALUE] VARCHAR2(20 ),
    [ALLOWEDIT] NUMBER(1,0) DEFAULT 1 NOT NULL ,
    [ALLOWDELETE] NUMBER(1,0) DEFAULT 1 NOT NULL ,
    [ISPUBLIC] NUMBER(1,0) DEFAULT 1 NOT NULL ,
    [ENABLED] NUMBER(1,0) DEFAULT 1 NOT NULL ,
    [DELETIONSTATECODE] NUMBER(1,0) DEFAULT 0,
    [SORTCODE] NUMBER(10,0),
    [DESCRIPTION] VARCHAR2(800 ),
    [CREATEON] DATE,
    [CREATEUSERID] VARCHAR2(50 ),
    [CREATEBY] VARCHAR2(50 ),
    [MODIFIEDON] DATE,
    [MODIFIEDUSERID] VARCHAR2(50 ),
    [MODIFIEDBY] VARCHAR2(50 )
    );
