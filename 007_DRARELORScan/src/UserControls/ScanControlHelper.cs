using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DRARELOR.Scan.Business;

namespace DRARELOR.Scan.UserControls
{
    /// <summary>
    /// 有线巴枪扫描各控件（UCScanCome/Rec/Send/Disp/Bag）共用：班次列表、选中重复扫描的行
    /// </summary>
    internal static class ScanControlHelper
    {
        /// <summary>
        /// 班次（ITEMSZTOCLASS），默认选第一个
        /// </summary>
        public static void LoadClass(SqLiteHelper dbHelperForDrarelorUserCenter, ComboBoxEdit cmbClass)
        {
            DataTable dtClass = dbHelperForDrarelorUserCenter.Fill("SELECT ITEMCODE,ITEMNAME,ITEMVALUE FROM ITEMSZTOCLASS");
            foreach (DataRow dr in dtClass.Rows)
            {
                cmbClass.Properties.Items.Add(new ComoBoxClassItem(dr["ITEMCODE"].ToString(), dr["ITEMNAME"].ToString(), dr["ITEMVALUE"].ToString()));
            }
            if (cmbClass.Properties.Items.Count > 0)
            {
                cmbClass.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 扫描时有重复的单号，选中表格中重复的行（单号在第一列）
        /// </summary>
        public static void SelectRepeatedRow(GridView currentlyGridView, string billCode)
        {
            for (int i = 0; i < currentlyGridView.DataRowCount; i++)
            {
                DataRow dr = currentlyGridView.GetDataRow(i);
                if (billCode == dr[0].ToString())
                {
                    currentlyGridView.UnselectRow(currentlyGridView.FocusedRowHandle);
                    currentlyGridView.FocusedRowHandle = i;
                    currentlyGridView.SelectRow(currentlyGridView.FocusedRowHandle);
                    break;
                }
            }
        }
    }
}
