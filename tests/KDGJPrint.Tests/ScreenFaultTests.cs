using System.Reflection;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>Faults met by use in the built screens, each through the screen's own classes.</summary>
    public class ScreenFaultTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>打印数据: a date typed or chosen in 创建时间 is held as the text 查询 reads.</summary>
        [Fact]
        public void PrintDataDateBoxesHoldTheDateAsText()
        {
            using (var form = new FrmKDGJPrintData())
            {
                var begin = Field<DateEdit>(form, "dateEdit1");
                begin.Text = "2017-05-01";
                Assert.Equal("2017-05-01", (string)begin.EditValue);
                begin.EditValue = new System.DateTime(2017, 5, 21);
                Assert.Equal("2017-05-21", (string)begin.EditValue);
            }
        }
    }
}
