/*
 * A device-check dialog that shows a sample image and waits for a bill number to land in
 * txtBillCode. The number can come from three sources: native scanner DLL callbacks, the
 * DRARELORCommissioned monitor events, or the billCodeEvent of the shared SdkManager scan form.
 * Confirming takes the first comma-separated entry and validates it with
 * Business.UCHelper.CheckBillRules; on success it logs a detection record for the current user and
 * closes. A failed check, or the unable button, opens FromGettingData, and the form closes only if
 * that dialog returns OK. The SDK scan form subscription is added on Activated and removed on
 * Deactivate, so this form takes those bill numbers only while it is active.
 */
using System;
using DRARELOR.Scan.HKSDK;
using DRARELORCommissioned;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.GatewayAgent;
using DRARELOR.Scan.Utilities;
using System.Drawing;

namespace DRARELOR.Scan
{
    public class FrmCheck : Form
    {
        #region 控件注册外部DLL方法
        /// <summary>
        /// Each signature must match the native callback the DLL invokes; the strings are
        /// marshalled from native memory on each call.
        /// </summary>
        public delegate void CallbackDelegate(string barcode, string weigth, String picPath);

        public delegate void CallbackDelegateEx(string barcode, string weigth);

        public delegate void CallbackDelegatePic(string barcode, string picPath, int picType);

        /// <summary>
        /// The StdCall convention here has to agree with how CamScanerDataListener.dll exports
        /// these functions, or the stack is unbalanced on return.
        /// </summary>
        [DllImport("CamScanerDataListener.dll", CallingConvention = CallingConvention.StdCall)]
        extern static private void SetCallbackProc(CallbackDelegate callback);

        [DllImport("CamScanerDataListener.dll", CallingConvention = CallingConvention.StdCall)]
        extern static private void SetCallbackProcEx(CallbackDelegateEx callback);

        [DllImport("CamScanerDataListener.dll", CallingConvention = CallingConvention.StdCall)]
        extern static private void SetPicCallback(CallbackDelegatePic callback);

        /// <summary>
        /// These static fields keep the delegate instances reachable, so the garbage collector does
        /// not free them while native code still holds the function pointers made from them.
        /// </summary>
        public static CallbackDelegate callback;           //高速扫描枪委托变量
        public static CallbackDelegateEx callbackEx;       //合流扫描枪委托变量
        public static CallbackDelegatePic callbackPic;     //拍照功能委托函数

        #endregion

        #region 私有菜单变量
        Bitmap bit;

        #endregion

        #region 窗体实例化的时候添加委托监听
        /// <summary>
        /// 设置委托
        /// </summary>
        private void InitDelegate()
        {
            // The delegates are stored in the static fields before registration, so the object
            // handed to native code is the same one the fields keep alive.
            callback = new CallbackDelegate(SetScannerData);      //高速扫描枪扫描
            callbackEx = new CallbackDelegateEx(SetScannerDataEx); //合流扫描
            SetCallbackProc(callback);
            SetCallbackProcEx(callbackEx);
        }

        /// <summary>
        /// 高速扫描枪
        /// </summary>
        /// <param name="a_Barcode">单号</param>
        /// <param name="a_Weigth">重量</param>
        /// <param name="a_PicPath">图片路径</param>
        private void SetScannerData(string a_Barcode, string a_Weigth, String a_PicPath)
        {
            // Native scanner callbacks can arrive off the UI thread; Invoke marshals to it and
            // blocks the caller until the text is set. Calls that arrive after the form is closed
            // are ignored.
            if (this.IsDisposed || !this.IsHandleCreated) return;
            this.Invoke(new Action(() =>
            {
                txtBillCode.Text = a_Barcode;
            }));
        }

        /// <summary>
        /// 合流扫描枪
        /// </summary>
        /// <param name="a_Barcode">单号</param>
        /// <param name="a_Weigth">重量</param>
        private void SetScannerDataEx(string a_Barcode, string a_Weigth)
        {
            if (this.IsDisposed || !this.IsHandleCreated) return;
            this.Invoke(new Action(() =>
            {
                txtBillCode.Text = a_Barcode;
            }));
        }
        #endregion

        /// <summary>
        /// Field initializers run before the constructor body, so this instance already exists when
        /// the constructor calls FrmCheck_Enter; a null result is tolerated there.
        /// </summary>
        public DRARELORCommissioned drarelorCom = DrarelorCommissionedUtil.CreateCommissioned();


        public FrmCheck()
        {
            // InitializeComponent must run first, because Picture_Show writes smallPicture and the
            // scanner callbacks write txtBillCode.
            InitializeComponent();
            Picture_Show();
            InitDelegate();

            // InitializeComponent wires no Enter event, so the monitor subscriptions are made here
            // once, at construction.
            this.FrmCheck_Enter(null, null);
        }

