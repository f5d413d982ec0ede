using System;
using DotNet.Utilities;
using System.Collections.Generic;
using System.Linq;
using DRARELOR.KDGJModel.CS.Local.LocalRequestModel;
using DRARELOR.KDGJModel.CS.Local.LocalresponseModel;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJBSModel.CS;
using Newtonsoft.Json;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 接收数据发起预先连接推送
    /// </summary>
    public class DRARELORBillLocalPrintUpload
    {
        /// <summary>
        /// 按创建人拉取下单地址簿添加收件信息
        /// </summary>
        public UploadLocalResponseModel PullLocalAddressBookForCreateBy(string CreateBy)
        {
            UploadLocalResponseModel result = new UploadLocalResponseModel();
            #region 正常连接服务器,并上传数据
            HttpUtil http = new HttpUtil();
            string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            string str = DotNet.Utilities.SecretUtil.EncodeBase64("UTF-8", CreateBy); //通过BASE64加密，防止传输时对数据格式产生影响。
            //传送的实体类
            DrarelorApiInfo request = new DrarelorApiInfo()
            {
                action = "kdgj.PullLocalAddressBook1",
                token = BaseSystemInfo.Token,
                data = str
            };
            DateCheck dateCheck = new DateCheck();
            long timeStamp = dateCheck.GenerateTimeStamp(0);
            request.timeStamp = timeStamp.ToString();
            request.sign = BaseSystemInfo.TokenDataSign(str);
            request.version = "1.0";
            StandardResult sta = http.HttpPostObjectSync<StandardResult>(url, request);
            if (sta != null)
            {
                result.status = sta.status;
                result.message = sta.msg;
            }
            #endregion
            return result;
        }

        /// <summary>
        /// 拉去下单地址簿添加收件信息
        /// </summary>
        public UploadLocalResponseModel PullLocalAddressBook(List<DrarelorUserEntity> selectList)
        {
            UploadLocalResponseModel result = new UploadLocalResponseModel();
            #region 正常连接服务器,并上传数据
            HttpUtil http = new HttpUtil();
            string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            string str = DotNet.Utilities.SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(selectList)); //通过BASE64加密，防止传输时对数据格式产生影响。
            //传送的实体类
            DrarelorApiInfo request = new DrarelorApiInfo()
            {
                action = "kdgj.PullLocalAddressBook",
                token = BaseSystemInfo.Token,
                data = str
            };
            DateCheck dateCheck = new DateCheck();
            long timeStamp = dateCheck.GenerateTimeStamp(0);
            request.timeStamp = timeStamp.ToString();
            request.sign = BaseSystemInfo.TokenDataSign(str);
            request.version = "1.0";
            StandardResult sta = http.HttpPostObjectSync<StandardResult>(url, request);
            if (sta != null)
            {
                result.status = sta.status;
                result.message = sta.msg;
            }
            #endregion
            return result;
        }

        /// <summary>
        /// 上传地址簿状态
        /// </summary>
        /// <param name="selectList"></param>
        /// <returns></returns>
        public static UploadLocalResponseModel UpLoadAddressBookState(List<DrarelorUserEntity> selectList)
        {
            //赋值ModifiedOn到Modified,做后台实体关联
            for (int i = 0; i < selectList.Count(); i++)
            {
                selectList[i].Modified = selectList[i].ModifiedOn;
            }
            UploadLocalResponseModel result = new UploadLocalResponseModel();
            #region 正常连接服务器,并上传数据
            HttpUtil http = new HttpUtil();
            string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            string str = DotNet.Utilities.SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(selectList)); //通过BASE64加密，防止传输时对数据格式产生影响。
            //传送的实体类
            DrarelorApiInfo request = new DrarelorApiInfo()
            {
                action = "kdgj.uploadAddressBookState",
                token = BaseSystemInfo.Token,
                data = str,
                timeStamp = new DateCheck().GenerateTimeStamp(0).ToString(),
                sign = BaseSystemInfo.TokenDataSign(str),
                version = "1.0"
            };
            StandardResult sta = http.HttpPostObjectSync<StandardResult>(url, request);
            if (sta != null)
            {
                result.status = sta.status;
                result.message = sta.msg;
            }
            #endregion
            return result;
        }

        /// <summary>
        /// 上传订单信息(返送原单数据)
        /// 不同场景,可以用到返回的内容
        /// </summary>
        public static UploadLocalResponseModel UpLoadState(List<DrarelorPrintBillEntity> selectList)
        {
            UploadLocalResponseModel result = new UploadLocalResponseModel();
            List<UploadLocalRequestModel> uploadLocalRequestModel = new List<UploadLocalRequestModel>();
            if (selectList != null && selectList.Count > 0)
            {
                foreach (var item in selectList)
                {
                    UploadLocalRequestModel reqItem = new UploadLocalRequestModel();
                    reqItem.platformId = item.ModifiedUserName;
                    reqItem.tid = item.OrderNumber;
                    reqItem.status = "2";
                    reqItem.shopId = item.Surplus2;
                    reqItem.createed = (item.CreateOn).ToString("yyyy-MM-dd HH:mm:ss");
                    if (item.ModifiedOn == null)
                    {
                        reqItem.modifyed = (item.CreateOn).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        reqItem.modifyed = Convert.ToDateTime(item.ModifiedOn).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    reqItem.type = "0";
                    reqItem.createUserName = item.CreateUserName;
                    reqItem.orderSource = "0";
                    jdpResponse jdpResponseItem = new jdpResponse();
                    jdpResponseItem.platformId = item.ModifiedUserName;
                    jdpResponseItem.tid = item.OrderNumber;
                    jdpResponseItem.createUsername = item.CreateUserName;
                    jdpResponseItem.recMan = item.ReceiveMan;
                    jdpResponseItem.recPhone = item.ReceivePhone;
                    jdpResponseItem.recProvince = item.ReceiveProvince;
                    jdpResponseItem.recCity = item.ReceiveCity;
                    jdpResponseItem.recCounty = item.ReceiveCounty;
                    jdpResponseItem.recAddress = item.ReceiveAddress;
                    jdpResponseItem.recCompany = item.ReceiveCompany;
                    jdpResponseItem.sendMan = item.SendMan;
                    jdpResponseItem.sendPhone = item.SendPhone;
                    jdpResponseItem.sendProvince = item.SendProvince;
                    jdpResponseItem.sendCity = item.SendCity;
                    jdpResponseItem.sendCounty = item.SendCounty;
                    jdpResponseItem.sendAddress = item.SendAddress;
                    jdpResponseItem.sendZip = item.SendPostcode;
                    jdpResponseItem.statusRemark = "已付款";
                    jdpResponseItem.sendCompany = item.SendCompany;
                    jdpResponseItem.modifyDate = item.ModifiedOn == null ? item.CreateOn.ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToDateTime(item.ModifiedOn).ToString("yyyy-MM-dd HH:mm:ss");
                    jdpResponseItem.remark = item.Remark;
                    jdpResponseItem.orderdate = (item.CreateOn).ToString("yyyy-MM-dd HH:mm:ss") + "." + item.CreateSite;

                    jdpResponseItem.shopId = item.Surplus2;
                    jdpResponseItem.ordersource = "0";
                    jdpResponseItem.ordertype = item.Surplus4.Split('|')[1];
                    jdpResponseItem.businessType = item.Surplus4.Split('|')[0];
                    jdpResponseItem.collectionMoney = item.GOODS_PAYMENT.ToString();
                    jdpResponseItem.topayMoney = item.TOPAYMENT.ToString();
                    jdpResponseItem.recZip = item.ReceivePostcode;
                    jdpResponseItem.buyerMessage = item.Remark;
                    List<goodInfo> goodInfoList = new List<goodInfo>();
                    goodInfoList.Add(new goodInfo()
                    {
                        TITLE = item.GoodsName,
                        TID = item.OrderNumber,
                        NUM = item.TotalNumber
                    });
                    jdpResponseItem.goodInfo = goodInfoList;
                    reqItem.jdpResponse = jdpResponseItem;
                    uploadLocalRequestModel.Add(reqItem);

                    jdpResponseItem = null;
                    goodInfoList = null;
                    reqItem = null;
                }
            }
            HttpUtil http = new HttpUtil();
            string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            string str = DotNet.Utilities.SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(uploadLocalRequestModel)); //通过BASE64加密，防止传输时对数据格式产生影响。
            //传送的实体类
            DrarelorApiInfo request = new DrarelorApiInfo()
            {
                action = "kdgj.localImportOrder",
                token = BaseSystemInfo.Token,
                data = str,
                timeStamp = new DateCheck().GenerateTimeStamp(0).ToString(),
                sign = BaseSystemInfo.TokenDataSign(str),
                version = "1.0"
            };
            StandardResult sta = http.HttpPostObjectSync<StandardResult>(url, request);
            if (sta != null)
            {
                if (sta.status)
                {
                    //解析data
                    UploadLocalResponseModel user = JsonConvert.DeserializeObject<UploadLocalResponseModel>(sta.msg);
                    if (user != null)
                    {
                        result = user;
                    }
                }
                else
                {
                    result.message = sta.msg;
                }
            }
            return result;
        }

        /// <summary>
        /// 中通新订单打印
        /// </summary>
        public static UploadLocalResponseModel NewUpLoadState(List<DrarelorNewOrderPrintBillEntity> selectList)
        {
            UploadLocalResponseModel result = new UploadLocalResponseModel();
            List<UploadLocalRequestModel> uploadLocalRequestModel = new List<UploadLocalRequestModel>();
            if (selectList != null && selectList.Count > 0)
            {
                foreach (var item in selectList)
                {
                    UploadLocalRequestModel reqItem = new UploadLocalRequestModel();
                    reqItem.platformId = item.PLATFORM_ID;
                    reqItem.tid = item.TID;
                    reqItem.status = "2";
                    reqItem.shopId = item.SHOP_ID;
                    reqItem.createed = Convert.ToDateTime(item.CREATE_DATE).ToString("yyyy-MM-dd HH:mm:ss");
                    if (item.MODIFY_DATE == null)
                    {
                        reqItem.modifyed = Convert.ToDateTime(item.CREATE_DATE).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        reqItem.modifyed = Convert.ToDateTime(item.MODIFY_DATE).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    reqItem.type = "1";
                    reqItem.createUserName = item.CREATE_USERNAME;
                    reqItem.createUserId = item.CREATE_USERID;
                    reqItem.orderSource = "0";
                    jdpResponse jdpResponseItem = new jdpResponse();
                    jdpResponseItem.status = "2";
                    jdpResponseItem.orderStatus = "2";
                    jdpResponseItem.printStatus = "1";
                    jdpResponseItem.platformId = item.PLATFORM_ID;
                    jdpResponseItem.tid = item.TID;
                    jdpResponseItem.createUsername = item.CREATE_USERNAME;
                    jdpResponseItem.recMan = item.REC_MAN;
                    jdpResponseItem.recPhone = item.REC_PHONE;
                    jdpResponseItem.recMobile = item.REC_MOBILE;
                    jdpResponseItem.recProvince = item.REC_PROVINCE;
                    jdpResponseItem.recCity = item.REC_CITY;
                    jdpResponseItem.recCounty = item.REC_COUNTY;
                    jdpResponseItem.recTown = item.REC_TOWN;
                    jdpResponseItem.recAddress = item.REC_ADDRESS;
                    jdpResponseItem.recCompany = item.REC_COMPANY;
                    jdpResponseItem.recZip = item.REC_ZIP;
                    jdpResponseItem.sendMan = item.SEND_MAN;
                    jdpResponseItem.sendPhone = item.SEND_PHONE;
                    jdpResponseItem.sendMobile = item.SEND_MOBILE;
                    jdpResponseItem.sendProvince = item.SEND_PROVINCE;
                    jdpResponseItem.sendCity = item.SEND_CITY;
                    jdpResponseItem.sendCounty = item.SEND_COUNTY;
                    jdpResponseItem.sendTown = item.SEND_TOWN;
                    jdpResponseItem.sendAddress = item.SEND_ADDRESS;
                    jdpResponseItem.sendZip = item.SEND_ZIP;
                    jdpResponseItem.sendCompany = item.SEND_COMPANY;
                    jdpResponseItem.modifyDate = item.MODIFY_DATE == null ? Convert.ToDateTime(item.CREATE_DATE).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToDateTime(item.MODIFY_DATE).ToString("yyyy-MM-dd HH:mm:ss");
                    jdpResponseItem.remark = item.REMARK;
                    string index = "9";
                    jdpResponseItem.orderdate = (Convert.ToDateTime(item.CREATE_DATE)).ToString("yyyy-MM-dd HH:mm:ss") + "." + index.ToString().PadLeft(9, '0');
                    jdpResponseItem.shopId = item.SHOP_ID;
                    jdpResponseItem.ordersource = "0";
                    jdpResponseItem.ordertype = item.ORDERTYPE;
                    jdpResponseItem.businessType = item.BUSINESSTYPE;
                    jdpResponseItem.collectionMoney = item.COLLECTION_MONEY;
                    jdpResponseItem.topayMoney = item.TOPAY_MONEY;
                    jdpResponseItem.statusRemark = "已付款";
                    jdpResponseItem.payDate = item.PAYDATE;
                    jdpResponseItem.buyerMessage = item.BUYER_MESSAGE;
                    jdpResponseItem.sellerMessage = item.SELLER_MESSAGE;
                    jdpResponseItem.expressName = item.EXPRESS_NAME;
                    jdpResponseItem.expressNo = item.EXPRESS_NO;
                    List<goodInfo> goodInfoList = new List<goodInfo>();
                    foreach (var goodsItem in item.GoodInfo)
                    {
                        goodInfoList.Add(new goodInfo()
                        {
                            TITLE = goodsItem.TITLE,
                            TID = item.TID,
                            NUM = goodsItem.NUM,
                            SKU_ATTRIBUTE = goodsItem.SKU_ATTRIBUTE,
                            SKU_PROPERTIES_NAME = goodsItem.SKU_PROPERTIES_NAME,
                            SKU_UNIT = goodsItem.SKU_UNIT,
                            TOTAL_FEE = goodsItem.TOTAL_FEE,
                            PAYMENT = goodsItem.PAYMENT,
                            PRICE = goodsItem.PRICE,
                            CATEGORY_ID = goodsItem.CATEGORY_ID
                        });
                    }
                    jdpResponseItem.goodInfo = goodInfoList;
                    reqItem.jdpResponse = jdpResponseItem;
                    uploadLocalRequestModel.Add(reqItem);

                    jdpResponseItem = null;
                    goodInfoList = null;
                    reqItem = null;
                }
            }
            HttpUtil http = new HttpUtil();
            string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            string str = DotNet.Utilities.SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(uploadLocalRequestModel)); //通过BASE64加密，防止传输时对数据格式产生影响。
            //传送的实体类
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>()
            {
                new KeyValuePair<string, string>("action","kdgj.localImportOrder"),
                new KeyValuePair<string, string>("token",BaseSystemInfo.Token),
                new KeyValuePair<string, string>("data",str),
                new KeyValuePair<string, string>("timeStamp",new DateCheck().GenerateTimeStamp(0).ToString()),
                new KeyValuePair<string, string>("sign",BaseSystemInfo.TokenDataSign(str)),
                new KeyValuePair<string, string>("version","1.0"),
            };
            StandardResult sta = http.HttpPostStringSync<StandardResult>(url, list.ToList());
            if (sta != null)
            {
                if (sta.status)
                {
                    //解析data
                    UploadLocalResponseModel user = JsonConvert.DeserializeObject<UploadLocalResponseModel>(sta.msg);
                    if (user != null)
                    {
                        result = user;
                    }
                }
                else
                {
                    result.message = sta.msg;
                }
            }
            return result;
        }

        /// <summary>
        /// 中通热敏打印
        /// </summary>
        public static UploadLocalResponseModel PtrintUpLoadState(DrarelorPrintBillEntity model, string expressName, string expressNo, string sitecode, string sitename)
        {
            UploadLocalResponseModel result = new UploadLocalResponseModel();
            #region 正常连接服务器,并上传数据
            UploadLocalRequestModel uploadLocalRequestModel = new UploadLocalRequestModel();
            if (model != null)
            {
                //赋值
                UploadLocalRequestModel uploadLocalRequestModelItem = new UploadLocalRequestModel();
                uploadLocalRequestModelItem.createUserId = BaseSystemInfo.CurrentUserId;
                uploadLocalRequestModelItem.createUserName = model.CreateUserName;
                uploadLocalRequestModelItem.platformId = model.ModifiedUserName;
                uploadLocalRequestModelItem.tid = model.OrderNumber;
                uploadLocalRequestModelItem.status = "2";
                uploadLocalRequestModelItem.shopId = model.Surplus2;
                uploadLocalRequestModelItem.createed = Convert.ToDateTime(model.CreateOn).ToString("yyyy-MM-dd HH:mm:ss");
                if (model.ModifiedOn == null)
                {
                    uploadLocalRequestModelItem.modifyed = Convert.ToDateTime(model.CreateOn).ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    uploadLocalRequestModelItem.modifyed = Convert.ToDateTime(model.ModifiedOn).ToString("yyyy-MM-dd HH:mm:ss");
                }
                uploadLocalRequestModelItem.type = "1";
                uploadLocalRequestModelItem.orderSource = "0";
                //jdpResponse
                jdpResponse jdpResponseItem = new jdpResponse();
                jdpResponseItem.sendSiteCode = sitecode;
                jdpResponseItem.sendSiteName = sitename;
                jdpResponseItem.printCounts = "1";
                jdpResponseItem.templateType = "电子面单";
                jdpResponseItem.tid = model.OrderNumber;
                jdpResponseItem.statusRemark = "已付款";
                jdpResponseItem.printStatus = "3";
                jdpResponseItem.orderStatus = "2";
                jdpResponseItem.status = "2";

                jdpResponseItem.billCode = model.BillCode;
                jdpResponseItem.bigpen = model.BigPen;
                if (string.IsNullOrEmpty(expressName) == false)
                {
                    jdpResponseItem.expressName = expressName;
                }
                else
                {
                    jdpResponseItem.expressName = "中通快递";
                }
                if (string.IsNullOrEmpty(expressNo) == false)
                {
                    jdpResponseItem.expressNo = expressNo;
                }
                else
                {
                    jdpResponseItem.expressNo = "DRARELOR";
                }
                jdpResponseItem.createUsername = model.CreateUserName;
                jdpResponseItem.shopId = model.Surplus2;
                jdpResponseItem.platformId = model.ModifiedUserName;
                jdpResponseItem.ordersource = "0";
                jdpResponseItem.ordertype = model.Surplus4.Split('|')[1];
                jdpResponseItem.businessType = model.Surplus4.Split('|')[0];
                jdpResponseItem.orderdate = (Convert.ToDateTime(model.CreateOn)).ToString("yyyy-MM-dd HH:mm:ss") + "." + model.CreateSite;
                jdpResponseItem.recMan = model.ReceiveMan;
                jdpResponseItem.recPhone = model.ReceivePhone;
                jdpResponseItem.recProvince = model.ReceiveProvince;
                jdpResponseItem.recCity = model.ReceiveCity;
                jdpResponseItem.recCounty = model.ReceiveCounty;
                jdpResponseItem.recAddress = model.ReceiveAddress;
                jdpResponseItem.recCompany = model.ReceiveCompany;
                jdpResponseItem.recZip = model.ReceivePostcode;
                jdpResponseItem.sendMan = model.SendMan;
                jdpResponseItem.sendPhone = model.SendPhone;
                jdpResponseItem.sendProvince = model.SendProvince;
                jdpResponseItem.sendCity = model.SendCity;
                jdpResponseItem.sendCounty = model.SendCounty;
                jdpResponseItem.sendAddress = model.SendAddress;
                jdpResponseItem.sendZip = model.SendPostcode;
                jdpResponseItem.sendCompany = model.SendCompany;
                jdpResponseItem.modifyDate = model.ModifiedOn == null ? Convert.ToDateTime(model.CreateOn).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToDateTime(model.ModifiedOn).ToString("yyyy-MM-dd HH:mm:ss");
                jdpResponseItem.remark = model.Remark;
                jdpResponseItem.collectionMoney = model.GOODS_PAYMENT.ToString();
                jdpResponseItem.topayMoney = model.TOPAYMENT.ToString();
                List<goodInfo> goodInfoList = new List<goodInfo>();
                goodInfoList.Add(new goodInfo()
                {
                    TITLE = model.GoodsName,
                    TID = model.OrderNumber,
                    NUM = model.TotalNumber
                });

                jdpResponseItem.goodInfo = goodInfoList;
                //赋值
                uploadLocalRequestModelItem.jdpResponse = jdpResponseItem;
                uploadLocalRequestModel = uploadLocalRequestModelItem;
            }
            HttpUtil http = new HttpUtil();
            string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            string str = DotNet.Utilities.SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(uploadLocalRequestModel)); //通过BASE64加密，防止传输时对数据格式产生影响。
            //传送的实体类
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>()
            {
                new KeyValuePair<string, string>("action","kdgj.localPrintImportOrder"),
                new KeyValuePair<string, string>("token",BaseSystemInfo.Token),
                new KeyValuePair<string, string>("data",str),
                new KeyValuePair<string, string>("timeStamp",new DateCheck().GenerateTimeStamp(0).ToString()),
                new KeyValuePair<string, string>("sign",BaseSystemInfo.TokenDataSign(str)),
                new KeyValuePair<string, string>("version","1.0"),
            };
            StandardResult sta = http.HttpPostStringSync<StandardResult>(url, list.ToList());
            if (sta != null)
            {
                if (sta.status)
                {
                    //解析data
                    UploadLocalResponseModel user = JsonConvert.DeserializeObject<UploadLocalResponseModel>(sta.msg);
                    if (user != null)
                    {
                        result = user;
                    }
                }
                else
                {
                    result.message = sta.msg;
                }
            }
            #endregion

            return result;
        }

        /// <summary>
        /// 中通热敏打印(批量)
        /// </summary>
        /// <param name="selectList"></param>
        /// <param name="ExpressName"></param>
        /// <param name="shortName"></param>
        /// <param name="SITECODE"></param>
        /// <param name="SITENAME"></param>
        /// <returns></returns>
        public static UploadLocalResponseModel PtrintUpLoadStateIsPrintList(List<DrarelorNewOrderPrintBillEntity> selectList, string ExpressName, string shortName, string SITECODE, string SITENAME)
        {
            UploadLocalResponseModel result = new UploadLocalResponseModel();
            List<UploadLocalRequestModel> uploadLocalRequestModel = new List<UploadLocalRequestModel>();
            if (selectList != null && selectList.Count > 0)
            {
                foreach (var item in selectList)
                {
                    UploadLocalRequestModel reqItem = new UploadLocalRequestModel();
                    reqItem.createUserId = BaseSystemInfo.CurrentUserId;
                    reqItem.createUserName = item.CREATE_REALNAME;
                    reqItem.platformId = item.PLATFORM_ID;
                    reqItem.tid = item.TID;
                    reqItem.status = "2";
                    reqItem.shopId = item.SHOP_ID;
                    reqItem.createed = Convert.ToDateTime(item.CREATE_DATE).ToString("yyyy-MM-dd HH:mm:ss");
                    if (item.MODIFY_DATE == null)
                    {
                        reqItem.modifyed = Convert.ToDateTime(item.CREATE_DATE).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else
                    {
                        reqItem.modifyed = Convert.ToDateTime(item.MODIFY_DATE).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    reqItem.type = "1";
                    reqItem.orderSource = "0";
                    jdpResponse jdpResponseItem = new jdpResponse();
                    jdpResponseItem.sendSiteCode = SITECODE;
                    jdpResponseItem.sendSiteName = SITENAME;
                    jdpResponseItem.printCounts = "1";
                    jdpResponseItem.templateType = "电子面单";
                    jdpResponseItem.tid = item.TID;
                    jdpResponseItem.statusRemark = "已付款";
                    jdpResponseItem.printStatus = "3";
                    jdpResponseItem.orderStatus = "2";
                    jdpResponseItem.status = "2";

                    jdpResponseItem.billCode = item.BILL_CODE;
                    jdpResponseItem.bigpen = item.BIGPEN;
                    if (string.IsNullOrEmpty(ExpressName))
                    {
                        jdpResponseItem.expressName = ExpressName;
                    }
                    else
                    {
                        jdpResponseItem.expressName = "中通快递";
                    }
                    if (string.IsNullOrEmpty(shortName))
                    {
                        jdpResponseItem.expressNo = shortName;
                    }
                    else
                    {
                        jdpResponseItem.expressNo = "DRARELOR";
                    }
                    jdpResponseItem.recMan = item.REC_MAN;
                    jdpResponseItem.recPhone = item.REC_PHONE;
                    jdpResponseItem.recMobile = item.REC_MOBILE;
                    jdpResponseItem.recProvince = item.REC_PROVINCE;
                    jdpResponseItem.recCity = item.REC_CITY;
                    jdpResponseItem.recCounty = item.REC_COUNTY;
                    jdpResponseItem.recTown = item.REC_TOWN;
                    jdpResponseItem.recAddress = item.REC_ADDRESS;
                    jdpResponseItem.recCompany = item.REC_COMPANY;
                    jdpResponseItem.recZip = item.REC_ZIP;
                    jdpResponseItem.sendMan = item.SEND_MAN;
                    jdpResponseItem.sendPhone = item.SEND_PHONE;
                    jdpResponseItem.sendMobile = item.SEND_MOBILE;
                    jdpResponseItem.sendProvince = item.SEND_PROVINCE;
                    jdpResponseItem.sendCity = item.SEND_CITY;
                    jdpResponseItem.sendCounty = item.SEND_COUNTY;
                    jdpResponseItem.sendTown = item.SEND_TOWN;
                    jdpResponseItem.sendAddress = item.SEND_ADDRESS;
                    jdpResponseItem.sendZip = item.SEND_ZIP;
                    jdpResponseItem.sendCompany = item.SEND_COMPANY;
                    jdpResponseItem.platformId = item.PLATFORM_ID;
                    jdpResponseItem.tid = item.TID;
                    jdpResponseItem.createUsername = item.CREATE_USERNAME;
                    jdpResponseItem.modifyDate = item.MODIFY_DATE == null ? Convert.ToDateTime(item.CREATE_DATE).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToDateTime(item.MODIFY_DATE).ToString("yyyy-MM-dd HH:mm:ss");
                    jdpResponseItem.remark = item.REMARK;
                    string index = "6";
                    jdpResponseItem.orderdate = (Convert.ToDateTime(item.CREATE_DATE)).ToString("yyyy-MM-dd HH:mm:ss") + "." + index.ToString().PadLeft(6, '0');
                    jdpResponseItem.shopId = item.SHOP_ID;
                    jdpResponseItem.ordersource = "0";
                    jdpResponseItem.ordertype = item.ORDERTYPE;
                    jdpResponseItem.businessType = item.BUSINESSTYPE;
                    jdpResponseItem.collectionMoney = item.COLLECTION_MONEY;
                    jdpResponseItem.topayMoney = item.TOPAY_MONEY;
                    jdpResponseItem.payDate = item.PAYDATE;
                    jdpResponseItem.buyerMessage = item.BUYER_MESSAGE;
                    jdpResponseItem.sellerMessage = item.SELLER_MESSAGE;
                    jdpResponseItem.expressName = item.EXPRESS_NAME;
                    jdpResponseItem.expressNo = item.EXPRESS_NO;
                    List<goodInfo> goodInfoList = new List<goodInfo>();
                    foreach (var goodsItem in item.GoodInfo)
                    {
                        goodInfoList.Add(new goodInfo()
                        {
                            TITLE = goodsItem.TITLE,
                            TID = item.TID,
                            NUM = goodsItem.NUM,
                            SKU_ATTRIBUTE = goodsItem.SKU_ATTRIBUTE,
                            SKU_PROPERTIES_NAME = goodsItem.SKU_PROPERTIES_NAME,
                            SKU_UNIT = goodsItem.SKU_UNIT,
                            TOTAL_FEE = goodsItem.TOTAL_FEE,
                            PAYMENT = goodsItem.PAYMENT,
                            PRICE = goodsItem.PRICE,
                            CATEGORY_ID = goodsItem.CATEGORY_ID
                        });
                    }

                    jdpResponseItem.goodInfo = goodInfoList;
                    reqItem.jdpResponse = jdpResponseItem;
                    uploadLocalRequestModel.Add(reqItem);

                    jdpResponseItem = null;
                    goodInfoList = null;
                    reqItem = null;
                }
            }
            HttpUtil http = new HttpUtil();
            string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            string str = DotNet.Utilities.SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(uploadLocalRequestModel)); //通过BASE64加密，防止传输时对数据格式产生影响。
            //传送的实体类
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>()
            {
                new KeyValuePair<string, string>("action","kdgj.localPrintImportOrderList"),
                new KeyValuePair<string, string>("token",BaseSystemInfo.Token),
                new KeyValuePair<string, string>("data",str),
                new KeyValuePair<string, string>("timeStamp",new DateCheck().GenerateTimeStamp(0).ToString()),
                new KeyValuePair<string, string>("sign",BaseSystemInfo.TokenDataSign(str)),
                new KeyValuePair<string, string>("version","1.0"),
            };
            StandardResult sta = http.HttpPostStringSync<StandardResult>(url, list.ToList());
            if (sta != null)
            {
                if (sta.status)
                {
                    //解析data
                    UploadLocalResponseModel user = JsonConvert.DeserializeObject<UploadLocalResponseModel>(sta.msg);
                    if (user != null)
                    {
                        result = user;
                    }
                }
                else
                {
                    result.message = sta.msg;
                }
            }
            uploadLocalRequestModel.Clear();
            return result;
        }

        /// <summary>
        /// 中通热敏打印
        /// </summary>
        /// <param name="item"></param>
        /// <param name="ExpressName"></param>
        /// <param name="shortName"></param>
        /// <param name="SITECODE"></param>
        /// <param name="SITENAME"></param>
        /// <returns></returns>
        public static UploadLocalResponseModel PtrintUpLoadStateIsPrint(DrarelorNewOrderPrintBillEntity item, string ExpressName, string shortName, string SITECODE, string SITENAME)
        {
            UploadLocalResponseModel result = new UploadLocalResponseModel();
            UploadLocalRequestModel uploadLocalRequestModel = new UploadLocalRequestModel();
            if (item != null)
            {
                //赋值
                UploadLocalRequestModel uploadLocalRequestModelItem = new UploadLocalRequestModel();
                uploadLocalRequestModelItem.createUserId = BaseSystemInfo.CurrentUserId;
                uploadLocalRequestModelItem.createUserName = item.CREATE_REALNAME;
                uploadLocalRequestModelItem.platformId = item.PLATFORM_ID;
                uploadLocalRequestModelItem.tid = item.TID;
                uploadLocalRequestModelItem.status = "2";
                uploadLocalRequestModelItem.shopId = item.SHOP_ID;
                uploadLocalRequestModelItem.createed = Convert.ToDateTime(item.CREATE_DATE).ToString("yyyy-MM-dd HH:mm:ss");
                if (item.MODIFY_DATE == null)
                {
                    uploadLocalRequestModelItem.modifyed = Convert.ToDateTime(item.CREATE_DATE).ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    uploadLocalRequestModelItem.modifyed = Convert.ToDateTime(item.MODIFY_DATE).ToString("yyyy-MM-dd HH:mm:ss");
                }
                uploadLocalRequestModelItem.type = "1";
                uploadLocalRequestModelItem.orderSource = "0";
                //jdpResponse
                jdpResponse jdpResponseItem = new jdpResponse();
                jdpResponseItem.sendSiteCode = SITECODE;
                jdpResponseItem.sendSiteName = SITENAME;
                jdpResponseItem.printCounts = "1";
                jdpResponseItem.templateType = "电子面单";
                jdpResponseItem.tid = item.TID;
                jdpResponseItem.statusRemark = "已付款";
                jdpResponseItem.printStatus = "3";
                jdpResponseItem.orderStatus = "2";
                jdpResponseItem.status = "2";

                jdpResponseItem.billCode = item.BILL_CODE;
                jdpResponseItem.bigpen = item.BIGPEN;
                if (string.IsNullOrEmpty(ExpressName))
                {
                    jdpResponseItem.expressName = ExpressName;
                }
                else
                {
                    jdpResponseItem.expressName = "中通快递";
                }
                if (string.IsNullOrEmpty(shortName))
                {
                    jdpResponseItem.expressNo = shortName;
                }
                else
                {
                    jdpResponseItem.expressNo = "DRARELOR";
                }
                jdpResponseItem.recMan = item.REC_MAN;
                jdpResponseItem.recPhone = item.REC_PHONE;
                jdpResponseItem.recMobile = item.REC_MOBILE;
                jdpResponseItem.recProvince = item.REC_PROVINCE;
                jdpResponseItem.recCity = item.REC_CITY;
                jdpResponseItem.recCounty = item.REC_COUNTY;
                jdpResponseItem.recTown = item.REC_TOWN;
                jdpResponseItem.recAddress = item.REC_ADDRESS;
                jdpResponseItem.recCompany = item.REC_COMPANY;
                jdpResponseItem.recZip = item.REC_ZIP;
                jdpResponseItem.sendMan = item.SEND_MAN;
                jdpResponseItem.sendPhone = item.SEND_PHONE;
                jdpResponseItem.sendMobile = item.SEND_MOBILE;
                jdpResponseItem.sendProvince = item.SEND_PROVINCE;
                jdpResponseItem.sendCity = item.SEND_CITY;
                jdpResponseItem.sendCounty = item.SEND_COUNTY;
                jdpResponseItem.sendTown = item.SEND_TOWN;
                jdpResponseItem.sendAddress = item.SEND_ADDRESS;
                jdpResponseItem.sendZip = item.SEND_ZIP;
                jdpResponseItem.sendCompany = item.SEND_COMPANY;
                jdpResponseItem.platformId = item.PLATFORM_ID;
                jdpResponseItem.tid = item.TID;
                jdpResponseItem.createUsername = item.CREATE_USERNAME;
                jdpResponseItem.modifyDate = item.MODIFY_DATE == null ? Convert.ToDateTime(item.CREATE_DATE).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToDateTime(item.MODIFY_DATE).ToString("yyyy-MM-dd HH:mm:ss");
                jdpResponseItem.remark = item.REMARK;
                string index = "6";
                jdpResponseItem.orderdate = (Convert.ToDateTime(item.CREATE_DATE)).ToString("yyyy-MM-dd HH:mm:ss") + "." + index.ToString().PadLeft(6, '0');
                jdpResponseItem.shopId = item.SHOP_ID;
                jdpResponseItem.ordersource = "0";
                jdpResponseItem.ordertype = item.ORDERTYPE;
                jdpResponseItem.businessType = item.BUSINESSTYPE;
                jdpResponseItem.collectionMoney = item.COLLECTION_MONEY;
                jdpResponseItem.topayMoney = item.TOPAY_MONEY;
                jdpResponseItem.payDate = item.PAYDATE;
                jdpResponseItem.buyerMessage = item.BUYER_MESSAGE;
                jdpResponseItem.sellerMessage = item.SELLER_MESSAGE;
                jdpResponseItem.expressName = item.EXPRESS_NAME;
                jdpResponseItem.expressNo = item.EXPRESS_NO;
                List<goodInfo> goodInfoList = new List<goodInfo>();
                foreach (var goodsItem in item.GoodInfo)
                {
                    goodInfoList.Add(new goodInfo()
                    {
                        TITLE = goodsItem.TITLE,
                        TID = item.TID,
                        NUM = goodsItem.NUM,
                        SKU_ATTRIBUTE = goodsItem.SKU_ATTRIBUTE,
                        SKU_PROPERTIES_NAME = goodsItem.SKU_PROPERTIES_NAME,
                        SKU_UNIT = goodsItem.SKU_UNIT,
                        TOTAL_FEE = goodsItem.TOTAL_FEE,
                        PAYMENT = goodsItem.PAYMENT,
                        PRICE = goodsItem.PRICE,
                        CATEGORY_ID = goodsItem.CATEGORY_ID
                    });
                }

                jdpResponseItem.goodInfo = goodInfoList;
                //赋值
                uploadLocalRequestModelItem.jdpResponse = jdpResponseItem;
                uploadLocalRequestModel = uploadLocalRequestModelItem;
            }
            HttpUtil http = new HttpUtil();
            string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";
            string str = DotNet.Utilities.SecretUtil.EncodeBase64("UTF-8", JsonConvert.SerializeObject(uploadLocalRequestModel)); //通过BASE64加密，防止传输时对数据格式产生影响。
            //传送的实体类
            List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>()
            {
                new KeyValuePair<string, string>("action","kdgj.localPrintImportOrder"),
                new KeyValuePair<string, string>("token",BaseSystemInfo.Token),
                new KeyValuePair<string, string>("data",str),
                new KeyValuePair<string, string>("timeStamp",new DateCheck().GenerateTimeStamp(0).ToString()),
                new KeyValuePair<string, string>("sign",BaseSystemInfo.TokenDataSign(str)),
                new KeyValuePair<string, string>("version","1.0"),
            };
            StandardResult sta = http.HttpPostStringSync<StandardResult>(url, list.ToList());
            if (sta != null)
            {
                if (sta.status)
                {
                    //解析data
                    UploadLocalResponseModel user = JsonConvert.DeserializeObject<UploadLocalResponseModel>(sta.msg);
                    if (user != null)
                    {
                        result = user;
                    }
                }
                else
                {
                    result.message = sta.msg;
                }
            }
            return result;
        }

    }
}
