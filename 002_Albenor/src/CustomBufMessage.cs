/// <summary>
/// Message whose bytes live in a MessageIoBuffer borrowed from the object pool. InternalPOInit
/// takes the buffer when the message leaves the pool, and InternalPOReset hands it back when the
/// message returns. Buffer, SetBuffer, InitAsSendMessage and every typed read and write forward
/// straight to that one buffer, so they share its state, and BuffIndex exposes its bufferIndex. A
/// message therefore has to come from the pool before any of these calls.
/// </summary>
public abstract class CustomBufMessage : MessageBase
{
    private MessageIoBuffer mBuffer;

    protected CustomBufMessage()
    {
    }

    protected int BuffIndex
    {
        get { return mBuffer.bufferIndex; }
    }

	protected override void InternalPOInit()
	{
		mBuffer = SteinObjectPoolManager.GetFromPool<MessageIoBuffer>();
	}

	protected override void InternalPOReset()
	{
		// mBuffer is not cleared here, so it must not be used again until the next InternalPOInit
		// replaces it.
		SteinObjectPoolManager.PutToPool(mBuffer);
	}

	public override byte[] Buffer
	{
		get { return mBuffer.IOBuffer; }
	}

	public override void InitAsSendMessage()
	{
		mBuffer.InitAsSendMessage();
	}

	public override void SetBuffer(byte[] data)
	{
		mBuffer.setData(data);
	}

	public sbyte readSbyte()
	{
		return mBuffer.readSbyte();
	}

	public byte readByte()
	{
		return mBuffer.readByte();
	}

	public bool readBoolean()
	{
		return mBuffer.readBoolean();
	}

	public short readShort()
	{
		return mBuffer.readShort();
	}

	public ushort readUnsingedShort()
	{
		return mBuffer.readUnsingedShort();
	}

	public int readInt()
	{
		return mBuffer.readInt();
	}

	public long readLong()
	{
		return mBuffer.readLong();
	}

	public float readFloat()
	{
		return mBuffer.readFloat();
	}

	public string readUTF()
	{
		return mBuffer.readUTF();
	}

	public sbyte[] readSbyteArray(int size)
	{
		return mBuffer.readSbyteArray(size);
	}

	public byte[] readByteArray(int size)
	{
		return mBuffer.readByteArray(size);
	}

	public void writeSbyte(sbyte b)
	{
		mBuffer.writeSbyte(b);
	}

	public void writeByte(byte b)
	{
		mBuffer.writeByte(b);
	}

	public void writeShort(short i)
	{
		mBuffer.writeShort(i);
	}

	public void writeBoolean(bool i)
	{
		mBuffer.writeBoolean(i);
	}

	public void writeInt(int i)
	{
		mBuffer.writeInt(i);
	}

	public void writeLong(long i)
	{
		mBuffer.writeLong(i);
	}

	public void writeFloat(float i)
	{
		mBuffer.writeFloat(i);
	}

	public void writeUTF(string s)
	{
		mBuffer.writeUTF(s);
	}
}
