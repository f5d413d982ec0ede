/*
 * Fills the sender cells of the bill grid when a sender is picked from the shipper lookup, copying
 * the contact fields of the CompanyAddresserInfo stored in the editor's Tag into gridControl1
 * cells. A FullArea of two or three characters is resolved to a province name through the area
 * table, with the same chain of searches as the receiver handler, and city and county are blanked.
 * Any other length, including a missing FullArea, writes ProvName, CityName and CountyName
 * straight into the cells without a lookup.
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
        #region GridLookUpEdit_Shipper_EditValueChanged 选择发件人
        /// <summary>
        /// Without a CompanyAddresserInfo in the Tag, a fresh model is used, so the cells are still
        /// written and each null field becomes an empty string.
        /// </summary>
        private void GridLookUpEdit_Shipper_EditValueChanged(object sender, System.EventArgs e)
        {
            if (EditGridLookUpShipper == null) return;
            CompanyAddresserInfo model = EditGridLookUpShipper.Tag as CompanyAddresserInfo;
            if (model == null) model = new CompanyAddresserInfo();
            grdesCtrControl2.SetGridText("gridControl1", "yt-uname1", model.Name ?? "");
            grdesCtrControl2.SetGridText("gridControl1", "yt-udz1", model.Address ?? "");
            grdesCtrControl2.SetGridText("gridControl1", "yt-umobile1", model.Mobile ?? "");
            grdesCtrControl2.SetGridText("gridControl1", "yt-utel1", model.Phone ?? "");
            grdesCtrControl2.SetGridText("gridControl1", "yt-upostCode1", model.ZipCode ?? "");
            grdesCtrControl2.SetGridText("gridControl1", "yt-ucompany1", model.CompanyName ?? "");

            EntityList<BaseAreaEntity> list = new EntityList<BaseAreaEntity>();
            // A null FullArea counts as length 0 and goes to the default branch instead of
            // throwing.
            switch ((model.FullArea ?? "").Length)
            {
                // For two characters the searches run in this order: simple spelling, exact full
                // name, then a full name containing the text. The first non-empty result decides.
                case 2://省
                    SplitWords(model.FullArea);
                    list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<BaseAreaEntity>(BaseAreaEntity.FieldSimpleSpelling, model.FullArea);
                    if (list.Count == 0)
                    {
                        list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<BaseAreaEntity>(BaseAreaEntity.FieldFullName, model.FullArea);
                    }
                    if (list.Count == 0)
                    {
                        list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<BaseAreaEntity>(BaseAreaEntity.FieldFullName, new FilterParam(BaseAreaEntity.FieldFullName, Operator.Like, "%" + model.FullArea + "%"));
                    }
                    // The first row's full name goes to the province cell. City and county are
                    // cleared because a lone province gives no values for them.
                    if (list.Count > 0)
                    {
                        grdesCtrControl2.SetGridText("gridControl1", "yt-uprov", string.IsNullOrEmpty(list[0].FullName) ? "" : list[0].FullName);
                        grdesCtrControl2.SetGridText("gridControl1", "yt-ucity", "");
                        grdesCtrControl2.SetGridText("gridControl1", "yt-ucounty", "");
                    }
                    else
                    {
                        grdesCtrControl2.SetGridText("gridControl1", "yt-uprov", "");
                        grdesCtrControl2.SetGridText("gridControl1", "yt-ucity", "");
                        grdesCtrControl2.SetGridText("gridControl1", "yt-ucounty", "");
                    }
                    break;
                // For three characters, the exact searches and the prefix and contains Like
                // searches come first, and then the tail is tried. For example, "ABC" is followed
                // by "BC" and then "C" as exact full names.
                case 3://如果只有3个字
                    SplitWords(model.FullArea);
                    list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<BaseAreaEntity>(BaseAreaEntity.FieldSimpleSpelling, model.FullArea);
                    if (list.Count == 0)
                    {
                        list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<BaseAreaEntity>(BaseAreaEntity.FieldFullName, model.FullArea);
                    }
                    if (list.Count == 0)
                    {
                        list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<BaseAreaEntity>(BaseAreaEntity.FieldFullName, new FilterParam(BaseAreaEntity.FieldFullName, Operator.Like, model.FullArea + "%"));
                    }
                    if (list.Count == 0)
                    {
                        list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<BaseAreaEntity>(BaseAreaEntity.FieldFullName, new FilterParam(BaseAreaEntity.FieldFullName, Operator.Like, "%" + model.FullArea + "%"));
                    }
                    // Both Substring calls stay within the three characters that this case
                    // guarantees.
                    if (list.Count == 0)
                    { SplitWords(model.FullArea.Substring(1, 2)); list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<BaseAreaEntity>(BaseAreaEntity.FieldFullName, model.FullArea.Substring(1, 2)); }
                    if (list.Count == 0)
                    { SplitWords(model.FullArea.Substring(2, 1)); list = DotNet.Business.Bln_BaseArea.Instance.SearchEntitiesByKeyValue<BaseAreaEntity>(BaseAreaEntity.FieldFullName, model.FullArea.Substring(2, 1)); }
                    if (list.Count > 0)
                    {
                        grdesCtrControl2.SetGridText("gridControl1", "yt-uprov", string.IsNullOrEmpty(list[0].FullName) ? "" : list[0].FullName);
                        grdesCtrControl2.SetGridText("gridControl1", "yt-ucity", "");
                        grdesCtrControl2.SetGridText("gridControl1", "yt-ucounty", "");
                    }
                    else
                    {
                        grdesCtrControl2.SetGridText("gridControl1", "yt-uprov", "");
                        grdesCtrControl2.SetGridText("gridControl1", "yt-ucity", "");
                        grdesCtrControl2.SetGridText("gridControl1", "yt-ucounty", "");
                    }
                    break;
                // Unlike the receiver handler, these names are written as they are, without
                // checking them against the area table. SplitWords runs on ProvCityCounty before
                // they are read.
                default:
                    {
                        SplitWords(model.ProvCityCounty);
                        grdesCtrControl2.SetGridText("gridControl1", "yt-uprov", model.ProvName ?? "");
                        grdesCtrControl2.SetGridText("gridControl1", "yt-ucity", model.CityName ?? "");
                        grdesCtrControl2.SetGridText("gridControl1", "yt-ucounty", model.CountyName ?? "");
                    }
                    break;

            }
        }
        #endregion
    }
}
