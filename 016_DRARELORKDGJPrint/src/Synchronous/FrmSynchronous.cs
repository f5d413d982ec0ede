using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Business;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint.Synchronous
{
    /// <summary>
    /// 基础数据同步：地区、模板、中转快递单号匹配表
    /// </summary>
    public class FrmSynchronous : BaseForm
    {
        private ListBoxControl lstResult;
        private SimpleButton btnSync;
        private SimpleButton btnClose;

        public FrmSynchronous()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 同步地区：重新读取本地地区表
        /// </summary>
        public static bool SyncAreaMain()
        {
            HttpRuntime.Cache.Remove("AreaDt");
            return AreaBiz.GetArea().Rows.Count > 0;
        }

        /// <summary>
        /// 同步模板：Template 目录下的 .grf 模板登记到模板表
        /// </summary>
        public static bool SyncTempleteMain()
        {
            string folder = Path.Combine(Application.StartupPath, "Template");
            if (!Directory.Exists(folder))
            {
                return false;
            }
            BaseTemplateManager manager = new BaseTemplateManager(DBConHelper.DbHelper);
            var names = manager.GetList<BaseTemplateEntity>().Select(t => t.Name).ToList();
            foreach (string file in Directory.GetFiles(folder, "*.grf"))
            {
                string name = Path.GetFileNameWithoutExtension(file);
                if (names.Contains(name))
                {
                    continue;
                }
                BaseTemplateEntity entity = new BaseTemplateEntity();
                entity.Name = name;
                entity.FilePath = "\\Template\\" + Path.GetFileName(file);
                entity.Layer = "普通面单";
                entity.Width = "有效";
                entity.CreateUserName = BaseSystemInfo.CurrentUserName;
                manager.Add(entity);
            }
            return true;
        }

        /// <summary>
        /// 同步中转快递单号匹配表
        /// </summary>
        public static bool SyncDRARELORBillMatchMain()
        {
            return ManagerHelper.DeleteAndSaveSyncDRARELORBillMatch() != null;
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            btnSync.Enabled = false;
            lstResult.Items.Clear();
            try
            {
                lstResult.Items.Add("地区：" + (SyncAreaMain() ? "同步完成" : "没有数据"));
                lstResult.Items.Add("模板：" + (SyncTempleteMain() ? "同步完成" : "没有模板"));
                lstResult.Items.Add("单号匹配：" + (SyncDRARELORBillMatchMain() ? "同步完成" : "失败"));
                ManagerHelper.SetSyncTime();
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
            btnSync.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lstResult = new ListBoxControl();
            this.btnSync = new SimpleButton();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.lstResult.Location = new Point(12, 12);
            this.lstResult.Name = "lstResult";
            this.lstResult.Size = new Size(360, 150);
            this.btnSync.Location = new Point(196, 172);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new Size(85, 27);
            this.btnSync.Text = "开始同步";
            this.btnSync.Click += new EventHandler(this.btnSync_Click);
            this.btnClose.Location = new Point(287, 172);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 27);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(384, 211);
            this.Controls.Add(this.lstResult);
            this.Controls.Add(this.btnSync);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmSynchronous";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "基础数据同步";
            this.ResumeLayout(false);
        }
    }
}
