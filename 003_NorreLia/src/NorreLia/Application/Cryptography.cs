/*
 * Encodes a command and an int payload into a fixed 108-byte hex frame, exchanges it through
 * AutoCAD.Document.Lisp.Distance, and decodes the reply. It also provides MD5 hex digests and
 * per-user protected storage for strings. Send drives the chain: BuildPacket lays out 104 values,
 * Scramble XORs them with a per-call key and their position and inserts the four random key bytes,
 * and ToHexString renders 216 lowercase hex characters. The reply goes back through HexToInts,
 * Unscramble and ParsePacket, and Send reads the seven-item result by position. Xor masks to 8
 * bits, so every value after Scramble is a byte.
 */
using System;
using System.Collections.Generic;
using NorreLia.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace NorreLia.Application
{
    internal static class Cryptography
    {
        /// <summary>
        /// Produces 216 hex characters. BuildPacket gives 104 values, Scramble turns them into 108
        /// bytes, and ToHexString writes two characters for each. The 108 argument only adds "00"
        /// pairs when fewer bytes arrive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Encrypt(int lpt, string comm,
            int[] lab, int[] pass, int[] dat,
            int fail, int stat)
        {
            int[] send = BuildPacket(lpt, comm, lab, pass, dat, fail, stat);
            send = Scramble(send);
            return ToHexString(send, 108);
        }

        /// <summary>
        /// Short form used by Send. lpt and fail are zero and the lab and pass blocks are
        /// zero-filled, so only comm, dat and stat carry content.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string Encrypt(string comm, int[] dat, int stat)
        {
            return Encrypt(0, comm, null, null, dat, 0, stat);
        }

        /// <summary>
        /// Reverses Encrypt. It reads 108 hex pairs, drops the four key bytes while removing the
        /// XOR layers, and splits the 104 values into [type, code, lab, pass, data, fail, status].
        /// str must hold at least 216 characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object[] Decrypt(string str)
        {
            int[] reserve = HexToInts(str, 108);
            reserve = Unscramble(reserve);
            return ParsePacket(reserve).ToArray();
        }

        /// <summary>
        /// Sends command with data and a zero status, then decodes the reply. Data beyond 64 values
        /// is dropped and each value keeps only its low byte. The returned pair holds a flag that
        /// is true when the reply's signed status field is 0, and the reply's 64 data values as
        /// bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Pair<object> Send(string command, int[] data)
        {
            string toSend = Encrypt(command, data, 0);
            string reSponvce = AutoCAD.Document.Lisp.Distance(toSend);
            object[] oRes = Decrypt(reSponvce);

            // oRes[4] is the 64-int data block. After Unscramble each value already fits in a
            // byte, so the cast loses nothing.
            byte[] rBytes = (oRes[4] as int[]).Select(p => (byte)p).ToArray();
            // oRes[6] is the 16-bit status, sign-extended by ParsePacket, so only an exact 0
            // counts as success. For example, a raw 0xFFFF reads as -1 and gives false.
            bool rState = (int)oRes[6] == 0 ? true : false;

            return new Pair<object>(rState, rBytes);
        }

        /// <summary>
        /// Returns a 32-character lowercase hex MD5 digest. The digest covers the file's bytes when
        /// hashFile is true, or inputData.ToBytes() otherwise. A missing file yields the text "File
        /// Not Found." instead of a digest, and that string is the only sign of the failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMD5Hash(string inputData, bool hashFile)
        {
            if (hashFile)
                if (File.Exists(inputData))
                {
                    var file = new FileStream(inputData, FileMode.Open, FileAccess.Read);
                    var md5 = new MD5CryptoServiceProvider();
                    var hash = md5.ComputeHash(file);

                    file.Close();

                    StringBuilder str = new StringBuilder();
                    // "x2" writes each of the 16 hash bytes as two lowercase digits, so 0x0A
                    // becomes "0a".
                    for (int i = 0; i < hash.Length; i++)
                        str.Append(hash[i].ToString("x2"));

                    return str.ToString();
                }
                else
                {
                    return "File Not Found.";
                }
            else
            {
                var md5 = new MD5CryptoServiceProvider();
                var hash = md5.ComputeHash(inputData.ToBytes());

                StringBuilder str = new StringBuilder();
                for (int i = 0; i < hash.Length; i++)
                    str.Append(hash[i].ToString("x2"));

                return str.ToString();
            } 
        }

        /// <summary>
        /// Needs the 104-value packet and returns 108 bytes. Two Random draws give four key bytes
        /// (stat, ressult, fail and file). These are stored in clear at output slots 25, 40, 53 and
        /// 102 and expanded with fixed constants into an 8-entry key. Every other slot i holds i
        /// XOR key[k] XOR the next packet value. k cycles 0..7 and does not advance over the clear
        /// slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int[] Scramble(int[] lis)
        {
            Random rand = new Random();

            int random = rand.Next();
            // Only bits 0-15 of each Next() result are used, split into two key bytes.
            int stat = random & 0xFF;
            int ressult = (random >> 8) & 0xFF;

            random = rand.Next();
            int fail = random & 0xFF;
            int file = (random >> 8) & 0xFF;

            int[] key = new int[8];
            key[0] = Xor(ressult, 195);
            key[1] = Xor(file, 41);
            key[2] = Xor(fail, 24);
            key[3] = Xor(stat, 251);
            key[4] = Xor(stat, 105);
            key[5] = Xor(file, 5);
            key[6] = Xor(ressult, 212);
            key[7] = Xor(fail, 247);

            int index = 0;
            int keyIndex = 0;
            int lisIndex = 0;
            List<int> array = new List<int>();

            // Slots 0-24 carry packet values 0-24.
            while (index < 25)
            {
                array.Add(Xor(index, Xor((key[keyIndex]), lis[lisIndex])));

                index += 1;
                keyIndex += 1;
                lisIndex += 1;

                if (keyIndex == 8)
                    keyIndex = 0;
            }

            // Skipping one index keeps the position XOR aligned with the output slot, because stat
            // fills slot 25 without consuming a packet value. The clear bytes at 40, 53 and 102
            // are handled the same way.
            index += 1;
            array.Add(stat);

            // Slots 26-39 carry packet values 25-38. Then slots 41-52 carry 39-50, slots 54-101
            // carry 51-98, and slots 103-107 carry 99-103, using all 104.
            while (index < 40)
            {
                array.Add(Xor(index, Xor((key[keyIndex]), lis[lisIndex])));

                index += 1;
                keyIndex += 1;
                lisIndex += 1;

                if (keyIndex == 8)
                    keyIndex = 0;
            }

            index += 1;
            array.Add(ressult);

            while (index < 53)
            {
                array.Add(Xor(index, Xor((key[keyIndex]), lis[lisIndex])));

                index += 1;
                keyIndex += 1;
                lisIndex += 1;

                if (keyIndex == 8)
                    keyIndex = 0;
            }

            index += 1;
            array.Add(fail);

            while (index < 102)
            {
                array.Add(Xor(index, Xor((key[keyIndex]), lis[lisIndex])));

                index += 1;
                keyIndex += 1;
                lisIndex += 1;

                if (keyIndex == 8)
                    keyIndex = 0;
            }

            index += 1;
            array.Add(file);

            while (index < 108)
            {
                array.Add(Xor(index, Xor((key[keyIndex]), lis[lisIndex])));

                index += 1;
                keyIndex += 1;
                lisIndex += 1;

                if (keyIndex == 8)
                    keyIndex = 0;
            }

            return array.ToArray();
        }

        /// <summary>
        /// Inverse of Scramble for a 108-value frame. The key is rebuilt from the clear bytes at
        /// slots 25, 40, 53 and 102 with the same constants. Each remaining slot i is XORed again
        /// with i and the same cycling key entry, which cancels both layers and yields the 104
        /// packet values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int[] Unscramble(int[] lis)
        {
            int[] key = new int[8];
            key[0] = Xor(lis[40], 195);
            key[1] = Xor(lis[102], 41);
            key[2] = Xor(lis[53], 24);
            key[3] = Xor(lis[25], 251);
            key[4] = Xor(lis[25], 105);
            key[5] = Xor(lis[102], 5);
            key[6] = Xor(lis[40], 212);
            key[7] = Xor(lis[53], 247);

            int index = 0;
            int keyIndex = 0;
            List<int> array = new List<int>();

            while (index < 25)
            {
                array.Add(Xor(index, Xor((key[keyIndex]), lis[index])));

                index += 1;
                keyIndex += 1;

                if (keyIndex == 8)
                    keyIndex = 0;
            }

            // Slot 25 holds a clear key byte and is skipped without moving keyIndex, matching
            // Scramble. The later skips at 40, 53 and 102 follow the same rule.
            index += 1;
            while (index < 40)
            {
                array.Add(Xor(index, Xor((key[keyIndex]), lis[index])));

                index += 1;
                keyIndex += 1;

                if (keyIndex == 8)
                    keyIndex = 0;
            }

            index += 1;
            while (index < 53)
            {
                array.Add(Xor(index, Xor((key[keyIndex]), lis[index])));

                index += 1;
                keyIndex += 1;

                if (keyIndex == 8)
                    keyIndex = 0;
            }

            index += 1;
            while (index < 102)
            {
                array.Add(Xor(index, Xor((key[keyIndex]), lis[index])));

                index += 1;
                keyIndex += 1;

                if (keyIndex == 8)
                    keyIndex = 0;
            }

            index += 1;
            while (index < 108)
            {
                array.Add(Xor(index, Xor((key[keyIndex]), lis[index])));

                index += 1;
                keyIndex += 1;

                if (keyIndex == 8)
                    keyIndex = 0;
            }
            index += 1;

            return array.ToArray();
        }

        /// <summary>
        /// Lays out 104 ints. The layout is: [0] lpt, [1] 0, [2..3] the first one or two chars of
        /// comm, [4..19] lab, [20..35] pass, [36..99] dat, [100..101] fail and [102..103] stat.
        /// comm must have at least one character; characters after the second are dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int[] BuildPacket(int lpt, string comm, int[] lab, int[] pass, int[] dat, int fail, int stat)
        {
            List<int> array = new List<int>
            {
                lpt,
                0
            };
            if (comm.Length == 1)
            {
                array.Add(comm.ToCharArray()[0]);
                array.Add(0);
            }
            else
            {
                array.Add(comm.ToCharArray()[0]);
                array.Add(comm.ToCharArray()[1]);
            }
            foreach (int value in PadArray(lab, 16))
                array.Add(value);
            foreach (int value in PadArray(pass, 16))
                array.Add(value);
            foreach (int value in PadArray(dat, 64))
                array.Add(value);
            // Little-endian 16-bit split. For fail = 0x1234, 0x34 is stored first, then 0x12. Bits
            // above 15 are not kept.
            array.Add(0xFF & fail);
            array.Add(0xFF & (fail >> 8));
            array.Add(0xFF & stat);
            array.Add(0xFF & (stat >> 8));
            return array.ToArray();
        }

        /// <summary>
        /// Returns exactly lung ints from null (all zeros), a string (its char codes) or an int[].
        /// Longer input is truncated and shorter input is zero-filled, so [7, 8] with lung 4 gives
        /// [7, 8, 0, 0]. Any other type fails the int[] cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int[] PadArray(object ptr, int lung)
        {
            List<int> array = new List<int>();
            if (ptr == null)
            {
                for (int i = 0; i < lung; i++)
                    array.Add(0);
            }
            else if (ptr.GetType() == typeof(string))
            {
                int[] arr = ToCharCodes((string)ptr);
                int k = 0;
                int j = 0;
                while (k < lung && k < arr.Length)
                {
                    array.Add(arr[j]);
                    k++;
                    j++;
                }
                while (k < lung)
                {
                    array.Add(0);
                    k++;
                }
            }
            else
            {
                int k = 0;
                int j = 0;
                while (k < lung && k < ((int[])ptr).Length)
                {
                    array.Add(((int[])ptr)[j]);
                    k++;
                    j++;
                }
                while (k < lung)
                {
                    array.Add(0);
                    k++;
                }
            }
            return array.ToArray();
        }

        /// <summary>
        /// Reads lung two-character pairs from the start of ptr, treating the first character of
        /// each pair as the high nibble. ptr needs at least 2 * lung characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int[] HexToInts(string ptr, int lung)
        {
            int k = 0;
            int j = 0;
            List<int> array = new List<int>();
            var arr = ptr.ToCharArray();
            while (k < lung)
            {
                var num = new int[2];
                num[1] = arr[j]; ;
                j++;
                num[0] = arr[j];
                j++;
                array.Add(HexPairToInt(num));
                k++;
            }
            return array.ToArray();
        }

        /// <summary>
        /// Needs at least 104 values and mirrors BuildPacket's layout; lis[1] is not read. A zero
        /// in lis[3] gives a one-character code. The list order [type, code, lab, pass, data, fail,
        /// status] is what Send indexes into.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<object> ParsePacket(int[] lis)
        {
            int type = lis[0];
            string code;
            int[] lab = new int[16];
            int[] pass = new int[16];
            int[] array = new int[64];

            if (lis[3] == 0)
                code = Convert.ToChar(lis[2]).ToString();
            else
                code = Convert.ToChar(lis[2]).ToString() + Convert.ToChar(lis[3]).ToString();

            for (int i = 0; i < 16; i++)
                lab[i] = lis[i + 4];
            for (int i = 0; i < 16; i++)
                pass[i] = lis[i + 20];
            for (int i = 0; i < 64; i++)
                array[i] = lis[i + 36];

            // Both 16-bit fields are rebuilt low byte first. Only the second is sign-extended, so
            // 0xFFFF becomes -1 there, while the first stays in 0..65535.
            int fail = (lis[101] << 8) | lis[100];
            int file = (lis[103] << 8) | lis[102];
            if (file > 32767)
                file -= 65536;

            List<object> arrayOut = new List<object>();
            arrayOut.Add(type);
            arrayOut.Add(code);
            arrayOut.Add(lab);
            arrayOut.Add(pass);
            arrayOut.Add(array);
            arrayOut.Add(fail);
            arrayOut.Add(file);
            return arrayOut;
        }

        /// <summary>
        /// Writes each int as two lowercase hex digits taken from its low byte. It then appends
        /// "00" pairs until the text holds lung bytes; input longer than lung is not cut.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ToHexString(int[] te, int lung)
        {
            var res = "";
            for (int i = 0; i < te.Length; i++)
                res += ByteToHex(te[i]);
            // res.Length / 2 is the number of bytes written so far, so padding starts from there.
            for (int i = (res.Length / 2); i < lung; i++)
                res += ByteToHex(0);
            return res;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int[] ToCharCodes(string str)
        {
            return str.ToCharArray().ToList().ConvertAll(p => (int)p).ToArray();
        }

        /// <summary>
        /// num[1] is the high nibble and num[0] the low one, the order HexToInts stores them in.
        /// For example, '3' and 'f' give 0x3F.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int HexPairToInt(int[] num) => (HexDigitValue(num[1]) << 4) | HexDigitValue(num[0]);

        /// <summary>
        /// The low nibble goes into c first, then the high nibble is prepended, so 0xA5 gives "a5".
        /// Bits above 7 are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ByteToHex(int num)
        {
            int a = num & 0x0F;
            string c = DigitToHex(a);

            a = (num & 0xF0) >> 4;
            return DigitToHex(a) + c;
        }

        /// <summary>
        /// Accepts '0'-'9' and lowercase 'a'-'f'. Uppercase letters and any other character read as
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int HexDigitValue(int num)
        {
            if (num >= 0x30 && num <= 0x39)
                return num - 0x30;
            else if (num >= 0x61 && num <= 0x66)
                return num - 0x61 + 10;
            else return 0;
        }

        /// <summary>
        /// 87 + 10 is 'a', so 10-15 map to 'a'-'f'. Values above 15 give null, but ByteToHex never
        /// passes them because it masks first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string DigitToHex(int num)
        {
            if (num <= 9)
                return Convert.ToString(num);
            else if (num <= 15)
                return Convert.ToChar(num + 87).ToString();
            else
                return null;
        }

        /// <summary>
        /// The expression equals a ^ b, and masking keeps the low 8 bits. So Xor(0x1FF, 0x0F) gives
        /// 0xF0, and every scrambled value stays a byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int Xor(int byte_1, int byte_2)
        {
            int result = (byte_1 & ~byte_2) | (~byte_1 & byte_2);
            result &= 0xFF;
            return result;
        }

        /// <summary>
        /// Encrypts a password the login form remembers, for the current user of this machine only
        /// (Windows data protection), as base 64 text for the registry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string WebEncrypt(string text)
        {
            // A null text is stored as the empty string, so it reads back as "".
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(text ?? string.Empty), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Reads back a password WebEncrypt stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string WebDecrypt(string text)
        {
            if (string.IsNullOrEmpty(text)) return string.Empty;
            // Text that is not base 64 throws FormatException. Data protected under another
            // Windows user fails to unprotect with CryptographicException.
            byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(data);
        }
    }
}
