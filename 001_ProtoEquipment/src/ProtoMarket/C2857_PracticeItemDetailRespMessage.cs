/*
 * Returns one practice item as a protobuf-net message. It carries a repeated PracticeCondItem list
 * at tag 1, an itemId, a nested ShapeItem, a roleValue and display strings at tags 4 and 6 to 9.
 * The list starts empty, shape starts null, ints start at 0 and strings start as an empty string,
 * and protobuf-net writes no field that still holds its default.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2857_PracticeItemDetailRespMessage")]
	public class C2857_PracticeItemDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2857_PracticeItemDetailRespMessage() {}

		/// <summary>
		/// The list is created once and is get-only, so deserialization appends each tag 1 entry;
		/// merging into an existing instance adds to what is already there.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PracticeCondItem> _items = new global::System.Collections.Generic.List<PracticeCondItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PracticeCondItem> items
		{
			get { return _items; }
		}
		private int _itemId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}
		/// <summary>
		/// This nested message comes from ProtoCommon and is written length-prefixed under tag 3.
		/// It stays null when tag 3 is absent, so check it before use.
		/// </summary>
		private ProtoCommon.ShapeItem _shape;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shape", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.ShapeItem shape
		{
			get { return _shape; }
			set { _shape = value; }
		}
		/// <summary>
		/// Every string field in this class starts as an empty string, so unset strings read as ""
		/// rather than null.
		/// </summary>
		private string _typeName = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"typeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string typeName
		{
			get { return _typeName; }
			set { _typeName = value; }
		}
		private int _roleValue = default(int);
		/// <summary>
		/// roleValue is the only int besides itemId, and a value of 0 is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleValue
		{
			get { return _roleValue; }
			set { _roleValue = value; }
		}
		private string _rewardName = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rewardName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rewardName
		{
			get { return _rewardName; }
			set { _rewardName = value; }
		}
		private string _valueDesc = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"valueDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string valueDesc
		{
			get { return _valueDesc; }
			set { _valueDesc = value; }
		}
		private string _rankDesc = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rankDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rankDesc
		{
			get { return _rankDesc; }
			set { _rankDesc = value; }
		}
		private string _rewardDesc = "";
		/// <summary>
		/// Tag 9 is the highest tag in use. A new field needs an unused number, because reusing any
		/// of 1 to 9 changes what existing peers decode.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rewardDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rewardDesc
		{
			get { return _rewardDesc; }
			set { _rewardDesc = value; }
		}

		/// <summary>
		/// Keeps tags outside 1 to 9 that arrive in the input so they are written back out.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
