/*
 * Fills in the receiver postcode from a dash-separated area entry, and provides a large set of
 * small static forwarders for the form. The form method reads the area text and checks it. It
 * takes the second and third pieces as city and district and writes any non-empty postcode found
 * for them into the postcode control. Each static forwarder takes loosely typed object arguments
 * and casts them to one concrete type, then reads or writes one property, hooks one event or calls
 * one library method. Several fit together in chains, where the object one returns is the argument
 * the next one casts, such as a lookup edit's properties, then its data source, then its rows,
 * then their count.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Business;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJUtil;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.Business;
using DRARELOR.KDGJBSModel.CS;
using GridLookUpEdit = DevExpress.XtraEditors.GridLookUpEdit;

namespace DRARELOR.KDGJPrint.CommonModule.Print.NewOnLine
{
    /// <summary>
    /// 新 - 线上运单修改
    /// </summary>
    public partial class FrmNewOnLineOrderPrintEditData : BaseForm
    {
        /// <summary>
        /// Reads dgvReceiveArea.Text, derives city and district from it and asks
        /// EP8ZbOSKZdDd2wMiAPtv for the postcode of that pair; the only state it changes is
        /// btnReceivePostcode.Text.
        /// </summary>
        private void dpp()
        {
            // These defaults are never read: both early returns leave before they are used, and
            // district and city are overwritten before the lookup.
            String district = "";
            String city = "";
            string postcode = "";
            // A zero result from R1lZVoSKlQWS9O6KSsu6 for the trimmed area text ends the method at
            // once, with no hint shown and the postcode left unchanged.
            Boolean flag = R1lZVoSKlQWS9O6KSsu6(dgvReceiveArea.Text.Trim()) == 0;
            if (flag)
            {
                return;
            }
            // The check is made on the trimmed text with "-" as the separator, and the text must
            // split into at least three pieces. A failed check shows a hint and returns before
            // the indexing below.
            bool notMatched = !uBcctiSKbKuTT1KC27ZO(dgvReceiveArea.Text.Trim(), "-") || dgvReceiveArea.Text.Split(new char[] { '-' }).Length < 3;
            if (notMatched)
            {
                // The hint asks the user to keep to the given format and is passed with
                // AppMessage.MSG0000, an OK button and the Asterisk icon; the postcode control is
                // left unchanged.
                jUnLmfSKVl4us6FkPZ8t("请按照给定的格式填写", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The text is split again for each piece, this time without trimming, so outer spaces
            // stay on the first and last pieces and pieces past the third are ignored. For
            // "Guangdong-Shenzhen-Nanshan", index 1 gives city "Shenzhen" and index 2 gives
            // district "Nanshan"; for "A-B-C-D" the district is "C".
            district = dgvReceiveArea.Text.Split(new Char[] { '-' })[2];
            city = dgvReceiveArea.Text.Split(new char[] { '-' })[1];
            // The lookup takes city before district, the reverse of the order the pieces were read
            // in above. Its result is cast to string, so null passes through while any other
            // non-string result throws InvalidCastException.
            postcode = (string)EP8ZbOSKZdDd2wMiAPtv(city, district);
            // A null or empty result keeps whatever postcode the control already shows, so a
            // lookup with no answer never clears an entry already there.
            if (!String.IsNullOrEmpty(postcode))
            {
                btnReceivePostcode.Text = postcode;
            }
        }

        /// <summary>
        /// Always returns true; the NoInlining attribute on this and every other forwarder here
        /// keeps the JIT from folding the call into its caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool rtrXovSpRNWjpTjJBaT0()
        {
            return true;
        }
        /// <summary>
        /// Always returns false, the counterpart of the method above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PYgb2bSp8UDV7rNx8mho()
        {
            return false;
        }
        /// <summary>
        /// Takes nothing and returns nothing; any effect comes entirely from the static method it
        /// calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DwswZISpltRvfmArLM5l()
        {
            p7iEhL480qZYPBYBIa.bsItKR0DHRTTmxM2oG.c67d81qzrmJE0();
        }
        /// <summary>
        /// Passing the returned type to m80Y8bSpVLlrhaQvBI4N creates the COM object. A Type comes
        /// back even for a class id that is not registered, so a bad id only fails at creation
        /// time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type dpq(global::System.Guid c)
        {
            return global::System.Type.GetTypeFromCLSID(c);
        }
        /// <summary>
        /// Activator.CreateInstance needs a public parameterless constructor; an exception thrown
        /// inside the constructor comes back wrapped in TargetInvocationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object m80Y8bSpVLlrhaQvBI4N(global::System.Type c)
        {
            return global::System.Activator.CreateInstance(c);
        }
        /// <summary>
        /// First link of a chain: a GridLookUpEdit's Properties, whose DataSource
        /// p7XWPPSpQJi0tbmXUqy6 reads, whose rows ncqhPUSpIG9M0rHZY7S6 returns and
        /// aFgFyHSpWo4uyIIaGobv counts. An argument of any other type throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object yD61ROSpZo5OdBqIcbY5(object c)
        {
            return ((global::DevExpress.XtraEditors.GridLookUpEdit)c).Properties;
        }
        /// <summary>
        /// A null data source comes back as null; the row step then throws NullReferenceException,
        /// because casting null to DataTable succeeds and Rows is read on it. A data source that is
        /// not a DataTable, such as a list, fails that cast instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object p7XWPPSpQJi0tbmXUqy6(object c)
        {
            return ((global::DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase)c).DataSource;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ncqhPUSpIG9M0rHZY7S6(object c)
        {
            return ((global::System.Data.DataTable)c).Rows;
        }
        /// <summary>
        /// DataRowCollection derives from InternalDataCollectionBase, so the Rows object from the
        /// previous step is accepted here; an empty table gives 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int aFgFyHSpWo4uyIIaGobv(object c)
        {
            return ((global::System.Data.InternalDataCollectionBase)c).Count;
        }
        /// <summary>
        /// The data source goes through as a plain object, while the last two arguments are cast to
        /// string, so each must be a string or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void L68CBHSp4sIKfcM0HS7h(object c, object d, object e, object f)
        {
            global::DRARELOR.KDGJPrint.Utilities.GridLookUpEditHelper.GridLookUpEditInit((global::DevExpress.XtraEditors.GridLookUpEdit)c, d, (string)e, (string)f);
        }
        /// <summary>
        /// Each call adds one more handler with +=, so wiring the same handler twice makes it run
        /// twice per key release; the handler must be a KeyEventHandler or the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void qUF2aDSpfkLQpU5GqdbB(object c, object d)
        {
            ((global::System.Windows.Forms.Control)c).KeyUp += (global::System.Windows.Forms.KeyEventHandler)d;
        }
        /// <summary>
        /// Repeated calls stack handlers, as with the KeyUp hook. A ChangingEventHandler can stop
        /// the new value from being applied through the event's Cancel flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void s45sYBSpU9SFCYYIBW25(object c, object d)
        {
            ((global::DevExpress.XtraEditors.BaseEdit)c).EditValueChanging += (global::DevExpress.XtraEditors.Controls.ChangingEventHandler)d;
        }
        /// <summary>
        /// Enter fires when the control becomes the active control; repeated calls stack handlers,
        /// as with the other hooks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void QhmXV8SpcZlMCWHpIOEl(object c, object d)
        {
            ((global::System.Windows.Forms.Control)c).Enter += (global::System.EventHandler)d;
        }
        /// <summary>
        /// Anything other than an Exception, including a plain message string, fails the cast
        /// before logging is reached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BEYLg7SptVQblmgxow7r(object c)
        {
            global::DotNet.Utilities.LogUtil.WriteException((global::System.Exception)c);
        }
        /// <summary>
        /// Reads ShopId from a DrarelorShopInfo, while the next method reads SHOP_ID from a
        /// DrarelorNewOrderPrintBillEntity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object dpr(object c)
        {
            return ((global::DRARELOR.KDGJBSModel.CS.DrarelorShopInfo)c).ShopId;
        }
        /// <summary>
        /// DqHwKpSpm8gxn5NLEcje and DFH4E4Sp0c6P5ZJ2tAqD accept this result only if it is a string
        /// or null, because both cast their arguments to string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CMdeQvSpn04c9QcBTQZQ(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).SHOP_ID;
        }
        /// <summary>
        /// Both null and "" count as empty; white space such as " " does not.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DqHwKpSpm8gxn5NLEcje(object c)
        {
            return global::System.String.IsNullOrEmpty((string)c);
        }
        /// <summary>
        /// String == compares content ordinally and is case-sensitive: two nulls are equal, null
        /// and "" are not, and "abc" differs from "ABC".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DFH4E4Sp0c6P5ZJ2tAqD(object c, object d)
        {
            return (string)c == (string)d;
        }
        /// <summary>
        /// PaltformName is read with that spelling, as the property is declared.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object xh5un8SpTBrEstfsdNB2(object c)
        {
            return ((global::DRARELOR.KDGJBSModel.CS.DrarelorShopInfo)c).PaltformName;
        }
        /// <summary>
        /// ShopName, like PaltformName, is a plain read of a DrarelorShopInfo; any other object
        /// fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object awy2B9SpHyxa6MDmE1Dx(object c)
        {
            return ((global::DRARELOR.KDGJBSModel.CS.DrarelorShopInfo)c).ShopName;
        }
        /// <summary>
        /// String.Concat treats null pieces as empty, so ("A", null, "B") gives "AB" and three
        /// nulls give "".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object dps(object c, object d, object e)
        {
            return global::System.String.Concat((string)c, (string)d, (string)e);
        }
        /// <summary>
        /// The item is assigned as a plain object, without a cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void e7opY7SpoxgTngcoNUhd(object c, object d)
        {
            ((global::DevExpress.XtraEditors.ComboBoxEdit)c).SelectedItem = d;
        }
        /// <summary>
        /// Selects by position in the items list, unlike the previous method, which assigns the
        /// item itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CxyNv6SpeEMpEoVLZTGx(object c, int d)
        {
            ((global::DevExpress.XtraEditors.ComboBoxEdit)c).SelectedIndex = d;
        }
        /// <summary>
        /// From here to REC_ZIP, the getters read the receiver fields of a bill entity one at a
        /// time and return each as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RZ86U8SpytIAxjmiBHJh(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_MAN;
        }
        /// <summary>
        /// Writes the Text of any Windows Forms control; the value must be a string or null, so
        /// numbers need converting first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GxAsZ4SpFNmUB1qxr1UH(object c, object d)
        {
            ((global::System.Windows.Forms.Control)c).Text = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DQWG9hSpx65ttJnfogGn(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_MOBILE;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GudnJTSpE9YImPFB7WIe(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_PHONE;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object rGcaBTSp9MVkRgdsghGJ(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_COMPANY;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object QID6JcSpsrFWYKU4l6dE(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_ADDRESS;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object YWmaVDSpOPGSqhTGiNl8(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_PROVINCE;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object dpt(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_CITY;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object c5vSeRSpdfpBXkunyr8j(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_COUNTY;
        }
        /// <summary>
        /// Exactly three values fill the format. A placeholder above {2} throws FormatException,
        /// and null values render as empty. For "{0}-{1}-{2}" with "P", "C", "D", the result is
        /// "P-C-D".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object QVcaKhSpDNFH9JnUMXX4(object c, object d, object e, object f)
        {
            return global::System.String.Format((string)c, d, e, f);
        }
        /// <summary>
        /// Every match of the old text is replaced, and a null new text removes the matches. A null
        /// old text throws ArgumentNullException, and an empty one throws ArgumentException.
        /// "a-b-c" with "-" replaced by "" gives "abc".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object dpu(object c, object d, object e)
        {
            return ((string)c).Replace((string)d, (string)e);
        }
        /// <summary>
        /// REC_ZIP is read from the entity; dpp above does not touch it and writes only to the
        /// postcode control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ZG0qt1Sp3suSvPF87Myd(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_ZIP;
        }
        /// <summary>
        /// The argument must be a List of DrarelorNewGoodsInfoEntity. A list of any other element
        /// type fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int fpu6YOSpqdVoNe9tdAGl(object c)
        {
            return ((global::System.Collections.Generic.List<global::DRARELOR.KDGJPrint.Model.DrarelorNewGoodsInfoEntity>)c).Count;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object eqHqIHSpvVZAUNKjZyIH(object c)
        {
            // Title and Num here come from DrarelorGoodInfo, while the setters further down write
            // TITLE and NUM on DrarelorNewGoodsInfoEntity, a different type.
            return ((global::DRARELOR.KDGJBSModel.CS.DrarelorGoodInfo)c).Title;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object stZySGSput1Q7o0yd3sX(object c)
        {
            return ((global::DRARELOR.KDGJBSModel.CS.DrarelorGoodInfo)c).Num;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object pCeJ9FSpijeDcOSLDQ6P(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REMARK;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object NCsSFoSpg7nbHFLVLfrT(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).ORDERTYPE;
        }
        /// <summary>
        /// With AutoCheck on, checking a RadioButton clears the other radio buttons in the same
        /// container; setting false changes only this one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void OM6c0USpP81Zbja7eMAQ(object c, bool d)
        {
            ((global::System.Windows.Forms.RadioButton)c).Checked = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object mWFxJOSpN4PHNcv30liG(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).TOPAY_MONEY;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object K0htX3Sp5H7gYCD0hs9V(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).COLLECTION_MONEY;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool pF5CvbSph7W0ma8QdsLv(object c)
        {
            // Reads the checked state back, the counterpart of OM6c0USpP81Zbja7eMAQ.
            return ((global::System.Windows.Forms.RadioButton)c).Checked;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object dpv(object c)
        {
            return ((global::System.Windows.Forms.Control)c).Text;
        }
        /// <summary>
        /// Opens the drop-down of any popup editor, including the GridLookUpEdit used in the
        /// earlier chain, since GridLookUpEdit derives from PopupBaseEdit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void dpw(object c)
        {
            ((global::DevExpress.XtraEditors.PopupBaseEdit)c).ShowPopup();
        }
        /// <summary>
        /// The first argument goes through without a cast; only the two text arguments are cast to
        /// string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void vlqZvRSp1HBEAc52QEOZ(object c, object d, object e)
        {
            global::DRARELOR.KDGJPrint.Utilities.GridLookUpEditHelper.FilterLookup(c, (string)d, (string)e);
        }
        /// <summary>
        /// BeginInvoke queues the delegate on the thread that owns the control's handle and returns
        /// an IAsyncResult at once, without waiting. It throws InvalidOperationException if the
        /// handle has not been created yet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object fhdsX8SpMJUevU2dBhEr(object c, object d)
        {
            return ((global::System.Windows.Forms.Control)c).BeginInvoke((global::System.Delegate)d);
        }
        /// <summary>
        /// Start of an address chain. The entity returned here feeds vZZ1LTSpYkwkHZmGbP78 for
        /// Result, then x4SIm8SpXbV3cpDiWrAM for AddressComponent, then one of the Province, City
        /// or District readers, whose text dpx can trim. A null at any link makes the next property
        /// read throw NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object fuoLaqSpr5ADbrJkbmD7(object c)
        {
            return global::DRARELOR.KDGJPrint.Utilities.Business.BaiduBiz.GetProvCityDistFromBaiduMap((string)c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object vZZ1LTSpYkwkHZmGbP78(object c)
        {
            return ((global::DRARELOR.KDGJUtil.BaiduAddressEntity)c).Result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object x4SIm8SpXbV3cpDiWrAM(object c)
        {
            return ((global::DRARELOR.KDGJUtil.BaiduAddressEntity.Result2)c).AddressComponent;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Pp0x80SpAGeRZucMhRXO(object c)
        {
            return ((global::DRARELOR.KDGJUtil.BaiduAddressEntity.AddressComponent2)c).Province;
        }
        /// <summary>
        /// Trim strips leading and trailing white space only; " Nanshan " gives "Nanshan", and a
        /// null argument throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object dpx(object c)
        {
            return ((string)c).Trim();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object O1VO2PSpwiZRCqUVibgb(object c)
        {
            return ((global::DRARELOR.KDGJUtil.BaiduAddressEntity.AddressComponent2)c).City;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Eayxd0SpGrQrlSDVJ1Es(object c)
        {
            return ((global::DRARELOR.KDGJUtil.BaiduAddressEntity.AddressComponent2)c).District;
        }
        /// <summary>
        /// ParentId of an area entity; VJrQ2ySSaZGI1qpyn8Sa takes an id as its second argument, and
        /// XKOZspSS6A8DlSSWJknE reads FullName from an area entity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object PaFV7GSpzTe8EBgs1D1m(object c)
        {
            return ((global::DotNet.Model.BaseAreaEntity)c).ParentId;
        }
        /// <summary>
        /// The manager instance is the first argument, so the caller supplies a BaseAreaManager;
        /// the id must be a string or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object VJrQ2ySSaZGI1qpyn8Sa(object c, object d)
        {
            return ((global::DotNet.Business.BaseAreaManager)c).GetObject((string)d);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object XKOZspSS6A8DlSSWJknE(object c)
        {
            return ((global::DotNet.Model.BaseAreaEntity)c).FullName;
        }
        /// <summary>
        /// A disabled control keeps its value but takes no input or focus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void N0r92hSSp9mRWQdFxGI3(object c, bool d)
        {
            ((global::System.Windows.Forms.Control)c).Enabled = d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool LBRUwESSSdKkJX10BAnn(object c)
        {
            return global::DRARELOR.KDGJPrint.Utilities.MessageUtil.ConfirmYesNo((string)c);
        }
        /// <summary>
        /// Focus returns false when the control cannot take focus, for example while it is hidden
        /// or disabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool h5vcFcSSkeA0Z20f9PrP(object c)
        {
            return ((global::System.Windows.Forms.Control)c).Focus();
        }
        /// <summary>
        /// Close raises the form's closing events, which can cancel it; a form shown modelessly is
        /// also disposed when it closes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void iUTEIBSSKehhpqa9br41(object c)
        {
            ((global::System.Windows.Forms.Form)c).Close();
        }
        /// <summary>
        /// An owned form stays above its owner and is minimised and closed with it; a null owner
        /// removes the link.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void dpy(object c, object d)
        {
            ((global::System.Windows.Forms.Form)c).Owner = (global::System.Windows.Forms.Form)d;
        }
        /// <summary>
        /// BIGPEN, BILL_CODE, ID and TID each have a getter followed by a matching setter; each
        /// setter accepts only a string or null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object drmQuNSS8SSpLk15ig0g(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).BIGPEN;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void bkGWmMSSlTjFFWSpYpQP(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).BIGPEN = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object MfSvmLSSbe3crMMZ1hWm(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).BILL_CODE;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void dpz(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).BILL_CODE = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Ew6mEISSZRvx0KW6ahQd(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).ID;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void dqa(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).ID = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object rcGLfQSSICwCS1xlMG1K(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).TID;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void suWsSXSSWODfQ63Cq8qN(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).TID = (string)d;
        }
        /// <summary>
        /// CurrentUserName is a static value, read at the moment of the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object eChRWFSS4QZ0c5Nr1QMD()
        {
            return global::DotNet.Utilities.BaseSystemInfo.CurrentUserName;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LDHaYdSSftoe8FFO6GZp(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).MODIFY_USERNAME = (string)d;
        }
        /// <summary>
        /// Returns local time, not UTC. MODIFY_DATE below takes a string, so the DateTime must be
        /// formatted first; passing it as a boxed value fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.DateTime uLjCCISSUKeUjLVYMTuO()
        {
            return global::System.DateTime.Now;
        }
        /// <summary>
        /// The date is stored as text, in whatever format the caller produced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void apYoqwSScJ59HWVGFnOI(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).MODIFY_DATE = (string)d;
        }
        /// <summary>
        /// Returns whatever StringNullTrim yields for the string argument; a non-string argument
        /// fails the cast first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object A3x3fhSStBSq9uY8PImH(object c)
        {
            return global::DRARELOR.KDGJUtil.KDGJExtent.StringNullTrim((string)c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void dqb(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_MAN = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DSuOrvSSnhKP3NvZOJjQ(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_MOBILE = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void M9XHTESSmtoqVW1EuB1D(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_COMPANY = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void hpbna2SS0FQxMWMHVfJ1(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_ADDRESS = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Pu1JNfSSTWawVrnAp7LT(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_ZIP = (string)d;
        }
        /// <summary>
        /// Split keeps empty pieces, so "A--B" on '-' gives "A", "", "B", and a text with no
        /// separator gives one piece. A null or empty separator array splits on white space.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object pEqE1SSSHxZULye1VelG(object c, object d)
        {
            return ((string)c).Split((global::System.Char[])d);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void XiY82HSSLnA2kkb6f7B0(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_PROVINCE = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void gmgA8hSSoAH5uqoiIjve(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_CITY = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void fWFFxESSewgMI7oHRWMO(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REC_COUNTY = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void dqc(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).REMARK = (string)d;
        }
        /// <summary>
        /// TITLE and NUM are set on a goods entity of the new type. Both values must be strings, so
        /// a numeric count must be converted to text first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void n3MoifSSF065ctnDiLuw(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewGoodsInfoEntity)c).TITLE = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void HEl42pSSxpo5MrdXV8fi(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewGoodsInfoEntity)c).NUM = (string)d;
        }
        /// <summary>
        /// ORDERTYPE, TOPAY_MONEY and COLLECTION_MONEY are all assigned strings, so money amounts
        /// reach the entity as text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void xUD7N1SSEbhK5EECe5oK(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).ORDERTYPE = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FfbmK0SS9knwSUkWBoiF(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).TOPAY_MONEY = (string)d;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void eUDobNSSsAw1U6tSuFtF(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity)c).COLLECTION_MONEY = (string)d;
        }
        /// <summary>
        /// The goods ID getter and setter close the set; as with the bill ID, the value is a
        /// string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object y8sYLhSSOvd1cpg2k1hL(object c)
        {
            return ((global::DRARELOR.KDGJPrint.Model.DrarelorNewGoodsInfoEntity)c).ID;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void dqd(object c, object d)
        {
            ((global::DRARELOR.KDGJPrint.Model.DrarelorNewGoodsInfoEntity)c).ID = (string)d;
        }
    }
}
