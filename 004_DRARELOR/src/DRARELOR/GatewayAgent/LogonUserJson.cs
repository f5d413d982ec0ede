/*
 * Data object for the logged-in user's profile JSON. JsonProperty binds the keys avatar, fullname,
 * node_name, dept_name and mood_message. Renaming a C# property leaves the JSON format unchanged,
 * but editing an attribute string changes which key is read.
 */
using Newtonsoft.Json;

namespace DRARELOR.GatewayAgent
{
    /// <summary>
    /// 登陆用户信息
    /// </summary>
    public class LogonUserJson
    {
        /// <summary>
        /// 头像
        /// </summary>
        [JsonProperty("avatar")]
        public string Avatar
        {
            get; 
            set;
        }
        /// <summary>
        /// 姓名
        /// </summary>
        [JsonProperty("fullname")]
        public string RealName
        {
            get;
            set;
        }
        /// <summary>
        /// 岗位
        /// </summary>
        [JsonProperty("node_name")]
        public string NodeName
        {
            get;
            set;
        }
        /// <summary>
        /// 部门
        /// </summary>
        [JsonProperty("dept_name")]
        public string Department
        {
            get;
            set;
        }
        /// <summary>
        /// 签名
        /// </summary>
        [JsonProperty("mood_message")]
        public string MoodMessage
        {
            get;
            set;
        }
    }
}
