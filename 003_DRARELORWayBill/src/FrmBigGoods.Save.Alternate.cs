/*
 * Saves one bulky-goods waybill from the form's inputs and then reloads the grid that lists saved
 * waybills with their sub-bills. SaveBigGoods runs a fixed chain of checks: site balance, input
 * validation, a minimum volume weight, a nonzero fee and a running total against the shown
 * balance. It then resolves province, city and outlet ids through a SQLite area database and adds
 * or updates the record in the bill database. LoadBigGoodsList is called after every successful
 * save, so the list and balance reflect the new record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DotNet.Utilities;
using DotNet.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.WinFormUtil;
using System.Data;
using DevExpress.Utils;
using DRARELOR.WayBill.Utilities;
namespace DRARELOR.WayBill
{
    public partial class FrmBigGoods : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 保存 
        /// </summary>
        private void SaveBigGoods(object sender, EventArgs e)
        {
            // The button stays disabled while saving; each early return and the normal end
            // re-enable it, so repeated clicks cannot overlap a save in progress.
            calculateButton.Enabled = false;
            //先验证可用余额
            if (!CheckSiteBalance())
            {
                calculateButton.Enabled = true;
                return;
            }
            if (!ValidateInput())
            {
                // A failed validation refreshes the shown balance before returning, since later
                // checks compare against that label.
                RefreshBalance(this, null);
                calculateButton.Enabled = true;
                return;
            }
            #region Set BigGoodsEntity
            DrarelorBigGoodsEntity model = new DrarelorBigGoodsEntity();
            model.BillCode = BillCodeEdit.Text;
            // Convert.ToDateTime and decimal.Parse throw on text they cannot read, so these lines
            // depend on the fields already holding well-formed values.
            model.SendDate = Convert.ToDateTime(SendDateEdit.Text);
            model.CounName = BaseSystemInfo.UserInfo.CompanyName;
            model.CounId = decimal.Parse(BaseSystemInfo.UserInfo.CompanyId);
            model.Weight = decimal.Parse(ActualWeightEdit.Text);
            model.Quantity = decimal.Parse(ButtonEditInput.Text);
            // Blank dimension fields become zero instead of failing to parse; here RemarkEdit
            // supplies the length and PieceCountEdit the width.
            model.DrarelorLength = string.IsNullOrEmpty(RemarkEdit.Text.Trim()) ? decimal.Zero : decimal.Parse(RemarkEdit.Text.Trim());
            model.Height = string.IsNullOrEmpty(HeightEdit.Text.Trim()) ? decimal.Zero : decimal.Parse(HeightEdit.Text.Trim());
            model.Width = string.IsNullOrEmpty(PieceCountEdit.Text.Trim()) ? decimal.Zero : decimal.Parse(PieceCountEdit.Text.Trim());
            decimal billWeight = CalculateVolumeWeight(model.DrarelorLength, model.Height, model.Width);
            // Volume weight below 50 kg is rejected and focus returns to the length field so the
            // dimensions can be re-entered.
            if (billWeight < 50)
            {
                TooltipHelper.ShowTip(RemarkEdit, string.Format("计费重量为{0}kg小于50kg，请重新填写长，宽，高", billWeight), ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                RemarkEdit.Focus();
                calculateButton.Enabled = true;
                return;
            }
            // The chargeable weight is the larger of volume and actual weight: volume 60 with
            // actual 45 gives 60, volume 55 with actual 80 gives 80.
            model.WeightFee = billWeight > model.Weight ? billWeight : model.Weight;
            #endregion
            #region Set model.DispProv and DispCity and DispCounId
            //派送网点完整信息如：省-市-网点
            string[] tmpSZT = AreaLookUpEdit.Text.Trim().Split(new char[] { '-' });
            // Indices 0 to 2 are read from the split text, so the area field must hold three
            // dash-separated parts: province, city and outlet.
            model.DispProv = tmpSZT[0];
            BaseAreaManager tmpBaseAreaManager = new BaseAreaManager(DbHelperFactory.GetHelper(CurrentDbType.SQLite, AreaConnectionString));
            #region 派送省验证
            // Lookup by full name; an unknown province yields id 0, which is still passed on to
            // the fee calculation as "0".
            string strProvId = tmpBaseAreaManager.GetId(new KeyValuePair<string, object>(BASEAREAEntityExtend.FieldFULLNAME, model.DispProv));
            if (string.IsNullOrEmpty(strProvId))
            {
                model.DispProvId = 0;
            }
            else
            {
                model.DispProvId = decimal.Parse(strProvId);
            }
            #endregion
            model.CenteFee = GetCenterFee(Convert.ToDecimal(model.WeightFee), model.DispProvId.ToString());
            // A zero fee stops the save.
            if (model.CenteFee == 0)
            {
                calculateButton.Enabled = true;
                MessageBox.Show("大货费为0，请检查重量是否正确，或检查报价是否正确。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            #region 验证超额
            // Fees already entered plus this one must not exceed the balance label: balance 1000,
            // existing 900 and new 150 gives 1050, which is refused.
            decimal? sumFee = SumCenterFee() + model.CenteFee;//录入大货费总和
            if (Convert.ToDecimal(BalanceLabel.Text) < sumFee)
            {
                calculateButton.Enabled = true;
                MessageBox.Show(string.Concat("录入大货费总和", sumFee, "超出网点可用余额，无法录单。"), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            #endregion
            calculateButton.Enabled = false;
            #region 派送市区域验证
            model.DispCity = tmpSZT[1];
            List<KeyValuePair<string, object>> cityList = new List<KeyValuePair<string, object>>() 
            { new KeyValuePair<string,object>(BASEAREAEntityExtend.FieldFULLNAME,model.DispCity),
              new KeyValuePair<string,object>(BASEAREAEntityExtend.FieldPARENTID,model.DispProvId)
            };
            // The city is matched by name under its parent province id, so a same-named city
            // elsewhere does not match; an unknown province searches under parent 0.
            string strCityId = tmpBaseAreaManager.GetId(cityList);
            if (string.IsNullOrEmpty(strCityId))
            {
                model.DispCityId = 0;
            }
            else
            {
                model.DispCityId = decimal.Parse(strCityId);
            }
            #endregion
            #region 派送网点区域验证
            model.DispCoun = tmpSZT[2];
            List<KeyValuePair<string, object>> counList = new List<KeyValuePair<string, object>>() 
            { new KeyValuePair<string,object>(BASEAREAEntityExtend.FieldFULLNAME,model.DispCoun),
              new KeyValuePair<string,object>(BASEAREAEntityExtend.FieldPARENTID,model.DispCityId)
            };
            // The outlet is matched the same way, under the resolved city id.
            string strCounId = tmpBaseAreaManager.GetId(counList);
            if (string.IsNullOrEmpty(strCounId))
            {
                model.DispCounId = 0;
            }
            else
            {
                model.DispCounId = decimal.Parse(strCounId);
            }
            #endregion
            #endregion
            model.DispAddress = model.DispProv + model.DispCity + model.DispCoun + DeliveryAddressEdit.Text.Trim();
            // The combined address is cut to its first 100 characters; a 130-character address
            // keeps characters 0 to 99.
            if (model.DispAddress.Length > 100)
            {
                model.DispAddress = model.DispAddress.Substring(0, 100);
            }
            model.SendUserName = BaseSystemInfo.UserInfo.RealName;
            model.SendUserId = decimal.Parse(BaseSystemInfo.UserInfo.Id);
            model.CreateOn = DateTime.Now;
            model.ServiceType = ServiceTypeEdit.Text.Trim();

            #region try Add or Edit
            // An enabled bill-code field means a new entry, so Add is used. A disabled field means
            // an existing row is being edited, so Update is used and the toolbar and code field
            // return to their normal state.
            if (BillCodeEdit.Enabled)
            {
                new DrarelorBigGoodsManager(DbHelperFactory.GetHelper(CurrentDbType.SQLite, BillConnectionString)).Add(model, false, false);//保存
                ImportSubWaybills();
            }
            else
            {
                new DrarelorBigGoodsManager(DbHelperFactory.GetHelper(CurrentDbType.SQLite, BillConnectionString)).Update(model);
                ImportSubWaybills();
                CodeInputEdit.Visible = false;
                CodeInputEdit.Enabled = false;
                ConfirmBarItem.Enabled = true;
                EditBarItem.Enabled = true;
                ImportBarItem.Enabled = true;
                AddBarItem.Enabled = false;
                BigGoodsGridView.RefreshRow(BigGoodsGridView.FocusedRowHandle);
                BillCodeEdit.Enabled = true;
                CommonValidate.InitEnable(this, false, false);
            }
            #endregion
            // Both paths then clear the inputs, reload the list and recompute the balance, so the
            // next save's total includes this record.
            ClearInputs();
            BillCodeEdit.Focus();
            LoadBigGoodsList();//刷新重新查询界面
            RefreshBalance(this, null);
            calculateButton.Enabled = true;
        }

        /// <summary>
        /// Loads the saved bills as the master table and the local sub-bills as a detail table,
        /// then binds the master table to the grid.
        /// </summary>
        private void LoadBigGoodsList()
        {
            try
            {
                DataSet ds = new DataSet();
                DataTable dt1 = (DataTable)new DrarelorBigGoodsManager(DbHelperFactory.GetHelper(CurrentDbType.SQLite, BillConnectionString)).GetBillDetail(0, null);//根据主单表查询
                dt1.TableName = "table1Name";
                // Adds a Boolean Check column to the loaded table for the grid.
                dt1.Columns.Add("Check", typeof(bool));
                DataTable dtLocIp = CommonValidate.GetLocalSubBill(null);
                ds.Tables.Add(dt1);
                if (dtLocIp != null)
                {
                    ds.Tables.Add(dtLocIp);
                }
                // The relation is added only when sub-bills exist. It looks up a table named
                // table2Name, so the sub-bill table must carry that name. DataRelation creates
                // constraints by default, so each sub-bill code must match a master bill code, or
                // Add throws.
                if (dtLocIp != null && dtLocIp.Rows.Count > 0)
                {
                    ds.Relations.Add("子单列表", ds.Tables["table1Name"].Columns[DrarelorBigGoodsEntity.FieldBillCode],
                        ds.Tables["table2Name"].Columns[DRARELOR_BILL_SUBEntity.FieldBILL_CODE]);
                }
                dataGrid.DataSource = ds.Tables["table1Name"];
                BigGoodsGridView.RefreshData();
            }
            catch (Exception ex)
            {
                // Any failure here is passed to ProcessException instead of propagating; if it
                // happens before binding, the grid keeps its previous data.
                ProcessException(ex);
            }
        }
    }
}
