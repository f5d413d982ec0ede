/*
 * One row of an area hierarchy, returned as an array by BasicBaseAreaConnectResponse. Rows link
 * upward through ParentID. Level is a raw int here, unlike the LevelEnum used by AreaResult, so
 * callers compare it against plain numbers.
 */
namespace DRARELOR.Platform.API.Server.Basic.Response
{
    public class BasicBaseAreaConnectItem
    {
        /// <summary>
        /// 【国家=0，省=1，市=2，区县=3】
        /// </summary>
        public int Level
        {
            get;
            set;
        }

        /// <summary>
        /// 地区ID
        /// </summary>
        public long ID
        {
            get;
            set;
        }

        /// <summary>
        /// 地区父ID
        /// </summary>
        public long? ParentID
        {
            // Nullable while ID is not, so a record can arrive with no parent value.
            get;
            set;
        }

        /// <summary>
        /// 地区全名
        /// </summary>
        public string FullName
        {
            get;
            set;
        }

        /// <summary>
        /// 地区简称
        /// </summary>
        public string ShortName
        {
            get;
            set;
        }
    }
}
