/*
 * Shows one site's truck-loading state by wrapping an inner truck control. InitTruckControl stores
 * the site code, name, port and title, shows the title and site name, initializes the inner
 * control with the feature and binds the site to it. It then listens for the inner control's
 * task-created and completed events to update TaskStatus and Completed. GetCurrentTruck and
 * StartLoadTruck pass straight through to the inner control.
 */
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Services;

namespace DRARELOR.Scan.ClientData.窗体.UserControl
{
    public partial class UCSiteMultiTurckControl :System.Windows.Forms.UserControl
    {
        public string SortPort { get; set; }
        public string SiteCode { get; set; }
        public string SiteName { get; set; }
        public string Title { get; set; }


        /// <summary>
        /// 站点车辆状态
        /// </summary>
        public TruckTaskEnum TaskStatus { get; set; }
        /// <summary>
        /// Set to true only by the inner control's completion event and never reset in this class.
        /// </summary>
        public bool Completed { get; set; }

        /// <summary>
        /// Stays false when the parameterless constructor is used.
        /// </summary>
        public bool InitalSuccess { get; set; }
        public UCSiteMultiTurckControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor stores the result in InitalSuccess. Calling InitTruckControl
        /// directly returns the result but leaves the property unchanged.
        /// </summary>
        public UCSiteMultiTurckControl(string feature, string siteCode, string siteName, string linePort, string title):this()
        {
            InitalSuccess = InitTruckControl(feature, siteCode, siteName, linePort, title);
        }
        public bool InitTruckControl(string feature, string siteCode, string siteName, string linePort, string title)
        {
            SiteCode = siteCode;
            SiteName = siteName;
            Title = title;
            SortPort = linePort;
            lbPort.Text = title;
            txtNextSite.Text = siteName;
            this.ucSiteTruckControlInfo.InitialationControl(feature);
           
            var rs = this.ucSiteTruckControlInfo.SetSiteToTruck(siteCode, siteName,"",2);
           
            // These handlers are attached only after SetSiteToTruck returns, so they see only
            // later events. Each further call to InitTruckControl attaches another pair.
            this.ucSiteTruckControlInfo.TaskCreatedAction += (task) =>
            {
                this.TaskStatus = TruckTaskEnum.Started;
            };
            this.ucSiteTruckControlInfo.CompletedAction += (batchno) =>
            {
                this.TaskStatus = TruckTaskEnum.Finished;
                this.Completed = true;
            };

            return rs;
        }

        public TruckLoadTaskDTO GetCurrentTruck()
        {
            return ucSiteTruckControlInfo.SetGetCurrentTruck();
        }

        public void StartLoadTruck(DRARELOR.Scan.Models.BillModel model)
        {
            this.ucSiteTruckControlInfo.StartLoadTruck(model);
        }
    }
}
