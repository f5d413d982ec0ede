using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DotNet.Utilities;
using DRARELOR.Scan.AttachUpload.Task;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Utilities;
using LogUtil = DRARELOR.GatewayAgent.LogUtil;

namespace DRARELOR.Scan.AttachUpload.Observer.Observers
{
    /// <summary>
    /// 有线巴枪扫描（FrmBarcodeReaderScan 的 UCScanXxx 页签）和退件扫描（FrmReturnScan）的处理者：
    /// 落地本地扫描表，上传到PDA接口，上传成功的从扫描表删除并落地备份库的同名表，刷新窗体（写法同 ObElectronicBalanceScan）
    /// </summary>
    public abstract class ObBarcodeReaderScan<T> : BaseObserver where T : class
    {
        /// <summary>
        /// 扫描表
        /// </summary>
        protected abstract string TableName { get; }

        /// <summary>
        /// 单号列
        /// </summary>
        protected virtual string BillCodeColumn { get { return "BILL_CODE"; } }

        protected abstract string BillCode(T entity);

        protected abstract void Add(IDbHelper dbHelper, T entity);

        protected abstract List<T> Upload(List<T> list, string url, out Dictionary<string, string> failed);

        /// <summary>
        /// 刷新窗体上的扫描列表
        /// </summary>
        protected abstract void GridDataBind(Form frm);

        /// <summary>
        /// 显示上传数量
        /// </summary>
        protected virtual void IndicatorShow(Form frm, int upCount, int failCount)
        {
            FrmBarcodeReaderScan frmBarcodeReaderScan = frm as FrmBarcodeReaderScan;
            if (frmBarcodeReaderScan != null)
            {
                frmBarcodeReaderScan.IndicatorShow(upCount, failCount);
            }
        }

        public override void DoWrScanOnPress<TEntity>(TEntity Entity, int ScanType)
        {
            T entity = Entity as T;
            try
            {
                LogUtil.WriteInfo(string.Format("{0}扫描落地数据编号{1}开始", TableName, BillCode(entity)));
                Add(dbHelperForDrarelorScan, entity);
            }
            catch (Exception exp)
            {
                LogUtil.WriteInfo(TableName + "扫描落地数据异常：" + exp.ToString());
            }
        }

        public override int DoUploadData(List<TaskQueueParameter> entity, out object data, out int failCount)
        {
            data = null;
            failCount = 0;
            try
            {
                List<T> list = entity.Select(p => p.data as T).Where(p => p != null).ToList();
                Dictionary<string, string> failed;
                List<T> uploaded = Upload(list, UCHelper.GetPdaUrl(), out failed);
                if (failed != null)
                {
                    failCount = failed.Count;
                    //上传异常写入扫描表
                    foreach (KeyValuePair<string, string> fail in failed)
                    {
                        dbHelperForDrarelorScan.ExecuteNonQuery("UPDATE " + TableName + " SET ON_ERROR_INFO = @ON_ERROR_INFO WHERE " + BillCodeColumn + " = @BILL_CODE",
                            new[] { dbHelperForDrarelorScan.MakeParameter("ON_ERROR_INFO", fail.Value), dbHelperForDrarelorScan.MakeParameter("BILL_CODE", fail.Key) });
                    }
                }
                data = uploaded;
                LogUtil.WriteInfo(string.Format("{0}上传{1}条，失败{2}条", TableName, uploaded.Count, failCount));
                return uploaded.Count;
            }
            catch (Exception exp)
            {
                LogUtil.WriteInfo(string.Format("{0}上传异常【DoUploadData】:{1}", TableName, exp.ToString()));
                failCount = entity.Count;
                return 0;
            }
        }

        public override void DoWrDelScanAndBak(object Entity)
        {
            List<T> data = Entity as List<T>;
            try
            {
                dbHelperForDrarelorScanBak.BeginTransaction();
                foreach (T entity in data)
                {
                    Add(dbHelperForDrarelorScanBak, entity);
                }
                dbHelperForDrarelorScanBak.CommitTransaction();
                foreach (T entity in data)
                {
                    dbHelperForDrarelorScan.ExecuteNonQuery("DELETE FROM " + TableName + " WHERE " + BillCodeColumn + " = @BILL_CODE",
                        new[] { dbHelperForDrarelorScan.MakeParameter("BILL_CODE", BillCode(entity)) });
                }
            }
            catch (Exception ex)
            {
                dbHelperForDrarelorScanBak.RollbackTransaction();
                LogUtil.WriteInfo(string.Format("{0}【DoWrDelScanAndBak】异常{1}", TableName, ex.ToString()));
            }
        }

