/*
 * Describes one site: its ID, code and name, the parent site ID, a path string, the owning center
 * ID, a message and status pair, and whether car-sign scanning is required. Every value is a plain
 * field with no validation. The only derived value is IsCenter, computed from CenterID on each
 * read.
 */
namespace DRARELOR.Scan.Models
{
    public class SiteModel
    {
        private int _ID;
        private string _Code;
        private string _Name;
        /// <summary>
        /// Links to another site by ID only; no object reference is held, and the value is 0 when
        /// unset.
        /// </summary>
        private int _PID;
        /// <summary>
        /// Stored as given; nothing here parses or splits it.
        /// </summary>
        private string _Path;
        /// <summary>
        /// 所属分拨中心ID
        /// </summary>
        private int _CenterID;
        private string _Message;
        /// <summary>
        /// A raw int with no enum, so its meaning rests on whoever fills it.
        /// </summary>
        private int _Status;
        /// <summary>
        /// Defaults to false, so a site that is never given a value does not require car-sign
        /// scanning.
        /// </summary>
        private bool _CarSignRequired;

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


        /// <summary>
        /// 网点代码
        /// </summary>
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


        /// <summary>
        /// 网点名称
        /// </summary>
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


        /// <summary>
        /// 父网点ID
        /// </summary>
        public int PID
        {
            get
            {
                return this._PID;
            }
            set
            {
                this._PID = value;
            }
        }


        /// <summary>
        /// 网点连接字符串
        /// </summary>
        public string Path
        {
            get
            {
                return this._Path;
            }
            set
            {
                this._Path = value;
            }
        }


        /// <summary>
        /// 所属分拨中心ID
        /// </summary>
        public int CenterID
        {
            get
            {
                return this._CenterID;
            }
            set
            {
                this._CenterID = value;
            }
        }


        /// <summary>
        /// 消息
        /// </summary>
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

        /// <summary>
        /// 状态
        /// </summary>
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

        /// <summary>
        /// 是否需要车签扫描 190517新增
        /// </summary>
        public bool CarSignRequired
        {
            get
            {
                return this._CarSignRequired;
            }
            set
            {
                this._CarSignRequired = value;
            }
        }


        /// <summary>
        /// 是否为分拨中心
        /// </summary>
        public bool IsCenter
        {
            get
            {
                // Any positive CenterID counts, so 5 gives true while 0 or a negative number gives
                // false; with the default of 0, a fresh SiteModel reports false.
                return CenterID > 0;
            }
        }
    }
}
