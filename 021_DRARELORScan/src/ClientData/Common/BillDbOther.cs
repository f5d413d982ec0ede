/*
 * Stores BillModel records as rows of a CSV file under the DataCache folder, named by FileName,
 * with a header row of property names. Add appends rows, or creates the file with a header when
 * none exists. Remove(list) loads every row through FindAll, filters out matches and rewrites or
 * deletes the file. Add and Remove(list) hold the static filelock, shared by all instances, while
 * FindAll, GetCount and Remove() lock on the instance. Reads and writes use Encoding.Default.
 */
using NewLife.IO;
using System;
using System.Linq;
using System.IO;
using DRARELOR.Scan.Models;
using System.Text;
using System.Diagnostics;
using System.Collections.Generic;
using NewLife.Log;
using NewLife.Reflection;
using NewLife;

namespace DRARELOR.Scan.ClientData.Common
{
    public class BillDbOther
    {
        /// <summary>文件名</summary>
        public String FileName { get; set; }

        /// <summary>
        /// Static, so Add and Remove(list) on every instance are serialized, even when the
        /// instances use different files. Replacing it through the setter lets later callers lock
        /// on a different object than callers already inside.
        /// </summary>
        static Object _fileLock = new Object();
        public static object filelock
        {
            get { return _fileLock; }
            set { _fileLock = value; }
        }


        /// <summary>
        /// Wraps the single model in a one-element array so it takes the list path.
        /// </summary>
        public void Add(BillModel model)
        {
            Add(new[] { model });
        }

