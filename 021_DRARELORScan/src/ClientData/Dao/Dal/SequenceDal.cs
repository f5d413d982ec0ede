/*
 * Hands out increasing integer IDs from a process-wide counter that is seeded once from the
 * largest ID in the sequence table. The first call to GetNextSequenceVal runs GetMaxId under the
 * shared lock. After that the counter lives only in the static DefaultId and is never written back
 * to the table.
 */
using System;
using System.Linq;
using DRARELOR.Scan.ClientData.Common;
using System.Data.SQLite;
using System.Data;
using System.Threading;
using DRARELOR.Scan.ClientData.Common.SqlHelper;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Dao.Dal
{
    public class SequenceDal
    {

        private static SequenceDal instance = null;
        /// <summary>
        /// Guards both creation of the single instance and every counter update in
        /// GetNextSequenceVal, so the two share one lock.
        /// </summary>
        private static readonly object locker = new object();

        private static CommonLogHelper LogHelper = CommonLogHelper.GetLogger(typeof(BillModel));
        /// <summary>
        /// 单例模式
        /// </summary>
        public static SequenceDal Instance
        {
            get
            {
                if (instance.IsNull())
                {
                    lock (locker)
                    {
                        if (instance.IsNull())
                        {
                            instance = new SequenceDal();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// id
        /// </summary>
        public static volatile int DefaultId = -1;
        /// <summary>
        /// 获取下一个序列值
        /// </summary>
        /// <returns>序列值</returns>
        public int GetNextSequenceVal()
        {
            int ret;
            try
            {
                // One thread at a time seeds, increments and reads the counter, so no two
                // callers get the same value.
                lock (locker)
                {
                    // -1 means the counter is not yet seeded. For example, a table maximum of 41
                    // is stored here, and the increment below makes the first returned value 42.
                    if (DefaultId == -1)
                    {
                        DefaultId = GetMaxId();
                    }
                    Interlocked.Increment(ref DefaultId);
                    // Wraps before overflow: a counter at int.MaxValue - 2 increments to
                    // int.MaxValue - 1, is reset here, and the caller gets 1.
                    if (DefaultId >= int.MaxValue - 1)
                    {
                        DefaultId = 1;
                    }
                    ret = DefaultId;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one while seeding, returns this fixed value and moves the
                // counter to it, so the next successful call returns the value after it.
                int guid = 10000000;
                ret = guid;
                DefaultId = guid;
                LogHelper.WriteLine(string.Format("获取id发生异常:\n{0},获取到的返回值:{1}", ex, ret), LogLevelEnum.Info);
            }
            return ret;
        }



        private int GetMaxId()
        {
            int maxId = -1;
            IDbConnection con = SQLiteDataContext.Context.GetReaderConnection("GetMaxId");
            IDataReader dataReader = SQLiteHelper.ExecuteReader(con, "select max(ID) from sequence ", CommandType.Text);
            if (dataReader.Read())
            {
                var val = dataReader.GetValue(0);
                if (val.IsNotNull())
                {
                    maxId = Convert.ToInt32(val);
                }
            }
            // If no row is read or the maximum is null, the counter starts from 1, so the first ID
            // handed out is 2.
            if (maxId == -1)
            {
                maxId = 1;
            }
            dataReader.Close();
            con.Close();
            return maxId;
        }
    }
}
