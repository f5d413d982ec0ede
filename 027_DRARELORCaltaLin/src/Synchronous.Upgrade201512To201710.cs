/*
 * Brings local SQLite databases up to later schemas, with one static method per upgrade step. Each
 * step returns true on success, or false after logging any exception. Each step opens its own
 * helper on a database file beside the executable and runs its DDL or data statements in order.
 * Most steps then write a version string through BaseParameterManager on that same helper, so the
 * version is recorded only after every earlier statement in the step has succeeded.
 * CheckColumnExist lets a step add a column only when it is absent, which makes those additions
 * repeatable. No step uses a transaction, so a failure leaves the earlier statements of that step
 * applied.
 */
using DotNet.Business;
using DotNet.Utilities;
using System;
using System.Linq;
using System.Windows.Forms;

namespace DRARELOR.CaltaLin
{
  public partial class Synchronous
  {
    /// <summary>
    /// 2015.12.28数据升级
    /// </summary>
    public static bool Upgrade20151228()
    {
      // With Pooling=true connections are reused, and FailIfMissing=false lets the provider create
      // the file instead of failing when it is absent.
      string connection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
      // The {StartupPath} token becomes the executable's folder, so a folder of C:\App gives
      // C:\App/DataBase/DRARELOR.UserCenter.db.
      connection = connection.Replace("{StartupPath}", Application.StartupPath);
      // The using block disposes the helper on every exit path, including the early return from
      // the catch.
      using (IDbHelper helper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connection))
      {
        try
        {
          //处理转账方式
          helper.ExecuteNonQuery("DROP TABLE IF EXISTS [ItemsDrarelorCurrencyTransfer];");
          // The table is dropped just before and rebuilt rather than altered, so any rows it held
          // are discarded each time this step runs; ON CONFLICT REPLACE on the Id key makes a
          // later insert with an existing Id overwrite that row.
          helper.ExecuteNonQuery(@"CREATE TABLE [ItemsDrarelorCurrencyTransfer] (
                                               [Id] decimal(22,0) NOT NULL, 
                                               [ItemCode] TEXT(20), 
                                               [ItemName] TEXT(30) NOT NULL, 
                                               [ItemValue] TEXT(20), 
                                               [Enabled] INTEGER NOT NULL, 
                                               [DeletionStateCode] INTEGER, 
                                               [SortCode] decimal(22,0), 
                                               [Description] TEXT(800), 
                                               [ModifiedOn] date, 
                                               CONSTRAINT [] PRIMARY KEY ([Id]) ON CONFLICT REPLACE);");
          // Removes the SYSTEMPARAMETER row whose PARAMETERID is this table's name, so no stored
          // parameter for the rebuilt table survives.
          helper.ExecuteNonQuery("DELETE FROM  [SYSTEMPARAMETER] WHERE [PARAMETERID] = 'ItemsDrarelorCurrencyTransfer';");

          //处理台帐收费
          if (!CheckColumnExist(helper, "BASEUSER", "COMPANYCode"))
          {
            // Runs only when the probe fails; SQLite accepts VARCHAR2 as a declared type name and
            // matches identifiers without regard to case, so the probe for COMPANYCode finds this
            // column on a later run.
            helper.ExecuteNonQuery("alter table BASEUSER add COMPANYCode VARCHAR2(50)");
          }
          //处理完成更新一下数据库的版本号
          BaseParameterManager manager = new BaseParameterManager(helper, BaseSystemInfo.UserInfo);
          // Reached only if every statement above succeeded, because any exception jumps to the
          // catch.
          manager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.12.28");

          helper.Dispose();
          helper.Close();
        }
        catch (Exception ex)
        {
          // The failure is logged and reported as false; statements that already ran stay applied
          // because no transaction wraps them.
          LogUtil.WriteException(ex);
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// 2016.01.18数据升级
    /// </summary>
    public static bool Upgrade20160118()
    {
      // Targets the same UserCenter file as the 2015.12.28 step.
      string connection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
      connection = connection.Replace("{StartupPath}", Application.StartupPath);
      using (IDbHelper helper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connection))
      {
        // Three databases are touched in order: UserCenter, then Scan, then Backup; the version is
        // written only after all three succeed.
        try
        {
          //台单删除表
          helper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS [DRARELOR_WANTED_BILL] (
                                              [ID] NVARCHAR2(38), 
                                              [BILL_CODE] NVARCHAR2(20) NOT NULL, 
                                              [CREATE_DATE] DATE NOT NULL DEFAULT (datetime('now', 'localtime')), 
                                              [SEND_CODE] VARCHAR2(20), 
                                              [SEND_NAME] VARCHAR2(64), 
                                              [SEND_ID] VARCHAR2(20), 
                                              [STATUS] NUMBER(2,0) NOT NULL DEFAULT 0, 
                                              CONSTRAINT [] PRIMARY KEY ([ID]) ON CONFLICT REPLACE);");

          //终端扫描数据交接表
          string scanConnection = "Data Source={StartupPath}/DataBase/DRARELOR.Scan.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
          scanConnection = scanConnection.Replace("{StartupPath}", Application.StartupPath);
          // The scan database gets its own helper, nested so that the outer UserCenter helper
          // stays open for the version write that follows.
          using (IDbHelper scanHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, scanConnection))
          {
            try
            {
              // BILL_CODE is the primary key with ON CONFLICT REPLACE, so a second row for the
              // same bill code replaces the first; IF NOT EXISTS leaves an existing table and its
              // data untouched.
              scanHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS [DRARELOR_SCAN_RETURN] (
                                                      [BILL_CODE] VARCHAR2(20) NOT NULL ON CONFLICT REPLACE, 
                                                      [SCAN_MAN_CODE] VARCHAR2(20 ) NOT NULL, 
                                                      [SCAN_MAN] VARCHAR2(30 ) NOT NULL, 
                                                      [SCAN_SITE] VARCHAR2(30 ) NOT NULL, 
                                                      [SCAN_SITE_ID] NUMBER(10,0) NOT NULL, 
                                                      [SCAN_SITE_CODE] VARCHAR2(20) NOT NULL, 
                                                      [SCAN_DATE] DATE NOT NULL, 
                                                      CONSTRAINT [sqlite_autoindex_DRARELOR_SCAN_RETURN_1] PRIMARY KEY ([BILL_CODE]) ON CONFLICT REPLACE);");
              scanHelper.Dispose();
              scanHelper.Close();
            }
            catch (Exception ex)
            {
              LogUtil.WriteException(ex);
              // Returning here skips the Backup table and the version write, while the
              // DRARELOR_WANTED_BILL table created above remains; both using blocks still dispose
              // their helpers.
              return false;
            }
          }
          //扫描备份库新增表
          string backConnection = "Data Source={StartupPath}/DataBase/DRARELOR.Backup.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
          backConnection = backConnection.Replace("{StartupPath}", Application.StartupPath);
          using (IDbHelper backHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, backConnection))
          {
            try
            {
              // Unlike the scan copy, this backup table declares no key, so the same bill code can
              // be stored many times.
              backHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS [DRARELOR_SCAN_RETURN] (
                                                      [BILL_CODE] VARCHAR2(20 ) NOT NULL, 
                                                      [SCAN_MAN_CODE] VARCHAR2(20 ) NOT NULL, 
                                                      [SCAN_MAN] VARCHAR2(30 ) NOT NULL, 
                                                      [SCAN_SITE] VARCHAR2(30 ) NOT NULL, 
                                                      [SCAN_SITE_ID] NUMBER(10,0) NOT NULL, 
                                                      [SCAN_SITE_CODE] VARCHAR2(20) NOT NULL, 
                                                      [SCAN_DATE] DATE NOT NULL);");
              backHelper.Dispose();
              backHelper.Close();
            }
            catch (Exception ex)
            {
              LogUtil.WriteException(ex);
              return false;
            }
          }
          //处理完成更新一下数据库的版本号
          BaseParameterManager manager = new BaseParameterManager(helper, BaseSystemInfo.UserInfo);
          // Written through the outer UserCenter helper, not through the Scan or Backup helpers.
          manager.SetParameter("User", "DBVersion", "Synchronous", "5.2016.01.18");

          helper.Dispose();
          helper.Close();
        }
        catch (Exception ex)
        {
          LogUtil.WriteException(ex);
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// 第三方揽件栏
    /// </summary>
    public static bool Upgrade20160527()
    {
      // Uses the connection held by DrarelorDataBaseUtil rather than a path built here, and the
      // version parameter is written into that same database.
      using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DRARELOR.WayBill.Utilities.DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
      {
        try
        {
          // Without IF NOT EXISTS this statement throws when the table already exists, so a
          // repeated run ends in the catch and returns false without writing the version; the
          // composite key allows one row per bill code and PIC_TYPE pair.
          dbHelper.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_ORDER_THIRD_BILL] 
                                            (
                                                [BILL_CODE] TEXT(40) NOT NULL,
                                                [PIC_TYPE] INTEGER NOT NULL,
                                                [BL_STATUS] INTEGER NOT NULL,
                                                [UPLOAD_ON] date NULL,
                                                [BILL_TYPE] INTEGER NULL,
                                                [SPEED_LEVEL] INTEGER NULL,
                                                [SEND_SITE] TEXT(40) NULL,
                                                [SEND_SITE_ID] INTEGER NULL,
                                                [SEND_PROVINCE] TEXT(40) NULL,
                                                [SEND_PROVINCE_ID] INTEGER NULL,
                                                [CREATE_ON] date NOT NULL,
                                                [CREATE_USER_ID] TEXT(40) NULL,
                                                [CREATE_BY] TEXT(40) NULL,
                                                [MODIFY_ON] date NULL,
                                                [MODIFY_USER_ID] TEXT(40) NULL,
                                                [MODIFY_BY] TEXT(40) NULL,
                                                PRIMARY KEY ([BILL_CODE],[PIC_TYPE]) 
                                            )");

          BaseParameterManager manager = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
          manager.SetParameter("User", "DBVersion", "Synchronous", "5.2016.05.27");

          dbHelper.Dispose();
          dbHelper.Close();
        }
        catch (Exception ex)
        {
          // The failure is logged and reported as false.
          LogUtil.WriteException(ex);
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// 删除台帐收费绣州的数据
    /// </summary>
    public static bool Upgrade20160901()
    {
      string userConnection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
      userConnection = userConnection.Replace("{StartupPath}", Application.StartupPath);
      using (IDbHelper helper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userConnection))
      {
        try
        {
          // Deletes one fixed basearea row by id; if no row matches, the statement affects nothing
          // and the step still succeeds.
          helper.ExecuteNonQuery("delete from basearea  where id =9920220101");

          //处理完成更新一下数据库的版本号
          BaseParameterManager manager = new BaseParameterManager(helper, BaseSystemInfo.UserInfo);
          // The version is written only after the delete completes without error.
          manager.SetParameter("User", "DBVersion", "Synchronous", "5.2016.09.01");

          helper.Dispose();
          helper.Close();
        }
        catch (Exception ex)
        {
          LogUtil.WriteException(ex);
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// 车次信息
    /// </summary>
    public static bool Upgrade20171025()
    {
      // Opens the TruckWeight database file beside the executable.
      string scanConnection = "Data Source={StartupPath}/DataBase/DRARELOR.TruckWeight.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
      scanConnection = scanConnection.Replace("{StartupPath}", Application.StartupPath);
      using (IDbHelper scanHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, scanConnection))
      {
        try
        {
          // Each of the four columns is probed and added separately, so a run after a partial
          // failure adds only the ones still missing; ADD COLUMN appends each as nullable, leaving
          // existing rows with NULL.
          bool isExistColumn = CheckColumnExist(scanHelper, "DRARELOR_TRUCK", "DRIVER");
          if (!isExistColumn)
          {
            scanHelper.ExecuteNonQuery("ALTER TABLE DRARELOR_TRUCK ADD COLUMN DRIVER VARCHAR2(30);");
          }

          isExistColumn = CheckColumnExist(scanHelper, "DRARELOR_TRUCK", "PHONE");
          if (!isExistColumn)
          {
            scanHelper.ExecuteNonQuery("ALTER TABLE DRARELOR_TRUCK ADD COLUMN PHONE VARCHAR2(30);");
          }

          isExistColumn = CheckColumnExist(scanHelper, "DRARELOR_TRUCK", "ADDRESS");
          if (!isExistColumn)
          {
            scanHelper.ExecuteNonQuery("ALTER TABLE DRARELOR_TRUCK ADD COLUMN ADDRESS VARCHAR2(30);");
          }
          isExistColumn = CheckColumnExist(scanHelper, "DRARELOR_TRUCK", "IDENTITY_CARD");
          if (!isExistColumn)
          {
            scanHelper.ExecuteNonQuery("ALTER TABLE DRARELOR_TRUCK ADD COLUMN IDENTITY_CARD VARCHAR2(30);");
          }

          scanHelper.Dispose();
          scanHelper.Close();
        }
        catch (Exception ex)
        {
          // CheckColumnExist catches its own exceptions and returns false, so this catch sees only
          // failures of the ALTER statements or of the helper itself.
          LogUtil.WriteException(ex);
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Probes for a column by running a SELECT of it that can match no rows; the statement fails
    /// when the table or column is missing, and any exception, including a connection error, yields
    /// false. Example: (helper, "DRARELOR_TRUCK", "PHONE") runs SELECT [PHONE] FROM
    /// [DRARELOR_TRUCK] where 1&lt;&gt;1 and returns true only if that runs.
    /// </summary>
    public static bool CheckColumnExist(IDbHelper dbHelper, string tableName, string columnName)
    {
      try
      {
        // 1<>1 is never true, so no rows are read and only the validity of the names is tested.
        string sql = string.Format(" SELECT {0} FROM {1} where 1<>1 ", QuoteIdentifier(columnName), QuoteIdentifier(tableName));
        dbHelper.ExecuteNonQuery(sql);       
        return true;
      }
      catch (Exception ex)
      {
        return false;
      }
    }

    /// <summary>
    /// Wraps a name in square brackets for SQLite and doubles any ] inside it so that it cannot
    /// close the bracket early: a]b becomes [a]]b].
    /// </summary>
    private static string QuoteIdentifier(string name)
    {
      return "[" + name.Replace("]", "]]") + "]";
    }

  }
}
