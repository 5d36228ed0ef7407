/*
 * Implements a 64-bit block cipher with a 16-round Feistel structure and wraps it for doubles and
 * strings. SetKey packs seven key bytes into two halves. It then calls ks once per round, in round
 * order, to fill m_kns with 48-bit subkeys, and ks keeps the rotating key halves in m_icd between
 * calls. Code permutes a block, runs the rounds with cyfun as the round function and permutes it
 * back, taking subkeys forward to encrypt and backward to decrypt. The string and double helpers
 * XOR each block with the previous ciphertext block, and an optional Cascade block carries that
 * chain value into and out of a call.
 */
using System;
using System.Text;


namespace CALROREX.Standard.DES
{
    /// <summary>
    /// DES暗号クラス
    /// </summary>
    public class CDES
    {
        /// <summary>
        /// Holds a 48-bit value as three 16-bit words: ks and cyfun fill First with bits 1–16,
        /// Middle with 17–32 and Last with 33–48.
        /// </summary>
        struct great
        {
            public ushort Last, Middle, First;
        }

        sbyte[] SECRET_KEY = new sbyte[] {
                0x00, 0x00,
                0x00, 0x00,
                0x00, 0x00,
                0x00
        };
        /// <summary>
        /// Maps a 1-based bit number to its mask, so m_bit[1] is the lowest bit and m_bit[32] the
        /// highest; entry 0 is zero, so a table entry of 0 always reads as a clear bit.
        /// </summary>
        uint[] m_bit = new uint[]{
                0x00000000, 0x00000001, 0x00000002, 0x00000004, 0x00000008,
                0x00000010, 0x00000020, 0x00000040, 0x00000080, 0x00000100,
                0x00000200, 0x00000400, 0x00000800, 0x00001000, 0x00002000,
                0x00004000, 0x00008000, 0x00010000, 0x00020000, 0x00040000,
                0x00080000, 0x00100000, 0x00200000, 0x00400000, 0x00800000,
                0x01000000, 0x02000000, 0x04000000, 0x08000000, 0x10000000,
                0x20000000, 0x40000000, unchecked((uint)0x80000000)
            };

        /// <summary>
        /// Subkeys indexed by round 1 to 16; slot 0 is never written by SetKey nor read by Code.
        /// </summary>
        great[] m_kns = new great[17];

        /// <summary>
        /// Key halves carried from one ks call to the next, each kept in its low 28 bits.
        /// </summary>
        CDESData.converter m_icd;

        /// <summary>
        /// Produces the subkey for round n into kn. It must be called for n = 1 first and then in
        /// increasing order, because only n == 1 loads m_icd from key and every later call rotates
        /// what the previous call left.
        /// </summary>
        private void ks(CDESData.converter key, int n, ref great kn)
        {
            sbyte[] a = {
                                0, 57, 49, 41, 33, 25, 17, 9, 1, 58, 50,
                                42, 34, 26, 18, 10, 2, 59, 51, 43, 35,
                                27, 19, 11, 3, 60, 52, 44, 36, 63, 55,
                                47, 39, 31, 23, 15, 7, 62, 54, 46, 38,
                                30, 22, 14, 6, 61, 53, 45, 37, 29, 21,
                                13, 5, 28, 20, 12, 4
                            };
            sbyte[] b = {
                                0, 14, 17, 11, 24, 1, 5, 3, 28, 15, 6,
                                21, 10, 23, 19, 12, 4, 26, 8, 16, 7,
                                27, 20, 13, 2, 41, 52, 31, 37, 47, 55,
                                30, 40, 51, 45, 33, 48, 44, 49, 39, 56,
                                34, 53, 46, 42, 50, 36, 29, 32
                            };
            int i;

            if (n == 1)// Création des sous-clefs Ki au premier appel
            {
                m_icd.RightHalf = 0;
                m_icd.LeftHalf = 0;
                // Loops downward while shifting left, so the bit chosen by a[1] lands in bit 1 of
                // RightHalf and a[29] in bit 1 of LeftHalf; with nbits 32, getbit reads numbers
                // 1–32 from key.RightHalf and 33–64 from key.LeftHalf.
                for (int k = 28, l = 56; k >= 1; k--, l--)
                {
                    m_icd.RightHalf = (m_icd.RightHalf << 1) |
                              getbit(key, a[k], 32);
                    m_icd.LeftHalf = (m_icd.LeftHalf << 1) |
                              getbit(key, a[l], 32);
                }
            }
            i = 0;
            // Rounds 1, 2, 9 and 16 rotate once and the other twelve twice, 4 + 24 = 28 steps in
            // all, so after round 16 each half is back where round 1 loaded it.
            if ((n == 1) || (n == 2) || (n == 9) || (n == 16))
            {
                i = 1;
            }
            else
            {
                i = 2;
            }
            for (int s = 1; s <= i; s++)
            {
                // Copies bit 0 up to bit 28 and shifts right, a one-step right rotation within 28
                // bits: a half equal to 1 becomes 1 << 27, i.e. bit number 28.
                m_icd.RightHalf = (uint)((m_icd.RightHalf |
                                  ((m_icd.RightHalf & 1) << 28)) >> 1);
                m_icd.LeftHalf = (uint)((m_icd.LeftHalf |
                                  ((m_icd.LeftHalf & 1) << 28)) >> 1);
            }
            kn.First = 0;
            kn.Middle = 0;
            kn.Last = 0;
            // Selects 48 of the 56 key-half bits through b, reading numbers 1–28 from RightHalf
            // and 29–56 from LeftHalf; b[1..16] go to First, b[17..32] to Middle and b[33..48] to
            // Last, the lowest-indexed entry ending in bit 0.
            for (int t = 16, w = 32, x = 48; t >= 1; t--, w--, x--)
            {
                kn.First = (ushort)((kn.First << 1) |
                                getbit(m_icd, b[t], 28));
                kn.Middle = (ushort)((kn.Middle << 1) |
                                getbit(m_icd, b[w], 28));
                kn.Last = (ushort)((kn.Last << 1) |
                                getbit(m_icd, b[x], 28));
            }
        } // ks

