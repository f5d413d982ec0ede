/*
 * Keeps a list of BillModel records in a CSV file. The first row holds the property names and each
 * later row holds one record. Add appends rows to an existing file or creates the file with a
 * header. Remove reads every record back through FindAll, drops the matching ones and rewrites the
 * rest through CreatWrite. GetCount counts the data lines. Every path resolves through GetFile, so
 * FileName must be set before any call.
 */
using NewLife;
using NewLife.IO;
using NewLife.Log;
using NewLife.Reflection;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Common
{
	/// <summary>
	/// 离线揽件数据库
	/// </summary>
	public class BillExtendDb
	{
		/// <summary>文件名</summary>
		public string FileName { get; set; }

		/// <summary>
		/// This field is static, so one lock object is shared by every instance, and the setter
		/// lets callers swap in another lock object.
		/// </summary>
		static object _filelock = new object();
		public static object filelock { get => _filelock; set => _filelock = value; }

		#region 添加
		/// <summary>添加一条</summary>
		/// <param name="model"></param>
		public void Add(BillModel model)
		{
			Add(new BillModel[] { model });
		}

		/// <summary>添加一批</summary>
		/// <param name="models"></param>
		public void Add(IList<BillModel> models)
		{
			// A null or empty list returns at once without touching the file.
			if (models == null || !models.Any()) return;
			try
			{
				lock (filelock)
				{
					// An existing file already has its header, so only rows are appended;
					// otherwise the file is created with a header row.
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
			catch (Exception e)
            {
				// Failures are logged and swallowed here, so the caller gets no sign that the rows
				// were not stored.
				XTrace.WriteLine($"Fee7Db Update {FileName} 异常:{e}");
            }
		}

		private void Write(IList<BillModel> models, bool append)
		{
			if (models.Count == 0) return;
			var file = GetFile();
			System.IO.PathHelper.EnsureDirectory(file, true);
			using (var fs = new FileStream(file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
			{
				if (append) fs.Position = fs.Length;

				using (var csv = new NewLife.IO.CsvFile(fs, true) { Encoding = Encoding.Default })
				{
					// 反射得到属性，构建列头
					var ps = models[0].GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(e => e.CanRead && e.CanWrite).ToArray();
					if (fs.Position == 0) csv.WriteLine(ps.Select(e => e.Name));

					foreach (var item in models)
					{
						csv.WriteLine(ps.Select(e => e.GetValue(item, null)));
					}
					csv.TryDispose();

					// 截取后面
					fs.SetLength(fs.Position);
				}
			}
		}

		private void CreatWrite(IList<BillModel> models)
		{
			var file = GetFile();
			System.IO.PathHelper.EnsureDirectory(file, true);
			using (var fs = new FileStream(file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
			{
				// The file is truncated to zero length so that a rewrite with fewer rows, as
				// Remove does, leaves none of the old bytes behind.
				fs.Seek(0, SeekOrigin.Begin);
				fs.SetLength(0);
				using (var csv = new NewLife.IO.CsvFile(fs, true) { Encoding = Encoding.Default })
				{
					// 反射得到属性，构建列头
					var ps = models[0].GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(e => e.CanRead && e.CanWrite).ToArray();
					csv.WriteLine(ps.Select(e => e.Name));
					foreach (var item in models)
					{
						csv.WriteLine(ps.Select(e => e.GetValue(item, null)));
					}
					fs.Flush();
					csv.TryDispose();
				}
			}
		}
		private void AppendWrite(IList<BillModel> models)
		{
			if (models.Count == 0) return;
			var file = GetFile();
			System.IO.PathHelper.EnsureDirectory(file, true);
			using (var fs = new FileStream(file, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
			{
				// No header is written here; the new rows rely on the header written when the file
				// was created.
				fs.Seek(0, SeekOrigin.End);
				using (var csv = new NewLife.IO.CsvFile(fs, true) { Encoding = Encoding.Default })
				{
					// 反射得到属性
					var ps = models[0].GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(e => e.CanRead && e.CanWrite).ToArray();

					foreach (var item in models)
					{
						csv.WriteLine(ps.Select(e => e.GetValue(item, null)));
					}
					fs.Flush();
					csv.TryDispose();

				}
			}
		}
		#endregion

		#region 删除
		/// <summary>删除一条</summary>
		/// <param name="model"></param>
		public int Remove(BillModel model)
		{
			return Remove(new BillModel[] { model });
		}

		/// <summary>删除一批</summary>
		/// <param name="models"></param>
		public int Remove(IList<BillModel> models)
		{
			if (models == null || !models.Any()) return 0;

			lock (filelock)
			{
				var arr = FindAll(null);
				if (arr.Count == 0) return 0;

				var cnt = arr.Count;
				// A record is dropped only when both Id and Code match an entry; removing (Id 1,
				// Code A) from rows (1, A) and (1, B) leaves (1, B) and returns 1.
				arr = arr.Where(x => !models.Any(y => y.Id == x.Id && y.Code == x.Code)).ToList();
				if (arr.Count < cnt)
				{
					// When no rows remain, the file is deleted rather than rewritten with only a
					// header.
					if (arr.Count == 0)
					{
						var file = GetFile();
						try
						{
							File.Delete(file);
						}
						catch (Exception ex)
						{
							XTrace.WriteLine("无法删除用户数据文件" + file + "，" + ex.Message);
							XTrace.WriteException(ex);
							try
							{
								var tmp = System.IO.Path.GetTempFileName();
								XTrace.WriteLine("改名旧数据为：{0}", tmp);
								// GetTempFileName creates an empty file at the returned name, so
								// that file is deleted first to let Move use the name.
								System.IO.File.Delete(tmp);
								System.IO.File.Move(file, tmp);
							}
							catch { }
							// A return of -1 tells the caller the emptied file could not be
							// deleted, whether or not the rename worked.
							return -1;
						}
					}
					else
						CreatWrite(arr);
				}

				return cnt - arr.Count;
			}
		}
		#endregion
		#region 查找
		/// <summary>查找全部</summary>
		/// <returns></returns>
		public IList<BillModel> FindAll()
		{
			return FindAll(null, -1);
		}

		/// <summary>查找全部</summary>
		/// <param name="func">筛选函数</param>
		/// <param name="count">最大数量</param>
		/// <returns></returns>
		public IList<BillModel> FindAll(Func<BillModel, Boolean> func, Int32 count = -1)
		{
			var file = GetFile();
			if (!File.Exists(file)) return new List<BillModel>();

			// 多线程保护
			lock (this)
			{
				using (var csv = new NewLife.IO.CsvFile(file, false) { Encoding = Encoding.Default })
				{
					var list = new List<BillModel>();
					var dic = new Dictionary<String, Int32>();
					var ps = typeof(BillModel).GetProperties(BindingFlags.Public | BindingFlags.Instance);

					// The count limits matched records, not rows read; -1, or any other negative
					// value, reads to the end of the file.
					while ((count < 0 || list.Count < count))
					{
						// 读取一行
						var line = csv.ReadLine();
						if (line == null) break;
						// The first row read is the header, and it is mapped from each column name
						// to the first index where that name appears.
						if (dic.Count == 0)
						{
							for (int i = 0; i < line.Length; i++)
							{
								// 可能有重复列名
								if (!dic.ContainsKey(line[i])) dic[line[i]] = i;
							}

							// An empty header row ends the read, and an empty list is returned.
							if (dic.Count == 0) break;
							continue;
						}

						try
						{
							// 逐列赋值
							var model = new BillModel();
							foreach (var pi in ps)
							{
								// The index check skips any property whose column is missing from
								// a short row.
								if (dic.TryGetValue(pi.Name, out var idx) && idx < line.Length)
								{
									Object value = null;
									try
									{
										value = line[idx].ChangeType(pi.PropertyType);
									}
									catch (Exception e)
									{
										XTrace.WriteLine($"读取{FileName}时，解析失败。line=\"{line.Join()}\" " +
															$"idx={idx} PropertyType={pi.PropertyType} e={e}");
										// The rethrow reaches the outer catch, which logs the
										// error and skips only this row while reading goes on.
										throw e;
									}

									if (value != null) pi.SetValue(model, value);
								}
							}

							// 筛选，少量数据在内存进行运算筛选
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
		}
		/// <summary>获取池中实体对象数</summary>
		/// <returns></returns>
		public Int32 GetCount()
		{
			lock (this)
			{
				var file = GetFile();
				if (!File.Exists(file)) return 0;
				//文件是逗号间隔的，第一行是列名，因此文件总行数-1
				var lines = File.ReadAllLines(file, Encoding.Default);
				if (lines == null || lines.Length <= 1) return 0;
				// A header plus three rows gives four lines and a count of 3; a file with only a
				// header gives 0.
				return lines.Length - 1;
			}
		}
		#endregion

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
					XTrace.WriteLine("无法删除用户数据文件" + file + "，" + ex.Message);
					XTrace.WriteException(ex);
					try
					{
						var tmp = System.IO.Path.GetTempFileName();
						XTrace.WriteLine("改名旧数据为：{0}", tmp);
						System.IO.File.Delete(tmp);
						// If the delete fails, the file is moved to a temp name; any error from
						// that move is ignored.
						System.IO.File.Move(file, tmp);
					}
					catch { }
					return;
				}
			}
		}

		/// <summary>获取文件</summary>
		/// <returns></returns>
		string GetFile()
		{
			// Files are stored under a "Fee7OffLineDatas" folder joined with FileName, and the
			// writers create the directory through EnsureDirectory.
			return System.IO.PathHelper.GetFullPath(System.IO.PathHelper.CombinePath("Fee7OffLineDatas", FileName));
		}
	}
}
