/*
 * Describes one user account: ID, code, name, the user's site by both ID and code, province and
 * city IDs, an enabled flag, an arrears flag with an account balance, and a message and status
 * pair. Every property is a plain field with no validation and no derived value.
 */
namespace DRARELOR.Scan.Models
{
    public class UserModel
    {
        private int _ID;
        private string _Code;
        private string _Name;
        private int _SiteID;
        /// <summary>
        /// Stored independently of SiteID; nothing here keeps the two pointing at the same site.
        /// </summary>
        private string _SiteCode;
        /// <summary>
        /// Province and city IDs default to 0 when not supplied.
        /// </summary>
        private int _ProvinceID;
        private int _CityID;
        /// <summary>
        /// Defaults to false, so a user left unset reads as disabled.
        /// </summary>
        private bool _Enable;
        /// <summary>
        /// Set on its own rather than derived from Balance, so the two can disagree, for example
        /// false with a negative balance.
        /// </summary>
        private bool _IsArrearage;
        /// <summary>
        /// A decimal, so amounts such as 0.1 are kept exactly; the default is 0.
        /// </summary>
        private decimal _Balance;
        private string _Message;
        /// <summary>
        /// A raw int, paired with Message in the same way as on SiteModel.
        /// </summary>
        private int _Status;

        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }

        public string Code
        {
            get
            {
                return this._Code;
            }
            set
            {
                this._Code = value;
            }
        }

        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }

        public int SiteID
        {
            get
            {
                return this._SiteID;
            }
            set
            {
                this._SiteID = value;
            }
        }

        public string SiteCode
        {
            get
            {
                return this._SiteCode;
            }
            set
            {
                this._SiteCode = value;
            }
        }

        public int ProvinceID
        {
            get
            {
                return this._ProvinceID;
            }
            set
            {
                this._ProvinceID = value;
            }
        }

        public int CityID
        {
            get
            {
                return this._CityID;
            }
            set
            {
                this._CityID = value;
            }
        }

        public bool Enable
        {
            get
            {
                return this._Enable;
            }
            set
            {
                this._Enable = value;
            }
        }

        /// <summary>
        /// 是否欠费
        /// </summary>
        public bool IsArrearage
        {
            get
            {
                return this._IsArrearage;
            }
            set
            {
                this._IsArrearage = value;
            }
        }

        /// <summary>
        /// 扣款账户余额
        /// </summary>
        public decimal Balance
        {
            get
            {
                return this._Balance;
            }
            set
            {
                this._Balance = value;
            }
        }

        public string Message
        {
            get
            {
                return this._Message;
            }
            set
            {
                this._Message = value;
            }
        }

        public int Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                this._Status = value;
            }
        }
    }
}