        /// <summary>
        /// Returns 0 or 1 for 1-based bit bitno: numbers up to nbits come from RightHalf, higher
        /// ones from LeftHalf after subtracting nbits, so bitno 40 with nbits 32 tests m_bit[8]
        /// against LeftHalf; the resulting index must stay within 0..32 or m_bit throws.
        /// </summary>
        private uint getbit(CDESData.converter source, int bitno,
                            int nbits)
        {
            if (bitno <= nbits)
                return ((m_bit[bitno] & source.RightHalf) != 0) ? (uint)1 : 0;
            else
                return ((m_bit[bitno - nbits] & source.LeftHalf) != 0) ? (uint)1 : 0;
        } // getbit

        /// <summary>
        /// Transforms one 64-bit block in place; bEncode true applies subkeys 1 to 16, false
        /// applies them from 16 down to 1.
        /// </summary>
        private void Code(ref CDESData.converter data, bool bEncode)
        {
            sbyte[] a = {
                                0, 58, 50, 42, 34, 26, 18, 10, 2, 60, 52, 44, 36,
                                28, 20, 12, 4, 62, 54, 46, 38, 30, 22, 14, 6, 64,
                                56, 48, 40, 32, 24, 16, 8, 57, 49, 41, 33, 25, 17,
                                9, 1, 59, 51, 43, 35, 27, 19, 11, 3, 61, 53, 45, 37,
                                29, 21, 13, 5, 63, 55, 47, 39, 31, 23, 15, 7
                            };
            sbyte[] b = {
                                0, 40, 8, 48, 16, 56, 24, 64, 32, 39, 7,
                                47, 15, 55, 23, 63, 31, 38, 6, 46, 14,
                                54, 22, 62, 30, 37, 5, 45, 13, 53, 21,
                                61, 29, 36, 4, 44, 12, 52, 20, 60, 28,
                                35, 3, 43, 11, 51, 19, 59, 27, 34, 2,
                                42, 10, 50, 18, 58, 26, 33, 1, 41, 9,
                                49, 17, 57, 25
                            };
            CDESData.converter i = new CDESData.converter();
            uint k;

            // Permutes the input through a, placing output bits 1–32 in i.RightHalf and 33–64 in
            // i.LeftHalf.
            for (int l = 32, n = 64; l >= 1; l--, n--)
            {
                i.RightHalf = (i.RightHalf << 1) | getbit(data, a[l], 32);
                i.LeftHalf = (i.LeftHalf << 1) | getbit(data, a[n], 32);
            }
            k = 0;
            for (int s = 1; s <= 16; s++)
            {
                int t;

                t = bEncode ? s : 17 - s;
                cyfun(i.LeftHalf, m_kns[t], ref k);
                // One Feistel round: k = f(Left) XOR Right, then the old Left becomes Right and k
                // becomes Left.
                k ^= i.RightHalf; i.RightHalf = i.LeftHalf; i.LeftHalf = k;
            }
            // Swaps the halves once more to cancel the last round's swap; without it, running the
            // rounds with reversed subkeys would not undo encryption.
            k = i.RightHalf; i.RightHalf = i.LeftHalf; i.LeftHalf = k;
            data.RightHalf = data.LeftHalf = 0;
            // Applies the output permutation b to write the result back into data.
            for (int w = 32, x = 64; w >= 1; w--, x--)
            {
                data.RightHalf = (data.RightHalf << 1) | getbit(i, b[w], 32);
                data.LeftHalf = (data.LeftHalf << 1) | getbit(i, b[x], 32);
            }
        } // code

