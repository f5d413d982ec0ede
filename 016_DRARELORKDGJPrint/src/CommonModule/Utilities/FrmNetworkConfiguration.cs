using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint.CommonModule.Utilities
{
    public class FrmNetworkConfiguration : BaseForm
    {
        /// <summary>  
        /// 父窗体（登录窗体）  
        /// </summary>  
        private FrmLogin m_MyParentForm;



        /// <summary>  
        /// 网络选择  
        /// </summary>  
        public string networkConfig { get; set; }

        /// <summary>  
        /// 当前登录的用户。  
        /// </summary>  
        public UserInfoEntity user { get; set; }

        public static string wangSuCDN = "https://api-ws.example/";
        public static string aLiCDN = "https://api-al.example/";
        public static string LianTongCDN = "https://api-lt.example/";
        public static string dianXinSuCDN = "https://api-dx.example/";
        public static string yiDongCDN = "https://api-yd.example/";

        public FrmNetworkConfiguration(FrmLogin parentForm, UserInfoEntity user)
        {
            InitializeComponent();
            this.m_MyParentForm = parentForm;
            this.user = user;
            FormOnLoad();
        }

        public void FormOnLoad()
        {
            RememberNetworkConfig(user);
        }

        //从本机hosts文件中移除指定ip地址的记录，并返回追加写入hosts文件的写入器
        public StreamWriter DeleteHosts(FileStream fs, StreamWriter sw)
        {
            sw.Close();
            fs.Close();

            string path = @"C:\WINDOWS\system32\drivers\etc\hosts";

            //读取hosts文件内的内容
            List<string> list1 = new List<string>(File.ReadAllLines(path, Encoding.GetEncoding(936)));
            List<string> ss = new List<string>();
            ss.AddRange(list1);

            int i = ss.Count - 1;
            while (i >= 0)
            {
                bool ip = ss[i].Contains("203.0.113.1");
                bool ip1 = ss[i].Contains("203.0.113.2");
                bool ip2 = ss[i].Contains("203.0.113.3");
                if (ip1 == true || ip == true || ip2 == true)
                {
                    //清除集合中的内容
                    ss.RemoveAt(i);
                }

                i--;
            }

            //字符串数组转换
            string[] newStr = ss.ToArray();

            //将字符串更改内容写入到源文件中
            File.WriteAllLines(path, newStr, Encoding.GetEncoding(936));

            //构建字符串写入器
            FileStream f = new FileStream(path, FileMode.Append);
            StreamWriter w = new StreamWriter(f);

            return w;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string url = null;

            if (rdbtnWangsu.Checked)
            {
                networkConfig = "网宿";
                url = wangSuCDN;
            }

            if (rdbtnAli.Checked)
            {
                networkConfig = "阿里";
                url = aLiCDN;
            }

            if (rdbtnUnionCom.Checked)
            {
                networkConfig = "联通";
                url = LianTongCDN;
            }

            if (rdbtnTelecom.Checked)
            {
                networkConfig = "电信";
                url = dianXinSuCDN;
            }

            if (rdbtnMobile.Checked)
            {
                networkConfig = "移动";
                url = yiDongCDN;
            }

            RememberNetworkConfig(user);
            this.Close();

            DotNet.Utilities.BaseSystemInfo.WebApiUrl = url;
        }

        //判断网络选择并为网络选择控件赋值
        /// <summary>  
        /// 读取并保存网络配置。
        /// </summary>  
        /// <param name="userInfo"></param>  
        public void RememberNetworkConfig(UserInfoEntity userInfo)
        {
            string connectionString = ConStrHelper.BillCenterConnectionString;
            connectionString = connectionString.Replace("{StartupPath}", Application.StartupPath);

            IDbHelper databaseIp = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString);
            BaseParameterManager parameterDataBaseIp = new BaseParameterManager(databaseIp, BaseSystemInfo.UserInfo, BaseParameterEntity.TableName);
            string config = (string)parameterDataBaseIp.GetParameter("NetworkConfig", "DBConfig", "DBConfigCode");

            if (string.IsNullOrEmpty(config))
            {
                int id = parameterDataBaseIp.UpdateOrAddParameter("NetworkConfig", "DBConfig", "DBConfigCode", networkConfig, true);
                return;
            }

            if (!string.IsNullOrEmpty(networkConfig))
            {
                int id = parameterDataBaseIp.UpdateOrAddParameter("NetworkConfig", "DBConfig", "DBConfigCode", networkConfig, true);
                config = (string)parameterDataBaseIp.GetParameter("NetworkConfig", "DBConfig", "DBConfigCode");
            }

            if (config.Contains("网宿"))
            {
                rdbtnWangsu.Checked = true;
            }

            if (config.Contains("阿里"))
            {
                rdbtnAli.Checked = true;
            }

            if (config.Contains("联通"))
            {
                rdbtnUnionCom.Checked = true;
            }

            if (config.Contains("电信"))
            {
                rdbtnTelecom.Checked = true;
            }

            if (config.Contains("移动"))
            {
                rdbtnMobile.Checked = true;
            }
        }

        //刷新本机DNS缓存
        public static bool ConnectState()
        {
            Process p;

            bool success = false;

            //建立一个进程
            p = new Process();

            try
            {
                p.StartInfo.FileName = "cmd.exe";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;

                p.Start();

                p.StandardInput.WriteLine("ipconfig /flushdns");
                p.StandardInput.WriteLine("exit");
                while (!p.HasExited)
                {
                    p.WaitForExit(1000);
                }

                string pingrst;
                pingrst = p.StandardError.ReadToEnd();
                p.StandardError.Close();

                if (string.IsNullOrEmpty(pingrst))
                {
                    success = true;
                }
                else
                {
                    throw new Exception(pingrst);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                p.Close();
                p.Dispose();
            }
            return success;
        }

        /// <summary>  
        /// 释放  
        /// </summary>  
        /// <param name="disposing"></param>  
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rdbtnWangsu = new System.Windows.Forms.RadioButton();
            this.rdbtnAli = new System.Windows.Forms.RadioButton();
            this.rdbtnUnionCom = new System.Windows.Forms.RadioButton();
            this.rdbtnTelecom = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rdbtnMobile = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rdbtnWangsu
            // 
            this.rdbtnWangsu.AutoSize = true;
            this.rdbtnWangsu.Location = new System.Drawing.Point(26, 26);
            this.rdbtnWangsu.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbtnWangsu.Name = "radioButton1";
            this.rdbtnWangsu.Size = new System.Drawing.Size(60, 21);
            this.rdbtnWangsu.TabIndex = 0;
            this.rdbtnWangsu.TabStop = true;
            this.rdbtnWangsu.Text = "CDN1";
            this.rdbtnWangsu.UseVisualStyleBackColor = true;
            // 
            // rdbtnAli
            // 
            this.rdbtnAli.AutoSize = true;
            this.rdbtnAli.Location = new System.Drawing.Point(26, 71);
            this.rdbtnAli.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbtnAli.Name = "radioButton2";
            this.rdbtnAli.Size = new System.Drawing.Size(60, 21);
            this.rdbtnAli.TabIndex = 1;
            this.rdbtnAli.TabStop = true;
            this.rdbtnAli.Text = "CDN2";
            this.rdbtnAli.UseVisualStyleBackColor = true;
            // 
            // rdbtnUnionCom
            // 
            this.rdbtnUnionCom.AutoSize = true;
            this.rdbtnUnionCom.Location = new System.Drawing.Point(26, 129);
            this.rdbtnUnionCom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbtnUnionCom.Name = "radioButton3";
            this.rdbtnUnionCom.Size = new System.Drawing.Size(50, 21);
            this.rdbtnUnionCom.TabIndex = 2;
            this.rdbtnUnionCom.TabStop = true;
            this.rdbtnUnionCom.Text = "联通";
            this.rdbtnUnionCom.UseVisualStyleBackColor = true;
            // 
            // rdbtnTelecom
            // 
            this.rdbtnTelecom.AutoSize = true;
            this.rdbtnTelecom.Location = new System.Drawing.Point(26, 187);
            this.rdbtnTelecom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbtnTelecom.Name = "radioButton4";
            this.rdbtnTelecom.Size = new System.Drawing.Size(50, 21);
            this.rdbtnTelecom.TabIndex = 3;
            this.rdbtnTelecom.TabStop = true;
            this.rdbtnTelecom.Text = "电信";
            this.rdbtnTelecom.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(201, 291);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(87, 33);
            this.button1.TabIndex = 4;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(91, 191);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 17);
            this.label1.TabIndex = 5;
            this.label1.Text = "电信宽带选择";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(91, 248);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 17);
            this.label2.TabIndex = 6;
            this.label2.Text = "移动宽带选择";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(91, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 17);
            this.label3.TabIndex = 7;
            this.label3.Text = "联通宽带选择";
            // 
            // rdbtnMobile
            // 
            this.rdbtnMobile.AutoSize = true;
            this.rdbtnMobile.Location = new System.Drawing.Point(26, 244);
            this.rdbtnMobile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbtnMobile.Name = "radioButton5";
            this.rdbtnMobile.Size = new System.Drawing.Size(50, 21);
            this.rdbtnMobile.TabIndex = 9;
            this.rdbtnMobile.TabStop = true;
            this.rdbtnMobile.Text = "移动";
            this.rdbtnMobile.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(91, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(304, 17);
            this.label5.TabIndex = 10;
            this.label5.Text = "选择相应网络运营商仍无法登陆，请选择CDN1或CDN2";
            // 
            // FrmNetworkConfiguration
            // 
            this.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 346);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.rdbtnMobile);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.rdbtnTelecom);
            this.Controls.Add(this.rdbtnUnionCom);
            this.Controls.Add(this.rdbtnAli);
            this.Controls.Add(this.rdbtnWangsu);
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNetworkConfiguration";
            this.Text = "网络配置(根据自己的网络运营商选择)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private RadioButton rdbtnAli;
        private RadioButton rdbtnMobile;
        private RadioButton rdbtnTelecom;
        private Label label1;
        private RadioButton rdbtnWangsu;
        private Label label3;
        private RadioButton rdbtnUnionCom;
        private Button button1;
        private Label label2;
        private Label label5;
        private System.ComponentModel.IContainer components;
    }
}
