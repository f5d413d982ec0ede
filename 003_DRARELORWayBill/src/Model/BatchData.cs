namespace DRARELOR.WayBill.Model
{
    ///<summary>
    ///接口对应实体
    ///</summary>
    public class BatchData
    {
        //系统分配appId
        public string AppId { get; set; }
        //时间戳
        public string Time { get; set; }
        //DRARELOR
        public string Company { get; set; }
        //报文创建时间
        public string Operation_time { get; set; }
        //操作人
        public string Operation_user { get; set; }
        //操作人ID
        public string Operation_user_id { get; set; }
        //来源IP
        public string Src_ip { get; set; }
        //虚拟IP{内网IP}
        public string Virtual_ip { get; set; }
        //系统使用方
        public string Source_app { get; set; }
        //接收报文方
        public string Destination_app { get; set; }
        //子系统IP
        public string Dst_ip { get; set; }
        //操作的配置文件名
        public string Conf_name { get; set; }
        //修改类型
        public string Operation_type { get; set; }
        //操作前的内容
        public string Operation_content_old { get; set; }
        //操作后的内容
        public string Operation_content_new { get; set; }
        //操作执行结果
        public string Operation_result { get; set; }
    }
}
