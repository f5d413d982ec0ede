/*
 * Fills the report's detail grid from the waybill list, one record per waybill. AssignedValue
 * opens a record, fills every bound field from the entity getters and the two checkboxes, then
 * posts it. Sender and receiver addresses are rebuilt so that province, city and county show up
 * once, at the front. A running counter and the list size give each record its position and the
 * total.
 */
using System;
using System.Globalization;
using System.Linq;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
	public partial class FrmNewPrintDataPTMD : BaseForm
	{
		/// <summary>
		/// Writes one detail-grid record per waybill in printBillList, in list order. Each Append must
		/// be matched by the Post at the end of the loop body, or the record is left open.
		/// </summary>
		private void AssignedValue()
		{
			// A null or empty list returns before any record is opened, so the grid stays
			// untouched.
			if (printBillList == null || printBillList.Count <= 0)
			{
				return;
			}
			// Counts from 1 because it is incremented before use; three waybills give 1, 2 and 3.
			int num = 0;
			foreach (DrarelorNewOrderPrintBillEntity drarelorNewOrderPrintBillEntity in printBillList)
			{
				// Progress is advanced through progressBar1 before each record, once per waybill.
				progressBar1.Invoke(new Action(StepProgress));
				num++;
				gridReport.DetailGrid.Recordset.Append();
				if (grField3 != null)
				{
					grField3.AsString = (string)GetBillCode(drarelorNewOrderPrintBillEntity);
				}
				if (grField11 != null)
				{
					grField11.AsString = (string)GetSendMan(drarelorNewOrderPrintBillEntity);
				}
				if (grField8 != null)
				{
					string firstProvince = (string)GetSendProvince(drarelorNewOrderPrintBillEntity);
					string firstCity = (string)GetSendCity(drarelorNewOrderPrintBillEntity);
					string firstCounty = (string)GetSendCounty(drarelorNewOrderPrintBillEntity);
					// Town and address are joined before stripping, so a region name inside either
					// part is removed.
					string firstAddress = (string)GetSendTown(drarelorNewOrderPrintBillEntity) + (string)GetSendAddress(drarelorNewOrderPrintBillEntity);
					// When town and address are both empty, the province, city and county are left
					// unstripped and make up the whole sender address.
					if (!string.IsNullOrEmpty(firstAddress))
					{
						if (!string.IsNullOrEmpty(firstProvince))
						{
							if (firstProvince.Contains("北京") || firstProvince.Contains("天津") || firstProvince.Contains("上海") || firstProvince.Contains("重庆"))
							{
								string province = firstProvince;
								if (!string.IsNullOrEmpty(province))
								{
									// For municipalities, only the first match of the sender
									// province value is cut, over the full length of that value.
									int firstIndex = IndexOfText(firstAddress, province);
									if (firstIndex > -1)
									{
										// Inserting an empty string leaves the text as Remove
										// produced it.
										firstAddress = firstAddress.Remove(firstIndex, province.Length).Insert(firstIndex, "");
									}
								}
							}
							else
							{
								// Replace removes every occurrence, not just the first.
								firstAddress = firstAddress.Replace(firstProvince, "");
							}
						}
						// City and county are stripped from the street text so the concatenation
						// below does not repeat them.
						if (!string.IsNullOrEmpty(firstCity))
						{
							firstAddress = firstAddress.Replace(firstCity, "");
						}
						if (!string.IsNullOrEmpty(firstCounty))
						{
							firstAddress = firstAddress.Replace(firstCounty, "");
						}
					}
					// string.Concat treats null parts as empty, so a missing province, city or
					// county just drops out.
					grField8.AsString = string.Concat(firstProvince, firstCity, firstCounty, firstAddress);
				}
				if (grField12 != null)
				{
					grField12.AsString = (string)GetSendCompany(drarelorNewOrderPrintBillEntity);
				}
				if (grField14 != null)
				{
					grField14.AsString = (string)GetSendPhone(drarelorNewOrderPrintBillEntity);
				}
				if (grField15 != null)
				{
					grField15.AsString = "";
				}
				if (grField16 != null)
				{
					grField16.AsString = (string)GetRecMan(drarelorNewOrderPrintBillEntity);
				}
				if (grField9 != null)
				{
					string secondProvince = (string)GetRecProvince(drarelorNewOrderPrintBillEntity);
					string secondCity = (string)GetRecCity(drarelorNewOrderPrintBillEntity);
					string secondCounty = (string)GetRecCounty(drarelorNewOrderPrintBillEntity);
					string secondAddress = (string)GetRecTown(drarelorNewOrderPrintBillEntity) + (string)GetRecAddress(drarelorNewOrderPrintBillEntity);
					if (!string.IsNullOrEmpty(secondAddress))
					{
						if (!string.IsNullOrEmpty(secondProvince))
						{
							// Unlike the sender path, this special case needs the province to be
							// exactly two characters. A longer value containing one of the listed
							// names goes to the Replace branch instead.
							if ((secondProvince.Contains("北京") || secondProvince.Contains("天津") || secondProvince.Contains("上海") || secondProvince.Contains("重庆")) && secondProvince.Count() == 2)
							{
								int secondIndex = IndexOfText(secondAddress, secondProvince);
								if (secondIndex > -1)
								{
									// Exactly two characters are removed, which matches the
									// province length this branch requires.
									secondAddress = secondAddress.Remove(secondIndex, 2).Insert(secondIndex, "");
								}
							}
							else
							{
								secondAddress = secondAddress.Replace(secondProvince, "");
							}
						}
						if (!string.IsNullOrEmpty(secondCity))
						{
							secondAddress = secondAddress.Replace(secondCity, "");
						}
						if (!string.IsNullOrEmpty(secondCounty))
						{
							secondAddress = secondAddress.Replace(secondCounty, "");
						}
					}
					grField9.AsString = string.Concat(secondProvince, secondCity, secondCounty, secondAddress);
				}
				if (grField10 != null)
				{
					grField10.AsString = (string)GetRecCompany(drarelorNewOrderPrintBillEntity);
				}
				if (grField17 != null)
				{
					grField17.AsString = (string)GetRecPhone(drarelorNewOrderPrintBillEntity);
				}
				if (grField18 != null)
				{
					grField18.AsString = "";
				}
				if (grField19 != null)
				{
					// The two checkboxes select goods mode 1, 2 or 3. When neither is checked, the
					// field is cleared.
					if (checkEdit1.Checked && !checkEdit2.Checked)
					{
						grField19.AsString = (string)GetGoodsInfo(drarelorNewOrderPrintBillEntity, 1);
					}
					else if (!checkEdit1.Checked && checkEdit2.Checked)
					{
						grField19.AsString = (string)GetGoodsInfo(drarelorNewOrderPrintBillEntity, 2);
					}
					else if (checkEdit1.Checked && checkEdit2.Checked)
					{
						grField19.AsString = (string)GetGoodsInfo(drarelorNewOrderPrintBillEntity, 3);
					}
					else
					{
						grField19.AsString = "";
					}
				}
				if (grField20 != null)
				{
					// The item count depends only on checkEdit1, so it still shows when both boxes
					// are checked.
					if (checkEdit1.Checked && drarelorNewOrderPrintBillEntity.GoodInfo != null)
					{
						grField20.AsString = drarelorNewOrderPrintBillEntity.GoodInfo.Count().ToString();
					}
					else
					{
						grField20.AsString = "";
					}
				}
				string printText = (string)GetBuyerMessage(drarelorNewOrderPrintBillEntity);
				// The buyer message takes priority. The remark is used only when the message is
				// null or empty.
				if (!string.IsNullOrEmpty(printText) && printText != "")
				{
					// grField4 is written without a null check, unlike the other fields, so it
					// must be bound before this runs.
					grField4.AsString = printText;
				}
				else
				{
					grField4.AsString = (string)GetRemark(drarelorNewOrderPrintBillEntity);
				}
				if (grField2 != null)
				{
					grField2.AsString = (string)GetSendDate(drarelorNewOrderPrintBillEntity);
				}
				if (grField23 != null)
				{
					// This field is always written as a fixed "0".
					grField23.AsString = "0";
				}
				if (grField5 != null)
				{
					grField5.AsString = (string)GetBigPen(drarelorNewOrderPrintBillEntity);
				}
				if (grField21 != null)
				{
					// Every record carries the full list size, so each can print "n of total" next
					// to grField6.
					grField21.AsString = printBillList.Count.ToString(CultureInfo.InvariantCulture);
				}
				if (grField6 != null)
				{
					grField6.AsString = num.ToString(CultureInfo.InvariantCulture);
				}
				if (grField13 != null)
				{
					grField13.AsString = (string)GetTid(drarelorNewOrderPrintBillEntity);
				}
				if (grField22 != null)
				{
					// The unit suffix is appended whatever the getter returns, so an empty amount
					// prints as the suffix alone.
					grField22.AsString = (string)GetTopayMoney(drarelorNewOrderPrintBillEntity) + "元";
				}
				if (grField7 != null)
				{
					grField7.AsString = (string)GetCollectionMoney(drarelorNewOrderPrintBillEntity) + "元";
				}
				if (grField24 != null)
				{
					// Formatting through {0} turns a null result into an empty string and accepts
					// a value that is not a string.
					grField24.AsString = string.Format("{0}", GetSendSiteName(drarelorNewOrderPrintBillEntity));
				}
				// Commits the record that the Append at the top of this loop opened.
				gridReport.DetailGrid.Recordset.Post();
			}
		}
	}
}
