/*
 * Talks to a single sign-on server and an application server for the channel given to the
 * constructor, which picks the SSO server list and app id for every token call. The SSO base
 * address is chosen from a comma-separated list. Access tokens are requested with RSA-encrypted
 * credentials and the machine MAC address in request headers, and refresh tokens are exchanged for
 * new ones. The MAC address is computed once, when the class is first used, and shared by all
 * instances. Local helpers also decode Base64 text returned by a server and DES-decrypt Base64
 * strings.
 */
using Newtonsoft.Json;
using NewLife;
using NewLife.Log;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.Caching;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models.SSO;

namespace DRARELOR.Scan.ClientData.Services
{
    public class SSOService
    {
        /// <summary>
        /// Key passed to ChannelTools to look up the SSO server list and app id; set only in the
        /// constructor.
        /// </summary>
        private string Channel;

        public static bool StopGetUploadToken = false;

        /// <summary>
        /// 获取mac地址
        /// </summary>
        private static string macAddress = GetMacAddress();

        public SSOService(string channel)
        {
            Channel = channel;
        }
        /// <summary>
        /// Exchanges a refresh token with grant_type REMIND_CONNECT through a GET to
        /// api/remindToken. Returns null when no SSO address is configured or when the request or
        /// parsing throws; otherwise returns the server's model.
        /// </summary>
        public RefreshTokenModel GetRefreshToken(string refreshToken)
        {
            var address = GetSSOAddress();
            if (address.IsNull())
            {
                XTrace.WriteLine("address获取不到值");
                return null;
            }
            var url = string.Format("{0}api/remindToken?refresh_token={1}&client_id={2}&grant_type=REMIND_CONNECT", address, refreshToken, ChannelTools.GetSSOAppId(Channel));

            try
            {
                RefreshTokenModel result = HttpWebRequestHelper.Get<RefreshTokenModel>(url, null, 5000);
                XTrace.WriteLine("GetRefreshToken error=" + result.error + " error_description=" + result.message);
                return result;
            }
            catch (Exception error)
            {
                XTrace.WriteLine(string.Format("登录时接受token异常error={0}", error));

            }
            return null;
        }

        /// <summary>
        /// Uses the channel argument rather than the Channel field. Sends the URL-encoded data as
        /// the base64 query value and treats the reply as Base64 UTF-8 text. A null reply gives an
        /// empty string, and so does any exception, including a reply that is not valid Base64.
        /// </summary>
        public string GetPainInfo(string channel, string data)
        {
            try
            {
                var getPainInfoUrl = ChannelTools.GetUrl(channel) + "sys/NewCommon/DencryptBase64?base64=" + HttpUtility.UrlEncode(data);
                var result = HttpWebRequestHelper.Get(getPainInfoUrl, null, null);
                if (result.IsNotNull())
                {
                    var bytes = Convert.FromBase64String(result);
                    var desResult = Encoding.UTF8.GetString(bytes);
                    return desResult;
                }
            }
            catch (Exception error)
            {
                XTrace.WriteLine(string.Format("GetPainInfo error={0}", error));
            }
            return string.Empty;
        }
        /// <summary>
        /// Password grant: each credential is URL-encoded before joining, so a comma in the user
        /// name (for example "a,b" becomes "a%2cb") cannot be confused with the separator. The
        /// joined text is RSA-encrypted and sent as "param=" plus Base64 in a header, with the MAC
        /// address in two more headers.
        /// </summary>
        public AccessTokenModel GetAccessToken(string userName, string password)
        {
            var ssoUrl = GetSSOAddress();
            if (ssoUrl.IsNull())
            {
                XTrace.WriteLine("address获取不到值");
                return null;
            }
            // Created before the try so that either catch block can fill error_description.
            // Callers therefore get a non-null model for every failure after the address check.
            var result = new AccessTokenModel();
            try
            {
                var address = string.Format("{0}api/token?client_id={1}&grant_type=PASSWORD&", ssoUrl, ChannelTools.GetSSOAppId(Channel));
                string fixedPayload = "param=" + RSAEncrypt(HttpUtility.UrlEncode(userName) + "," + HttpUtility.UrlEncode(password));
                Dictionary<string, string> headerDic = new Dictionary<string, string>();
                headerDic.Add("mac_address", macAddress);
                headerDic.Add("Content-Type", fixedPayload);
                headerDic.Add("Authorization", "mac_address=" + macAddress);
                return HttpWebRequestHelper.Get<AccessTokenModel>(address, headerDic, 5000);
            }
            catch (WebException error)
            {
                // WebException must be caught before the general Exception clause. Both clauses
                // record only the message, so callers read failures from error_description.
                XTrace.WriteLine($"GetAccessToken WebException = {error}");
                result.error_description = error.Message;
            }
            catch (Exception error)
            {
                XTrace.WriteLine($"GetAccessToken error = {error}");
                result.error_description = error.Message;
            }
            return result;
        }

