/*
 * Keeps BillModel records in a CSV file named by FileName under Data\bill. The file holds a header
 * row of property names, then one row per record, in the order DataTableConverter.GetPropertyInfos
 * returns the properties. New data goes through CreatWrite, which truncates and writes header plus
 * rows, or AppendWrite, which adds rows at the end; Add picks between them by whether the file
 * exists. Remove and Update either reload every record through FindAll, or scan raw lines with a
 * regex on the leading Id and Code columns, and then rewrite the file. Reads and writes of the
 * file run under one static lock, and Remove, Update and FindAll log any run over 300 ms.
 */
using NewLife;
using NewLife.IO;
using NewLife.Log;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Speech.Synthesis;
using System.Text;
using System.Windows.Forms;
using DRARELOR.Scan.Models;
using System.IO;
using System.Linq;
using CxFlatUI;
using Newtonsoft.Json;
using System.Data;
using NewLife.Reflection;
using System.Text.RegularExpressions;

namespace DRARELOR.Scan.ClientData.Common
{
    public class BillDb
    {
        /// <summary>
        /// Bare file name that GetFile joins under Data\bill on every call, so changing it
        /// redirects all later reads and writes of this instance.
        /// </summary>
        private string _FileName;
        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        /// <summary>
        /// Static, so every BillDb instance locks on the same object whatever its FileName; the
        /// public setter swaps it for all instances at once.
        /// </summary>
        private static Object _filelock = new Object();
        public static object filelock
        {
            get { return BillDb._filelock; }
            set { BillDb._filelock = value; }
        }
        /// <summary>
        /// 新增
        /// </summary>
        public void Add(BillModel model)
        {
            // Wraps the record in a one-element array and defers to the list overload.
            Add(new[] { model });
        }
        /// <summary>
        /// 新增
        /// </summary>
        public void Add(IList<BillModel> models)
        {
            // Null or empty input returns before taking the lock, so no file is created.
            if (models == null || !models.Any())
            {
                return;
            }

            try
            {
                // The existence check and the write happen inside one lock, so two callers in this
                // process cannot both see no file and both write a header.
                lock (filelock)
                {
                    if (File.Exists(GetFile()))
                    {
                        // An existing file is taken to already have its header, so only rows are
                        // added.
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
                // Failures are logged with FileName and swallowed, so callers get no exception
                // when nothing was written.
                XTrace.WriteLine(string.Format("Add通知关联数据 出现异常：{0}，{1} ", this.FileName, ex));
            }
        }

        /// <summary>
        /// With append false it writes over the existing file from its start; with append true it
        /// adds after the last byte. Exceptions are not caught here and reach the caller.
        /// </summary>
        public void Write(IList<BillModel> models, bool append)
        {
            if (models.Count == 0)
            {
                return;
            }
            lock (filelock)
            {
                var file = GetFile();
                file.EnsureDirectory(true);
                using (var fs = new FileStream(file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    if (append)
                    {
                        fs.Position = fs.Length;
                    }

                    using (var csv = new CsvFile(fs, true) { Encoding = Encoding.Default })
                    {
                        var pis = DataTableConverter.GetPropertyInfos<BillModel>();
                        // A header is written only when writing starts at offset 0, which covers a
                        // new file, an empty file, or append set to false.
                        if (fs.Position == 0)
                        {
                            csv.WriteLine(pis.Select(e => e.Name));
                        }
                        foreach (var item in models)
                        {
                            csv.WriteLine(pis.Select(e => e.GetValue(item, null)));
                        }


                        // Disposing the CSV writer first pushes its buffered text into fs, so
                        // fs.Position below is the true end of what was written.
                        csv.TryDispose();

                        // Cuts off leftover bytes of older, longer content when overwriting; e.g.
                        // writing 200 bytes over a 500-byte file leaves a 200-byte file.
                        fs.SetLength(fs.Position);
                    }
                }
            }
        }

        #region 内部方法
        /// <summary>
        /// 创建写入
        /// </summary>
        /// <param name="models"></param>
        private void CreatWrite(IList<BillModel> models)
        {
            // Replaces the whole file with a header row and the given rows; its callers hold
            // filelock.
            var file = this.GetFile();
            file.EnsureDirectory(true);

            using (var fs = new FileStream(file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                // OpenOrCreate keeps old content, so the stream is rewound and emptied before
                // anything is written.
                fs.Seek(0, SeekOrigin.Begin);
                fs.SetLength(0);

                using (var csv = new CsvFile(fs, true) { Encoding = Encoding.Default })
                {
                    var pis = DataTableConverter.GetPropertyInfos<BillModel>();
                    csv.WriteLine(pis.Select(e => e.Name));

                    foreach (var item in models)
                    {
                        csv.WriteLine(pis.Select(e => e.GetValue(item, null)));
                    }

                    fs.Flush();
                    csv.TryDispose();
                }
            }
        }

        /// <summary>
        /// Replaces the whole file with already formatted text; the line-based Remove and Update
        /// use it after rebuilding the content in memory.
        /// </summary>
        private void CreatWrite(string content)
        {
            var file = this.GetFile();
            file.EnsureDirectory(true);

            using (var fs = new FileStream(file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                fs.Seek(0, SeekOrigin.Begin);
                fs.SetLength(0);

                using (var sw = new StreamWriter(fs, Encoding.Default))
                {
                    sw.Write(content);
                }
                fs.Close();
            }
        }

        /// <summary>
        /// 追加
        /// </summary>
        /// <param name="models"></param>
        private void AppendWrite(IList<BillModel> models)
        {
            if (models.Count == 0)
            {
                return;
            }

            var file = this.GetFile();
            file.EnsureDirectory(true);

            using (var fs = new FileStream(file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                // Rows go after the last byte and no header is written, so the file must already
                // hold one.
                fs.Seek(0, SeekOrigin.End);

                using (var csv = new CsvFile(fs, true) { Encoding = Encoding.Default })
                {
                    var pis = DataTableConverter.GetPropertyInfos<BillModel>();

                    foreach (var item in models)
                    {
                        csv.WriteLine(pis.Select(e => e.GetValue(item, null)));
                    }

                    fs.Flush();
                    csv.TryDispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// 删除
        /// </summary>
        public int Remove(BillModel model)
        {
            // Returns the number of rows removed, 0 when none match, or -1 when the emptied file
            // could not be deleted.
            return Remove(new[] { model });
        }
        /// <summary>
        /// 删除
        /// </summary>
        public int Remove(IList<BillModel> models)
        {
            if (models == null || !models.Any())
            {
                return 0;
            }

            var sw = Stopwatch.StartNew();
            try
            {
                lock (filelock)
                {
                    // Loads every record; the survivors are written back as a whole new file, so
                    // the cost grows with file size.
                    var list = FindAll();
                    if (list.Count == 0)
                    {
                        return 0;
                    }

                    var c = list.Count;
                    // A row is dropped when any given model has equal Id and Code; e.g. with 5
                    // rows and 2 matches, c is 5, list ends at 3 and the method returns 2.
                    list = list.Where(x => !models.Any(y => y.Id == x.Id && y.Code == x.Code)).ToList();
                    if (list.Count < c)
                    {
                        // When no row is left, the file is deleted rather than rewritten with only
                        // a header.
                        if (list.Count == 0)
                        {
                            var file = GetFile();
                            try
                            {
                                File.Delete(file);
                            }
                            catch (Exception ex)
                            {
                                XTrace.WriteLine("发生错误：" + file + "被进程占用 " + ex.Message);
                                XTrace.WriteException(ex);

                                try
                                {
                                    var temp = Path.GetTempFileName();
                                    XTrace.WriteLine("移动被进程占用的文件到：{0}", temp);
                                    // GetTempFileName creates an empty file, which must be deleted
                                    // before File.Move, because Move fails when the target exists.
                                    File.Delete(temp);
                                    File.Move(file, temp);
                                }
                                catch { }

                                // The move result is ignored; -1 reports the failed delete either
                                // way.
                                return -1;
                            }
                        }
                        else
                        {
                            CreatWrite(list);
                        }
                    }

                    // When nothing matched, the file is left untouched and 0 is returned.
                    return c - list.Count;
                }
            }
            finally
            {
                sw.Stop();

                if (sw.ElapsedMilliseconds > 300)
                {
                    XTrace.WriteLine("文件 {0} 删除 {1} 行耗时 {2}ms", this.FileName, models.Count(), sw.ElapsedMilliseconds);
                }
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        public int Remove(IList<BillResult> models)
        {
            // Removes rows by matching the raw text of each line rather than parsing it, then
            // rewrites the file with the remaining lines. Returns the number of lines dropped, or
            // 0 when the file is missing or reading fails; in that case the file keeps its
            // content.
            int count = 0;
            if (models == null || !models.Any())
            {
                return count;
            }

            var sw = Stopwatch.StartNew();
            try
            {
                lock (filelock)
                {

                    var file = GetFile();
                    StringBuilder s = new StringBuilder();



                    if (!File.Exists(file))
                    {
                        return count;
                    }

                    StreamReader sr = null;
                    FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    if (fs == null)
                    {
                        return count;
                    }
                    try
                    {
                        sr = new StreamReader(fs, Encoding.Default, false);

                        int index = 0;
                        while (sr.Peek() > 0)
                        {
                            index++;
                            String str = sr.ReadLine();

                            if (index == 1 || count == models.Count)
                            {
                                s.AppendLine(str);
                                continue;
                            }


                            // Only models with a Code take part. The pattern anchors at line start
                            // and needs a comma after each value, so it matches only rows whose
                            // first two columns are exactly Id and trimmed Code; e.g. Id 5 and
                            // Code A1 match "5, A1 ,x" but not "15,A1,x" or "5,A10,x".
                            if (models.Where(item => item.Code.IsNotNull()).FirstOrDefault(item => Regex.Match(str, $@"^(\s+)?{item.Id}(\s+)?,(\s+)?{Regex.Escape(item.Code.Trim())}(\s+)?,").Success).IsNotNull())
                            {
                                count++;
                                continue;
                            }
                            s.AppendLine(str);

                        }
                    }
                    catch (Exception ex)
                    {

                        XTrace.WriteException(ex);
                        // A read error returns before CreatWrite, so the file stays as it was.
                        return 0;

                    }
                    finally
                    {
                        sr?.Dispose();
                        fs.Dispose();
                    }


                    // The file is rewritten even when no line matched.
                    CreatWrite(s.ToString());

                    return count;
                }
            }
            finally
            {
                sw.Stop();

                if (sw.ElapsedMilliseconds > 300)
                {
                    XTrace.WriteLine("文件 {0} 删除 {1} 行耗时 {2}ms", this.FileName, models.Count(), sw.ElapsedMilliseconds);
                }
            }
        }
        /// <summary>
        /// 更新
        /// </summary>
        public int Update(BillModel model)
        {
            // Replaces the first row whose leading Id and Code columns match the model with the
            // model's values and returns 1. It returns 0 when no row matches, the file is missing
            // or reading fails.
            if (model == null)
            {
                return 0;

            }
            int count = 0;
            var sw = Stopwatch.StartNew();
            var pis = DataTableConverter.GetPropertyInfos<BillModel>();
            try
            {
                lock (filelock)
                {
                    var file = GetFile();
                    StringBuilder s = new StringBuilder();

                    if (!File.Exists(file))
                    {
                        return count;
                    }

                    StreamReader sr = null;
                    FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    if (fs == null)
                    {
                        return count;
                    }
                    try
                    {
                        sr = new StreamReader(fs, Encoding.Default, false);
                        int index = 0;
                        bool match = false;
                        while (sr.Peek() > 0)
                        {

                            index++;
                            String str = sr.ReadLine();
                            if (index == 1 || match)
                            {
                                s.AppendLine(str);
                                continue;
                            }
                            // A null Code is matched as an empty second column; unlike the
                            // BillResult overload of Remove, the Code is not trimmed.
                            match = Regex.Match(str, $@"^(\s+)?{model.Id}(\s+)?,(\s+)?{Regex.Escape(model.Code ?? "")}(\s+)?,").Success;


                            if (match)
                            {
                                // Values are joined with commas, quoted where needed, in
                                // GetPropertyInfos order, the same order CreatWrite uses for the
                                // header, so the columns line up.
                                str = pis.Select(e => ToCsvField(e.GetValue(model, null))).Join(",");
                                count++;
                            }
                            s.AppendLine(str);

                        }
                    }
                    catch (Exception ex)
                    {


                        XTrace.WriteException(ex);
                        // A read error skips the rewrite, so the file keeps its old content.
                        return 0;

                    }
                    finally
                    {
                        sr?.Dispose();
                        fs.Dispose();
                    }

                    // The rebuilt text replaces the whole file, even when no row matched.
                    CreatWrite(s.ToString());

                    return count;
                }
            }
            finally
            {
                sw.Stop();

                if (sw.ElapsedMilliseconds > 300)
                {
                    XTrace.WriteLine("文件 {0} 删除耗时 {1}ms", FileName, sw.ElapsedMilliseconds);
                }
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        public void Remove()
        {
            // If deletion throws, the file is moved to a fresh temp file name instead, and a
            // failing move is ignored. File.Delete does not throw for a missing file.
            lock (filelock)
            {
                var file = this.GetFile();
                try
                {
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    XTrace.WriteLine("发生错误：" + file + "被进程占用 " + ex.Message);
                    XTrace.WriteException(ex);

                    try
                    {
                        var temp = Path.GetTempFileName();
                        XTrace.WriteLine("移动被进程占用的文件到：{0}", temp);
                        File.Delete(temp);
                        File.Move(file, temp);
                    }
                    catch { }

                    return;
                }
            }
        }


        /// <summary>
        /// 查询全部
        /// </summary>
        public IList<BillModel> FindAll()
        {
            // A null predicate keeps every row, and the default count of -1 sets no limit.
            return FindAll(null);
        }
        /// <summary>
        /// 查询全部
        /// </summary>
        public IList<BillModel> FindAll(Func<BillModel, bool> func, int count = -1)
        {
            // A missing file yields an empty list; this check runs before the lock is taken.
            var file = GetFile();
            if (!File.Exists(file))
            {
                return new List<BillModel>();
            }

            var sw = Stopwatch.StartNew();
            // 读取文件
            lock (filelock)
            {
                var list = new List<BillModel>();
                try
                {
                    using (var csv = new CsvFile(file, false) { Encoding = Encoding.Default })
                    {
                        var idx = new Dictionary<String, Int32>();
                        var pis = DataTableConverter.GetPropertyInfos<BillModel>();
                        // count limits rows that pass the predicate, not rows read; e.g. count 10
                        // stops after the tenth match.
                        while (count < 0 || list.Count < count)
                        {
                            var ss = csv.ReadLine();
                            if (ss == null) break;

                            // The first line is read as the header and maps each column name to
                            // its position.
                            if (idx.Count == 0)
                            {
                                for (int i = 0; i < ss.Length; i++)
                                {
                                    // For a repeated column name, the first position wins.
                                    if (!idx.ContainsKey(ss[i])) idx[ss[i]] = i;
                                }
                                // A header with no fields stops reading and returns an empty list.
                                if (idx.Count == 0) break;

                                continue;
                            }

                            try
                            {
                                var model = new BillModel();
                                foreach (var pi in pis)
                                {
                                    // 取索引
                                    if (idx.TryGetValue(pi.Name, out var i) && i < ss.Length)
                                    {
                                        Object v = null;
                                        try
                                        {
                                            // CsvFile writes a long number with a tab before it (so a spreadsheet keeps it text)
                                            v = ss[i].TrimStart('\t').ChangeType(pi.PropertyType);
                                        }
                                        catch (Exception ex)
                                        {
                                            XTrace.WriteLine("{0}文件{1}列{2}无法转为{3}，错误原因：{4}", FileName, ss.Join(), i, pi.PropertyType, ex);
                                            // The rethrow reaches the row-level catch below, so
                                            // one unconvertible cell drops its whole row while
                                            // later rows are still read.
                                            throw ex;
                                        }

                                        // A null conversion result leaves the property's default
                                        // rather than overwriting it.
                                        if (v != null) pi.SetValue(model, v);
                                    }
                                }

                                // The predicate sees the fully filled record; an exception it
                                // throws also skips only that row.
                                if (func == null || func(model))
                                {
                                    list.Add(model);
                                }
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

                    if (sw.ElapsedMilliseconds > 300)
                    {
                        XTrace.WriteLine("文件 {0} 读取 {1} 行耗时 {2}ms", FileName, list.Count, sw.ElapsedMilliseconds);
                    }
                }
            }
        }

        /// <summary>
        /// Counts physical lines minus the header, without parsing, so a missing, empty or
        /// header-only file gives 0; e.g. a header and 3 rows gives 3. Blank lines in the file
        /// count as rows too.
        /// </summary>
        public int GetCount()
        {
            // 读取文件
            lock (filelock)
            {
                var file = GetFile();
                if (!File.Exists(file))
                {
                    return 0;
                }

                var arr = File.ReadAllLines(file, Encoding.Default);
                if (arr == null || arr.Length <= 1)
                {
                    return 0;
                }

                return arr.Length - 1;
            }
        }

        private string GetFile()
        {
            // Joins FileName under the Data\bill folder and resolves the result to a full path.
            return @"Data\bill".CombinePath(FileName).GetFullPath();
        }

        /// <summary>
        /// Formats one value as a CSV field for the row that Update builds by hand. Null becomes
        /// empty, and a value holding a quote, comma or line break is wrapped in quotes with inner
        /// quotes doubled; e.g. a,"b" becomes "a,""b""".
        /// </summary>
        private static string ToCsvField(object value)
        {
            var str = value + "";
            if (str.Contains("\"") || str.Contains(",") || str.Contains("\r") || str.Contains("\n"))
            {
                return "\"" + str.Replace("\"", "\"\"") + "\"";
            }
            return str;
        }
    }
}
