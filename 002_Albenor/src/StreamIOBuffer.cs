/*
 * Turns values into bytes on a stream and reads them back in the same order. Numbers use
 * BitConverter byte groups, and strings use a two-byte length followed by UTF-8 bytes.
 * InitAsSendMessage gives an empty MemoryStream for writing. SetData copies incoming bytes into a
 * new MemoryStream rewound to zero for reading. All reads and writes share one stream position,
 * and pool reset or Dispose releases the stream.
 */
using System;
using System.IO;
using System.Text;

public class StreamIOBuffer : AbstractPoolObject, IDisposable
{
	public const byte MESSAGE_TRUE = 1;	
	public const byte MESSAGE_FALSE = 0;

	protected Stream streamBuffer;
	protected int _bufferIndex;

	/// <summary>
	/// Scratch arrays sized to each value type, reused so reads do not allocate per value.
	/// </summary>
	protected byte[] _byteBuffer = new byte[1];
	protected byte[] _int16Buffer = new byte[2];
	protected byte[] _int32Buffer = new byte[4];
	protected byte[] _int64Buffer = new byte[8];
	protected byte[] _tmpBuffer = new byte[16];

	protected IEncrypter _encrypter;

	public StreamIOBuffer()
	{
		_bufferIndex = 0;
	}
	
	public Stream InternalStream
	{
		get { return streamBuffer; }
	}

	public int bufferIndex
	{
		get { return _bufferIndex; }
	}

	public virtual void InitAsSendMessage()
	{
		streamBuffer = new MemoryStream();
	}

	protected override void InternalPOInit()
	{
	}

	protected override void InternalPOReset()
	{
		Dispose();
	}

	public void SetData(byte[] data)
	{
		streamBuffer = new MemoryStream();
		streamBuffer.Write(data, 0, data.Length);
		// Writing left the position at the end, so without the rewind the first read would get no
		// bytes.
		streamBuffer.Position = 0;
		_bufferIndex = 0;
	}

	public void SetData(Stream dataStream)
	{
		streamBuffer = new MemoryStream();
		SteinFileUtils.CopyStream(dataStream, streamBuffer);
		streamBuffer.Position = 0;
		_bufferIndex = 0;
	}

	public byte[] ToArray()
	{
		// Copies the whole stream whatever the current position, and leaves the position at the
		// end afterwards.
		var buffer = new byte[streamBuffer.Length];
		streamBuffer.Position = 0;
		streamBuffer.Read(buffer, 0, buffer.Length);
		return buffer;
	}

	static private sbyte byteToSByte(byte n) {
		return (sbyte)n;
	}

	static public byte sbyteToByte(sbyte n) {
		return (byte)n;
	}

	public void ReadBuffer(byte[] outArray)
	{
		streamBuffer.Read(outArray, 0, outArray.Length);
	}

	public byte ReadBuffer()
	{
		streamBuffer.Read(_byteBuffer, 0, 1);
		return _byteBuffer[0];
	}

	public void WriteBuffer(byte toWrite)
	{
		_byteBuffer[0] = toWrite;
		streamBuffer.Write(_byteBuffer, 0, 1);
	}

	public void WriteBuffer(byte[] toWrite)
	{
		streamBuffer.Write(toWrite, 0, toWrite.Length);
		_bufferIndex += toWrite.Length;
	}

	public byte readByte()
	{
		return ReadBuffer();
	}

    public bool ReadByteBool() {
	  // Any byte other than 1 reads as false, so 2 gives false.
	  return (readByte() == MESSAGE_TRUE) ? true : false;
	}

	public short readShort()
	{
		ReadBuffer(_int16Buffer);
		// Byte order follows BitConverter, which uses the platform's endianness, matching the
		// write methods on the same platform.
		return BitConverter.ToInt16(_int16Buffer, 0);
	}

	public ushort readUnsingedShort()
	{
		ReadBuffer(_int16Buffer);
		return BitConverter.ToUInt16(_int16Buffer, 0);
	}

	public int readInt()
	{
		ReadBuffer(_int32Buffer);
		return BitConverter.ToInt32(_int32Buffer, 0);
	}

	public long readLong()
	{
		ReadBuffer(_int64Buffer);
		return BitConverter.ToInt64(_int64Buffer, 0);
	}

	public float readFloat()
	{
		ReadBuffer(_int32Buffer);
		return BitConverter.ToSingle(_int32Buffer, 0);
	}	

	public string readUTF()
	{
		// The prefix counts UTF-8 bytes, not characters: "é" has prefix 2.
		ushort numberOfBytes = this.readUnsingedShort();
		if (numberOfBytes > 0) {
			string utfString = string.Empty;
			try {
				byte[] outByte = new byte[numberOfBytes];
				ReadBuffer(outByte);
				utfString = Encoding.UTF8.GetString(outByte, 0, numberOfBytes);
			}
			catch (Exception e) {
				// On failure the error is logged and an empty string is returned instead of
				// throwing.
				SLog.Error("[MsgIOException]",e.ToString());
			}
			return utfString;
		}
		return string.Empty;
	}

	public void writeByte(byte b)
	{
		WriteBuffer(b);
	}

	public void writeShort(short i)
	{
		// GetBytes returns a new two-byte array that replaces the scratch field, so later reads
		// into it still get two bytes.
		_int16Buffer = BitConverter.GetBytes(i);
		WriteBuffer(_int16Buffer);
	}

	public void writeUShort(ushort i)
	{
		_int16Buffer = BitConverter.GetBytes(i);
		WriteBuffer(_int16Buffer);
	}

	public void writeBoolean(bool i) {
		if (i)
			writeByte(MESSAGE_TRUE);
		else
			writeByte(MESSAGE_FALSE);
	}

	public void writeInt(int i)
	{
		_int32Buffer = BitConverter.GetBytes(i);
		WriteBuffer(_int32Buffer);
	}

	public void writeLong(long i)
	{
		_int64Buffer = BitConverter.GetBytes(i);
		WriteBuffer(_int64Buffer);
	}

	public void writeFloat(float i)
	{
		_int32Buffer = BitConverter.GetBytes(i);
		WriteBuffer(_int32Buffer);
	}

	public void writeUTF(string s)
	{
		if (s == null)
		{
			// Null goes out as a zero length prefix with no bytes, which readUTF reads back as an
			// empty string.
			s = string.Empty;
		}
		byte[] outByte = Encoding.UTF8.GetBytes(s);
		ushort numberOfBytes = (ushort)outByte.Length;
		writeUShort(numberOfBytes);
		if (numberOfBytes > 0)
		{
			WriteBuffer(outByte);
		}
	}

	public void Dispose()
	{
		// With the stream set to null, a second call does nothing, and the object needs
		// InitAsSendMessage or SetData before reuse.
		_bufferIndex = 0;
		if (streamBuffer != null)
		{
			streamBuffer.Dispose();
			streamBuffer.Close();
			streamBuffer = null;
		}
	}
}
