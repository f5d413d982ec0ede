using System;
using System.Data;
using System.Windows.Forms;

namespace DRARELOR.Calculator
{
    /// <summary>
    /// 计算器（FrmRibbonMain 的“计算器”按钮打开）：输入算式，按“=”或回车得出结果。
    /// </summary>
    public class MainForm : Form
    {
        private TextBox txtExpression;
        private Button btnEquals;

        public MainForm()
        {
            this.txtExpression = new TextBox();
            this.btnEquals = new Button();
            this.SuspendLayout();
            this.txtExpression.Location = new System.Drawing.Point(12, 12);
            this.txtExpression.Name = "txtExpression";
            this.txtExpression.Size = new System.Drawing.Size(200, 21);
            this.txtExpression.KeyDown += new KeyEventHandler(this.txtExpression_KeyDown);
            this.btnEquals.Location = new System.Drawing.Point(218, 11);
            this.btnEquals.Name = "btnEquals";
            this.btnEquals.Size = new System.Drawing.Size(40, 23);
            this.btnEquals.Text = "=";
            this.btnEquals.Click += new EventHandler(this.btnEquals_Click);
            this.ClientSize = new System.Drawing.Size(270, 46);
            this.Controls.Add(this.txtExpression);
            this.Controls.Add(this.btnEquals);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "计算器";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 计算算式（+ - * / 与括号）
        /// </summary>
        public static string Calculate(string expression)
        {
            return Convert.ToString(new DataTable().Compute(expression, null));
        }

        private void btnEquals_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtExpression.Text = Calculate(this.txtExpression.Text);
            }
            catch (Exception)
            {
                this.txtExpression.Text = "错误";
            }
            this.txtExpression.SelectAll();
        }

        private void txtExpression_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnEquals_Click(sender, e);
            }
        }
    }
}
