/*
 * Carries a quality value, two strings, two more integers, a list of name and value pairs and a
 * nested shape item as protobuf-net fields 1 to 7. A scalar member at its default is omitted on
 * write and read back as 0 or the empty string. The nested item reads back as null when it is
 * absent, and the list is filled in place.
 */
using System;
using System.Collections.Generic;
namespace ProtoPartner
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0740_PartnerGuideRespMessage")]
	public class C0740_PartnerGuideRespMessage : global::ProtoBuf.IExtensible
	{
		public C0740_PartnerGuideRespMessage() {}

		private int _quality = default(int);
		/// <summary>
		/// This is a plain varint under key byte 0x08; a value of 0 is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}
		private string _partnerName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"partnerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string partnerName
		{
			get { return _partnerName; }
			set { _partnerName = value; }
		}
		private string _des = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"des", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string des
		{
			get { return _des; }
			set { _des = value; }
		}
		private int _detail = default(int);
		/// <summary>
		/// detail at tag 4 and goId at tag 5 use the same varint form, with key bytes 0x20 and
		/// 0x28.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int detail
		{
			get { return _detail; }
			set { _detail = value; }
		}
		private int _goId = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"goId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goId
		{
			get { return _goId; }
			set { _goId = value; }
		}
		/// <summary>
		/// Each GuidePartnerItem goes out as a separate tag-6 length-delimited entry, in list
		/// order. The list has no setter, so readers append into this instance.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoPartner.GuidePartnerItem> _guidePartnerItems = new global::System.Collections.Generic.List<global::ProtoPartner.GuidePartnerItem>();
		[global::ProtoBuf.ProtoMember(6, Name=@"guidePartnerItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoPartner.GuidePartnerItem> guidePartnerItems
		{
			get { return _guidePartnerItems; }
		}
		private ProtoCommon.ShapeItem _shapeItem;
		/// <summary>
		/// This is null by default, so a reply without tag 7 leaves shapeItem null and callers must
		/// check before use.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.ShapeItem shapeItem
		{
			get { return _shapeItem; }
			set { _shapeItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