        /// <summary>
        /// Round function: expands the 32-bit half ir to 48 bits, XORs in subkey k, substitutes
        /// each 6-bit group through c and d to get 4 bits, and permutes the 32 resulting bits into
        /// iout.
        /// </summary>
        private void cyfun(uint ir, great k, ref uint iout)
        {
            sbyte[] a = {
                                0, 32, 1, 2, 3, 4, 5, 4, 5, 6, 7, 8,
                                9, 8, 9, 10, 11, 12, 13, 12, 13, 14,
                                15, 16, 17, 16, 17, 18, 19, 20, 21, 20,
                                21, 22, 23, 24, 25, 24, 25, 26, 27, 28,
                                29, 28, 29, 30, 31, 32, 1
                            };
            sbyte[] b = {
                                0, 16, 7, 20, 21, 29, 12, 28, 17, 1, 15, 23,
                                26, 5, 18, 31, 10, 2, 8, 24, 14, 32, 27, 3,
                                9, 19, 13, 30, 6, 22, 11, 4, 25
                            };
            sbyte[,,] c = new sbyte[,,] {
            {{0, 14, 15, 10, 7, 2, 12, 4, 13}, {0, 0, 3, 13, 13, 14, 10, 13, 1},
            {0, 4, 0, 13, 10, 4, 9, 1, 7}, {0, 15, 13, 1, 3, 11, 4, 6, 2}},
            {{0, 4, 1, 0, 13, 12, 1, 11, 2}, {0, 15, 13, 7, 8, 11, 15, 0, 15},
            {0, 1, 14, 6, 6, 2, 14, 4, 11}, {0, 12, 8, 10, 15, 8, 3, 11, 1}},
            {{0, 13, 8, 9, 14, 4, 10, 2, 8}, {0, 7, 4, 0, 11, 2, 4, 11, 13},
            {0, 14, 7, 4, 9, 1, 15, 11, 4}, {0, 8, 10, 13, 0, 12, 2, 13, 14}},
            {{0, 1, 14, 14, 3, 1, 15, 14, 4}, {0, 4, 7, 9, 5, 12, 2, 7, 8},
            {0, 8, 11, 9, 0, 11, 5, 13, 1}, {0, 2, 1, 0, 6, 7, 12, 8, 7}},
            {{0, 2, 6, 6, 0, 7, 9, 15, 6}, {0, 14, 15, 3, 6, 4, 7, 4, 10},
            {0, 13, 10, 8, 12, 10, 2, 12, 9}, {0, 4, 3, 6, 10, 1, 9, 1, 4}},
            {{0, 15, 11, 3, 6, 10, 2, 0, 15}, {0, 2, 2, 4, 15, 7, 12, 9, 3},
            {0, 6, 4, 15, 11, 13, 8, 3, 12}, {0, 9, 15, 9, 1, 14, 5, 4, 10}},
            {{0, 11, 3, 15, 9, 11, 6, 8, 11}, {0, 13, 8, 6, 0, 13, 9, 1, 7},
            {0, 2, 13, 3, 7, 7, 12, 7, 14}, {0, 1, 4, 8, 13, 2, 15, 10, 8}},
            {{0, 8, 4, 5, 10, 6, 8, 13, 1}, {0, 1, 14, 10, 3, 1, 5, 10, 4},
            {0, 11, 1, 0, 13, 8, 3, 14, 2}, {0, 7, 2, 7, 8, 13, 10, 7, 13}},
            {{0, 3, 9, 1, 1, 8, 0, 3, 10}, {0, 10, 12, 2, 4, 5, 6, 14, 12},
            {0, 15, 5, 11, 15, 15, 7, 10, 0}, {0, 5, 11, 4, 9, 6, 11, 9, 15}},
            {{0, 10, 7, 13, 2, 5, 13, 12, 9}, {0, 6, 0, 8, 7, 0, 1, 3, 5},
            {0, 12, 8, 1, 1, 9, 0, 15, 6}, {0, 11, 6, 15, 4, 15, 14, 5, 12}},
            {{0, 6, 2, 12, 8, 3, 3, 9, 3}, {0, 12, 1, 5, 2, 15, 13, 5, 6},
            {0, 9, 12, 2, 3, 12, 4, 6, 10}, {0, 3, 7, 14, 5, 0, 1, 0, 9}},
            {{0, 12, 13, 7, 5, 15, 4, 7, 14}, {0, 11, 10, 14, 12, 10, 14, 12, 11},
            {0, 7, 6, 12, 14, 5, 10, 8, 13}, {0, 14, 12, 3, 11, 9, 7, 15, 0}},
            {{0, 5, 12, 11, 11, 13, 14, 5, 5}, {0, 9, 6, 12, 1, 3, 0, 2, 0},
            {0, 3, 9, 5, 5, 6, 1, 0, 15}, {0, 10, 0, 11, 12, 10, 6, 14, 3}},
            {{0, 9, 0, 4, 12, 0, 7, 10, 0}, {0, 5, 9, 11, 10, 9, 11, 15, 14},
            {0, 10, 3, 10, 2, 3, 13, 5, 3}, {0, 0, 5, 5, 7, 4, 0, 2, 5}},
            {{0, 0, 5, 2, 4, 14, 5, 6, 12}, {0, 3, 11, 15, 14, 8, 3, 8, 9},
            {0, 5, 2, 14, 8, 0, 11, 9, 5}, {0, 6, 14, 2, 2, 5, 8, 3, 6}},
            {{0, 7, 10, 8, 15, 9, 11, 1, 7}, {0, 8, 5, 1, 9, 6, 8, 6, 2},
            {0, 0, 15, 7, 4, 14, 6, 2, 8}, {0, 13, 9, 12, 14, 3, 13, 12, 11}}
                        };
            byte[] d = {
                                0, 8, 4, 12, 2, 10, 6, 14, 1, 9, 5, 13,
                                3, 11, 7, 15
                            };
            great f = new great();
            sbyte[] g = new sbyte[9];
            uint j, l, m;

            // a lists 48 bit numbers of ir, several repeated, so the 32 input bits fill all three
            // 16-bit words of f.
            for (int n = 16, o = 32, p = 48; n >= 1; n--, o--, p--)
            {
                f.First = (ushort)((f.First << 1) | ((m_bit[a[n]] & ir) != 0 ? 1 : 0));
                f.Middle = (ushort)((f.Middle << 1) | ((m_bit[a[o]] & ir) != 0 ? 1 : 0));
                f.Last = (ushort)((f.Last << 1) | ((m_bit[a[p]] & ir) != 0 ? 1 : 0));
            }
            f.First ^= k.First;
            f.Middle ^= k.Middle;
            f.Last ^= k.Last;

            // Regroups the 48 bits as two 24-bit values: j holds First plus the low byte of
            // Middle, l holds the high byte of Middle plus Last; g[1..4] come from j and g[5..8]
            // from l, lowest bits first.
            j = ((uint)f.Middle << 16) + f.First;
            l = ((uint)f.Last << 8) + (((uint)f.Middle & 0xFF00) >> 8);
            for (int q = 1, r = 5; q <= 4; q++, r++)
            {
                g[q] = (sbyte)(j & 0x3F);
                g[r] = (sbyte)(l & 0x3F);
                j >>= 6; l >>= 6;
            }

            m = 0;
            for (int s = 8; s >= 1; s--)
            {
                sbyte t = g[s];
                int u, v, w;

                // u combines bits 0 and 5 of the group into 0–3, and v packs bits 1–4 into 0–15
                // with bit 1 worth 8 and bit 4 worth 1; for t = 0x21, u = 3 and v = 0, and for t =
                // 0x02, u = 0 and v = 8.
                u = ((t & 0x01) << 1) + ((t & 0x20) >> 5);
                v = ((t & 0x02) << 2) + (t & 0x04) +
                        ((t & 0x08) >> 2) + ((t & 0x10) >> 4);
                // c is indexed [v, u, s] with column 0 unused, so s picks one of eight
                // substitution sets; looping s downward leaves group 1's nibble lowest in m.
                w = c[v, u, s];
                m = (m << 4) | d[w];
            }
            iout = 0;
            // Builds iout from m through b, with the bit chosen by b[1] ending in bit 0.
            for (int x = 32; x >= 1; x--)
                iout = (iout << 1) | ((m_bit[b[x]] & m) != 0 ? (uint)1 : 0);
        } // cyfun

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CDES()
        {
            // Derives all subkeys from the SECRET_KEY field.
            SetKey(SECRET_KEY);
        } // CDES

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CDES(sbyte[] SecretKey){
            // A null key falls back to SECRET_KEY; any other array needs at least seven elements
            // or SetKey throws IndexOutOfRangeException.
            if(SecretKey == null){
                SecretKey = SECRET_KEY;
            }
            SetKey(SecretKey);
        }//CDES		

