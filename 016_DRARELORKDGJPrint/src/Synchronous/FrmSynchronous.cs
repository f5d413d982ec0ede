using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJUtil;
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
        /// 服务端发布的基础数据(地区、快递公司与模板)，每行为字段名-值
        /// </summary>
        private static List<Dictionary<string, string>> GetServerRows(string action)
        {
            var result = new HttpUtil().HttpGetStringSync<StandardResult<Dictionary<string, string>>>(BaseSystemInfo.WebApiUrl + "api/KDGJ/" + action, null);
            return result != null && result.status && result.data != null ? result.data : new List<Dictionary<string, string>>();
        }

        /// <summary>
        /// 同步地区：服务端发布的地区写入本地地区表，再重新读取
        /// </summary>
        public static bool SyncAreaMain()
        {
            string[] columns = { "Id", "ParentId", "Code", "FullName", "ShortName", "Layer", "SimpleSpelling", "Enabled", "DeletionStateCode", "SortCode" };
            string sql = string.Format("INSERT OR REPLACE INTO BaseArea ({0}) VALUES (@{1})", string.Join(", ", columns), string.Join(", @", columns));
            foreach (Dictionary<string, string> area in GetServerRows("GetBaseArea"))
            {
                DBConHelper.DbHelper.ExecuteNonQuery(sql, DBConHelper.DbHelper.MakeParameters(columns.Select(c => new KeyValuePair<string, object>(c, area.ContainsKey(c) ? area[c] : null))));
            }
            HttpRuntime.Cache.Remove("AreaDt");
            return AreaBiz.GetArea().Rows.Count > 0;
        }

        /// <summary>
        /// 服务端发布的模板：模板文件存入 Template 目录，快递公司与模板登记到本地表(按名称，已有的更新)
        /// </summary>
        private static void SyncServerTemplates(BaseTemplateManager manager)
        {
            BaseExpressManager expressManager = new BaseExpressManager(DBConHelper.DbHelper);
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Template"));
            foreach (Dictionary<string, string> row in GetServerRows("GetBaseTemplate"))
            {
                File.WriteAllText(Path.Combine(Application.StartupPath, "Template", row["FileName"]), row["Content"]);
                BaseExpressEntity express = expressManager.GetList<BaseExpressEntity>(0, null).FirstOrDefault(x => x.Name == row["ExpressName"]);
                if (express == null && !string.IsNullOrEmpty(row["ExpressName"]))
                {
                    express = new BaseExpressEntity { Name = row["ExpressName"], ShortName = row["ExpressShortName"], CreateOn = DateTime.Now, CreateUserName = BaseSystemInfo.CurrentUserName };
                    expressManager.Add(express, true);
                    express = expressManager.GetList<BaseExpressEntity>(0, null).First(x => x.Name == row["ExpressName"]);
                }
                BaseTemplateEntity entity = manager.GetList<BaseTemplateEntity>(0, null).FirstOrDefault(t => t.Name == row["Name"]) ?? new BaseTemplateEntity { CreateOn = DateTime.Now, CreateUserName = BaseSystemInfo.CurrentUserName };
                entity.Name = row["Name"];
                entity.BillType = row["BillType"];
                entity.Status = "有效";
                entity.FilePath = "\\Template\\" + row["FileName"];
                entity.ExpressId = express == null ? null : Convert.ToString(express.Id);
                if (entity.Id == null)
                {
                    manager.Add(entity);
                }
                else
                {
                    manager.Update(entity);
                }
            }
        }

        /// <summary>
        /// 同步模板：服务端发布的模板与快递公司，再把 Template 目录下其余的 .grf 模板登记到模板表
        /// </summary>
        public static bool SyncTempleteMain()
        {
            string folder = Path.Combine(Application.StartupPath, "Template");
            BaseTemplateManager manager = new BaseTemplateManager(DBConHelper.DbHelper);
            SyncServerTemplates(manager);
            var templates = manager.GetList<BaseTemplateEntity>();
            var names = templates.Select(t => t.Name).Concat(templates.Select(t => Path.GetFileNameWithoutExtension((t.FilePath ?? "").Replace('\\', '/')))).ToList();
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
                entity.BillType = "普通面单";
                entity.Status = "有效";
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
