/*
 * Describes a device by asset code, bind state and client ID. The class is also its own
 * IEqualityComparer, so a DeviceInfoVO instance can be passed to calls such as Distinct.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace DRARELOR.Scan.ClientData.Models.Device {
    public class DeviceInfoVO : IEqualityComparer<DeviceInfoVO> {
        // 资产编号
        public string assetCode {
            get;
            set;
        }
        // 是否已绑定客户端
        public int bindClient {
            get;
            set;
        }
        // 客户端ID
        public string deviceCode {
            get;
            set;
        }

        /// <summary>
        /// Only deviceCode is compared, ignoring case, so "AB1" and "ab1" match even when assetCode
        /// differs.
        /// </summary>
        public bool Equals(DeviceInfoVO x, DeviceInfoVO y) {
            if (x.deviceCode.Equals(y.deviceCode,StringComparison.OrdinalIgnoreCase)){
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the same case-insensitive comparer as Equals, so matching items get equal hashes.
        /// </summary>
        public int GetHashCode(DeviceInfoVO obj) {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(obj.deviceCode);
        }
    }
}