        /// <summary>
        /// SetKeys
        /// </summary>
        public void SetKey(sbyte[] SecretKey)
        {
            CDESData.converter icd = new CDESData.converter();
            int d, i;

            d = 0;
            i = 0;
            // Packs bytes 0–3 into d with byte 0 highest and bytes 4–6 into i; elements past index
            // 6 are ignored.
            for (int n = 0; n < 4; n++)
            {
                sbyte ic = SecretKey[n];
                d = (d << 8) | ic;
            }
            for (int n = 4; n < 7; n++)
            {
                sbyte ic = SecretKey[n];
                i = (i << 8) | ic;
            }
            // d supplies key bit numbers 1–32 and i supplies 33–56 for getbit in ks.
            icd.RightHalf = (uint)d;
            icd.LeftHalf = (uint)i;
            // Rounds must run in order because ks advances the shared m_icd each call; calling
            // SetKey again restarts at round 1 and replaces every subkey.
            for (int s = 1; s <= 16; s++) {
                ks(icd, s, ref m_kns[s]);
            }
        } // setkey

        /// <summary>
        /// CDESDataを暗号化する
        /// </summary>
        public CDESData Encode(CDESData data)
        {
            // Converts data.CharArray into two 32-bit halves, encrypts them, and returns the
            // result as a new CDESData.
            CDESData.converter cv = new CDESData.converter();

            cv.FromCharArray(data.CharArray);
            Code(ref cv, true);
            return new CDESData(cv.ToCharArray());
        } // Encode

