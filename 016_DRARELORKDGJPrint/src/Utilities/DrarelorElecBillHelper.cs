using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;
using Newtonsoft.Json;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 打印数据(本地运单表)的电子面单：面单类型、剩余量、取单号与大头笔。
    /// Written from the calls of the 打印数据 e-waybill dialogs (FrmPrintDataDZMD, FrmPrintDataCXDYMD); the requests are
    /// DrarelorElecBillOrderHelper's, which does the same for the order table's entity.
    /// </summary>
    public static class DrarelorElecBillHelper
    {
        public static DrarelorElecUserInfoEntity GetDefaultUserInfo()
        {
            return ManagerHelper.GetElecUserInfoEntity();
        }

        public static List<DrarelorOrderTypeItem> GetDrarelorOrderType(string isassign, DrarelorElecUserInfoEntity drarelorElecUserInfoEntity, ref string msg)
        {
            return DrarelorElecBillOrderHelper.GetDrarelorOrderType(isassign, drarelorElecUserInfoEntity, ref msg);
        }

        public static string GetElecBillCountNew(DrarelorElecUserInfoEntity drarelorElecUserInfoEntity, string typeid = "1", string typeName = "电子面单")
        {
            return DrarelorElecBillOrderHelper.GetElecBillCountNew(drarelorElecUserInfoEntity, typeid, typeName);
        }

        /// <summary>
        /// 为所选运单取电子面单号和大头笔，存入运单表，再把取到单号的运单交给 method(打印)
        /// </summary>
        public static void GetDrarelorBillAndBigPenAndSetDataByMultiThread(List<DrarelorPrintBillEntity> drarelorPrintBillEntities, DrarelorElecUserInfoEntity drarelorElecUserInfoEntity, Form frm, ProgressBar progressBar, Action<List<DrarelorPrintBillEntity>> method, string ExpressName, string templeName, string templeId, DateTime CreateOn, AlertControl alertElecUserInfo, string Businessesid, bool isAddOrUpdate = true, string TypeId = "1", string typeName = "电子面单", bool isBillCodeNullRequest = false)
        {
            List<DrarelorOrderPrintBillEntity> orders = drarelorPrintBillEntities.Select(b => JsonConvert.DeserializeObject<DrarelorOrderPrintBillEntity>(JsonConvert.SerializeObject(b))).ToList();
            if (!DrarelorElecBillOrderHelper.CheckPrintData(orders))
            {
                return;
            }
            progressBar.Value = 0;
            progressBar.Maximum = drarelorPrintBillEntities.Count;
            List<DrarelorOrderPrintBillEntity> billed = DrarelorElecBillOrderHelper.BindElecBillByCustomerId(orders, drarelorElecUserInfoEntity, TypeId, isBillCodeNullRequest) ?? new List<DrarelorOrderPrintBillEntity>();
            DrarelorPrintBillManager manager = new DrarelorPrintBillManager(DBConHelper.DbHelper);
            List<DrarelorPrintBillEntity> outList = new List<DrarelorPrintBillEntity>();
            foreach (DrarelorOrderPrintBillEntity order in billed)
            {
                DrarelorPrintBillEntity bill = drarelorPrintBillEntities.FirstOrDefault(b => b.Id == order.Id);
                if (bill == null || string.IsNullOrEmpty(order.BillCode))
                {
                    continue;
                }
                bill.BillCode = order.BillCode;
                bill.BigPen = order.BigPen;
                bill.SendDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                manager.SetProperty(new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldId, bill.Id), new List<KeyValuePair<string, object>>
                {
                    new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldBillCode, bill.BillCode),
                    new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldBigPen, bill.BigPen),
                    new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldSendDate, bill.SendDate),
                });
                outList.Add(bill);
            }
            progressBar.Value = outList.Count;
            if (outList.Count > 0)
            {
                alertElecUserInfo.Show(frm, AppMessage.MSG0000, "获取成功" + outList.Count + "条" + typeName + "");
                method.Invoke(outList);
            }
            else
            {
                alertElecUserInfo.Show(frm, AppMessage.MSG0000, "获取失败,建议重新获取，一次性不要太多，建议不超过100条");
            }
        }
    }
}
