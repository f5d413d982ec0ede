/*
 * Resolves two service endpoints, the PDA service and the picture cloud upload servlet, from app
 * settings on first read. When a setting is empty, a built-in URL is used instead. Each result is
 * cached in a static field that a setter can override.
 */
using DotNet.Utilities;
using System;

namespace DRARELOR.TruckWeight.Utilities
{
    public class DrarelorInterfaceUrlUtil
    {


        private static string _pdaUrl = String.Empty;
        public static string PdaUrl
        {
            get
            {
                // Configuration is read only while no value has been assigned or loaded.
                if (String.IsNullOrEmpty(_pdaUrl))
                {
                    // Once a value is cached, later changes to the configuration are not picked up
                    // until the property is set to null or empty again.
                    var PdaUrl = ConfigurationHelper.AppSettings("PDA", BaseSystemInfo.EncryptDbConnection);
                    _pdaUrl = String.IsNullOrEmpty(PdaUrl) ? "http://pda.example/handheld.service" : PdaUrl;
                }
                return _pdaUrl;
            }
            set
            {
                _pdaUrl = value;
            }
        }


        private static string _picCloudUrl = String.Empty;
        public static string PicCloudUrl
        {
            get
            {
                // Reads the key "PicCloudUrl1" and follows the same cache-and-fallback rule as
                // PdaUrl.
                if (String.IsNullOrEmpty(_picCloudUrl))
                {
                    var PicCloudUrl = ConfigurationHelper.AppSettings("PicCloudUrl1", BaseSystemInfo.EncryptDbConnection);
                    _picCloudUrl = String.IsNullOrEmpty(PicCloudUrl) ? "http://fs.example/CloudStore/servlet/UploadFile" : PicCloudUrl;
                }
                return _picCloudUrl;
            }
            set
            {
                _picCloudUrl = value;
            }
        }
    }
}
