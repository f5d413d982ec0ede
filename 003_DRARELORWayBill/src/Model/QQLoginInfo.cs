/*
 * Bundles the uin, name and key given to the constructor with a Head property, a web-forms Image
 * control that starts unset.
 */
using System.Web.UI.WebControls;

namespace DRARELOR.WayBill.Model
{
    public class QQLoginInfo
    {
        public QQLoginInfo(string uin, string name, string key)
        {
            this.Uin = uin;
            this.Name = name;
            this.Key = key;
        }

        public string Uin { get; set; }

        public string Name { get; set; }

        public string Key { get; set; }

        public Image Head { get; set; }
    }
}
