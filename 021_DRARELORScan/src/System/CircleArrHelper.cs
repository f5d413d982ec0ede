/*
 * Keeps a bounded first-in-first-out cache of bill codes, and also decides whether a scanned code
 * should count as already present. Each instance pairs a List that records insertion order with a
 * HashSet that answers membership. Add and Remove change both under a lock on the instance, so the
 * two collections hold the same items. When the list reaches Size, Add drops the oldest entry
 * before appending. CheckBill does not read this cache: it serializes on a static lock and
 * combines the current sequence id, ScanDBService's own cache and rows read through
 * BillInfoReader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NewLife;
using NewLife.Log;

using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.ClientData.Dao.Query;
using DRARELOR.Scan.ClientData.Dao.Dal;
using DRARELOR.Scan.ClientData.Models.BillDBInfo;
using DRARELOR.Scan.ClientData.Common;

namespace System
{
    /// <summary>
    /// 缓存的单号缓存管理策略
    /// </summary>
    public class CircleArrHelper
    {
        /// <summary>
        /// Static, so CheckBill calls from all instances run one at a time; Add and Remove lock on
        /// the instance instead and never wait on this object.
        /// </summary>
        private static object locks = new object();

        /// <summary>
        /// Each instance takes the reader singleton when it is created; GetCheckResult uses it for
        /// the status row and for the expected sequence id.
        /// </summary>
        DRARELOR.Scan.ClientData.Dao.Query.BillInfoReader billInfoReader = BillInfoReader.Instance;

        private List<string> Arr;
        /// <summary>
        /// 用于判断元素是否存在缓存中
        /// </summary>
        HashSet<string> HsArr = new HashSet<string>();
        /// <summary>
        /// 队列存储的长度
        /// </summary>
        private int ub;

        public int Size
            {
            get
                {
                return ub;
                }
            private set
                {
                ub = value;
                }
            }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="size">队列存储的容量</param>
        public CircleArrHelper(int size)
            {
            // Size is both the eviction threshold for Add and the window that CheckBill passes on.
            // Example with size 3: adding a, b, c and d leaves b, c, d. A negative size makes the
            // List constructor throw here.
            Arr = new List<string>(size);
            Size = size;
            }

        /// <summary>
        /// 添加一个元素
        /// </summary>        
        public void Add(string item)
            {
            // Any exception is swallowed, so the caller cannot tell a failed add from a successful
            // one.
            try
                {
                // A repeated code returns early and is not moved to the newest end, so it is still
                // evicted at its original turn.
                if (Contains(item))
                    {
                    return;
                    }

                lock (this)
                    {
                    //队列已经满了，移除最旧的元素
                    if (Arr.Count >= Size)
                        {
                        // With Size 0 the list is empty but Count >= Size still holds, so First()
                        // throws, the catch swallows it and nothing is ever cached.
                        var firstObj = Arr.First();
                        Arr.Remove(firstObj);
                        // The code is dropped from the set as well, or Contains would keep
                        // reporting evicted codes.
                        HsArr.Remove(firstObj);
                        }

                    Arr.Add(item);
                    HsArr.Add(item);
                    }
                }
            catch
                {
                }
            }

        public bool Contains(string item)
            {
            return HsArr.Contains(item);
            }


        /// <summary>
        /// 担心单号缓存队列满了，有时候无法检测到，因此需要从数据库里面获取是否存在漏扫的情况
        /// 思路：
        /// 1、从数据库获取单号表的信息，
        /// 2、如果表没记录，则直接取消
        /// 3、表有记录则获取其扫描序列id
        /// 4、获取最近队列最大的序列id
        /// 5、然后进行比较，判断是否漏扫，
        /// </summary>        
        public CircleArrCheckResult CheckBill(DateTime startTime, ScanKinds kinds, string Code)
            {

            lock (locks)
                {
                    return GetCheckResult(startTime, kinds, Code, this.Size);

                }
            }

        /// <summary>
        /// 判断单号是否存在缓存
        /// </summary>
        private CircleArrCheckResult GetCheckResult(DateTime startTime, ScanKinds kinds, string Code, int CheckSize)
            {
            // Success starts as false. Throughout this method, false means the code is treated as
            // already present and true means it passes. BillModel is set only in the in-storage
            // case, and Message and Time are never filled here.
            CircleArrCheckResult result = new CircleArrCheckResult();

            //队列最大的序列
            int MaxSeqId = SequenceDal.DefaultId;

            //可能账号中间切换了，导致扫描序列还没生成
            if (MaxSeqId < 1)
                {
                XTrace.WriteLine($"验证单号{Code}的缓存时候，没有找到最大序列号，返回成功");
                result.Success = true;
                return result;
                }
            //1.先从缓存里面获取
            if (ScanDBService.BillInCache(Code, kinds))
                {
                XTrace.WriteLine($"验证单号{Code}的缓存时候，单号在缓存，表示存在");
                result.Success = false;
                return result;
                }
            //2、避免切换登录用户之后，缓存没有清理,并且数据库的数据状态还是为入仓库状态，需要判断下是不是比列表的单号的序列号大或者相等            
            BillInfoEntity billInfoEty = billInfoReader.GetBillStatusInfo(new BillCheckRequest() { Kind = kinds, Code = Code, StartTime = startTime });
            // No matching row, or a row without a code, means no earlier scan is known, so the
            // code passes.
            if (billInfoEty.IsNull() || billInfoEty.Code.IsNull())
                {
                result.Success = true;
                return result;
                }
            //2、查找排序的上个序列号是否为空
            int expectSeqId = billInfoReader.GetExpectSequenceId(billInfoEty.Id, kinds);

            // Worked example: MaxSeqId 500, expectSeqId 0, Id 495 and CheckSize 100 give 5, which
            // is below 100, so the code counts as present. With Id 300 the result is 200, and the
            // check moves on to the status.
            if (MaxSeqId - expectSeqId - billInfoEty.Id < CheckSize)
                {
                XTrace.WriteLine($"验证单号{Code}的缓存时候，单号在缓存并且入库序列大于等于库表的序列，表示存在");
                result.Success = false;
                return result;
                }
            //3、确认在入库状态
            if (billInfoEty.Status == BillStatus.Enter)
                {
                XTrace.WriteLine($"验证单号{Code}的缓存时候，验证不通过，发现入库状态，弹出提示框");
                result.Success = true;
                // The code passes, but BillModel carries the trimmed code and the row id; callers
                // can tell this case from a plain pass because BillModel is not null.
                BillModel bill = new BillModel() { Code = Code.Trim(), Id = billInfoEty.Id };
                result.BillModel = bill;
                return result;
                }
            XTrace.WriteLine($"验证单号{Code}的缓存时候，验证不通过，发现非入库状态，不弹出提示框");
            result.Success = true;
            return result;
            }

        /// <summary>
        /// 将指定元素移除队列
        /// </summary>        
        public void Remove(string item)
            {
            if (StringHelper.IsNullOrEmpty(item))
                {
                return;
                }

            if (!Contains(item))
                {
                return;
                }

            try
                {
                // Null, empty and absent codes have already returned before the lock is taken;
                // List.Remove then scans the list and removes the first match.
                lock (this)
                    {
                    HsArr.Remove(item);
                    Arr.Remove(item);
                    }
                }
            catch
                {
                }
            }


        /// <summary>
        /// Lists the cached codes oldest first, separated by commas.
        /// </summary>
        public string ToStr()
            {
            return Arr.Join(",");
            }
        }

    /// <summary>
    /// 缓存策略
    /// </summary>
    public class CircleArrCheckResult
        {
        /// <summary>
        /// 成功失败标记
        /// </summary>
        public bool Success;

        /// <summary>
        /// 不太对的时候有数据
        /// </summary>
        public BillModel BillModel;

        /// <summary>
        /// 不通过时的提示
        /// </summary>
        public string Message;

        /// <summary>
        /// 上次扫描时间
        /// </summary>
        public DateTime Time;
        }
    }