        public override void UpdateUIOnPress(string frmName, string childfrmName = null)
        {
            InvokeForm(frmName, GridDataBind);
        }

        public override void UpdateUIOnUpload(string frmName, int UpCount, int failCount, string childfrmName = null)
        {
            InvokeForm(frmName, frm =>
            {
                IndicatorShow(frm, UpCount, failCount);
                GridDataBind(frm);
            });
        }

        /// <summary>
        /// 删除扫描数据（单号以 '单号','单号' 给出）
        /// </summary>
        public override void DoWrScanOnDeltePress<TEntity>(TEntity data)
        {
            foreach (string billCode in Convert.ToString(data).Split(new[] { "'", "," }, StringSplitOptions.RemoveEmptyEntries))
            {
                dbHelperForDrarelorScan.ExecuteNonQuery("DELETE FROM " + TableName + " WHERE " + BillCodeColumn + " = @BILL_CODE",
                    new[] { dbHelperForDrarelorScan.MakeParameter("BILL_CODE", billCode) });
            }
        }

        private void InvokeForm(string frmName, Action<Form> action)
        {
            try
            {
                Form frm = GetChildFormByName(frmName);
                if (frm != null && !frm.IsDisposed && frm.IsHandleCreated)
                {
                    frm.Invoke(action, frm);
                }
            }
            catch (Exception exp)
            {
                LogUtil.WriteInfo(string.Format("{0}更新UI窗体{1}异常：{2}", TableName, frmName, exp.ToString()));
            }
        }
    }

    public class ObUCScanCome : ObBarcodeReaderScan<DRARELOR_SCAN_COMEEntity>
    {
        protected override string TableName { get { return "DRARELOR_SCAN_COME"; } }
        protected override string BillCode(DRARELOR_SCAN_COMEEntity entity) { return entity.BILL_CODE; }
        protected override void Add(IDbHelper dbHelper, DRARELOR_SCAN_COMEEntity entity) { new DRARELOR_SCAN_COMEManager(dbHelper).Add(entity, false, false); }
        protected override List<DRARELOR_SCAN_COMEEntity> Upload(List<DRARELOR_SCAN_COMEEntity> list, string url, out Dictionary<string, string> failed) { return UploadData.UploadScanCome(list, url, out failed); }
        protected override void GridDataBind(Form frm) { ((FrmBarcodeReaderScan)frm).ucScanCome1.GridDataBind(); }
    }

    public class ObUCScanRec : ObBarcodeReaderScan<DRARELOR_SCAN_RECEntity>
    {
        protected override string TableName { get { return "DRARELOR_SCAN_REC"; } }
        protected override string BillCode(DRARELOR_SCAN_RECEntity entity) { return entity.BILL_CODE; }
        protected override void Add(IDbHelper dbHelper, DRARELOR_SCAN_RECEntity entity) { new DRARELOR_SCAN_RECManager(dbHelper).Add(entity, false, false); }
        protected override List<DRARELOR_SCAN_RECEntity> Upload(List<DRARELOR_SCAN_RECEntity> list, string url, out Dictionary<string, string> failed) { return UploadData.UploadScanRec(list, url, out failed); }
        protected override void GridDataBind(Form frm) { ((FrmBarcodeReaderScan)frm).ucScanRec1.GridDataBind(); }
    }

    public class ObUCScanSend : ObBarcodeReaderScan<DRARELOR_SCAN_SENDEntity>
    {
        protected override string TableName { get { return "DRARELOR_SCAN_SEND"; } }
        protected override string BillCode(DRARELOR_SCAN_SENDEntity entity) { return entity.BILL_CODE; }
        protected override void Add(IDbHelper dbHelper, DRARELOR_SCAN_SENDEntity entity) { new DRARELOR_SCAN_SENDManager(dbHelper).Add(entity, false, false); }
        protected override List<DRARELOR_SCAN_SENDEntity> Upload(List<DRARELOR_SCAN_SENDEntity> list, string url, out Dictionary<string, string> failed) { return UploadData.UploadScanSend(list, url, out failed); }
        protected override void GridDataBind(Form frm) { ((FrmBarcodeReaderScan)frm).ucScanSend1.GridDataBind(); }
    }

