/*
 * Builds and parses message bodies in a pooled byte array through one cursor, with big-endian
 * multi-byte values. Every write stores at _bufferIndex and advances it, and every read does the
 * same, so fields must be read back in the order and types they were written. InitAsSendMessage
 * allocates a fresh body-sized array, setData adopts a received array with the cursor at 0, and
 * Release drops both. Only the array's own bounds are checked, so running past the end throws
 * IndexOutOfRangeException. Strings carry an unsigned 16-bit UTF-8 byte count before their bytes.
 */
using UnityEngine;
using System;
using System.Text;

/**
 * @brief 消息体封装
 */
public class MessageIoBuffer : AbstractPoolObject {
	public const int MESSAGE_ERROR_PROCESSED = -2;

	public const byte MESSAGE_TRUE = 1;
	public const byte MESSAGE_FALSE = 0;

	protected byte[] buffer;
	
	protected int _bufferIndex;
	
	public MessageIoBuffer(){
		_bufferIndex = 0;
	}
	
	public byte[] IOBuffer {
		get { return buffer; }
	}
	
	public int bufferIndex {
		get { return _bufferIndex; }
	}

	public virtual void InitAsSendMessage() {
		buffer = new byte[NetworkConfig.MessageBodySize];
	}

	/// <summary>
	/// Release resets the cursor so parsing of the new data starts at byte 0.
	/// </summary>
	public void setData(byte[] data){
		Release();
		buffer = data;
	}
	
	//覆写对象池的方法
	protected override void InternalPOInit() {}
	
	/// <summary>
	/// InternalPOInit does nothing, so a pooled object needs InitAsSendMessage or setData before
	/// use.
	/// </summary>
	protected override void InternalPOReset() {
		Release(); 
	}
	
	#region ---------------- read ----------------
	
	/// <summary>
	/// Maps two's complement by hand; e.g. 200 becomes -56, 127 stays 127.
	/// </summary>
	private static sbyte byteToSByte(byte n){
		if(n<128){
			return (sbyte)n;
		}else{
			return (sbyte)(n-256);
		}
	} 
	
	public static byte sbyteToByte(sbyte n){
		return (byte)n;
	} 
	
	public sbyte readSbyte(){
		sbyte i = byteToSByte(buffer[_bufferIndex++]);
		return i;
	}
	
	public byte readByte() {
		byte i = buffer[_bufferIndex++];
		return i;
	}

	public bool readBoolean(){
		// Only a byte equal to 1 reads as true; any other value reads as false.
		bool flag = readByte() == MESSAGE_TRUE ? true : false;	
		return flag;		
	}

    /// <summary>
    /// The bytes are reversed because BitConverter decodes in machine order; on a little-endian
    /// machine, 01 02 gives 258.
    /// </summary>
    public short readShort()
    {
        byte[] tmp = new byte[2];
        tmp[1] = buffer[_bufferIndex++];
        tmp[0] = buffer[_bufferIndex++];
        return BitConverter.ToInt16(tmp, 0);
    }

    public ushort readUnsingedShort()
    {
        byte[] tmp = new byte[2];
        tmp[1] = buffer[_bufferIndex++];
        tmp[0] = buffer[_bufferIndex++];
        return BitConverter.ToUInt16(tmp, 0);
    }
	
	public int readInt() {
		return   (255 & buffer[_bufferIndex++]) << 24
				| (255 & buffer[_bufferIndex++]) << 16
				| (255 & buffer[_bufferIndex++]) << 8
				| (255 & buffer[_bufferIndex++]);
	} 
	
	/// <summary>
	/// Each byte is widened to long before shifting, because an int shifted by 56 only moves 24
	/// places, since C# masks the count to 5 bits.
	/// </summary>
	public long readLong(){
		long value = (((long)buffer[_bufferIndex++] & 0xFF) << 56) | (((long)buffer[_bufferIndex++] & 0xFF) << 48) |
                    (((long)buffer[_bufferIndex++] & 0xFF) << 40) | (((long)buffer[_bufferIndex++] & 0xFF) << 32) |
                    (((long)buffer[_bufferIndex++] & 0xFF) << 24) | (((long)buffer[_bufferIndex++] & 0xFF) << 16) |
                    (((long)buffer[_bufferIndex++] & 0xFF) << 8) | (((long)buffer[_bufferIndex++] & 0xFF) << 0);
        return value;
    }

    public float readFloat()
    {
        byte[] tmp = new byte[4];
        tmp[3] = buffer[_bufferIndex++];
        tmp[2] = buffer[_bufferIndex++];
        tmp[1] = buffer[_bufferIndex++];
        tmp[0] = buffer[_bufferIndex++];
        float result = BitConverter.ToSingle(tmp, 0);
        return result;
    }
    /// <summary>
    /// The prefix counts bytes, not characters. If decoding fails, the error is logged, the cursor
    /// still skips StrLength bytes and an empty string comes back.
    /// </summary>
    public string readUTF()
    {
        ushort StrLength = this.readUnsingedShort();
        if (StrLength > 0)
        {
            String sReturnString = string.Empty;
			try
			{
                //UTF-8
                sReturnString = System.Text.Encoding.UTF8.GetString(buffer, _bufferIndex, StrLength);
			}
			catch (Exception e)
			{
                SLog.Error("[MsgIOException]", e.ToString());
			}
            _bufferIndex += StrLength;		
			return sReturnString;
        }
		return string.Empty;
    }

