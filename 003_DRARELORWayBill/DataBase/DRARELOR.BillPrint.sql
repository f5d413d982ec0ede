-- Schema of DRARELOR.BillPrint.db (StartupPath\DataBase), written from the entity classes under src/Model and the SQL the code runs.
-- The start command creates the database from this file where it is missing.
-- No table of this database is read or written by the waybill client itself.
PRAGMA user_version = 1;