    public class ObUCScanDisp : ObBarcodeReaderScan<DRARELOR_SCAN_DISPEntity>
    {
        protected override string TableName { get { return "DRARELOR_SCAN_DISP"; } }
        protected override string BillCode(DRARELOR_SCAN_DISPEntity entity) { return entity.BILL_CODE; }
        protected override void Add(IDbHelper dbHelper, DRARELOR_SCAN_DISPEntity entity) { new DRARELOR_SCAN_DISPManager(dbHelper).Add(entity, false, false); }
        protected override List<DRARELOR_SCAN_DISPEntity> Upload(List<DRARELOR_SCAN_DISPEntity> list, string url, out Dictionary<string, string> failed) { return UploadData.UploadScanDisp(list, url, out failed); }
        protected override void GridDataBind(Form frm) { ((FrmBarcodeReaderScan)frm).ucScanDisp1.GridDataBind(); }
    }

    public class ObUCScanBag : ObBarcodeReaderScan<DRARELOR_SCAN_BAGEntity>
    {
        protected override string TableName { get { return "DRARELOR_SCAN_BAG"; } }
        protected override string BillCode(DRARELOR_SCAN_BAGEntity entity) { return entity.BILL_CODE; }
        protected override void Add(IDbHelper dbHelper, DRARELOR_SCAN_BAGEntity entity) { new DRARELOR_SCAN_BAGManager(dbHelper).Add(entity, false, false); }
        protected override List<DRARELOR_SCAN_BAGEntity> Upload(List<DRARELOR_SCAN_BAGEntity> list, string url, out Dictionary<string, string> failed) { return UploadData.UploadScanBag(list, url, out failed); }
        protected override void GridDataBind(Form frm) { ((FrmBarcodeReaderScan)frm).ucScanBag1.GridDataBind(); }
    }

    public class ObUCScanProb : ObBarcodeReaderScan<DRARELOR_SCAN_PROBLEMEntity>
    {
        protected override string TableName { get { return "DRARELOR_SCAN_PROBLEM"; } }
        protected override string BillCode(DRARELOR_SCAN_PROBLEMEntity entity) { return entity.BILL_CODE; }
        protected override void Add(IDbHelper dbHelper, DRARELOR_SCAN_PROBLEMEntity entity) { new DRARELOR_SCAN_PROBLEMManager(dbHelper).Add(entity, false, false); }
        protected override List<DRARELOR_SCAN_PROBLEMEntity> Upload(List<DRARELOR_SCAN_PROBLEMEntity> list, string url, out Dictionary<string, string> failed) { return UploadData.UploadScanProblem(list, url, out failed); }
        protected override void GridDataBind(Form frm) { ((FrmBarcodeReaderScan)frm).ucScanProb1.GridDataBind(); }
    }

    public class ObUCScanRemain : ObBarcodeReaderScan<DRARELOR_SCAN_REMAINEntity>
    {
        protected override string TableName { get { return "DRARELOR_SCAN_REMAIN"; } }
        protected override string BillCode(DRARELOR_SCAN_REMAINEntity entity) { return entity.BILL_CODE; }
        protected override void Add(IDbHelper dbHelper, DRARELOR_SCAN_REMAINEntity entity) { new DRARELOR_SCAN_REMAINManager(dbHelper).Add(entity, false, false); }
        protected override List<DRARELOR_SCAN_REMAINEntity> Upload(List<DRARELOR_SCAN_REMAINEntity> list, string url, out Dictionary<string, string> failed) { return UploadData.UploadScanRemain(list, url, out failed); }
        protected override void GridDataBind(Form frm) { ((FrmBarcodeReaderScan)frm).ucScanRemain1.GridDataBind(); }
    }

    public class ObReturnScan : ObBarcodeReaderScan<DRARELOR_SCAN_RETURNEntity>
    {
        protected override string TableName { get { return "DRARELOR_SCAN_RETURN"; } }
        protected override string BillCode(DRARELOR_SCAN_RETURNEntity entity) { return entity.BillCode; }
        protected override void Add(IDbHelper dbHelper, DRARELOR_SCAN_RETURNEntity entity) { new DRARELOR_SCAN_RETURNManager(dbHelper).Add(entity); }
        protected override List<DRARELOR_SCAN_RETURNEntity> Upload(List<DRARELOR_SCAN_RETURNEntity> list, string url, out Dictionary<string, string> failed) { return UploadData.UploadScanReturn(list, url, out failed); }
        protected override void GridDataBind(Form frm) { ((FrmReturnScan)frm).GridDataBind(); }
        protected override void IndicatorShow(Form frm, int upCount, int failCount) { ((FrmReturnScan)frm).IndicatorShow(upCount, failCount); }
    }
}
