/*
 * Looks up users and sites through IBasicDataService and turns the replies into client-side
 * results. Each single-code lookup trims the code and returns an R404 result when nothing is
 * found. Otherwise it logs the reply as JSON and copies the code, trimmed name, status and message
 * into a new BisUserInfoDTO. The fuzzy user and site searches keep non-empty results in static
 * dictionaries shared by all callers and threads, keyed by the trimmed search text. Every method
 * logs a failure, then rethrows it as a plain Exception with a user-facing network message.
 */
using NewLife;
using NewLife.Log;
using NewLife.Threading;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Utilities;



namespace DRARELOR.Scan.ClientData
{
	public class BisManService
	{
		private static readonly ConcurrentDictionary<string, BisUserInfoDTO> _userCacheAll = new ConcurrentDictionary<string, BisUserInfoDTO>();

		/// <summary>
		/// Keyed by the trimmed search text. Only non-empty results are stored, so a search that
		/// found nothing goes to the server again next time. Nothing in this class removes entries,
		/// so a stored list is answered for the rest of the process even if server data changes.
		/// </summary>
		private static readonly ConcurrentDictionary<string, List<BisUserInfoDTO>>
			_fuzzyUserCacheAll = new ConcurrentDictionary<string, List<BisUserInfoDTO>>();
		/// <summary>
		/// Follows the same rules as the user search cache, but holds site search results.
		/// </summary>
		private static readonly ConcurrentDictionary<string, List<BaseSiteVO>>
			_fuzzySiteCacheAll = new ConcurrentDictionary<string, List<BaseSiteVO>>();




		/// <summary>
		/// 快捷扫描专用  (非扫描校验服务)
		/// </summary>
		public static BisUserInfoDTO GetUser_Arrearage(IBasicDataService client, string code)
		{
			// Null becomes an empty string, and surrounding spaces are dropped, so " A01 " and
			// "A01" send the same request.
			code = code?.Trim() ?? "";
			try
			{
				var user = client.GetUserByCode(code);
				// No match is not an exception. It is reported as a result with ResType R404 that
				// keeps the caller's trimmed code.
				if (user == null)
				{
					return new BisUserInfoDTO
					{
						Code = code,
						ResType = ResTypeEnum.R404
										,
						Msg =
							"系统中无此网点或欠费账号,请知悉"
					};
				}
				XTrace.WriteLine(JsonNetHelper.SerializeObject(new
				{
					code = code,
					name = user.Name?.Trim(),
					status = user.Status,
					欠费 = user.IsArrearage,
					msg = user.Message
				}));
				return new BisUserInfoDTO
				{
					Code = user.Code,
					Name = user.Name?.Trim(),
					ResType = (ResTypeEnum)user.Status,
					Msg = user.Message
				};
			}
			catch (TaskCanceledException tcEx)
			{
				// Caught ahead of the general handler so that a cancelled or timed-out task gets
				// the timeout message instead of the generic one.
				XTrace.WriteException(tcEx);
				throw new Exception("网络请求超时,请检查网络!");
			}
			catch (AggregateException aggrEx)
			{
				XTrace.WriteException(aggrEx);
				// Only the first inner exception is examined. An AggregateException wrapping a
				// cancellation, as thrown by Task.Result, is therefore still reported as a
				// timeout.
				Exception eex = aggrEx;
				if (aggrEx.InnerException != null)
				{
					eex = aggrEx.InnerException;
				}
				if (eex is TaskCanceledException)
				{
					throw new Exception("网络请求超时,请检查网络!!");
				}
				throw new Exception("未知网络异常," + eex.Message);
			}
			catch (Exception ex)
			{
				XTrace.WriteException(ex);
				throw new Exception("网络异常," + ex.Message);
			}
		}




		/// <summary>
		///  扫描客配专用  (扫描校验服务)
		/// </summary>
		public static BisUserInfoDTO GetUserWithFlow_NoArrearage(IBasicDataService client, string code, ScanKinds scanKind)
		{
			code = code?.Trim() ?? "";
			try
			{
				// Follows the same steps and mapping as GetUser_Arrearage, except that the server
				// call also receives the scan kind.
				var user = client.GetUserByCodeWithFlow(code, scanKind);
				if (user == null)
				{
					return new BisUserInfoDTO
					{
						Code = code,
						ResType = ResTypeEnum.R404
										,
						Msg =
									"系统中无此网点或欠费账号,请知悉"
					};
				}
				XTrace.WriteLine(JsonNetHelper.SerializeObject(new
				{
					code = code,
					name = user.Name?.Trim(),
					status = user.Status,
					欠费 = user.IsArrearage,
					msg = user.Message
				}));
				return new BisUserInfoDTO
				{
					Code = user.Code,
					Name = user.Name?.Trim(),
					ResType = (ResTypeEnum)user.Status,
					Msg = user.Message
				};
			}
			catch (TaskCanceledException tcEx)
			{
				XTrace.WriteException(tcEx);
				throw new Exception("网络请求超时,请检查网络");
			}
			catch (AggregateException aggrEx)
			{
				XTrace.WriteException(aggrEx);
				Exception eex = aggrEx;
				if (aggrEx.InnerException != null)
				{
					eex = aggrEx.InnerException;
				}
				if (eex is TaskCanceledException)
				{
					throw new Exception("网络请求超时,请检查网络");
				}
				throw new Exception("未知网络异常," + eex.Message);
			}
			catch (Exception ex)
			{
				XTrace.WriteException(ex);
				throw new Exception("网络异常," + ex.Message);
			}
		}



