using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Utilities;
using DotNet.WinForm;
using DevExpress.Utils.Drawing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 
    /// </summary>
    public partial class FrmBillIdentification : BaseForm
    {
        /// <summary>
        /// 按查询语句加载数据并绑定到表格
        /// </summary>
        /// <param name="SqLiteCommand"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadBills(string SqLiteCommand)
        {
            billPictureTable = (DataTable)sqLiteHelper.ExecuteDataTable(SqLiteCommand);
            billPictureTable.Columns.Add("Check", typeof(bool));
            billPictureTable.Columns["Check"].SetOrdinal(0);
            for (int i = 0; i < billPictureTable.Rows.Count; i++)
            {
                billPictureTable.Rows[i]["Check"] = false;
            }
            billGrid.DataSource = billPictureTable;
            bandedGridView.Columns["Check"].FixedWidth = true;
            bandedGridView.Columns["Check"].OptionsColumn.ShowCaption = false;
            bandedGridView.Columns["Check"].OptionsColumn.AllowSort = DefaultBoolean.False;
            bandedGridView.Columns["Check"].Width = 13;
            bandedGridView.MoveLast();
        }

        /// <summary>
        /// 绑定传入的数据表
        /// </summary>
        /// <param name="dt"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindGridData(DataTable dt)
        {
            billPictureTable = dt;
            billPictureTable.Columns.Add("Check", typeof(bool));
            billPictureTable.Columns["Check"].SetOrdinal(0);
            for (int i = 0; i < billPictureTable.Rows.Count; i++)
            {
                billPictureTable.Rows[i]["Check"] = false;
            }
            billGrid.DataSource = billPictureTable;
            bandedGridView.RefreshData();
            bandedGridView.Columns["Check"].FixedWidth = true;
            bandedGridView.Columns["Check"].OptionsColumn.ShowCaption = false;
            bandedGridView.Columns["Check"].OptionsColumn.AllowSort = DefaultBoolean.False;
            bandedGridView.Columns["Check"].Width = 13;
            bandedGridView.MoveLast();
        }

        /// <summary>
        /// 查询方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GridViewBindIF()
        {
            if (!this.splashManager.IsSplashFormVisible)
            {
                this.splashManager.ShowWaitForm();
            }
            Application.DoEvents();
            this.splashManager.SetWaitFormCaption("");
            try
            {
                billPictureTable = (DataTable)sqLiteHelper.ExecuteDataTable(cmdSqLite);
                billGrid.DataSource = billPictureTable;
                billPictureTable.Columns.Add("Check", typeof(bool));
                billPictureTable.Columns["Check"].SetOrdinal(0);
                for (int i = 0; i < billPictureTable.Rows.Count; i++)
                {
                    billPictureTable.Rows[i]["Check"] = false;
                }
                billGrid.DataSource = billPictureTable;
                bandedGridView.Columns["Check"].FixedWidth = true;
                bandedGridView.Columns["Check"].OptionsColumn.ShowCaption = false;
                bandedGridView.Columns["Check"].OptionsColumn.AllowSort = DefaultBoolean.False;
                bandedGridView.Columns["Check"].Width = 13;
                bandedGridView.MoveLast();
            }
            finally
            {
                this.splashManager.CloseWaitForm();
            }
        }

        /// <summary>
        /// dataTable到modle的转换
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dr"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DataRowToModel<T>(DataRow dr) where T : new()
        {
            T model = new T();
            if (dr == null)
            {
                return default(T);
            }
            PropertyInfo[] propertys = model.GetType().GetProperties();//获取实体类的属性集合
            DataColumnCollection dcc = dr.Table.Columns;
            foreach (PropertyInfo p in propertys)
            {
                //判断是否有与属性同名的列， 
                string propName = p.Name;

                if (dcc.Contains(propName))
                {
                    object drValue = dr[propName];
                    if (p.CanWrite && !(drValue is DBNull) && drValue != DBNull.Value)
                    {
                        try
                        {


                            string propType = p.PropertyType.ToString();
                            switch (propType)
                            {
                                case "System.String":
                                    p.SetValue(model, Convert.ToString(drValue), null);
                                    break;
                                case "System.Int32":
                                    p.SetValue(model, Convert.ToInt32(drValue), null);
                                    break;
                                case "System.Int64":
                                    p.SetValue(model, Convert.ToInt64(drValue), null);
                                    break;
                                case "System.DateTime":
                                    p.SetValue(model, Convert.ToDateTime(drValue), null);
                                    break;
                                case "System.Boolean":
                                    p.SetValue(model, Convert.ToBoolean(drValue), null);
                                    break;
                                case "System.Double":
                                    p.SetValue(model, Convert.ToDouble(drValue), null);
                                    break;
                                case "System.Decimal":
                                    p.SetValue(model, Convert.ToDecimal(drValue), null);
                                    break;
                                default:
                                    p.SetValue(model, drValue, null);
                                    break;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnNoOpEvent(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDefaultDates(object sender, EventArgs e)
        {
            startDateEdit.Text = DateTime.Now.AddDays(-2).ToShortDateString();
            endDateEdit.Text = DateTime.Now.ToShortDateString();
        }

        #region 全选
        /// <summary>
        /// 
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        /// <param name="Checked"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void DrawCheckBox(Graphics g, Rectangle r, bool Checked)
        {
            CheckEditViewInfo info = checkEditRepository.CreateViewInfo() as CheckEditViewInfo;
            CheckEditPainter painter = checkEditRepository.CreatePainter() as CheckEditPainter;
            info.EditValue = Checked;
            info.Bounds = r;
            info.PaintAppearance.ForeColor = Color.Black;
            info.CalcViewInfo(g);
            DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs args = new DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs(info, new GraphicsCache(g), r);
            painter.Draw(args);
            args.Cache.Dispose();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column != (sender as GridView).Columns["Check"]) return;
            e.Info.InnerElements.Clear();
            e.Info.Appearance.ForeColor = Color.Blue;
            e.Painter.DrawObject(e.Info);
            DrawCheckBox(e.Graphics, e.Info.CaptionRect, GetCheckedCount() == bandedGridView.RowCount);
            e.Handled = true;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hi;
            Point pt;
            if (e.Clicks != 1) return;
            if (e.Button != MouseButtons.Left) return;
            pt = bandedGridView.GridControl.PointToClient(MousePosition);
            hi = bandedGridView.CalcHitInfo(pt);
            if (hi.InColumn && hi.Column.FieldName == "Check")
            {
                if (GetCheckedCount() == bandedGridView.RowCount)
                    UncheckAllRows();
                else
                    CheckAllRows();
            }
            if (hi.InRow && hi.InRowCell)
            {
                if ((bool)bandedGridView.GetFocusedRowCellValue("Check"))
                {
                    UncheckFocusedRow();
                }
                else
                {
                    CheckFocusedRow();
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetCheckedCount()
        {
            int iCount = 0;
            for (int i = 0; i < this.bandedGridView.RowCount; i++)
            {
                if ((bool)bandedGridView.GetRowCellValue(i, bandedGridView.Columns["Check"]))
                {
                    iCount = iCount + 1;
                }
            }
            return iCount;
        }
      
        /// <summary>
        /// 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckAllRows()
        {
            for (int i = 0; i < this.bandedGridView.RowCount; i++)
            {
                bandedGridView.SetRowCellValue(i, bandedGridView.Columns["Check"], true);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UncheckAllRows()
        {
            for (int i = 0; i < this.bandedGridView.RowCount; i++)
            {
                bandedGridView.SetRowCellValue(i, bandedGridView.Columns["Check"], false);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckFocusedRow()
        {
            bandedGridView.SetRowCellValue(bandedGridView.FocusedRowHandle, bandedGridView.Columns["Check"], true);
        }

        /// <summary>
        /// 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UncheckFocusedRow()
        {
            bandedGridView.SetRowCellValue(bandedGridView.FocusedRowHandle, bandedGridView.Columns["Check"], false);
        }

        #endregion


        /// <summary>
        /// 显示序列号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (!e.Info.IsRowIndicator) return;
            if (e.RowHandle >= 0)
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
            }
            else if (e.RowHandle > -1000)
            {
                e.Info.Appearance.BackColor = Color.AntiqueWhite;
                e.Info.DisplayText = "G" + e.RowHandle;
            }
        }
    }
}
