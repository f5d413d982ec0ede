/*
 * Converts between the shapes truck-weighing data takes. It provides a readable truck car type
 * label, a reflection copy from a truck DTO into the truck entity, and two builders. These turn a
 * weighing form or a tare form, plus an optional truck record, into a new record ready to save.
 * Both builders follow the same order: fixed defaults and form values first, then truck values
 * when a truck is given, then the company and user from the form, then fallbacks for fields still
 * empty or not positive. Each new record gets a fresh Guid text as Id, the current time and the
 * not-uploaded sync state.
 */
using System;
using System.Reflection;
using DotNet.Utilities;
using DRARELOR.TruckWeight.Commons.Enums;
using DRARELOR.TruckWeight.Utilities;
using DRARELOR.TruckWeight.Model;
using DRARELOR.TruckWeight.Model.VO;
using DRARELOR.TruckWeight.Model.DTO;

namespace DRARELOR.TruckWeight.Commons
{
    public class CommonsHelper
    {
        /// <summary>
        /// 获取车辆类型描述
        /// </summary>
        /// <param name="truckCarType"></param>
        /// <returns></returns>
        public static string GetTruckCarTypeDesc(TruckCarTypeEnum truckCarType)
        {
            // Only two members have labels. Any other value, even one not declared in the enum,
            // reaches default and shows its name or number, so an undefined value 7 gives 7/未知.
            switch (truckCarType)
            {
                case TruckCarTypeEnum.CheTou:
                    return "车头";
                case TruckCarTypeEnum.GuaXiang:
                    return "挂厢";
                default:
                    return string.Format("{0}/未知", truckCarType);
            }
        }

        public static DrarelorTruckEntity Copy(TruckInfoDTO dto)
        {
            DrarelorTruckEntity entity = new DrarelorTruckEntity();

            Type t = entity.GetType();
            // Copies each public instance property of the DTO whose name exists on the entity with
            // exactly the same type; decimal against decimal? is skipped, and the entity keeps its
            // default.
            foreach (PropertyInfo p in typeof(TruckInfoDTO).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                PropertyInfo p2 = t.GetProperty(p.Name);
                if (p2 == null || p.PropertyType != p2.PropertyType)
                {
                    continue;
                }

                object value = p.GetValue(dto, null);
                p2.SetValue(entity, value, null);
            }

            return entity;
        }

        public static DrarelorTruckWeightEntity CopyByVO(TruckWeightFormVO vo, DrarelorTruckEntity truck)
        {
            // TruckBarcode starts empty, so it is never null even when no truck, or a truck
            // without a barcode, is given.
            DrarelorTruckWeightEntity M = new DrarelorTruckWeightEntity() { Id = System.Guid.NewGuid().ToString(), TruckNumber = vo.TruckNum, TruckBarcode = "" };

            //称重类型(0 普通  1 备用)
            M.WeightType = vo.WeightTypeFlag ? 1 : 0;
            //0出港1进港（默认、添加时为：出港）
            M.InserType = (int)vo.InserType;
            // Any value other than Out is labelled 进港.
            M.InserTypeName = vo.InserType == InsertTypeEnum.Out ? "出港" : "进港";

            M.GrossWeight = vo.WeightMao;
            M.TareWeight = vo.WeightCar;
            M.NetWeight = vo.WeightReal;
            //同步状态(0未同步1已同步2异常)
            M.DataState = EnumUploadStates.UploadStatesShow((byte)DataStates.NoUpload);
            M.DataStateCode = ((byte)DataStates.NoUpload).ToString();

            // A given truck overrides the truck number typed into the form, and supplies the name,
            // owner, type and marking fields.
            if (truck != null)
            {
                M.TruckId = truck.Id;
                M.TruckName = truck.TruckName;

                if (!string.IsNullOrEmpty(truck.TruckBarcode))
                {
                    M.TruckBarcode = truck.TruckBarcode;
                }
                M.TruckNumber = truck.TruckNumber;

                M.OwnerCenterId = truck.OwnerCenterId;
                M.OwnerCenter = truck.OwnerCenter;
                M.OwnerSiteId = truck.OwnerSiteId;
                M.OwnerSite = truck.OwnerSite;

                M.TruckType = truck.TruckType;
                M.CenterMarking = truck.CenterMarking;

                M.TruckCarType = truck.TruckCarType;
            }

            // The form's company always overwrites the center taken from the truck. A CompanyId
            // that does not parse, null included, gives 0 for both OwnerCenterId and RecordSiteId.
            decimal d;
            decimal.TryParse(vo.CompanyId, out d);
            M.OwnerCenterId = d;
            M.OwnerCenter = vo.CompanyName;

            // A negative site id is raised to 0. An empty site name falls back to the form's
            // SiteName, or to "" when that is null.
            if (M.OwnerSiteId <= 0)
            {
                M.OwnerSiteId = 0;
            }
            if (string.IsNullOrEmpty(M.OwnerSite))
            {
                M.OwnerSite = (vo.SiteName == null) ? "" : vo.SiteName;
            }

            //记录日期（记录车辆称重日期，催化场处理业务用）
            M.RecordDate = System.DateTime.Now;
            //记录网点
            M.RecordSiteId = d;
            M.RecordSite = vo.CompanyName;
            //录入人（当前登录人）
            M.CreateOn = System.DateTime.Now;

            decimal temp;
            // A UserID that does not parse records creator id 0 but still keeps the form's
            // RealName.
            decimal.TryParse(vo.UserID, out temp);
            M.CreateUserId = temp;
            M.CreateBy = vo.RealName;

            M.BatchNo = vo.BatchNo;
            M.IsManual = vo.IsManual;

            // The form's car type is used only when the truck gave none, that is, no truck or a
            // value of 0 or less.
            if (M.TruckCarType <= 0)
            {
                M.TruckCarType = vo.TruckCarType;
            }

            return M;
        }

