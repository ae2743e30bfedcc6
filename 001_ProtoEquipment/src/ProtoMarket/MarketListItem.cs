using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarketListItem")]
	public class MarketListItem : global::ProtoBuf.IExtensible
	{
		public MarketListItem() {}

		private string _nameIcon = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nameIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nameIcon
		{
			get { return _nameIcon; }
			set { _nameIcon = value; }
		}
		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}
		/// <summary>
		/// Booleans default to false and are omitted when false. A true value is written as varint
		/// 1 after the tag byte (3&lt;&lt;3)|0 = 24.
		/// </summary>
		private bool _hit = default(bool);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool hit
		{
			get { return _hit; }
			set { _hit = value; }
		}
		private string _name = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// Follows the same rule as hit: false is never written, so payloads without field 5 read
		/// as false.
		/// </summary>
		private bool _prefix = default(bool);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"prefix", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool prefix
		{
			get { return _prefix; }
			set { _prefix = value; }
		}

		/// <summary>
		/// Unknown fields from payloads with more members land here instead of being dropped.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
