/*
 * Singleton facade that passes sorting-line bill records to the shared SortBillReader and
 * SortBillWriter instances. It adds null guards, a three-day expiry cutoff and the time window
 * used to pick records for upload.
 */
using System;
using System.Collections.Generic;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Dao.Query;
using DRARELOR.Scan.ClientData.Models.BillDBInfo;
using DRARELOR.Scan.ClientData.Models.SortingLine;
using DRARELOR.Scan.ClientData.Services.Dao.Dal;

namespace DRARELOR.Scan.ClientData.Services.SortLine
{
    public class SortLineDataService
    {
        private static SortBillReader sortBillReader = SortBillReader.Instance;
        private static SortBillWriter sortBillWriter = SortBillWriter.Instance;

        #region Single instance

        static object locks = new object();
        static SortLineDataService instance = null;

        /// <summary>
        /// Double-checked lock: the outer test skips locking once the instance exists. The inner
        /// test stops two threads that both saw null from each constructing one.
        /// </summary>
        public static SortLineDataService Instance()
        {
            if (instance == null)
            {
                lock (locks)
                {
                    if (instance == null)
                    {
                        instance = new SortLineDataService();
                    }
                }
            }
            return instance;
        }

        #endregion


        public void AddModel(SortLineDataDetailModel item)
        {
            sortBillWriter.Insert(item);
        }

        public void UpdateModels(List<SortLineDataDetailModel> detailModelList)
        {
            sortBillWriter.UpdateModels(detailModelList);
        }

        public void DeleteExpireData()
        {
            try
            {
                // The cutoff is three days before the system date; for example, at noon on the
                // 10th it is noon on the 7th. Failures are logged and not rethrown.
                DateTime timeline = GlobalCfg.GetSystemCurrentDate().AddDays(-3);
                sortBillWriter.DeleteByTime(timeline);

            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
        }




        public void UpdateModelResult(SortingLineRemoteModelDetail remoteModelDetail)
        {
            // A null detail returns without touching storage.
            if (remoteModelDetail.IsNull())
            {
                return;
            }
            sortBillWriter.UpdateStatus(remoteModelDetail);
        }

        public SortLineDataDetailModel FindDataById(string billId)
        {
            if (billId.IsNull())
            {
                return null;
            }
            return sortBillReader.GetBillModel(billId);
        }

        /// <summary>
        /// 反馈时，查询条件是DB的
        /// </summary>
        /// <returns></returns>
        public IList<SortLineDataDetailModel> GetDataByStatusForUpload()
        {
            // The window uses two clocks: it runs from five hours before the remote server time to
            // twenty seconds before the system date. If both read 12:00:00, records scanned from
            // 07:00:00 to 11:59:40 in Idle or ClientError state are returned, with no row limit.
            return sortBillReader.GetBillModelList(new SortBillRequest()
            {
                LimitedQuery = false,
                //当下准备量
                Result = new List<SortingLineResultEnum>
                {
                    SortingLineResultEnum.Idle,
                    SortingLineResultEnum.ClientError
                },
                ScanTime = GlobalCfg.RemoteServerTime.AddHours(-5),
                EndScanTime = GlobalCfg.GetSystemCurrentDate().AddSeconds(-20)
            });
        }

    }
}
