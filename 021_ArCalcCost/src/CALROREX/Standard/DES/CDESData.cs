/*
 * Holds one 8-byte block as a signed-byte array and converts it to and from a double, two 32-bit
 * halves, an 8-character string, a 16-digit hex string and raw bytes. The nested converter struct
 * overlays those forms on the same 8 bytes, so conversions copy through it instead of doing
 * arithmetic. Every From method writes into m_data and every To method reads from it, so m_data is
 * the one shared state. ExclusiveOR and the indexer change the bytes in place.
 */
namespace CALROREX.Standard.DES
{
    using System.Text;
    using System.Runtime.InteropServices;

	public class CDESData
	{
        /// <summary>
        /// Byte0..Byte7, DoubleValue and LeftHalf/RightHalf share storage, so writing one form and
        /// reading another reinterprets the same bytes, in the machine's byte order.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        internal struct converter
        {
            [FieldOffset(0)]
            public sbyte	Byte0;
            [FieldOffset(1)]
            public sbyte	Byte1;
            [FieldOffset(2)]
            public sbyte	Byte2;
            [FieldOffset(3)]
            public sbyte	Byte3;
            [FieldOffset(4)]
            public sbyte	Byte4;
            [FieldOffset(5)]
            public sbyte	Byte5;
            [FieldOffset(6)]
            public sbyte	Byte6;
            [FieldOffset(7)]
            public sbyte	Byte7;

            [FieldOffset(0)]
            public double DoubleValue;

            [FieldOffset(0)]
            public uint LeftHalf;
            [FieldOffset(4)]
            public uint RightHalf;

            //***************
            public void Clear()
            {
                // The two halves together cover all eight bytes, so these two writes zero the
                // whole struct.
                this.LeftHalf = 0;
                this.RightHalf = 0;
            }

            //***************
            public void FromCharArray(sbyte[] CharArray)
            {
                // CharArray must have at least 8 elements, or an IndexOutOfRangeException is
                // thrown.
                this.Byte0 = CharArray[0];
                this.Byte1 = CharArray[1];
                this.Byte2 = CharArray[2];
                this.Byte3 = CharArray[3];
                this.Byte4 = CharArray[4];
                this.Byte5 = CharArray[5];
                this.Byte6 = CharArray[6];
                this.Byte7 = CharArray[7];
            }

            //***************
            public sbyte[] ToCharArray()
            {
                return new sbyte[8] { this.Byte0, this.Byte1, this.Byte2, this.Byte3, this.Byte4, this.Byte5, this.Byte6, this.Byte7 };
            }
        }

		/// <summary>
		/// Always exactly 8 bytes, and no member reallocates it, so every loop here can rely on a
		/// length of 8.
		/// </summary>
		private sbyte[] m_data = new sbyte[8];

		//***************
		public CDESData()
		{
		}
		//***************
		public CDESData(double d)
		{
			this.FromDouble(d);
		}
		//***************
		public CDESData(string str)
		{
			this.FromString(str);
		}
		//***************
		public CDESData(sbyte[] CharArray)
		{
			this.FromCharArray(CharArray);
		}
		//***************
		public CDESData(uint l, uint r)
		{
			this.FromLong(l, r);
		}
		//***************
		public CDESData(CDESData rhs)
		{
			this.Copy(rhs);
		}
		//***************
		public sbyte[] CharArray
		{
			// Returns the internal array itself, so a caller that writes into it changes this
			// object.
			get { return m_data; }
		}
		//***************
		private int HexCharToInt(char ch)
		{
			switch(ch)
			{
				case '0':
					return 0;
				case '1':
					return 1;
				case '2':
					return 2;
				case '3':
					return 3;
				case '4':
					return 4;
				case '5':
					return 5;
				case '6':
					return 6;
				case '7':
					return 7;
				case '8':
					return 8;
				case '9':
					return 9;
				case 'A':
					return 10;
				case 'B':
					return 11;
				case 'C':
					return 12;
				case 'D':
					return 13;
				case 'E':
					return 14;
				case 'F':
					return 15;
				// Lowercase letters and any other character fall through to 0, so "ff" parses as
				// 00.
				default:
					return 0;
			}
		}
		//***************
		private char IntToHexChar(int i)
		{
			char ch = '\0';

			switch (i)
			{
				case 0:
					ch = '0';
					break;
				case 1:
					ch = '1';
					break;
				case 2:
					ch = '2';
					break;
				case 3:
					ch = '3';
					break;
				case 4:
					ch = '4';
					break;
				case 5:
					ch = '5';
					break;
				case 6:
					ch = '6';
					break;
				case 7:
					ch = '7';
					break;
				case 8:
					ch = '8';
					break;
				case 9:
					ch = '9';
					break;
				case 10:
					ch = 'A';
					break;
				case 11:
					ch = 'B';
					break;
				case 12:
					ch = 'C';
					break;
				case 13:
					ch = 'D';
					break;
				case 14:
					ch = 'E';
					break;
				case 15:
					ch = 'F';
					break;
				default:
					ch = '0';
					break;
			}

			return ch;
		}
		//***************
        public override bool Equals(object obj)
        {
            //Standard null and type checks
            if (obj == null || GetType() != obj.GetType())
                return false;

            //type cast obj to desData type
            CDESData compare = (CDESData)obj;

            //compares the data in the speculated object with the obj paramter.
            for (int i = 0; i < m_data.Length; i++)
            {
                // Compares byte by byte, so two distinct objects with the same 8 bytes are equal.
                if (m_data[i] != compare.m_data[i])
                {
                    return false;
                }//end if
            }//end for

            //final return value
            return true;
        }//end cdesData.equals()
		//***************



