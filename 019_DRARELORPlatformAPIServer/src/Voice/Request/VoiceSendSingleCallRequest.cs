/*
 * Sends one voice call to a mobile number using a voice code, with optional TTS key-value pairs in
 * TplContent, and takes the untyped NetGatewayResponse as its reply. No property carries a
 * validation attribute, so nothing in this class rejects null fields. TplContent stays null unless
 * the caller assigns a dictionary.
 */
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net.Validators;

namespace DRARELOR.Platform.API.Server.Voice.Request
{
    /// <summary>
    /// 单条语音发送请求对象
    /// </summary>
    public class VoiceSendSingleCallRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "voice.send.singlecall";
        }

        /// <summary>
        /// 用户编码
        /// </summary>
        public string UserCode { get; set; }

        /// <summary>
        /// 手机号码
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 语音接入码
        /// </summary>
        public string VoiceCode { get; set; }

        /// <summary>
        /// TTS动态播报内容参数键值对列表（可选，仅限VoiceCode使用TTS时）
        /// </summary>
        public Dictionary<string, string> TplContent { get; set; }
    }
}
