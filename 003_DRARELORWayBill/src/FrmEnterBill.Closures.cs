using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraEditors;
using DotNet.Model;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    // The small helper objects the entry window's handlers create to carry state into a callback or a LINQ query.
    public partial class FrmEnterBill
    {
        /// <summary>A saved check-state dictionary and whether it holds a given check box.</summary>
        private sealed class CheckStatePair<TItem, TFlag>
        {
            public TItem ckItem;
            public TFlag isContains;
        }

        /// <summary>Carries one SMS check box into the test of the saved check states.</summary>
        private sealed class CheckBoxHolder
        {
            public CheckEdit edit;
            public Func<Dictionary<string, bool>, CheckStatePair<Dictionary<string, bool>, bool>> ContainsKeyItemFunc;

            public CheckStatePair<Dictionary<string, bool>, bool> CreateContainsKeyItem(Dictionary<string, bool> item)
            {
                return new CheckStatePair<Dictionary<string, bool>, bool> { ckItem = item, isContains = item.ContainsKey(edit.Name) };
            }
        }

        /// <summary>Filters the receiver area picker's rows by its text once the change has been applied.</summary>
        private sealed class ChangingSenderCapture
        {
            public object sender;

            public void ApplyNameFields()
            {
                GridLookUpEditHelper.FilterLookup(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            }
        }

        /// <summary>Filters the sender area picker's rows by its text once the change has been applied.</summary>
        private sealed class AreaLookupHandler
        {
            public object sender;

            public void FilterAreaLookup()
            {
                GridLookUpEditHelper.FilterLookup(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            }
        }

        /// <summary>The shop (Taobao) record of a bill and tests of area rows against its receiver and sender areas.</summary>
        private sealed class BillRowFilter
        {
            public TAB_TAOBAO_BILLEntity tbBillEntity;

            public bool MatchesProvince(DataRow row) { return Holds(row, tbBillEntity.PROV); }
            public bool MatchesCity(DataRow row) { return Holds(row, tbBillEntity.CITY); }
            public bool MatchesCounty(DataRow row) { return Holds(row, tbBillEntity.COUNTY); }
            public bool MatchesSendProvince(DataRow row) { return Holds(row, tbBillEntity.SEND_PROV); }
            public bool MatchesSendCity(DataRow row) { return Holds(row, tbBillEntity.SEND_CITY); }
            public bool MatchesSendCounty(DataRow row) { return Holds(row, tbBillEntity.SEND_COUNTY); }

            /// <summary>True when the row's full area name holds the name.</summary>
            private static bool Holds(DataRow row, string name)
            {
                return !string.IsNullOrEmpty(name) && row[BaseAreaEntity.FieldFullName].ToString().Contains(name);
            }
        }

        /// <summary>The bill being saved and its sub-bills (the codes typed in the sub-bill box).</summary>
        private sealed class BillInput
        {
            public string billCode;
            public DRARELOR_BILL_SUBManager subBillManager;

            /// <summary>A sub-bill of this bill with the given code, stamped with the user's site and today.</summary>
            public DRARELOR_BILL_SUBEntity CreateSubBill(string subCode)
            {
                return new DRARELOR_BILL_SUBEntity
                {
                    BILL_CODE = billCode,
                    SUB_CODE = subCode,
                    SITE_NAME = DotNet.Utilities.BaseSystemInfo.UserInfo.CompanyName,
                    SITE_ID = Convert.ToDecimal(string.IsNullOrEmpty(DotNet.Utilities.BaseSystemInfo.UserInfo.CompanyId) ? "0" : DotNet.Utilities.BaseSystemInfo.UserInfo.CompanyId),
                    CREATE_DATE = DateTime.Now
                };
            }

            /// <summary>Adds the sub-bill again after an edit removed the old ones; returns its code ("" when not added).</summary>
            public string AddSubBill(DRARELOR_BILL_SUBEntity subBill)
            {
                return subBillManager.Add(subBill, false, false);
            }

            /// <summary>Saves the sub-bill of a new bill; returns its code ("" when not saved).</summary>
            public string SaveSubBill(DRARELOR_BILL_SUBEntity subBill)
            {
                return subBillManager.Add(subBill, false, false);
            }
        }
    }
}
