using System;
using System.Collections;
using System.IO;
namespace School_BLL
{
    //-------------------------------------一套简易的MD5函数库--------------------//
    /// <summary>
    /// A C# implementation of .Net Cryptography for MD5 Message Digest algorithm.
    /// </summary>
    /// <example>
    /// <code>
    /// using System;
    /// using School_BLL;
    /// public class Test_SkyMD5
    /// {
    ///  static void Main ()
    ///  {
    ///    // this example shows how to use SkyMD5 class to compute hash from string.
    ///    string msg = "this is a test string.";
    ///    string md5String = SkyMD5.MDString(msg);
    ///    Console.WriteLine("The string for \"{0}\" is {1}.", msg, md5String);
    ///    // this example shows how to use SkyMD5 class to compute hash from a file.
    ///    string fileName = "test.dat";
    ///    string md5File = SkyMD5.MDFile(fileName);
    ///    Console.WriteLine("The MD5 for file \"{0}\" is {1}.", fileName, md5File);
    ///  }
    /// }
    /// </code>
    /// </example>
    public class SkyMD5
    {
        #region Constraint
        // Define the right shift bits for each type computing.
        const int S11 = 7;
        /// <summary>
        /// Each round uses four rotate amounts in a fixed cycle; S1x go with FF, S2x with GG, S3x
        /// with HH and S4x with II, and swapping any of them changes every digest.
        /// </summary>
        const int S12 = 12;
        const int S13 = 17;
        const int S14 = 22;
        const int S21 = 5;
        const int S22 = 9;
        const int S23 = 14;
        const int S24 = 20;
        const int S31 = 4;
        const int S32 = 11;
        const int S33 = 16;
        const int S34 = 23;
        const int S41 = 6;
        const int S42 = 10;
        const int S43 = 15;
        const int S44 = 21;
        #endregion

        #region 各种计算过程
        // This is the basical four computing process.
        // All these functions worked in a same way with 
        // different algorithm.
        private static uint F(uint x, uint y, uint z)
        {
            // F picks y where a bit of x is 1 and z where it is 0.
            return (x & y) | ((~x) & z);
        }
        private static uint G(uint x, uint y, uint z)
        {
            // G is the same selector as F, but with z as the choosing word.
            return (x & z) | (y & (~z));
        }
        private static uint H(uint x, uint y, uint z)
        {
            return x ^ y ^ z;
        }
        private static uint I(uint x, uint y, uint z)
        {
            return y ^ (x | (~z));
        }
        #endregion

        #region 各种数据链接
        // This is a function implemented FF,GG,HH and II transformation process.
        private static void FF(ref uint a, uint b, uint c, uint d, uint x, int s, uint ac)
        {
            // Use F(b,c,d) finished the complex algorithm as below then
            // move a circle left to s bit.
            a = a + F(b, c, d) + x + ac;
            // Rotate left by s; s is always between 4 and 23 here, so neither shift count reaches
            // 0 or 32.
            a = (a << s) | (a >> (32 - s));

            // Adding b after the rotate keeps each step tied to the previous register value; the
            // order add, rotate, add is fixed by MD5.
            a = a + b;
        }
        private static void GG(ref uint a, uint b, uint c, uint d, uint x, int s, uint ac)
        {
            a = a + G(b, c, d) + x + ac;
            a = (a << s) | (a >> (32 - s));
            a = a + b;
        }
        private static void HH(ref uint a, uint b, uint c, uint d, uint x, int s, uint ac)
        {
            a = a + H(b, c, d) + x + ac;
            a = (a << s) | (a >> (32 - s));
            a = a + b;
        }
        private static void II(ref uint a, uint b, uint c, uint d, uint x, int s, uint ac)
        {
            a = a + I(b, c, d) + x + ac;
            a = (a << s) | (a >> (32 - s));
            a = a + b;
        }
        #endregion




        // These are the registers storing the hash value
        // at each computing.
        [ThreadStatic]
        private static uint A0, B0, C0, D0;





