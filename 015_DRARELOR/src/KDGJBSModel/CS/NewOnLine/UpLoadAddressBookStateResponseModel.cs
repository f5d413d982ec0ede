using Newtonsoft.Json;
using System.Collections.Generic;

namespace DRARELOR.KDGJBSModel.CS.NewOnLine
{
   /// <summary>
    /// 63接口Response
    /// </summary>
   public class UpLoadAddressBookStateResponseModel
    {
       /// <summary>
       /// 响应状态
       /// </summary>
       public string status { get; set; }
       /// <summary>
       /// 状态码
       /// </summary>
       public string statusCode { get; set; }
       /// <summary>
       /// 反馈信息
       /// </summary>
       public string message { get; set; }
       /// <summary>
       /// 结果集
       /// </summary>
       public List<CustomerUseraddressResultEntity> result { get; set; }
       /// <summary>
       /// One entry of the result list, holding a saved sender or recipient address. No property
       /// carries a JsonProperty attribute, so Newtonsoft.Json binds each JSON key to the property
       /// of the same name, and renaming a property, including create and modifie, stops that key
       /// from being read. Every field except createon is a string, so a key missing from the reply
       /// leaves null, and nothing here checks or converts values such as isdefault. createon is an
       /// int, unlike modifiedon, so a missing key leaves 0, and a value that cannot convert to an
       /// integer makes deserialization of the whole reply throw. Outside the enclosing class, the
       /// type is named UpLoadAddressBookStateResponseModel.CustomerUseraddressResultEntity.
       /// </summary>
       public class CustomerUseraddressResultEntity
       {
           /// <summary>
           /// 是否寄件人信息
           /// </summary>
           public string issendorreceive { get; set; }
           #region 列表usercustomerresult_customeuseraddress信息
           /// <summary>
           /// 下单日期
           /// </summary>
           public string create { get; set; }
           /// <summary>
           /// 最后修改日期
           /// </summary>
           public string modifie { get; set; }
           /// <summary>
           /// 地址簿一级目录（客户ID）
           /// </summary>
           public string id { get; set; }
           /// <summary>
           /// 姓名
           /// </summary>
           public string realname { get; set; }
           /// <summary>
           /// 省
           /// </summary>
           public string province { get; set; }
           /// <summary>
           /// 省份ID
           /// </summary>
           public string provinceId { get; set; }
           /// <summary>
           /// 市
           /// </summary>
           public string city { get; set; }
           /// <summary>
           /// 市ＩＤ
           /// </summary>
           public string cityId { get; set; }
           /// <summary>
           /// 县
           /// </summary>
           public string county { get; set; }
           /// <summary>
           /// 县ＩＤ
           /// </summary>
           public string countyId { get; set; }
           /// <summary>
           /// 乡镇街道
           /// </summary>
           public string town { get; set; }
           /// <summary>
           /// 乡镇ID
           /// </summary>
           public string townId { get; set; }
           /// <summary>
           /// 详细地址
           /// </summary>
           public string address { get; set; }
           /// <summary>
           /// 公司
           /// </summary>
           public string company { get; set; }
           /// <summary>
           /// 部门
           /// </summary>
           public string department { get; set; }
           /// <summary>
           /// 运单专属服务ID
           /// </summary>
           public string gjid { get; set; }
           /// <summary>
           /// 手机号
           /// </summary>
           public string mobile { get; set; }
           /// <summary>
           /// 固话
           /// </summary>
           public string telephone { get; set; }
           /// <summary>
           /// 邮编
           /// </summary>
           public string postcode { get; set; }
           /// <summary>
           /// 是否默认地址 默认为F
           /// </summary>
           public string isdefault { get; set; }
           /// <summary>
           /// 备注
           /// </summary>
           public string remark { get; set; }
           /// <summary>
           /// 创建用户姓名
           /// </summary>
           public string createusername { get; set; }
           /// <summary>
           /// 创建时间
           /// </summary>
           public int createon { get; set; }
           /// <summary>
           /// 最后修改用户名
           /// </summary>
           public string modifiedusername { get; set; }
           /// <summary>
           /// 最后修改时间
           /// </summary>
           public string modifiedon { get; set; }
           /// <summary>
           /// 预留字段1
           /// </summary>
           public string res1 { get; set; }
           /// <summary>
           /// 预留字段2
           /// </summary>
           public string res2 { get; set; }
           /// <summary>
           /// 预留字段3
           /// </summary>
           public string res3 { get; set; }
           /// <summary>
           /// 预留字段4
           /// </summary>
           public string res4 { get; set; }
           /// <summary>
           /// 预留字段5
           /// </summary>
           public string res5 { get; set; }

           #endregion

       }
    }
}
