/*
 * Brings the truck-weight SQLite schema up to the columns this build expects and records the
 * schema version in the BaseParameter table. Upgarde reads the stored version through
 * CheckVersion, decides which columns to ensure, and adds each missing one through
 * Upgrade620160526. That method first asks CheckColumnExist whether the column is already there
 * and runs an ALTER TABLE only if it is not, so repeating a step is harmless. Any failing step
 * ends Upgarde with an error message before the version is written; otherwise Upgarde writes
 * Version and returns an empty string.
 */
using DotNet.Business;
using DotNet.Utilities;
using System;
using System.Text.RegularExpressions;

namespace DRARELOR.TruckWeight.Utilities
{
    sealed class VersionUpgrade
    {
        #region IDbHelper sqliteHelper
        /// <summary>
        /// System.Version parses this as major 6, minor 2017, build 10, revision 23 for the
        /// comparison in Upgarde; it is also the value written back after a successful run.
        /// </summary>
        private static readonly string Version = "6.2017.10.23";

        /// <summary>
        /// Reads the DBVersion parameter written by Upgarde's final SetParameter call; Upgarde
        /// treats null or empty as a database that has never recorded a version.
        /// </summary>
        public static string CheckVersion()
        {
            var bll = new BaseParameterManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection), BaseSystemInfo.UserInfo, "BaseParameter");
            return bll.GetParameter("BaseParameter", "User", "DBVersion", "Synchronous");
        }
        /// <summary>
        /// Returns String.Empty on success or a user-facing failure message. Steps run in a fixed
        /// order, and the first failure returns at once, leaving columns added so far in place and
        /// the stored version unchanged.
        /// </summary>
        public static string Upgarde()
        {
            string strversion = CheckVersion();
            // With no version recorded, the first ten columns are checked here before calling
            // Upgrade620160526, which repeats the check. The last four steps of this branch rely
            // on that method's own check alone.
            if (string.IsNullOrEmpty(strversion))
            {
                if (!CheckColumnExist("DRARELOR_TRUCK_TARE", "TARE_TYPE"))
                {
                    //新增物料类型列
                    if (!Upgrade620160526("DRARELOR_TRUCK_TARE", "TARE_TYPE"))
                    {
                        return "升级失败，请联系客服处理。";
                    }
                }

                if (!CheckColumnExist("DRARELOR_TRUCK_TARE", "TARE_TYPE_NAME"))
                {
                    //新增物料类型名称列
                    if (!Upgrade620160526("DRARELOR_TRUCK_TARE", "TARE_TYPE_NAME") )
                    {
                        return "升级失败，请联系客服处理。";
                    }
                }

                if (!CheckColumnExist("DRARELOR_TRUCK_TARE", "TRUCK_CAR_TYPE"))
                {
                    if (!Upgrade620160526("DRARELOR_TRUCK_TARE", "TRUCK_CAR_TYPE"))
                    {
                        return "升级失败，请联系客服处理。";
                    }
                }
                if (!CheckColumnExist("DRARELOR_TRUCK_TARE", "IS_TRAILER"))
                {
                    if (!Upgrade620160526("DRARELOR_TRUCK_TARE", "IS_TRAILER"))
                    {
                        return "升级失败，请联系客服处理。";
                    }
                }
               



                if (!CheckColumnExist("DRARELOR_TRUCK", "DRIVER"))
                {
                    if (!Upgrade620160526("DRARELOR_TRUCK", "DRIVER"))
                    {
                        return "升级失败，请联系客服处理。";
                    }
                }

                if (!CheckColumnExist("DRARELOR_TRUCK", "PHONE"))
                {
                    if (!Upgrade620160526("DRARELOR_TRUCK", "PHONE") )
                    {
                        return "升级失败，请联系客服处理。";
                    }
                }

                if (!CheckColumnExist("DRARELOR_TRUCK", "ADDRESS"))
                {
                    if (!Upgrade620160526("DRARELOR_TRUCK", "ADDRESS"))
                    {
                        return "升级失败，请联系客服处理。";
                    }
                }

                if (!CheckColumnExist("DRARELOR_TRUCK", "IDENTITY_CARD"))
                {
                    if (!Upgrade620160526("DRARELOR_TRUCK", "IDENTITY_CARD"))
                    {
                        return "升级失败，请联系客服处理。";
                    }
                }
                
                
                if (!CheckColumnExist("DRARELOR_TRUCK_WEIGHT", "TRUCK_CAR_TYPE"))
                {
                    if (!Upgrade620160526("DRARELOR_TRUCK_WEIGHT", "TRUCK_CAR_TYPE") )
                    {
                        return "升级失败，请联系客服处理。";
                    }
                }
                if (!CheckColumnExist("DRARELOR_TRUCK_WEIGHT", "IS_TRAILER"))
                {
                    if (!Upgrade620160526("DRARELOR_TRUCK_WEIGHT", "IS_TRAILER") )
                    {
                        return "升级失败，请联系客服处理。";
                    }
                }

                if (!Upgrade620160526("DRARELOR_TRUCK", "TRUCK_CAR_TYPE"))
                {
                    return "升级失败，请联系客服处理。";
                }
                if (!Upgrade620160526("DRARELOR_TRUCK", "IS_TRAILER"))
                {
                    return "升级失败，请联系客服处理。";
                }
                if (!Upgrade620160526("DRARELOR_TRUCK_WEIGHT", "BATCH_NO"))
                {
                    return "升级失败，请联系客服处理。";
                }
                if (!Upgrade620160526("DRARELOR_TRUCK_WEIGHT", "IS_MANUAL"))
                {
                    return "升级失败，请联系客服处理。";
                }
            }
            else
            {
                // new Version throws for a stored string it cannot parse, such as one with a
                // single part, and nothing in this method catches that exception.
                var newVer = new Version(Version);
                var oldVer = new Version(strversion);
                // Equal versions also pass. For example, a stored 6.2017.10.23 reruns every step,
                // and each returns true because the column already exists. A stored 6.2016.5.26 is
                // lower and adds whatever is missing. A stored version above Version skips every
                // step.
                if (oldVer <= newVer)
                {
                    // Unlike the no-version branch, each call here goes straight to
                    // Upgrade620160526 and relies on its existence check.
                    if (!Upgrade620160526("DRARELOR_TRUCK_TARE", "TARE_TYPE"))
                    {
                        return "升级失败，请联系客服处理。";
                    }
                    if (!Upgrade620160526("DRARELOR_TRUCK_TARE", "TARE_TYPE_NAME"))
                    {
                        return "升级失败，请联系客服处理。";
                    }
                    if (!Upgrade620160526("DRARELOR_TRUCK_TARE", "TRUCK_CAR_TYPE"))
                    {
                        return "升级失败，请联系客服处理。";
                    }
                    if (!Upgrade620160526("DRARELOR_TRUCK_TARE", "IS_TRAILER"))
                    {
                        return "升级失败，请联系客服处理。";
                    }


                    if (!Upgrade620160526("DRARELOR_TRUCK", "DRIVER"))
                    {
                        return "升级失败，请联系客服处理。";
                    }
                    if (!Upgrade620160526("DRARELOR_TRUCK", "PHONE"))
                    {
                        return "升级失败，请联系客服处理。";
                    }
                    if (!Upgrade620160526("DRARELOR_TRUCK", "ADDRESS"))
                    {
                        return "升级失败，请联系客服处理。";
                    }
                    if (!Upgrade620160526("DRARELOR_TRUCK", "IDENTITY_CARD"))
                    {
                        return "升级失败，请联系客服处理。";
                    }



                    if (!Upgrade620160526("DRARELOR_TRUCK_WEIGHT", "TRUCK_CAR_TYPE"))
                    {
                        return "升级失败，请联系客服处理。";
                    }
                    if (!Upgrade620160526("DRARELOR_TRUCK_WEIGHT", "IS_TRAILER"))
                    {
                        return "升级失败，请联系客服处理。";
                    }

                    // These columns and BATCH_NO and IS_MANUAL are also added on the no-version
                    // branch above.
                    if (!Upgrade620160526("DRARELOR_TRUCK", "TRUCK_CAR_TYPE"))
                    {
                        return "升级失败，请联系客服处理。";
                    }
                    if (!Upgrade620160526("DRARELOR_TRUCK", "IS_TRAILER"))
                    {
                        return "升级失败，请联系客服处理。";
                    }


                    if (!Upgrade620160526("DRARELOR_TRUCK_WEIGHT", "BATCH_NO"))
                    {
                        return "升级失败，请联系客服处理。";
                    }
                    if (!Upgrade620160526("DRARELOR_TRUCK_WEIGHT", "IS_MANUAL"))
                    {
                        return "升级失败，请联系客服处理。";
                    }
                }
            }

            // Reached after either branch finishes without a failure, including when a newer
            // stored version skipped every step, so in all those cases the stored DBVersion
            // becomes Version.
            var bll = new BaseParameterManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection), BaseSystemInfo.UserInfo, "BaseParameter");
            bll.SetParameter("BaseParameter", "User", "DBVersion", "Synchronous", Version);

            return string.Empty;
        }

        /// <summary>
        /// Accepts only a letter or underscore followed by letters, digits or underscores, because
        /// the names are formatted straight into SQL text. For example, DRARELOR_TRUCK passes,
        /// while 1A or A;B fails.
        /// </summary>
        private static bool IsSafeIdentifier(string name)
        {
            return !string.IsNullOrEmpty(name) && Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$");
        }

        public static bool CheckColumnExist(string tableName, string columnName)
        {
            // A rejected name returns false, which callers cannot tell apart from a missing
            // column, so Upgrade620160526 goes on to its ALTER branch selection.
            if (!IsSafeIdentifier(tableName) || !IsSafeIdentifier(columnName))
            {
                return false;
            }

            var sqliteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection);

            try
            {
                // WHERE 1<>1 matches no rows, but SQLite still has to resolve the column and
                // table, so a missing one raises an error. ExecuteNonQuery is used here only to
                // make the statement run.
                string commandText = string.Format(" SELECT {0} FROM {1} where 1<>1 ", columnName, tableName);
                sqliteHelper.ExecuteNonQuery(commandText);
                return true;
            }
            catch (Exception ex)
            {
                // As a result, each missing column is written to the exception log, even though
                // absence is the expected state before an upgrade.
                LogUtil.WriteException(ex);
                return false;
            }
        }

        public static bool Upgrade620160526(string tableName, string columnName)
        {
            // This early return is what lets every upgrade step be repeated without error.
            if (CheckColumnExist(tableName, columnName))
            {
                return true;
            }

            // A fresh SqLiteHelper is built for each call from the cached truck-weight connection
            // string.
            var sqliteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection);

            //增加列
            string commandText = string.Empty;
            // The first six column names select a statement by name alone and always alter their
            // fixed table, whatever tableName holds. The remaining four names need both table and
            // column to match. A pair that matches none leaves commandText as the empty string
            // when it is executed.
            if (columnName == "TARE_TYPE")
            {
                // SQLite accepts these type names and maps them by its affinity rules: NUMBER(n)
                // gets NUMERIC affinity and VARCHAR2(30) gets TEXT affinity, and the declared
                // length is not enforced.
                commandText = string.Format("ALTER TABLE DRARELOR_TRUCK_TARE ADD COLUMN TARE_TYPE NUMBER(10);");
            }
            else if (columnName == "TARE_TYPE_NAME")
            {
                commandText = string.Format("ALTER TABLE DRARELOR_TRUCK_TARE ADD COLUMN TARE_TYPE_NAME VARCHAR2(30);");
            }
            else if (columnName == "DRIVER")
            {
                commandText = string.Format("ALTER TABLE DRARELOR_TRUCK ADD COLUMN DRIVER VARCHAR2(30);");
            }
            else if (columnName == "PHONE")
            {
                commandText = string.Format("ALTER TABLE DRARELOR_TRUCK ADD COLUMN PHONE VARCHAR2(30);");
            }
            else if (columnName == "ADDRESS")
            {
                commandText = string.Format("ALTER TABLE DRARELOR_TRUCK ADD COLUMN ADDRESS VARCHAR2(30);");
            }
            else if (columnName == "IDENTITY_CARD")
            {
                commandText = string.Format("ALTER TABLE DRARELOR_TRUCK ADD COLUMN IDENTITY_CARD VARCHAR2(30);");
            }
            else if (columnName == "TRUCK_CAR_TYPE" && tableName == "DRARELOR_TRUCK_WEIGHT")
            {
                commandText = string.Format("ALTER TABLE DRARELOR_TRUCK_WEIGHT ADD COLUMN TRUCK_CAR_TYPE NUMBER(10);");
                // The four DRARELOR_TRUCK_WEIGHT branches and the TRUCK_CAR_TYPE and IS_TRAILER
                // branches for DRARELOR_TRUCK log their statement at Trace level; the other
                // branches do not.
                XLogHelper.WriteLine(commandText, LogLevelEnum.Trace);
            }
            else if (columnName == "IS_TRAILER" && tableName == "DRARELOR_TRUCK_WEIGHT")
            {
                commandText = string.Format("ALTER TABLE DRARELOR_TRUCK_WEIGHT ADD COLUMN IS_TRAILER NUMBER(10);");
                XLogHelper.WriteLine(commandText, LogLevelEnum.Trace);
            }
            else if (columnName == "TRUCK_CAR_TYPE" && tableName == "DRARELOR_TRUCK_TARE")
            {
                commandText = string.Format("ALTER TABLE DRARELOR_TRUCK_TARE ADD COLUMN TRUCK_CAR_TYPE NUMBER(10);");
            }
            else if (columnName == "IS_TRAILER" && tableName == "DRARELOR_TRUCK_TARE")
            {
                commandText = string.Format("ALTER TABLE DRARELOR_TRUCK_TARE ADD COLUMN IS_TRAILER NUMBER(10);");
            }
            else if (columnName == "TRUCK_CAR_TYPE" && tableName == "DRARELOR_TRUCK")
            {
                commandText = string.Format("ALTER TABLE DRARELOR_TRUCK ADD COLUMN TRUCK_CAR_TYPE NUMBER(10);");
                XLogHelper.WriteLine(commandText, LogLevelEnum.Trace);
            }
            else if (columnName == "IS_TRAILER" && tableName == "DRARELOR_TRUCK")
            {
                commandText = string.Format("ALTER TABLE DRARELOR_TRUCK ADD COLUMN IS_TRAILER NUMBER(10);");
                XLogHelper.WriteLine(commandText, LogLevelEnum.Trace);
            }
            else if (columnName == "BATCH_NO" && tableName == "DRARELOR_TRUCK_WEIGHT")
            {
                commandText = string.Format("ALTER TABLE DRARELOR_TRUCK_WEIGHT ADD COLUMN BATCH_NO VARCHAR2(30);");
                XLogHelper.WriteLine(commandText, LogLevelEnum.Trace);
            }
            else if (columnName == "IS_MANUAL" && tableName == "DRARELOR_TRUCK_WEIGHT")
            {
                // IS_MANUAL is the only column declared NUMBER(2), but it still gets NUMERIC
                // affinity like the NUMBER(10) columns.
                commandText = string.Format("ALTER TABLE DRARELOR_TRUCK_WEIGHT ADD COLUMN IS_MANUAL NUMBER(2);");
                XLogHelper.WriteLine(commandText, LogLevelEnum.Trace);
            }

            try
            {
                sqliteHelper.ExecuteNonQuery(commandText);
                return true;
            }
            catch (Exception ex)
            {
                // Failures here are logged at Trace level rather than through LogUtil as in
                // CheckColumnExist, and the false result makes Upgarde stop with its error
                // message.
                XLogHelper.WriteLine(ex.ToString(), LogLevelEnum.Trace);
                return false;
            }
        }
        #endregion
    }
}