		/// <summary>
		/// 不检: 欠费
		/// </summary>
		public static BisUserInfoDTO GetUser(IBasicDataService client, string code)
		{
			code = code?.Trim() ?? "";
			try
			{
				// Makes the same request, mapping and logging as GetUser_Arrearage, with the same
				// messages.
				var user = client.GetUserByCode(code);
				if (user == null)
				{
					return new BisUserInfoDTO
					{
						Code = code,
						ResType = ResTypeEnum.R404
										,
						Msg =
									"系统中无此网点或欠费账号,请知悉"
					};
				}
				XTrace.WriteLine(JsonNetHelper.SerializeObject(new
				{
					code = code,
					name = user.Name?.Trim(),
					status = user.Status,
					欠费 = user.IsArrearage,
					msg = user.Message
				}));
				return new BisUserInfoDTO
				{
					Code = user.Code,
					Name = user.Name?.Trim(),
					ResType = (ResTypeEnum)user.Status,
					Msg = user.Message
				};
			}
			catch (TaskCanceledException tcEx)
			{
				XTrace.WriteException(tcEx);
				throw new Exception("网络请求超时,请检查网络!");
			}
			catch (AggregateException aggrEx)
			{
				XTrace.WriteException(aggrEx);
				Exception eex = aggrEx;
				if (aggrEx.InnerException != null)
				{
					eex = aggrEx.InnerException;
				}
				if (eex is TaskCanceledException)
				{
					throw new Exception("网络请求超时,请检查网络!!");
				}
				throw new Exception("未知网络异常," + eex.Message);
			}
			catch (Exception ex)
			{
				XTrace.WriteException(ex);
				throw new Exception("网络异常," + ex.Message);
			}
		}





		/// <summary>
		/// 模糊搜索：记得最外层捕获异常并处理
		/// </summary>
		public static List<BisUserInfoDTO> GetUserByParam(IBasicDataService client, string param)
		{
			param = param?.Trim() ?? "";
			try
			{
				// A cache hit returns the stored list instance itself, so a caller that edits it
				// changes what later searches for the same text receive.
				if (_fuzzyUserCacheAll.TryGetValue(param, out var list))
				{
					return list;
				}
				var users = client.GetUserInfoByParam(param);
				// Null rather than an empty list signals no match, so callers must check for null.
				if (users == null || users.Count == 0)
				{
					return null;
				}
				var data = new List<BisUserInfoDTO>();
				foreach (var item in users)
				{
					var user = new BisUserInfoDTO
					{
						Code = item.code,
						Name = item.nickname,
						ResType = item.enable ? ResTypeEnum.R00 : ResTypeEnum.其他异常,
						Msg = item.enable ? "" : "账号已停用,请确认!"
					};
					data.Add(user);
				}
				// If two threads search the same text at once, TryAdd keeps whichever list was
				// stored first. The other thread still returns its own freshly built list.
				_fuzzyUserCacheAll.TryAdd(param, data);
				return data;
			}
			catch (TaskCanceledException tcEx)
			{
				XTrace.WriteException(tcEx);
				throw new Exception("网络请求超时,请检查网络!");
			}
			catch (AggregateException aggrEx)
			{
				XTrace.WriteException(aggrEx);
				Exception eex = aggrEx;
				if (aggrEx.InnerException != null)
				{
					eex = aggrEx.InnerException;
				}
				if (eex is TaskCanceledException)
				{
					throw new Exception("网络请求超时,请检查网络!!");
				}
				throw new Exception("未知网络异常," + eex.Message);
			}
			catch (Exception ex)
			{
				XTrace.WriteException(ex);
				throw new Exception("网络异常," + ex.Message);
			}
		}



		/// <summary>
		/// 网点模糊搜索：记得最外层捕获异常并处理
		/// </summary>
		public static List<BaseSiteVO> GetSiteByParam(IBasicDataService client, string param)
		{
			param = param?.Trim() ?? "";
			try
			{
				if (_fuzzySiteCacheAll.TryGetValue(param, out var list))
				{
					return list;
				}
				var sites = client.GetSiteByKeyWords(param);
				if (sites == null || sites.Count == 0)
				{
					return null;
				}
				var data = new List<BaseSiteVO>();
				foreach (var item in sites)
				{
					// Items are copied into a new list, so the cache never holds the collection
					// object that the client returned.
					data.Add(item);
				}
				_fuzzySiteCacheAll.TryAdd(param, data);
				return data;
			}
			catch (TaskCanceledException tcEx)
			{
				XTrace.WriteException(tcEx);
				throw new Exception("网络请求超时,请检查网络!");
			}
			catch (AggregateException aggrEx)
			{
				XTrace.WriteException(aggrEx);
				Exception eex = aggrEx;
				if (aggrEx.InnerException != null)
				{
					eex = aggrEx.InnerException;
				}
				if (eex is TaskCanceledException)
				{
					throw new Exception("网络请求超时,请检查网络!!");
				}
				throw new Exception("未知网络异常," + eex.Message);
			}
			catch (Exception ex)
			{
				XTrace.WriteException(ex);
				throw new Exception("网络异常," + ex.Message);
			}
		}






	}
}
