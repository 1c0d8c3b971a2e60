/*
 * Builds and checks a request signature: the timestamp, client id and secret are sorted by ordinal
 * comparison, joined and hashed with SHA-1 into uppercase hex. CheckSignature recomputes that
 * value and compares it with the supplied token after uppercasing the token, so the token's letter
 * case does not matter.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace Kingdee.K3.SCM.Core.KDBigData
{
    // 签名工具
    public class SignUtils
    {
        public static bool CheckSignature(string token, string timestamp, string clientId, string secret)
        {
            string result = GetSignature(timestamp, clientId, secret);
            if (result == null) { return false; }
            return result.Equals(token.ToUpper());
        }

        public static string GetSignature(string timestamp, string clientId, string secret)
        {
            string[] strArr = new string[3] { secret, timestamp, clientId };
            // The ordinal sort makes the result independent of which argument is which. With
            // timestamp "9", client id "k" and secret "A", digits sort before uppercase and
            // uppercase before lowercase, so "9Ak" is hashed.
            Array.Sort(strArr, delegate (string a, string b)
            {
                return string.CompareOrdinal(a, b);
            });

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < strArr.Length; i++)
            {
                sb.Append(strArr[i]);
            }
            return EncryptToSHA1(sb.ToString());
        }

        public static string EncryptToSHA1(string str)
        {
            SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();

            Byte[] data = Encoding.UTF8.GetBytes(str);
            Byte[] result = sha1.ComputeHash(data);
            sha1.Clear();
            sha1.Dispose();

            // BitConverter writes uppercase pairs such as "0A-FF"; removing the dashes leaves 40
            // hex characters for the 20-byte SHA-1 digest.
            return BitConverter.ToString(result).Replace("-", "");
        }

        private static string byteToStr(byte[] byteArray)
        {
            string strDigest = "";
            for (int i = 0; i < byteArray.Length; i++)
            {
                strDigest += byteToHexStr(byteArray[i]);
            }
            return strDigest;
        }

        private static string byteToHexStr(byte mByte)
        {
            char[] Digit = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
            char[] tempArr = new char[2];
            int Value = Convert.ToInt32(mByte);
            int temp = MoveByte(Value, 4);
            tempArr[0] = Digit[temp & 0xf];
            tempArr[1] = Digit[mByte & 0xf];
            return new string(tempArr);
        }

        public static int MoveByte(int value, int pos)
        {
            if (value < 0)
            {
                string binaryStr = Convert.ToString(value, 2);
                for (int i = 0; i < pos; i++)
                {
                    binaryStr = "0" + binaryStr.Substring(0, 31);
                }

                return Convert.ToInt32(binaryStr, 2);
            }
            else
            {
                return value >> pos;
            }
        }
    }
}
