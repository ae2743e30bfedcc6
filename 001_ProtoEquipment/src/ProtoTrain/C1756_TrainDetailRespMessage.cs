/*
 * Response message that describes one train entry in detail. It holds two attribute lists (the
 * current values and the next values), a name, two levels, a cost item, two experience floats, an
 * icon number, a description and an id. Every scalar member is optional and defaults to zero or an
 * empty string, and protobuf-net leaves out any member equal to its default. A receiver therefore
 * can't tell a zero that was sent from one that is absent. Unknown fields read from the wire go
 * into the extension object and are written back out when the message is serialized again.
 */
using System;
using System.Collections.Generic;
namespace ProtoTrain
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1756_TrainDetailRespMessage")]
	public class C1756_TrainDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C1756_TrainDetailRespMessage() {}

		/// <summary>
		/// Getter-only list that the deserializer fills in place. Repeated entries on the wire are
		/// appended in the order they arrive.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _curAttrItems = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"curAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> curAttrItems
		{
			get { return _curAttrItems; }
		}
		/// <summary>
		/// Kept separate from curAttrItems under its own tag 2, so the two lists decode into
		/// independent collections even when their entries match.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _nextAttrItems = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"nextAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> nextAttrItems
		{
			get { return _nextAttrItems; }
		}
		/// <summary>
		/// Starts as an empty string rather than null. This matches the declared default, so a name
		/// left unchanged is not written when encoded.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private int _roleLevel;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleLevel
		{
			get { return _roleLevel; }
			set { _roleLevel = value; }
		}
		/// <summary>
		/// Nested message that stays null when absent. A null value writes nothing under tag 5, so
		/// callers must check for null before reading it.
		/// </summary>
		private ProtoGoodsCommon.GoodsLiteItem _trainCost;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"trainCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsLiteItem trainCost
		{
			get { return _trainCost; }
			set { _trainCost = value; }
		}
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private float _curExp = default(float);
		/// <summary>
		/// FixedSize stores the float as four raw bytes instead of a varint. curExp and expMax
		/// share this format, so values such as 30 and 120 arrive as exactly 30.0 and 120.0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"curExp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float curExp
		{
			get { return _curExp; }
			set { _curExp = value; }
		}
		private float _expMax = default(float);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"expMax", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float expMax
		{
			get { return _expMax; }
			set { _expMax = value; }
		}
		private int _icon = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		private string _desc = "";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		/// <summary>
		/// The id is at tag 11 here but at tag 1 in the detail request. The tag numbers, not the
		/// order of the fields, decide the wire layout.
		/// </summary>
		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Holds fields whose tags this class does not declare. GetExtensionObject creates it on
		/// demand when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
