/*
 * Collects one bulky-freight record from the form's editors, checks it against the branch balance
 * and pricing, stores it in the local SQLite bill database, and rebinds the grid. SaveBigGoods
 * runs a chain of gates: balance load, input validation, the 50 kg chargeable-weight floor, a
 * non-zero fee and the balance cap. Any failed gate re-enables the save button and returns before
 * anything is written. Destination ids are resolved in a fixed order of province, then city, then
 * county, because each lookup filters on the id found by the step before it. After an add or an
 * update, LoadSubBills rebuilds the master/detail grid so the saved row shows up.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DotNet.WinForm;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.Business;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Business;
using System.Data;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    public partial class FrmBigGoods : BaseForm
    {
        #region 加载
        /// <summary>
        /// 加载大货列表及子单
        /// </summary>
        private void LoadSubBills()
        {
            // The grid is rebuilt only when FeatureFlags.FeatureFlags.yRlKiYBo3(608) returns true;
            // otherwise the current binding stays as it is.
            if (FeatureFlags.FeatureFlags.yRlKiYBo3(608))
            {
                try
                {
                    DataSet ds = new DataSet();

                    DataTable dt = (DataTable)LoadDataTable(new DrarelorBigGoodsManager((IDbHelper)GetDbHelper(CurrentDbType.SQLite, GetBillSqliteConnection())), 0, null);
                    dt.TableName = "table1Name";
                    // Rows loaded before this column is added hold DBNull in Check, not false.
                    dt.Columns.Add("Check", typeof(bool));

                    DataTable dtSubBill = CommonValidate.GetLocalSubBill(null);

                    ds.Tables.Add(dt);
                    ds.Tables.Add(dtSubBill);

                    if (dtSubBill != null && dtSubBill.Rows.Count > 0)
                    {
                        // The relation links each record to its sub-bills by bill code, so the
                        // grid can show them as child rows. It is added only when sub-bills exist,
                        // leaving a flat list otherwise.
                        ds.Relations.Add("子单列表", ds.Tables["table1Name"].Columns[DrarelorBigGoodsEntity.FieldBillCode], ds.Tables["table2Name"].Columns[DRARELOR_BILL_SUBEntity.FieldBILL_CODE]);
                    }

                    BigGoodsGrid.DataSource = ds.Tables["table1Name"];
                    // Focus moves to the last row so the newest record is visible.
                    MoveGridToLast(BigGoodsBandedView);
                }
                catch (Exception ex)
                {
                    // Any failure is logged and swallowed, and the grid keeps its previous data
                    // source.
                    LogException(ex);
                }
            }
        }
        #endregion      

        #region 保存
        /// <summary>
        /// 保存大货
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void SaveBigGoods(object sender, EventArgs e)
        {
            // A true result from flag 604 ends the save before any control is touched.
            if (FeatureFlags.FeatureFlags.yRlKiYBo3(604))
            {
                return;
            }

            // The button is disabled first so a second click cannot start an overlapping save;
            // every early exit below turns it back on.
            SetControlEnabled(SaveButton, false);
            if (!LoadSiteBalance())
            {
                SetControlEnabled(SaveButton, true);
                return;
            }

            if (!ValidateBillInput())
            {
                // On invalid input the bill-code handler is re-run with null event args before the
                // user gets the button back.
                OnBillCodesKeyDown(this, null);
                SetControlEnabled(SaveButton, true);
                return;
            }

            DrarelorBigGoodsEntity entity = new DrarelorBigGoodsEntity(); //录入实体类
            SetBillCode(entity, GetControlText(BillNoEdit));
            SetSendDate(entity, ParseDateTime(GetControlText(BillDateEdit)));
            SetSendSite(entity, GetCompanyName(GetUserInfo()));
            SetSendId(entity, ParseDecimalText(GetCompanyId(GetUserInfo())));
            entity.Weight = ParseDecimalText(GetControlText(WeightEdit));
            SetGoodsNum(entity, ParseDecimalText(GetControlText(GoodsNumEdit)));
            // Blank length, breadth or height text counts as zero rather than failing to parse.
            SetLength(entity, IsTextEmpty(TrimText(GetControlText(LengthEdit))) ? decimal.Zero : ParseDecimalText(TrimText(GetControlText(LengthEdit))));
            SetBreadth(entity, IsTextEmpty(TrimText(GetControlText(BreadthEdit))) ? decimal.Zero : ParseDecimalText(TrimText(GetControlText(BreadthEdit))));
            SetHeight(entity, IsTextEmpty(TrimText(GetControlText(HeightEdit))) ? decimal.Zero : ParseDecimalText(TrimText(GetControlText(HeightEdit))));

            //计费重量
            decimal chargedWeight = CalculateChargeableWeight(GetGoodsLength(entity), GetGoodsBreadth(entity), GetGoodsHeight(entity));
            // A chargeable weight below 50 kg blocks the save, shows a 2000 ms tooltip at the
            // length editor, and moves focus there.
            if (chargedWeight < 50)
            {
                TooltipHelper.ShowTip(LengthEdit, string.Format("计费重量为{0}kg小于50kg，请重新填写长，宽，高", chargedWeight), ToolTipLocation.BottomRight, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                FocusControl(LengthEdit);
                SetControlEnabled(SaveButton, true);
                return;
            }

            // The fee weight is the larger of chargeable and actual weight. For example,
            // chargeable 60 with actual 45 gives 60, while actual 80 gives 80.
            entity.WeightFee = chargedWeight > entity.Weight ? chargedWeight : entity.Weight;

            // The area text is split on '-', and parts 0, 1 and 2 are used below as province, city
            // and county.
            string[] areaNames = (string[])SplitText(TrimText(GetControlText(AreaLookUpEdit)), new char[] { '-' });
            SetDispProv(entity, areaNames[0]);

            BaseAreaManager areaManager = new BaseAreaManager((IDbHelper)GetDbHelper(CurrentDbType.SQLite, GetUserCenterDbConnection()));
            //获得目的地省份ID
            string dispProvId = areaManager.GetId(new KeyValuePair<string, object>(BASEAREAEntityExtend.FieldFULLNAME, GetDispProv(entity)));
            // An unmatched province stores id 0 instead of failing.
            if (IsTextEmpty(dispProvId))
            {
                entity.DispProvId = 0;
            }
            else
            {
                entity.DispProvId = ParseDecimalText(dispProvId);
            }

            entity.CenteFee = CalculateBigGoodsPrice(ToDecimalValue(entity.WeightFee), entity.DispProvId.ToString());
            // A zero fee stops the save, because it means the weight or the price table produced
            // nothing chargeable.
            if (entity.CenteFee == 0)
            {
                SetControlEnabled(SaveButton, true);
                ShowMessageWithIcon("大货费为0，请检查重量是否正确，或检查报价是否正确。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Fees already entered plus this one are compared with the balance label. For example,
            // a balance of 500, existing fees of 420 and a new fee of 100 give 520, so the record
            // is refused.
            decimal? totalFee = CalculateCenterFeeTotal() + entity.CenteFee;
            if (ParseDecimal(GetControlText(availableBalanceValueLabel)) < totalFee)
            {
                SetControlEnabled(SaveButton, true);
                ShowMessageWithIcon("录入大货费总和" + totalFee + "超出网点可用余额，无法录单。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            SetControlEnabled(SaveButton, false);

            SetDispCity(entity, areaNames[1]);
            //获得目的地城市ID
            List<KeyValuePair<string, object>> listCity = new List<KeyValuePair<string, object>>()
            {
                new KeyValuePair<string, object>(BASEAREAEntityExtend.FieldFULLNAME, GetDispCity(entity)),
                new KeyValuePair<string, object>(BASEAREAEntityExtend.FieldPARENTID, entity.DispProvId)
            };
            // The parent id filter keeps same-named cities in other provinces from matching; an
            // unmatched province (id 0) searches under parent 0.
            string dispCityId = areaManager.GetId(listCity);
            if (IsTextEmpty(dispCityId))
            {
                entity.DispCityId = 0;
            }
            else
            {
                entity.DispCityId = ParseDecimalText(dispCityId);
            }

            SetDispCoun(entity, areaNames[2]);
            //获得目的地区县ID
            List<KeyValuePair<string, object>> listCoun = new List<KeyValuePair<string, object>>()
            {
                new KeyValuePair<string, object>(BASEAREAEntityExtend.FieldFULLNAME, GetDispCoun(entity)),
                new KeyValuePair<string, object>(BASEAREAEntityExtend.FieldPARENTID, entity.DispCityId)
            };
            // The county lookup is scoped to the city id found above, in the same way.
            string dispCounId = areaManager.GetId(listCoun);
            if (IsTextEmpty(dispCounId))
            {
                entity.DispCounId = 0;
            }
            else
            {
                entity.DispCounId = ParseDecimalText(dispCounId);
            }

            SetLoadAddr(entity, ConcatFourStrings(GetDispProv(entity), GetDispCity(entity), GetDispCoun(entity), TrimText(GetControlText(AddressEdit))));
            // The combined address is cut to its first 100 characters, so a 130-character result
            // keeps only 100.
            if (GetStringLength(GetLoadAddr(entity)) > 100)
            {
                SetLoadAddr(entity, SubstringWithLength(GetLoadAddr(entity), 0, 100));
            }

            SetCreateBy(entity, GetRealName(GetUserInfo()));
            SetCreateUserId(entity, ParseDecimalText(GetUserId(GetUserInfo())));
            SetCreateOn(entity, GetCurrentTime());
            SetRemark(entity, TrimText(GetControlText(RemarkEdit)));

            // An enabled bill-number editor means a new record, so it is added; a disabled one
            // means an existing record is being edited, so it is updated and the edit-mode
            // controls are restored.
            if (IsControlEnabled(BillNoEdit))
            {
                new DrarelorBigGoodsManager((IDbHelper)GetDbHelper(CurrentDbType.SQLite, GetBillSqliteConnection())).Add(entity, false, false);
                SaveSubBills();
            }
            else
            {
                UpdateBigGoods(new DrarelorBigGoodsManager((IDbHelper)GetDbHelper(CurrentDbType.SQLite, GetBillSqliteConnection())), entity);
                SaveSubBills();
                SetControlVisible(CodeSegmentEdit, false);
                SetControlEnabled(CodeSegmentEdit, false);
                SetBarItemEnabled(AddButton, true);
                SetBarItemEnabled(EditButton, true);
                SetBarItemEnabled(DeleteButton, true);
                SetBarItemEnabled(CancelEditButton, false);
                MoveGridRowBy(BigGoodsBandedView, GetFocusedRowIndex(BigGoodsBandedView));
                SetControlEnabled(BillNoEdit, true);
                CommonValidate.InitEnable(this, false, false);
            }

            // The form is cleared and the list reloaded so the saved record appears, and the
            // button is re-enabled only at the very end.
            ResetFormFields();
            FocusControl(BillNoEdit);
            LoadSubBills();
            OnBillCodesKeyDown(this, null);
            SetControlEnabled(SaveButton, true);
        }
        #endregion
    }
}
