using System;
using System.Collections.Generic;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>Jobs 2 and 3: bills kept in the local database (DataBase/DRARELOR.KDGJBill.db made from the shipped schema).</summary>
    public class LocalBillTests
    {
        private static DrarelorPrintBillManager Manager(string table = null)
        {
            string db = KdgjStart.MakeDatabase("DRARELOR.KDGJBill");
            BaseSystemInfo.BusinessDbType = CurrentDbType.SQLite;
            BaseSystemInfo.BusinessDbConnection = "Data Source=" + db;
            IDbHelper helper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, "Data Source=" + db);
            return table == null ? new DrarelorPrintBillManager(helper) : new DrarelorPrintBillManager(helper, BaseSystemInfo.UserInfo, table);
        }

        private static DrarelorPrintBillEntity Bill(string billCode, string orderNumber)
        {
            return new DrarelorPrintBillEntity
            {
                BillCode = billCode,
                OrderNumber = orderNumber,
                SendMan = "张三",
                SendPhone = "13800138000",
                ReceiveMan = "李四",
                ReceivePhone = "13900139000",
                ReceiveProvince = "浙江省",
                ReceiveCity = "杭州市",
                ReceiveAddress = "文三路1号",
                CreateUserName = "13800138000",
            };
        }

        /// <summary>Bills are added with consecutive ids and read back; one already stored (same bill and order number) is skipped.</summary>
        [Fact]
        public void AddingBillsStoresThemOnceAndReadsThemBack()
        {
            DrarelorPrintBillManager manager = Manager();
            var bills = new List<DrarelorPrintBillEntity> { Bill("7001", "D1"), Bill("7002", "D2") };
            Assert.Equal(2, manager.AddHistory(bills, null));
            Assert.Equal(1, manager.AddHistory(new List<DrarelorPrintBillEntity> { Bill("7002", "D2"), Bill("7003", "D3") }, null));

            DrarelorPrintBillEntity read = manager.GetObject("3");
            Assert.Equal("7003", read.BillCode);
            Assert.Equal("李四", read.ReceiveMan);
            Assert.Equal(3, manager.GetDataTable().Rows.Count);
        }

        /// <summary>A bill without an order number is not stored when no template is given.</summary>
        [Fact]
        public void BillsWithoutOrderNumberAreNotStoredWithoutTemplate()
        {
            DrarelorPrintBillManager manager = Manager();
            Assert.Equal(0, manager.AddHistory(new List<DrarelorPrintBillEntity> { Bill("7101", "") }, null));
        }

        /// <summary>A deleted bill goes to the recycle bin table and can be restored from it.</summary>
        [Fact]
        public void RecycledBillCanBeRestored()
        {
            DrarelorPrintBillManager bills = Manager();
            bills.AddHistory(new List<DrarelorPrintBillEntity> { Bill("7201", "R1") }, null);
            DrarelorPrintBillEntity bill = bills.GetObject("1");

            var recycle = new DrarelorPrintBillManager(bills.DbHelper, BaseSystemInfo.UserInfo, "DRARELOR_RECYCLE_BILL");
            recycle.AddToRecycleBill(bill);
            bills.Delete("1");
            Assert.Equal(0, bills.GetDataTable().Rows.Count);

            DrarelorPrintBillEntity recycled = recycle.GetObject("1");
            Assert.Equal("7201", recycled.BillCode);
            bills.Add(recycled);
            Assert.Equal("R1", bills.GetObject("1").OrderNumber);
        }

        /// <summary>A batch of print records that fails on its second bill (never sent, no send date) is rolled
        /// back whole and reports no record saved, so the print dialog does not claim new records.</summary>
        [Fact]
        public void FailedPrintRecordBatchReportsNoneSaved()
        {
            DrarelorPrintBillManager bills = Manager();
            typeof(DRARELOR.KDGJPrint.Utilities.Helper.ConStrHelper).GetField("BillPrintConnectionString").SetValue(null, bills.DbHelper.ConnectionString);
            bills.AddHistory(new List<DrarelorPrintBillEntity> { Bill("7301", "P1"), Bill("7302", "P2") }, null);
            var printed = new List<DrarelorPrintBillEntity> { bills.GetObject("1"), bills.GetObject("2") };
            printed[0].SendDate = "2026-12-18 10:00:00";
            var completes = new List<DrarelorPrintBillCompleteEntity>
            {
                new DrarelorPrintBillCompleteEntity { BillCode = "7301", OrderNumber = "P1" },
                new DrarelorPrintBillCompleteEntity { BillCode = "7302", OrderNumber = "P2" },
            };

            Assert.Equal(0, bills.PrintBillDataComplete(printed, completes));
            Assert.Equal("0", bills.DbHelper.ExecuteScalar("SELECT COUNT(*) FROM DRARELOR_PRINT_BILL_COMPLETE").ToString());
        }
    }
}
