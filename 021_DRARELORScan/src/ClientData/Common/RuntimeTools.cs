/*
 * Rebuilds pending bill records from a local CSV file and then retires the file. It first deletes
 * any backup file and loads the keys already uploaded. It then reads the CSV, mapping columns to
 * BillModel properties by header name. A record is kept only if it has a code, a year after 2000,
 * a time less than three days old and a key not seen before, and kept records go into a shared
 * BillDbOther. Afterwards it either copies the backup file over the source or moves the source to
 * a time-stamped name, and then clears the uploaded-key file. Progress runs from 5 to 100 through
 * an optional callback.
 */
namespace DRARELOR.Scan.ClientData.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.IO;
    using NewLife;
    using NewLife.IO;
    using NewLife.Reflection;
    using DRARELOR.Scan.Models;

    public class RuntimeTools
    {
        /// <summary>
        /// Static store shared by every call to Run. Kept records are added to it and never removed
        /// here.
        /// </summary>
        static readonly BillDbOther rtbk = new BillDbOther { FileName = SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(-1124286806)) ^ 1124205856) };

        /// <summary>
        /// Both paths are resolved once, at type initialization.
        /// </summary>
        static string _FilePath = PathHelper.GetFullPath(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1274444299 - -1837790899) ^ -1182682070));
        static string _BKFilePath = PathHelper.GetFullPath(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-627159235 ^ -627111035));

        /// <summary>
        /// act receives percentages and may be null, since every call to it uses ?.Invoke.
        /// </summary>
        public static void Run(Action<int> act)
        {
            NewLife.Log.XTrace.WriteLine(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1678321815 >> 3 ^ -209740275));
            try
            {
                #region [- 清空备份文件 -]

                //如果存在备份文件，就将备份文件删掉，表示不会重复上传
                if (File.Exists(_BKFilePath))
                {
                    File.Delete(_BKFilePath);
                }

                #endregion

                act?.Invoke(5);

                //如果要上传的文件不存在，则退出
                if (File.Exists(_FilePath) == false)
                {
                    //清空上传文件
                    UOKTools.Delete();
                    NewLife.Log.XTrace.WriteLine(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1220059970 ^ 2034326315 ^ 838384791));
                    return;
                }
                var hasUploadKeys = UOKTools.GetData();
                act?.Invoke(10);
                NewLife.Log.XTrace.WriteLine(string.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1905020463 + 320384743) ^ -1584585308), hasUploadKeys.Count));

                // With no earlier keys the method stops here, so the CSV is not read and is
                // neither moved nor replaced.
                if (!hasUploadKeys.Any()) return;

                var now = DateTime.Now;

                //打开上传文件
                string fileName = _FilePath;
                HashSet<string> ls = new HashSet<string>();
                Dictionary<string, int> di = new Dictionary<string, int>();

                // Read once and reused for every row. Only public instance properties whose names
                // match a header column are filled.
                var pis = typeof(BillModel).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);

                // Progress starts at 11 and rises by 1 every 1000 lines, header included, and is
                // reported only while it is at most 85. For example, 50,000 lines end at 61, and
                // 74,000 lines reach the 85 cap.
                int per = 11;
                var datacount = 0;
                NewLife.Log.XTrace.WriteLine(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1644536211 ^ -421249302 ^ 2065638837));
                using (CsvFile csv = new CsvFile(fileName, false))
                {
                    csv.Encoding = System.Text.Encoding.Default;
                    while (true)
                    {
                        datacount++;
                        if (datacount % 1000 == 0) per++;
                        if (per <= 85) act?.Invoke(per);
                        var str = csv.ReadLine();
                        if (str == null) break;
                        // The first line is the header, mapping each column name to its index.
                        // Duplicate names keep the first column. An empty header ends the loop
                        // with no rows read.
                        if (di.Count == 0)
                        {
                            for (int i = 0; i < str.Length; i++)
                            {
                                if (!di.ContainsKey(str[i]))
                                {
                                    di[str[i]] = i;
                                }
                            }
                            act?.Invoke(11);
                            if (di.Count == 0) break;
                            continue;
                        }

                        try
                        {
                            BillModel m = new BillModel();
                            foreach (var pi in pis)
                            {
                                // A property is left at its default when its column is missing
                                // from the header or lies beyond the end of a short row.
                                if (di.TryGetValue(pi.Name, out var vsvlaue) && vsvlaue < str.Length)
                                {
                                    object tt = null;
                                    try
                                    {
                                        var s = str[vsvlaue]?.Trim();
                                        if (s != null) tt = s.ChangeType(pi.PropertyType);
                                    }
                                    catch (Exception ex)
                                    {
                                        NewLife.Log.XTrace.WriteLine(string.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(768105228 ^ 768155204), SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1815380614 ^ 1815362544), str.Join(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~-1307726240 ^ 1307728851), null), vsvlaue, pi.PropertyType, ex));
                                        // Rethrowing sends control to the row-level catch, so one
                                        // bad cell drops the whole record after it is logged.
                                        throw ex;
                                    }

                                    if (tt != null) pi.SetValue(m, tt);
                                }
                            }

                            if (!string.IsNullOrEmpty(m.Code))
                            {
                                if (m.Time.Year > 2000)
                                {
                                    // Keeps records newer than three days before now. A record 71
                                    // hours old passes and one 73 hours old does not. Times in the
                                    // future also pass.
                                    if (m.Time.AddDays(3) > now)
                                    {
                                        string key = UOKTools.GetUniqueKey(m);
                                        // The key is checked against earlier uploads and against
                                        // this run's set, so a row repeated in the CSV is added
                                        // once.
                                        if (!hasUploadKeys.Contains(key) && !ls.Contains(key))
                                        {
                                            ls.Add(key);
                                            rtbk.Add(m);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            NewLife.Log.XTrace.WriteException(ex);
                        }
                    }
                }

                NewLife.Log.XTrace.WriteLine(string.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-(-1502743439)) ^ 1502826057), datacount));

                // The backup was deleted at the start, so this branch runs only if it was written
                // again while the rows were being read.
                if (File.Exists(_BKFilePath))
                {
                    act?.Invoke(90);
                    NewLife.Log.XTrace.WriteLine(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1568877478 ^ 105963811 ^ 1540525933));
                    File.Copy(_BKFilePath, _FilePath, true);
                }
                else
                {
                    act?.Invoke(90);

                    // The source is renamed with the current time in its name, which frees the
                    // source path for new data.
                    string file = PathHelper.GetFullPath(string.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(2082310682 ^ 2082263012), DateTime.Now));
                    NewLife.Log.XTrace.WriteLine(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-527998718 << 5 ^ 283993724) + file);
                    File.Move(_FilePath, file);
                }
                act?.Invoke(95);
                //清空上传文件
                UOKTools.Delete();
                NewLife.Log.XTrace.WriteLine(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1891442701 << 4 ^ -198395524));
                act?.Invoke(100);

            }
            catch (Exception ex)
            {
                // Any failure outside the per-row handling ends the run here, and progress may
                // never reach 100.
                NewLife.Log.XTrace.WriteException(ex);
            }
        }


    }
}
