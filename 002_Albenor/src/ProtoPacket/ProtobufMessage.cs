/*
 * Defines the protobuf-net Packet envelope that carries a command id, payload bytes, a sequence
 * and a message kind, and frames it on a stream with a length prefix. The encoder copies an
 * IMessage's CommandId, Buffer and Sequence into a Packet, serializes it, and writes a header
 * before the bytes. The decoder reads that header and the body, deserializes the Packet, and
 * returns a Notification or a Response by msgType. Both hold the inherited _lock while they use
 * the shared length fields. Extension methods move typed payloads into and out of a message Buffer
 * and produce a double-MD5 hash of bytes.
 */
using System;
using UnityEngine;
using System.IO;
using Albenor.Commons.Network;
using System.Security.Cryptography;

namespace ProtoPacket {
	/// <summary>
	/// The field numbers 1 to 4 and their encodings define the wire format, so both ends must agree
	/// on them. The id field uses ZigZag, which keeps negative values short.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Packet")]
	public class Packet : global::ProtoBuf.IExtensible
	{
		public Packet() {}
		#region id

		private int _id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		#endregion
		#region data

		private byte[] _data;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
		public byte[] data
		{
			get { return _data; }
			set { _data = value; }
		}

		#endregion
		#region seq

		private int _seq;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"seq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
		public int seq
		{
			get { return _seq; }
			set { _seq = value; }
		}

		#endregion
		#region msgType

		private int _msgType;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"msgType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int msgType
		{
			get { return _msgType; }
			set { _msgType = value; }
		}

		#endregion
		/// <summary>
		/// Holds extension data for protobuf-net through IExtensible, created only when
		/// createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}

public static class ProtobufMessageExtensions {
	/// <summary>
	/// Serializes data with protobuf-net and replaces the message's Buffer with the result.
	/// </summary>
	public static void SetData<T>(this IMessage message, T data) {
		using (MemoryStream memoryStream = new MemoryStream ()) {
			ProtoBuf.Serializer.Serialize<T>(memoryStream, data);
			message.Buffer = memoryStream.ToArray();
		}
	}

	/// <summary>Same as SetData on IMessage, handing the notification back so it can be sent in one call.</summary>
	public static Albenor.Commons.Network.Notification SetData<T>(this Albenor.Commons.Network.Notification message, T data) {
		// The cast selects the IMessage overload. Without it, overload resolution would pick this
		// Notification overload again and recurse.
		SetData<T>((IMessage)message, data);
		return message;
	}
	
	/// <summary>
	/// A null buffer or a null deserialized object raises NullReferenceException. Any failure is
	/// logged with the command id and the target type, then rethrown.
	/// </summary>
	public static T GetData<T>(this IMessage message) where T : class {
		try {
			if (message.Buffer == null) {
				throw new NullReferenceException("buffer is null");
			}
			
			using (MemoryStream memoryStream = new MemoryStream (message.Buffer)) {
				var data = ProtoBuf.Serializer.Deserialize<T> (memoryStream);
				if (data == null) {
					throw new NullReferenceException("protoMsg is null");
				}
				return data;
			}
		} catch (Exception e) {
			Debug.LogErrorFormat("GetData commandId:{0} Type:{1} error:{2}", message.CommandId, typeof(T), e);
			throw e;
		}
	}

	private static MD5 md5 = new MD5CryptoServiceProvider ();
	public static string GetHash(this byte[] buffer) {
		try {
			// Hashes the MD5 digest a second time and returns 32 lowercase hex characters. On an
			// exception it logs and returns the literal "Hash Error" instead of throwing.
			return BitConverter.ToString (md5.ComputeHash(md5.ComputeHash (buffer))).Replace ("-", string.Empty).ToLower ();
		} catch (Exception e) {
			Debug.LogErrorFormat("获得Hash异常 {0}", e);
			return "Hash Error";
		}
	} 
}

public class ProtobufMessageDecoder : DefaultMessageDecoder {

    public override IMessage Decode(Stream stream)
    {
        lock (_lock)
        {
            // The header is a 2-byte length. A value of 0 means a 4-byte length follows, giving a
            // 6-byte header, and the length counts the header bytes too.
            length = ReadUInt16(stream);
            headerLength = 2;
            if (length == 0)
            {
                length = ReadInt32(stream);
                headerLength = 6;
            }

            // A length shorter than its own header cannot hold a body, so the frame is rejected.
            if (length < headerLength)
            {
                throw new IOException("消息长度错误");
            }

            byte[] buffer;
            long remaining = length - headerLength;
            using (MemoryStream body = new MemoryStream())
            {
                // The body is copied in chunks of at most 8 KB, and any short read throws. For
                // example, a length of 50 with a 2-byte header reads 48 body bytes, and a length
                // of 2 reads none.
                byte[] chunk = new byte[(int)Math.Min(remaining, 8192L)];
                while (remaining > 0)
                {
                    int count = (int)Math.Min(remaining, (long)chunk.Length);
                    if (Read(stream, chunk, 0, count) != count)
                    {
                        throw new IOException("读取Buffer错误，长度不匹配!");
                    }
                    body.Write(chunk, 0, count);
                    remaining -= count;
                }
                buffer = body.ToArray();
            }


            using (MemoryStream ms = new MemoryStream(buffer))
            {
                var packet = ProtoBuf.Serializer.Deserialize<ProtoPacket.Packet>(ms);
                // msgType 0 becomes a Notification and anything else becomes a Response carrying
                // seq. The id is narrowed to short in both cases.
                if (packet.msgType == 0)
                {
                    Notification notification = new Notification((short)packet.id, packet.data);
                    return notification;
                }
                Response response = new Response((short)packet.id, packet.seq, packet.data);
                return response;
            }
        }
    }
}

public class ProtobufMessageEncoder : DefaultMessageEncoder {

    public override void Encode(IMessage message, Stream stream)
    {
        lock (_lock)
        {
            var packet = new ProtoPacket.Packet();
            packet.id = message.CommandId;
            packet.data = message.Buffer;
            // Notifications are tagged 0 and all other messages 1, which is how the decoder picks
            // the type. The sequence is copied either way.
            if (message is Notification)
            {
                packet.msgType = 0;
                packet.seq = message.Sequence;
            }
            else
            {
                packet.msgType = 1;
                packet.seq = message.Sequence;
            }

            using (var ms = new MemoryStream())
            {
                ProtoBuf.Serializer.Serialize<ProtoPacket.Packet>(ms, packet);
                byte[] content = ms.ToArray();
                // 计算出包长度,加4字节的包头长度
                length = 2 + content.Length;

                // A 100-byte body gives a length of 102, written as a UInt16. A 70000-byte body
                // gives 70002, which is written as a 0 marker followed by the int 70006. That
                // matches the decoder's 6-byte header and leaves 70000 body bytes.
                if ((int)length < 65535)
                {
                    Write(stream, (UInt16)length);
                }
                else
                {
                    Write(stream, (UInt16)0);
                    Write(stream, (int)(length + 4));
                }
                Write(stream, content, 0, content.Length);
            }
        }
    } 
}