        public override int GetHashCode()
        {
            return base.GetHashCode();
        }


        //***************
        public void Copy(CDESData rhs)
		{
			// Copies element by element rather than sharing rhs's array, so later changes to rhs
			// do not show up here.
			this.FromCharArray(rhs.CharArray);
		}
		//***************
		//***************
		public void FromString(string str)
		{
			// A string of any other length leaves the current bytes unchanged rather than clearing
			// them.
			if (str.Length == 8)
			{
				for (int i=0; i<m_data.Length; i++)
				{
					m_data[i] = (sbyte)str[i];
				}
			}
		}
		//***************
		public void FromCharArray(sbyte[] CharArray)
		{
			for (int i=0; i<m_data.Length; i++)
			{
				m_data[i] = CharArray[i];
			}
		}
		//***************
		public void FromDouble(double d)
		{
            converter tmp = default(converter);
			tmp.DoubleValue = d;
			this.FromCharArray(tmp.ToCharArray());
		}
		//***************
		public void FromLong(uint l, uint r)
		{
			converter tmp = default(converter);

			tmp.LeftHalf = l;
			tmp.RightHalf = r;

			this.FromCharArray(tmp.ToCharArray());
		}
		//***************
		public void FromHexString(string s, int nPos)
		{
			// Needs 16 characters starting at nPos: with a 16-character string and nPos 0, 15 < 16
			// passes. A shorter input zeroes all bytes instead.
			if ((nPos + 15) < s.Length)
			{
				int c=0;
				for (int i=nPos; c<8; c++, i+=2)
				{
					// Two digits form one byte, high nibble first; "FF" gives 255, which the sbyte
					// cast stores as -1.
					m_data[c] = (sbyte)((HexCharToInt(s[i])<<4) + HexCharToInt(s[i+1]));
				}
			}
			else
			{
				for (int i=0; i<m_data.Length; i++)
				{
					m_data[i] = 0;
				}
			}
		}
		//***************
		public double ToDouble()
		{
            converter tmp = default(converter);
			tmp.FromCharArray(m_data);
			return tmp.DoubleValue;
		}
		//***************
		public void ToLong(ref uint l, ref uint r)
		{
            converter tmp = default(converter);
			tmp.FromCharArray(m_data);
			l = tmp.LeftHalf;
			r = tmp.RightHalf;
		}
		//***************
		public string ToHexString()
		{
			StringBuilder sb = new StringBuilder(16);
			for (int i=0; i<8; i++)
			{
				// The mask strips the sign extension of the sbyte-to-int promotion: -1 becomes
				// 0xFFFFFFFF, & 0xF0 gives 0xF0, >> 4 gives 15, so the byte prints as "FF" and
				// round-trips through FromHexString.
				sb.Append(this.IntToHexChar((m_data[i] & 0xF0) >> 4));
				sb.Append(this.IntToHexChar(m_data[i] & 0x0F));
			}
			return sb.ToString();
		}
		//***************
		//***************
		public sbyte this[int index]
		{
			get { return m_data[index]; }
			set { m_data[index] = value; }
		}
		//***************
		public void ExclusiveOR(CDESData d)
		{
			for (int i=0; i<8; i++)
			{
				// XORs each byte of d into this block in place; d is left unchanged.
				m_data[i] ^= d.m_data[i];
			}
		}
		//***************
	}//end class
}//end namespace
//===================
