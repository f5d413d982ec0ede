using System.Windows.Forms;
using DRARELOR.Scan;
using Xunit;

namespace Scan.Tests
{
    /// <summary>问题件/留仓件's reason list (FrmProblemType): it opens with its tick column and no message.</summary>
    public class ProblemTypeListTests
    {
        [Fact]
        public void TheReasonListOpensWithoutAMessage()
        {
            Assert.NotNull(ScanDatabases.Dir);
            new DotNet.Utilities.SqLiteHelper(DRARELOR.Scan.Utilities.DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection).ExecuteNonQuery(
                "CREATE TABLE IF NOT EXISTS ITEMSPROBLEMTYPE (ITEMCODE VARCHAR2(50), ITEMNAME VARCHAR2(50), ITEMVALUE VARCHAR2(50), DELETIONSTATECODE NUMBER, ENABLED NUMBER);");
            using (var boxes = new MessageBoxes(DialogResult.OK))
            using (var form = new FrmProblemType())
            {
                form.Show();
                Application.DoEvents();
                Assert.Empty(boxes.Texts);
                Assert.NotNull(form.gridViewProblem.Columns["Check"]);
            }
        }
    }
}