        /// <summary>
        /// CDESDataを復号するする
        /// </summary>
        public CDESData Decode(CDESData data)
        {
            // Runs the same path as Encode with the subkeys in reverse order.
            CDESData.converter cv = new CDESData.converter();

            cv.FromCharArray(data.CharArray);
            Code(ref cv, false);
            return new CDESData(cv.ToCharArray());
        } // Decode

        /// <summary>
        /// 暗号化(Double)
        /// </summary>
        public string EncodeFromDouble(double dValue)
        {
            return this.EncodeFromDouble(dValue, null);
        }
        /// <summary>
        /// 暗号化(Double)
        /// </summary>
        public string EncodeFromDouble(double dValue, CDESData Cascade)
        {
            CDESData cdata = new CDESData(dValue);
            string sResult = string.Empty;
            // With a chain block, XORs the value with it before encrypting and puts the ciphertext
            // into Cascade, so a later call with the same Cascade chains on this one.
            if (Cascade != null)
            {
                cdata.ExclusiveOR(Cascade);
                Cascade.Copy(this.Encode(cdata));
                sResult = Cascade.ToHexString();
            }
            else
            {
                sResult = this.Encode(cdata).ToHexString();
            }
            return sResult;
        }
        /// <summary>
        /// 復号化(Double)
        /// </summary>
        public double DecodeToDouble(string sCode)
        {
            return DecodeToDouble(sCode, null);
        }
        /// <summary>
        /// 復号化(Double)
        /// </summary>
        public double DecodeToDouble(string sCode,CDESData Cascade)
        {
            CDESData cdata = new CDESData();
            // Decrypts one block parsed from the start of sCode; with a chain block, XORs the
            // result with it and then stores this call's ciphertext in Cascade, matching what
            // EncodeFromDouble leaves there.
            cdata.FromHexString(sCode, 0);
            CDESData de_cdata = this.Decode(cdata);
            if (Cascade != null)
            {
                de_cdata.ExclusiveOR(Cascade);
                Cascade.Copy(cdata);
            }

            return de_cdata.ToDouble();
        }

