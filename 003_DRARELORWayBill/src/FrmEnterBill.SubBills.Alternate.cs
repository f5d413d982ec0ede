/*
 * Nested helpers for FrmEnterBill that each keep a few public fields and expose instance methods
 * for the form to call. Two of them narrow a lookup editor through
 * GridLookUpEditHelper.FilterLookup. BillInputState stamps new sub-bill entities with its
 * billCode, the current time and the logged-in user's company, then passes them to its
 * subBillManager. TempListMatcher builds one matcher per query and checks tempList for entries
 * whose BILL_CODE equals or differs from the given entity's.
 */
using DotNet.WinForm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.WayBill.Business;
using System.Data.SqlClient;
using DRARELOR.WayBill.Model;
using DotNet.Utilities;
using DotNet.Model;
using DRARELOR.WayBill.Util;
using DotNet.Business;
using DRARELOR.Scan.CommUtil.Common;
using DevExpress.XtraEditors;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
   /// <summary>
    /// 设备子单号录入
   /// </summary>
    public partial class FrmEnterBill : BaseForm
    {
        private sealed partial class AreaSpellingUpdater
        {
            /// <summary>
            /// Both field arguments are cast to string, so passing any other type throws
            /// InvalidCastException.
            /// </summary>
            internal static void ApplyLookupFilter(object sender, object fieldName, object spellingFieldName)
            {
                GridLookUpEditHelper.FilterLookup(sender, (string)fieldName, (string)spellingFieldName);
            }
        }

        private sealed class AreaFilterHolder
        {
            public object sender;

            /// <summary>
            /// The sender field must be set before this call, because it is the editor whose list
            /// gets filtered by area full name and simple spelling.
            /// </summary>
            internal void ApplyAreaFilter()
            {
                GridLookUpEditHelper.FilterLookup(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            }
        }

        private sealed class BillInputState
        {
            public string billCode;
            public DRARELOR_BILL_SUBManager subBillManager;

            /// <summary>
            /// billCode must be assigned first. A fresh entity is built on each call, and
            /// Convert.ToDecimal throws if CompanyId cannot be read as a number.
            /// </summary>
            internal DRARELOR_BILL_SUBEntity BuildBillSubEntity(string item)
            {
                DRARELOR_BILL_SUBEntity entity = new DRARELOR_BILL_SUBEntity();
                entity.BILL_CODE = billCode;
                entity.SUB_CODE = item;
                entity.CREATE_DATE = DateTime.Now;
                entity.SITE_ID = Convert.ToDecimal(BaseSystemInfo.UserInfo.CompanyId);
                entity.SITE_NAME = BaseSystemInfo.UserInfo.CompanyName;
                return entity;
            }

            internal string SaveSubBill(DRARELOR_BILL_SUBEntity drarelorBillSUBEntity)
            {
                return subBillManager.Add(drarelorBillSUBEntity, false, false);
            }

            /// <summary>
            /// Makes the same Add call with the same flags as SaveSubBill.
            /// </summary>
            internal string SaveSubBillRetry(DRARELOR_BILL_SUBEntity drarelorBillSUBEntity)
            {
                return subBillManager.Add(drarelorBillSUBEntity, false, false);
            }
        }

        private sealed class TempListMatcher
        {
            public List<DRARELOR_BILLEntityExtend> tempList;

            /// <summary>
            /// On an empty tempList, Any returns false.
            /// </summary>
            internal bool HasSameBillCode(DRARELOR_BILLEntityExtend extend)
            {
                BillCodeEqualityMatcher matcher = new BillCodeEqualityMatcher();
                matcher.extend = extend;
                return tempList.Any(matcher.IsSameBillCode);
            }

            /// <summary>
            /// Returns true if at least one entry differs: for codes {A, B} and A, the result is
            /// true; for {A} alone, it is false.
            /// </summary>
            internal bool HasOtherBillCode(DRARELOR_BILLEntityExtend extend)
            {
                BillCodeInequalityMatcher matcher = new BillCodeInequalityMatcher();
                matcher.extend = extend;
                return tempList.Any(matcher.IsDifferentBillCode);
            }
        }

        private sealed class BillCodeEqualityMatcher
        {
            public DRARELOR_BILLEntityExtend extend;

            internal bool IsSameBillCode(DRARELOR_BILLEntityExtend temp)
            {
                return extend.BILL_CODE == temp.BILL_CODE;
            }
        }

        private sealed class BillCodeInequalityMatcher
        {
            public DRARELOR_BILLEntityExtend extend;

            internal bool IsDifferentBillCode(DRARELOR_BILLEntityExtend temp)
            {
                return extend.BILL_CODE != temp.BILL_CODE;
            }
        }
    }
}