        /// <summary>
        /// 回皮表单转回皮实体
        /// </summary>
        /// <returns></returns>
        public static DrarelorTruckTareEntity CopyByVO(HuiPiFormVO vo, DrarelorTruckEntity truck)
        {
            DrarelorTruckTareEntity M = new DrarelorTruckTareEntity() { Id = System.Guid.NewGuid().ToString(), TruckNumber = vo.TruckNum, TruckBarcode = "" };

            //称重类型(0 普通  1 备用)
            M.WeightType = vo.WeightTypeFlag ? 1 : 0;

            M.TareType = (int)vo.TareType;
            // Any tare type other than GuoLuBanChe is labelled 空车回皮.
            M.TareTypeName = vo.TareType == TareTypeEnum.GuoLuBanChe ? "过路班车" : "空车回皮";

            M.TareWeight = vo.WeightPi;

            //同步状态(0未同步1已同步2异常)
            M.DataState = EnumUploadStates.UploadStatesShow((byte)DataStates.NoUpload);
            M.DataStateCode = ((byte)DataStates.NoUpload).ToString();

            // Unlike the weighing builder, this one also copies IsTrailer from the truck but does
            // not copy TruckType.
            if (truck != null)
            {
                M.TruckId = truck.Id;
                M.TruckName = truck.TruckName;

                if (!string.IsNullOrEmpty(truck.TruckBarcode))
                {
                    M.TruckBarcode = truck.TruckBarcode;
                }
                M.TruckNumber = truck.TruckNumber;

                M.OwnerCenterId = truck.OwnerCenterId;
                M.OwnerCenter = truck.OwnerCenter;
                M.OwnerSiteId = truck.OwnerSiteId;
                M.OwnerSite = truck.OwnerSite;
                M.CenterMarking = truck.CenterMarking;

                M.TruckCarType = truck.TruckCarType;
                M.IsTrailer = truck.IsTrailer;
            }

            // As in the weighing builder, the form's company replaces the truck's center, and
            // unparsable text gives 0.
            decimal d;
            decimal.TryParse(vo.CompanyId, out d);
            M.OwnerCenterId = d;
            M.OwnerCenter = vo.CompanyName;


            if (M.OwnerSiteId <= 0)
            {
                M.OwnerSiteId = 0;
            }
            if (string.IsNullOrEmpty(M.OwnerSite))
            {
                M.OwnerSite = (vo.SiteName == null) ? "" : vo.SiteName;
            }
            //记录日期（记录车辆称重日期，催化场处理业务用）
            M.RecordDate = System.DateTime.Now;
            //记录网点
            M.RecordSiteId = d;
            M.RecordSite = vo.CompanyName;
            //录入人（当前登录人）
            M.CreateOn = System.DateTime.Now;

            decimal temp;
            decimal.TryParse(vo.UserID, out temp);
            M.CreateUserId = temp;
            M.CreateBy = vo.RealName;

            if (M.TruckCarType <= 0)
            {
                M.TruckCarType = vo.TruckCarType;
            }

            return M;
        }
    }
}
