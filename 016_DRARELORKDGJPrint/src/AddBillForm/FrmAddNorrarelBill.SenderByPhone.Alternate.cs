/*
 * Fills the bill form's sender fields from a phone number. If no saved user matches, it uses the
 * selected row's sender address instead. A saved user found by phone is used directly. Otherwise
 * the phone goes into the mobile box and the address is geocoded through BaiduBiz. A second lookup
 * through DrarelorUserManager.GetOneAddrPieceFromBaiduMap runs when the first result has no
 * address component or no Result. Each geocoded province, city or district name is matched against
 * BaseAreaManager for a full area name, and the raw name is kept when nothing matches. The outcome
 * goes into the base form's shared SenderInfo and the three area combo boxes.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DotNet.Business;
using DotNet.Model;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Business;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    public partial class FrmAddNorrarelBill : BaseForm
    {
        /// <summary>
        /// Most paths replace base.SenderInfo with a new entity, which discards earlier sender
        /// data. The earlier SenderInfo survives only when a city-less second-lookup result has an
        /// AdCode ending in neither "0000" nor "00". The geocoding paths read
        /// SelectedRowData.Csender_address and txtSenderAddr, so both must be ready before the
        /// call.
        /// </summary>
        private void SetSenderDataByPhone(string phone)
        {
            // A saved user counts as a match only if it also has a MainId. An entity returned with
            // a null MainId falls through to geocoding as if no user was found.
            DrarelorUserEntity entity2 = Singleton<DrarelorUserManager>.Instance.GetObject(phone);
            if ((entity2 != null) && (entity2.MainId != null))
            {
                base.SenderInfo = entity2;
            }
            else
            {
                // The phone is copied into the mobile box only on this path. A matched saved user
                // supplies its own data through SenderInfo and leaves this text box as it was.
                this.txtSenderMobile.EditValue = phone;
                // The result of this first geocoding attempt picks the branch below: full
                // component data, a Result without a component, or no usable Result at all.
                BaiduAddressEntity entity = BaiduBiz.GetProvCityDistFromBaiduMap(this.SelectedRowData.Csender_address);
                if (((entity != null) && (entity.Result != null)))
                {
                    if ((entity.Result.AddressComponent != null))
                    {
                        // From here each level is filled on its own. A null province, city or
                        // district in the component just leaves that SenderInfo field unset.
                        base.SenderInfo = new DrarelorUserEntity();
                        if ((entity.Result.AddressComponent.Province != null))
                        {
                            BaseAreaEntity entity3 = Singleton<BaseAreaManager>.Instance.GetObject(entity.Result.AddressComponent.Province);
                            if (((entity3 != null) && !string.IsNullOrEmpty(entity3.FullName)))
                            {
                                // "省" is removed from the resolved name before it is stored and
                                // shown, so SenderInfo.Province and the combo hold the shortened
                                // form. The city below drops "市" the same way, while the district
                                // keeps its full name.
                                base.SenderInfo.Province = entity3.FullName.Replace("省", "");
                                this.cmbProvinceOfSender.EditValue = base.SenderInfo.Province;
                            }
                            else
                            {
                                // With no matching area record, the geocoded name is stored
                                // unchanged and the combo box is not touched.
                                base.SenderInfo.Province = entity.Result.AddressComponent.Province;
                            }
                        }
                        if ((entity.Result.AddressComponent.City != null))
                        {
                            BaseAreaEntity entity4 = Singleton<BaseAreaManager>.Instance.GetObject(entity.Result.AddressComponent.City);
                            if (((entity4 != null) && !string.IsNullOrEmpty(entity4.FullName)))
                            {
                                base.SenderInfo.City = entity4.FullName.Replace("市", "");
                                this.cmbCityOfSender.EditValue = base.SenderInfo.City;
                            }
                            else
                            {
                                base.SenderInfo.City = entity.Result.AddressComponent.City;
                            }
                        }
                        if ((entity.Result.AddressComponent.District != null))
                        {
                            BaseAreaEntity entity5 = Singleton<BaseAreaManager>.Instance.GetObject(entity.Result.AddressComponent.District);
                            if (((entity5 != null) && !string.IsNullOrEmpty(entity5.FullName)))
                            {
                                base.SenderInfo.District = entity5.FullName;
                                this.cmbCountyOfSender.EditValue = base.SenderInfo.District;
                            }
                            else
                            {
                                base.SenderInfo.District = entity.Result.AddressComponent.District;
                            }
                        }
                    }
                    else
                    {
                        // The first result had no address component, so the same address is looked
                        // up again through DrarelorUserManager. The outer else branch further down
                        // repeats this logic for the case where the first lookup returned no
                        // Result.
                        BaiduAddressEntity entity14 = Singleton<DrarelorUserManager>.Instance.GetOneAddrPieceFromBaiduMap(this.SelectedRowData.Csender_address);
                        if (((entity14 != null) && (entity14.Result != null)))
                        {
                            // A component without a city is split by AdCode suffix. A result with
                            // no component, or with a city, goes to the field-by-field branch
                            // instead. The "0000" test runs first, so "110000" takes the province
                            // branch, and only codes ending in "00" but not "0000", such as
                            // "110100", reach the city branch. A code matching neither suffix sets
                            // nothing.
                            if (((entity14.Result.AddressComponent != null) && (entity14.Result.AddressComponent.City == null)))
                            {
                                if (entity14.Result.AdCode.EndsWith("0000"))
                                {
                                    base.SenderInfo = new DrarelorUserEntity();
                                    if (!string.IsNullOrEmpty(entity14.Result.FormattedAddress))
                                    {
                                        // The formatted address string itself is the area lookup
                                        // key here, and only Province is filled; City and District
                                        // stay unset.
                                        BaseAreaEntity entity6 = Singleton<BaseAreaManager>.Instance.GetObject(entity14.Result.FormattedAddress);
                                        if (((entity6 != null) && !string.IsNullOrEmpty(entity6.FullName)))
                                        {
                                            base.SenderInfo.Province = entity6.FullName;
                                            this.cmbProvinceOfSender.EditValue = base.SenderInfo.Province;
                                        }
                                        else
                                        {
                                            // When FormattedAddress matches no area record, the
                                            // component's province name is used. When
                                            // FormattedAddress is empty, nothing is filled and
                                            // SenderInfo stays a blank new entity.
                                            base.SenderInfo.Province = entity14.Result.AddressComponent.Province;
                                        }
                                    }
                                }
                                else if (entity14.Result.AdCode.EndsWith("00"))
                                {
                                    // This branch starts from a new SenderInfo, as the
                                    // province-level branch does.
                                    base.SenderInfo = new DrarelorUserEntity();
                                    // The formatted address is looked up as a city. The province
                                    // then comes from that city record's ParentId, not from the
                                    // geocoded component.
                                    BaseAreaEntity entity7 = Singleton<BaseAreaManager>.Instance.GetObject(entity14.Result.FormattedAddress);
                                    if (((entity7 != null) && !string.IsNullOrEmpty(entity7.FullName)))
                                    {
                                        BaseAreaEntity entity3 = Singleton<BaseAreaManager>.Instance.GetObject(entity7.ParentId);
                                        if (((entity3 != null) && !string.IsNullOrEmpty(entity3.FullName)))
                                        {
                                            base.SenderInfo.Province = entity3.FullName;
                                            Singleton<FrmUtilities>.Instance.FillBaseComb(this.cmbProvinceOfSender, BaseAreaManager.AreaLevel.省, false);
                                            this.cmbProvinceOfSender.EditValue = base.SenderInfo.Province;
                                        }
                                        else
                                        {
                                            // An unresolved parent leaves Province as an empty
                                            // string, while City is still taken from the matched
                                            // record.
                                            base.SenderInfo.Province = @"";
                                        }
                                        base.SenderInfo.City = entity7.FullName;
                                        Singleton<FrmUtilities>.Instance.FillBaseComb(this.cmbCityOfSender, BaseAreaManager.AreaLevel.市, false);
                                        this.cmbCityOfSender.EditValue = base.SenderInfo.City;
                                    }
                                    // On this path District is always cleared and Address copied
                                    // from the address text box, whether or not the city lookup
                                    // matched. The county combo is refilled at district level
                                    // after the province and city combos.
                                    base.SenderInfo.District = @"";
                                    base.SenderInfo.Address = this.txtSenderAddr.Text.Trim();

                                    Singleton<FrmUtilities>.Instance.FillBaseComb(this.cmbCountyOfSender, BaseAreaManager.AreaLevel.区县, false);
                                }
                            }
                            else
                            {
                                // This branch handles results that have a city or have no
                                // component. Each level checks for a null component separately, so
                                // a missing component leaves all three fields unset.
                                base.SenderInfo = new DrarelorUserEntity();
                                if ((entity14.Result.AddressComponent != null) && (entity14.Result.AddressComponent.Province != null))
                                {
                                    BaseAreaEntity entity4 = Singleton<BaseAreaManager>.Instance.GetObject(entity14.Result.AddressComponent.Province);
                                    if (((entity4 != null) && !string.IsNullOrEmpty(entity4.FullName)))
                                    {
                                        // The second assignment overwrites the first, so the
                                        // stored province keeps its full name with "省", unlike the
                                        // first geocoding branch. The city below keeps "市" for the
                                        // same reason, and the district is simply assigned twice.
                                        base.SenderInfo.Province = entity4.FullName.Replace("省", "");
                                        base.SenderInfo.Province = entity4.FullName;
                                        // The combo is refilled for the province level before its
                                        // EditValue is set, and only when an area record matched.
                                        Singleton<FrmUtilities>.Instance.FillBaseComb(this.cmbProvinceOfSender, BaseAreaManager.AreaLevel.省, false);
                                        this.cmbProvinceOfSender.EditValue = base.SenderInfo.Province;
                                    }
                                    else
                                    {
                                        base.SenderInfo.Province = entity14.Result.AddressComponent.Province;
                                    }
                                }
                                if ((entity14.Result.AddressComponent != null) && (entity14.Result.AddressComponent.City != null))
                                {
                                    BaseAreaEntity entity5 = Singleton<BaseAreaManager>.Instance.GetObject(entity14.Result.AddressComponent.City);
                                    if (((entity5 != null) && !string.IsNullOrEmpty(entity5.FullName)))
                                    {
                                        base.SenderInfo.City = entity5.FullName.Replace("市", "");
                                        base.SenderInfo.City = entity5.FullName;
                                        Singleton<FrmUtilities>.Instance.FillBaseComb(this.cmbCityOfSender, BaseAreaManager.AreaLevel.市, false);
                                        this.cmbCityOfSender.EditValue = base.SenderInfo.City;
                                    }
                                    else
                                    {
                                        base.SenderInfo.City = entity14.Result.AddressComponent.City;
                                    }
                                }
                                if ((entity14.Result.AddressComponent != null) && (entity14.Result.AddressComponent.District != null))
                                {
                                    BaseAreaEntity entity6 = Singleton<BaseAreaManager>.Instance.GetObject(entity14.Result.AddressComponent.District);
                                    if (((entity6 != null) && !string.IsNullOrEmpty(entity6.FullName)))
                                    {
                                        base.SenderInfo.District = entity6.FullName;
                                        base.SenderInfo.District = entity6.FullName;
                                        Singleton<FrmUtilities>.Instance.FillBaseComb(this.cmbCountyOfSender, BaseAreaManager.AreaLevel.区县, false);
                                        this.cmbCountyOfSender.EditValue = base.SenderInfo.District;
                                    }
                                    else
                                    {
                                        base.SenderInfo.District = entity14.Result.AddressComponent.District;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Neither lookup gave a usable result. The sender gets empty province,
                            // city and district plus the typed address. All three combos are
                            // refilled at their levels and no EditValue is set here.
                            base.SenderInfo = new DrarelorUserEntity();
                            base.SenderInfo.Province = @"";
                            base.SenderInfo.City = @"";
                            base.SenderInfo.District = @"";
                            base.SenderInfo.Address = this.txtSenderAddr.Text.Trim();
                            Singleton<FrmUtilities>.Instance.FillBaseComb(this.cmbProvinceOfSender, BaseAreaManager.AreaLevel.省, false);
                            Singleton<FrmUtilities>.Instance.FillBaseComb(this.cmbCityOfSender, BaseAreaManager.AreaLevel.市, false);
                            Singleton<FrmUtilities>.Instance.FillBaseComb(this.cmbCountyOfSender, BaseAreaManager.AreaLevel.区县, false);
                        }
                    }
                }
                else
                {
                    // This second lookup runs when the first geocoding returned nothing or no
                    // Result. The branches below follow the earlier ones, with differences noted
                    // where they occur.
                    BaiduAddressEntity entity8 = Singleton<DrarelorUserManager>.Instance.GetOneAddrPieceFromBaiduMap(this.SelectedRowData.Csender_address);
                    if (((entity8 != null) && (entity8.Result != null)))
                    {
                        if (((entity8.Result.AddressComponent != null) && (entity8.Result.AddressComponent.City == null)))
                        {
                            // Same AdCode suffix split as in the earlier branch. A code ending in
                            // neither suffix leaves SenderInfo as it was before the call.
                            if (entity8.Result.AdCode.EndsWith("0000"))
                            {
                                // The province-level case creates a fresh profile here.
                                base.SenderInfo = new DrarelorUserEntity();
                                if (!string.IsNullOrEmpty(entity8.Result.FormattedAddress))
                                {
                                    // As in the earlier province-level branch, the combo value is
                                    // set without refilling the combo first.
                                    BaseAreaEntity entity9 = Singleton<BaseAreaManager>.Instance.GetObject(entity8.Result.FormattedAddress);
                                    if (((entity9 != null) && !string.IsNullOrEmpty(entity9.FullName)))
                                    {
                                        base.SenderInfo.Province = entity9.FullName;
                                        this.cmbProvinceOfSender.EditValue = base.SenderInfo.Province;
                                    }
                                    else
                                    {
                                        base.SenderInfo.Province = entity8.Result.AddressComponent.Province;
                                    }
                                }
                            }
                            else if (entity8.Result.AdCode.EndsWith("00"))
                            {
                                // Unlike the matching earlier branch, Address is not copied from
                                // the text box here, so it stays unset on the new entity.
                                base.SenderInfo = new DrarelorUserEntity();
                                BaseAreaEntity entity10 = Singleton<BaseAreaManager>.Instance.GetObject(entity8.Result.FormattedAddress);
                                if (((entity10 != null) && !string.IsNullOrEmpty(entity10.FullName)))
                                {
                                    // Province again comes from the parent of the matched city
                                    // record. A missing parent leaves an empty string.
                                    BaseAreaEntity entity6 = Singleton<BaseAreaManager>.Instance.GetObject(entity10.ParentId);
                                    if (((entity6 != null) && !string.IsNullOrEmpty(entity6.FullName)))
                                    {
                                        base.SenderInfo.Province = entity6.FullName;
                                        Singleton<FrmUtilities>.Instance.FillBaseComb(this.cmbProvinceOfSender, BaseAreaManager.AreaLevel.省, false);
                                        this.cmbProvinceOfSender.EditValue = base.SenderInfo.Province;
                                    }
                                    else
                                    {
                                        base.SenderInfo.Province = @"";
                                    }
                                    base.SenderInfo.City = entity10.FullName;
                                    Singleton<FrmUtilities>.Instance.FillBaseComb(this.cmbCityOfSender, BaseAreaManager.AreaLevel.市, false);
                                    this.cmbCityOfSender.EditValue = base.SenderInfo.City;
                                }
                                // District is cleared and the county combo refilled whether or not
                                // the city lookup matched.
                                base.SenderInfo.District = @"";
                                Singleton<FrmUtilities>.Instance.FillBaseComb(this.cmbCountyOfSender, BaseAreaManager.AreaLevel.区县, false);
                            }
                        }
                        else
                        {
                            // Address is set before any level is resolved, so it is filled even
                            // when every component is null.
                            base.SenderInfo = new DrarelorUserEntity();
                            base.SenderInfo.Address = this.txtSenderAddr.Text.Trim();
                            if ((entity8.Result.AddressComponent != null) && (entity8.Result.AddressComponent.Province != null))
                            {
                                BaseAreaEntity entity11 = Singleton<BaseAreaManager>.Instance.GetObject(entity8.Result.AddressComponent.Province);
                                if (((entity11 != null) && !string.IsNullOrEmpty(entity11.FullName)))
                                {
                                    base.SenderInfo.Province = entity11.FullName;
                                    // SenderInfo gets the resolved full name, but the combo is set
                                    // through SetBaseCombValue with "tzoned" and the raw geocoded
                                    // name. No "省" or "市" is stripped on this path, and the city
                                    // and district below work the same way.
                                    Singleton<FrmUtilities>.Instance.SetBaseCombValue(this.cmbProvinceOfSender, "tzoned", entity8.Result.AddressComponent.Province, false);
                                }
                                else
                                {
                                    base.SenderInfo.Province = entity8.Result.AddressComponent.Province;
                                }
                            }
                            if ((entity8.Result.AddressComponent != null) && (entity8.Result.AddressComponent.City != null))
                            {
                                BaseAreaEntity entity12 = Singleton<BaseAreaManager>.Instance.GetObject(entity8.Result.AddressComponent.City);
                                if (((entity12 != null) && !string.IsNullOrEmpty(entity12.FullName)))
                                {
                                    base.SenderInfo.City = entity12.FullName;
                                    Singleton<FrmUtilities>.Instance.SetBaseCombValue(this.cmbCityOfSender, "tzoned", entity8.Result.AddressComponent.City, false);
                                }
                                else
                                {
                                    base.SenderInfo.City = entity8.Result.AddressComponent.City;
                                }
                            }
                            if ((entity8.Result.AddressComponent != null) && (entity8.Result.AddressComponent.District != null))
                            {
                                BaseAreaEntity entity13 = Singleton<BaseAreaManager>.Instance.GetObject(entity8.Result.AddressComponent.District);
                                if (((entity13 != null) && !string.IsNullOrEmpty(entity13.FullName)))
                                {
                                    base.SenderInfo.District = entity13.FullName;
                                    Singleton<FrmUtilities>.Instance.SetBaseCombValue(this.cmbCountyOfSender, "tzoned", entity8.Result.AddressComponent.District, false);
                                }
                                else
                                {
                                    base.SenderInfo.District = entity8.Result.AddressComponent.District;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Both lookups failed here. The sender becomes a blank new entity, and
                        // unlike the earlier fallback, no field is set to an empty string and no
                        // combo box is refilled.
                        base.SenderInfo = new DrarelorUserEntity();
                    }
                }
            }
        }
    }
}
