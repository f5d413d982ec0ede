/*
 * Implements a DES-style 64-bit block cipher and wraps its output with a 4-byte length header. The
 * public Encrypt zero-pads the input to a multiple of 8 bytes and runs it through DoDes, which
 * makes three ECB passes of DoDesFirst with the same key and the same direction. It then puts the
 * original length in front, and Decrypt uses that length to trim the padding again. Each pass
 * takes the first 8 UTF-8 bytes of the key as two uints, packs the data big-endian into uints,
 * builds the 16 round subkeys into _subKeys, and sends every 64-bit block through DesBlock's
 * permutations and Feistel rounds. A separate CBC path (DoDes3, the string-key SecretData overload
 * and CryptBlocksCbc) chains the blocks through an IV array that it updates in place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;

namespace DRARELOR.KDGJPrint.Utilities
{
    public partial class Des3EncryptionHelper
    {
        /// <summary>
        /// Holds one uint pair per round index 0-15. GenerateSubKeys rewrites these pairs for every
        /// key and Round reads them, so blocks can only be processed after the schedule for the
        /// current key has been built.
        /// </summary>
        private uint[][] _subKeys;
        private int[] _initialPermutation;
        private int[] _finalPermutation;
        private int[] _pPermutation;
        /// <summary>
        /// Single-bit masks looked up by zero-based bit position. Permute indexes this table with
        /// values up to 63, so it needs at least 64 entries.
        /// </summary>
        private uint[] _bitMasks;
        private int[] _expansionTable;
        /// <summary>
        /// Round passes this table, a group index 0-7 and a 6-bit value to WKNg5S6362W6TQUPtjIC.
        /// Each result is packed into the new right half as one 4-bit group.
        /// </summary>
        private int[,] _sBoxes;
        /// <summary>
        /// Like _keyPermutationD, each of its first 28 entries is a 1-based position in the 64-bit
        /// key, and values above 32 select bits from the second key word.
        /// </summary>
        private int[] _keyPermutationC;
        private int[] _keyPermutationD;
        private int[] _keyShifts;
        /// <summary>
        /// Indexed by the shift count taken from _keyShifts, it selects the bits that wrap around
        /// when CreateSubKey rotates a key half.
        /// </summary>
        private uint[] _shiftMasks;
        /// <summary>
        /// The first 24 entries address the C half through value - 1 and the last 24 address the D
        /// half through value - 29. Positions are therefore counted across both 28-bit halves.
        /// </summary>
        private int[] _keyCompression;
        private string _key;
        private string _IV;

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="origin">明文</param>
        /// <param name="key">密码</param>
        /// <returns>密文</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Encrypt(byte[] origin, string key)
        {
            // A fresh instance is built for each call, so no key schedule carries over from one
            // call to the next.
            Des3EncryptionHelper t = new Des3EncryptionHelper(key);
            return t.Encrypt(origin);
        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="encrypted">密文</param>
        /// <param name="key">密码</param>
        /// <returns>明文</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] Decrypt(byte[] encrypted, string key)
        {
            Des3EncryptionHelper t = new Des3EncryptionHelper(key);
            return t.Decrypt(encrypted);
        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="origin">明文</param>
        /// <param name="key">密码</param>
        /// <returns>密文</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncryptString(string origin, string key)
        {
            // The text goes through UTF-8 into Encrypt, and the resulting bytes are turned back
            // into a string with UTF-8. DecryptString makes the same conversions in the opposite
            // order.
            byte[] ob = System.Text.Encoding.UTF8.GetBytes(origin);
            byte[] eb = Encrypt(ob, key);

            return System.Text.Encoding.UTF8.GetString(eb);
        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="encrypted">密文</param>
        /// <param name="key">密码</param>
        /// <returns>明文</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string DecryptString(string encrypted, string key)
        {
            byte[] eb = System.Text.Encoding.UTF8.GetBytes(encrypted);
            byte[] ob = Decrypt(eb, key);

            return System.Text.Encoding.UTF8.GetString(ob);
        }
        /// <summary>
        /// 密钥
        /// </summary>
        public string Key
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _key; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _key = value; }
        }
        /// <summary>
        /// 加密偏移量
        /// </summary>
        public string IniVector
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _IV; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _IV = value; }
        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="origin">明文</param>
        /// <returns>密文</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] Encrypt(byte[] origin)
        {
            //添加明文长度
            int originLength = origin.Length;
            // Rounds the length up to the next multiple of 8. For example, 13 bytes give 13 + 8 -
            // 5 = 16, while 16 bytes stay 16.
            int paddedLength;
            if (origin.Length % 8 == 0)
            {
                paddedLength = origin.Length;
            }
            else
            {
                paddedLength = origin.Length + 8 - origin.Length % 8;
            }

            // The bytes after the copied input stay zero. They are encrypted with the data and
            // dropped again by Decrypt using the length header.
            byte[] cP = new byte[paddedLength];
            origin.CopyTo(cP, 0);

            var eContent = DoDes(cP, _key, true);
            var buf = new byte[4 + eContent.Length];
            // The length is written in the platform's byte order and read back the same way with
            // BitConverter.ToInt32. Empty input gives paddedLength 0 and a 4-byte result that
            // holds only the length.
            byte[] vlenBytes = BitConverter.GetBytes(originLength);
            Buffer.BlockCopy(vlenBytes, 0, buf, 0, 4);
            Buffer.BlockCopy(eContent, 0, buf, 4, eContent.Length);

            return buf;
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="encrypted">密文</param>
        /// <returns>明文</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] Decrypt(byte[] encrypted)
        {
            // The input needs at least the 4-byte header. The rest must be a multiple of 8 bytes,
            // because CryptBlocks reads the words in pairs.
            int olenLength = BitConverter.ToInt32(encrypted, 0);

            byte[] eb = new byte[encrypted.Length - 4];
            Buffer.BlockCopy(encrypted, 4, eb, 0, eb.Length);
            var dContent = DoDes(eb, _key, false);

            // Copying olenLength bytes drops the zero padding. A header larger than the decrypted
            // data makes BlockCopy throw.
            byte[] r = new byte[olenLength];
            Buffer.BlockCopy(dContent, 0, r, 0, olenLength);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] DoDesFirst(byte[] origin, string key, bool doEncrypt)
        {
            // The key needs at least 8 UTF-8 bytes, or ToUInt32 throws. Any bytes after the eighth
            // are ignored.
            byte[] keyBytes = Encoding.UTF8.GetBytes(key);
            uint[] kn = new uint[2];
            kn[0] = BitConverter.ToUInt32(keyBytes, 0);
            kn[1] = BitConverter.ToUInt32(keyBytes, 4);
            var r = SecretData(origin, kn, doEncrypt);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] SecretData(byte[] c, uint[] d, bool e)
        {
            // Packs each group of 4 bytes big-endian, so 01 02 03 04 becomes 0x01020304. Needs
            // c.Length to be a multiple of 4.
            uint[] _totallen = new uint[c.Length / 4];
            byte[] r = new byte[c.Length];

            for (int i = 0; i < c.Length; i += 4)
            {
                _totallen[i / 4] |= c[i];
                _totallen[i / 4] <<= 8;
                _totallen[i / 4] |= c[i + 1];
                _totallen[i / 4] <<= 8;
                _totallen[i / 4] |= c[i + 2];
                _totallen[i / 4] <<= 8;
                _totallen[i / 4] |= c[i + 3];
            }

            uint[] b3e = CryptBlocks(_totallen, d, e);

            // Reverses the packing: the low byte of each word goes to the highest of its four byte
            // positions.
            for (int c5 = 0; c5 < b3e.Length; c5++)
            {
                r[4 * c5 + 3] |= (byte)(b3e[c5] & 0xFF);
                b3e[c5] >>= 8;
                r[4 * c5 + 2] |= (byte)(b3e[c5] & 0xFF);
                b3e[c5] >>= 8;
                r[4 * c5 + 1] |= (byte)(b3e[c5] & 0xFF);
                b3e[c5] >>= 8;
                r[4 * c5] |= (byte)(b3e[c5] & 0xFF);
            }
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private uint[] CryptBlocks(uint[] c, uint[] d, bool e)
        {
            // ECB mode: each pair of words is a separate 64-bit block and no state passes between
            // blocks. c.Length must be even.
            uint[] _Result = new uint[c.Length];
            uint[] g = new uint[2];
            uint[] fbre = new uint[2];

            // The schedule is rebuilt for every pass, so each call to DoDesFirst encrypts with its
            // own key.
            GenerateSubKeys(d);

            for (int i = 0; i < c.Length; i += 2)
            {
                g[0] = c[i];
                g[1] = c[i + 1];
                fbre = DesBlock(g, e);

                _Result[i] = fbre[0];
                _Result[i + 1] = fbre[1];
            }
            return _Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private uint[] CryptBlocksCbc(uint[] c, uint[] d, uint[] iv, bool doEncrypt)
        {
            // CBC mode over word pairs. The caller's iv array serves as the chaining value and
            // keeps the last chaining block after the call.
            uint[] _Result = new uint[c.Length];
            uint[] block = new uint[2];
            uint[] output = new uint[2];
            uint previous0 = 0;
            uint previous1 = 0;

            GenerateSubKeys(d);

            for (int i = 0; i < c.Length; i += 2)
            {
                block[0] = c[i];
                block[1] = c[i + 1];

                if (doEncrypt)
                {
                    block[0] ^= iv[0];
                    block[1] ^= iv[1];
                }
                else
                {
                    // When decrypting, the previous chaining value is saved for the XOR after
                    // DesBlock, and the current ciphertext block becomes the next chaining value
                    // before it is decrypted.
                    previous0 = iv[0];
                    previous1 = iv[1];
                    iv[0] = block[0];
                    iv[1] = block[1];
                }

                output = DesBlock(block, doEncrypt);

                if (doEncrypt)
                {
                    // When encrypting, the ciphertext block just produced is what the next
                    // plaintext block gets XORed with.
                    iv[0] = output[0];
                    iv[1] = output[1];
                }
                else
                {
                    output[0] ^= previous0;
                    output[1] ^= previous1;
                }

                _Result[i] = output[0];
                _Result[i + 1] = output[1];
            }
            return _Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] DoDes(byte[] origin, string key, bool doEncrypt)
        {
            // Three passes with the same key and the same direction. Decryption undoes encryption
            // because each pass inverts the matching encryption pass.
            for (int i = 0; i < 3; i++)
            {
                origin = DoDesFirst(origin, key, doEncrypt);
            }
            return origin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] DoDes3(byte[] c, string d, string e, bool f)
        {
            // Encrypt-decrypt-encrypt chain using keys d, e, d. With f false, every step runs in
            // the opposite direction.
            byte[] x = DoDesFirst(c, d, f);
            x = DoDesFirst(x, e, !f);
            x = DoDesFirst(x, d, f);
            return x;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] SecretData(byte[] c, string d, string e, bool f)
        {
            // Both d (the key) and e (the IV) need at least 8 UTF-8 bytes, and only their first 8
            // bytes are used.
            byte[] keyBytes = System.Text.Encoding.UTF8.GetBytes(d);
            uint[] kn = new uint[2];
            kn[0] = BitConverter.ToUInt32(keyBytes, 0);
            kn[1] = BitConverter.ToUInt32(keyBytes, 4);

            byte[] keyBytes1 = System.Text.Encoding.UTF8.GetBytes(e);
            uint[] iv = new uint[2];
            iv[0] = BitConverter.ToUInt32(keyBytes1, 0);
            iv[1] = BitConverter.ToUInt32(keyBytes1, 4);

            uint[] L = new uint[c.Length / 4];
            uint[] R = new uint[c.Length / 4];
            byte[] Result = new byte[c.Length];

            for (int i = 0; i < c.Length; i += 4)
            {
                L[i / 4] |= c[i];
                L[i / 4] <<= 8;
                L[i / 4] |= c[i + 1];
                L[i / 4] <<= 8;
                L[i / 4] |= c[i + 2];
                L[i / 4] <<= 8;
                L[i / 4] |= c[i + 3];
            }

            R = CryptBlocksCbc(L, kn, iv, f);

            for (int i = 0; i < R.Length; i++)
            {
                Result[4 * i + 3] |= (byte)(R[i] & 0xFF);
                R[i] >>= 8;
                Result[4 * i + 2] |= (byte)(R[i] & 0xFF);
                R[i] >>= 8;
                Result[4 * i + 1] |= (byte)(R[i] & 0xFF);
                R[i] >>= 8;
                Result[4 * i] |= (byte)(R[i] & 0xFF);
            }
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private uint[] DesBlock(uint[] block, bool doEncrypt)
        {
            // Decryption uses the same 16 subkeys in reverse order, which inverts the Feistel
            // rounds.
            uint[] work = Permute(block, _initialPermutation);

            if (doEncrypt)
            {
                for (int i = 0; i < 16; i++)
                {
                    Round(work, i);
                }
            }
            else
            {
                for (int i = 15; i >= 0; i--)
                {
                    Round(work, i);
                }
            }

            // Swaps the two halves, which cancels the swap done by the last Round, before the
            // final permutation.
            uint h = work[0];
            work[0] = work[1];
            work[1] = h;

            return Permute(work, _finalPermutation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private uint[] Permute(uint[] target, int[] rule)
        {
            uint[] r = new uint[2];
            // Output bit i goes to r[0] for i < 32 and to r[1] otherwise. It is copied from the
            // 1-based source bit rule[i], which is taken from target[1] when rule[i] is above 32.
            for (int i = 0; i < 64; i++)
            {
                if (i < 32)
                {
                    if (rule[i] > 32)
                    {
                        if ((target[1] & _bitMasks[rule[i] - 1]) != 0)
                        {
                            r[0] |= _bitMasks[i];
                        }
                    }
                    else
                    {
                        if ((target[0] & _bitMasks[rule[i] - 1]) != 0)
                        {
                            r[0] |= _bitMasks[i];
                        }
                    }
                }
                else
                {
                    if (rule[i] > 32)
                    {
                        if ((target[1] & _bitMasks[rule[i] - 1]) != 0)
                        {
                            r[1] |= _bitMasks[i];
                        }
                    }
                    else
                    {
                        if ((target[0] & _bitMasks[rule[i] - 1]) != 0)
                        {
                            r[1] |= _bitMasks[i];
                        }
                    }
                }
            }
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Round(uint[] c, int d)
        {
            int i;
            uint[] expanded = new uint[2];
            byte[] output = new byte[8];
            uint oldRight = c[1];
            uint left;

            // Expands the 32-bit right half into 48 bits, 24 per word. The bit positions come from
            // _expansionTable and each mask is shifted down by 8.
            for (i = 0; i < 48; i++)
            {
                if (i < 24)
                {
                    if ((c[1] & _bitMasks[_expansionTable[i] - 1]) != 0)
                    {
                        expanded[0] |= _bitMasks[i] >> 8;
                    }
                }
                else
                {
                    if ((c[1] & _bitMasks[_expansionTable[i] - 1]) != 0)
                    {
                        expanded[1] |= _bitMasks[i - 24] >> 8;
                    }
                }
            }

            for (i = 0; i < 2; i++)
            {
                // Masks the subkey word with 0x0FFFFFFF before XORing it with the expanded bits.
                expanded[i] ^= _subKeys[d][i] & 0x0FFFFFFFu;
            }

            // Splits the 48 bits into eight 6-bit groups. output[7] takes the lowest 6 bits of
            // expanded[1] and output[0] the highest used group of expanded[0].
            output[7] = (byte)(expanded[1] & 0x3F);
            expanded[1] >>= 6;
            output[6] = (byte)(expanded[1] & 0x3F);
            expanded[1] >>= 6;
            output[5] = (byte)(expanded[1] & 0x3F);
            expanded[1] >>= 6;
            output[4] = (byte)(expanded[1] & 0x3F);

            output[3] = (byte)(expanded[0] & 0x3F);
            expanded[0] >>= 6;
            output[2] = (byte)(expanded[0] & 0x3F);
            expanded[0] >>= 6;
            output[1] = (byte)(expanded[0] & 0x3F);
            expanded[0] >>= 6;
            output[0] = (byte)(expanded[0] & 0x3F);

            c[1] = 0;
            // The first result is shifted left 7 times by 4 bits, 28 bits in all, so it ends in
            // the top nibble. The eighth result is ORed in after the loop so that it stays in the
            // low nibble.
            for (i = 0; i < 7; i++)
            {
                c[1] |= (uint)WKNg5S6362W6TQUPtjIC(_sBoxes, i, output[i]);
                c[1] <<= 4;
            }
            c[1] |= (uint)WKNg5S6362W6TQUPtjIC(_sBoxes, i, output[i]);

            left = 0;
            // Rearranges the 32 S-box bits using _pPermutation.
            for (i = 0; i < 32; i++)
            {
                if ((c[1] & _bitMasks[_pPermutation[i] - 1]) != 0)
                {
                    left |= _bitMasks[i];
                }
            }
            c[1] = left;

            // Feistel step: the new right half is f(R) XOR L, and the new left half is the old
            // right half saved at the start.
            c[1] ^= c[0];
            c[0] = oldRight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GenerateSubKeys(uint[] KnCD)
        {
            int i;
            uint[] temp = new uint[2];

            // Splits the 64-bit key into the 28-bit halves C and D through the two key-permutation
            // tables.
            for (i = 0; i < 28; i++)
            {
                if (_keyPermutationC[i] > 32)
                {
                    if ((KnCD[1] & _bitMasks[_keyPermutationC[i] - 1]) != 0)
                        temp[0] |= _bitMasks[i];
                }
                else
                {
                    if ((KnCD[0] & _bitMasks[_keyPermutationC[i] - 1]) != 0)
                        temp[0] |= _bitMasks[i];
                }

                if (_keyPermutationD[i] > 32)
                {
                    if ((KnCD[1] & _bitMasks[_keyPermutationD[i] - 1]) != 0)
                        temp[1] |= _bitMasks[i];
                }
                else
                {
                    if ((KnCD[0] & _bitMasks[_keyPermutationD[i] - 1]) != 0)
                        temp[1] |= _bitMasks[i];
                }
            }

            // CreateSubKey rotates temp in place, so the shifts build on each other and the
            // subkeys must be created in order 0 to 15.
            for (i = 0; i < 16; i++)
            {
                _subKeys[i] = CreateSubKey(temp, i);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private uint[] CreateSubKey(uint[] left, int i)
        {
            uint[] eL = new uint[2];
            int shift = _keyShifts[i];

            // Takes the bits that rotate out at the top and moves them down by 28 - shift. With
            // shift 1, bit 31 moves 27 places and lands at bit 4, and the 0xFFFFFFF0 mask keeps
            // bits 0-3 clear.
            uint t1 = left[0] & _shiftMasks[shift];
            t1 >>= 28 - shift;
            t1 &= 0xFFFFFFF0;

            uint t2 = left[1] & _shiftMasks[shift];
            t2 >>= 28 - shift;
            t2 &= 0xFFFFFFF0;

            left[0] <<= shift;
            left[1] <<= shift;
            left[0] |= t1;
            left[1] |= t2;

            // Picks 48 subkey bits, 24 from each rotated half, using _keyCompression.
            for (int n = 0; n < 48; n++)
            {
                if (n < 24)
                {
                    if ((left[0] & _bitMasks[_keyCompression[n] - 1]) != 0)
                        eL[0] |= _bitMasks[n];
                }
                else
                {
                    if ((left[1] & _bitMasks[_keyCompression[n] - 29]) != 0)
                        eL[1] |= _bitMasks[n - 24];
                }
            }

            // Moves each 24-bit subkey word down by 8, the same offset Round applies to its
            // expanded bits before the XOR.
            eL[0] >>= 8;
            eL[1] >>= 8;
            return eL;
        }
    }
}