        /// <summary>
        /// 图片显示
        /// </summary>
        private void Picture_Show()
        {
            // A missing Template\SDK.jpg makes the Bitmap constructor throw, so the form cannot be
            // created. The bitmap is kept in bit so the enlarged view gets the same image.
            bit = new Bitmap(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Template", "SDK.jpg"));
            smallPicture.Image = bit;
        }

        /// <summary>
        /// 完成检测  进入系统
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Cancel leaves the form open with the current text untouched.
            if (XtraMessageBox.Show("您确定已经完成检测了吗？如果不进行检测的话后期系统升级后可能会导致使用出现问题，请谨慎处理！", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                string billstr = txtBillCode.Text.Trim();
                // Full-width commas are normalised so both separators split. For example,
                // "123，456" becomes ["123","456"] and only "123" is checked. Empty text splits to
                // [""], which IsNullOrWhiteSpace rejects.
                billstr = billstr.Replace("，", ",");
                string[] billArray = billstr.Split(',');
                string billcode = billArray[0];
                //调用单号判断
                if (string.IsNullOrWhiteSpace(billcode) || !Business.UCHelper.CheckBillRules(billcode))
                {
                    XtraMessageBox.Show("单号【" + billcode + "】不符合中通单号规则，未通过检测!", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    CheckFail();
                }
                else
                {
                    DotNet.Utilities.BaseUserInfo userInfo = DotNet.Utilities.BaseSystemInfo.UserInfo;
                    ScanDetectionLogAgent scanDtetectionLogAgent = new ScanDetectionLogAgent();
                    // The log entry is keyed by the logged-in user's code from
                    // BaseSystemInfo.UserInfo.
                    scanDtetectionLogAgent.ScanDetectionLogAdd(userInfo.Code, 1);
                    Close();
                }
            }
        }

        #region 检测失败
        /// <summary>
        /// 检测失败
        /// </summary>
        private void CheckFail()
        {
            // FromGettingData is modal; any result other than OK returns here and leaves this form
            // open for another attempt.
            FromGettingData frm = new FromGettingData();
            DialogResult re = frm.ShowDialog();
            if (re == DialogResult.OK)
            {
                Close();
            }
        }
        #endregion

        #region 接收条码
        /// <summary>
        /// 创建隐藏的显示框
        /// </summary>
        /// <param name="textBox"></param>
        private void CreateHideTextbox(Control textBox)
        {
            // The label is a child of the box and covers it at its size at call time, so mouse
            // clicks reach the label, whose handler does nothing, instead of the TextBox. A later
            // resize of the box is not followed.
            Label labelHide = new Label()
            {
                BackColor = Color.Transparent,
                Parent = textBox,
                Location = new Point(0, 0),
                Width = textBox.Width,
                Height = textBox.Height,
                TabIndex = 0
            };

            labelHide.Click += new EventHandler((object obj, EventArgs ev) =>
            {
            });

            // Every text change, including those from scanner callbacks, is copied to the overlay
            // label, so the number stays visible on top.
            textBox.TextChanged += new EventHandler((object obj, EventArgs ev) =>
            {
                labelHide.Text = textBox.Text;
            });
        }

        /// <summary>
        /// 单号窗体加载
        /// </summary>
        private void FrmCheck_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor, so the overlay is built once InitializeComponent
            // has created txtBillCode.
            CreateHideTextbox(txtBillCode);
        }
        #endregion

        #region 扫描
        /// <summary>
        /// Handler for the shared SDK scan form's billCodeEvent; it is attached only between
        /// Activated and Deactivate.
        /// </summary>
        private void Form_billCodeEvent(string billCode)
        {
            txtBillCode.Text = billCode;
        } 
        #endregion

        private void smallPicture_DoubleClick(object sender, EventArgs e)
        {
            // The same Bitmap object is passed, so both forms refer to one image.
            FrmLargePicture frm = new FrmLargePicture(bit);
            frm.FrmLargePicture_ChangePicture += new FrmLargePicture.ChangePictureHandler(FrmSmallPicture_Change_Picture);
            frm.Show();
        }

        /// <summary>
        /// The parameter shadows the field, so only the displayed thumbnail changes; bit still
        /// holds the template image for the next double-click.
        /// </summary>
        private void FrmSmallPicture_Change_Picture(Bitmap bit)
        {
            smallPicture.Image = bit;
        }

        private void btnUnable_Click(object sender, EventArgs e)
        {
            CheckFail();
        }

        private void FrmCheck_Enter(object sender, EventArgs e)
        {
            // CreateCommissioned may yield null, in which case no monitor events are received.
            if (drarelorCom != null)
            {
                drarelorCom.AddMonitorSingleImageRfidSpareMessage += new AddMonitorSingleRfidSpareMessageHandler(codeweightiamgerfidsp);
                drarelorCom.AddMonitorSingleMessage += new AddMonitorSingleMessageHandler(codeweight);
            }
        }

        public void  codeweightiamgerfidsp(string strcode, string weight, string imagepath, string rfid, string spare1, string spare2)
        {
            // Monitor events may be raised on another thread; the method re-enters itself on the
            // UI thread through a blocking Invoke before touching controls.
            if (this.InvokeRequired)
            {
                MethodInvoker mkr = new MethodInvoker(() => { codeweightiamgerfidsp(strcode, weight, imagepath, rfid, spare1, spare2); });
                this.Invoke(mkr);
            }
            else
            {
                // An empty code is reported back to the device as a failed status, and the text
                // box keeps its previous value.
                if (string.IsNullOrEmpty(strcode))
                {
                    drarelorCom.WritebackDRARELORWriterSingleStatus("", false, "当前传输单号为空，不得扫描");
                    return;
                }
                if (string.IsNullOrEmpty(weight))
                {
                    weight = "0";
                }
                txtBillCode.Text = strcode;
            }
        }

        public void codeweight(string strcode, string weight, string imagepath)
        {
            // Same threading pattern as codeweightiamgerfidsp, for the three-argument monitor
            // event.
            if (this.InvokeRequired)
            {
                MethodInvoker mkr = new MethodInvoker(() => { codeweight(strcode, weight, imagepath); });
                this.Invoke(mkr);
            }
            else
            {
                if (string.IsNullOrEmpty(strcode))
                {
                    drarelorCom.WritebackDRARELORWriterSingleStatus("", false, "当前传输单号为空，不得扫描");
                    return;
                }
                if (string.IsNullOrEmpty(weight))
                {
                    weight = "0";
                }
                txtBillCode.Text = strcode;
            }
      }
    

        /// <summary>
        /// 窗体失去焦点事件
        /// </summary>
        private void FrmCheck_Leave(object sender, EventArgs e)
        {
          
            if (drarelorCom != null)
            {
                // Removal works with new delegate instances because delegate equality compares
                // target and method, not object identity.
                drarelorCom.AddMonitorSingleMessage -= new AddMonitorSingleMessageHandler(codeweight);
                drarelorCom.AddMonitorSingleImageRfidSpareMessage -= new AddMonitorSingleRfidSpareMessageHandler(codeweightiamgerfidsp);
            }
        }

        
        private void FrmCheck_Deactivate(object sender, EventArgs e)
        {
            // Detaching on Deactivate pairs with the attach in Activated, so each activation adds
            // one handler and each deactivation removes it.
            if (SdkManager.frmSdkScan != null)
            {
                SdkManager.frmSdkScan.billCodeEvent -= new FrmSDKScan.DelegateBillCode(Form_billCodeEvent);
            }
        }

        private void FrmCheck_Activated(object sender, EventArgs e)
        {
            // The shared scan window is created and shown lazily on the first activation; later
            // activations reuse it.
            if (SdkManager.frmSdkScan == null)
            {
                SdkManager.CreateInstance();
                SdkManager.frmSdkScan.Show();
            }

            SdkManager.frmSdkScan.billCodeEvent += new FrmSDKScan.DelegateBillCode(Form_billCodeEvent);
        }

        private DevExpress.XtraEditors.SimpleButton btnOk;
        private Label lblTip;
        private Label lblBillCode;
        private TextBox txtBillCode;
        private Label lblCheck;
        private Label lblPicture;
        private SimpleButton btnUnable;
        private PictureBox smallPicture;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
		
			        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Only the components container is disposed here; the bitmap in bit is not released by
        /// this override.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
                /// <summary>
                /// Designer layout. ControlBox is false, so the title bar has no close button and
                /// the two buttons are the visible ways to finish.
                /// </summary>
                private void InitializeComponent()
        {
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.lblTip = new System.Windows.Forms.Label();
            this.lblBillCode = new System.Windows.Forms.Label();
            this.txtBillCode = new System.Windows.Forms.TextBox();
            this.lblCheck = new System.Windows.Forms.Label();
            this.lblPicture = new System.Windows.Forms.Label();
            this.btnUnable = new DevExpress.XtraEditors.SimpleButton();
            this.smallPicture = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.smallPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Appearance.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Appearance.Options.UseFont = true;
            this.btnOk.Location = new System.Drawing.Point(302, 546);
            this.btnOk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(148, 30);
            this.btnOk.TabIndex = 47;
            this.btnOk.Text = "完成检测";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblTip
            // 
            this.lblTip.Font = new System.Drawing.Font("宋体", 16F);
            this.lblTip.Location = new System.Drawing.Point(12, 9);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(935, 91);
            this.lblTip.TabIndex = 40;
            this.lblTip.Text = "提示：为了保障您的利益，今后将计划下线非授权的厂商扫描台设备（下线时间待定）。现请您使用现有的扫描台设备做扫描检测" +
    "，以检测您当前设备厂商是否已授权。";
            // 
            // lblBillCode
            // 
            this.lblBillCode.AutoSize = true;
            this.lblBillCode.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBillCode.Location = new System.Drawing.Point(479, 405);
            this.lblBillCode.Name = "lblBillCode";
            this.lblBillCode.Size = new System.Drawing.Size(66, 19);
            this.lblBillCode.TabIndex = 43;
            this.lblBillCode.Text = "单号：";
            // 
            // txtBillCode
            // 
            this.txtBillCode.Font = new System.Drawing.Font("宋体", 15.75F);
            this.txtBillCode.Location = new System.Drawing.Point(551, 400);
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.Size = new System.Drawing.Size(331, 31);
            this.txtBillCode.TabIndex = 44;
            // 
            // lblCheck
            // 
            this.lblCheck.Font = new System.Drawing.Font("宋体", 16F);
            this.lblCheck.Location = new System.Drawing.Point(12, 71);
            this.lblCheck.Name = "lblCheck";
            this.lblCheck.Size = new System.Drawing.Size(935, 29);
            this.lblCheck.TabIndex = 45;
            this.lblCheck.Text = "检测使用说明：";
            // 
            // lblPicture
            // 
            this.lblPicture.AutoSize = true;
            this.lblPicture.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPicture.Location = new System.Drawing.Point(12, 315);
            this.lblPicture.Name = "lblPicture";
            this.lblPicture.Size = new System.Drawing.Size(202, 24);
            this.lblPicture.TabIndex = 47;
            this.lblPicture.Text = "图例：双击可放大";
            // 
            // btnUnable
            // 
            this.btnUnable.Appearance.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUnable.Appearance.Options.UseFont = true;
            this.btnUnable.Location = new System.Drawing.Point(483, 546);
            this.btnUnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUnable.Name = "btnUnable";
            this.btnUnable.Size = new System.Drawing.Size(148, 30);
            this.btnUnable.TabIndex = 48;
            this.btnUnable.Text = "无法正常使用";
            this.btnUnable.Click += new System.EventHandler(this.btnUnable_Click);
            // 
            // smallPicture
            // 
            this.smallPicture.Location = new System.Drawing.Point(17, 359);
            this.smallPicture.Name = "smallPicture";
            this.smallPicture.Size = new System.Drawing.Size(305, 146);
            this.smallPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.smallPicture.TabIndex = 0;
            this.smallPicture.TabStop = false;
            this.smallPicture.DoubleClick += new System.EventHandler(this.smallPicture_DoubleClick);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(12, 231);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(935, 40);
            this.label1.TabIndex = 49;
            this.label1.Text = "d、若还是无法自动填充，请点击下方【无法正常使用】按钮反馈给我们。如果单号正确显示在【单号】文本框中，请点击【完成检测】按" +
    "钮结束本次检测。";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(12, 182);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(979, 40);
            this.label2.TabIndex = 50;
            this.label2.Text = "c、若没有自动填充，请尝试在【视觉扫描控制】窗口，1、点击《关闭设备》按钮；2、再点击《打开设备》按钮。然后进行单号扫描。";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(12, 144);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(979, 29);
            this.label3.TabIndex = 51;
            this.label3.Text = "b、正常情况下，您使用现有的扫描台设备对中通单号进行扫描检测，单号会自动填充到下方的【单号】文本框。";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(12, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(935, 29);
            this.label4.TabIndex = 52;
            this.label4.Text = "a、弹出的【视觉扫描控制】请勿关闭，否则会影响检测。";
            // 
            // FrmCheck
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(953, 602);
            this.ControlBox = false;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.smallPicture);
            this.Controls.Add(this.btnUnable);
            this.Controls.Add(this.lblPicture);
            this.Controls.Add(this.lblCheck);
            this.Controls.Add(this.txtBillCode);
            this.Controls.Add(this.lblBillCode);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.btnOk);
            this.Name = "FrmCheck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "检测";
            this.Activated += new System.EventHandler(this.FrmCheck_Activated);
            this.Deactivate += new System.EventHandler(this.FrmCheck_Deactivate);
            this.Load += new System.EventHandler(this.FrmCheck_Load);
            this.Leave += new System.EventHandler(this.FrmCheck_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.smallPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