        /// <summary>
        /// Returns an empty string when the channel has no SSO URL, which callers check before
        /// building requests. Callers append "api/..." directly, so each configured address needs
        /// its trailing slash. Several addresses separated by commas are split and handed to
        /// ChannelTools.GetRandomService to pick one.
        /// </summary>
        public string GetSSOAddress()
        {
            var ssourl = ChannelTools.GetSSOServerUrl(Channel);

            if (ssourl.IsNull())
            {
                return string.Empty;
            }

            return ChannelTools.GetRandomService(NewLife.StringHelper.Split(ssourl, ",").ToList());
        }

        /// <summary>
        /// Parses the embedded public key on every call and encrypts the UTF-8 bytes with PKCS#1
        /// v1.5 padding (fOAEP false). Input is limited by key size: with a 2048-bit key at most
        /// 256 - 11 = 245 bytes. Any exception thrown here reaches the caller, and GetAccessToken
        /// catches it.
        /// </summary>
        public static string RSAEncrypt(string content)
        {
            var rsa = CreateRsaProviderFromPublicKey("<RSA_PUBLIC_KEY>".Trim());
            byte[] bytesToEncrypt = Encoding.UTF8.GetBytes(content);
            string encryptedString = Convert.ToBase64String(rsa.Encrypt(bytesToEncrypt, false));
            return encryptedString;
        }

        /// <summary>
        /// Decrypts Base64 text with DESCryptoServiceProvider defaults (CBC mode, PKCS7 padding),
        /// using a fixed key and IV taken as UTF-8 bytes; DES needs both to be 8 bytes. Errors are
        /// rethrown as a new Exception with the same message, and the caught exception's inner
        /// exception is passed on.
        /// </summary>
        public string Decrypt(string textToDecrypt)
        {
            try
            {
                string appDecrypterKey = string.Empty;
                string appDecrypterIv = string.Empty;
                appDecrypterKey = "<DES_KEY>";
                appDecrypterIv = "<DES_IV>";
                byte[] rgbKey = new byte[0];
                // rgbKey holds the IV bytes and key holds the key bytes; they are passed to
                // CreateDecryptor in the order (key, rgbKey).
                rgbKey = Encoding.UTF8.GetBytes(appDecrypterIv);
                byte[] key = new byte[0];
                key = Encoding.UTF8.GetBytes(appDecrypterKey);
                var ret = "";
                MemoryStream mStream = null;
                // Spaces become '+' because query-string decoding turns a Base64 '+' into a space.
                // The array allocated here is replaced by the decoded result on the next line.
                byte[] inputByteArray = new byte[textToDecrypt.Replace(" ", "+").Length];
                inputByteArray = Convert.FromBase64String(textToDecrypt.Replace(" ", "+"));
                using (var dcsp = new DESCryptoServiceProvider())
                {
                    mStream = new MemoryStream();
                    var cStream = new CryptoStream(mStream, dcsp.CreateDecryptor(key, rgbKey), CryptoStreamMode.Write);
                    cStream.Write(inputByteArray, 0, inputByteArray.Length);
                    // Processes the last block and strips padding; without this call the final
                    // bytes would be missing from mStream.
                    cStream.FlushFinalBlock();
                    ret = Encoding.UTF8.GetString(mStream.ToArray());
                }

                return ret;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message, e.InnerException);
            }
        }

