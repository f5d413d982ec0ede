/*
 * Wraps a truck control that needs no line and reports its progress for one site. InitTruckControl
 * stores the site fields, puts the title and site name on screen, initializes the inner control
 * with the feature and assigns the site to it. It then hooks the inner control's task-created and
 * completed events, which set TaskStatus and Completed. GetCurrentTruck and StartLoadTruck forward
 * to the inner control unchanged.
 */
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Services;

namespace DRARELOR.Scan.ClientData.窗体.UserControl
{
    public partial class UCSiteMultiTurckNoNeedLineControl :System.Windows.Forms.UserControl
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
        /// Becomes true when the inner control reports completion. Nothing in this class sets it
        /// back to false.
        /// </summary>
        public bool Completed { get; set; }

        /// <summary>
        /// Set only by the five-argument constructor.
        /// </summary>
        public bool InitalSuccess { get; set; }

        public UCSiteMultiTurckNoNeedLineControl()
        {
            InitializeComponent();
           
        }

        /// <summary>
        /// The result of InitTruckControl is kept in InitalSuccess only here. A direct call returns
        /// the value without storing it.
        /// </summary>
        public UCSiteMultiTurckNoNeedLineControl(string feature, string siteCode, string siteName, string linePort, string title):this()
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
           
            // Unlike the line-based variant, this overload takes no third string argument.
            var rs = this.ucSiteTruckControlInfo.SetSiteToTruck(siteCode, siteName,2);
           
            // The subscriptions come after SetSiteToTruck, so events raised inside that call are
            // not seen. Repeating InitTruckControl adds duplicate handlers.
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
