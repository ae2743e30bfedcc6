/*
 * Protobuf-net message with twelve optional fields: five nested items (born, career, child,
 * fertilization, infant, toddler), a failure string, a string id, a married flag, an int shopId, a
 * success flag and an int type. Nested items stay null when absent, while the scalar fields fall
 * back to empty, false or 0; which nested items arrive depends on the sender, so consumers check
 * each one for null.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1901_ChildPanelRespMessage")]
	public class C1901_ChildPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1901_ChildPanelRespMessage() {}

		/// <summary>
		/// Each nested message field in this class starts as null and stays null when its tag is
		/// missing, so every use must check for null; careerItem, childItem, fertilizationItem,
		/// infantItem and toddlerItem follow the same rule at tags 2, 3, 5, 7 and 11.
		/// </summary>
		private global::ProtoChild.ChildBornItem _bornItem = default(global::ProtoChild.ChildBornItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bornItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.ChildBornItem bornItem
		{
			get { return _bornItem; }
			set { _bornItem = value; }
		}

		private global::ProtoChild.ChildCareerItem _careerItem = default(global::ProtoChild.ChildCareerItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"careerItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.ChildCareerItem careerItem
		{
			get { return _careerItem; }
			set { _careerItem = value; }
		}

		private global::ProtoChild.ChildItem _childItem = default(global::ProtoChild.ChildItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"childItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.ChildItem childItem
		{
			get { return _childItem; }
			set { _childItem = value; }
		}

		private string _failInfo = string.Empty;
		/// <summary>
		/// Empty by default and not written when empty, so a reader sees an empty failInfo both
		/// when no failure text was set and when tag 4 was absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"failInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failInfo
		{
			get { return _failInfo; }
			set { _failInfo = value; }
		}

		private global::ProtoChild.ChildFertilizationItem _fertilizationItem = default(global::ProtoChild.ChildFertilizationItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fertilizationItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.ChildFertilizationItem fertilizationItem
		{
			get { return _fertilizationItem; }
			set { _fertilizationItem = value; }
		}

		private string _id = string.Empty;
		/// <summary>
		/// A string id at tag 6, the same type as the id sent in the panel request, so the two can
		/// be compared directly.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private global::ProtoChild.ChildInfantItem _infantItem = default(global::ProtoChild.ChildInfantItem);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"infantItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.ChildInfantItem infantItem
		{
			get { return _infantItem; }
			set { _infantItem = value; }
		}

		private bool _married;
		/// <summary>
		/// Only a true value is written; false is the default and is dropped, so a missing tag 8
		/// reads back as false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"married", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool married
		{
			get { return _married; }
			set { _married = value; }
		}

		private int _shopId;
		/// <summary>
		/// A varint with DefaultValue 0: a shopId of 0 is left off the wire, so zero and not set
		/// read the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}

		private bool _success;
		/// <summary>
		/// false equals DefaultValue and is skipped, so unless the sender sets success to true, a
		/// reader gets false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}

		private global::ProtoChild.ChildToddlerItem _toddlerItem = default(global::ProtoChild.ChildToddlerItem);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"toddlerItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.ChildToddlerItem toddlerItem
		{
			get { return _toddlerItem; }
			set { _toddlerItem = value; }
		}

		private int _type;
		/// <summary>
		/// A type of 0 is the default and is not written; a reader treats a missing tag 12 as type
		/// 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Keeps unknown fields met while reading, so a message read and rewritten keeps tags this
		/// class does not declare; the store is created only when GetExtensionObject is called with
		/// createIfMissing true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