        /// <summary>
        /// 暗号化(string)
        /// </summary>
        public string EncodeFromString(string sValue)
        {
            return EncodeFromString(sValue, null);
        }
        /// <summary>
        /// 暗号化(string)
        /// </summary>
        public string EncodeFromString(string sValue, CDESData Cascade)
        {
            // Capacity 127 is only a starting size; the builder grows as blocks are appended.
            StringBuilder sResult = new StringBuilder(127);
            CDESData cdata = new CDESData();
            CDESData EncryptTarget = new CDESData();
            // EncryptTarget is the chain value, starting from Cascade's contents when given,
            // otherwise from a newly constructed CDESData.
            if (Cascade != null)
            {
                EncryptTarget.Copy(Cascade);
            }

            // 8文字ずつ暗号化
            for (int i = 0; i < sValue.Length; i += 8)
            {
                //  8 bytesのchunkから暗号の作成
                for (int j = 0; j < 8; j++)
                {
                    // The last chunk is padded with zero bytes: a 10-character string gives two
                    // blocks, the second holding 2 characters and 6 zeros.
                    if (i + j < sValue.Length)
                    {
                        // The sbyte cast keeps only the low 8 bits of each char.
                        cdata[j] = (sbyte)sValue[i + j];
                    }
                    else
                    {
                        cdata[j] = 0;
                    }
                }
                // XORs with the previous ciphertext block (or the starting chain value) before
                // encrypting, and the new ciphertext becomes the next chain value.
                cdata.ExclusiveOR(EncryptTarget);
                EncryptTarget = this.Encode(cdata);
                sResult.Append(EncryptTarget.ToHexString());
            }

            // Leaves the last ciphertext block in Cascade so a later call can continue the chain.
            if (Cascade != null)
            {
                Cascade.Copy(EncryptTarget);
            }

            return sResult.ToString();
        } // Encrypt

        /// <summary>
        /// 復号化(string)
        /// </summary>
        public string DecodeToString(string sCode)
        {
            return DecodeToString(sCode, null);
        }
        /// <summary>
        /// 復号化(string)
        /// </summary>
        public string DecodeToString(string sCode, CDESData Cascade)
        {
            StringBuilder sDecodeResult = new StringBuilder(127);
            // Each block is 16 hex characters; any other length returns an empty string without
            // decoding, and an empty sCode also yields an empty string.
            if (sCode.Length % 16 != 0)
            {
                return string.Empty;
            }
            CDESData Decded = new CDESData();
            CDESData EncryptBlock = new CDESData();
            CDESData DecryptResult = new CDESData();
            if (Cascade != null)
            {
                // DecryptResult holds the previous ciphertext block used to undo the chaining XOR,
                // starting from Cascade when given.
                DecryptResult.Copy(Cascade);
            }

            for (int i = 0; i < sCode.Length; i += 16)
            {
                //  8 bytesのブロックでループさせる
                EncryptBlock.FromHexString(sCode, i);
                // Decrypts, removes the chaining XOR, then records this ciphertext block as the
                // chain value for the next one.
                Decded = this.Decode(EncryptBlock);
                Decded.ExclusiveOR(DecryptResult);
                DecryptResult.Copy(EncryptBlock);
                for (int j = 0; j < 8; j++)
                {
                    // Zero bytes are skipped, which drops the padding EncodeFromString adds but
                    // also any zero character inside the text; every other byte becomes a char
                    // from 1 to 255.
                    if (Decded[j] != 0)
                    {
                        sDecodeResult.Append((char)(byte)Decded[j]);
                    }
                }
            }

            // Stores the final ciphertext block in Cascade to continue the chain.
            if (Cascade != null)
            {
                Cascade.Copy(EncryptBlock);
            }

            return sDecodeResult.ToString();
        }
    } // CDES
} //CALROREX.Standard.DES
