using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace DRARELOR.KDGJPrint.CommonModule.UserControl
{
	public class PageCtrl : XtraUserControl
	{
		private int recordCount;

		private int pageSize;

		private int pageIndex;

		private int pageCount;

		private IContainer components = null;

		private LabelControl lblInfo;

		private ComboBoxEdit cbmPageSize;

		private DataNavigator dataNavigator;

		private PanelControl panelControl;

		[Browsable(true), Description("自定义事件 当前页改变事件")]
		public event EventHandler CurrentPageChange;

		[Browsable(true), Description("数据总行数")]
		public int RecordCount
		{
			get
			{
				return this.recordCount;
			}
			set
			{
				this.SetButtonState(1);
				this.recordCount = value;
			}
		}

		[Browsable(true), Description("每页显示的数据行数")]
		public int PageSize
		{
			get
			{
				string text = this.cbmPageSize.SelectedItem.ToString();
				if (text == "")
				{
					text = "0";
				}
				int size = Convert.ToInt32(text);
				if (size != this.pageSize)
				{
					this.pageSize = size;
				}
				return this.pageSize;
			}
			set
			{
				this.cbmPageSize.SelectedItem = value.ToString();
				this.pageSize = value;
			}
		}

		[Browsable(true), Description("当前页")]
		public int PageIndex
		{
			get
			{
				return this.pageIndex;
			}
			set
			{
				this.pageIndex = value;
			}
		}

		[Browsable(true), Description("总页数")]
		public int PageCount
		{
			get
			{
				if (this.pageSize != 0)
				{
					this.pageCount = this.CalculatePageCount();
				}
				return this.pageCount;
			}
		}

		private int CalculatePageCount()
		{
			if (this.PageSize == 0)
			{
				return 0;
			}
			if (this.RecordCount % this.PageSize == 0)
			{
				return this.RecordCount / this.PageSize;
			}
			return this.RecordCount / this.PageSize + 1;
		}

		private void SetButtonState(int state)
		{
			bool backEnabled = state == 1 || state == 4;
			bool forwardEnabled = state == 1 || state == 3;
			this.dataNavigator.Buttons.CustomButtons[0].Enabled = backEnabled;
			this.dataNavigator.Buttons.CustomButtons[1].Enabled = backEnabled;
			this.dataNavigator.Buttons.CustomButtons[2].Enabled = forwardEnabled;
			this.dataNavigator.Buttons.CustomButtons[3].Enabled = forwardEnabled;
		}

		private void RefreshPager(bool raiseEvent)
		{
			if (raiseEvent && this.CurrentPageChange != null)
			{
				this.CurrentPageChange(this, null);
			}
			this.SetButtonState(1);
			if (this.PageCount <= 1)
			{
				this.SetButtonState(2);
			}
			else if (this.PageIndex <= 1)
			{
				this.SetButtonState(3);
			}
			else if (this.PageIndex >= this.PageCount)
			{
				this.SetButtonState(4);
			}
		}

		private void BeginUpdateInfo()
		{
			if (base.Created)
			{
				base.BeginInvoke(new MethodInvoker(this.UpdateInfoText));
			}
		}

		private void ApplyRecordCount(int count)
		{
			this.recordCount = count;
			this.RefreshPager(false);
			this.BeginUpdateInfo();
		}

		public void SetPageCtrl(int pageIndex_, int recordCount_, int pageSize_)
		{
			this.PageIndex = pageIndex_;
			this.RecordCount = recordCount_;
			this.PageSize = pageSize_;
			this.ApplyRecordCount(recordCount_);
		}

		public void SetPageCtrl(int pageIndex_, int recordCount_)
		{
			this.PageIndex = pageIndex_;
			this.RecordCount = recordCount_;
			this.ApplyRecordCount(recordCount_);
		}

		public PageCtrl()
		{
			this.recordCount = 0;
			this.pageSize = 5001;
			this.pageIndex = 1;
			this.pageCount = 0;
			this.components = null;
			this.InitializeComponent();
		}

		private void DataNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
		{
			this.HandleButton("ButtonClick", e.Button);
		}

		private void HandleButton(string action, NavigatorButtonBase button)
		{
			string text = button.Tag.ToString();
			if (text == "首页")
			{
				this.MoveFirst();
			}
			else if (text == "上一页")
			{
				this.MovePrevious();
			}
			else if (text == "下一页")
			{
				this.MoveNext();
			}
			else if (text == "末页")
			{
				this.MoveLast();
			}
			this.RefreshPager(true);
		}

		private void MoveFirst()
		{
			this.pageIndex = 1;
		}

		private void MovePrevious()
		{
			this.pageIndex = Math.Max(1, this.pageIndex - 1);
		}

		private void MoveNext()
		{
			this.pageIndex = Math.Min(this.PageCount, this.pageIndex + 1);
		}

		private void MoveLast()
		{
			this.pageIndex = this.PageCount;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblInfo = new LabelControl();
			this.cbmPageSize = new ComboBoxEdit();
			this.dataNavigator = new DataNavigator();
			this.panelControl = new PanelControl();
			this.cbmPageSize.Properties.BeginInit();
			((ISupportInitialize)this.panelControl).BeginInit();
			this.panelControl.SuspendLayout();
			base.SuspendLayout();
			this.lblInfo.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
			this.lblInfo.AutoSizeMode = LabelAutoSizeMode.None;
			this.lblInfo.Location = new Point(248, 2);
			this.lblInfo.Name = "labelControl1";
			this.lblInfo.Size = new Size(221, 21);
			this.lblInfo.TabIndex = 1;
			this.lblInfo.Text = "";
			this.cbmPageSize.EditValue = "500";
			this.cbmPageSize.Location = new Point(5, 2);
			this.cbmPageSize.Name = "cbm_PageSize";
			this.cbmPageSize.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.cbmPageSize.Properties.Items.AddRange(new object[]
			{
				"100",
				"200",
				"500"
			});
			this.cbmPageSize.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			this.cbmPageSize.Size = new Size(49, 20);
			this.cbmPageSize.TabIndex = 2;
			this.dataNavigator.Buttons.Append.Visible = false;
			this.dataNavigator.Buttons.CancelEdit.Visible = false;
			this.dataNavigator.Buttons.EndEdit.Visible = false;
			this.dataNavigator.Buttons.First.Visible = false;
			this.dataNavigator.Buttons.Last.Visible = false;
			this.dataNavigator.Buttons.Next.Visible = false;
			this.dataNavigator.Buttons.NextPage.Visible = false;
			this.dataNavigator.Buttons.Prev.Visible = false;
			this.dataNavigator.Buttons.PrevPage.Visible = false;
			this.dataNavigator.Buttons.Remove.Visible = false;
			this.dataNavigator.CustomButtons.AddRange(new NavigatorCustomButton[]
			{
				new NavigatorCustomButton(-1, 0, true, true, "", "首页"),
				new NavigatorCustomButton(-1, 1, true, true, "", "上一页"),
				new NavigatorCustomButton(-1, 4, true, true, "", "下一页"),
				new NavigatorCustomButton(-1, 5, true, true, "", "末页")
			});
			this.dataNavigator.Location = new Point(70, 2);
			this.dataNavigator.Name = "dataNavigator1";
			this.dataNavigator.Size = new Size(150, 20);
			this.dataNavigator.TabIndex = 0;
			this.dataNavigator.Text = "";
			this.dataNavigator.ButtonClick += new NavigatorButtonClickEventHandler(this.DataNavigator_ButtonClick);
			this.panelControl.BorderStyle = BorderStyles.NoBorder;
			this.panelControl.Controls.Add(this.dataNavigator);
			this.panelControl.Controls.Add(this.cbmPageSize);
			this.panelControl.Location = new Point(3, 0);
			this.panelControl.Name = "panelControl1";
			this.panelControl.Size = new Size(239, 24);
			this.panelControl.TabIndex = 3;
			base.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this.panelControl);
			base.Controls.Add(this.lblInfo);
			base.Name = "PageCtrl";
			base.Size = new Size(600, 24);
			this.cbmPageSize.Properties.EndInit();
			((ISupportInitialize)this.panelControl).EndInit();
			this.panelControl.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		private void UpdateInfoText()
		{
			try
			{
				if (!base.DesignMode)
				{
					this.lblInfo.Text = string.Concat(new object[]
					{
						"总行数：",
						this.RecordCount,
						"      当前页：",
						this.PageIndex,
						"/",
						this.PageCount,
						"    "
					});
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
