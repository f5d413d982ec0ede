using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 导出面单图片：每个订单按模板输出一张 PNG(我的文档\ZTOKHPrint\日期\运单号.png)
    /// </summary>
    public class FrmExportNewOrderImage : XtraForm
    {
        private readonly List<DrarelorNewOrderPrintBillEntity> orders;
        private readonly string templatePath;
        private ListBox lstFiles;

        public FrmExportNewOrderImage(List<DrarelorNewOrderPrintBillEntity> orders, string templatePath)
        {
            this.orders = orders ?? new List<DrarelorNewOrderPrintBillEntity>();
            this.templatePath = templatePath;
            this.lstFiles = new ListBox();
            this.lstFiles.Dock = DockStyle.Fill;
            this.Controls.Add(this.lstFiles);
            this.ClientSize = new Size(420, 240);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmExportNewOrderImage";
            this.Text = "导出面单图片";
            this.Load += (s, e) => BuildImage();
        }

        /// <summary>
        /// 生成图片文件，返回文件路径
        /// </summary>
        public List<string> BuildImage()
        {
            List<string> files = new List<string>();
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "ZTOKHPrint", DateTime.Now.ToString("yyyy-MM-dd"));
            Directory.CreateDirectory(folder);
            foreach (DrarelorNewOrderPrintBillEntity order in orders)
            {
                string[] lines =
                {
                    "模板：" + Path.GetFileName(templatePath ?? string.Empty),
                    "运单号：" + order.BILL_CODE + "    大头笔：" + order.BIGPEN,
                    "寄件：" + order.SEND_MAN + " " + order.SEND_PHONE,
                    "      " + order.SEND_PROVINCE + order.SEND_CITY + order.SEND_COUNTY + order.SEND_ADDRESS,
                    "收件：" + order.REC_MAN + " " + order.REC_PHONE,
                    "      " + order.REC_PROVINCE + order.REC_CITY + order.REC_COUNTY + order.REC_ADDRESS,
                    "备注：" + order.REMARK
                };
                string file = Path.Combine(folder, (string.IsNullOrEmpty(order.BILL_CODE) ? DateTime.Now.ToString("HHmmssfff") : order.BILL_CODE) + ".png");
                using (Bitmap bitmap = new Bitmap(600, 30 + lines.Length * 28))
                using (Graphics g = Graphics.FromImage(bitmap))
                using (Font font = new Font(FontFamily.GenericSansSerif, 11f))
                {
                    g.Clear(Color.White);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        g.DrawString(lines[i], font, Brushes.Black, 12, 15 + i * 28);
                    }
                    bitmap.Save(file, ImageFormat.Png);
                }
                files.Add(file);
            }
            if (lstFiles != null)
            {
                lstFiles.Items.Clear();
                files.ForEach(f => lstFiles.Items.Add(f));
            }
            return files;
        }
    }
}
