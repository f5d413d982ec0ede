/*
 * Handles the upload-to-network button by merging server address-book contacts into the local
 * drarelor_USER table in two passes, one before and one after an upload. The first pass pulls the
 * contacts recorded for the current creator and matches each one against local rows by Department
 * value. Matched rows are updated in place under their existing UserId, and unmatched contacts are
 * inserted with a fresh id. The form's checked grid rows then get a ModifiedOn if they have none
 * and are uploaded; if no rows are checked, the handler stops after the first pass. The second
 * pass pulls again with the uploaded records and repeats the match, update and insert merge
 * against a fresh read of the local table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.KDGJModel.CS;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DotNet.Utilities;
using DevExpress.XtraSplashScreen;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DevExpress.XtraBars;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJModel.CS.Local.LocalresponseModel;
using Newtonsoft.Json;
using DotNet.ScreenShot;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmAddressBookMan : BaseForm
    {
        #region 方法

        private void btnUpToNetwork_Click(object sender, EventArgs e)
        {
            // One manager instance serves every database step below: the raw Department query,
            // GetMaxId, Add and Update.
            var userManager = new DrarelorUserManager(DBConHelper.DbHelper);
            UploadLocalResponseModel entity;
            List<DrarelorUserEntity> userRecords;

            // The first pull uses the creator value from LocalUserHelper.GetCreateBy() rather than
            // any grid selection, so it runs on every click, even when no rows are checked.
            entity = new DRARELORBillLocalPrintUpload().PullLocalAddressBookForCreateBy(LocalUserHelper.GetCreateBy());
            // A failed call or a null or empty result JSON skips the whole first merge and goes
            // straight to the checked-record step.
            if (entity.IsSuccess && GetResultJson(entity) != null && GetResultJson(entity) != "")
            {
                // The response carries its contact list as a JSON string in its result member, so
                // the text is deserialized twice: once into the response and again from result
                // into the ResultItem list.
                var responseModel = JsonConvert.DeserializeObject<PullLocalAddressBookResponse>(GetResultJson(entity));
                string result = (string)responseModel.result;
                List<ResultItem> realResult = JsonConvert
                    .DeserializeObject<List<ResultItem>>(result);
                #region 获取服务器数据

                // Only UserId, Department and MODIFIEDON are selected. The mapped entities are used
                // just for company matching and the matched row's id, so their other fields stay unset.
                DataTable dt = userManager.DbHelper.ExecuteDatatable(CommandType.Text,
                           "select UserId,Department,MODIFIEDON     from drarelor_USER");
                // userList is read only here and is not refreshed after the adds and updates of
                // this pass, so the loops below match against the table as it was before this pass
                // began.
                List<DrarelorUserEntity> userList = DataTableToList<DrarelorUserEntity>(dt);

                // With an empty local table every server contact is inserted here. Because
                // userList stays empty, the update loop and the later add step then do nothing, so
                // no contact is inserted twice.
                if (Enumerable.Count(userList) == 0 && Enumerable.Count(realResult) != 0)
                {
                    for (int i = 0; i < Enumerable.Count(realResult); i++)
                    {
                        DrarelorUserEntity entityLocal = new DrarelorUserEntity();
                        // The id is fetched from GetMaxId again for each row and increased by one,
                        // rather than counted up locally across the loop.
                        entityLocal.UserId = Convert.ToInt32(userManager.GetMaxId()) + 1;
                        entityLocal.UserName = (string)realResult[i].UserName;
                        entityLocal.Branch = (string)realResult[i].Branch;
                        entityLocal.Department = (string)realResult[i].Department;
                        entityLocal.HandheldPhone = (string)realResult[i].HandheldPhone;
                        entityLocal.InternalNumber = (string)realResult[i].InternalNumber;
                        entityLocal.ContactPerson = (string)realResult[i].ContactPerson;
                        entityLocal.Address = (string)realResult[i].Address;
                        // Server times arrive as milliseconds since 1 January 1970. The base is
                        // passed through the current time zone's ToLocalTime before the offset
                        // is added.
                        DateTime CreatePreDate = new System.DateTime(1970, 1, 1);
                        DateTime modifyPreDate = TimeZone.CurrentTimeZone.ToLocalTime(CreatePreDate);
                        // Appending four zeros multiplies the value by 10,000, turning
                        // milliseconds into 100-nanosecond TimeSpan ticks: 1500 becomes
                        // "15000000", which is 1.5 seconds after the base. A value that prints as
                        // empty becomes "0000" and gives the base date itself. A value with
                        // non-digit characters makes Convert.ToInt64 throw.
                        entityLocal.CreateOn = modifyPreDate.Add(new TimeSpan(Convert.ToInt64(realResult[i].CreateOn + "0000")));
                        entityLocal.ModifiedOn = modifyPreDate.Add(new TimeSpan(Convert.ToInt64(realResult[i].ModifiedOn + "0000")));
                        entityLocal.Modified = modifyPreDate.Add(new TimeSpan(Convert.ToInt64(realResult[i].Modified + "0000")));
                        entityLocal.Remark = (string)realResult[i].Remark;
                        entityLocal.ContactFix = (string)realResult[i].ContactFix;
                        entityLocal.DepartmentCode = (string)realResult[i].Code;
                        // IsRevise is set to "1" on every row this handler writes, whether added
                        // or updated.
                        entityLocal.IsRevise = "1";
                        userManager.Add(entityLocal, false, false);
                    }
                }

                // Matching uses object.Equals on the two Department strings: case-sensitive exact
                // equality, with two null departments counting as equal. Example: local rows A and
                // B both have department X, and the server sends s1 (X), s2 (X) and s3 (Y). For A,
                // s1 updates A and is removed, then s2 updates A and is removed, so A ends with
                // s2's values. B finds no X left and is unchanged. Only s3 reaches the add step.
                for (int j = 0; j < Enumerable.Count(userList); j++)
                {
                    for (int i = 0; i < Enumerable.Count(realResult); i++)
                    {
                        var company = (string)userList[j].Department;
                        var owother = (string)realResult[i].Department;
                        if (Equals(company, owother))
                        {
                            DrarelorUserEntity entityLocal = new DrarelorUserEntity();
                            // Only the id comes from the local row. Every other field is
                            // overwritten from the server item, and the local MODIFIEDON that was
                            // read is not compared before the update.
                            entityLocal.UserId = userList[j].UserId;
                            entityLocal.UserName = (string)realResult[i].UserName;
                            entityLocal.Branch = (string)realResult[i].Branch;
                            entityLocal.Department = (string)realResult[i].Department;
                            entityLocal.HandheldPhone = (string)realResult[i].HandheldPhone;
                            entityLocal.InternalNumber = (string)realResult[i].InternalNumber;
                            entityLocal.ContactPerson = (string)realResult[i].ContactPerson;
                            entityLocal.Address = (string)realResult[i].Address;
                            DateTime CreatePreDate = new System.DateTime(1970, 1, 1);
                            DateTime modifyPreDate = TimeZone.CurrentTimeZone.ToLocalTime(CreatePreDate);
                            entityLocal.CreateOn = modifyPreDate.Add(new TimeSpan(Convert.ToInt64(realResult[i].CreateOn + "0000")));
                            entityLocal.ModifiedOn = modifyPreDate.Add(new TimeSpan(Convert.ToInt64(realResult[i].ModifiedOn + "0000")));
                            entityLocal.Modified = modifyPreDate.Add(new TimeSpan(Convert.ToInt64(realResult[i].Modified + "0000")));
                            entityLocal.Remark = (string)realResult[i].Remark;
                            entityLocal.ContactFix = (string)realResult[i].ContactFix;
                            entityLocal.DepartmentCode = (string)realResult[i].Code;
                            entityLocal.IsRevise = "1";
                            // Update receives the UserId of the matched local row.
                            userManager.Update(entityLocal);
                            // Removing the matched item here means the add step below only sees
                            // server contacts that had no local company match. Each removal shifts
                            // later items down one index, so i is stepped back to check the next one.
                            realResult.Remove(realResult[i]);
                            i--;
                        }
                    }
                }

                // The only server items still in realResult here are those that matched no local
                // department. The empty-local case was handled above, so this step requires local
                // rows.
                if (Enumerable.Count(realResult) != 0 && Enumerable.Count(userList) != 0)
                {
                    List<string> localDepartments = new List<string>();
                    for (int i = 0; i < Enumerable.Count(realResult); i++)
                    {
                        for (int j = 0; j < Enumerable.Count(userList); j++)
                        {
                            // For each server item, the local departments are gathered into
                            // localDepartments, and the item's own department is then looked up in
                            // that list.
                            localDepartments.Add((string)userList[j].Department);
                        }
                        if (!localDepartments.Contains((string)realResult[i].Department))
                        {
                            DrarelorUserEntity entityLocal = new DrarelorUserEntity();
                            // As in the empty-table branch, each inserted row takes GetMaxId plus
                            // one, fetched per row.
                            entityLocal.UserId = Convert.ToInt32(userManager.GetMaxId()) + 1;
                            entityLocal.UserName = (string)realResult[i].UserName;
                            entityLocal.Branch = (string)realResult[i].Branch;
                            entityLocal.Department = (string)realResult[i].Department;
                            entityLocal.HandheldPhone = (string)realResult[i].HandheldPhone;
                            entityLocal.InternalNumber = (string)realResult[i].InternalNumber;
                            entityLocal.ContactPerson = (string)realResult[i].ContactPerson;
                            entityLocal.Address = (string)realResult[i].Address;
                            DateTime CreatePreDate = new System.DateTime(1970, 1, 1);
                            DateTime modifyPreDate = TimeZone.CurrentTimeZone.ToLocalTime(CreatePreDate);
                            entityLocal.CreateOn = modifyPreDate.Add(new TimeSpan(Convert.ToInt64(realResult[i].CreateOn + "0000")));
                            entityLocal.ModifiedOn = modifyPreDate.Add(new TimeSpan(Convert.ToInt64(realResult[i].ModifiedOn + "0000")));
                            entityLocal.Modified = modifyPreDate.Add(new TimeSpan(Convert.ToInt64(realResult[i].Modified + "0000")));
                            entityLocal.Remark = (string)realResult[i].Remark;
                            entityLocal.ContactFix = (string)realResult[i].ContactFix;
                            entityLocal.DepartmentCode = (string)realResult[i].Code;
                            entityLocal.IsRevise = "1";
                            userManager.Add(entityLocal, false, false);
                        }
                    }
                }
                #endregion
                // Enabled is set to true only inside the success branches of the two pulls, so a
                // click on which both pulls fail leaves the button as it was.
                btnUpToNetwork.Enabled = true;
            }

            // GetCheckedUserRecord returns the rows checked in gridViewUser. Rows with no
            // ModifiedOn get the current local time on the record objects themselves, so both the
            // upload and the second pull receive that value.
            userRecords = GetCheckedUserRecord(gridViewUser);
            for (int i = 0; i < Enumerable.Count(userRecords); i++)
            {
                if (!userRecords[i].ModifiedOn.HasValue)
                {
                    userRecords[i].ModifiedOn = DateTime.Now;
                }
            }
            // With nothing checked the handler ends here, after the first merge has already
            // written to the local table.
            if (!userRecords.Any())
            {
                return;
            }
            int uploadCount = 0;
            // The checked records are uploaded first, and the second pull is then made with the
            // same record list.
            UploadAddressBook(userRecords, this, splashScreenManager, out uploadCount);
            entity = new DRARELORBillLocalPrintUpload().PullLocalAddressBook(userRecords);
            if (entity.IsSuccess && GetResultJson(entity) != null && GetResultJson(entity) != "")
            {
                var responseModel = JsonConvert.DeserializeObject<PullLocalAddressBookResponse>(GetResultJson(entity));
                string result = (string)responseModel.result;
                List<ResultItem> realResult = JsonConvert
                    .DeserializeObject<List<ResultItem>>(result);
                // The local table is read again here, so rows that the first merge added or
                // updated take part in this matching.
                DataTable dt = userManager.DbHelper.ExecuteDatatable(CommandType.Text,
                           "select UserId,Department,MODIFIEDON     from drarelor_USER");
                List<DrarelorUserEntity> userList = DataTableToList<DrarelorUserEntity>(dt);

                // This pass has no branch for an empty local table. If userList is empty, neither
                // the update loop nor the add step below runs, and nothing from this response is
                // stored locally.
                for (int j = 0; j < Enumerable.Count(userList); j++)
                {
                    for (int i = 0; i < Enumerable.Count(realResult); i++)
                    {
                        var company = (string)userList[j].Department;
                        var owother = (string)realResult[i].Department;
                        if (Equals(company, owother))
                        {
                            DrarelorUserEntity entityLocal = new DrarelorUserEntity();
                            entityLocal.UserId = userList[j].UserId;
                            entityLocal.UserName = (string)realResult[i].UserName;
                            entityLocal.Branch = (string)realResult[i].Branch;
                            entityLocal.Department = (string)realResult[i].Department;
                            entityLocal.HandheldPhone = (string)realResult[i].HandheldPhone;
                            entityLocal.InternalNumber = (string)realResult[i].InternalNumber;
                            entityLocal.ContactPerson = (string)realResult[i].ContactPerson;
                            entityLocal.Address = (string)realResult[i].Address;
                            DateTime CreatePreDate = new System.DateTime(1970, 1, 1);
                            DateTime modifyPreDate = TimeZone.CurrentTimeZone.ToLocalTime(CreatePreDate);
                            entityLocal.CreateOn = modifyPreDate.Add(new TimeSpan(Convert.ToInt64(realResult[i].CreateOn + "0000")));
                            entityLocal.ModifiedOn = modifyPreDate.Add(new TimeSpan(Convert.ToInt64(realResult[i].ModifiedOn + "0000")));
                            entityLocal.Modified = modifyPreDate.Add(new TimeSpan(Convert.ToInt64(realResult[i].Modified + "0000")));
                            entityLocal.Remark = (string)realResult[i].Remark;
                            entityLocal.ContactFix = (string)realResult[i].ContactFix;
                            entityLocal.DepartmentCode = (string)realResult[i].Code;
                            entityLocal.IsRevise = "1";
                            userManager.Update(entityLocal);
                            realResult.Remove(realResult[i]);
                            i--;
                        }
                    }
                }

                // A remaining item is added only if no local department in the userList snapshot
                // equals its own. The isShow flag records whether any local row matched.
                if (Enumerable.Count(realResult) != 0 && Enumerable.Count(userList) != 0)
                {
                    for (int i = 0; i < Enumerable.Count(realResult); i++)
                    {
                        bool isShow = false;
                        for (int j = 0; j < Enumerable.Count(userList); j++)
                        {
                            var company = (string)userList[j].Department;
                            var owother = (string)realResult[i].Department;
                            if (Equals(company, owother))
                            {
                                isShow = true;
                            }
                        }
                        if (!isShow)
                        {
                            DrarelorUserEntity entityLocal = new DrarelorUserEntity();
                            // Each inserted row again takes GetMaxId plus one, fetched separately
                            // for each row.
                            entityLocal.UserId = Convert.ToInt32(userManager.GetMaxId()) + 1;
                            entityLocal.UserName = (string)realResult[i].UserName;
                            entityLocal.Branch = (string)realResult[i].Branch;
                            entityLocal.Department = (string)realResult[i].Department;
                            entityLocal.HandheldPhone = (string)realResult[i].HandheldPhone;
                            entityLocal.InternalNumber = (string)realResult[i].InternalNumber;
                            entityLocal.ContactPerson = (string)realResult[i].ContactPerson;
                            entityLocal.Address = (string)realResult[i].Address;
                            DateTime CreatePreDate = new System.DateTime(1970, 1, 1);
                            DateTime modifyPreDate = TimeZone.CurrentTimeZone.ToLocalTime(CreatePreDate);
                            entityLocal.CreateOn = modifyPreDate.Add(new TimeSpan(Convert.ToInt64(realResult[i].CreateOn + "0000")));
                            entityLocal.ModifiedOn = modifyPreDate.Add(new TimeSpan(Convert.ToInt64(realResult[i].ModifiedOn + "0000")));
                            entityLocal.Modified = modifyPreDate.Add(new TimeSpan(Convert.ToInt64(realResult[i].Modified + "0000")));
                            entityLocal.Remark = (string)realResult[i].Remark;
                            entityLocal.ContactFix = (string)realResult[i].ContactFix;
                            entityLocal.DepartmentCode = (string)realResult[i].Code;
                            entityLocal.IsRevise = "1";
                            userManager.Add(entityLocal, false, false);
                        }
                    }
                }
                btnUpToNetwork.Enabled = true;
            }
        }
        #endregion
    }
}
