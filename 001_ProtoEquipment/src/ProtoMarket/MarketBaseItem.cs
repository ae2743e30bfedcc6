/*
 * Carries one market entry's base data as a protobuf-net message: two text fields, four integers
 * and an optional nested ShapeItem, each bound to a field number from 1 to 7. Serializers read and
 * write the public properties, which only wrap private backing fields. Fields on the wire that
 * this class does not declare are kept in the extension object, so they survive a read and a
 * rewrite. The class has no logic of its own; an instance is filled either by deserialization or
 * by setting properties before a write.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarketBaseItem")]
	public class MarketBaseItem : global::ProtoBuf.IExtensible
	{
		public MarketBaseItem() {}

		/// <summary>
		/// The initializer and the DefaultValue attribute both use the empty string. protobuf-net
		/// leaves out a member equal to its declared default when writing, and keeps the
		/// initializer when the field is absent on read, so the two values must stay equal or an
		/// omitted value comes back different.
		/// </summary>
		private string _desc = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		private string _times = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string times
		{
			get { return _times; }
			set { _times = value; }
		}
		private int _panelType = default(int);
		/// <summary>
		/// TwosComplement writes a plain varint: a panelType of 3 fits in one byte after the tag
		/// byte (3&lt;&lt;3)|0 = 24, while any negative value takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"panelType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int panelType
		{
			get { return _panelType; }
			set { _panelType = value; }
		}
		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}
		private int _marketType = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"marketType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketType
		{
			get { return _marketType; }
			set { _marketType = value; }
		}
		private int _bannerImage = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"bannerImage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bannerImage
		{
			get { return _bannerImage; }
			set { _bannerImage = value; }
		}
		/// <summary>
		/// Null unless the payload contains field 7, so readers must check it before use.
		/// </summary>
		private ProtoCommon.ShapeItem _shape;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"shape", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.ShapeItem shape
		{
			get { return _shape; }
			set { _shape = value; }
		}

		/// <summary>
		/// Created on demand by Extensible.GetExtensionObject when createIfMissing is true; it
		/// holds unknown fields so they are written back unchanged.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
