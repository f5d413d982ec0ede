using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using DRARELOR.TruckWeight;
using DRARELOR.TruckWeight.Utilities;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TruckWeight.Tests
{
    /// <summary>车辆过磅 / 车辆皮重: a truck picked in FrmTruck, a weight entered, saved in the weighing database and sent to the stand-in.</summary>
    public partial class TareTests
    {
        private static string TruckDb()
        {
            string connection = "Data Source=" + Path.Combine(Dir, Guid.NewGuid().ToString("N") + ".db");
            Sql(connection, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataBase", "DRARELOR.TruckWeight.sql")) +
                "INSERT INTO DRARELOR_TRUCK (Id, TRUCK_NUMBER, OWNER_SITE, OWNER_CENTER_ID, TARE_WEIGHT, Enabled, DELETION_STATE_CODE) VALUES (7, '沪A12345', '浦东网点', '12345', '3.5', '1', '0');");
            DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection = connection;
            return connection;
        }

        private static object Sql(string connection, string sql)
        {
            using (var conn = new SQLiteConnection(connection))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                return cmd.ExecuteScalar();
            }
        }

        private static T Member<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Call(object form, string name)
        {
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>As the picker does on 确定: its list of the user's centre's trucks, the first one chosen.</summary>
        private static void PickTruck(FrmTruck picker)
        {
            Call(picker, "FrmTruck_Load");
            picker.gvTruck.FocusedRowHandle = 0;
            Call(picker, "btnOk_Click");
        }

        [Fact]
        public void WeighingOfAPickedTruckIsSavedAndSentAndAMissingGrossWeightIsRefused()
        {
            string db = TruckDb();
            using (var form = new FrmTruckWeight())
            {
                PickTruck(new FrmTruck(form));
                Assert.Equal("7", form.TruckId);
                Call(form, "btnSave_Click");
                Assert.Equal("请输入毛重。", Member<System.Windows.Forms.Label>(form, "lblMessage").Text);
                Assert.Equal(0L, Sql(db, "SELECT COUNT(*) FROM DRARELOR_TRUCK_WEIGHT"));

                Member<DevExpress.XtraEditors.TextEdit>(form, "txtGrossWeight").Text = "9.5";
                Call(form, "btnSave_Click");
            }
            string id = (string)Sql(db, "SELECT Id FROM DRARELOR_TRUCK_WEIGHT WHERE GROSS_WEIGHT = 9.5 AND NET_WEIGHT = 6 AND DATA_STATE_CODE = '1'");
            JToken sent = JArray.Parse(File.ReadAllText(Path.Combine(Dir, "loadometer", "weights.json"))).Single(w => (string)w["Id"] == id);
            Assert.Equal("沪A12345", (string)sent["TruckNumber"]);
            Assert.Equal(6M, (decimal)sent["NetWeight"]);
        }

        [Fact]
        public void TareOfAPickedTruckIsSavedAndSentAndAMissingTareIsRefused()
        {
            string db = TruckDb();
            using (var form = new FrmTruckTare())
            {
                PickTruck(new FrmTruck(form));
                Call(form, "btnSave_Click");
                Assert.Equal("请输入皮重。", Member<System.Windows.Forms.Label>(form, "lblMessage").Text);

                Member<DevExpress.XtraEditors.TextEdit>(form, "txtTareWeight").Text = "3.8";
                Call(form, "btnSave_Click");
            }
            string id = (string)Sql(db, "SELECT Id FROM DRARELOR_TRUCK_TARE WHERE TARE_WEIGHT = 3.8 AND DATA_STATE_CODE = '1'");
            JToken sent = JArray.Parse(File.ReadAllText(Path.Combine(Dir, "loadometer", "tares.json"))).Single(t => (string)t["id"] == id);
            Assert.Equal("沪A12345", (string)sent["truckNumber"]);
        }
    }
}
