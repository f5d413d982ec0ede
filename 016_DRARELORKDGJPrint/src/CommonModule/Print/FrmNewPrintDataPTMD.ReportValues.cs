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
		/// Writes one detail-grid record per waybill in tbZTA5FZI, in list order. Each Append must
		/// be matched by the Post at the end of the loop body, or the record is left open.
		/// </summary>
		private void AssignedValue()
		{
			if (tbZTA5FZI == null || tbZTA5FZI.Count <= 0)
			{
				return;
			}
			int num = 0;
			foreach (DrarelorNewOrderPrintBillEntity drarelorNewOrderPrintBillEntity in tbZTA5FZI)
			{
				// Progress is advanced through dnx6Y1YWur before each record, once per waybill.
				dnx6Y1YWur.Invoke(new Action(EY2n5XtCS));
				// num is the 1-based position of the current waybill. For a batch of 5, the
				// records get 1 through 5, while the total field gets 5 on every record.
				num++;
				dis.DetailGrid.Recordset.Append();
				if (IUWtidfe3 != null)
				{
					IUWtidfe3.AsString = (string)vPwr8Tpr5RuxBwQwyhyZ(drarelorNewOrderPrintBillEntity);
				}
				if (diu != null)
				{
					diu.AsString = (string)sjy5O9pYcAXSR6p9t00M(drarelorNewOrderPrintBillEntity);
				}
				if (ntx2HmJY4 != null)
				{
					string firstProvince = (string)CR47ETpYncY0lPodjXHu(drarelorNewOrderPrintBillEntity);
					string firstCity = (string)MPckIWpYeg013Di0eq9X(drarelorNewOrderPrintBillEntity);
					string firstCounty = (string)BU0fXepYyXFXW41LD2dm(drarelorNewOrderPrintBillEntity);
					string firstAddress = (string)rVWoJEpYt5TmqcCOIjec(drarelorNewOrderPrintBillEntity) + (string)djn(drarelorNewOrderPrintBillEntity);
					if (!string.IsNullOrEmpty(firstAddress))
					{
						if (!string.IsNullOrEmpty(firstProvince))
						{
							// For 北京, 天津, 上海 and 重庆 the province and city can share the same name.
							// A full Replace of the province here would also strip the city name.
							if (firstProvince.Contains("北京") || firstProvince.Contains("天津") || firstProvince.Contains("上海") || firstProvince.Contains("重庆"))
							{
								string province = firstProvince;
								if (!string.IsNullOrEmpty(province))
								{
									// For municipalities, only the first match of the sender
									// province value is cut, over the full length of that value.
									int firstIndex = djp(firstAddress, province);
									if (firstIndex > -1)
									{
										firstAddress = firstAddress.Remove(firstIndex, province.Length).Insert(firstIndex, "");
									}
								}
							}
							else
							{
								// Replace removes every occurrence, not just the leading prefix. A
								// street name that contains the province text loses it too.
								firstAddress = firstAddress.Replace(firstProvince, "");
							}
						}
						if (!string.IsNullOrEmpty(firstCity))
						{
							firstAddress = firstAddress.Replace(firstCity, "");
						}
						if (!string.IsNullOrEmpty(firstCounty))
						{
							firstAddress = firstAddress.Replace(firstCounty, "");
						}
					}
					// The province, city and county are always put back in front. If the address
					// was empty, the output is just the three region fields joined.
					ntx2HmJY4.AsString = string.Concat(firstProvince, firstCity, firstCounty, firstAddress);
				}
				if (vMLhHDndk != null)
				{
					vMLhHDndk.AsString = (string)DyM4U2pYx0UFD4okB8bP(drarelorNewOrderPrintBillEntity);
				}
				if (div != null)
				{
					div.AsString = (string)BIi0WWpYEnUc0Pi0UlUc(drarelorNewOrderPrintBillEntity);
				}
				if (YeHwrmyF3 != null)
				{
					YeHwrmyF3.AsString = "";
				}
				if (fZ7gCav3w != null)
				{
					fZ7gCav3w.AsString = (string)djq(drarelorNewOrderPrintBillEntity);
				}
				if (YPjIgNwgs != null)
				{
					string secondProvince = (string)djo(drarelorNewOrderPrintBillEntity);
					string secondCity = (string)jSWMJKpY78MMFKnGsH82(drarelorNewOrderPrintBillEntity);
					string secondCounty = (string)fpE9ZmpYdGXrjdBdfGbT(drarelorNewOrderPrintBillEntity);
					string secondAddress = (string)RBLC99pYsYbcfEDvZiU3(drarelorNewOrderPrintBillEntity) + (string)djr(drarelorNewOrderPrintBillEntity);
					if (!string.IsNullOrEmpty(secondAddress))
					{
						if (!string.IsNullOrEmpty(secondProvince))
						{
							// Unlike the sender branch, this branch only takes the two-character
							// cut when the value is exactly two characters long. Otherwise it
							// falls through to a full Replace.
							if ((secondProvince.Contains("北京") || secondProvince.Contains("天津") || secondProvince.Contains("上海") || secondProvince.Contains("重庆")) && secondProvince.Count() == 2)
							{
								int secondIndex = djp(secondAddress, secondProvince);
								if (secondIndex > -1)
								{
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
					YPjIgNwgs.AsString = string.Concat(secondProvince, secondCity, secondCounty, secondAddress);
				}
				if (NrKe9eqCe != null)
				{
					NrKe9eqCe.AsString = (string)djs(drarelorNewOrderPrintBillEntity);
				}
				if (OiVGXLA3l != null)
				{
					OiVGXLA3l.AsString = (string)wpP7yJpYChSRlLTpjWlW(drarelorNewOrderPrintBillEntity);
				}
				if (cTYJTm5sT != null)
				{
					cTYJTm5sT.AsString = "";
				}
				if (ePxBG8wj0 != null)
				{
					// The two check boxes map to modes 1, 2 and 3 (first only, second only, both).
					// With neither checked, the field is left blank.
					if (LVh6nWKYgh.Checked && !diz.Checked)
					{
						ePxBG8wj0.AsString = (string)wqQhmXpYqg7htd5CvVVT(drarelorNewOrderPrintBillEntity, 1);
					}
					else if (!LVh6nWKYgh.Checked && diz.Checked)
					{
						ePxBG8wj0.AsString = (string)wqQhmXpYqg7htd5CvVVT(drarelorNewOrderPrintBillEntity, 2);
					}
					else if (LVh6nWKYgh.Checked && diz.Checked)
					{
						ePxBG8wj0.AsString = (string)wqQhmXpYqg7htd5CvVVT(drarelorNewOrderPrintBillEntity, 3);
					}
					else
					{
						ePxBG8wj0.AsString = "";
					}
				}
				if (onZDT1HvO != null)
				{
					if (LVh6nWKYgh.Checked && drarelorNewOrderPrintBillEntity.GoodInfo != null)
					{
						onZDT1HvO.AsString = drarelorNewOrderPrintBillEntity.GoodInfo.Count().ToString();
					}
					else
					{
						onZDT1HvO.AsString = "";
					}
				}
				string printText = (string)LXs1thpYvyNTFX9IDWwg(drarelorNewOrderPrintBillEntity);
				// The fallback is used when printText is null or empty.
				if (!string.IsNullOrEmpty(printText) && printText != "")
				{
					// yNxyDPy2B is written without a null check, unlike the other fields, so it
					// must be bound before this runs.
					yNxyDPy2B.AsString = printText;
				}
				else
				{
					yNxyDPy2B.AsString = (string)qHJTD7prYOSaWoLd7g3j(drarelorNewOrderPrintBillEntity);
				}
				if (spRZ2iUUh != null)
				{
					spRZ2iUUh.AsString = (string)djk(drarelorNewOrderPrintBillEntity);
				}
				if (jMBQxHou6 != null)
				{
					jMBQxHou6.AsString = "0";
				}
				if (woojmmUxq != null)
				{
					woojmmUxq.AsString = (string)QCkXF9prgn8VZmE3MgkY(drarelorNewOrderPrintBillEntity);
				}
				if (p0vpcZu0y != null)
				{
					p0vpcZu0y.AsString = tbZTA5FZI.Count.ToString(CultureInfo.InvariantCulture);
				}
				if (KOvA2X2Xn != null)
				{
					KOvA2X2Xn.AsString = num.ToString(CultureInfo.InvariantCulture);
				}
				if (diw != null)
				{
					diw.AsString = (string)sjcY21pYgSMEuFvv43sO(drarelorNewOrderPrintBillEntity);
				}
				if (P6URQTNJQ != null)
				{
					// The fee text gets the 元 suffix as is. An empty fee prints as just 元.
					P6URQTNJQ.AsString = (string)Gces1bpYP0FyGttPJO9t(drarelorNewOrderPrintBillEntity) + "元";
				}
				if (NbimfP8oO != null)
				{
					NbimfP8oO.AsString = (string)gW8JtepYN218dAFvN3eu(drarelorNewOrderPrintBillEntity) + "元";
				}
				if (dix != null)
				{
					dix.AsString = string.Format("{0}", cymJXApY59NJ0eSdQqQ6(drarelorNewOrderPrintBillEntity));
				}
				dis.DetailGrid.Recordset.Post();
			}
		}
	}
}
