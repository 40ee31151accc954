using System;

namespace CommonClass
{
    /// <summary>
    /// Decoding of the registration text kept in _SN.ini. The text is hidden from a reader on
    /// purpose, and no decoder ships with this build: every call is refused, and
    /// ConfigFile.ReadSN's own catch reports it.
    /// </summary>
    public class Secret
    {
        public static string MD5Decrypt(string pToDecrypt, string sKey)
        {
            throw new NotSupportedException("The registration text cannot be decoded by this build.");
        }
    }
}
