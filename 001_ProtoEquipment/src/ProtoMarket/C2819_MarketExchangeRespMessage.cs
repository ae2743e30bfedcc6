/*
 * Reply that echoes the market and exchange ids and adds a times limit, a text info, a status code
 * and a ui type, all optional protobuf-net fields numbered 1 to 6. Each value equal to its
 * DefaultValue (0 or the empty string) is left off the wire, so the receiver can't tell a sent
 * zero from an absent one.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2819_MarketExchangeRespMessage")]
	public class C2819_MarketExchangeRespMessage : global::ProtoBuf.IExtensible
	{
		public C2819_MarketExchangeRespMessage() {}

		/// <summary>
		/// Tags 1 and 2 match the numbering of marketId and exchangeId in the exchange request
		/// message.
		/// </summary>
		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}
		private int _exchangeId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exchangeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exchangeId
		{
			get { return _exchangeId; }
			set { _exchangeId = value; }
		}
		private int _timesLimit = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timesLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int timesLimit
		{
			get { return _timesLimit; }
			set { _timesLimit = value; }
		}
		/// <summary>
		/// Starts as the empty string, so a reply without field 4 reads back as "" rather than
		/// null; if null is assigned, protobuf-net writes nothing for it.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// The code gives status values no meaning of its own; they arrive as signed varints, and a
		/// negative one takes ten bytes on the wire.
		/// </summary>
		private int _status = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		private int _uiType = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"uiType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int uiType
		{
			get { return _uiType; }
			set { _uiType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
