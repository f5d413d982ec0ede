using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 选择客户: the site's customers of the customer look-up (CommonValidate.TestPostPageSearchCustomerUser), by code when the
    /// filter is a code, else by name; OK returns the focused one.
    /// </summary>
    public class FrmCustomer : DotNet.WinForm.BaseForm
    {
        private TextEdit FilterEdit;
        private SimpleButton OkButton;
        private GridControl CustomerGrid;
        private GridView CustomerGridView;

        /// <summary>The picked customer (null until OK).</summary>
        public BASECUSTOMEREntity CustomerEntity { get; private set; }

        public string CustCode { get { return CustomerEntity == null ? string.Empty : CustomerEntity.CUSTOMER_CODE; } }
        public string CustName { get { return CustomerEntity == null ? string.Empty : CustomerEntity.CUSTOMER_LINKMAN; } }
        public string Mobil { get { return CustomerEntity == null ? string.Empty : CustomerEntity.CUSTOMER_MOBILE; } }
        public string TelePhone { get { return CustomerEntity == null ? string.Empty : CustomerEntity.CUSTOMER_PHONE; } }
        public string ProvinceName { get { return CustomerEntity == null ? string.Empty : CustomerEntity.CUSTOMER_PROVINCE; } }
        public string CityName { get { return CustomerEntity == null ? string.Empty : CustomerEntity.CUSTOMER_CITY; } }
        public string AreaName { get { return CustomerEntity == null ? string.Empty : CustomerEntity.CUSTOMER_DISTRICT; } }
        public string CustAddress { get { return CustomerEntity == null ? string.Empty : CustomerEntity.CUSTOMER_ADDRESS; } }

        /// <summary>The picked customer as the image-entry form reads it (null until OK).</summary>
        public SelectedCustomer SelectedObject
        {
            get
            {
                return CustomerEntity == null ? null : new SelectedCustomer
                {
                    Name = CustomerEntity.CUSTOMER_NAME, Linkman = CustomerEntity.CUSTOMER_LINKMAN, Mobile = CustomerEntity.CUSTOMER_MOBILE, Phone = CustomerEntity.CUSTOMER_PHONE,
                    Province = CustomerEntity.CUSTOMER_PROVINCE, City = CustomerEntity.CUSTOMER_CITY, District = CustomerEntity.CUSTOMER_DISTRICT, Address = CustomerEntity.CUSTOMER_ADDRESS
                };
            }
        }

        public class SelectedCustomer
        {
            public string Name { get; set; }
            public string Linkman { get; set; }
            public string Mobile { get; set; }
            public string Phone { get; set; }
            public string Province { get; set; }
            public string City { get; set; }
            public string District { get; set; }
            public string Address { get; set; }
        }

        public FrmCustomer()
        {
            this.FilterEdit = new TextEdit { Dock = DockStyle.Top };
            this.OkButton = new SimpleButton { Text = "确定", Dock = DockStyle.Bottom };
            this.CustomerGrid = new GridControl { Dock = DockStyle.Fill };
            this.CustomerGridView = new GridView(this.CustomerGrid);
            this.CustomerGrid.MainView = this.CustomerGridView;
            this.CustomerGridView.OptionsView.ColumnAutoWidth = false; // the customer's many columns at their own width, the look-up's first
            this.FilterEdit.TextChanged += delegate { LoadCustomers(); };
            this.OkButton.Click += new EventHandler(this.OnOkClick);
            this.CustomerGridView.DoubleClick += new EventHandler(this.OnOkClick);
            this.ClientSize = new System.Drawing.Size(720, 420);
            this.Text = "选择客户";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(this.CustomerGrid);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.FilterEdit);
            this.Load += delegate { LoadCustomers(); };
        }

        private void LoadCustomers()
        {
            string text = (FilterEdit.Text ?? string.Empty).Trim();
            bool code = Regex.IsMatch(text, "^[0-9_]+$");
            int count;
            DataTable customers = CommonValidate.TestPostPageSearchCustomerUser(out count, 1, 100, code ? text : null, code ? null : text) ?? new DataTable();
            using (var helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                // the customer table's other columns, which the picked entity reads
                CustomerGrid.DataSource = helper.Fill(customers, "SELECT * FROM BASECUSTOMER WHERE 1 = 0");
            }
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            DataRow row = CustomerGridView.GetFocusedDataRow();
            if (row == null)
            {
                return;
            }
            CustomerEntity = BaseEntity.Create<BASECUSTOMEREntity>(row);
            DialogResult = DialogResult.OK;
        }
    }
}
