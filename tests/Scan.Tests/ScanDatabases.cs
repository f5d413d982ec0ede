using System;
using System.IO;
using DotNet.Utilities;
using DRARELOR.Scan.Utilities;

namespace Scan.Tests
{
    /// <summary>
    /// The scan program's three SQLite files (user center, scan, backup) in a folder of their own, made from the
    /// shipped schema, with the signed-in user and the settings these jobs read.
    /// </summary>
    public static class ScanDatabases
    {
        public static readonly string Dir;

        static ScanDatabases()
        {
            Assert();
            Dir = Path.Combine(StandIn.Dir, "DataBase");
            Directory.CreateDirectory(Dir);
            DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection = "Data Source=" + Path.Combine(Dir, "DRARELOR.UserCenter.db");
            DrarelorDataBaseUtil.DrarelorScanSqliteConnection = "Data Source=" + Path.Combine(Dir, "DRARELOR.Scan.db");
            DrarelorDataBaseUtil.DrarelorScanBakSqliteConnection = "Data Source=" + Path.Combine(Dir, "DRARELOR.Backup.db");
            string tables = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DRARELOR.Scan.tables.sql"));
            new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection).ExecuteNonQuery(tables);
            new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanBakSqliteConnection).ExecuteNonQuery(tables);
            var userCenter = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection);
            userCenter.ExecuteNonQuery(
                "CREATE TABLE SYSTEMPARAMETER (ID VARCHAR2(50), CATEGORYCODE VARCHAR2(50), PARAMETERID VARCHAR2(50), PARAMETERCODE VARCHAR2(50), PARAMETERCONTENT VARCHAR2(800));" +
                "CREATE TABLE ITEMSZTOCLASS (ITEMCODE VARCHAR2(50), ITEMNAME VARCHAR2(50), ITEMVALUE VARCHAR2(50));" +
                "CREATE TABLE ITEMSGOODSTYPE (ITEMCODE VARCHAR2(50), ITEMNAME VARCHAR2(50), ITEMVALUE VARCHAR2(50));" +
                "CREATE TABLE BASEUSER (ID VARCHAR2(50), CODE VARCHAR2(50), REALNAME VARCHAR2(50), CITY VARCHAR2(50), PROVINCE VARCHAR2(50));" +
                "INSERT INTO BASEUSER (ID, CODE, REALNAME) VALUES ('7', 'S01.007', '李四');" +
                "CREATE TABLE BASEORGANIZE (Id VARCHAR2(50), ParentId VARCHAR2(50), Code VARCHAR2(50), ShortName VARCHAR2(50), FullName VARCHAR2(200), CategoryCode VARCHAR2(50), ParentName VARCHAR2(200), " +
                "Province VARCHAR2(50), City VARCHAR2(50), District VARCHAR2(50), ProvinceId VARCHAR2(50), CityId VARCHAR2(50), DistrictId VARCHAR2(50), CompanyId VARCHAR2(50), CompanyCode VARCHAR2(50), " +
                "CompanyName VARCHAR2(200), CostCenter VARCHAR2(50), CostCenterId VARCHAR2(50), FinancialCenter VARCHAR2(50), FinancialCenterId VARCHAR2(50), WeightRatio NUMBER, Address VARCHAR2(200), " +
                "OuterPhone VARCHAR2(50), Enabled NUMBER(1), DeletionStateCode NUMBER(1), SortCode INTEGER);" +
                "INSERT INTO BASEORGANIZE (Id, Code, FullName, Enabled, DeletionStateCode) VALUES ('2100', '02100', '上海浦东网点', 1, 0);" +
                // the quotes that 004's sync pulls keep (no quote here: the fees come out 0)
                "CREATE TABLE DRARELOR_QUOTE_MAIN (ID NUMBER, USESITEID NUMBER, CLASSES VARCHAR2(50), GOODSTYPE VARCHAR2(50), FEETYPE VARCHAR2(50), STARTDATE NUMBER, ENDDATE NUMBER, STATUS NUMBER, SENDAREAID NUMBER, DISPAREAID NUMBER, LEASTPRICE NUMBER);" +
                "CREATE TABLE DRARELOR_QUOTE_FORMULA (ID NUMBER, QUOTEID NUMBER, SORTNO NUMBER, STARTWEIGHT NUMBER, ENDWEIGHT NUMBER, PIECEPRICE NUMBER, DISCOUNTRATE NUMBER, CALCULATEEXPRESSION VARCHAR2(200), CARRIESNUMBER NUMBER, DISCARDSNUMBER NUMBER, WEIGHTTYPE VARCHAR2(50), ADDVALUE NUMBER, MUTILYVALUE NUMBER, PRICETYPE VARCHAR2(50));" +
                "CREATE TABLE DRARELOR_QUOTE_SUBAREA (AREAID NUMBER, ITEMID NUMBER);" +
                "INSERT INTO ITEMSZTOCLASS VALUES ('1', '一班', '1');" +
                "INSERT INTO ITEMSGOODSTYPE VALUES ('1', '物品', '1');" +
                "INSERT INTO SYSTEMPARAMETER VALUES ('1', 'System', 'DRARELOR', 'PdaUrl', '" + StandIn.Url + "pda');" +
                // bill rules: 12 digits (plain), Z + 12 digits (old electronic), 12 digits - n (sub bills), 7 + 11 digits with check digit (electronic)
                "INSERT INTO SYSTEMPARAMETER (PARAMETERCODE, PARAMETERCONTENT) VALUES ('BagBill', '^[0-9]{12}$');" +
                "INSERT INTO SYSTEMPARAMETER (PARAMETERCODE, PARAMETERCONTENT) VALUES ('AllBillRule', '^Z[0-9]{12}$');" +
                "INSERT INTO SYSTEMPARAMETER (PARAMETERCODE, PARAMETERCONTENT) VALUES ('SubBillRule', '^[0-9]{12}-[0-9]+$');" +
                "INSERT INTO SYSTEMPARAMETER (PARAMETERCODE, PARAMETERCONTENT) VALUES ('ElecBill', '^7[0-9]{13}$');" +
                "INSERT INTO SYSTEMPARAMETER (PARAMETERCODE, PARAMETERCONTENT) VALUES ('GoodsPay', '^H[0-9]{9}$');" +
                "INSERT INTO SYSTEMPARAMETER (PARAMETERCODE, PARAMETERCONTENT) VALUES ('ElecBagBill', '^B[0-9]{9}$');");
            // FrmCheck's picture beside the exe (its constructor throws without it): under the test runner the exe is the runner.
            foreach (string file in new[] { Path.Combine("Template", "SDK.jpg") })
            {
                string target = Path.Combine(System.Windows.Forms.Application.StartupPath, file);
                if (!File.Exists(target))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), target);
                }
            }
            BaseSystemInfo.UserInfo = new BaseUserInfo { Id = "1", Code = "1001", RealName = "张三", UserName = "1001", CompanyId = "1", CompanyCode = "S01", CompanyName = "测试网点" };
        }

        private static void Assert()
        {
            // the stand-in and the working directory (EnvConfig) come first
            if (StandIn.Url == null) throw new InvalidOperationException();
        }

        public static DotNet.Utilities.SqLiteHelper Scan => new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
        public static DotNet.Utilities.SqLiteHelper Backup => new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanBakSqliteConnection);
    }
}
