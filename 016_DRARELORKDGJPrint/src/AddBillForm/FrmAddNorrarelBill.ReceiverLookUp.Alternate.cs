/*
 * Fills the receiver cells of the bill grid when a receiver is picked. It reads the
 * CompanyAddresserInfo held in the lookup editor's Tag and copies its contact fields into named
 * cells of gridControl1 through grdesCtrControl2. It then resolves the area into province, city
 * and county cells by searching the area table. The length of FullArea picks the path: two or
 * three characters are treated as one province name, found through a chain of looser and looser
 * searches, while any other length looks up ProvName, CityName and CountyName one by one. Only the
 * first row of a successful search is used.
 */
#region Using
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DotNet.Model;
using DotNet.Model.UserDefined;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.Utilities;

#endregion

namespace DRARELOR.KDGJPrint.AddBillForm
{
    public partial class FrmAddNorrarelBill : BaseForm
    {
        #region GridLookUpEdit_Receiver_EditValueChanged 选择收件人
        /// <summary>
        /// Handler for the receiver lookup's value change. Without a CompanyAddresserInfo in the
        /// Tag, a fresh model is used, so the cells are still written, and ?? turns each null field
        /// into an empty string.
        /// </summary>
        private void GridLookUpEdit_Receiver_EditValueChanged(object sender, System.EventArgs e)
        {
            // Returns before touching the grid if the lookup editor does not exist.
            if (EditGridLookUpMembers == null) return;
            CompanyAddresserInfo model = EditGridLookUpMembers.Tag as CompanyAddresserInfo;
            if (model == null) model = new CompanyAddresserInfo();
            // Each contact field goes to its own cell, and ?? keeps a null from reaching
            // SetGridText.
            grdesCtrControl2.SetGridText("gridControl1", "yt-uname2", model.Name ?? "");
            grdesCtrControl2.SetGridText("gridControl1", "yt-udz2", model.Address ?? "");
            grdesCtrControl2.SetGridText("gridControl1", "yt-ucompany2", model.CompanyName ?? "");
            grdesCtrControl2.SetGridText("gridControl1", "yt-umobile2", model.Mobile ?? "");
            grdesCtrControl2.SetGridText("gridControl1", "yt-utel2", model.Phone ?? "");
            grdesCtrControl2.SetGridText("gridControl1", "yt-upostCode2", model.ZipCode ?? "");

            // Holds the result of the latest search; each later search overwrites it.
            EntityList<DotNet.Model.BaseAreaEntity> list = new EntityList<DotNet.Model.BaseAreaEntity>();
            // Unlike the contact fields, a null FullArea is not replaced here, so reading Length
            // on it throws NullReferenceException.
            switch (model.FullArea.Length)
            {
                // A two-character area is looked up as a province in this order: exact simple
                // spelling, exact full name, then a full name containing the text anywhere. Each
                // later search runs only when the one before found nothing.
                case 2://省
                    SplitWords(model.FullArea);
                    list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<DotNet.Model.BaseAreaEntity>(DotNet.Model.BaseAreaEntity.FieldSimpleSpelling, model.FullArea);
                    if (list.Count == 0)
                    {
                        list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<DotNet.Model.BaseAreaEntity>(DotNet.Model.BaseAreaEntity.FieldFullName, model.FullArea);
                    }
                    if (list.Count == 0)
                    {
                        list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<DotNet.Model.BaseAreaEntity>(DotNet.Model.BaseAreaEntity.FieldFullName, new FilterParam(DotNet.Model.BaseAreaEntity.FieldFullName, Operator.Like,"%"+model.FullArea+"%"));
                    }
                    // Only the province cell gets a value, taken from the first row returned. City
                    // and county are blanked so that text from an earlier selection does not stay
                    // behind.
                    if (list.Count > 0)
                    {
                        grdesCtrControl2.SetGridText("gridControl1", "yt-rprov", string.IsNullOrEmpty(list[0].FullName) ? "" : list[0].FullName);
                        grdesCtrControl2.SetGridText("gridControl1", "yt-rcity", "");
                        grdesCtrControl2.SetGridText("gridControl1", "yt-rcounty", "");
                    }
                    else
                    {
                        grdesCtrControl2.SetGridText("gridControl1", "yt-rprov", "");
                        grdesCtrControl2.SetGridText("gridControl1", "yt-rcity", "");
                        grdesCtrControl2.SetGridText("gridControl1", "yt-rcounty", "");
                    }
                    break;
                // A three-character area goes through more searches in order: simple spelling,
                // exact full name, full name starting with the text, full name containing it, then
                // shorter tails of the text. For an area "ABC", the last two steps search the
                // exact full names "BC" and then "C".
                case 3://如果只有3个字
                    SplitWords(model.FullArea);
                    list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<DotNet.Model.BaseAreaEntity>(DotNet.Model.BaseAreaEntity.FieldSimpleSpelling, model.FullArea);
                    if (list.Count == 0)
                    {
                        list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<DotNet.Model.BaseAreaEntity>(DotNet.Model.BaseAreaEntity.FieldFullName, model.FullArea);
                    }
                    if (list.Count == 0)
                    {
                        list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<DotNet.Model.BaseAreaEntity>(DotNet.Model.BaseAreaEntity.FieldFullName, new FilterParam(DotNet.Model.BaseAreaEntity.FieldFullName, Operator.Like,model.FullArea+"%"));
                    }
                    if (list.Count == 0)
                    {
                        list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<DotNet.Model.BaseAreaEntity>(DotNet.Model.BaseAreaEntity.FieldFullName, new FilterParam(DotNet.Model.BaseAreaEntity.FieldFullName, Operator.Like, "%" + model.FullArea + "%"));
                    }
                    // Substring(1, 2) drops the first character and keeps the other two; the
                    // length is exactly 3 in this case, so both Substring calls stay in range.
                    if (list.Count == 0)
                    { SplitWords(model.FullArea.Substring(1, 2)); list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<DotNet.Model.BaseAreaEntity>(DotNet.Model.BaseAreaEntity.FieldFullName, model.FullArea.Substring(1, 2)); }
                    if (list.Count == 0)
                    { SplitWords(model.FullArea.Substring(2, 1)); list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<DotNet.Model.BaseAreaEntity>(DotNet.Model.BaseAreaEntity.FieldFullName, model.FullArea.Substring(2, 1)); }
                    if (list.Count > 0)
                    {
                        grdesCtrControl2.SetGridText("gridControl1", "yt-rprov", string.IsNullOrEmpty(list[0].FullName) ? "" : list[0].FullName);
                        grdesCtrControl2.SetGridText("gridControl1", "yt-rcity", "");
                        grdesCtrControl2.SetGridText("gridControl1", "yt-rcounty", "");
                    }
                    else
                    {
                        grdesCtrControl2.SetGridText("gridControl1", "yt-rprov", "");
                        grdesCtrControl2.SetGridText("gridControl1", "yt-rcity", "");
                        grdesCtrControl2.SetGridText("gridControl1", "yt-rcounty", "");
                    }
                    break;
                // Any other length, including zero, resolves each level separately from ProvName,
                // CityName and CountyName, which are read after SplitWords has been given
                // ProvCityCounty.
                default:
                    {
                        SplitWords(model.ProvCityCounty);
                        // Each level tries the simple spelling first and the exact full name
                        // second, with no Like search. A level with no match gets an empty cell,
                        // and the remaining levels are still filled.
                        list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<DotNet.Model.BaseAreaEntity>(DotNet.Model.BaseAreaEntity.FieldSimpleSpelling, model.ProvName);//省
                        if (list.Count == 0)
                        {
                            list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<DotNet.Model.BaseAreaEntity>(DotNet.Model.BaseAreaEntity.FieldFullName, model.ProvName);
                        }
                        if (list.Count > 0)
                        {
                            grdesCtrControl2.SetGridText("gridControl1", "yt-rprov", string.IsNullOrEmpty(list[0].FullName) ? "" : list[0].FullName ?? "");

                        }
                        else
                        {
                            grdesCtrControl2.SetGridText("gridControl1", "yt-rprov", "");
                        }

                        // The reused list is overwritten here, so the city search does not depend
                        // on the province result.
                        list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<DotNet.Model.BaseAreaEntity>(DotNet.Model.BaseAreaEntity.FieldSimpleSpelling, model.CityName);//市
                        if (list.Count == 0)
                        {
                            list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<DotNet.Model.BaseAreaEntity>(DotNet.Model.BaseAreaEntity.FieldFullName, model.CityName);
                        }
                        if (list.Count > 0)
                        {
                            grdesCtrControl2.SetGridText("gridControl1", "yt-rcity", string.IsNullOrEmpty(list[0].FullName) ? "" : list[0].FullName ?? "");

                        }
                        else
                        {
                            grdesCtrControl2.SetGridText("gridControl1", "yt-rcity", "");
                        }


                        // The county is searched by CountyName alone, independent of the province
                        // and city found above.
                        list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<DotNet.Model.BaseAreaEntity>(DotNet.Model.BaseAreaEntity.FieldSimpleSpelling, model.CountyName);//区/县
                        if (list.Count == 0)
                        {
                            list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<DotNet.Model.BaseAreaEntity>(DotNet.Model.BaseAreaEntity.FieldFullName, model.CountyName);
                        }
                        if (list.Count > 0)
                        {
                            grdesCtrControl2.SetGridText("gridControl1", "yt-rcounty", string.IsNullOrEmpty(list[0].FullName) ? "" : list[0].FullName ?? "");

                        }
                        else
                        {
                            grdesCtrControl2.SetGridText("gridControl1", "yt-rcounty", "");
                        }
                    }
                    break;
            }
        }
        #endregion 
    }
}