        // This function init the A B C D cursor for computing.
        private static void Init()
        {
            // We use "segments" as the online poeple's telling
            // At this moment, we have a good effect running on
            // the little indian platform. But we dont know if
            // it will also work on a big endian platform.
            A0 = 0x67452301;
            // These four initial words must be set again before every hash, since Compute adds
            // into them in place.
            B0 = 0xefcdab89;
            C0 = 0x98badcfe;
            D0 = 0x10325476;
        }
        // This function prepared the 512-bit bytes group for
        // MD5 computing.
        private static uint[] PrepareBytes(byte[] input)
        {
            // Tc counts only the zero bytes that follow the 0x80 marker byte.
            int Tc;        // This is the 1's number needed padding
            int padding = 1;   //default is 1 , if less than 56 should be 0;
            int totalCount;  // This is the length of all needed bytes.
            int inputLen = input.Length;

            // Count the padding number.
            int inputMod = inputLen % 64;
            // The padded data must end 8 bytes short of a 64-byte boundary before the length goes
            // in. For a 3-byte input, inputMod = 3, Tc = 52 and totalCount = 64: 3 + 1 + 52 + 8 =
            // 64.
            if (inputMod < 56)
            {
                Tc = 55 - inputMod;
                totalCount = inputLen - inputMod + 64;
            }
            else if (inputMod == 56)
            {
                // With inputMod 56 the 0x80 byte and 63 zero bytes fill one more block before the
                // 8 length bytes: 56 + 1 + 63 + 8 = 128.
                Tc = 63;
                totalCount = inputLen + 72;
            }
            else
            {
                // For inputMod from 57 to 63 the padding spills into one more block. For inputMod
                // 60: Tc = 59 and 60 + 1 + 59 + 8 = 128 = totalCount.
                Tc = 64 - inputMod + 55;
                totalCount = inputLen + 64 - inputMod + 64;
            }

            // Formatting the original data to a MD5 standard array.
            ArrayList rs = new ArrayList(input);
            if (padding == 1)
                rs.Add((byte)0x80);
            for (int i = 0; i < Tc; i++)
                rs.Add((byte)0x00);

            // The length goes in as a bit count, written low byte first as 8 bytes.
            ulong len = (ulong)inputLen * 8;

            byte len0 = (byte)(len & 0xff);
            byte len1 = (byte)((len >> 8) & 0xff);
            byte len2 = (byte)((len >> 16) & 0xff);
            byte len3 = (byte)((len >> 24) & 0xff);
            byte len4 = (byte)((len >> 32) & 0xff);
            byte len5 = (byte)((len >> 40) & 0xff);
            byte len6 = (byte)((len >> 48) & 0xff);
            byte len7 = (byte)((len >> 56) & 0xff);

            rs.Add(len0);
            rs.Add(len1);
            rs.Add(len2);
            rs.Add(len3);
            rs.Add(len4);
            rs.Add(len5);
            rs.Add(len6);
            rs.Add(len7);

            //converse to uint array.
            byte[] rsBuffer = (byte[])rs.ToArray(typeof(byte));
            // totalCount is a multiple of 64 in every branch, so the table always holds whole
            // 16-word blocks.
            uint[] rsTable = new uint[totalCount / 4];
            for (long i = 0, j = 0; i < totalCount; j++, i += 4)
            {
                // Every four bytes become one word with the first byte as the lowest byte
                // (little-endian), whatever the byte order of the platform.
                rsTable[j] = (uint)(
                            (uint)rsBuffer[i] |
                         (uint)(rsBuffer[i + 1] << 8) |
                        ((uint)rsBuffer[i + 2] << 16) |
                         (uint)(rsBuffer[i + 3] << 24));
            }
            return rsTable;
        }