        /// <summary>
        /// Returns the first adapter whose description has none of the virtual or VPN markers,
        /// which is Up, and whose address string is 12 characters long and does not start with
        /// "00-". The result joins byte pairs with colons, so "A1B2C3D4E5F6" becomes
        /// "A1:B2:C3:D4:E5:F6". Returns an empty string when no adapter qualifies.
        /// </summary>
        private static string GetMacAddress()
        {
            //获取本机所有的网络接口信息列表
            var nics = NetworkInterface.GetAllNetworkInterfaces();
            foreach (var adapter in nics)
            {
                //虚拟机mac地址的描述会有一些虚拟信息
                var isVM1 = adapter.Description.Contains("Virtual");
                var isVM2 = adapter.Description.Contains("VMware,");
                var isVM3 = adapter.Description.Contains("SSLVPN");
                var isVM4 = adapter.Description.Contains("Windows Adapter V9");
                var isVM5 = adapter.Description.Contains("TAP-Windows Adapter");
                //只取Mac地址描述不为虚拟信息、并且处于连接状态的网卡信息
                if (!isVM1 && !isVM2 && !isVM3 && !isVM4 && !isVM5 && adapter.OperationalStatus == OperationalStatus.Up && !adapter.Description.Contains("VPN"))
                {
                    //获取本机网卡的mac地址，按两位一组用冒号连接后返回
                    var macAdress = adapter.GetPhysicalAddress().ToString();

                    if (!string.IsNullOrEmpty(macAdress) && !macAdress.StartsWith("00-") && macAdress.Length == 12)
                    {
                        List<string> macAddressList = new List<string>();
                        // At each even i the pair ending at i is taken: i=2 gives characters 0-1,
                        // i=4 gives 2-3, and so on up to i=12, which gives 10-11.
                        for (int i = 1; i <= macAdress.Length; i++)
                        {
                            if (i % 2 == 0)
                            {
                                macAddressList.Add(macAdress.Substring(i - 2, 2));
                            }
                        }

                        return string.Join(":", macAddressList);
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 创建RSACryproServiceProvider
        /// </summary>
        /// <param name="publicKeyString">公钥</param>
        /// <returns>RSACryptoServiceProvider</returns>
        private static RSACryptoServiceProvider CreateRsaProviderFromPublicKey(string publicKeyString)
        {
            // Walks a Base64 DER public key by hand and returns null as soon as a tag or header
            // differs from what is expected. seqOid is the fixed 15-byte header that must follow
            // the outer sequence length.
            byte[] seqOid = {
        0x30, 0x0D, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86,
        0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00            };//这是一段固定的asn.1编码后的内容

            byte[] x509Key;
            byte[] seq = new byte[15];

            x509Key = Convert.FromBase64String(publicKeyString);

            var x509Size = x509Key.Length;

            using (MemoryStream mem = new MemoryStream(x509Key))
            {
                using (BinaryReader binr = new BinaryReader(mem))
                {
                    ushort tempShort = 0;
                    byte temp = 0;

                    int length = 0;
                    // ReadUInt16 is little-endian, so the bytes 0x30 0x81 read as 0x8130: a
                    // sequence tag whose length takes one more byte. With 0x82 the length takes
                    // two bytes, and those length bytes are skipped.
                    tempShort = binr.ReadUInt16();
                    if (tempShort == 0x8130)
                    {
                        binr.ReadByte();
                    }
                    else if (tempShort == 0x8230)
                    {
                        binr.ReadInt16();
                    }
                    else
                    {
                        return null;
                    }

                    seq = binr.ReadBytes(15);

                    if (!CompareBytearrays(seq, seqOid))//比较asn.1结构头是否是想要的内容
                    {
                        return null;
                    }

                    // Same pattern for the bit string tag 0x03. After it comes a single byte that
                    // must be zero before the inner sequence starts.
                    tempShort = binr.ReadUInt16();
                    if (tempShort == 0x8103)
                    {
                        binr.ReadByte();
                    }
                    else if (tempShort == 0x8203)
                    {
                        binr.ReadInt16();
                    }
                    else
                    {
                        return null;
                    }

                    temp = binr.ReadByte();
                    if (temp != 0x00)
                    {
                        return null;
                    }

                    tempShort = binr.ReadUInt16();
                    if (tempShort == 0x8130)
                    {
                        binr.ReadByte();
                    }
                    else if (tempShort == 0x8230)
                    {
                        binr.ReadInt16();
                    }
                    else
                    {
                        return null;
                    }

                    // Integer tag 0x02 for the modulus. For example, the bytes 0x02 0x82 0x01 0x01
                    // give highByte 1 and lowByte 1, so modint {1,1,0,0} yields 257.
                    tempShort = binr.ReadUInt16();
                    byte lowByte = 0x00;
                    byte highByte = 0x00;

                    if (tempShort == 0x8102)//表示读取一字节
                    {
                        lowByte = binr.ReadByte();  // 读取一个字节
                    }
                    else if (tempShort == 0x8202)//读取两字节
                    {
                        highByte = binr.ReadByte();
                        lowByte = binr.ReadByte();
                    }
                    else
                    {
                        return null;
                    }
                    byte[] modint = { lowByte, highByte, 0x00, 0x00 };   //reverse byte order since asn.1 key uses big endian order
                    int modsize = BitConverter.ToInt32(modint, 0);


                    // A leading zero keeps the DER integer positive and is not part of the
                    // modulus; in the example above, 257 drops to 256 bytes.
                    if (binr.PeekChar() == 0x00)
                    {
                        binr.ReadByte(); //skip this null byte
                        modsize -= 1;
                    }
                    byte[] modulus = binr.ReadBytes(modsize);

                    // The exponent's length is read as a single byte, so 0x02 0x03 is followed by
                    // 3 exponent bytes.
                    if (binr.ReadByte() != 0x02)
                    {  // expect an Integer for the exponent data
                        return null;
                    }
                    int expbytes = (int)binr.ReadByte(); // should only need one byte for actual exponent data
                    byte[] exponent = binr.ReadBytes(expbytes);

                    // Only the modulus and exponent are imported, so this provider can encrypt but
                    // cannot decrypt.
                    var rsa = new RSACryptoServiceProvider();
                    rsa.ImportParameters(new RSAParameters()
                    {
                        Modulus = modulus,
                        Exponent = exponent
                    });

                    return rsa;
                }
            }
        }

        /// <summary>
        /// 比较两个数组内容
        /// </summary>
        /// <param name="left">第一个数组</param>
        /// <param name="right">第二个数组</param>
        /// <returns>内容相同时返回true</returns>

        private static bool CompareBytearrays(byte[] left, byte[] right)
        {
            // Checking lengths first keeps right[i] in range during the loop.
            if (left.Length != right.Length)
                return false;

            var i = 0;
            foreach (byte c in left)
            {
                if (c != right[i])
                    return false;

                i++;
            }

            return true;
        }
    }
}
