  /*
   * Fills and clears the sender, receiver and goods fields of a bill-entry user control. On load
   * it looks up a stored person with IsDefault and Issendorreceive both set to 1 and puts them in
   * the sender fields, or offers to add one and then retries. Two buttons open an address
   * recognition dialog whose result comes back through the owning form's Tag. The entity's
   * FuncCode then sends it to SetSendModel or SetReceiveModel. When the sender area is empty, a
   * change to the address looks the area up, first by geocoding and then by district name in the
   * area table. Area text is written as "province-city-county".
   */
  using DevExpress.XtraEditors;
  using DotNet.Business;
  using DotNet.Model;
  using DotNet.Utilities;
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Forms;
  using DRARELOR.KDGJPrint.Manager;
  using DRARELOR.KDGJPrint.Model;
  using DRARELOR.KDGJPrint.Utilities.Helper;
  using DRARELOR.KDGJUtil;

  namespace DRARELOR.KDGJPrint.UserControl
  {
      /// <summary>
      /// 用户输入面单
      /// </summary>
      public partial class MyEnterDRARELORBillControl : DevExpress.XtraEditors.XtraUserControl
      {
          /// <summary>
          /// 清空物品信息
          /// </summary>
          private void ClearGoodsInfo()
          {
              // txtRemark is shared: SetSendModel and SetReceiveModel also overwrite it with the
              // chosen entity's remark, so clearing the goods fields also drops that remark.
              txtRemark.Text = "";
              cmbGoodsName.Text = "";
              txtTotalNumber.Text = "";
              txtToPayMent.Text = "";
          }

          private void BtnClearSend_Click(object sender, EventArgs e)
          {
              // Only an explicit Yes clears the fields; No or closing the box leaves the sender
              // fields as they are.
              if (DialogResult.Yes == XtraMessageBox.Show("确定清空发件人信息？", AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
              {
                  ClearSendInfo();
                  // Focus returns to the sender name so entry can start again there.
                  txtSendMan.Focus();
              }
          }

          /// <summary>
          /// 清空发件人信息
          /// </summary>
          private void ClearSendInfo()
          {
              // Clears the same sender controls that SetSendModel and the load step fill, plus the
              // postcode button text; receiver and goods fields are left alone.
              txtSendMan.Text = "";
              dgvSendArea.Text = "";
              txtSendPhone.Text = "";
              txtSendAddress.Text = "";
              txtSendCompany.Text = "";
              btnSendPostcode.Text = "";
          }

          /// <summary>
          /// 重置按钮
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void BtnClear_Click(object sender, EventArgs e)
          {
              ClearGoodsInfo();
              // Reset clears goods details, then runs ClearReceiveManInfo, then clears sender details.
              ClearReceiveManInfo();
              ClearSendInfo();
          }

          /// <summary>
          /// 收件人信息确定更改后设置相关信息
          /// </summary>
          private void SetReceiveModel(DrarelorUserEntity zEntity)
          {
              txtReceiveMan.EditValue = zEntity.Realname;
              // Missing parts stay as empty slots, e.g. Province "A", City "B" and a null County
              // give "A-B-".
              dgvReceiveArea.EditValue = string.Format("{0}-{1}-{2}", zEntity.Province, zEntity.City, zEntity.County);
              txtReceiveAddress.EditValue = zEntity.Address;
              // Prefers TelePhone; Mobile is used only when TelePhone is null or empty. The load
              // step instead joins both numbers.
              txtReceivePhone.EditValue = string.IsNullOrEmpty((zEntity.TelePhone)) ? zEntity.Mobile : zEntity.TelePhone;
              txtReceiveCompany.EditValue = zEntity.Company;
              txtRemark.EditValue = zEntity.Remark;
              // Runs ShowReceiveAreaTip after the receiver fields are filled. It is not run after the
              // sender fields are filled in SetSendModel.
              ShowReceiveAreaTip(this, null);
          }


          /// <summary>
          /// 自动设置默认发件人
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void MyEnterDRARELORBillControl_Load(object sender, EventArgs e)
          {
              // When several stored people match both flags, FirstOrDefault takes the first one
              // the query returns; no match gives null.
              DrarelorUserManager drarelorUserManager = new DrarelorUserManager(DBConHelper.DbHelper);
              //默认 设置为默认设置
              DrarelorUserEntity tmpModel = drarelorUserManager.GetList<DrarelorUserEntity>(
                  new KeyValuePair<string, object>(DrarelorUserEntity.FieldIsDefault, 1),
                  new KeyValuePair<string, object>(DrarelorUserEntity.FieldIssendorreceive, 1)
              ).FirstOrDefault();
              bool flag = tmpModel != null;
              if (flag)
              {
                  txtSendMan.EditValue = tmpModel.Realname;
                  dgvSendArea.EditValue = string.Format("{0}-{1}-{2}", tmpModel.Province, tmpModel.City, tmpModel.County);
                  txtSendAddress.EditValue = tmpModel.Address;
                  // Unlike SetSendModel, both numbers are shown joined by a space, so an empty or
                  // null TelePhone makes the text start with a space.
                  txtSendPhone.EditValue = tmpModel.TelePhone + " " + tmpModel.Mobile;
                  txtSendCompany.EditValue = tmpModel.Company;
                  // The sender part is already filled, so the cursor moves straight to the
                  // receiver name.
                  txtReceiveMan.Focus();
                  txtReceiveMan.SelectAll();
                  // Called only when a default sender was found; the else branch never calls it.
                  ManagerHelper.SetLoadDefaultSendMan(true);
              }
              else
              {
                  // OK opens the add-sender dialog; Cancel leaves the sender fields empty and ends
                  // the load step.
                  bool isOK = XtraMessageBox.Show("未添加默认发件人信息，是否添加？"
                      , AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
                  if (isOK)
                  {
                      using (FrmAddSendMan frmAddSendMan = new FrmAddSendMan())
                      {
                          frmAddSendMan.ShowDialog();
                      }
                      // Runs the whole load step again to pick up the sender just added. If there
                      // is still no default, the prompt appears again, so this repeats until one
                      // exists or the user cancels.
                      this.MyEnterDRARELORBillControl_Load(sender, e);
                  }
              }
          }

          /// <summary>
          /// 收件人获得焦点
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void TxtReceiveMan_Enter(object sender, EventArgs e)
          {
          }


          private void btnReceiveArea_Click(object sender, EventArgs e)
          {
              // simpleButton4 stays disabled while the recognition dialog is open and is enabled
              // again once it closes, whatever the dialog result.
              simpleButton4.Enabled = false;
              using (FrmRecognitionAddress frmRecognitionAddress = new FrmRecognitionAddress())
              {
                  // FindForm returns the form that hosts this control, or null when there is none;
                  // that form becomes the dialog's owner.
                  frmRecognitionAddress.Owner = (Form)this.FindForm();
                  if (frmRecognitionAddress.ShowDialog() == DialogResult.OK)
                  {
                      Form ownerForm = this.FindForm();
                      // The recognition dialog hands its result back through the owner form's Tag.
                      // Only an DrarelorUserEntity there is used; anything else, or no owner form,
                      // leaves the fields unchanged.
                      DrarelorUserEntity zEntity = ownerForm == null ? null : ownerForm.Tag as DrarelorUserEntity;
                      if (zEntity != null)
                      {
                          // Convert.ToString turns a null FuncCode into an empty string. Only a
                          // code of "1" fills the sender side; every other value, null included,
                          // fills the receiver side.
                          if (Convert.ToString(zEntity.FuncCode) == "1")
                          {
                              SetSendModel(zEntity);
                          }
                          else
                          {
                              SetReceiveModel(zEntity);
                          }
                          // Clearing Tag stops a later dialog run from reusing this entity if it
                          // returns OK without storing a new one.
                          ownerForm.Tag = null;
                      }
                  }
              }
              simpleButton4.Enabled = true;
          }

          private void btnSendSend_Click(object sender, EventArgs e)
          {
              // Same flow as btnReceiveArea_Click but without disabling simpleButton4. Which side
              // gets filled still depends only on the entity's FuncCode, not on which button was
              // pressed.
              using (FrmRecognitionAddress frmRecognitionAddress = new FrmRecognitionAddress())
              {
                  frmRecognitionAddress.Owner = (Form)this.FindForm();
                  bool flag = frmRecognitionAddress.ShowDialog() == DialogResult.OK;
                  if (flag)
                  {
                      Form ownerForm = this.FindForm();
                      DrarelorUserEntity zEntity = ownerForm == null ? null : ownerForm.Tag as DrarelorUserEntity;
                      if (zEntity != null)
                      {
                          if (Convert.ToString(zEntity.FuncCode) == "1")
                          {
                              SetSendModel(zEntity);
                          }
                          else
                          {
                              SetReceiveModel(zEntity);
                          }
                          ownerForm.Tag = null;
                      }
                  }
              }
          }
          /// <summary>
          /// 设置发件人信息
          /// </summary>
          /// <param name="zEntity"></param>
          private void SetSendModel(DrarelorUserEntity zEntity)
          {
              txtSendMan.EditValue = zEntity.Realname;
              dgvSendArea.EditValue = string.Format("{0}-{1}-{2}", zEntity.Province, zEntity.City, zEntity.County);
              txtSendAddress.EditValue = zEntity.Address;
              // Same phone rule as SetReceiveModel: TelePhone when present, otherwise Mobile.
              txtSendPhone.EditValue = string.IsNullOrEmpty(zEntity.TelePhone) ? zEntity.Mobile : zEntity.TelePhone;
              txtSendCompany.EditValue = zEntity.Company;
              // Writes the remark field that the receiver side also uses, so whichever model is
              // set last decides the remark.
              txtRemark.EditValue = zEntity.Remark;
          }

          private void OnBeginInvokeFirst(object sender, EventArgs e)
          {
              // BeginInvoke puts CheckSendArea on the message queue, so it runs after the current
              // event handler returns rather than inside it.
              this.BeginInvoke(new MethodInvoker(CheckSendArea));
          }

          private void OnBeginInvokeSecond(object sender, EventArgs e)
          {
              // Same deferral as OnBeginInvokeFirst, here for CheckReceiveArea.
              this.BeginInvoke(new MethodInvoker(CheckReceiveArea));
          }


          /// <summary>
          /// 发件人地区为空时根据发件地址识别地区
          /// </summary>
          /// <param name="sender"></param>
          /// <param name="e"></param>
          private void txtSendBelongTo_EditValueChanged(object sender, EventArgs e)
          {
              // Only an empty sender area is filled in; a value already there, whether typed or
              // set by SetSendModel, is kept.
              if (!string.IsNullOrEmpty(dgvSendArea.Text))
              {
                  return;
              }
              // Geocodes the sender address text; a null result ends the handler with the area
              // still empty.
              BaiduAddressEntity addEntity = BaiduAddressApi.GetAddressInfo(txtSendAddress.Text);
              if (addEntity == null)
              {
                  return;
              }
              string areaText = string.Format("{0}-{1}-{2}",
                  Convert.ToString(addEntity.result.addressComponent.province),
                  Convert.ToString(addEntity.result.addressComponent.city),
                  Convert.ToString(addEntity.result.addressComponent.district));
              // The geocoded area is used only when province, city and district are all non-empty;
              // a partial result falls through to the area table lookup below.
              if (!string.IsNullOrEmpty(Convert.ToString(addEntity.result.addressComponent.province))
                  && !string.IsNullOrEmpty(Convert.ToString(addEntity.result.addressComponent.city))
                  && !string.IsNullOrEmpty(Convert.ToString(addEntity.result.addressComponent.district)))
              {
                  dgvSendArea.EditValue = areaText;
              }
              // 地区仍为空时根据区县名称查询地区库
              if (string.IsNullOrEmpty(dgvSendArea.Text))
              {
                  BaseAreaManager areaManager = new BaseAreaManager(DBConHelper.DbHelper);
                  // Matches the geocoded district name against FullName in the area table and
                  // takes the first hit.
                  BaseAreaEntity areaEntity = areaManager.GetList<BaseAreaEntity>(new KeyValuePair<string, object>(BaseAreaEntity.FieldFullName, Convert.ToString(addEntity.result.addressComponent.district)), 0, null).FirstOrDefault();
                  if (areaEntity != null)
                  {
                      // Climbs two ParentId links, district to city and then city to province, to
                      // build the same three-part text. For example, a district row whose parent
                      // is a city row, whose parent in turn is a province row, gives
                      // "province-city-district".
                      BaseAreaEntity cityEntity = areaManager.Get<BaseAreaEntity>(areaEntity.ParentId);
                      BaseAreaEntity provinceEntity = areaManager.Get<BaseAreaEntity>(cityEntity.ParentId);
                      dgvSendArea.EditValue = string.Format("{0}-{1}-{2}", provinceEntity.FullName, cityEntity.FullName, areaEntity.FullName);
                  }
              }
          }
      }
  }