        // This function compute the hash value of the input array
        private static uint[] Compute(uint[] input)
        {
            // Each 16-word block starts from the chained state A0..D0, and each block's result is
            // added back into that state afterwards.
            uint AA, BB, CC, DD;
            for (int i = 0; i < input.Length; i += 16)
            {
                AA = A0; BB = B0; CC = C0; DD = D0;
                FF(ref AA, BB, CC, DD, input[i + 0], S11, 0xd76aa478);
                FF(ref DD, AA, BB, CC, input[i + 1], S12, 3905402710);
                FF(ref CC, DD, AA, BB, input[i + 2], S13, 606105819);
                FF(ref BB, CC, DD, AA, input[i + 3], S14, 3250441966);
                FF(ref AA, BB, CC, DD, input[i + 4], S11, 4118548399);
                FF(ref DD, AA, BB, CC, input[i + 5], S12, 1200080426);
                FF(ref CC, DD, AA, BB, input[i + 6], S13, 2821735955);
                FF(ref BB, CC, DD, AA, input[i + 7], S14, 4249261313);
                FF(ref AA, BB, CC, DD, input[i + 8], S11, 1770035416);
                FF(ref DD, AA, BB, CC, input[i + 9], S12, 2336552879);
                FF(ref CC, DD, AA, BB, input[i + 10], S13, 4294925233);
                FF(ref BB, CC, DD, AA, input[i + 11], S14, 2304563134);
                FF(ref AA, BB, CC, DD, input[i + 12], S11, 1804603682);
                FF(ref DD, AA, BB, CC, input[i + 13], S12, 4254626195);
                FF(ref CC, DD, AA, BB, input[i + 14], S13, 2792965006);
                FF(ref BB, CC, DD, AA, input[i + 15], S14, 1236535329);

                GG(ref AA, BB, CC, DD, input[i + 1], S21, 4129170786);
                GG(ref DD, AA, BB, CC, input[i + 6], S22, 3225465664);
                GG(ref CC, DD, AA, BB, input[i + 11], S23, 643717713);
                GG(ref BB, CC, DD, AA, input[i + 0], S24, 3921069994);
                GG(ref AA, BB, CC, DD, input[i + 5], S21, 3593408605);
                GG(ref DD, AA, BB, CC, input[i + 10], S22, 38016083);
                GG(ref CC, DD, AA, BB, input[i + 15], S23, 3634488961);
                GG(ref BB, CC, DD, AA, input[i + 4], S24, 3889429448);
                GG(ref AA, BB, CC, DD, input[i + 9], S21, 568446438);
                GG(ref DD, AA, BB, CC, input[i + 14], S22, 3275163606);
                GG(ref CC, DD, AA, BB, input[i + 3], S23, 4107603335);
                GG(ref BB, CC, DD, AA, input[i + 8], S24, 1163531501);
                GG(ref AA, BB, CC, DD, input[i + 13], S21, 2850285829);
                GG(ref DD, AA, BB, CC, input[i + 2], S22, 4243563512);
                GG(ref CC, DD, AA, BB, input[i + 7], S23, 1735328473);
                GG(ref BB, CC, DD, AA, input[i + 12], S24, 2368359562);

                HH(ref AA, BB, CC, DD, input[i + 5], S31, 4294588738);
                HH(ref DD, AA, BB, CC, input[i + 8], S32, 2272392833);
                HH(ref CC, DD, AA, BB, input[i + 11], S33, 1839030562);
                HH(ref BB, CC, DD, AA, input[i + 14], S34, 4259657740);
                HH(ref AA, BB, CC, DD, input[i + 1], S31, 2763975236);
                HH(ref DD, AA, BB, CC, input[i + 4], S32, 1272893353);
                HH(ref CC, DD, AA, BB, input[i + 7], S33, 4139469664);
                HH(ref BB, CC, DD, AA, input[i + 10], S34, 3200236656);
                HH(ref AA, BB, CC, DD, input[i + 13], S31, 681279174);
                HH(ref DD, AA, BB, CC, input[i + 0], S32, 3936430074);
                HH(ref CC, DD, AA, BB, input[i + 3], S33, 3572445317);
                HH(ref BB, CC, DD, AA, input[i + 6], S34, 76029189);
                HH(ref AA, BB, CC, DD, input[i + 9], S31, 3654602809);
                HH(ref DD, AA, BB, CC, input[i + 12], S32, 3873151461);
                HH(ref CC, DD, AA, BB, input[i + 15], S33, 530742520);
                HH(ref BB, CC, DD, AA, input[i + 2], S34, 3299628645);

                II(ref AA, BB, CC, DD, input[i + 0], S41, 4096336452);
                II(ref DD, AA, BB, CC, input[i + 7], S42, 1126891415);
                II(ref CC, DD, AA, BB, input[i + 14], S43, 2878612391);
                II(ref BB, CC, DD, AA, input[i + 5], S44, 4237533241);
                II(ref AA, BB, CC, DD, input[i + 12], S41, 1700485571);
                II(ref DD, AA, BB, CC, input[i + 3], S42, 2399980690);
                II(ref CC, DD, AA, BB, input[i + 10], S43, 4293915773);
                II(ref BB, CC, DD, AA, input[i + 1], S44, 2240044497);
                II(ref AA, BB, CC, DD, input[i + 8], S41, 1873313359);
                II(ref DD, AA, BB, CC, input[i + 15], S42, 4264355552);
                II(ref CC, DD, AA, BB, input[i + 6], S43, 2734768916);
                II(ref BB, CC, DD, AA, input[i + 13], S44, 1309151649);
                II(ref AA, BB, CC, DD, input[i + 4], S41, 4149444226);
                II(ref DD, AA, BB, CC, input[i + 11], S42, 3174756917);
                II(ref CC, DD, AA, BB, input[i + 2], S43, 718787259);
                II(ref BB, CC, DD, AA, input[i + 9], S44, 3951481745);

                A0 += AA;
                B0 += BB;
                C0 += CC;
                D0 += DD;
            }
            uint[] rsBuffer = new uint[4];
            rsBuffer[0] = A0;
            rsBuffer[1] = B0;
            rsBuffer[2] = C0;
            rsBuffer[3] = D0;

            return rsBuffer;
        }
        // This is the outer call interface to access MD5 functionality.
        public static byte[] MD5Array(byte[] input)
        {
            // The state is per thread, so calls running at the same time on different threads do
            // not share A0..D0.
            Init();

            uint[] x = PrepareBytes(input);
            uint[] y = Compute(x);

            // Each state word is written out low byte first, so the 16 output bytes run A0, B0,
            // C0, D0.
            byte[] output = new byte[y.Length * 4];
            for (int i = 0, j = 0; i < y.Length; ++i, j += 4)
            {
                output[j] = (byte)(y[i] & 0xff);
                output[j + 1] = (byte)((y[i] >> 8) & 0xff);
                output[j + 2] = (byte)((y[i] >> 16) & 0xff);
                output[j + 3] = (byte)((y[i] >> 24) & 0xff);
            }
            return output;
        }
        public static string ArrayToHexString(byte[] array, bool uppercase)
        {
            // Two hex digits per byte, so a 16-byte digest gives 32 characters.
            string hexdigits = "";
            string formatstr = "x2";
            if (uppercase)
                formatstr = "X2";
            foreach (byte b in array)
                hexdigits += b.ToString(formatstr);
            return hexdigits;
        }

        // This is the function for changing string.
        // NOTE: you should be care of using this function,because it only deal
        // with the char < 0xff, if there is any unicode character contained,
        // the high-order will missing.
        public static string MDString(string message)
        {
            char[] md = message.ToCharArray();
            byte[] md2 = new Byte[md.Length];
            for (int i = 0; i < md.Length; i++)
            {
                // The cast keeps only the low 8 bits of each char, so for example U+4E2D hashes as
                // the single byte 0x2D.
                md2[i] = (byte)md[i];
            }
            byte[] res = MD5Array(md2);
            return ArrayToHexString(res, false);
        }

        // This is the functiont that can use file to get md5 string
        public static string MDFile(string fileName)
        {
            // FileMode.Open throws if the file does not exist.
            FileStream file = System.IO.File.Open(fileName, FileMode.Open, FileAccess.Read);

            // The whole file is read into memory at once, and the length is cast to int, so sizes
            // are limited to what fits in an int.
            byte[] fileBuf = new byte[file.Length];
            file.Read(fileBuf, 0, (int)file.Length);

            byte[] res = MD5Array(fileBuf);
            file.Close();
            return ArrayToHexString(res, false);
        }
    }
}
