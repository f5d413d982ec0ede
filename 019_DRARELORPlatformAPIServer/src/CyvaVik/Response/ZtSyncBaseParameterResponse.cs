namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using System;
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;

    /// <summary>
    /// The result is an array. Declares no constructor; the implicit one calls the base default.
    /// </summary>
    public class ZtSyncBaseParameterResponse : NetGatewayResponse<ZtSyncBaseParameterItem[]>
    {
    }

    /// <summary>
    /// Unlike the other synced items, ID, PARAMETERID, CREATEUSERID and MODIFIEDUSERID are strings.
    /// PARAMETERCONTENT is kept as raw text. WORKED and ENABLED are separate int? flags, null when
    /// absent.
    /// </summary>
    public class ZtSyncBaseParameterItem
    {
        /// <summary>
        /// 模型参数设置ID
        /// </summary>            
        public string ID { get; set; }

        /// <summary>
        /// 参数分类
        /// </summary>
        public string CATEGORYCODE { get; set; }

        /// <summary>
        /// 参数ID
        /// </summary>            
        public string PARAMETERID { get; set; }

        /// <summary>
        /// 参数编码
        /// </summary>            
        public string PARAMETERCODE { get; set; }

        /// <summary>
        /// 配置内容
        /// </summary>            
        public string PARAMETERCONTENT { get; set; }

        /// <summary>
        /// 是否运行
        /// </summary>            
        public int? WORKED { get; set; }

        /// <summary>
        /// 是否有效
        /// </summary>            
        public int? ENABLED { get; set; }

        /// <summary>
        /// 删除状态
        /// </summary>
        public int? DELETIONSTATECODE { get; set; }            
      
        /// <summary>
        /// 排序码
        /// </summary>
        public int? SORTCODE { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string DESCRIPTION { get; set; }       
       
        /// <summary>
        /// 创建用户Id
        /// </summary>
        public string CREATEUSERID { get; set; }
                   
        /// <summary>
        /// 创建用户
        /// </summary>
        public string CREATEBY { get; set; }
                 
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CREATEON { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? MODIFIEDON { get; set; }

        /// <summary>
        /// 修改人ID
        /// </summary>
        public string MODIFIEDUSERID { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        public string MODIFIEDBY { get; set; }
    }
}