	/// <summary>
	/// A size of zero or less returns null, not an empty array; readByteArray does the same.
	/// </summary>
	public sbyte[] readSbyteArray(int size){
		sbyte[] Arr = null;
		if (size > 0)
        {
        	Arr = new sbyte[size];
            for (int i = 0; i < size; i++)
            {
            	Arr[i] = readSbyte();
            }
        }
        return Arr;
	}
	
	public byte[] readByteArray(int size){
		byte[] Arr = null;
		if (size > 0)
        {
        	Arr = new byte[size];
            for (int i = 0; i < size; i++)
            {
            	Arr[i] = readByte();
            }
        }
        return Arr;
	}

	#endregion
	
	#region ---------------- write ----------------
    public void writeSbyte(sbyte b) {
		buffer[_bufferIndex++] = sbyteToByte(b);
	} 
	
	public void writeByte(byte b){
		buffer[_bufferIndex++] = b;
	} 
	
	/// <summary>
	/// The high byte comes first; e.g. 258 writes 01 02 and -1 writes ff ff.
	/// </summary>
	public void writeShort(short i){
		buffer[_bufferIndex++] = (byte) ((0xff00 & i) >> 8);
		buffer[_bufferIndex++] = (byte) (0xff & i);

	}

	public void writeBoolean(bool i) {
		if (i){
			buffer[_bufferIndex++] = MESSAGE_TRUE;
		}else{
			buffer[_bufferIndex++] = MESSAGE_FALSE;
		}	
	}
	
	public void writeInt(int i){
		buffer[_bufferIndex++] = (byte) ((0xff000000 & i) >> 24);
		buffer[_bufferIndex++] = (byte) ((0xff0000 & i) >> 16);
		buffer[_bufferIndex++] = (byte) ((0xff00 & i) >> 8);
		buffer[_bufferIndex++] = (byte) (0xff & i);
	}
	
	/// <summary>
	/// The upper 32 bits come first through i &gt;&gt; 32, then the lower 32; e.g. 1L &lt;&lt; 32
	/// writes 00 00 00 01 00 00 00 00, matching readLong.
	/// </summary>
	public void writeLong(long  i){
		buffer[_bufferIndex++] = (byte) (((i >> 32) & 0xff000000) >> 24);
		buffer[_bufferIndex++] = (byte) (((i >> 32) & 0xff0000) >> 16);
		buffer[_bufferIndex++] = (byte) (((i >> 32) & 0xff00) >> 8);
		buffer[_bufferIndex++] = (byte) ((i >> 32) & 0xff);
		buffer[_bufferIndex++] = (byte) ((0xff000000 & i) >> 24);
		buffer[_bufferIndex++] = (byte) ((0xff0000 & i) >> 16);
		buffer[_bufferIndex++] = (byte) ((0xff00 & i) >> 8);
		buffer[_bufferIndex++] = (byte) (0xff & i);
	}

	/// <summary>
	/// GetBytes yields machine order, and storing tmp[3] first gives big-endian output on a
	/// little-endian machine, the inverse of readFloat.
	/// </summary>
	public void writeFloat(float i){
		byte[] tmp = BitConverter.GetBytes(i);
		buffer[_bufferIndex++] = tmp[3];
		buffer[_bufferIndex++] = tmp[2];
		buffer[_bufferIndex++] = tmp[1];
		buffer[_bufferIndex++] = tmp[0];
	}

	/// <summary>
	/// A null string is written as an empty one, i.e. just a 00 00 prefix. The prefix is the UTF-8
	/// byte count, so "é" writes 00 02 plus two bytes.
	/// </summary>
	public void writeUTF(String s)
    {
        if (String.IsNullOrEmpty(s))
        {
        	s = string.Empty;
        }
		//UTF-8
		byte[] byteArr = System.Text.Encoding.UTF8.GetBytes(s);
        short StrLength = (short)byteArr.Length;
        this.writeShort(StrLength);
        if (StrLength > 0)
        {
            System.Array.Copy(byteArr, 0, buffer, _bufferIndex, StrLength);
            _bufferIndex += StrLength;
        }
    }
	
	//打印buffer
	public void PrintBuffer(){
		StringBuilder sB = new StringBuilder();
		foreach(byte b in buffer){
			sB.Append(b.ToString());
			sB.Append(" ");
		}
		Debug.Log(sB.ToString());	
		Debug.Log(BitConverter.ToString(buffer));	
	}
	

	#endregion

	//回收buffer
	public void Release(){
		_bufferIndex = 0;
		buffer = null;
	}

}
