// Stand-in for DotNet.Utilities.EncryptionHelper, written from this code's calls: the encrypted form of a
// password kept in the session (SecretUtil's cipher).

namespace DotNet.Utilities
{
    public static class EncryptionHelper
    {
        public static string Encrypt(string text)
        {
            return SecretUtil.Encrypt(text);
        }
    }
}