        /// <summary>
        /// Nothing is written for a null or empty list. Any failure is logged with FileName and
        /// rethrown to the caller.
        /// </summary>
        public void Add(IList<BillModel> models)
        {
            if (models == null || !models.Any()) return;

            try
            {
                lock (filelock)
                {
                    if (File.Exists(GetFile()))
                    {
                        AppendWrite(models);
                    }
                    else
                    {
                        CreatWrite(models);
                    }
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteLine("保存{0}发生异常：{1}", FileName, ex);
                throw;
            }
        }

        /// <summary>
        /// Takes its columns from the readable and writable properties of the runtime type of
        /// models[0]. The header is written only when the write starts at position 0, so an empty
        /// or new file gets one in append mode too.
        /// </summary>
        void Write(IList<BillModel> models, Boolean append)
        {
            if (models.Count == 0) return;

            var file = GetFile();
            PathHelper.EnsureDirectory(file, true);

            using (var ms = new FileStream(file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                if (append) ms.Position = ms.Length;

                using (var csv = new CsvFile(ms, true) { Encoding = Encoding.Default })
                {
                    var pps = models[0].GetType().GetProperties().Where(e => e.CanRead && e.CanWrite).ToArray();
                    if (ms.Position == 0)
                    {
                        csv.WriteLine(pps.Select(e => e.Name));
                    }
                    foreach (var item in models)
                    {
                        csv.WriteLine(pps.Select(e => e.GetValue(item, null)));
                    }
                    csv.TryDispose();
                    // OpenOrCreate does not truncate, so a non-append write over a longer file
                    // would leave old bytes after the new rows. Cutting the length at the current
                    // position drops them.
                    ms.SetLength(ms.Position);
                }
            }
        }

        /// <summary>
        /// Rewrites the whole file: a header, then one row per model. Remove(list) also calls it to
        /// store the rows that remain. Columns come from models[0], so an empty list would fail at
        /// that index.
        /// </summary>
        private void CreatWrite(IList<BillModel> models)
        {
            var file = GetFile();
            PathHelper.EnsureDirectory(file, true);

            using (var ms = new FileStream(file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite)) //创建时覆盖写入
            {
                ms.Seek(0, SeekOrigin.Begin);
                // The stream is opened without truncation, so the length is reset to zero here.
                // Otherwise a shorter rewrite would leave trailing rows from the old content.
                ms.SetLength(0);//重置文件大小为0

                using (var csv = new CsvFile(ms, true) { Encoding = Encoding.Default })
                {
                    var pps = models[0].GetType().GetProperties().Where(e => e.CanRead && e.CanWrite).ToArray();
                    csv.WriteLine(pps.Select(e => e.Name));
                    foreach (var item in models)
                    {
                        csv.WriteLine(pps.Select(e => e.GetValue(item, null)));
                    }
                    ms.Flush();
                    csv.TryDispose();
                }
            }
        }

        /// <summary>
        /// Writes rows only, with no header. It relies on the header already in the file having the
        /// same property order as models[0]; FindAll maps columns by header name.
        /// </summary>
        private void AppendWrite(IList<BillModel> models)
        {
            if (models.Count == 0) return;

            var file = GetFile();
            PathHelper.EnsureDirectory(file, true);

            using (var ms = new FileStream(file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                ms.Seek(0, SeekOrigin.End);//直接移动至文件尾部

                using (var csv = new CsvFile(ms, true) { Encoding = Encoding.Default })
                {
                    var pps = models[0].GetType().GetProperties().Where(e => e.CanRead && e.CanWrite).ToArray();
                    foreach (var item in models)
                    {
                        csv.WriteLine(pps.Select(e => e.GetValue(item, null)));
                    }
                    ms.Flush();//写完立刻刷新文件
                    csv.TryDispose();
                }
            }
        }


        /// <summary>
        /// Wraps the single model in a one-element array so it takes the list path.
        /// </summary>
        public Int32 Remove(BillModel model)
        {
            return Remove(new[] { model });
        }

        /// <summary>
        /// Returns how many stored rows were removed, 0 when nothing matched or the input is empty,
        /// and -1 when the emptied file could not be deleted.
        /// </summary>
        public Int32 Remove(IList<BillModel> models)
        {
            if (models == null || !models.Any()) return 0;

            var sw = Stopwatch.StartNew();
            try
            {
                lock (filelock)
                {
                    var all = FindAll();
                    if (all.Count == 0) return 0;

                    var n1 = all.Count;
                    // A row is dropped when any given model has the same Id and Code. Duplicate
                    // rows all go, so one model can remove several rows. Example: 5 rows, 2 of
                    // them matching, leaves 3 rows and returns 2.
                    all = all.Where(x => !models.Any(y => y.Id == x.Id && y.Code == x.Code)).ToList();
                    // When no row matched, the file is left untouched.
                    if (all.Count < n1)
                    {
                        if (all.Count == 0)
                        {
                            var file = GetFile();
                            try
                            {
                                File.Delete(file);
                            }
                            catch (Exception ex)
                            {
                                XTrace.WriteLine("删除{0}失败：{1}", file, ex.Message);
                                XTrace.WriteException(ex);
                                // 无法撼动磁盘文件，可能是急着读，这里考虑直接移走改名字
                                try
                                {
                                    // GetTempFileName creates an empty file at the returned path.
                                    // It is deleted first because File.Move fails when the target
                                    // already exists.
                                    var file2 = Path.GetTempFileName();
                                    XTrace.WriteLine("直接移走草垛文件：{0}", file2);
                                    File.Delete(file2);
                                    File.Move(file, file2);
                                }
                                catch { }
                                // Any failure of the move is ignored, and the caller gets -1
                                // either way.
                                return -1;
                            }
                        }
                        else
                        {
                            CreatWrite(all);
                        }
                    }

                    return n1 - all.Count;
                }
            }
            finally
            {
                sw.Stop();
                // Logs only when the whole removal took more than 300 ms.
                if (sw.ElapsedMilliseconds > 300) XTrace.WriteLine("csv have remove {0} 写入{1}行数据，耗时{2}ms", FileName, models.Count, sw.ElapsedMilliseconds);
            }
        }

        /// <summary>
        /// Deletes the file, or moves it to a fresh temp path if deletion throws. If the move also
        /// fails, that exception reaches the caller.
        /// </summary>
        public void Remove()
        {
            lock (this)
            {
                var file = GetFile();
                try
                {
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    XTrace.WriteLine("删除{0}失败：{1}", file, ex.Message);
                    XTrace.WriteException(ex);
                    // 无法撼动磁盘文件，可能是急着读，这里考虑直接移走改名字
                    try
                    {
                        var file2 = Path.GetTempFileName();
                        XTrace.WriteLine("直接移走草垛文件：{0}", file2);
                        File.Delete(file2);
                        File.Move(file, file2);
                    }
                    catch { throw; }
                }
            }
        }

        public IList<BillModel> FindAll()
        {
            return FindAll(null);
        }

        /// <summary>
        /// A null func keeps every row. A negative count reads to the end; otherwise reading stops
        /// once count matching rows are collected, so skipped rows do not count.
        /// </summary>
        public IList<BillModel> FindAll(Func<BillModel, Boolean> func, Int32 count = -1)
        {
            var file = GetFile();
            // A missing file gives an empty list rather than an error.
            if (!File.Exists(file)) return new List<BillModel>();

            var sw = Stopwatch.StartNew();
            lock (this)
            {
                var list = new List<BillModel>();

                try
                {
                    using (var csv = new CsvFile(file, false) { Encoding = Encoding.Default })
                    {
                        var dic = new Dictionary<String, Int32>();
                        var pps = typeof(BillModel).GetProperties();
                        // The first line read is the header. It builds a map from column name to
                        // index, keeping the first index for a repeated name. Later lines are data
                        // rows.
                        while (count < 0 || list.Count < count)
                        {
                            // 读取一行，拆分为字段
                            var values = csv.ReadLine();
                            if (values == null) break;

                            // 解析数据
                            if (dic.Count == 0)
                            {
                                for (var i = 0; i < values.Length; i++)
                                {
                                    if (!dic.ContainsKey(values[i])) dic[values[i]] = i;
                                }

                                // 文件版本不正确
                                if (dic.Count == 0) break;

                                continue;
                            }

                            // A row that fails to convert is logged and skipped; the loop
                            // continues with the next line.
                            try
                            {
                                var model = new BillModel();
                                foreach (var pi in pps)
                                {
                                    // Properties are matched to columns by name, so column order
                                    // in the file does not matter. A property with no column, or a
                                    // short row, keeps its default value.
                                    if (dic.TryGetValue(pi.Name, out var j))
                                    {
                                        if (j >= values.Length) continue;

                                        Object val = null;
                                        try
                                        {
                                            // 处理类型转换问题
                                            val = values[j].ChangeType(pi.PropertyType);
                                        }
                                        catch (Exception ex)
                                        {
                                            XTrace.WriteLine("{0} 无法把数据“{1}”[{2}]转换为{3}类型！{4}",
                                                FileName, values.Join(), j, pi.PropertyType, ex);

                                            // Rethrown to the row-level catch below, which drops
                                            // the whole row.
                                            throw;
                                        }

                                        // A null converted value leaves the property at its
                                        // default.
                                        if (val != null) pi.SetValue(model, val);
                                    }
                                }

                                if (func == null || func(model)) list.Add(model);
                            }
                            catch (Exception ex)
                            {
                                XTrace.WriteException(ex);
                            }
                        }

                        return list;
                    }
                }
                finally
                {
                    sw.Stop();
                    // Logs only when loading took more than 300 ms.
                    if (sw.ElapsedMilliseconds > 300) XTrace.WriteLine("{0} 加载{1}行数据，耗时{2}ms", FileName, list.Count, sw.ElapsedMilliseconds);
                }
            }
        }

        /// <summary>
        /// Counts physical lines minus the header. An empty or header-only file gives 0.
        /// </summary>
        public int GetCount()
        {
            lock (this)
            {
                var file = GetFile();
                if (!File.Exists(file)) return 0;
                var allLines=File.ReadAllLines(file, Encoding.Default);
                if (allLines == null || allLines.Length<=1)
                    return 0;

                return allLines.Length-1;
            }
        }

        /// <summary>
        /// Combines the relative DataCache folder with FileName and resolves it to a full path
        /// through PathHelper.
        /// </summary>
        private String GetFile()
        {
            return PathHelper.GetFullPath(PathHelper.CombinePath("DataCache", FileName));
        }
    }
}
