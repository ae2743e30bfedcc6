/*
 * Describes one selectable option as a protobuf-net contract: four int fields sent as varints
 * under tags 1, 2, 4 and 5, and a bool under tag 3. Each field is optional and is skipped when it
 * equals its default. For example, an option with times 10, ticketCount 0 and canTicket false
 * writes only tag 1, as the bytes 0x08 0x0A.
 */
using System;
using System.Collections.Generic;
namespace ProtoTanBao
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TanBaoOptionItem")]
	public class TanBaoOptionItem : global::ProtoBuf.IExtensible
	{
		public TanBaoOptionItem() {}

		private int _times = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}

		/// <summary>
		/// A nonzero count is written after the key byte 0x10. For example, 300 becomes 0x10 0xAC
		/// 0x02.
		/// </summary>
		private int _ticketCount = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ticketCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ticketCount
		{
			get { return _ticketCount; }
			set { _ticketCount = value; }
		}
		/// <summary>
		/// False matches the DefaultValue and is left out. True is written as 0x18 0x01.
		/// </summary>
		private bool _canTicket = default(bool);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"canTicket", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool canTicket
		{
			get { return _canTicket; }
			set { _canTicket = value; }
		}
		/// <summary>
		/// tokenType and tokenValue are two separate varints. Nothing here ties one to the other,
		/// so either can be sent without the other.
		/// </summary>
		private int _tokenType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenType
		{
			get { return _tokenType; }
			set { _tokenType = value; }
		}
		private int _tokenValue = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tokenValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenValue
		{
			get { return _tokenValue; }
			set { _tokenValue = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Holds tags read from a peer that this contract does not list, allocating storage only
		/// when createIfMissing asks for it.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
