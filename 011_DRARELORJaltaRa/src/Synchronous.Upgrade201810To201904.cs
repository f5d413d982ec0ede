/*
 * Upgrades the local SQLite databases in place by adding columns, tables and indexes that a store
 * lacks. Most steps first query sqlite_master and skip work already done, so a repeat run leaves
 * finished changes alone. The scan database and its backup copy are usually upgraded one after the
 * other, each through its own IDbHelper from DbHelperFactory that a using block disposes. The
 * quote tables live in the user-center database. Most methods turn an exception into a false
 * result or a log entry, so a failure part way keeps earlier changes and skips later ones.
 * CheckColumnExist is a separate probe that reports whether a column can be selected.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DRARELOR.Scan.Utilities;
using DotNet.Utilities;


namespace DRARELOR.JaltaRa
{
    /// <summary>
    /// 此处用于同步本地代码成功后对数据库升级操作 
    /// </summary>
    public partial class Synchronous
    {
        /// <summary>
        /// 添加错误信息字段ON_ERROR_INFO升级脚本
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20190329()
        {
            // One try covers both databases. If any statement against the main scan database
            // throws, control jumps to the catch, and the backup database is not touched on that
            // call.
            try
            {
                // One string is reused for every check query and every ALTER, so each assignment
                // replaces the statement that ran before it.
                string strSQl = string.Empty;

                // The main scan database is done first. The helper is disposed when the using
                // block ends, before the backup database is opened.
                using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.MsSqlite, DrarelorDataBaseUtil.DrarelorScanSqliteConnection))
                {

                    #region 总部库
                    //添加退供库字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_HASEECOME' and sql like '%ON_ERROR_INFO%' ";
                    // The count is 1 when the stored CREATE text of the table already mentions the
                    // column. SQLite rewrites that text on ADD COLUMN, so after a first successful
                    // run the count is 1 and the ALTER is skipped. If the table does not exist the
                    // count is 0, the ALTER throws, and the method returns false.
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        // SQLite gives a VARCHAR2(500) column TEXT affinity and does not enforce
                        // the length. Rows that already exist read NULL in the new column.
                        strSQl = "alter table DRARELOR_SCAN_HASEECOME add column ON_ERROR_INFO VARCHAR2(500);";
                        dbHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加退供出库表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_HASEEREC' and sql like '%ON_ERROR_INFO%' ";
                    // Each block below follows the same check-then-alter pattern on another table.
                    // They run in order, so a throw in one leaves every later table without the
                    // column until the next call.
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_HASEEREC add column ON_ERROR_INFO VARCHAR2(500);";
                        dbHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加杂区到件表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_BALANCECOME' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_BALANCECOME add column ON_ERROR_INFO VARCHAR2(500);";
                        dbHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加网点到付件表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_SITEFEE' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_SITEFEE add column ON_ERROR_INFO VARCHAR2(500);";
                        dbHelper.ExecuteNonQuery(strSQl);
                    }

                    #endregion 总部库
                    #region 业务流程表

                    //添加到件表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_COME' and sql like '%ON_ERROR_INFO%' ";
                    // The flow tables follow the same pattern. An ALTER here runs only after all
                    // four earlier checks have passed.
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_COME add column ON_ERROR_INFO VARCHAR2(500);";
                        dbHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加派件表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_DISP' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_DISP add column ON_ERROR_INFO VARCHAR2(500);";
                        dbHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加收件表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_REC' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_REC add column ON_ERROR_INFO VARCHAR2(500);";
                        dbHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加发件表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_SEND' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_SEND add column ON_ERROR_INFO VARCHAR2(500);";
                        dbHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加装包表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_BAG' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_BAG add column ON_ERROR_INFO VARCHAR2(500);";
                        dbHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加卸包表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_UNBAG' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_UNBAG add column ON_ERROR_INFO VARCHAR2(500);";
                        dbHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加迟派表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_REMAIN' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_REMAIN add column ON_ERROR_INFO VARCHAR2(500);";
                        dbHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加自提表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_SELF' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_SELF add column ON_ERROR_INFO VARCHAR2(500);";
                        dbHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加退件表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_RETURN' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_RETURN add column ON_ERROR_INFO VARCHAR2(500);";
                        dbHelper.ExecuteNonQuery(strSQl);
                    }

                    #endregion 业务流程表

                }

                // The backup database gets the column on HASEECOME, HASEEREC, BALANCECOME,
                // SITEFEE, COME, DISP, REC, SEND and RETURN. BAG, UNBAG, REMAIN and SELF are not
                // in this list.
                using (IDbHelper dbBakHelper = DbHelperFactory.GetHelper(CurrentDbType.MsSqlite, DrarelorDataBaseUtil.DrarelorScanBakSqliteConnection))
                {

                    #region 总部库
                    //添加退供库字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_HASEECOME' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbBakHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_HASEECOME add column ON_ERROR_INFO VARCHAR2(500);";
                        dbBakHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加退供出库表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_HASEEREC' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbBakHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_HASEEREC add column ON_ERROR_INFO VARCHAR2(500);";
                        dbBakHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加杂区到件表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_BALANCECOME' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbBakHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_BALANCECOME add column ON_ERROR_INFO VARCHAR2(500);";
                        dbBakHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加网点到付件表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_SITEFEE' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbBakHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_SITEFEE add column ON_ERROR_INFO VARCHAR2(500);";
                        dbBakHelper.ExecuteNonQuery(strSQl);
                    }

                    #endregion 总部库
                    #region 业务流程表

                    //添加到件表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_COME' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbBakHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_COME add column ON_ERROR_INFO VARCHAR2(500);";
                        dbBakHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加派件表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_DISP' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbBakHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_DISP add column ON_ERROR_INFO VARCHAR2(500);";
                        dbBakHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加收件表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_REC' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbBakHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_REC add column ON_ERROR_INFO VARCHAR2(500);";
                        dbBakHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加发件表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_SEND' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbBakHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_SEND add column ON_ERROR_INFO VARCHAR2(500);";
                        dbBakHelper.ExecuteNonQuery(strSQl);
                    }


                    //添加退件表字段ON_ERROR_INFO
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_RETURN' and sql like '%ON_ERROR_INFO%' ";
                    if (Convert.ToInt32(dbBakHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_RETURN add column ON_ERROR_INFO VARCHAR2(500);";
                        dbBakHelper.ExecuteNonQuery(strSQl);
                    }

                    #endregion 业务流程表

                }
                // True means both databases were processed without any exception, whether or not a
                // column had to be added.
                return true;
            }
            catch (Exception)
            {
                // The exception is neither logged nor rethrown, so the caller sees only false.
                // Columns added before the failure stay, and a later call skips them through the
                // checks.
                return false;
            }

        }


        /// <summary>
        /// 重建报价主表升级脚本
        /// </summary>
        static void Upgrade20190409()
        {
            // The helper is obtained outside the try, so an exception from GetHelper reaches the
            // caller instead of being logged.
            using (IDbHelper dbBakHelper = DbHelperFactory.GetHelper(CurrentDbType.MsSqlite, DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection))
            {
                try
                {
                    // The order is rename, create, copy, drop. The old data must sit under a new
                    // name before a table called DRARELOR_QUOTE_MAIN can be created again. The old
                    // table must be dropped last, only after the copy has read it. There is no
                    // existence check, so a missing DRARELOR_QUOTE_MAIN, or a leftover
                    // DRARELOR_QUOTE_MAIN_OLD from an earlier run, makes this first statement throw.
                    string strSQl = " ALTER TABLE DRARELOR_QUOTE_MAIN RENAME TO DRARELOR_QUOTE_MAIN_OLD; ";

                    // The rename carries all existing rows over to DRARELOR_QUOTE_MAIN_OLD.
                    dbBakHelper.ExecuteNonQuery(strSQl);

                    // CREATEON defaults to the local time of the insert. The default is only used
                    // when an insert leaves CREATEON out, and the copy below always supplies it.
                    strSQl = @" create table DRARELOR_QUOTE_MAIN
                                (
                                  QUOTENAME      VARCHAR2(50) not null,
                                  ID              VARCHAR2(38) not null,
                                  USESITEID     NUMBER(10) not null,
                                  USESITE        VARCHAR2(30),
                                  FEETYPE        VARCHAR2(20) not null,
                                  FEETYPENAME   VARCHAR2(50),
                                  GOODSTYPE      VARCHAR2(20) not null,
                                  GOODSTYPENAME VARCHAR2(50),
                                  CLASSES         VARCHAR2(30) default 2 not null,
                                  CLASSESNAME    VARCHAR2(30) not null,
                                  LEASTPRICE     NUMBER(10, 2) default 0 not null,
                                  SENDAREAID    VARCHAR2(38) not null,
                                  DISPAREAID    VARCHAR2(38) not null,
                                  STARTDATE      BIGINT not null,
                                  ENDDATE        BIGINT not null,
                                  PRICESTATUS    NUMBER(1) default 1 not null,
                                  SORTNO         NUMBER(5) default 1 not null,
                                  STATUS          NUMBER(1) default 0 not null,
                                  REMARK          VARCHAR2(100),
                                  CREATERCODE    VARCHAR2(30) not null,
                                  CREATERNAME    VARCHAR2(20) not null,
                                  CREATERSITE    VARCHAR2(30) not null,
                                  CREATEON       DATE default (datetime('now','localtime')) not null,
                                  RESERVEVOL1    VARCHAR2(50),
                                  RESERVEVOL2    VARCHAR2(50),
                                  CONSTRAINT constraint_name PRIMARY KEY(ID)
                                ) ";

                    // If any step from here on throws, the catch logs it and returns. The data may then be
                    // left in DRARELOR_QUOTE_MAIN_OLD beside an empty or partly filled new table.
                    dbBakHelper.ExecuteNonQuery(strSQl);

                    // Both column lists have the same entries in the same order, so each selected
                    // value goes into the column at the same position. ID is the primary key of
                    // the new table, so two old rows with the same ID would make this insert
                    // throw.
                    strSQl = @" insert into DRARELOR_QUOTE_MAIN(
           QUOTENAME,
           ID,
           USESITEID,
           USESITE,
           FEETYPE,
           FEETYPENAME,
           GOODSTYPE,
           GOODSTYPENAME,
           CLASSES,
           CLASSESNAME,
           LEASTPRICE,
           SENDAREAID,
           DISPAREAID,
           STARTDATE,
           ENDDATE,
           PRICESTATUS,
           SORTNO,
           STATUS,
           REMARK,
           CREATERCODE,
           CREATERNAME,
           CREATERSITE,
           CREATERSITE,
           CREATEON,
           RESERVEVOL1,
           RESERVEVOL2)
select 
QUOTENAME,
           ID,
           USESITEID,
           USESITE,
           FEETYPE,
           FEETYPENAME,
           GOODSTYPE,
           GOODSTYPENAME,
           CLASSES,
           CLASSESNAME,
           LEASTPRICE,
           SENDAREAID,
           DISPAREAID,
           STARTDATE,
           ENDDATE,
           PRICESTATUS,
           SORTNO,
           STATUS,
           REMARK,
           CREATERCODE,
           CREATERNAME,
           CREATERSITE,
           CREATERSITE,
           CREATEON,
           RESERVEVOL1,
           RESERVEVOL2 from DRARELOR_QUOTE_MAIN_OLD";
                    // SQLite runs a single INSERT … SELECT statement atomically. If it throws, the
                    // new table keeps none of the copied rows.
                    dbBakHelper.ExecuteNonQuery(strSQl);


                    // The old table is dropped only after the copy statement has returned without
                    // throwing.
                    strSQl = @" drop table DRARELOR_QUOTE_MAIN_OLD ";
                    dbBakHelper.ExecuteNonQuery(strSQl);

                    // A void method has no result, so a caller cannot tell from the return whether
                    // the rebuild finished.
                    return;
                }
                catch (Exception mainException)
                {
                    // The exception is written to the log and not rethrown. The caller goes on as
                    // if the rebuild had completed.
                    LogUtil.WriteException(mainException);
                    return;
                }
            }
        }


        /// <summary>
        /// 补充收件表和问题件表增加重量字段
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20181031()
        {
            // Adds FACT_WEIGHT to HASEEREC, SITEFEE and PROBLEM, first in the main scan database
            // and then in the backup. The same sqlite_master text check makes each ALTER run at
            // most once per database.
            try
            {
                string strSQl = string.Empty;

                using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.MsSqlite, DrarelorDataBaseUtil.DrarelorScanSqliteConnection))
                {
                    #region 业务流程表
                    //添加实际重量收件表FACT_WEIGHT
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_HASEEREC' and sql like '%FACT_WEIGHT%' ";
                    // The count is 0 both when the column is absent and when the table does not
                    // exist. In the second case the ALTER throws and the method returns false.
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        // DECIMAL(10, 2) gets NUMERIC affinity in SQLite, and neither the
                        // precision nor the scale is enforced. Existing rows read NULL.
                        strSQl = "alter table DRARELOR_SCAN_HASEEREC add column FACT_WEIGHT DECIMAL(10, 2);";

                        dbHelper.ExecuteNonQuery(strSQl);
                    }
                    //添加实际重量ZTO_SCAN_SITEFEE
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_SITEFEE' and sql like '%FACT_WEIGHT%' ";
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_SITEFEE add column FACT_WEIGHT DECIMAL(10, 2);";

                        dbHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加实际重量ZTO_PROBLEM
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_PROBLEM' and sql like '%FACT_WEIGHT%' ";
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_PROBLEM add column FACT_WEIGHT DECIMAL(10, 2);";

                        dbHelper.ExecuteNonQuery(strSQl);
                    }

                    #endregion
                }

                // The backup database gets the same three columns in the same order, so both
                // stores end with the same shape when the method returns true.
                using (IDbHelper dbBakHelper = DbHelperFactory.GetHelper(CurrentDbType.MsSqlite, DrarelorDataBaseUtil.DrarelorScanBakSqliteConnection))
                {
                    #region 业务流程表
                    //添加实际重量收件表FACT_WEIGHT
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_HASEEREC' and sql like '%FACT_WEIGHT%' ";
                    if (Convert.ToInt32(dbBakHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_HASEEREC add column FACT_WEIGHT DECIMAL(10, 2);";

                        dbBakHelper.ExecuteNonQuery(strSQl);
                    }
                    //添加实际重量ZTO_SCAN_SITEFEE
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_SITEFEE' and sql like '%FACT_WEIGHT%' ";
                    if (Convert.ToInt32(dbBakHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_SITEFEE add column FACT_WEIGHT DECIMAL(10, 2);";

                        dbBakHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加实际重量ZTO_PROBLEM
                    strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_PROBLEM' and sql like '%FACT_WEIGHT%' ";
                    if (Convert.ToInt32(dbBakHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_PROBLEM add column FACT_WEIGHT DECIMAL(10, 2);";

                        dbBakHelper.ExecuteNonQuery(strSQl);
                    }
                    #endregion
                }
                // True only after all six checks, three per database, completed without an
                // exception.
                return true;
            }
            catch (Exception)
            {
                // The exception is swallowed. Any column already added stays, and a rerun skips
                // it.
                return false;
            }

        }
        /// <summary>
        /// 20181115 给收件校验增加字段REAL_NAME_STATUS
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20181112()
        {
            // Adds REAL_NAME_STATUS to DRARELOR_SCAN_REC in the main scan database and then in the
            // backup, each time only when the stored table text does not mention it.
            try
            {
                string strSQl = string.Empty;

                using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.MsSqlite, DrarelorDataBaseUtil.DrarelorScanSqliteConnection))
                {
                    #region 业务流程表
                    //添加REAL_NAME_STATUS收件表
                     strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_REC' and sql like '%REAL_NAME_STATUS%' ";
                    // If the main database throws here, the catch returns false before the backup
                    // database is opened.
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        // VARCHAR2(10) has TEXT affinity, and SQLite does not cut off longer
                        // values. Existing rows read NULL.
                        strSQl = "alter table DRARELOR_SCAN_REC add column REAL_NAME_STATUS VARCHAR2(10);";

                        dbHelper.ExecuteNonQuery(strSQl);
                    }
                    #endregion
                }

                using (IDbHelper dbBakHelper = DbHelperFactory.GetHelper(CurrentDbType.MsSqlite, DrarelorDataBaseUtil.DrarelorScanBakSqliteConnection))
                {
                    #region 业务流程表
                     strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_REC' and sql like '%REAL_NAME_STATUS%' ";
                    // Same check as in the main database. This one runs only if the main database
                    // finished without throwing.
                    if (Convert.ToInt32(dbBakHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "alter table DRARELOR_SCAN_REC add column REAL_NAME_STATUS VARCHAR2(10);";

                        dbBakHelper.ExecuteNonQuery(strSQl);
                    }
                    #endregion
                }
                // True when both databases now have the column, whether it was added here or was
                // already there.
                return true;
            }
            catch (Exception)
            {
                // False covers a missing table, a failed connection or a failed ALTER alike.
                return false;
            }

        }

        /// <summary>
        /// 运单报价类区域类升级脚本
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade20190226()
        {
            // Creates four quote tables in the user-center database, each only when no object of
            // that name exists yet. Each table gets its own helper and using block.
            try
            {
                string strSQl = string.Empty;

                using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.MsSqlite, DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection))
                {

                    //账户类总部库
                    //DRARELOR_QUOTE_MAIN

                    strSQl = @"select count(1) from sqlite_master where name='DRARELOR_QUOTE_MAIN' ";
                    // The check matches on name only, with no type filter, so any schema object
                    // named DRARELOR_QUOTE_MAIN counts. An existing table is left untouched,
                    // whatever its columns are.
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        // CLASSES has TEXT affinity, so its default 2 is stored as the text '2'.
                        // CREATEON defaults to the local time as text such as 2019-02-26 08:30:00.
                        // The default applies only when an insert leaves the column out.
                        strSQl = @" create table DRARELOR_QUOTE_MAIN
                                (
                                  QUOTENAME      VARCHAR2(50) not null,
                                  ID              VARCHAR2(38) not null,
                                  USESITEID     NUMBER(10) not null,
                                  USESITE        VARCHAR2(30),
                                  FEETYPE        VARCHAR2(20) not null,
                                  FEETYPENAME   VARCHAR2(50),
                                  GOODSTYPE      VARCHAR2(20) not null,
                                  GOODSTYPENAME VARCHAR2(50),
                                  CLASSES         VARCHAR2(30) default 2 not null,
                                  CLASSESNAME    VARCHAR2(30) not null,
                                  LEASTPRICE     NUMBER(10,2) default 0 not null,
                                  SENDAREAID    VARCHAR2(38) not null,
                                  DISPAREAID    VARCHAR2(38) not null,
                                  STARTDATE      BIGINT not null,
                                  ENDDATE        BIGINT not null,
                                  PRICESTATUS    NUMBER(1) default 1 not null,
                                  SORTNO         NUMBER(5) default 1 not null,
                                  STATUS          NUMBER(1) default 0 not null,
                                  REMARK          VARCHAR2(100),
                                  CREATERCODE    VARCHAR2(30) not null,
                                  CREATERNAME    VARCHAR2(20) not null,
                                  CREATERSITE    VARCHAR2(30) not null,
                                  CREATEON       DATE default (datetime('now','localtime')) not null,
                                  RESERVEVOL1    VARCHAR2(50),
                                  RESERVEVOL2    VARCHAR2(50),
                                  CONSTRAINT constraint_name PRIMARY KEY (ID)
                                ) ";

                        dbHelper.ExecuteNonQuery(strSQl);
                    }
                }

                // A new helper is opened for each table. The previous one has already been
                // disposed, so only one helper is open at a time.
                using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.MsSqlite, DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection))
                {

                    //账户类总部库
                    //DRARELOR_QUOTE_FORMULA

                    strSQl = @"select count(1) from sqlite_master where name='DRARELOR_QUOTE_FORMULA' ";
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        // ID is NUMBER(20), not INTEGER, so it is not a rowid alias and is not
                        // filled in automatically. Together with not null, this means every insert
                        // must supply it.
                        strSQl = @" create table DRARELOR_QUOTE_FORMULA
                                    (
                                      ID                  NUMBER(20) not null,
                                      QUOTEID             VARCHAR2(38) not null,
                                      STARTWEIGHT         text,
                                      ENDWEIGHT           text,
                                      BLWEIGHT            text,
                                      WEIGHTTYPE          text,
                                      CARRIESNUMBER       text,
                                      DISCARDSNUMBER      text,
                                      PRICETYPE           text,
                                      FIRSTPRICE         text,
                                      WEIGHTPRICE         text,
                                      PIECEPRICE          text,
                                      CONTINUEDPRICE      text,
                                      CALCULATEEXPRESSION VARCHAR2(50),
                                      CONDITIONEXPRESSION VARCHAR2(30),
                                      MUTILYVALUE         text,
                                      ADDVALUE            text,
                                      STATUS              NUMBER(1) default 0 not null,
                                      CREATERNAME         VARCHAR2(30) not null,
                                      CREATERCODE         VARCHAR2(30) not null,
                                      CREATERSITE         VARCHAR2(30) not null,
                                      CREATEON            text default (datetime('now','localtime')) not null,
                                      RESERVEVOL1         VARCHAR2(50),
                                      RESERVEVOL2         VARCHAR2(50),
                                      PRICETNAME          VARCHAR2(50),
                                      WEIGHTTNAME         VARCHAR2(50),
                                      DISCOUNTRATE        text,
                                      CONSTRAINT constraint_name PRIMARY KEY (ID)
                                    ) ";

                        dbHelper.ExecuteNonQuery(strSQl);
                    }
                }

                using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.MsSqlite, DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection))
                {

                    //账户类总部库
                    //DRARELOR_QUOTE_AREAS

                    strSQl = @"select count(1) from sqlite_master where name='DRARELOR_QUOTE_AREAS' ";
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        // AREAS uses a VARCHAR2(38) text ID as its primary key, and SUBAREA points
                        // to it through its AREAID column.
                        strSQl = @"create table DRARELOR_QUOTE_AREAS
                                (
                                  ID            VARCHAR2(38) not null,
                                  AREANAME     VARCHAR2(100),
                                  USESITENAME VARCHAR2(30),
                                  USESITEID   NUMBER(10) not null,
                                  AREATYPE     NUMBER(2) not null,
                                  REMARK        VARCHAR2(50),
                                  CREATERCODE  VARCHAR2(30) not null,
                                  CREATERNAME  VARCHAR2(20),
                                  CREATEON     DATE default (datetime('now','localtime')) not null,
                                  RESERVEVOL1  VARCHAR2(50),
                                  RESERVEVOL2  VARCHAR2(50),
                                  STATUS        NUMBER(2) default 0 not null,
                                  CONSTRAINT constraint_name PRIMARY KEY (ID)
                                ) ";

                        dbHelper.ExecuteNonQuery(strSQl);
                    }
                }

                using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.MsSqlite, DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection))
                {

                    //账户类总部库
                    //DRARELOR_QUOTE_SUBAREA

                    strSQl = @"select count(1) from sqlite_master where name='DRARELOR_QUOTE_SUBAREA' ";
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        // A throw in any of the four creates skips the tables after it. A rerun
                        // creates only the tables still missing.
                        strSQl = @"create table DRARELOR_QUOTE_SUBAREA
                                (
                                  ID           NUMBER(20) not null,
                                  AREAID      VARCHAR2(38) not null,
                                  ITEMID      NUMBER(10) not null,
                                  ITEMNAME    VARCHAR2(50) not null,
                                  STATUS       NUMBER(2) default 0 not null,
                                  USESITEID  NUMBER(10) not null,
                                  CREATEON    DATE default (datetime('now','localtime')) not null,
                                  CREATERCODE VARCHAR2(50) not null,
                                  CREATERNAME VARCHAR2(50),
                                  RESERVEVOL1 VARCHAR2(50),
                                  RESERVEVOL2 VARCHAR2(50),
                                  CONSTRAINT constraint_name PRIMARY KEY (ID)
                                ) ";

                        dbHelper.ExecuteNonQuery(strSQl);
                    }
                }
                // True only when every check and create completed without throwing.
                return true;
            }
            catch (Exception)
            {
                // Nothing is logged, and tables created before the failure stay in place.
                return false;
            }
        }

        /// <summary>
        /// 收件表和退供出库表添加运单号索引升级脚本
        /// </summary>
        public static void Upgrade20190410()
        {
            //备库
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.MsSqlite, DrarelorDataBaseUtil.DrarelorScanBakSqliteConnection))
            {
                // The backup database is done first in its own try, so a failure there is logged
                // and the main database is still attempted.
                try
                {
                    //添加收件表索引
                    string strSQl = " select count(1) from sqlite_master where type='index' and name = 'REC_INDEX' ";

                    // This check looks only at indexes named REC_INDEX, on whatever table they
                    // are.
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        // Indexing BILL_CODE lets SQLite find rows by bill code without scanning
                        // the whole table. If the table or the column is missing, this throws and
                        // HASEEREC_INDEX is not attempted in this database.
                        strSQl = "create  INDEX REC_INDEX on DRARELOR_SCAN_REC(BILL_CODE);";
                        dbHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加退供出库表索引
                    strSQl = " select count(1) from sqlite_master where type='index' and name = 'HASEEREC_INDEX' ";

                    // This check is reached only if REC_INDEX already existed or was created
                    // without error.
                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "create  INDEX HASEEREC_INDEX on DRARELOR_SCAN_HASEEREC(BILL_CODE);";
                        dbHelper.ExecuteNonQuery(strSQl);
                    }
                }
                catch (Exception mainException)
                {
                    // The exception is logged and not rethrown, so the method goes on to the main
                    // database.
                    LogUtil.WriteException(mainException);
                }
            }

            //主库
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.MsSqlite, DrarelorDataBaseUtil.DrarelorScanSqliteConnection))
            {
                // The main database repeats the same two index checks, in a try that is separate
                // from the backup's.
                try
                {
                    //添加收件表索引
                    string strSQl = " select count(1) from sqlite_master where type='index' and name = 'REC_INDEX' ";

                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "create  INDEX REC_INDEX on DRARELOR_SCAN_REC(BILL_CODE);";
                        dbHelper.ExecuteNonQuery(strSQl);
                    }

                    //添加退供出库表索引
                    strSQl = " select count(1) from sqlite_master where type='index' and name = 'HASEEREC_INDEX' ";

                    if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                    {
                        strSQl = "create  INDEX HASEEREC_INDEX on DRARELOR_SCAN_HASEEREC(BILL_CODE);";
                        dbHelper.ExecuteNonQuery(strSQl);
                    }
                }
                catch (Exception mainException)
                {
                    // Logged only. The void method gives the caller no sign that an index is
                    // missing.
                    LogUtil.WriteException(mainException);
                }
            }
        }

        /// <summary>
        /// 退供出库添加体积重字段脚本
        /// </summary>
        static void Upgrade20190415()
        {

            //主库
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.MsSqlite, DrarelorDataBaseUtil.DrarelorScanSqliteConnection))
            {
                //添加退供出库表字段VOLUME_WEIGHT
                string strSQl = "select count(1) from sqlite_master where name='DRARELOR_SCAN_HASEEREC' and sql like '%VOLUME_WEIGHT%' ";
                // Only the main scan database is changed, and there is no try. A failed check or
                // ALTER throws straight to the caller.
                if (Convert.ToInt32(dbHelper.ExecuteScalar(strSQl)) == 0)
                {
                    // In SQLite, the DEFAULT 0 on ADD COLUMN also applies to existing rows, so
                    // they read 0 instead of NULL.
                    strSQl = "alter table DRARELOR_SCAN_HASEEREC add column VOLUME_WEIGHT DECIMAL(10, 2) DEFAULT 0;";
                    dbHelper.ExecuteNonQuery(strSQl);
                }
            }
        }


        /// <summary>
        /// 检查字段名是否存在，存在则返回True
        /// </summary>
        /// <param name="dbHelper">连接串</param>
        /// <param name="tableName">表名</param>
        /// <param name="columnName">字段名</param>
        /// <returns></returns>
        public static bool CheckColumnExist(IDbHelper dbHelper, string tableName, string columnName)
        {
            // False means the column could not be selected, for any reason: a rejected name, a
            // missing table or column, or a connection error.
            try
            {
                // The names are placed into SQL text, so anything other than letters, digits,
                // underscores and dots is turned down before a query is built.
                if (!IsPlainIdentifier(tableName) || !IsPlainIdentifier(columnName))
                {
                    return false;
                }
                // Example: DRARELOR_SCAN_REC and BILL_CODE give " SELECT BILL_CODE FROM
                // DRARELOR_SCAN_REC where 1<>1 ". The condition is always false, so no rows are
                // read, but SQLite still resolves every name.
                string strSQl = string.Format(" SELECT {0} FROM {1} where 1<>1 ", columnName, tableName);
                // SQLite raises "no such column" or "no such table" while preparing the statement,
                // and that exception leads to the false result.
                dbHelper.ExecuteNonQuery(strSQl);
                // Reaching this line means both names resolved, so the column exists.
                return true;
            }
            catch (Exception)
            {
                // Every exception counts as "column absent", so a connection failure cannot be
                // told apart from a missing column.
                return false;
            }
        }

        /// <summary>
        /// 仅允许字母、数字、下划线和点组成的表名或字段名
        /// </summary>
        private static bool IsPlainIdentifier(string name)
        {
            // Null and empty names fail here. The dot is allowed so a schema-qualified name such
            // as main.DRARELOR_SCAN_REC passes; a space, quote or semicolon does not.
            return !string.IsNullOrEmpty(name) && Regex.IsMatch(name, @"^[A-Za-z0-9_\.]+$");
        }
    }
}
