/*
 * Guesses a text encoding from a stream's first bytes. The FileStream overloads match byte-order
 * marks for UTF-16 big-endian, UTF-16 little-endian and UTF-8, and otherwise fall back to the
 * given or system default encoding; the string overloads only open the file for them. The Stream
 * overload also checks marks and, when none matches, scans the following bytes with IsUTF8Bytes to
 * detect UTF-8 without a mark.
 */
using System;
using System.IO;
using System.Text;

public static class TxtFileEncoding
    {
        /// <summary>
        /// 给定文件的路径，读取文件的二进制数据，判断文件的编码类型 
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <returns>文件的编码类型</returns>
        public static System.Text.Encoding GetEncoding(string fileName)
        {
            return GetEncoding(fileName, System.Text.Encoding.Default);
        }

        public static System.Text.Encoding GetEncoding(FileStream stream)
        {
            return GetEncoding(stream, System.Text.Encoding.Default);
        }
        public static System.Text.Encoding GetEncoding(string fileName, System.Text.Encoding defaultEncoding)
        {
            FileStream fs = new FileStream(fileName, FileMode.Open);
            Encoding targetEncoding = GetEncoding(fs, defaultEncoding);
            fs.Close();
            return targetEncoding;
        }

        public static System.Text.Encoding GetEncoding(FileStream stream, System.Text.Encoding defaultEncoding)
        {
            Encoding targetEncoding = defaultEncoding;
            // A stream shorter than 2 bytes returns the default without being read.
            if (stream != null && stream.Length >= 2)
            {
                //保存文件流的前4个字节
                byte byte1 = 0;
                byte byte2 = 0;
                byte byte3 = 0;
                byte byte4 = 0;
                // pos is the result of seeking to the start, so it is 0, and the stream ends up
                // rewound rather than at its prior position.
                long pos = stream.Seek(0, SeekOrigin.Begin);
                stream.Seek(0, SeekOrigin.Begin);

                int consByte = stream.ReadByte();
                byte1 = Convert.ToByte(consByte);
                byte2 = Convert.ToByte(stream.ReadByte());
                if (stream.Length >= 3)
                {
                    byte3 = Convert.ToByte(stream.ReadByte());
                }
                if (stream.Length >= 4)
                {
                    byte4 = Convert.ToByte(stream.ReadByte());
                }

                //根据文件流的前4个字节判断Encoding
                //Unicode {0xFF, 0xFE};
                //BE-Unicode {0xFE, 0xFF};
                //UTF8 = {0xEF, 0xBB, 0xBF};
                if (byte1 == 0xFE && byte2 == 0xFF)//UnicodeBe 
                {
                    targetEncoding = Encoding.BigEndianUnicode;
                }
                // byte3 != 0xFF keeps FF FE FF from counting as UTF-16. The byte1 values differ,
                // so at most one of these three tests can match.
                if (byte1 == 0xFF && byte2 == 0xFE && byte3 != 0xFF)//Unicode
                {
                    targetEncoding = Encoding.Unicode;
                }
                if (byte1 == 0xEF && byte2 == 0xBB && byte3 == 0xBF)//UTF8
                {
                    targetEncoding = Encoding.UTF8;
                }

                //恢复文件流的Position
                stream.Seek(pos, SeekOrigin.Begin);
            }
            return targetEncoding;
        }

        public static System.Text.Encoding GetEncoding(System.IO.Stream fs)
        {
            System.Text.Encoding reVal = Encoding.Default;

            // leaveOpen is true, so closing the reader does not close fs. Reads start at the
            // stream's current position.
            BinaryReader r = new BinaryReader(fs, System.Text.Encoding.Default, true);
            byte[] ss = r.ReadBytes(4);
            // Big-endian also needs a third byte of 0x00 here, so FE FF followed by any other byte
            // falls through to the UTF-8 scan.
            if (ss.Length >= 3 && ss[0] == 0xFE && ss[1] == 0xFF && ss[2] == 0x00)
            {
                reVal = Encoding.BigEndianUnicode;
            }
            else if (ss.Length >= 2 && ss[0] == 0xFF && ss[1] == 0xFE)
            {
                reVal = Encoding.Unicode;
            }
            else if (ss.Length >= 3 && ss[0] == 0xEF && ss[1] == 0xBB && ss[2] == 0xBF)
            {
                reVal = Encoding.UTF8;
            }
            else
            {
                int i;
                // Reads up to the stream's length in further bytes, which stops at the end; a
                // length beyond int range fails TryParse and leaves i at 0.
                int.TryParse(fs.Length.ToString(), out i);
                ss = r.ReadBytes(i);
                // An empty array passes the check, so a stream of four bytes or fewer with no mark
                // is reported as UTF-8.
                if (IsUTF8Bytes(ss))
                {
                    reVal = Encoding.UTF8;
                }
            }
            r.Close();
            return reVal;
        }
	
		public static bool IsUTF8NoBom(string fileName)
        {
			return false;
		}
		
        /// <summary> 判断是否是不带 BOM 的 UTF8 格式
        /// </summary>
        private static bool IsUTF8Bytes(byte[] data)
        {
            // charByteCounter is one more than the number of continuation bytes still expected, so
            // 1 means a new character starts at the next byte.
            int charByteCounter = 1;//计算当前正分析的字符应还有的字节数 
            byte curByte;//当前分析的字节. 
            for (int i = 0; i < data.Length; i++)
            {
                curByte = data[i];
                if (charByteCounter == 1)
                {
                    if (curByte >= 0x80)
                    {
                        // Counts leading 1 bits by shifting inside the byte: 0xE4 (1110 0100)
                        // becomes 0xC8, then 0x90, so the counter reaches 3, a three-byte
                        // character.
                        while (((curByte <<= 1) & 0x80) != 0)
                        {
                            charByteCounter++;
                        }
                        //标记位首位若为非0 则至少以2个1开始 如:110XXXXX...........1111110X 
                        if (charByteCounter == 1 || charByteCounter > 6)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    //若是UTF-8 此时第一位必须为1 
                    if ((curByte & 0xC0) != 0x80)
                    {
                        return false;
                    }
                    charByteCounter--;
                }
            }
            // Data that ends partway through a character fails.
            if (charByteCounter > 1)
            {
                return false;
            }
            return true;
        }

    }
