-- User-centre name that the scale-scan forms (007) read the shifts (班次) under: the class box of FrmElectronicBalanceScan/
-- FrmHaseeBalanceScan/FrmHaseeRecWeighScan/FrmSiteFeeScan Load, UCHelper's class-code lookup, FrmImportExcel. The shells' sync
-- (ItemsDrarelorClassAgent, cyvavik.synchronous.itemsztoclass) keeps the shifts in ItemsDrarelorClass of the shell's schema
-- (011 DataBase/DRARELOR.UserCenter.sql, made first): this name reads that table.
CREATE VIEW IF NOT EXISTS [ITEMSZTOCLASS] AS SELECT * FROM [ItemsDrarelorClass];
