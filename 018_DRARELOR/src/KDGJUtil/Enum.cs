using System.ComponentModel;
 
namespace DRARELOR.KDGJUtil
{
	///<summary>
	///枚举_操作日志类型
	///<summary>
	public enum LogTypeenum
	{
		/// <summary>
		/// 删除
		/// </summary>
		[Description("删除")]
		Del = 0,
		/// <summary>
		/// 添加
		/// </summary>
		[Description("添加")]
		Add = 1,
		/// <summary>
		/// 修改
		/// </summary>
		[Description("修改")]
		Edit = 2,
		/// <summary>
		/// 导入
		/// </summary>
		[Description("导入")]
		Import = 3,
		/// <summary>
		/// 导出
		/// </summary>
		[Description("导出")]
		ImportOut = 4,
		/// <summary>
		/// 刷新统计
		/// </summary>
		[Description("导出")]
		Refresh = 5,
		/// <summary>
		/// 快递管家用户被踢下来
		/// </summary>
		[Description("踢下来")]
		KickOff = 6,
	}
 
	///<summary>
	///枚举_订单状态
	///<summary>
	public enum OrderStatus
	{
		/// <summary>
		/// 未打印
		/// </summary>
		[Description("未打印")]
		NoPrint = 1,
		/// <summary>
		/// 已打印未发货 
		/// </summary>
		[Description("已打印未发货")]
		PrintNoSend=2,
		/// <summary>
		/// 已打印已发货 
		/// </summary>
		[Description("已打印已发货")]
		PrintSend=3,
	}
}
