/*
 * Returns freeCount, type, an info string and a repeated list of int place values under tags 1 to
 * 4 as a protobuf-net message. The scalars default to 0 or an empty string and are left out of the
 * output at those values, while the list starts empty.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2841_MarketTaobaoStopPlaceRespMessage")]
	public class C2841_MarketTaobaoStopPlaceRespMessage : global::ProtoBuf.IExtensible
	{
		public C2841_MarketTaobaoStopPlaceRespMessage() {}

		private int _freeCount = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"freeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int freeCount
		{
			get { return _freeCount; }
			set { _freeCount = value; }
		}
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// The list is get-only and created once, so protobuf-net adds each tag 4 value to this
		/// same list; duplicates and order are kept as received.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _place = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// IsPacked is not set, so each int in place is written as its own tagged varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> place
		{
			get { return _place; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
