/*
 * Holds eight optional values that protobuf-net maps to wire fields 1 to 8: four strings, three
 * ints and a repeated list of ProtoCommon.RoleOutwardItem. Each scalar starts at 0 or an empty
 * string, and that same value is declared as its default. As a result, protobuf-net leaves it out
 * when writing, and a reader that finds it missing keeps the initial value. Fields with numbers
 * this class does not declare are kept in the extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarketTargetShapeItem")]
	public class MarketTargetShapeItem : global::ProtoBuf.IExtensible
	{
		public MarketTargetShapeItem() {}

		private int _bipId = default(int);
		/// <summary>
		/// Field 1 is a plain varint, so a value of 5 is written as tag 0x08 then 0x05. Under
		/// TwosComplement any negative value takes ten bytes after the tag, and 0 is not written at
		/// all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bipId
		{
			get { return _bipId; }
			set { _bipId = value; }
		}
		private string _dayInfo = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dayInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string dayInfo
		{
			get { return _dayInfo; }
			set { _dayInfo = value; }
		}
		private string _imageId = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"imageId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string imageId
		{
			get { return _imageId; }
			set { _imageId = value; }
		}
		/// <summary>
		/// The list is created once and has no setter, so callers fill it with Add. protobuf-net
		/// appends each decoded element of field 4 to this same instance, and an empty list writes
		/// nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.RoleOutwardItem> _outwardList = new global::System.Collections.Generic.List<ProtoCommon.RoleOutwardItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"outwardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.RoleOutwardItem> outwardList
		{
			get { return _outwardList; }
		}
		private string _rewardName = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rewardName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rewardName
		{
			get { return _rewardName; }
			set { _rewardName = value; }
		}
		private int _rewardType = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardType
		{
			get { return _rewardType; }
			set { _rewardType = value; }
		}
		private string _rewardTypeName = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rewardTypeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rewardTypeName
		{
			get { return _rewardTypeName; }
			set { _rewardTypeName = value; }
		}
		private int _scale = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"scale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int scale
		{
			get { return _scale; }
			set { _scale = value; }
		}

		/// <summary>
		/// Holds fields whose numbers this class does not declare. GetExtensionObject creates the
		/// storage only when createIfMissing is true, which lets unknown data survive a read and be
		/// written back.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
