/*
 * Reversible text scrambling. EncryptText expands each UTF-16 big-endian byte into three bytes and
 * repacks them as characters. DecryptText takes the middle byte of every triple and decodes the
 * bytes back to text. Null, empty or whitespace input is returned unchanged by both methods.
 */
using Kingdee.BOS.Util;
using System;
using System.Linq;
using System.Text;

namespace Kingdee.K3.SCM.Core.Utils
{
   public class PwdUtils
    {
        public static string EncryptText(string proclaimText)
        {
            if (ObjectUtils.IsNullOrEmptyOrWhiteSpace(proclaimText))
            {
                return proclaimText;
            }
            char[] fourBytes = new char[] { 'K', 'E', 'Y', '_', 'P', 'L', 'A', 'C', 'E', 'H', 'O', 'L', 'D', 'E', 'R' };
            byte[] plainByteArray = Encoding.BigEndianUnicode.GetBytes(proclaimText);
            int plainByteLength = plainByteArray.Length;
            // Each plain byte becomes a triple: a key byte taken by cycling through the character
            // array, the plain byte itself, and the AND of the two with only the high four bits
            // kept.
            byte[] cipherBytes = new byte[plainByteLength * 3];
            for (int i = 0; i < plainByteLength; i++)
            {
                byte byt = plainByteArray[i];
                byte b1 = Convert.ToByte(fourBytes[i % fourBytes.Length]);
                cipherBytes[i * 3] = b1;
                cipherBytes[i * 3 + 1] = byt;
                cipherBytes[i * 3 + 2] = Convert.ToByte(b1 & byt & 0xf0);
            }
            // UTF-16 always gives an even byte count, so the 3n-byte buffer splits into whole
            // pairs. One input character gives 2 bytes, then 6 cipher bytes, then 3 output
            // characters.
            string result = new string(Enumerable.Range(0, cipherBytes.Length / 2).Select(i => (char)(cipherBytes[i * 2] << 8 | cipherBytes[i * 2 + 1])).ToArray());
            return result;
        }

        public static String DecryptText(string proclaimText)
        {
            if (ObjectUtils.IsNullOrEmptyOrWhiteSpace(proclaimText))
            {
                return proclaimText;
            }
            byte[] cipherBytes = proclaimText.SelectMany(c => new[] { (byte)(c >> 8), (byte)c }).ToArray();
            int cipherLength = cipherBytes.Length;

            // The byte at offset 1 of every triple is the original. Three characters give 6 bytes
            // and 2 plain bytes, which decode to one character.
            int plainLength = cipherLength / 3;
            byte[] plainBytes = new byte[plainLength];
            for (int index = 0; index < plainLength; index++)
            {
                if (cipherLength >= (index * 3 + 1))
                {
                    byte b = cipherBytes[index * 3 + 1];
                    plainBytes[index] = b;
                }
                else
                {
                    plainBytes[index] = 0;
                }
            }
            string desStr = Encoding.BigEndianUnicode.GetString(plainBytes, 0, plainBytes.Length);
            return desStr;
        }
    }
}
